using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using iBloodTracker.Common;

internal sealed partial class RecordMappingForm: MainForm {
	private IContainer components;

	/// <summary>
	/// Section instances are created with the form, one per form instance, not shared between
	/// forms.
	/// </summary>
	SectionControl[] mSections = new SectionControl[] {			
		new ConnectionSection(),
		new ReportSection()
	};

	ConfigLoader mConfigLoader = new ConfigLoader();
	string mTags;
	/// <summary>
	/// Computed once per form from the writable properties of Record, including nested ones. It
	/// serves as the full list of mappable targets.
	/// </summary>
	List<PropertyChain> mAllDataProperties = ReflectionHelper.GetWritablePropertiesWithSubs(typeof(Record));
	List<PropertyChain> mFilteredProperties = new List<PropertyChain>();
	Form mFiltersDialog;

	public RecordMappingForm() {
		InitializeComponent();
	}

	/// <summary>
	/// Loads the settings, then the last document when the settings ask for it.
	/// </summary>
	protected override void OnLoad(EventArgs e) {
		base.OnLoad(e);
		mConfigLoader.Load();

		if (SettingsHolder.Instance.ReopenLastDocumentOnStartup && File.Exists(SettingsHolder.Instance.LastDocument))
			Singleton<RecordStore>.GetInstance().LoadFromFile(SettingsHolder.Instance.LastDocument);
	}

	protected override void OnFormClosing(FormClosingEventArgs e) {
		base.OnFormClosing(e);
		mConfigLoader.Save();
	}

	private void openMenuItem_Click(object sender, EventArgs e) {
		using (OpenFileDialog dialog = new OpenFileDialog()) {
			if (dialog.ShowDialog(this) == DialogResult.OK) {
				Singleton<RecordStore>.GetInstance().LoadFromFile(dialog.FileName);
				SettingsHolder.Instance.LastDocument = dialog.FileName;
			}
		}
	}

	private void saveMenuItem_Click(object sender, EventArgs e) {
		using (SaveFileDialog dialog = new SaveFileDialog()) {
			if (dialog.ShowDialog(this) == DialogResult.OK) {
				Singleton<RecordStore>.GetInstance().SaveToFile(dialog.FileName);
				SettingsHolder.Instance.LastDocument = dialog.FileName;
			}
		}
	}

	private void importMenuItem_Click(object sender, EventArgs e) {
		using (OpenFileDialog dialog = new OpenFileDialog()) {
			if (dialog.ShowDialog(this) == DialogResult.OK)
				ImportFile(dialog.FileName);
		}
	}

	/// <summary>
	/// Imports a tab-separated text file whose first line names its columns. A column is mapped to
	/// the Record property path of its name; a column with no such path is skipped.
	/// </summary>
	internal void ImportFile(string fileName) {
		string[] lines = File.ReadAllLines(fileName);
		DataTable table = new DataTable();

		mFilteredProperties.Clear();
		foreach (string column in lines[0].Split('\t')) {
			table.Columns.Add(column);
			mFilteredProperties.Add(mAllDataProperties.Find(property => property.Path == column));
		}

		for (int i = 1; i < lines.Length; i++)
			table.Rows.Add(lines[i].Split('\t'));

		Singleton<RecordStore>.GetInstance().ImportFromTable(table, mFilteredProperties);
	}

	/// <summary>
	/// One dialog serves every call and goes with this form: its view stays bound to the store's
	/// filters, so it is hidden between calls rather than disposed.
	/// </summary>
	private void filtersMenuItem_Click(object sender, EventArgs e) {
		if (mFiltersDialog == null) {
			FilterEditorView view = new FilterEditorView();
			mFiltersDialog = new Form();
			mFiltersDialog.ClientSize = view.Size;
			mFiltersDialog.Text = filtersMenuItem.Text.Replace("&", "");
			mFiltersDialog.StartPosition = FormStartPosition.CenterParent;
			view.Dock = DockStyle.Fill;
			mFiltersDialog.Controls.Add(view);
			components.Add(mFiltersDialog);
		}
		mFiltersDialog.ShowDialog(this);
	}

	private void settingsMenuItem_Click(object sender, EventArgs e) {
		using (SettingsForm form = new SettingsForm()) {
			form.ShowDialog(this);
		}
	}

	protected override void Dispose(bool disposing) {
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
