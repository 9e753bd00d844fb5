/*
 * A UserControl implementing ISectionItem that stores its host through SetOwner and disposes its
 * components container along with itself. DefaultSectionControl derives from it and adds only an
 * empty constructor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public partial class SectionControl: UserControl, ISectionItem {
	private IContainer components;
	private IViewHost mParent;
	private bool canSupportCulture = false;
	private bool infullscreen = false;
	private EventHandler ScreenChanged;

	public SectionControl() {
		InitializeComponent();
	}

	public void SetOwner(IViewHost owner) {
		mParent = owner;
	}

	protected override void Dispose(bool disposing) {
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}

internal class DefaultSectionControl: SectionControl {
	public DefaultSectionControl() {
	}
}
