using System;
using System.ComponentModel;

using iBloodTracker.Common;

namespace iBloodTracker.Controls.Filters
{
	/// <summary>
	/// The filters of a store, bindable as a grid's data source.
	/// </summary>
	class FiltersCollection : BindingList<IDataFilter<Record>>
	{
		/// <summary>
		/// Returns a new collection with the filters that match, in their order here.
		/// </summary>
		public FiltersCollection GetSubCollection(Predicate<IDataFilter<Record>> match)
		{
			FiltersCollection result = new FiltersCollection();

			foreach (IDataFilter<Record> filter in this)
				if (match(filter))
					result.Add(filter);

			return result;
		}
	}
}
