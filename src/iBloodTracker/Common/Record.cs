/*
 * Holds one measurement: date and time, systolic and diastolic pressure, pulse, weight, three
 * custom values, notes and tags. Each property carries an attribute naming the condition type used
 * to filter by it. The numeric readings are also marked as parameter values. XML loading and
 * saving are handed to ValueConverter.
 */
using System;
using System.Xml;

using iBloodTracker.Controls.Filters;

namespace iBloodTracker.Common
{
    /// <summary>
    /// Class that contains measurement record.
    /// </summary>
	class Record
	{
		#region Data Members

        /// <summary>
        /// Non-initialized value.
        /// </summary>
        public const int NoValue = -1;

		DateTime m_Date;

        int m_Systolic = 120;
        int m_Diastolic = 90;
		/// <summary>
		/// NoValue (-1) marks a reading that was not entered; systolic and diastolic instead start
		/// at 120 and 90.
		/// </summary>
		int m_Pulse = NoValue;

		float m_Weight = NoValue;
		
		float m_Custom1 = NoValue;
        float m_Custom2 = NoValue;
		float m_Custom3 = NoValue;
        
		string m_Notes = string.Empty;
		TagsCollection m_Tags = new TagsCollection();

        #endregion


		#region Public Methods

		public Record()
		{
		}

     #endregion


		#region Public Properties

		[PropertyFilterCondition(typeof(FilterConditionDateTime))]
		public DateTime Date
		{
			get { return m_Date; }
			set { m_Date = value; }
		}


		/// <summary>
		/// Read-only and derived from Date's time of day, so it has no field of its own.
		/// </summary>
		[PropertyFilterCondition(typeof(FilterConditionComparable<TimeSpan>))]
		public TimeSpan Time
		{
			get { return m_Date.TimeOfDay; }
		}

		/// <summary>
		/// Seven readings carry ParameterValue: Systolic, Diastolic, Pulse, Weight and the three
		/// custom values; Date, Time, Notes and Tags do not.
		/// </summary>
		[ParameterValue]
		[PropertyFilterCondition(typeof(FilterConditionComparable<int>))]
		public int Systolic
		{
            get { return m_Systolic; }
			set { m_Systolic = value; }
		}

		[PropertyFilterCondition(typeof(FilterConditionComparable<int>))]
		[ParameterValue]
		public int Diastolic
		{
            get { return m_Diastolic; }
			set { m_Diastolic = value; }
		}


		[ParameterValue]
		[PropertyFilterCondition(typeof(FilterConditionComparable<int>))]
		public int Pulse
		{
			get { return m_Pulse; }
			set { m_Pulse = value; }
		}

		[ParameterValue]
		[PropertyFilterCondition(typeof(FilterConditionComparable<float>))]
		public float Weight
		{
			get { return m_Weight; }
			set { m_Weight = value; }
		}

		[PropertyFilterCondition(typeof(FilterConditionComparable<float>))]
		[ParameterValue]
		public float Custom1
		{
			get { return m_Custom1; }
			set { m_Custom1 = value; }
		}

		[ParameterValue]
		[PropertyFilterCondition(typeof(FilterConditionComparable<float>))]
		public float Custom2
		{
			get { return m_Custom2; }
			set { m_Custom2 = value; }
		}

		[PropertyFilterCondition(typeof(FilterConditionComparable<float>))]
		[ParameterValue]
		public float Custom3
		{
			get { return m_Custom3; }
			set { m_Custom3 = value; }
		}


		[PropertyFilterCondition(typeof(FilterConditionString))]
		public string Notes
		{
			get { return m_Notes; }
			set { m_Notes = value; }
		}

		[PropertyFilterCondition(typeof(FilterConditionCollection<string>))]
		public TagsCollection Tags
		{
			get { return m_Tags; }
			set { m_Tags = value; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Load own fields from defined XmlNode
		/// </summary>
        /// <param name="node">Source node.</param>
		public void LoadFromXML(XmlNode node)
		{
			// ValueConverter does the field mapping in both directions, for this class and for
			// RecordsFilter alike.
			ValueConverter.LoadWithCaching(this, node);
		}

		/// <summary>
		/// Save node with own and child fields
		/// </summary>
		public void SaveToXML(XmlElement node)
		{
			ValueConverter.SaveWithCaching(this, node);
		}

		#endregion
	}
}
