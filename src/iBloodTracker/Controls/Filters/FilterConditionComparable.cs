using System;

namespace iBloodTracker.Controls.Filters
{
	/// <summary>
	/// Compares a property of type T: equal, not equal, less or greater.
	/// </summary>
	class FilterConditionComparable<T> : FilterCondition where T : IComparable
	{
		public FilterConditionComparable()
			: base(typeof(T), default(T), FilterConditionOperatorCompare.CreateAll())
		{
		}
	}
}
