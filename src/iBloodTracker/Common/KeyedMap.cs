using System;
using System.Collections.Generic;
using System.Globalization;

namespace iBloodTracker.Common
{
	/// <summary>
	/// Values kept by key, read back converted to the type asked for.
	/// </summary>
	class KeyedMap
	{
		Dictionary<string, object> m_Values = new Dictionary<string, object>();

		public T Get<T>(string key, T defaultValue)
		{
			object value;
			if (!m_Values.TryGetValue(key, out value))
				return defaultValue;

			return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
		}

		public void Set(string key, object value)
		{
			m_Values[key] = value;
		}
	}
}
