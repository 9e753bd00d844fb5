namespace iBloodTracker.Controls.Filters
{
	/// <summary>
	/// Passes a text that contains the value.
	/// </summary>
	class FilterConditionString : FilterCondition
	{
		public FilterConditionString()
			: base(typeof(string), string.Empty, new FilterConditionOperatorContains())
		{
		}
	}
}
