using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using iBloodTracker.Common;
using Xunit;
using Record = iBloodTracker.Common.Record;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestSupport {
	static TestSupport() {
		// Settings are read and written in a folder of the tests' own.
		Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", NewTempFolder());
	}

	public static string NewTempFolder() {
		string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		Directory.CreateDirectory(folder);
		return folder;
	}

	/// <summary>
	/// Gives the program a new store and a LicenseValidator made without its constructor (its keys
	/// are hidden), so HasValidLicense answers false and the record limit stays in force.
	/// </summary>
	public static RecordStore NewUnlicensedStore() {
		SetSingleton((LicenseValidator)FormatterServices.GetUninitializedObject(typeof(LicenseValidator)));
		SettingsHolder.Instance.CorrespondingData = String.Empty;
		RecordStore store = new RecordStore();
		SetSingleton(store);
		return store;
	}

	static void SetSingleton<T>(T value) where T : new() {
		typeof(Singleton<T>).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
	}

	public static Record NewRecord(int day, int systolic, params string[] tags) {
		Record record = new Record();
		record.Date = new DateTime(2026, 12, day, 8, 0, 0);
		record.Systolic = systolic;
		record.Tags = new TagsCollection(tags);
		return record;
	}

	public static T Field<T>(object owner, string name) {
		for (Type type = owner.GetType(); type != null; type = type.BaseType) {
			FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
			if (field != null)
				return (T)field.GetValue(owner);
		}
		throw new MissingFieldException(name);
	}

	/// <summary>
	/// Shows the control in a form, as the program does, so that its grids and buttons work.
	/// </summary>
	public static Form Show(Control control) {
		Form form = control as Form ?? new Form();
		if (form != control) {
			form.ClientSize = control.Size;
			form.Controls.Add(control);
		}
		form.Show();
		Application.DoEvents();
		return form;
	}
}
