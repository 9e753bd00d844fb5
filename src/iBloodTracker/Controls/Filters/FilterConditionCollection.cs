namespace iBloodTracker.Controls.Filters
{
	/// <summary>
	/// Passes a collection that holds the value as one of its items of type T.
	/// </summary>
	class FilterConditionCollection<T> : FilterCondition
	{
		public FilterConditionCollection()
			: base(typeof(T), default(T), new FilterConditionOperatorContains())
		{
		}
	}
}
