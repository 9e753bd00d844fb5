/*
 * Resolves a dotted property path against a type once, keeping one PropertyInfo per segment. It
 * then reads or writes the last property on a given object by walking the earlier segments from
 * that object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
namespace iBloodTracker.Common
{
	class PropertyChain
	{
		private string m_Chain;
		private List<PropertyInfo> m_PropertyChain = new List<PropertyInfo>();

		public PropertyChain(Type baseType, string propertyChain)
		{
			m_Chain = propertyChain;

			string[] props = m_Chain.Split('.');
			foreach (string str in props)
			{
				// GetProperty yields null for an unknown name, and the next line then throws, so
				// every segment must be a public property of the previous segment's type.
				PropertyInfo pi = baseType.GetProperty(str);
				m_PropertyChain.Add(pi);
				baseType = pi.PropertyType;
			}
		}

		public Type PropertyType
		{
			get
			{
				return m_PropertyChain[m_PropertyChain.Count - 1].PropertyType;
			}
		}

		public string Path
		{
			get
			{
				return m_Chain;
			}
		}

		private object GetChainLastObject(object fromObj)
		{
			// A one-segment chain reads the property directly from the given object.
			if (m_PropertyChain.Count == 1)
				return fromObj;

			object obj = fromObj;
			for (int i = 0; i < m_PropertyChain.Count - 1; i++)
				obj = m_PropertyChain[i].GetValue(obj, null);

			return obj;
		}

		public object GetValue(object obj)
		{
			object lastChainObj = GetChainLastObject(obj);

			return m_PropertyChain[m_PropertyChain.Count - 1].GetValue(lastChainObj, null);
		}

		public void SetValue(object obj, object value)
		{
			object lastChainObj = GetChainLastObject(obj);

			m_PropertyChain[m_PropertyChain.Count - 1].SetValue(lastChainObj, value, null);
		}
	}
}
