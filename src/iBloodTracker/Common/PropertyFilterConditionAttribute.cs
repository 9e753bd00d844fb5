/*
 * Attaches a condition type to a property; Record marks each filterable property with the
 * condition class used to filter by it, such as a comparable condition for numbers.
 */
using System;

using iBloodTracker.Controls.Filters;


namespace iBloodTracker.Common
{
    /// <summary>
    /// Attribute class that defines IFilterCondition for property.
    /// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	sealed class PropertyFilterConditionAttribute : Attribute
	{
		private Type conditionType;
		
		public PropertyFilterConditionAttribute(Type conditionType)
		{
			this.conditionType = conditionType;
		}

		public Type ConditionType
		{
			get { return conditionType; }
		}
	}
}
