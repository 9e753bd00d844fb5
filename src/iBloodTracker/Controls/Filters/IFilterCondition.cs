using System;
using System.Reflection;

using iBloodTracker.Common;

namespace iBloodTracker.Controls.Filters
{
	/// <summary>
	/// A test of one Record property: the operator compares the property's value with Value.
	/// </summary>
	interface IFilterCondition
	{
		PropertyInfo TargetProperty { get; set; }

		/// <summary>
		/// The operators this condition offers; Operator is always one of them.
		/// </summary>
		FilterConditionOperator[] Operators { get; }

		FilterConditionOperator Operator { get; set; }

		object Value { get; set; }

		/// <summary>
		/// Type Value must have for the current operator.
		/// </summary>
		Type ValueType { get; }

		event EventHandler Changed;

		bool Check(Record record);
	}
}
