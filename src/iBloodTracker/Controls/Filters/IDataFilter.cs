using System;
using System.Collections.Generic;
using System.Xml;

namespace iBloodTracker.Controls.Filters
{
	/// <summary>
	/// A named filter over values of T, built from conditions joined by its ConditionsLogic.
	/// </summary>
	interface IDataFilter<T>
	{
		string Name { get; set; }

		bool IsSystem { get; }

		bool UseAsMainFilter { get; set; }

		bool UseAsAveragesFilter { get; set; }

		FilterConditionsLogic ConditionsLogic { get; set; }

		List<IFilterCondition> Conditions { get; set; }

		bool FilterValue(T value);

		void SaveToXML(XmlElement element);

		void LoadFromXML(XmlNode node);

		event EventHandler Changed;
	}
}
