using System.Drawing;
using System.Windows.Forms;

partial class MainForm {
	#region Windows Form Designer generated code

	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		this.pnlProgramInfo = new Panel();
		this.pbProgramInfo = new PictureBox();
		this.btnCopyToClipboard = new Button();
		this.btnVisitSite = new Button();
		this.btnActivate = new Button();
		this.pnlTopLine = new Panel();
		this.pnlProgramInfo.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pbProgramInfo)).BeginInit();
		this.SuspendLayout();
		// 
		// pnlProgramInfo
		// 
		this.pnlProgramInfo.BackColor = Color.White;
		this.pnlProgramInfo.Controls.Add(this.pbProgramInfo);
		this.pnlProgramInfo.Controls.Add(this.btnCopyToClipboard);
		this.pnlProgramInfo.Controls.Add(this.btnVisitSite);
		this.pnlProgramInfo.Controls.Add(this.btnActivate);
		this.pnlProgramInfo.Dock = DockStyle.Top;
		this.pnlProgramInfo.Location = new Point(0, 0);
		this.pnlProgramInfo.Name = "pnlProgramInfo";
		this.pnlProgramInfo.Size = new Size(900, 48);
		this.pnlProgramInfo.TabIndex = 0;
		// 
		// pbProgramInfo
		// 
		this.pbProgramInfo.Location = new Point(0, 0);
		this.pbProgramInfo.Name = "pbProgramInfo";
		this.pbProgramInfo.Size = new Size(446, 48);
		this.pbProgramInfo.SizeMode = PictureBoxSizeMode.Zoom;
		this.pbProgramInfo.TabIndex = 0;
		this.pbProgramInfo.TabStop = false;
		// 
		// btnCopyToClipboard
		// 
		this.btnCopyToClipboard.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.btnCopyToClipboard.Location = new Point(570, 12);
		this.btnCopyToClipboard.Name = "btnCopyToClipboard";
		this.btnCopyToClipboard.Size = new Size(104, 23);
		this.btnCopyToClipboard.TabIndex = 1;
		this.btnCopyToClipboard.Text = "Copy";
		this.btnCopyToClipboard.UseVisualStyleBackColor = true;
		// 
		// btnVisitSite
		// 
		this.btnVisitSite.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.btnVisitSite.Location = new Point(680, 12);
		this.btnVisitSite.Name = "btnVisitSite";
		this.btnVisitSite.Size = new Size(104, 23);
		this.btnVisitSite.TabIndex = 2;
		this.btnVisitSite.Text = "Visit site";
		this.btnVisitSite.UseVisualStyleBackColor = true;
		// 
		// btnActivate
		// 
		this.btnActivate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.btnActivate.Location = new Point(790, 12);
		this.btnActivate.Name = "btnActivate";
		this.btnActivate.Size = new Size(104, 23);
		this.btnActivate.TabIndex = 3;
		this.btnActivate.Text = "Activate";
		this.btnActivate.UseVisualStyleBackColor = true;
		this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
		// 
		// pnlTopLine
		// 
		this.pnlTopLine.BackColor = SystemColors.ControlDark;
		this.pnlTopLine.Dock = DockStyle.Top;
		this.pnlTopLine.Location = new Point(0, 48);
		this.pnlTopLine.Name = "pnlTopLine";
		this.pnlTopLine.Size = new Size(900, 2);
		this.pnlTopLine.TabIndex = 1;
		// 
		// MainForm
		// 
		this.AutoScaleDimensions = new SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(900, 600);
		this.Controls.Add(this.pnlTopLine);
		this.Controls.Add(this.pnlProgramInfo);
		this.Name = "MainForm";
		this.StartPosition = FormStartPosition.CenterScreen;
		this.pnlProgramInfo.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.pbProgramInfo)).EndInit();
		this.ResumeLayout(false);
	}

	#endregion
}
