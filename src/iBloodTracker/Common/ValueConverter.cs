/*
 * Turns text into typed values, and writes an object's settable public properties to XML child
 * elements and reads them back. Save and load share one reflected property list per type, cached
 * on first use. Every value is stored as culture-invariant text through the type's TypeConverter,
 * so a file reads the same under any culture. Two property types get their own layout: tag
 * collections become one Tag element per tag, and condition lists become Condition elements
 * carrying the condition's type, property, operator name and value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Xml;

using iBloodTracker.Controls.Filters;

namespace iBloodTracker.Common
{
	/// <summary>
	/// Converts values from text, and saves and loads the public read-write properties of an
	/// object as child elements named after them, in invariant text.
	/// </summary>
	static class ValueConverter
	{
		/// <summary>
		/// Filled by GetProperties once per type and read without further reflection afterwards.
		/// </summary>
		static Dictionary<Type, List<PropertyInfo>> s_Properties = new Dictionary<Type, List<PropertyInfo>>();

		/// <summary>
		/// Converts text written in the current culture through the type's TypeConverter.
		/// </summary>
		public static object GetConvertedValue(string text, Type type)
		{
			// Unlike ToText and FromText, this reads the user's culture, so typed text such as a
			// decimal with the local separator parses as it is shown on screen.
			return TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.CurrentCulture, text);
		}

		public static void SaveWithCaching(object obj, XmlElement element)
		{
			XmlDocument document = element.OwnerDocument;

			foreach (PropertyInfo pi in GetProperties(obj.GetType()))
			{
				XmlElement child = document.CreateElement(pi.Name);
				object value = pi.GetValue(obj, null);

				if (pi.PropertyType == typeof(TagsCollection))
				{
					foreach (string tag in (TagsCollection)value)
						child.AppendChild(document.CreateElement("Tag")).InnerText = tag;
				}
				else if (pi.PropertyType == typeof(List<IFilterCondition>))
				{
					foreach (IFilterCondition condition in (List<IFilterCondition>)value)
					{
						XmlElement item = document.CreateElement("Condition");
						item.SetAttribute("Type", condition.GetType().FullName);
						item.SetAttribute("Property", condition.TargetProperty.Name);
						item.SetAttribute("Operator", condition.Operator.ToString());
						item.SetAttribute("Value", ToText(condition.Value, condition.ValueType));
						child.AppendChild(item);
					}
				}
				else
					child.InnerText = ToText(value, pi.PropertyType);

				element.AppendChild(child);
			}
		}

		/// <summary>
		/// Properties without an element of their name keep their value.
		/// </summary>
		public static void LoadWithCaching(object obj, XmlNode node)
		{
			foreach (PropertyInfo pi in GetProperties(obj.GetType()))
			{
				XmlElement child = node[pi.Name];
				if (child == null)
					continue;

				object value;
				if (pi.PropertyType == typeof(TagsCollection))
				{
					TagsCollection tags = new TagsCollection();
					foreach (XmlNode tag in child.ChildNodes)
						tags.Add(tag.InnerText);
					value = tags;
				}
				else if (pi.PropertyType == typeof(List<IFilterCondition>))
				{
					List<IFilterCondition> conditions = new List<IFilterCondition>();
					foreach (XmlElement item in child.ChildNodes)
					{
						// Operator is set before Value because setting it replaces a value that
						// doesn't fit the new operator's type. Value is then parsed as that
						// operator's ValueType: for a date condition saved with its
						// newer-than-days operator, the stored text is read as an int.
						IFilterCondition condition = (IFilterCondition)Activator.CreateInstance(Type.GetType(item.GetAttribute("Type")));
						condition.TargetProperty = typeof(Record).GetProperty(item.GetAttribute("Property"));
						// A stored name that matches none of the offered operators leaves the
						// operator the condition started with.
						foreach (FilterConditionOperator conditionOperator in condition.Operators)
							if (conditionOperator.ToString() == item.GetAttribute("Operator"))
								condition.Operator = conditionOperator;
						condition.Value = FromText(item.GetAttribute("Value"), condition.ValueType);
						conditions.Add(condition);
					}
					value = conditions;
				}
				else
					value = FromText(child.InnerText, pi.PropertyType);

				pi.SetValue(obj, value, null);
			}
		}

		static string ToText(object value, Type type)
		{
			return TypeDescriptor.GetConverter(type).ConvertToInvariantString(value);
		}

		static object FromText(string text, Type type)
		{
			return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
		}

		static List<PropertyInfo> GetProperties(Type type)
		{
			List<PropertyInfo> properties;

			if (!s_Properties.TryGetValue(type, out properties))
			{
				properties = new List<PropertyInfo>();
				foreach (PropertyInfo pi in type.GetProperties())
					if (pi.CanRead && pi.GetSetMethod() != null && pi.GetIndexParameters().Length == 0)
						properties.Add(pi);

				s_Properties[type] = properties;
			}

			return properties;
		}
	}
}
