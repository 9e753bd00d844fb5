using System.Drawing;
using System.Windows.Forms;

partial class FilterEditorControl {
	#region Component Designer generated code

	private void InitializeComponent() {
		this.tableLayoutPanel = new TableLayoutPanel();
		this.cbProperties = new ComboBox();
		this.cbOperators = new ComboBox();
		this.lblExpressionType = new Label();
		this.lnkValue = new LinkLabel();
		this.btnAddMore = new Button();
		this.btnRemove = new Button();
		this.tableLayoutPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// tableLayoutPanel
		// 
		this.tableLayoutPanel.ColumnCount = 6;
		this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
		this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
		this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
		this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
		this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
		this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
		this.tableLayoutPanel.Controls.Add(this.cbProperties, 0, 0);
		this.tableLayoutPanel.Controls.Add(this.cbOperators, 1, 0);
		this.tableLayoutPanel.Controls.Add(this.lblExpressionType, 2, 0);
		this.tableLayoutPanel.Controls.Add(this.lnkValue, 3, 0);
		this.tableLayoutPanel.Controls.Add(this.btnAddMore, 4, 0);
		this.tableLayoutPanel.Controls.Add(this.btnRemove, 5, 0);
		this.tableLayoutPanel.Dock = DockStyle.Fill;
		this.tableLayoutPanel.Location = new Point(0, 0);
		this.tableLayoutPanel.Name = "tableLayoutPanel";
		this.tableLayoutPanel.RowCount = 1;
		this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
		this.tableLayoutPanel.Size = new Size(428, 28);
		this.tableLayoutPanel.TabIndex = 0;
		// 
		// cbProperties
		// 
		this.cbProperties.Dock = DockStyle.Fill;
		this.cbProperties.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cbProperties.Name = "cbProperties";
		this.cbProperties.TabIndex = 0;
		this.cbProperties.SelectedIndexChanged += new System.EventHandler(this.cbProperties_SelectedIndexChanged);
		// 
		// cbOperators
		// 
		this.cbOperators.Dock = DockStyle.Fill;
		this.cbOperators.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cbOperators.Name = "cbOperators";
		this.cbOperators.TabIndex = 1;
		this.cbOperators.SelectedIndexChanged += new System.EventHandler(this.cbOperators_SelectedIndexChanged);
		// 
		// lblExpressionType
		// 
		this.lblExpressionType.Anchor = AnchorStyles.Left;
		this.lblExpressionType.AutoSize = true;
		this.lblExpressionType.ForeColor = SystemColors.GrayText;
		this.lblExpressionType.Name = "lblExpressionType";
		this.lblExpressionType.TabIndex = 2;
		// 
		// lnkValue
		// 
		this.lnkValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.lnkValue.AutoEllipsis = true;
		this.lnkValue.Name = "lnkValue";
		this.lnkValue.TabIndex = 3;
		this.lnkValue.TabStop = true;
		this.lnkValue.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkValue_LinkClicked);
		// 
		// btnAddMore
		// 
		this.btnAddMore.Dock = DockStyle.Fill;
		this.btnAddMore.Margin = new Padding(1);
		this.btnAddMore.Name = "btnAddMore";
		this.btnAddMore.TabIndex = 4;
		this.btnAddMore.Text = "+";
		this.btnAddMore.UseVisualStyleBackColor = true;
		this.btnAddMore.Click += new System.EventHandler(this.btnAddMore_Click);
		// 
		// btnRemove
		// 
		this.btnRemove.Dock = DockStyle.Fill;
		this.btnRemove.Margin = new Padding(1);
		this.btnRemove.Name = "btnRemove";
		this.btnRemove.TabIndex = 5;
		this.btnRemove.Text = "-";
		this.btnRemove.UseVisualStyleBackColor = true;
		this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
		// 
		// FilterEditorControl
		// 
		this.AutoScaleMode = AutoScaleMode.Inherit;
		this.Controls.Add(this.tableLayoutPanel);
		this.Name = "FilterEditorControl";
		this.Size = new Size(428, 28);
		this.tableLayoutPanel.ResumeLayout(false);
		this.tableLayoutPanel.PerformLayout();
		this.ResumeLayout(false);
	}

	#endregion
}
