using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using iBloodTracker.Common;
using iBloodTracker.Controls.Filters;
using iBloodTracker.Controls.Filters.Editors;

public partial class MainForm: Form, IViewHost {
	/// <summary>
	/// Not read or written by any member shown in this class.
	/// </summary>
	int mOff;
	private IContainer components;
	private PictureBox pbProgramInfo;
	private Panel pnlTopLine;
	private Panel pnlProgramInfo;
	private Button btnCopyToClipboard;
	private Button btnVisitSite;
	private Button btnActivate;

	public MainForm() {
		InitializeComponent();
	}

	/// <summary>
	/// Localization runs in OnShown rather than the constructor, so the designer, which sets a
	/// design-mode Site, never reaches the Locale calls.
	/// </summary>
	protected override void OnShown(EventArgs e) {
		base.OnShown(e);

		if (this.Site != null && this.Site.DesignMode)
			return;

		Text = Locale.GetString(LokalizeItems.TextKey);
		this.pbProgramInfo.Image = Locale.GetImage(LokalizeItems.bpProductLogo);

		// Each error localizer gets this form as owner before the culture refresh below, so the
		// refresh already has an owner for them.
		foreach (ISectionItem errorLocalizer in Locale.ErrorLocalizers)
			errorLocalizer.SetOwner(this);

		// Applies the current culture once at start-up, through the same handler a later culture
		// change would use.
		OnCultureChanged(this, System.EventArgs.Empty);
	}

	/// <summary>
	/// Resource lookups follow the current UI culture.
	/// </summary>
	protected void OnCultureChanged(object sender, EventArgs e) {
		Resources2.SetResourceCulture(CultureInfo.CurrentUICulture);
	}

	/// <summary>
	/// The clipboard's text becomes the licence data, and the validator says whether it holds.
	/// </summary>
	private void btnActivate_Click(object sender, EventArgs e) {
		SettingsHolder.Instance.CorrespondingData = Clipboard.GetText();
		MessageBox.Show(this, LicenseValidator.GetInstance().HasValidLicense() ? "The licence is accepted." : "The licence is refused.", btnActivate.Text);
	}

	protected override void Dispose(bool disposing) {
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}

internal sealed partial class RecordMappingForm: MainForm {
	private IContainer components;

	/// <summary>
	/// Section instances are created with the form, one per form instance, not shared between
	/// forms.
	/// </summary>
	SectionControl[] mContextMenus = new SectionControl[] {			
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
