using System;
using System.Windows.Forms;
using iBloodTracker.Common;

/// <summary>
/// A NumericUpDown that also holds Record.NoValue, "no value": its text is then empty, and Value
/// gives NoValue back until a number is typed in.
/// </summary>
class NumericInput : NumericUpDown {
	bool mEmpty;

	public new decimal Value {
		get {
			return mEmpty ? Record.NoValue : base.Value;
		}
		set {
			mEmpty = value == Record.NoValue;
			if (mEmpty) {
				Text = String.Empty;
				return;
			}
			base.Value = value;
			UpdateEditText();
		}
	}

	protected override void OnTextBoxTextChanged(object source, EventArgs e) {
		mEmpty = Text.Length == 0;
		base.OnTextBoxTextChanged(source, e);
	}

	/// <summary>
	/// An empty field stays empty instead of showing the last number again.
	/// </summary>
	protected override void UpdateEditText() {
		if (!mEmpty)
			base.UpdateEditText();
	}
}
