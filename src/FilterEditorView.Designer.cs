partial class FilterEditorView {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        this.dataGridView1 = new System.Windows.Forms.DataGridView();
        this.dataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.deleteFilterButton = new System.Windows.Forms.Button();
        this.newFilterButton = new System.Windows.Forms.Button();
        this.label1 = new System.Windows.Forms.Label();
        this.splitContainer1 = new System.Windows.Forms.SplitContainer();
        this.filterConditionsPanel1 = new FilterConditionsPanel();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        this.SuspendLayout();
        // 
        // dataGridView1
        // 
        this.dataGridView1.AllowUserToAddRows = false;
        this.dataGridView1.AllowUserToDeleteRows = false;
        this.dataGridView1.AllowUserToResizeColumns = false;
        this.dataGridView1.AllowUserToResizeRows = false;
        this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ControlDark;
        this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.dataGridViewCheckBoxColumn4,
        this.dataGridViewCheckBoxColumn1,
        this.dataGridViewTextBoxColumn2});
        this.dataGridView1.Location = new System.Drawing.Point(0, 26);
        this.dataGridView1.Name = StringResources.GetString(332915119);
        this.dataGridView1.RowHeadersVisible = false;
        this.dataGridView1.Size = new System.Drawing.Size(299, 310);
        this.dataGridView1.TabIndex = 10;
        this.dataGridView1.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView1_RowsAdded);
        this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
        this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
        // 
        // dataGridViewCheckBoxColumn4
        // 
        this.dataGridViewCheckBoxColumn4.DataPropertyName = StringResources.GetString(332915161);
        this.dataGridViewCheckBoxColumn4.HeaderText = StringResources.GetString(332915712);
        this.dataGridViewCheckBoxColumn4.Name = StringResources.GetString(332915143);
        this.dataGridViewCheckBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.dataGridViewCheckBoxColumn4.Width = 60;
        // 
        // dataGridViewCheckBoxColumn1
        // 
        this.dataGridViewCheckBoxColumn1.DataPropertyName = StringResources.GetString(332915181);
        this.dataGridViewCheckBoxColumn1.HeaderText = StringResources.GetString(332916119);
        this.dataGridViewCheckBoxColumn1.Name = StringResources.GetString(332914967);
        this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.dataGridViewCheckBoxColumn1.Width = 60;
        // 
        // dataGridViewTextBoxColumn2
        // 
        this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.dataGridViewTextBoxColumn2.DataPropertyName = StringResources.GetString(332915006);
        this.dataGridViewTextBoxColumn2.HeaderText = StringResources.GetString(332915006);
        this.dataGridViewTextBoxColumn2.Name = StringResources.GetString(332914995);
        this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // deleteFilterButton
        // 
        this.deleteFilterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.deleteFilterButton.Enabled = false;
        this.deleteFilterButton.Location = new System.Drawing.Point(84, 342);
        this.deleteFilterButton.Name = StringResources.GetString(332920263);
        this.deleteFilterButton.Size = new System.Drawing.Size(75, 23);
        this.deleteFilterButton.TabIndex = 9;
        this.deleteFilterButton.Text = StringResources.GetString(332920929);
        this.deleteFilterButton.UseVisualStyleBackColor = true;
        this.deleteFilterButton.Click += new System.EventHandler(this.deleteFilterButton_Click);
        // 
        // newFilterButton
        // 
        this.newFilterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.newFilterButton.Location = new System.Drawing.Point(3, 342);
        this.newFilterButton.Name = StringResources.GetString(332920279);
        this.newFilterButton.Size = new System.Drawing.Size(75, 23);
        this.newFilterButton.TabIndex = 7;
        this.newFilterButton.Text = StringResources.GetString(332920897);
        this.newFilterButton.UseVisualStyleBackColor = true;
        this.newFilterButton.Click += new System.EventHandler(this.newFilterButton_Click);
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(3, 10);
        this.label1.Name = StringResources.GetString(332922064);
        this.label1.Size = new System.Drawing.Size(37, 13);
        this.label1.TabIndex = 6;
        this.label1.Text = StringResources.GetString(332914978);
        // 
        // splitContainer1
        // 
        this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer1.Location = new System.Drawing.Point(0, 0);
        this.splitContainer1.Name = StringResources.GetString(332915027);
        // 
        // splitContainer1.Panel1
        // 
        this.splitContainer1.Panel1.Controls.Add(this.dataGridView1);
        this.splitContainer1.Panel1.Controls.Add(this.label1);
        this.splitContainer1.Panel1.Controls.Add(this.deleteFilterButton);
        this.splitContainer1.Panel1.Controls.Add(this.newFilterButton);
        // 
        // splitContainer1.Panel2
        // 
        this.splitContainer1.Panel2.Controls.Add(this.filterConditionsPanel1);
        this.splitContainer1.Size = new System.Drawing.Size(807, 368);
        this.splitContainer1.SplitterDistance = 300;
        this.splitContainer1.TabIndex = 12;
        this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
        // 
        // filterConditionsPanel1
        // 
        this.filterConditionsPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.filterConditionsPanel1.AutoScroll = true;
        this.filterConditionsPanel1.BackgroundImage = Resources2.GetConditionsBackgroundImage();
        this.filterConditionsPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.filterConditionsPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.filterConditionsPanel1.Location = new System.Drawing.Point(0, 0);
        this.filterConditionsPanel1.Name = StringResources.GetString(332915070);
        this.filterConditionsPanel1.Size = new System.Drawing.Size(503, 336);
        this.filterConditionsPanel1.TabIndex = 11;
        // 
        // FilterEditorView
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.Controls.Add(this.splitContainer1);
        this.Name = StringResources.GetString(332915051);
        this.Size = new System.Drawing.Size(807, 368);
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel1.PerformLayout();
        this.splitContainer1.Panel2.ResumeLayout(false);
        this.splitContainer1.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion

    private FilterConditionsPanel filterConditionsPanel1;

    private System.Windows.Forms.DataGridView dataGridView1;
    private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
    private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    private System.Windows.Forms.Button deleteFilterButton;
    private System.Windows.Forms.Button newFilterButton;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.SplitContainer splitContainer1;
}
