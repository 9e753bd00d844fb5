/*
 * Dialog that shows a condition's value as editable text. OK and Cancel answer Enter and Escape,
 * and after OK the caller reads GetValue, which converts the text to the given type in the current
 * culture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using iBloodTracker.Common;

namespace iBloodTracker.Controls.Filters.Editors
{
	/// <summary>
	/// Asks for a condition's value as text; GetValue converts it to the value's type.
	/// </summary>
	sealed class FilterValueEditor : Form
	{
		Type m_ValueType;
		TextBox txtValue;
		Button btnOk;
		Button btnCancel;

		public FilterValueEditor(Type valueType, string text)
		{
			InitializeComponent();
			m_ValueType = valueType;
			txtValue.Text = text;
		}

		public object GetValue()
		{
			return ValueConverter.GetConvertedValue(txtValue.Text, m_ValueType);
		}

		#region Windows Form Designer generated code

		void InitializeComponent()
		{
			this.txtValue = new TextBox();
			this.btnOk = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			// 
			// txtValue
			// 
			this.txtValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtValue.Location = new Point(12, 12);
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new Size(256, 20);
			this.txtValue.TabIndex = 0;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = DialogResult.OK;
			this.btnOk.Location = new Point(112, 42);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(193, 42);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// FilterValueEditor
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(280, 77);
			this.Controls.Add(this.txtValue);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FilterValueEditor";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Value";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
