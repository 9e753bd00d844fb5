/*
 * Runs each job of the program end to end: records, saving and opening, import, filters, chart,
 * printing, settings, the error dialog and activation. Tests that need a store call
 * NewUnlicensedStore first, because the forms built afterwards read and write that store. Several
 * tests set and read SettingsHolder.Instance, a singleton shared across tests. Private fields and
 * protected printing methods are reached by name through TestSupport and reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using iBloodTracker.Common;
using iBloodTracker.Controls.Filters;
using Xunit;
using Record = iBloodTracker.Common.Record;

/// <summary>
/// One test for each job of the program, through the classes the running program joins.
/// </summary>
public class JobTests {
	[Fact]
	public void Start_ShowsBothSectionsOwnedByTheMainWindow() {
		TestSupport.NewUnlicensedStore();

		using (Form form = TestSupport.Show(new RecordMappingForm())) {
			TabControl tabs = TestSupport.Field<TabControl>(form, "tabSections");

			Assert.IsType<ConnectionSection>(tabs.TabPages[0].Controls[0]);
			Assert.IsType<ReportSection>(tabs.TabPages[1].Controls[0]);
			Assert.Equal("Blood pressure diary", form.Text);
			foreach (TabPage page in tabs.TabPages)
				Assert.Same(form, TestSupport.Field<IViewHost>(page.Controls[0], "mParent"));
			Assert.Equal("---", TestSupport.Field<ComboBox>(tabs.TabPages[0].Controls[0], "cbFilter").Text);
		}
	}

	[Fact]
	public void Records_AddReplaceRemoveWithinTheUnlicensedLimit() {
		RecordStore store = TestSupport.NewUnlicensedStore();

		// Six records added out of date order fill the unlicensed limit; the seventh is refused
		// and the count stays at six.
		foreach (int day in new[] { 6, 2, 4, 1, 5, 3 })
			store.AddRecord(TestSupport.NewRecord(day, 120 + day));

		Assert.Equal(6, store.GetVisibleRecords().Count);
		Assert.Throws<RecordLimitException>(() => store.AddRecord(TestSupport.NewRecord(7, 150)));
		Assert.Equal(6, store.GetRecords().Count);

		// A record whose date another record holds goes after it.
		Record old = store.GetRecords()[0];
		// Record 0 is day 1 with 121. The new record is day 6 with 160 and lands after the
		// existing day-6 record of 126, giving 122 to 126 and then 160.
		store.ReplaceRecordItem(old, TestSupport.NewRecord(6, 160));
		Assert.Equal(new[] { 122, 123, 124, 125, 126, 160 }, store.GetVisibleRecords().Select(r => r.Systolic));

		store.RemoveRecord(store.GetRecords()[5]);
		Assert.Equal(5, store.GetVisibleRecords().Count);
	}

	[Fact]
	public void SaveAndOpen_KeepsRecordsUserFiltersAndCurrentFilter() {
		RecordStore store = TestSupport.NewUnlicensedStore();
		store.AddRecord(TestSupport.NewRecord(1, 120, "home", "sport"));
		store.AddRecord(TestSupport.NewRecord(2, 150));

		IFilterCondition high = new FilterConditionComparable<int>();
		high.TargetProperty = typeof(Record).GetProperty("Systolic");
		// Operators[3] prints as ">", as the assertion below shows. With logic None, the record of
		// 150, which is above 140, is hidden and only 120 stays visible.
		high.Operator = high.Operators[3];
		high.Value = 140;
		IFilterCondition recent = new FilterConditionDateTime();
		recent.TargetProperty = typeof(Record).GetProperty("Date");
		recent.Operator = recent.Operators[4];
		recent.Value = 12;
		RecordsFilter filter = new RecordsFilter("High", false);
		filter.ConditionsLogic = FilterConditionsLogic.None;
		filter.Conditions = new List<IFilterCondition> { high, recent };
		store.AddFilter(filter);
		store.SetActiveFilter(filter);

		string file = Path.Combine(TestSupport.NewTempFolder(), "diary.xml");
		// A second, fresh store reads the file, so everything asserted below came through the
		// file.
		store.SaveToFile(file);
		RecordStore loaded = TestSupport.NewUnlicensedStore();
		loaded.LoadFromFile(file);

		Assert.Equal(new[] { "home", "sport" }, loaded.GetRecords()[0].Tags);
		RecordsFilter loadedFilter = (RecordsFilter)loaded.GetUserFilters().Single();
		Assert.Same(loadedFilter, loaded.GetActiveFilter());
		Assert.Equal(FilterConditionsLogic.None, loadedFilter.ConditionsLogic);
		Assert.Equal(new object[] { 140, 12 }, loadedFilter.Conditions.Select(c => c.Value));
		Assert.Equal(new[] { ">", recent.Operator.ToString() }, loadedFilter.Conditions.Select(c => c.Operator.ToString()));
		Assert.Equal(new[] { 120 }, loaded.GetVisibleRecords().Select(r => r.Systolic));
	}

	[Fact]
	public void Import_MapsColumnsByPathAndStopsAtTheFirstRefusedRecord() {
		RecordStore store = TestSupport.NewUnlicensedStore();
		string file = Path.Combine(TestSupport.NewTempFolder(), "import.txt");
		// The header names the columns. The Unknown column, holding x in every row, does not stop
		// the import; the tags cell splits into trimmed items; the date is written with DateTime's
		// default string. Eight rows meet a limit of six, so the import stops when the seventh is
		// refused and the six before it stay.
		File.WriteAllLines(file, new[] { "Systolic\tUnknown\tDate\tTags" }.Concat(
			Enumerable.Range(1, 8).Select(day => (120 + day) + "\tx\t" + new DateTime(2026, 12, day, 8, 0, 0) + "\ta, b")));

		using (RecordMappingForm form = new RecordMappingForm())
			Assert.Throws<RecordLimitException>(() => form.ImportFile(file));

		Assert.Equal(new[] { 121, 122, 123, 124, 125, 126 }, store.GetVisibleRecords().Select(r => r.Systolic));
		Assert.Equal(new DateTime(2026, 12, 1, 8, 0, 0), store.GetRecords()[0].Date);
		Assert.Equal(new[] { "a", "b" }, store.GetRecords()[0].Tags);
	}

	[Fact]
	public void Filters_NewFilterWithConditionDecidesVisibleRecords() {
		RecordStore store = TestSupport.NewUnlicensedStore();
		store.AddRecord(TestSupport.NewRecord(1, 120));
		store.AddRecord(TestSupport.NewRecord(2, 150));

		// The view stays bound to the store's filters, as the program's filters dialog does.
		Form form = TestSupport.Show(new FilterEditorView());
		// The button adds a new filter to the store's user filters, which the test fetches below
		// with Single.
		TestSupport.Field<Button>(form.Controls[0], "newFilterButton").PerformClick();
		form.Hide();

		RecordsFilter filter = (RecordsFilter)store.GetUserFilters().Single();
		IFilterCondition condition = new FilterConditionComparable<int>();
		condition.TargetProperty = typeof(Record).GetProperty("Systolic");
		condition.Operator = condition.Operators[3];
		condition.Value = 140;
		filter.Conditions = new List<IFilterCondition> { condition };
		store.SetActiveFilter(filter);
		Assert.Equal(new[] { 150 }, store.GetVisibleRecords().Select(r => r.Systolic));

		// There is no second SetActiveFilter call: the filter holds this condition object, so
		// changing its value changes the visible records at once.
		condition.Value = 100;
		Assert.Equal(2, store.GetVisibleRecords().Count);

		store.RemoveFilter(filter);
		Assert.DoesNotContain(filter, store.GetMainFilters());
	}

	[Fact]
	public void Chart_DrawsShownSeriesInTheSettingsColours() {
		RecordStore store = TestSupport.NewUnlicensedStore();
		store.AddRecord(TestSupport.NewRecord(1, 120));
		store.AddRecord(TestSupport.NewRecord(5, 140));
		store.GetRecords()[0].Pulse = 70;
		store.GetRecords()[1].Pulse = 75;
		// Pulse is hidden, so no pixel may carry the pulse colour even though both records have a
		// pulse.
		SettingsHolder.Instance.ShowPulse = false;

		using (ReportSection section = new ReportSection())
		using (Bitmap bitmap = new Bitmap(600, 400)) {
			section.Size = bitmap.Size;
			section.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));

			Assert.True(CountPixels(bitmap, SettingsHolder.Instance.SystolicColor) > 50);
			Assert.True(CountPixels(bitmap, SettingsHolder.Instance.DiastolicColor) > 50);
			Assert.Equal(0, CountPixels(bitmap, SettingsHolder.Instance.PulseColor));

			// A section too narrow for its labels is drawn without them.
			section.Size = new Size(1, 400);
			section.DrawToBitmap(bitmap, new Rectangle(Point.Empty, section.Size));
		}
	}

	/// <summary>
	/// Compares ToArgb, so a pixel counts only when its alpha matches as well, and blended edge
	/// pixels are not counted.
	/// </summary>
	static int CountPixels(Bitmap bitmap, Color color) {
		int count = 0;
		for (int x = 0; x < bitmap.Width; x++)
			for (int y = 0; y < bitmap.Height; y++)
				if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())
					count++;
		return count;
	}

	[Fact]
	public void Print_PrintsEveryGridRowOnceAcrossPages() {
		RecordStore store = TestSupport.NewUnlicensedStore();
		for (int day = 1; day <= 5; day++)
			store.AddRecord(TestSupport.NewRecord(day, 120 + day));

		using (ConnectionSection section = new ConnectionSection())
		using (Form form = TestSupport.Show(section))
		using (PrintDocument document = section.CreatePrintDocument())
		using (Bitmap bitmap = new Bitmap(800, 800))
		using (Graphics graphics = Graphics.FromImage(bitmap)) {
			// Room for the header and two rows on each page: five rows need three pages.
			int line = (int)graphics.MeasureString("Gg", SettingsHolder.Instance.PrintingFont).Height + 4;
			Rectangle margins = new Rectangle(10, 10, 700, line * 3 + line / 2);

			// The protected handlers are called in print order: begin once, then one page call
			// while HasMorePages stays set. The cap of 10 ends a loop that would otherwise never
			// stop.
			Invoke(document, "OnBeginPrint", new PrintEventArgs());
			int pages = 0;
			PrintPageEventArgs page;
			do {
				page = new PrintPageEventArgs(graphics, margins, new Rectangle(0, 0, 800, 800), null);
				Invoke(document, "OnPrintPage", page);
				pages++;
			} while (page.HasMorePages && pages < 10);

			Assert.Equal(3, pages);
		}
	}

	static void Invoke(PrintDocument document, string method, EventArgs e) {
		typeof(PrintDocument).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(document, new object[] { e });
	}

	[Fact]
	public void Settings_OkWritesTheHolderCancelDoesNotAndConfigKeepsThem() {
		SettingsHolder settings = SettingsHolder.Instance;
		settings.SmoothCurve = false;
		int changes = 0;
		EventHandler counter = delegate { changes++; };
		settings.Changed += counter;

		using (Form form = TestSupport.Show(new SettingsForm())) {
			TestSupport.Field<CheckBox>(form, "checkBoxUseSmoothCurve").Checked = true;
			TestSupport.Field<TextBox>(form, "textBoxCustom1Title").Text = "Sugar";
			// OK writes the ticked box and the title to the holder and raises Changed once; the
			// second form's Cancel must neither write nor raise it.
			TestSupport.Field<Button>(form, "buttonOk").PerformClick();
		}
		using (Form form = TestSupport.Show(new SettingsForm())) {
			TestSupport.Field<CheckBox>(form, "checkBoxUseSmoothCurve").Checked = false;
			TestSupport.Field<Button>(form, "buttonCancel").PerformClick();
		}
		settings.Changed -= counter;

		Assert.True(settings.SmoothCurve);
		Assert.Equal("Sugar", settings.Custom1Title);
		Assert.Equal(1, changes);

		// Save writes the holder to the configuration; the two values are then changed in memory,
		// and Load must restore them.
		new ConfigLoader().Save();
		settings.SmoothCurve = false;
		settings.Custom1Title = String.Empty;
		new ConfigLoader().Load();
		Assert.True(settings.SmoothCurve);
		Assert.Equal("Sugar", settings.Custom1Title);
		// The title is cleared again because the singleton outlives this test.
		settings.Custom1Title = String.Empty;
	}

	[Fact]
	public void ErrorDialog_ContinueClosesAndFailedFeedbackKeepsItOpen() {
		using (ExceptionDialog dialog = new ExceptionDialog(new InvalidOperationException("broken"))) {
			TestSupport.Show(dialog);

			// Sending feedback fails here, and the dialog stays open with no result set.
			TestSupport.Field<Button>(dialog, "cmdSendFeedback").PerformClick();
			Assert.True(dialog.Visible);
			Assert.Equal(DialogResult.None, dialog.DialogResult);

			TestSupport.Field<Button>(dialog, "cmdContinue").PerformClick();
			Assert.Equal(DialogResult.OK, dialog.DialogResult);
		}
	}

	[Fact]
	public void Activate_TakesTheClipboardTextAndIsRefused() {
		TestSupport.NewUnlicensedStore();
		// Activation reads this text from the clipboard and keeps it in CorrespondingData, even
		// though the license check then fails.
		Clipboard.SetText("T3duZXI6IHNvbWVib2R5");

		using (Form form = TestSupport.Show(new RecordMappingForm()))
		using (Timer closer = new Timer()) {
			// Closes the message that answers the activation.
			closer.Interval = 200;
			// Ticks every 200 ms during the modal loop the click starts, closing every open form
			// other than the main one.
			closer.Tick += delegate {
				foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
					if (open != form)
						open.Close();
			};
			closer.Start();
			TestSupport.Field<Button>(form, "btnActivate").PerformClick();
		}

		Assert.Equal("T3duZXI6IHNvbWVib2R5", SettingsHolder.Instance.CorrespondingData);
		Assert.False(LicenseValidator.GetInstance().HasValidLicense());
	}
}
