/*
 * Wraps a reflected property with a display title. The title is read once, at construction, from
 * the SettingsHolder property named after it plus "_filter"; without such a property, the
 * property's own name is the title.
 */
using System.Reflection;

namespace iBloodTracker.Common
{
	class FilteredProperty
	{
		PropertyInfo _info;
		string _title;

		public FilteredProperty(PropertyInfo pi)
		{
			_info = pi;

			PropertyInfo titleInfo = typeof(SettingsHolder).GetProperty(pi.Name + "_filter");

			_title = (titleInfo == null) ? pi.Name : (string)titleInfo.GetValue(SettingsHolder.Instance, null);
		}

		

		public PropertyInfo Info
		{
			get { return _info; }
		}

		public string Title
		{
			get { return _title; }
		}

		public string TitleFormatted
		{
			get
			{
                if (string.IsNullOrEmpty(_title))
                    return _info.Name;

                return _title;
			}
		}
	}
}
