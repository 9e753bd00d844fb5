using System.Drawing;
using System.Windows.Forms;

partial class RecordMappingForm {
	#region Windows Form Designer generated code

	/// <summary>
	/// Adds the menu and a tab page for each section below MainForm's strip, and registers each
	/// section so that MainForm.OnShown hands it its owner.
	/// </summary>
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		this.menuStrip = new MenuStrip();
		this.fileMenuItem = new ToolStripMenuItem();
		this.openMenuItem = new ToolStripMenuItem();
		this.saveMenuItem = new ToolStripMenuItem();
		this.importMenuItem = new ToolStripMenuItem();
		this.toolsMenuItem = new ToolStripMenuItem();
		this.filtersMenuItem = new ToolStripMenuItem();
		this.settingsMenuItem = new ToolStripMenuItem();
		this.tabSections = new TabControl();
		this.menuStrip.SuspendLayout();
		this.tabSections.SuspendLayout();
		this.SuspendLayout();
		// 
		// menuStrip
		// 
		this.menuStrip.Items.AddRange(new ToolStripItem[] { this.fileMenuItem, this.toolsMenuItem });
		this.menuStrip.Name = "menuStrip";
		this.menuStrip.TabIndex = 2;
		// 
		// fileMenuItem
		// 
		this.fileMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.openMenuItem, this.saveMenuItem, this.importMenuItem });
		this.fileMenuItem.Name = "fileMenuItem";
		this.fileMenuItem.Text = "&File";
		// 
		// openMenuItem
		// 
		this.openMenuItem.Name = "openMenuItem";
		this.openMenuItem.Text = "&Open...";
		this.openMenuItem.Click += new System.EventHandler(this.openMenuItem_Click);
		// 
		// saveMenuItem
		// 
		this.saveMenuItem.Name = "saveMenuItem";
		this.saveMenuItem.Text = "&Save...";
		this.saveMenuItem.Click += new System.EventHandler(this.saveMenuItem_Click);
		// 
		// importMenuItem
		// 
		this.importMenuItem.Name = "importMenuItem";
		this.importMenuItem.Text = "&Import...";
		this.importMenuItem.Click += new System.EventHandler(this.importMenuItem_Click);
		// 
		// toolsMenuItem
		// 
		this.toolsMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.filtersMenuItem, this.settingsMenuItem });
		this.toolsMenuItem.Name = "toolsMenuItem";
		this.toolsMenuItem.Text = "&Tools";
		// 
		// filtersMenuItem
		// 
		this.filtersMenuItem.Name = "filtersMenuItem";
		this.filtersMenuItem.Text = "&Filters...";
		this.filtersMenuItem.Click += new System.EventHandler(this.filtersMenuItem_Click);
		// 
		// settingsMenuItem
		// 
		this.settingsMenuItem.Name = "settingsMenuItem";
		this.settingsMenuItem.Text = "S&ettings...";
		this.settingsMenuItem.Click += new System.EventHandler(this.settingsMenuItem_Click);
		// 
		// tabSections
		// 
		foreach (SectionControl section in this.mSections) {
			TabPage page = new TabPage(section.Text);
			section.Dock = DockStyle.Fill;
			page.Controls.Add(section);
			this.tabSections.TabPages.Add(page);
			Locale.ErrorLocalizers.Add(section);
		}
		this.tabSections.Dock = DockStyle.Fill;
		this.tabSections.Name = "tabSections";
		this.tabSections.TabIndex = 3;
		// 
		// RecordMappingForm
		// 
		this.Controls.Add(this.menuStrip);
		this.menuStrip.BringToFront();
		this.Controls.Add(this.tabSections);
		this.tabSections.BringToFront();
		this.MainMenuStrip = this.menuStrip;
		this.Name = "RecordMappingForm";
		this.menuStrip.ResumeLayout(false);
		this.menuStrip.PerformLayout();
		this.tabSections.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#endregion

	private MenuStrip menuStrip;
	private ToolStripMenuItem fileMenuItem;
	private ToolStripMenuItem openMenuItem;
	private ToolStripMenuItem saveMenuItem;
	private ToolStripMenuItem importMenuItem;
	private ToolStripMenuItem toolsMenuItem;
	private ToolStripMenuItem filtersMenuItem;
	private ToolStripMenuItem settingsMenuItem;
	private TabControl tabSections;
}
