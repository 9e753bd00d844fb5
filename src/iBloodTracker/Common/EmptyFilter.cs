/*
 * A filter that passes every record. FilterValue returns true, there are no conditions, and the
 * flags report a system filter used both as main and as averages filter. Its setters and XML
 * methods do nothing.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using iBloodTracker.Controls.Filters;

namespace iBloodTracker.Common
{
	class EmptyFilter : IDataFilter<Record>
	{
		public EmptyFilter()
		{

		}

		#region IDataFilter<Record> Members

		public string Name
		{
			get { return "---"; }
			set { }
		}

		public bool IsSystem
		{
			get { return true; }
		}

		public bool UseAsMainFilter
		{
			get { return true; }
			set { }
		}

		public bool UseAsAveragesFilter
		{
			get { return true; }
			set {}
		}

		public FilterConditionsLogic ConditionsLogic
		{
			get { return FilterConditionsLogic.None; }
			set { }
		}

		public List<IFilterCondition> Conditions
		{
			// A new list on every read, so conditions added to it are lost.
			get { return new List<IFilterCondition>(); }
			set {}
		}

		public bool FilterValue(Record value)
		{
			return true;
		}

		public void SaveToXML(XmlElement element)
		{
		}

		public void LoadFromXML(XmlNode node)
		{
		}


		public event EventHandler Changed;

		protected void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		#endregion
	}
}
