using System;
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// One measured value at a point in time.
/// </summary>
sealed class Reading {
	DateTime mDate;
	double mValue;

	public Reading(DateTime date, double value) {
		mDate = date;
		mValue = value;
	}

	public DateTime Date {
		get { return mDate; }
	}

	public double Value {
		get { return mValue; }
	}
}

/// <summary>
/// The readings of one charted value, with the caption and colour they are drawn in.
/// </summary>
sealed class Series {
	string mCaption;
	Color mColor;
	List<Reading> mReadings = new List<Reading>();

	public Series(string caption, Color color) {
		mCaption = caption;
		mColor = color;
	}

	public string GetCaption() {
		return mCaption;
	}

	public Color GetColor() {
		return mColor;
	}

	public void AddRecord(Reading reading) {
		mReadings.Add(reading);
	}

	/// <summary>
	/// Maps the readings to points in area: time from left to right, value from bottom to top.
	/// </summary>
	public Point[] GetData(Rectangle area, double yMin, double yMax, DateTime from, DateTime to) {
		Point[] points = new Point[mReadings.Count];
		double timeSpan = (to - from).Ticks;

		for (int i = 0; i < points.Length; i++) {
			Reading reading = mReadings[i];
			points[i] = new Point(
				area.Left + (int)(area.Width * (reading.Date - from).Ticks / timeSpan),
				area.Bottom - (int)(area.Height * (reading.Value - yMin) / (yMax - yMin)));
		}

		return points;
	}
}
