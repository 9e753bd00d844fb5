/*
 * Holds the program's settings in one shared instance, reached through Instance, and raises
 * Changed when any of them is set. Every property setter goes through Set, which stores the value
 * and calls OnChanged without comparing it with the old value, so assigning the same value again
 * still raises the event. BeginChanges and EndChanges bracket a batch: while the depth counter is
 * above zero, OnChanged only records that something changed, and the closing EndChanges raises
 * Changed once. KeyedMap is created with the holder and never replaced.
 */
using System;
using System.Drawing;

namespace iBloodTracker.Common
{
	/// <summary>
	/// The program's settings, one instance. Changed follows each change; between BeginChanges
	/// and EndChanges it comes once, at EndChanges, if anything changed.
	/// </summary>
	class SettingsHolder
	{
		/// <summary>
		/// Created when the class is first used; every caller shares this one object and its
		/// Changed subscribers.
		/// </summary>
		static SettingsHolder s_Instance = new SettingsHolder();

		/// <summary>
		/// Count of open BeginChanges calls; each EndChanges lowers it by one, so the calls must
		/// come in pairs.
		/// </summary>
		int m_ChangesDepth;
		/// <summary>
		/// Set to true when a setter runs inside an open batch; set back to false when OnChanged
		/// runs with the depth at zero.
		/// </summary>
		bool m_HasChanges;
		KeyedMap m_KeyedMap = new KeyedMap();

		string m_Address = string.Empty;
		string m_CorrespondingData = string.Empty;
		string m_LastDocument = string.Empty;
		int m_FiltersSplitterDistance = 300;
		Font m_UserInterfaceFont = SystemFonts.DefaultFont;
		Font m_PrintingFont = SystemFonts.DefaultFont;
		Color m_SystolicColor = Color.Red;
		Color m_DiastolicColor = Color.Blue;
		Color m_PulseColor = Color.Green;
		Color m_WeightColor = Color.Orange;
		Color m_Custom1Color = Color.Purple;
		Color m_Custom2Color = Color.Brown;
		Color m_Custom3Color = Color.Teal;
		bool m_ReopenLastDocumentOnStartup;
		bool m_ComputeDeviation;
		bool m_SmoothCurve;
		bool m_BoundValueAxis;
		bool m_ShowPulse;
		bool m_ShowWeight;
		bool m_ShowCustom1;
		bool m_ShowCustom2;
		bool m_ShowCustom3;
		string m_Custom1Title = string.Empty;
		string m_Custom2Title = string.Empty;
		string m_Custom3Title = string.Empty;

		public static SettingsHolder Instance
		{
			get { return s_Instance; }
		}

		public event EventHandler Changed;

		public KeyedMap KeyedMap
		{
			get { return m_KeyedMap; }
		}

		public void BeginChanges()
		{
			m_ChangesDepth++;
		}

		/// <summary>
		/// Example: Begin, Begin, set Address, set PulseColor, End leaves depth 1 and raises
		/// nothing; the second End brings depth to 0 and, because a setter ran, raises Changed
		/// once. A batch with no setter raises nothing.
		/// </summary>
		public void EndChanges()
		{
			m_ChangesDepth--;
			if (m_ChangesDepth == 0 && m_HasChanges)
				OnChanged();
		}

		void Set<T>(ref T field, T value)
		{
			field = value;
			OnChanged();
		}

		/// <summary>
		/// Called by each setter and by the closing EndChanges. The depth decides whether to defer
		/// (above zero) or raise the event now, and raising it also clears the pending flag.
		/// </summary>
		void OnChanged()
		{
			m_HasChanges = m_ChangesDepth > 0;
			if (!m_HasChanges && Changed != null)
				Changed(this, EventArgs.Empty);
		}

		public string Address
		{
			get { return m_Address; }
			set { Set(ref m_Address, value); }
		}

		public string CorrespondingData
		{
			get { return m_CorrespondingData; }
			set { Set(ref m_CorrespondingData, value); }
		}

		public string LastDocument
		{
			get { return m_LastDocument; }
			set { Set(ref m_LastDocument, value); }
		}

		public int FiltersSplitterDistance
		{
			get { return m_FiltersSplitterDistance; }
			set { Set(ref m_FiltersSplitterDistance, value); }
		}

		public Font UserInterfaceFont
		{
			get { return m_UserInterfaceFont; }
			set { Set(ref m_UserInterfaceFont, value); }
		}

		public Font PrintingFont
		{
			get { return m_PrintingFont; }
			set { Set(ref m_PrintingFont, value); }
		}

		public Color SystolicColor
		{
			get { return m_SystolicColor; }
			set { Set(ref m_SystolicColor, value); }
		}

		public Color DiastolicColor
		{
			get { return m_DiastolicColor; }
			set { Set(ref m_DiastolicColor, value); }
		}

		public Color PulseColor
		{
			get { return m_PulseColor; }
			set { Set(ref m_PulseColor, value); }
		}

		public Color WeightColor
		{
			get { return m_WeightColor; }
			set { Set(ref m_WeightColor, value); }
		}

		public Color Custom1Color
		{
			get { return m_Custom1Color; }
			set { Set(ref m_Custom1Color, value); }
		}

		public Color Custom2Color
		{
			get { return m_Custom2Color; }
			set { Set(ref m_Custom2Color, value); }
		}

		public Color Custom3Color
		{
			get { return m_Custom3Color; }
			set { Set(ref m_Custom3Color, value); }
		}

		public bool ReopenLastDocumentOnStartup
		{
			get { return m_ReopenLastDocumentOnStartup; }
			set { Set(ref m_ReopenLastDocumentOnStartup, value); }
		}

		public bool ComputeDeviation
		{
			get { return m_ComputeDeviation; }
			set { Set(ref m_ComputeDeviation, value); }
		}

		public bool SmoothCurve
		{
			get { return m_SmoothCurve; }
			set { Set(ref m_SmoothCurve, value); }
		}

		public bool BoundValueAxis
		{
			get { return m_BoundValueAxis; }
			set { Set(ref m_BoundValueAxis, value); }
		}

		public bool ShowPulse
		{
			get { return m_ShowPulse; }
			set { Set(ref m_ShowPulse, value); }
		}

		public bool ShowWeight
		{
			get { return m_ShowWeight; }
			set { Set(ref m_ShowWeight, value); }
		}

		public bool ShowCustom1
		{
			get { return m_ShowCustom1; }
			set { Set(ref m_ShowCustom1, value); }
		}

		public bool ShowCustom2
		{
			get { return m_ShowCustom2; }
			set { Set(ref m_ShowCustom2, value); }
		}

		public bool ShowCustom3
		{
			get { return m_ShowCustom3; }
			set { Set(ref m_ShowCustom3, value); }
		}

		public string Custom1Title
		{
			get { return m_Custom1Title; }
			set { Set(ref m_Custom1Title, value); }
		}

		public string Custom2Title
		{
			get { return m_Custom2Title; }
			set { Set(ref m_Custom2Title, value); }
		}

		public string Custom3Title
		{
			get { return m_Custom3Title; }
			set { Set(ref m_Custom3Title, value); }
		}
	}
}
