using System.Drawing;
using System.Windows.Forms;

partial class ConnectionSection {
	#region Component Designer generated code

	private void InitializeComponent() {
		this.pnlCommands = new FlowLayoutPanel();
		this.cbFilter = new ComboBox();
		this.btnAdd = new Button();
		this.btnEdit = new Button();
		this.btnDelete = new Button();
		this.btnPrint = new Button();
		this.gridRecords = new DataGridView();
		this.pnlCommands.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.gridRecords)).BeginInit();
		this.SuspendLayout();
		// 
		// pnlCommands
		// 
		this.pnlCommands.AutoSize = true;
		this.pnlCommands.Controls.Add(this.cbFilter);
		this.pnlCommands.Controls.Add(this.btnAdd);
		this.pnlCommands.Controls.Add(this.btnEdit);
		this.pnlCommands.Controls.Add(this.btnDelete);
		this.pnlCommands.Controls.Add(this.btnPrint);
		this.pnlCommands.Dock = DockStyle.Top;
		this.pnlCommands.Name = "pnlCommands";
		this.pnlCommands.TabIndex = 0;
		// 
		// cbFilter
		// 
		this.cbFilter.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cbFilter.FormattingEnabled = true;
		this.cbFilter.Name = "cbFilter";
		this.cbFilter.Size = new Size(200, 21);
		this.cbFilter.TabIndex = 0;
		this.cbFilter.Format += new ListControlConvertEventHandler(this.cbFilter_Format);
		this.cbFilter.SelectionChangeCommitted += new System.EventHandler(this.cbFilter_SelectionChangeCommitted);
		// 
		// btnAdd
		// 
		this.btnAdd.Name = "btnAdd";
		this.btnAdd.TabIndex = 1;
		this.btnAdd.Text = "&Add";
		this.btnAdd.UseVisualStyleBackColor = true;
		this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
		// 
		// btnEdit
		// 
		this.btnEdit.Name = "btnEdit";
		this.btnEdit.TabIndex = 2;
		this.btnEdit.Text = "&Edit";
		this.btnEdit.UseVisualStyleBackColor = true;
		this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
		// 
		// btnDelete
		// 
		this.btnDelete.Name = "btnDelete";
		this.btnDelete.TabIndex = 3;
		this.btnDelete.Text = "&Delete";
		this.btnDelete.UseVisualStyleBackColor = true;
		this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
		// 
		// btnPrint
		// 
		this.btnPrint.Name = "btnPrint";
		this.btnPrint.TabIndex = 4;
		this.btnPrint.Text = "&Print";
		this.btnPrint.UseVisualStyleBackColor = true;
		this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
		// 
		// gridRecords
		// 
		this.gridRecords.AllowUserToAddRows = false;
		this.gridRecords.AllowUserToDeleteRows = false;
		this.gridRecords.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
		this.gridRecords.Dock = DockStyle.Fill;
		this.gridRecords.MultiSelect = false;
		this.gridRecords.Name = "gridRecords";
		this.gridRecords.ReadOnly = true;
		this.gridRecords.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		this.gridRecords.TabIndex = 1;
		// 
		// ConnectionSection
		// 
		this.Controls.Add(this.gridRecords);
		this.Controls.Add(this.pnlCommands);
		this.Name = "ConnectionSection";
		this.Text = "Records";
		this.pnlCommands.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.gridRecords)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#endregion

	private FlowLayoutPanel pnlCommands;
	private ComboBox cbFilter;
	private Button btnAdd;
	private Button btnEdit;
	private Button btnDelete;
	private Button btnPrint;
	private DataGridView gridRecords;
}
