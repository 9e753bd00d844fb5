using System;
using System.Reflection;

using iBloodTracker.Common;

namespace iBloodTracker.Controls.Filters
{
	/// <summary>
	/// A condition with a fixed set of operators, the first chosen at start; Changed follows every
	/// change of its property, operator or value.
	/// </summary>
	abstract class FilterCondition : IFilterCondition
	{
		PropertyInfo m_TargetProperty;
		FilterConditionOperator[] m_Operators;
		FilterConditionOperator m_Operator;
		Type m_ElementType;
		object m_Value;

		protected FilterCondition(Type elementType, object value, params FilterConditionOperator[] operators)
		{
			m_ElementType = elementType;
			m_Value = value;
			m_Operators = operators;
			m_Operator = operators[0];
		}

		public PropertyInfo TargetProperty
		{
			get { return m_TargetProperty; }
			set { m_TargetProperty = value; OnChanged(); }
		}

		public FilterConditionOperator[] Operators
		{
			get { return m_Operators; }
		}

		public FilterConditionOperator Operator
		{
			get { return m_Operator; }
			set
			{
				m_Operator = value;

				// A value of the previous operator's type gives way to the default of the new one.
				Type valueType = ValueType;
				if (!valueType.IsInstanceOfType(m_Value))
					m_Value = valueType.IsValueType ? Activator.CreateInstance(valueType) : null;

				OnChanged();
			}
		}

		public object Value
		{
			get { return m_Value; }
			set { m_Value = value; OnChanged(); }
		}

		public Type ValueType
		{
			get { return m_Operator.GetValueType(m_ElementType); }
		}

		public event EventHandler Changed;

		public bool Check(Record record)
		{
			return m_Operator.Check(m_TargetProperty.GetValue(record, null), m_Value);
		}

		protected void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}
}
