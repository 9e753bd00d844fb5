using System;
using System.Threading;
using System.Windows.Forms;

static class Program {
	[STAThread]
	static void Main() {
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
		Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);
		Application.Run(new RecordMappingForm());
	}

	/// <summary>
	/// An unhandled error is shown over the main window instead of ending the program.
	/// </summary>
	static void OnThreadException(object sender, ThreadExceptionEventArgs e) {
		using (ExceptionDialog dialog = new ExceptionDialog(e.Exception)) {
			dialog.ShowDialog(Form.ActiveForm);
		}
	}
}
