using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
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

	public RecordMappingForm() {
		InitializeComponent();
	}

	protected override void Dispose(bool disposing) {
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
