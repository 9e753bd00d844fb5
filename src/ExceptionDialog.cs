/*
 * Shows a modal report for an unhandled exception: the constructor fills a read-only box with
 * environment details, the product version and the exception's type, message and stack trace.
 * Continue closes the dialog, and feedback hands the report text to the shell.
 */
using System.Data;
using System;

public sealed class ExceptionDialog : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PictureBox pictureBox;
    private System.Windows.Forms.Label lblMessage;
    private System.Windows.Forms.TextBox textBox;
    private System.Windows.Forms.Button cmdContinue;
    private System.Windows.Forms.Button cmdSendFeedback;

    public ExceptionDialog(Exception e)
    {
        InitializeComponent();

        // Display exception details.
        System.Diagnostics.FileVersionInfo versionInfo = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileVersionInfo;
        // For product version 2.5.1234 this gives "2.5 (r1234)".
        string version = String.Format("{0}.{1} (r{2})", versionInfo.ProductMajorPart, versionInfo.ProductMinorPart, versionInfo.ProductBuildPart);

        this.textBox.Text = String.Format(StringResources.GetString(332912048), Environment.OSVersion.VersionString, Environment.Version, version, e.GetType(), e.Message, e.StackTrace);
        // Puts the caret at the start so the text is not shown selected.
        this.textBox.Select(0, 0);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        this.pictureBox = new System.Windows.Forms.PictureBox();
        this.lblMessage = new System.Windows.Forms.Label();
        this.textBox = new System.Windows.Forms.TextBox();
        this.cmdContinue = new System.Windows.Forms.Button();
        this.cmdSendFeedback = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
        this.SuspendLayout();
        // 
        // pictureBox
        // 
        this.pictureBox.BackColor = System.Drawing.Color.White;
        this.pictureBox.Image = Resources2.LogoImage();
        this.pictureBox.Location = new System.Drawing.Point(12, 12);
        this.pictureBox.Name = "pictureBox";
        this.pictureBox.Size = new System.Drawing.Size(446, 74);
        this.pictureBox.TabIndex = 0;
        this.pictureBox.TabStop = false;
        // 
        // lblMessage
        // 
        this.lblMessage.Location = new System.Drawing.Point(13, 89);
        this.lblMessage.Name = "lblMessage";
        this.lblMessage.Size = new System.Drawing.Size(434, 31);
        this.lblMessage.TabIndex = 2;
        this.lblMessage.Text = StringResources.GetString(332911760);
        // 
        // textBox
        // 
        this.textBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.textBox.BackColor = System.Drawing.SystemColors.Window;
        this.textBox.Location = new System.Drawing.Point(16, 123);
        this.textBox.Multiline = true;
        this.textBox.Name = "textBox";
        this.textBox.ReadOnly = true;
        this.textBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.textBox.Size = new System.Drawing.Size(442, 178);
        this.textBox.TabIndex = 3;
        this.textBox.WordWrap = false;
        // 
        // cmdContinue
        // 
        this.cmdContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cmdContinue.Location = new System.Drawing.Point(350, 307);
        this.cmdContinue.Name = "cmdContinue";
        this.cmdContinue.Size = new System.Drawing.Size(108, 23);
        this.cmdContinue.TabIndex = 5;
        this.cmdContinue.Text = StringResources.GetString(332911657);
        this.cmdContinue.UseVisualStyleBackColor = true;
        this.cmdContinue.Click += new System.EventHandler(this.cmdContinue_Click);
        // 
        // cmdSendFeedback
        // 
        this.cmdSendFeedback.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.cmdSendFeedback.Location = new System.Drawing.Point(12, 307);
        this.cmdSendFeedback.Name = "cmdSendFeedback";
        this.cmdSendFeedback.Size = new System.Drawing.Size(108, 23);
        this.cmdSendFeedback.TabIndex = 6;
        this.cmdSendFeedback.Text = StringResources.GetString(332911682);
        this.cmdSendFeedback.UseVisualStyleBackColor = true;
        this.cmdSendFeedback.Click += new System.EventHandler(this.cmdSendFeedback_Click);
        // 
        // ExceptionDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(473, 342);
        this.ControlBox = false;
        this.Controls.Add(this.cmdSendFeedback);
        this.Controls.Add(this.cmdContinue);
        this.Controls.Add(this.textBox);
        this.Controls.Add(this.lblMessage);
        this.Controls.Add(this.pictureBox);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ExceptionDialog";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringResources.GetString(332912028);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private void cmdContinue_Click(object sender, EventArgs e)
    {
        // Setting DialogResult closes a modally shown form.
        DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    private void cmdCancel_Click(object sender, EventArgs e)
    {
        DialogResult = System.Windows.Forms.DialogResult.Cancel;
    }

    private void cmdSendFeedback_Click(object sender, EventArgs e)
    {
        // The report is rewritten through one resource string pair before it is formatted into the
        // launch target.
        string body = textBox.Text.Replace(StringResources.GetString(332911915), StringResources.GetString(332911907));
        string target = String.Format(StringResources.GetString(332911959), body);

        // Launch failures are ignored, so the dialog stays open.
        try
        {
            System.Diagnostics.Process.Start(target);
        }
        catch (Exception)
        {
        }
    }

    
}
