/*
 * Draws a time-series chart onto a supplied Graphics: a background and axes, date labels with
 * vertical grid lines, value labels with horizontal grid lines, one line per named series, and an
 * optional legend. Setters store style and range values. Font and canvas changes remeasure label
 * sizes. Size, margin and legend changes recompute the chart, graph and legend rectangles that
 * every draw method reads. Readings are kept per named series, and only those inside the current
 * date range are stored, so FromDate and ToDate must be set before AddReading. The draw methods
 * expect the canvas, font, size and colours to be set already.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

internal sealed class ChartRenderer
{
	#region Graphic parameters

	/// <summary>
	/// Target of every draw call and of text measurement; replacing it through Canvas remeasures
	/// labels but does not recompute the rectangles.
	/// </summary>
	Graphics m_Graphics;

	Size m_ChartSize;
	Font m_NormalFont;

	Color m_BackColor;
	Color m_LabelColor;
	Color m_AxesColor;
	Color m_GridColor;

	int m_Margin;

	double m_YMin;
	double m_YMax;

	DateTime m_DataRangeStart;
	DateTime m_DataRangeEnd;

	/// <summary>
	/// Series keyed by name; the legend lists them in the dictionary's enumeration order.
	/// </summary>
	Dictionary<string, Series> m_DataSeries = new Dictionary<string, Series>();

	bool m_bDrawLegend;

	int m_PointRadius = 2;	//radius of draw for each time serie value

	int m_LegendHeight = 40;
	/// <summary>
	/// Starting length of the legend sample line; GridSpacing is read nowhere else in this class.
	/// </summary>
	int m_GridSpacing = 40;

	/// <summary>
	/// Whole-chart rectangle, one pixel short of m_ChartSize in each direction.
	/// </summary>
	Rectangle m_ChartArea;
	/// <summary>
	/// Plot rectangle inside the margins and a 30 pixel left gutter for Y labels; all tick and data
	/// positions are scaled into it.
	/// </summary>
	Rectangle m_GraphArea;
	Rectangle m_LegendArea;

	Brush m_BackBrush;
	Pen m_AxesPen;
	Pen m_GridPen;

	int m_LegendTextHeight;
	/// <summary>
	/// Set by DeviceContextChanged and zero until both canvas and font exist; ChartSizeChanged
	/// reads m_YLabelHeight, so canvas and font must come before the size for the legend layout to
	/// be right.
	/// </summary>
	int m_YLabelHeight;
	int m_DateLabelWidth;
	int m_DateTimeLabelWidth;

	#endregion


	#region Public Methods

	public Graphics Canvas()
	{
		return m_Graphics;
	}

	/// <summary>
	/// Remeasures labels for the new device but keeps the current rectangles.
	/// </summary>
	public void Canvas(Graphics e)
	{
		m_Graphics = e;
		DeviceContextChanged();
	}

	public Size Size()
	{
		return m_ChartSize;
	}

	/// <summary>
	/// Only a different size triggers relayout, so setting the same size again after a canvas
	/// change leaves the old rectangles.
	/// </summary>
	public void Size(Size e)
	{
		if (e != m_ChartSize)
		{
			m_ChartSize = e;
			ChartSizeChanged();
		}
	}

	public Font Font()
	{
		return m_NormalFont;
	}

	/// <summary>
	/// Remeasures before relaying out because ChartSizeChanged uses the new label height.
	/// </summary>
	public void Font(Font e)
	{
		m_NormalFont = e;
		DeviceContextChanged();
		ChartSizeChanged();
	}
	
	public Color FillColor()
	{
		return m_BackColor;
	}

	public void FillColor(Color e)
	{
        m_BackColor = e;
		// Pens and brushes are created again on each setter call; the previous one is disposed.
		if (m_BackBrush != null)
			m_BackBrush.Dispose();
		m_BackBrush = new SolidBrush(m_BackColor);
	}

	public Color TextColor()
	{
		return m_LabelColor;
	}

	public void TextColor(Color e)
	{
		m_LabelColor = e;
	}

	public Color AxisColor()
	{
		return m_AxesColor;
	}

	public void AxisColor(Color e)
	{
		m_AxesColor = e;
		if (m_AxesPen != null)
			m_AxesPen.Dispose();
		m_AxesPen = new Pen(m_AxesColor);
	}

	public Color GridColor()
	{
		return m_GridColor;
	}

	public void GridColor(Color e)
	{
		m_GridColor = e;
		if (m_GridPen != null)
			m_GridPen.Dispose();
		m_GridPen = new Pen(m_GridColor);
	}

	public int Margin()
	{
		return m_Margin;
	}

	public void Margin(int e)
	{
		if (e != m_Margin)
		{
			m_Margin = e;
			ChartSizeChanged();
		}
    }

	public double MinValue()
	{
		return m_YMin;
	}

	/// <summary>
	/// The value range is read only at draw time, so changing it needs no relayout.
	/// </summary>
	public void MinValue(double e)
	{
		m_YMin = e;
	}

	public double MaxValue()
	{
		return m_YMax;
	}

	public void MaxValue(double e)
	{
		m_YMax = e;
	}

	public DateTime FromDate()
	{
		return m_DataRangeStart;
	}

	/// <summary>
	/// Also bounds AddReading; readings already stored are not refiltered when the range changes.
	/// </summary>
	public void FromDate(DateTime e)
	{
		m_DataRangeStart = e;
	}

	public DateTime ToDate()
	{
		return m_DataRangeEnd;
	}

	public void ToDate(DateTime e)
	{
		m_DataRangeEnd = e;
	}

	public bool ShowLegend()
	{
		return m_bDrawLegend;
	}

	public void ShowLegend(bool e)
	{
		if (e != m_bDrawLegend)
		{
			m_bDrawLegend = e;
			ChartSizeChanged();
		}
	}

	public int LegendHeight()
	{
		return m_LegendHeight;
    }

	public void LegendHeight(int e)
	{
		if (e != m_LegendHeight)
		{
			m_LegendHeight = e;
			ChartSizeChanged();
		}
	}

	public int PointRadius()
	{
		return m_PointRadius;
	}

	/// <summary>
	/// Dots are drawn only for a radius above 1; legend dots use twice this radius.
	/// </summary>
	public void PointRadius(int e)
	{
		m_PointRadius = e;
	}

	public int GridSpacing()
	{
		return m_GridSpacing;
    }

	public void GridSpacing(int e)
	{
		m_GridSpacing = e;
	}

	public int SeriesCount()
	{
		return m_DataSeries.Count;
	}

	#region Private Methods

	/// <summary>
	/// Example: size 400x300 and margin 10 give a chart area of 399x299 and a graph area at (40,
	/// 10) sized 349x279.
	/// </summary>
	void ChartSizeChanged()
	{
		m_ChartArea = new Rectangle(0, 0, m_ChartSize.Width - 1, m_ChartSize.Height - 1);


		m_GraphArea = new Rectangle(
			  30 + m_Margin
			, m_Margin
			, m_ChartArea.Width - 2 * m_Margin - 30
			, m_ChartArea.Height - 2 * m_Margin);
			

		if (m_bDrawLegend)
		{
			// Example: label height 13, legend height 40 and margin 10 shrink the graph by 40 + 26
			// - 10 = 56 pixels, to 223.
			m_GraphArea.Height -= LegendHeight() + 2 * m_YLabelHeight - m_Margin;

			// The legend starts 1.5 label heights below the graph bottom, leaving room for the
			// date labels, and is 30 pixels narrower than the graph; with the numbers above it
			// sits at y = 233 + 19.5, truncated to 252.
			m_LegendArea = new Rectangle(
				  30 + m_Margin
				, (int)(m_GraphArea.Bottom + 1.5 * m_YLabelHeight)
				, m_GraphArea.Width - 30
				, LegendHeight());
		}

		m_LegendTextHeight = m_ChartArea.Height;
	}

	void DeviceContextChanged()
	{
		if (m_Graphics != null && m_NormalFont != null)
		{
			// "Gg" spans both ascender and descender, so its height fits any label line.
			m_YLabelHeight = TextRenderer.MeasureText(m_Graphics, "Gg", m_NormalFont).Height;

			// The D2 formatting gives every date label the same number of characters, so the
			// current date serves for measuring the width.
			m_DateLabelWidth = TextRenderer.MeasureText(m_Graphics, GetFormattedDate(DateTime.Now, false), m_NormalFont).Width;
			m_DateTimeLabelWidth = TextRenderer.MeasureText(m_Graphics, GetFormattedDate(DateTime.Now, true), m_NormalFont).Width;
		}
	}


	/// <summary>
	/// Produces day/month/two-digit year, with hours:minutes appended when hasTime is set; for
	/// example, day 5 of month 3 gives "05/03/" followed by the year's last two digits.
	/// </summary>
	String GetFormattedDate(DateTime date, bool hasTime)
	{
		if (!hasTime)
			return String.Format("{0:D2}/{1:D2}/{2:D2}", date.Day, date.Month, String.Format("{0:yyyy}", date).Substring(2, 2));
		else
			return String.Format("{0:D2}/{1:D2}/{2:D2} {3:D2}:{4:D2}", date.Day, date.Month, String.Format("{0:yyyy}", date).Substring(2, 2), date.Hour, date.Minute);
	}
	#endregion

	#region Graph drawing

	/// <summary>
	/// Fills the whole chart area, so it has to come first in a redraw. It then draws the X axis
	/// along the graph bottom and the Y axis along its left edge. Brush and pen exist only after
	/// FillColor and AxisColor have been called.
	/// </summary>
	public void DrawFrame()
	{
		m_Graphics.FillRectangle(m_BackBrush, m_ChartArea);

		m_Graphics.DrawLine(m_AxesPen, m_GraphArea.Left, m_GraphArea.Bottom, m_GraphArea.Right, m_GraphArea.Bottom);
		m_Graphics.DrawLine(m_AxesPen, m_GraphArea.Left, m_GraphArea.Top, m_GraphArea.Left, m_GraphArea.Bottom);
	}


	/// <summary>
	/// Returns evenly spaced tick values from nStart towards nEnd. nLength is the pixel length
	/// available and nMinInterval the pixel size of one label. Both ends are pulled inward, and the
	/// values are optionally snapped to multiples of nQuantum.
	/// </summary>
	List<long> GetTickList(long nOffset, long nStart, long nEnd, int nLength, int nMinInterval, long nQuantum)
	{
		List<long> liTicks = new List<long>();

		// A length of two labels or less leaves no room for ticks; the offsets and the step below
		// would divide by zero or turn negative.
		if (nLength <= 2 * nMinInterval)
			return liTicks;

		// Both callers pass the value range as nOffset, so each end moves inward by the value one
		// label spans; integer division truncates.
		long nStartWithOffset = nStart + nOffset * nMinInterval / nLength;
		long nEndWithOffset = nEnd - nOffset * nMinInterval / nLength;

		// The step spans two label widths' worth of the value range.
		long nRange = (nEndWithOffset - nStartWithOffset) * 2 * nMinInterval / (nLength - 2 * nMinInterval);


		// Example: values 3 to 203, length 400, label 20, quantum 10. The bounds 13 and 193 become
		// 20 and 200, and the step (180 * 40 / 360 = 20) stays 20, giving ticks 20, 40, … 180.
		if (nQuantum != 0)
		{
			nStartWithOffset += (nQuantum - nStartWithOffset % nQuantum);
			nEndWithOffset += (nQuantum - nEndWithOffset % nQuantum);

			if (nRange < nQuantum)
				nRange = nQuantum;
			else
				nRange -= nRange % nQuantum;
		}


		// The end bound is exclusive.
		for (long i = nStartWithOffset; i < nEndWithOffset; i += nRange)
			liTicks.Add(i);

		return liTicks;
	}


	public void DrawAxes()
	{
		DrawLabelsXAxes();
		DrawLabelsYAxes();
	}

	/// <summary>
	/// Draws the time axis labels and vertical grid lines.
	/// </summary>
	void DrawLabelsXAxes()
	{
		bool hasTimeInDate = true;

		//total number of ticks on X axes
		//основываясь на  продолжительности временного интервала данных
		long xRange = (m_DataRangeEnd - m_DataRangeStart).Ticks;

		List<long> liXTicks = null;
		int x;

		TimeSpan interval = m_DataRangeEnd.Subtract(m_DataRangeStart);
		// Ranges of up to three days place ticks anywhere and label them with time. Longer ranges
		// snap ticks to multiples of one day's ticks, which are midnights because DateTime ticks
		// count from a midnight, and show dates only. Both branches space ticks by the wider
		// date-and-time label width.
		if (interval.TotalDays <= 3)
			liXTicks = GetTickList(xRange, m_DataRangeStart.Ticks, m_DataRangeEnd.Ticks, m_ChartArea.Width, m_DateTimeLabelWidth, 0);
		else
		{
			liXTicks = GetTickList(xRange, m_DataRangeStart.Ticks, m_DataRangeEnd.Ticks, m_ChartArea.Width, m_DateTimeLabelWidth, TimeSpan.FromDays(1).Ticks);
			hasTimeInDate = false;
		}

		foreach (long ticks in liXTicks)
		{
			// Maps the tick linearly from the date range onto the graph width; the product is
			// computed as a long before dividing.
			x = (int)(m_GraphArea.Left + m_GraphArea.Width * (ticks - m_DataRangeStart.Ticks) / xRange);
			DrawText(GetFormattedDate(new DateTime(ticks), hasTimeInDate), x, m_GraphArea.Bottom + 3,
				m_NormalFont, m_LabelColor,
				TextFormatFlags.HorizontalCenter);

			// The grid line starts one pixel above the axis, so it leaves the axis line itself
			// untouched.
			m_Graphics.DrawLine(m_GridPen, x, m_GraphArea.Bottom - 1, x, m_GraphArea.Top);
		}
	}


	/// <summary>
	/// Draws the value axis labels and horizontal grid lines, with the step a multiple of 10.
	/// </summary>
	void DrawLabelsYAxes()
	{

		//основываясь на вертикальном размере графика и вычисленном межтиковом растоянии
		long yRange = (long)(m_YMax - m_YMin);

        // Y ticks are whole numbers on multiples of 10, spaced by the label height; fractional
        // minimum and maximum are truncated first.
        List<long> liYTicks = GetTickList(yRange, (long)m_YMin, (long)m_YMax, m_ChartArea.Height, m_YLabelHeight, 10);

		foreach (long ticks in liYTicks)
		{
			// Maps a value upward from the graph bottom, in double arithmetic.
			int y = (int)(m_GraphArea.Bottom - m_GraphArea.Height * (ticks - m_YMin) / (m_YMax - m_YMin));

			// Labels end at the graph's left edge, right-aligned and centred vertically on their
			// grid line.
			DrawText(ticks.ToString(), m_GraphArea.Left, y, m_NormalFont, m_LabelColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

			m_Graphics.DrawLine(m_GridPen, m_GraphArea.Left + 1, y, m_GraphArea.Right, y);
		}
	}

	/// <summary>
	/// Lines are clipped to the graph area, while dots are drawn with the previous clip restored,
	/// so dots on the border can reach outside it. doSmooth selects a curve through the points
	/// instead of straight segments. The empty message appears only when no series has at least two
	/// points, and the legend is drawn last, over everything else.
	/// </summary>
	public void DrawSeries(bool doSmooth)
	{
		// Graphics.Clip hands back a copy, which is why both regions are disposed after the loop.
		Region oldClip = m_Graphics.Clip;

		Region newClip = new Region(m_GraphArea);

		bool bHasAnyData = false;

		foreach (Series ds in m_DataSeries.Values)
		{
			Pen dsPen = new Pen(ds.GetColor());
			Brush pointBrush = new SolidBrush(ds.GetColor());
			
			// The series turns its readings into pixel points inside the graph area for the
			// current value and date ranges.
			Point[] pnts = ds.GetData(m_GraphArea, m_YMin, m_YMax, m_DataRangeStart, m_DataRangeEnd);

			if (pnts.Length > 1)
			{
				bHasAnyData = true;

				m_Graphics.Clip = newClip;
				if (doSmooth)
					m_Graphics.DrawCurve(dsPen, pnts);
				else
					m_Graphics.DrawLines(dsPen, pnts);
				m_Graphics.Clip = oldClip;

				if (m_PointRadius > 1)
				{

					foreach (Point pnt in pnts)
						m_Graphics.FillEllipse(pointBrush, pnt.X - m_PointRadius, pnt.Y - m_PointRadius, 2 * m_PointRadius, 2 * m_PointRadius);
				}
			}

			dsPen.Dispose();
			pointBrush.Dispose();
		}

		newClip.Dispose();
		oldClip.Dispose();

		if (!bHasAnyData)
			DrawEmptyMessage();

		if (m_bDrawLegend)
			DrawLegend();
	}


	/// <summary>
	/// Uses a 25-point bold face of the chart's font family, disposed after drawing.
	/// </summary>
	public void DrawEmptyMessage()
	{
		// Centred in the graph area.
		using (Font font = new Font(m_NormalFont.FontFamily, 25, FontStyle.Bold))
			DrawText("No Data in Current Range", m_GraphArea.Left + m_GraphArea.Width / 2, m_GraphArea.Top + m_GraphArea.Height / 2,
				font, m_LabelColor,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
	}

	#region Legend

	/// <summary>
	/// Each column holds rowsPerColumn entries; its width is its widest caption plus the sample
	/// line and a 6 pixel gap.
	/// </summary>
	float[] GetLegendColumnWidths(int rowsPerColumn, int labelDistance, out float totalWidth)
	{
		totalWidth = 0;

		// Rounded up, so a partial last column gets the width of its captions too.
		int columnCount = (m_DataSeries.Count + rowsPerColumn - 1) / rowsPerColumn;
		float[] columnWidths = new float[columnCount];

		// One enumerator runs across all columns, so series fill the columns in dictionary order,
		// rowsPerColumn at a time, matching how DrawLegend places them.
		IEnumerator<Series> series = m_DataSeries.Values.GetEnumerator();
		for (int column = 0; column < columnCount; column++)
		{
			for (int row = 0; row < rowsPerColumn && series.MoveNext(); row++)
				columnWidths[column] = Math.Max(columnWidths[column], m_Graphics.MeasureString(series.Current.GetCaption(), m_NormalFont).Width + labelDistance + 6);

			totalWidth += columnWidths[column];
		}

		return columnWidths;
	}


	void DrawLegend()
	{
		// Each row needs 1.5 label heights, rounded to nearest; for example, height 40 and label
		// 13 give 40 / 19.5 + 0.5 = 2.55, so 2 rows, and a zero result skips the legend.
		int rowsPerColumn = (int)(m_LegendArea.Height / (1.5 * m_YLabelHeight) + 0.5);

		if (rowsPerColumn <= 0)
			return;

		int labelDistance = m_GridSpacing;

		float legendScale = 0;
		float[] columnWidths = null;

		// Measures the columns at least once, then halves the sample line length until they fit or
		// it drops below eight point radii.
		while (columnWidths == null || legendScale < 1 && labelDistance >= m_PointRadius * 8)
		{
			float totalWidth;
			columnWidths = GetLegendColumnWidths(rowsPerColumn, labelDistance, out totalWidth);

			legendScale = m_LegendArea.Width / totalWidth;

			if (legendScale < 1)
				labelDistance /= 2;
		}

		// A scale above 1 also stretches the columns so they fill the legend width.
		if (1 != legendScale)
			for (int i = 0; i < columnWidths.Length; i++)
				columnWidths[i] *= legendScale;

		int row = 0;


		// Rows share the legend height equally, and each entry is centred vertically in its row.
		float y_step = (float)m_LegendArea.Height/rowsPerColumn;

		float x_base = m_LegendArea.X;
		float y_base = m_LegendArea.Y;

		int column = 0;
		foreach (Series ds in m_DataSeries.Values)
		{
			Pen p = new Pen(ds.GetColor(), 2);
			float y = y_base + y_step * 0.5f;

			float x1 = x_base;
			float x2 = x1 + labelDistance;
			
			m_Graphics.DrawLine(p, x1, y, x2, y);
			
			// Legend dots use twice the point radius, at both ends of the sample line.
			float r=m_PointRadius*2;
			if (m_PointRadius > 1)
			{
				var pb = new SolidBrush(ds.GetColor());
				m_Graphics.FillEllipse(pb, x1 - r, y - r, 2 * r, 2 * r);
				m_Graphics.FillEllipse(pb, x2 - r, y - r, 2 * r, 2 * r);
				pb.Dispose();
			}
			p.Dispose();

			var lbl = m_Graphics.MeasureString(ds.GetCaption(), m_NormalFont);
			using (Brush labelBrush = new SolidBrush(m_LabelColor))
				m_Graphics.DrawString(ds.GetCaption(), m_NormalFont, labelBrush, x2 + 6, y - lbl.Height * 0.5f);

			row++;

			// Entries run down a column; after the last row, the next column starts at the top,
			// shifted right by the scaled width of the column just filled.
			if (row >= rowsPerColumn)
			{
				row -= rowsPerColumn;

				y_base = m_LegendArea.Top;
				x_base += columnWidths[column++];
			}
			else
				y_base += y_step;
		}
	}



	/// <summary>
	/// Draws s, optionally followed by the date range in the default DateTime format, in a bold
	/// font 1.2 times the chart font size. The text is centred in a band at the top of the chart,
	/// as tall as the text plus the margin.
	/// </summary>
	public void DrawTitle(String s, bool fWithPeriod)
	{
		string str = s;

		if (fWithPeriod)
			str += string.Format("  {0} - {1}", m_DataRangeStart, m_DataRangeEnd);

		Font f = new Font(m_NormalFont.FontFamily, m_NormalFont.Size * 1.2f, FontStyle.Bold);
		RectangleF r = new RectangleF(m_ChartArea.X, m_ChartArea.Y, m_ChartArea.Width, m_Graphics.MeasureString(str, f).Height + m_Margin);

		StringFormat strFormat = new StringFormat();
		strFormat.Alignment = StringAlignment.Center;
		strFormat.LineAlignment = StringAlignment.Center;

		using (Brush brush = new SolidBrush(m_LabelColor))
			m_Graphics.DrawString(str, f, brush, r, strFormat);
		strFormat.Dispose();
		f.Dispose();
	}

	#endregion

	/// <summary>
	/// Turns the alignment flags into an offset from (x, y), because DrawString at a point starts
	/// at the top-left. For example, Right with a width of 30 at x = 40 draws from x = 10. Flags
	/// other than these four are ignored.
	/// </summary>
	void DrawText(String text, int x, int y, Font font, Color color, TextFormatFlags flags)
	{
		// Measured in the font it is drawn in.
		Size proposedSize = TextRenderer.MeasureText(m_Graphics, text, font);

		if ((flags & TextFormatFlags.Right) == TextFormatFlags.Right)
			x -= proposedSize.Width;
		if ((flags & TextFormatFlags.Bottom) == TextFormatFlags.Bottom)
			y -= proposedSize.Height;

		if ((flags & TextFormatFlags.HorizontalCenter) == TextFormatFlags.HorizontalCenter)
			x -= proposedSize.Width / 2;
		if ((flags & TextFormatFlags.VerticalCenter) == TextFormatFlags.VerticalCenter)
			y -= proposedSize.Height / 2;

		using (Brush brush = new SolidBrush(color))
			m_Graphics.DrawString(text, font, brush, x, y);
	}
	#endregion

	#region Series


	/// <summary>
	/// A name already present is replaced, discarding that series' readings.
	/// </summary>
	public void AddSeries(String newSeriesName, Color color)
	{
		m_DataSeries[newSeriesName] = new Series(newSeriesName, color);
	}

	/// <summary>
	/// Add datapoint to series already created
	/// </summary>
	public void AddReading(String s, Reading rec)
	{
        // Readings outside the inclusive date range are dropped; the series must already exist,
        // since the dictionary indexer throws for an unknown name.
        if (rec.Date >= m_DataRangeStart && rec.Date <= m_DataRangeEnd)
			m_DataSeries[s].AddRecord(rec);
	}


	/// <summary>
	/// clears the data series
	/// </summary>
	public void ClearSeries()
	{
		// Removes every series and its readings; colours, ranges and layout stay.
		m_DataSeries.Clear();
	}
	#endregion

	#endregion
}
