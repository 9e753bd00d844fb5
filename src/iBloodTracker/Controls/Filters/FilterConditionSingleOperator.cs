namespace iBloodTracker.Controls.Filters
{
	/// <summary>
	/// A condition that offers only the given operator, starting at the given value.
	/// </summary>
	class FilterConditionSingleOperator : FilterCondition
	{
		public FilterConditionSingleOperator(FilterConditionOperator conditionOperator, int value)
			: base(typeof(int), value, conditionOperator)
		{
		}
	}
}
