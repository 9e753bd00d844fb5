namespace iBloodTracker.Controls.Filters
{
	/// <summary>
	/// How a filter joins its conditions: every one, at least one, or none of them must match.
	/// </summary>
	enum FilterConditionsLogic
	{
		All,
		Any,
		None
	}
}
