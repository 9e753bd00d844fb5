partial class FilterConditionsPanel {
    /// <summary>
    /// Variable nécessaire au concepteur.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Button buttonMore;
    private System.Windows.Forms.ComboBox comboFilterConditionLogic;
    private System.Windows.Forms.Label label5;
    #region Code généré par le Concepteur Windows Form

    /// <summary>
    /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
    /// le contenu de cette méthode avec l'éditeur de code.
    /// </summary>
    private void InitializeComponent() {
        this.panel2 = new System.Windows.Forms.Panel();
        this.label6 = new System.Windows.Forms.Label();
        this.buttonMore = new System.Windows.Forms.Button();
        this.label5 = new System.Windows.Forms.Label();
        this.comboFilterConditionLogic = new System.Windows.Forms.ComboBox();
        this.panel2.SuspendLayout();
        this.SuspendLayout();
        // 
        // comboFilterConditionLogic
        // 
        this.comboFilterConditionLogic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboFilterConditionLogic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.comboFilterConditionLogic.FormattingEnabled = true;
        this.comboFilterConditionLogic.Location = new System.Drawing.Point(3, 3);
        this.comboFilterConditionLogic.Name = StringResources.GetString(332915426);
        this.comboFilterConditionLogic.Size = new System.Drawing.Size(111, 21);
        this.comboFilterConditionLogic.TabIndex = 0;
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Location = new System.Drawing.Point(120, 6);
        this.label5.Name = StringResources.GetString(332922064);
        this.label5.Size = new System.Drawing.Size(117, 13);
        this.label5.TabIndex = 1;
        this.label5.Text = StringResources.GetString(332915394);
        // 
        // panel2
        // 
        this.panel2.BackColor = System.Drawing.Color.Transparent;
        this.panel2.Controls.Add(this.label6);
        this.panel2.Controls.Add(this.buttonMore);
        this.panel2.Controls.Add(this.label5);
        this.panel2.Controls.Add(this.comboFilterConditionLogic);
        this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel2.Location = new System.Drawing.Point(0, 0);
        this.panel2.Name = StringResources.GetString(332915406);
        this.panel2.Size = new System.Drawing.Size(428, 28);
        this.panel2.TabIndex = 1;
        // 
        // label6
        // 
        this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.label6.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.label6.Location = new System.Drawing.Point(0, 27);
        this.label6.Name = StringResources.GetString(332920290);
        this.label6.Size = new System.Drawing.Size(428, 1);
        this.label6.TabIndex = 13;
        // 
        // buttonMore
        // 
        this.buttonMore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonMore.FlatAppearance.BorderSize = 0;
        this.buttonMore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.buttonMore.Image = Resources2.GetAddConditionImage();
        this.buttonMore.Location = new System.Drawing.Point(402, 1);
        this.buttonMore.Name = StringResources.GetString(332920279);
        this.buttonMore.Size = new System.Drawing.Size(26, 24);
        this.buttonMore.TabIndex = 12;
        this.buttonMore.UseVisualStyleBackColor = true;
        this.buttonMore.Click += new System.EventHandler(this.AddFilterControl);
        // 
        // FilterConditionsPanel
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.AutoScroll = true;
        this.Controls.Add(this.panel2);
        this.DoubleBuffered = true;
        this.Name = StringResources.GetString(332915211);
        this.Size = new System.Drawing.Size(428, 310);
        this.panel2.ResumeLayout(false);
        this.panel2.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion
}
