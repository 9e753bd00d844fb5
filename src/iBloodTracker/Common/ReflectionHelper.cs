using System;
using System.Collections.Generic;
using System.Reflection;

namespace iBloodTracker.Common
{
	static class ReflectionHelper
	{
		/// <summary>
		/// One FilteredProperty for each public property that names its filter condition.
		/// </summary>
		public static List<FilteredProperty> GetFilterableProperties(Type type)
		{
			List<FilteredProperty> result = new List<FilteredProperty>();

			foreach (PropertyInfo pi in type.GetProperties())
				if (Attribute.IsDefined(pi, typeof(PropertyFilterConditionAttribute)))
					result.Add(new FilteredProperty(pi));

			return result;
		}

		/// <summary>
		/// A chain for each public writable property, each followed by the writable properties
		/// beneath it when its type is one of the program's own classes.
		/// </summary>
		public static List<PropertyChain> GetWritablePropertiesWithSubs(Type type)
		{
			List<PropertyChain> result = new List<PropertyChain>();
			AddWritableProperties(type, type, string.Empty, result);
			return result;
		}

		static void AddWritableProperties(Type baseType, Type type, string prefix, List<PropertyChain> result)
		{
			foreach (PropertyInfo pi in type.GetProperties())
			{
				if (!pi.CanWrite || pi.GetIndexParameters().Length > 0)
					continue;

				result.Add(new PropertyChain(baseType, prefix + pi.Name));

				if (pi.PropertyType.IsClass && pi.PropertyType.Assembly == baseType.Assembly)
					AddWritableProperties(baseType, pi.PropertyType, prefix + pi.Name + ".", result);
			}
		}
	}
}
