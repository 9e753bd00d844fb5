/*
 * Sets up the main window when it is first shown: it loads the localized title and logo, hands
 * itself as owner to each section in Locale.ErrorLocalizers, then points resource lookups at the
 * current UI culture. The Activate button stores the clipboard text in the settings and shows
 * whether a licence is now accepted.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using iBloodTracker.Common;
using iBloodTracker.Controls.Filters;
using iBloodTracker.Controls.Filters.Editors;

public partial class MainForm: Form, IViewHost {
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

	protected override void OnShown(EventArgs e) {
		base.OnShown(e);

		// In the designer there is no running program, so localization and owner setup are
		// skipped.
		if (this.Site != null && this.Site.DesignMode)
			return;

		Text = Locale.GetString(LokalizeItems.TextKey);
		this.pbProgramInfo.Image = Locale.GetImage(LokalizeItems.bpProductLogo);

		// Sections join this list while the derived form's InitializeComponent runs, so all of
		// them are registered by the time the form is shown.
		foreach (ISectionItem errorLocalizer in Locale.ErrorLocalizers)
			errorLocalizer.SetOwner(this);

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
		// Components are released only on an explicit Dispose, not on the finalizer path.
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
