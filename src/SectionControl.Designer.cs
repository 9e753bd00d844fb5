partial class SectionControl {
	#region Component Designer generated code

	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Name = "SectionControl";
	}

	#endregion
}
