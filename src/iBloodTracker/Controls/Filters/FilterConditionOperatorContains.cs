using System;
using System.Collections;

namespace iBloodTracker.Controls.Filters
{
	/// <summary>
	/// Passes a text holding the value, ignoring case, or a collection holding an item equal to it.
	/// </summary>
	class FilterConditionOperatorContains : FilterConditionOperator
	{
		public FilterConditionOperatorContains()
			: base("contains")
		{
		}

		public override bool Check(object propertyValue, object value)
		{
			string text = propertyValue as string;
			if (text != null)
				return text.IndexOf((string)value, StringComparison.CurrentCultureIgnoreCase) >= 0;

			foreach (object item in (IEnumerable)propertyValue)
				if (object.Equals(item, value))
					return true;

			return false;
		}
	}
}
