using System;

namespace iBloodTracker.Controls.Filters
{
	/// <summary>
	/// Compares a date with a date, or passes dates newer than a number of days.
	/// </summary>
	class FilterConditionDateTime : FilterCondition
	{
		public FilterConditionDateTime()
			: base(typeof(DateTime), DateTime.Today, FilterConditionOperatorCompare.CreateAll(new FilterConditionOperatorCompareDateNewer()))
		{
		}
	}
}
