using System;

namespace iBloodTracker.Controls.Filters
{
	/// <summary>
	/// Compares a record's property value with a condition's value. ToString gives the name that
	/// is shown and stored for it.
	/// </summary>
	abstract class FilterConditionOperator
	{
		string m_Name;

		protected FilterConditionOperator(string name)
		{
			m_Name = name;
		}

		/// <summary>
		/// Type of the value this operator compares with, for a condition on values of elementType.
		/// </summary>
		public virtual Type GetValueType(Type elementType)
		{
			return elementType;
		}

		public abstract bool Check(object propertyValue, object value);

		public override string ToString()
		{
			return m_Name;
		}
	}
}
