using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using iBloodTracker.Common;

/// <summary>
/// The chart section: draws the visible records, one series for each shown [ParameterValue]
/// property of Record, in the colour SettingsHolder holds for it.
/// </summary>
internal sealed class ReportSection : SectionControl {
	public ReportSection() {
		Name = "ReportSection";
		Text = "Chart";
		BackColor = Color.White;
		DoubleBuffered = true;
		ResizeRedraw = true;

		Singleton<RecordStore>.GetInstance().AddRecordChangedListener(store_RecordsChanged);
		SettingsHolder.Instance.Changed += new EventHandler(settings_Changed);
	}

	void store_RecordsChanged(object sender, RecordChangedEventArgs e) {
		Invalidate();
	}

	void settings_Changed(object sender, EventArgs e) {
		Invalidate();
	}

	protected override void OnPaint(PaintEventArgs e) {
		base.OnPaint(e);

		SettingsHolder settings = SettingsHolder.Instance;
		BindingList<Record> records = Singleton<RecordStore>.GetInstance().GetVisibleRecords();
		ChartRenderer chart = new ChartRenderer();
		chart.Canvas(e.Graphics);
		chart.Font(Font);
		chart.Size(ClientSize);
		chart.Margin(10);
		chart.FillColor(BackColor);
		chart.TextColor(ForeColor);
		chart.AxisColor(ForeColor);
		chart.GridColor(Color.LightGray);
		chart.ShowLegend(true);

		// The time range must not be empty, so fewer than two records get a day from the first.
		DateTime from = records.Count > 0 ? records[0].Date : DateTime.Today;
		DateTime to = records.Count > 0 ? records[records.Count - 1].Date : from;
		if (to <= from)
			to = from.AddDays(1);
		chart.FromDate(from);
		chart.ToDate(to);

		double min = double.MaxValue, max = 0;
		foreach (PropertyInfo property in typeof(Record).GetProperties()) {
			if (!Attribute.IsDefined(property, typeof(ParameterValueAttribute)))
				continue;

			// Systolic and Diastolic have no Show setting and are always shown.
			PropertyInfo show = typeof(SettingsHolder).GetProperty("Show" + property.Name);
			if (show != null && !(bool)show.GetValue(settings, null))
				continue;

			PropertyInfo title = typeof(SettingsHolder).GetProperty(property.Name + "Title");
			string caption = title == null ? null : (string)title.GetValue(settings, null);
			if (String.IsNullOrEmpty(caption))
				caption = property.Name;

			chart.AddSeries(caption, (Color)typeof(SettingsHolder).GetProperty(property.Name + "Color").GetValue(settings, null));

			foreach (Record record in records) {
				double value = Convert.ToDouble(property.GetValue(record, null));
				if (value == Record.NoValue)
					continue;

				chart.AddReading(caption, new Reading(record.Date, value));
				min = Math.Min(min, value);
				max = Math.Max(max, value);
			}
		}

		// The value axis starts at 0 unless bound to the values, and its range must not be empty.
		if (!settings.BoundValueAxis || min > max)
			min = 0;
		if (max <= min)
			max = min + 10;
		chart.MinValue(min);
		chart.MaxValue(max);

		chart.DrawFrame();
		chart.DrawAxes();
		chart.DrawSeries(settings.SmoothCurve);
	}
}
