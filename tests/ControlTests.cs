/*
 * Checks single controls outside the running program. Each control is shown on a form by
 * TestSupport.Show, and its private fields are reached by name through TestSupport.Field, so
 * renaming a field breaks these tests.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using iBloodTracker.Common;
using iBloodTracker.Controls.Filters;
using Xunit;
using Record = iBloodTracker.Common.Record;

/// <summary>
/// The controls the jobs rest on: condition rows, the conditions panel, the number input and the
/// chart's labels.
/// </summary>
public class ControlTests {
	[Fact]
	public void ConditionRow_FollowsThePropertyChoiceAndAsksForMoreOrLess() {
		FilterEditorControl row = new FilterEditorControl(ReflectionHelper.GetFilterableProperties(typeof(Record)));
		int changes = 0, added = 0, removed = 0;
		row.ConditionChanged += delegate { changes++; };
		row.AddMoreInvoke += (sender, e) => { Assert.Same(row, sender); added++; };
		row.RemoveInvoke += (sender, e) => { Assert.Same(row, sender); removed++; };

		using (Form form = TestSupport.Show(row)) {
			Assert.IsType<FilterConditionDateTime>(row.GetCondition());
			Assert.Equal("Date", row.GetCondition().TargetProperty.Name);

			// Among Record's filterable properties, index 2 is Systolic and index 0 is Date; the
			// row selects Date on its own when it is built.
			TestSupport.Field<ComboBox>(row, "cbProperties").SelectedIndex = 2;
			Assert.IsType<FilterConditionComparable<int>>(row.GetCondition());
			Assert.Equal("Systolic", row.GetCondition().TargetProperty.Name);
			// Only one change is counted, because the first selection made by the constructor
			// raised none.
			Assert.Equal(1, changes);

			IFilterCondition notes = new FilterConditionString();
			notes.TargetProperty = typeof(Record).GetProperty("Notes");
			row.SetDataSource(notes);
			Assert.Same(notes, row.GetCondition());
			// SetDataSource keeps the given object and still raises no change.
			Assert.Equal(1, changes);

			TestSupport.Field<Button>(row, "btnAddMore").PerformClick();
			TestSupport.Field<Button>(row, "btnRemove").PerformClick();
			Assert.Equal(1, added);
			Assert.Equal(1, removed);
		}
	}

	[Fact]
	public void ConditionsPanel_WritesItsRowsBackToTheFilter() {
		FilterConditionsPanel panel = new FilterConditionsPanel();

		using (Form form = TestSupport.Show(panel)) {
			RecordsFilter filter = panel.GetCurrentFilter();
			// Clicking the panel's button adds a row whose default condition is already in the
			// filter's list.
			TestSupport.Field<Button>(panel, "buttonMore").PerformClick();
			FilterEditorControl row = TestSupport.Field<System.Collections.Generic.List<FilterEditorControl>>(panel, "conditionsViews")[0];
			Assert.IsType<FilterConditionDateTime>(filter.Conditions[0]);

			TestSupport.Field<ComboBox>(row, "cbProperties").SelectedIndex = 9;
			// Picking another property replaces the list entry with the row's new condition.
			Assert.IsType<FilterConditionString>(filter.Conditions[0]);

			TestSupport.Field<Button>(row, "btnRemove").PerformClick();
			Assert.Empty(filter.Conditions);
		}
	}

	[Fact]
	public void NumericInput_HoldsNoValueAsAnEmptyField() {
		using (NumericInput input = new NumericInput()) {
			// NoValue shows as an empty field yet reads back unchanged.
			input.Value = Record.NoValue;
			Assert.Equal("", input.Text);
			Assert.Equal(Record.NoValue, input.Value);

			input.Value = 72;
			Assert.Equal(72, input.Value);
		}
	}

	[Fact]
	public void ChartLabels_ShowDayMonthAndTwoDigitYear() {
		// GetFormattedDate is private, so it is reached by reflection; its flag chooses whether
		// the time is appended.
		MethodInfo format = typeof(ChartRenderer).GetMethod("GetFormattedDate", BindingFlags.NonPublic | BindingFlags.Instance);
		DateTime date = new DateTime(2024, 3, 5, 14, 7, 0);

		Assert.Equal("05/03/24", format.Invoke(new ChartRenderer(), new object[] { date, false }));
		Assert.Equal("05/03/24 14:07", format.Invoke(new ChartRenderer(), new object[] { date, true }));
	}

	[Fact]
	public void ChartLegend_DrawsAPartialLastColumnInsideTheChart() {
		using (Bitmap bitmap = new Bitmap(600, 400))
		using (Graphics graphics = Graphics.FromImage(bitmap))
		using (Font font = new Font(FontFamily.GenericSansSerif, 9)) {
			ChartRenderer chart = new ChartRenderer();
			chart.Canvas(graphics);
			chart.Font(font);
			chart.Size(bitmap.Size);
			chart.Margin(10);
			chart.ShowLegend(true);
			chart.AddSeries("Systolic", Color.Red);
			chart.AddSeries("Diastolic", Color.Blue);
			chart.AddSeries("Pulse", Color.Lime);
			chart.DrawSeries(false);

			int right = -1;
			// Finds the right-most pixel in the third series' colour, which must stay at least the
			// margin of 10 inside the right edge.
			for (int x = 0; x < bitmap.Width; x++)
				for (int y = 0; y < bitmap.Height; y++)
					if (bitmap.GetPixel(x, y).ToArgb() == Color.Lime.ToArgb())
						right = x;
			Assert.InRange(right, 0, bitmap.Width - 1 - 10);

			// Points wider than the sample line leave it as it is.
			chart.PointRadius(6);
			chart.DrawSeries(false);
		}
	}

	[Fact]
	public void BigNumber_RaisesBigEndianNumbersModulo() {
		// Bytes are most significant first: 4 raised to 13 modulo 0x01F1 gives 0x01BD.
		BigNumber result = new BigNumber(new byte[] { 4 }).ModPow(new BigNumber(new byte[] { 13 }), new BigNumber(new byte[] { 0x01, 0xF1 }));
		Assert.Equal(new byte[] { 0x01, 0xBD }, result.GetBytes());

		// With exponent 1 and a larger modulus the base comes back unchanged, and a high first
		// byte gets no extra leading zero.
		Assert.Equal(new byte[] { 0x80, 0x01 }, new BigNumber(new byte[] { 0x80, 0x01 }).ModPow(new BigNumber(new byte[] { 1 }), new BigNumber(new byte[] { 0xFF, 0xFF })).GetBytes());
	}
}
