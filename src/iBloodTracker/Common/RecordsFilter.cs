/*
 * A named, user-editable record filter made of conditions combined by ConditionsLogic. Every
 * setter raises Changed, and each condition's Changed event is forwarded through the same handler.
 * Listeners therefore see any edit to the filter or to one of its subscribed conditions.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using iBloodTracker.Controls.Filters;

namespace iBloodTracker.Common
{
	class RecordsFilter : IDataFilter<Record>
	{
		String m_Name;
		bool m_bIsSystem;

		bool m_bUseAsMainFilter = true;
		bool m_bUseAsAveragesFilter = true;

		FilterConditionsLogic m_Logic;

		List<IFilterCondition> m_Conditions = new List<IFilterCondition>();


		public RecordsFilter(bool IsSystem)
		{
			m_bIsSystem = IsSystem;
		}

		public RecordsFilter(string Name, bool IsSystem)
			: this(IsSystem)
		{
			m_Name = Name;
		}

		public RecordsFilter(string Name, bool IsSystem, int MaxAge)
			: this(Name, IsSystem)
		{
			var conditionOP = new FilterConditionOperatorCompareDateNewer();

			// Builds a single Date condition with the newer-than-date operator and MaxAge + 1 as
			// its operand, subscribed so its changes are forwarded.
			IFilterCondition condition = new FilterConditionSingleOperator(conditionOP, MaxAge + 1);
			condition.TargetProperty = typeof(Record).GetProperty("Date");
			condition.Changed += OnChanged;
			m_Conditions.Add(condition);
		}


		#region IDataFilter<Record> Members

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; OnChanged(this, EventArgs.Empty); }
		}

		public bool IsSystem
		{
			get { return m_bIsSystem; }
		}


		public bool UseAsMainFilter
		{
			get { return m_bUseAsMainFilter; }
			set { m_bUseAsMainFilter = value; OnChanged(this, EventArgs.Empty); }
		}

		public bool UseAsAveragesFilter
		{
			get { return m_bUseAsAveragesFilter; }
			set { m_bUseAsAveragesFilter = value; OnChanged(this, EventArgs.Empty); }
		}

		public FilterConditionsLogic ConditionsLogic
		{
			get { return m_Logic; }
			set
			{
				if (value != m_Logic)
				{
					m_Logic = value;
					OnChanged(this, EventArgs.Empty);
				}
			}
		}

		public List<IFilterCondition> Conditions
		{
			get { return m_Conditions; }
			// Moves the Changed subscription from the old list to the new one, so the replaced
			// conditions stop notifying; a null list is accepted on either side. Conditions added
			// to the list returned by the getter are not subscribed.
			set
			{
                if (m_Conditions != null)
                    foreach (var condition in m_Conditions)
                        condition.Changed -= OnChanged;

				m_Conditions = value;

                if(m_Conditions != null)
                    foreach (var condition in m_Conditions)
                        condition.Changed += OnChanged;

				OnChanged(this, EventArgs.Empty);
			}
		}

		public event EventHandler Changed;

		protected void OnChanged(object sender, EventArgs e)
		{
			if (Changed != null)
				Changed(this, e);
		}

		/// <summary>
		/// All returns false at the first failing condition, Any returns true at the first passing
		/// one, and None returns false at the first passing one. Otherwise the initial value
		/// stands: true for All and None, false for Any. So an empty list passes every record
		/// except under Any.
		/// </summary>
		public bool FilterValue(Record value)
		{
			bool and_result = true;
			if (m_Logic == FilterConditionsLogic.Any)
				and_result = false;

			bool condition_result;

			foreach (IFilterCondition condition in m_Conditions)
			{
				condition_result = condition.Check(value);
				switch (m_Logic)
				{
					case FilterConditionsLogic.All:
						if (!condition_result)
							return false;
						break;
					case FilterConditionsLogic.Any:
						if (condition_result)
							return true;
						break;
					case FilterConditionsLogic.None:
						if (condition_result)
							return false;
						break;
				}
			}

			return and_result;
		}

		public void SaveToXML(XmlElement element)
		{
			ValueConverter.SaveWithCaching(this, element);
		}

		public void LoadFromXML(XmlNode node)
		{
			ValueConverter.LoadWithCaching(this, node);
		}

		#endregion
	}
}
