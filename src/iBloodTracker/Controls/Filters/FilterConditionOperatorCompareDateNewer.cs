using System;

namespace iBloodTracker.Controls.Filters
{
	/// <summary>
	/// Passes a date newer than the given number of days before now.
	/// </summary>
	class FilterConditionOperatorCompareDateNewer : FilterConditionOperator
	{
		public FilterConditionOperatorCompareDateNewer()
			: base("newer than days")
		{
		}

		public override Type GetValueType(Type elementType)
		{
			return typeof(int);
		}

		public override bool Check(object propertyValue, object value)
		{
			return (DateTime)propertyValue > DateTime.Now.AddDays(-(int)value);
		}
	}
}
