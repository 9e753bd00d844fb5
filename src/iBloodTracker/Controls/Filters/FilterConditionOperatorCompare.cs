using System;

namespace iBloodTracker.Controls.Filters
{
	/// <summary>
	/// Compares an IComparable property value with the condition's value and tests the sign of the
	/// result.
	/// </summary>
	class FilterConditionOperatorCompare : FilterConditionOperator
	{
		Predicate<int> m_Test;

		public FilterConditionOperatorCompare(string name, Predicate<int> test)
			: base(name)
		{
			m_Test = test;
		}

		/// <summary>
		/// Equal, not equal, less and greater, followed by the given operators.
		/// </summary>
		public static FilterConditionOperator[] CreateAll(params FilterConditionOperator[] more)
		{
			FilterConditionOperator[] all = new FilterConditionOperator[] {
				new FilterConditionOperatorCompare("=", result => result == 0),
				new FilterConditionOperatorCompare("<>", result => result != 0),
				new FilterConditionOperatorCompare("<", result => result < 0),
				new FilterConditionOperatorCompare(">", result => result > 0)
			};
			Array.Resize(ref all, all.Length + more.Length);
			more.CopyTo(all, all.Length - more.Length);
			return all;
		}

		public override bool Check(object propertyValue, object value)
		{
			return m_Test(((IComparable)propertyValue).CompareTo(value));
		}
	}
}
