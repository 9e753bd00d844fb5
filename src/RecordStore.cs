/*
 * Keeps the full record list in date order, plus a visible list of the records the active filter
 * accepts, the filter collection and a usage count per tag, and saves or loads them as XML. Every
 * change to the full list goes through OnRecordsChanged. It updates the tag counts and the visible
 * list, marks the data changed and raises RecordsChanged, and a Cleared kind rebuilds both from
 * scratch. Without a valid licence, a seventh insertion throws RecordLimitException, and so does a
 * removal while more than six records are held.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using iBloodTracker.Common;
using iBloodTracker.Controls.Filters;
using System.Runtime.CompilerServices;

#region Event Implementation
/// <summary>
/// Provides data for the record change notifications of <see cref="RecordStore"/>.
/// </summary>
sealed class RecordChangedEventArgs : EventArgs {
	/// <summary>
	/// The index is -1 for Cleared. The record is the replaced or removed one, and null for Added
	/// and Cleared.
	/// </summary>
	int mRecordIndex;
	RecordChangeKind mKind;
	Record mRecord;

	/// <summary>
	/// Initializes a new instance of the <see cref="RecordChangedEventArgs"/> class.
	/// </summary>
	/// <param name="index">The index of the modified record.</param>
	public RecordChangedEventArgs(int index, RecordChangeKind kind, Record oldRec) {
		mRecordIndex = index;
		mKind = kind;
		mRecord = oldRec;
	}

	/// <summary>
	/// Gets the index of the modified record.
	/// </summary>
	/// <returns>The index of the modified record.</returns>
	public int GetIndex() {
		return mRecordIndex;
	}

	public RecordChangeKind GetKind() {
		return mKind;
	}

	public Record GetRecord() {
		return mRecord;
	}
}
#endregion

[System.Reflection.DefaultMember("Item")]
sealed class RecordStore {
	/// <summary>
	/// Set by every record or filter notification, and cleared by SaveToFile and at the end of
	/// LoadFromFile.
	/// </summary>
	bool mDataChanged;
	string mSearchText = String.Empty;
	/// <summary>
	/// With an EmptyFilter active, CopyFilteredRecords copies every record without calling the
	/// filter.
	/// </summary>
	IDataFilter<Record> mCurrentFilter = new EmptyFilter();
	FiltersCollection mFilters = new FiltersCollection();
	BindingList<Record> mAllRecords = new BindingList<Record>();
	BindingList<Record> mCurrentRecords = new BindingList<Record>();

	TagsCollection mCurrentTags = new TagsCollection();
	/// <summary>
	/// Counts the records carrying each tag. A tag enters mCurrentTags when an increment brings its
	/// count to 1 and leaves it when the count reaches 0.
	/// </summary>
	Dictionary<string, int> tagUsage = new Dictionary<string, int>();

	EventHandler SearchTextChanged;
	EventHandler DataChanged;
	EventHandler FiltersChanged;

	RecordChangedHandler RecordsChanged;

	public RecordStore() {
		AddDefaultFilters();
	}

	public string GetSearchText() {
		return mSearchText;
	}

	public void SetSearchText(string value) {
		mSearchText = value; if (SearchTextChanged != null) SearchTextChanged(this, EventArgs.Empty);
	}

	public Record GetVisibleRecord(int index) {
		return mCurrentRecords[index];
	}

	public IDataFilter<Record> GetActiveFilter() {
		return mCurrentFilter;
	}

	public void SetActiveFilter(IDataFilter<Record> value) {
		// Skips the reset when the same filter is set again, or when one EmptyFilter instance
		// replaces another. Any other change rebuilds the visible list through NotifyReset.
		if (mCurrentFilter != value && (!(mCurrentFilter is EmptyFilter) || !(value is EmptyFilter))) {
			mCurrentFilter = value; 
			NotifyReset(this, EventArgs.Empty); 
		}
	}

	public FiltersCollection GetFilters() {
		return mFilters;
	}

	public FiltersCollection GetUserFilters() {
		return mFilters.GetSubCollection(item => !item.IsSystem);
	}

	public FiltersCollection GetMainFilters() {
		return mFilters.GetSubCollection(item => item.UseAsMainFilter);
	}

	public FiltersCollection GetAveragesFilters() {
		return mFilters.GetSubCollection(item => item.UseAsAveragesFilter);
	}

	public TagsCollection GetTags() {
		return mCurrentTags;
	}

	public bool IsDataChanged() {
		return mDataChanged;
	}

	/// <summary>
	/// Raises DataChanged even when the value stays the same.
	/// </summary>
	internal void SetDataChanged(bool value) {
		mDataChanged = value; if (DataChanged != null) DataChanged(this, EventArgs.Empty);
	}

	public BindingList<Record> GetRecords() {
		return mAllRecords;
	}

	public BindingList<Record> GetVisibleRecords() {
		return mCurrentRecords;
	}

	/// <summary>
	/// Synchronized locks on this instance for each add or remove. Raising the events elsewhere
	/// takes no lock.
	/// </summary>
	[MethodImplAttribute(MethodImplOptions.Synchronized)]
	public void AddRecordChangedListener(RecordChangedHandler eventHandler) {
		RecordsChanged += eventHandler;
	}

	[MethodImplAttribute(MethodImplOptions.Synchronized)]
	public void RemoveRecordChangedListener(RecordChangedHandler eventHandler) {
		RecordsChanged -= eventHandler;
	}		

	[MethodImplAttribute(MethodImplOptions.Synchronized)]
	public void AddSearchTextChangedListener(EventHandler eventHandler) {
		SearchTextChanged += eventHandler;
	}

	[MethodImplAttribute(MethodImplOptions.Synchronized)]
	public void RemoveSearchTextChangedListener(EventHandler eventHandler) {
		SearchTextChanged -= eventHandler;
	}

	[MethodImplAttribute(MethodImplOptions.Synchronized)]
	public void AddStateChangedListener(EventHandler eventHandler) {
		DataChanged += eventHandler;
	}

	[MethodImplAttribute(MethodImplOptions.Synchronized)]
	public void RemoveStateChangedListener(EventHandler eventHandler) {
		DataChanged -= eventHandler;
	}

	[MethodImplAttribute(MethodImplOptions.Synchronized)]
	public void AddFiltersChangedListener(EventHandler eventHandler) {
		FiltersChanged += eventHandler;
	}

	[MethodImplAttribute(MethodImplOptions.Synchronized)]
	public void RemoveFiltersChangedListener(EventHandler eventHandler) {
		FiltersChanged -= eventHandler;
	}

	/// <summary>
	/// Filters added here are not subscribed to filter_Changed, unlike those passed to AddFilter.
	/// </summary>
	void AddDefaultFilters() {
		mFilters.Add(new EmptyFilter());
		mFilters.Add(new RecordsFilter(StringResources.GetString(332919724), true, 7));
		mFilters.Add(new RecordsFilter(StringResources.GetString(332919774), true, 30));
	}

	void reloadTags() {
		mCurrentTags.Clear();
		tagUsage.Clear();

		foreach (Record rec in mAllRecords)
			countTags(rec, true);
	}

	/// <summary>
	/// When up is true, each of the record's tags gains one use; otherwise each loses one. A tag
	/// listed twice on one record is counted twice.
	/// </summary>
	void countTags(Record item, bool up) {
		int val;

		foreach (string tag in item.Tags) {
			val = 0;
			tagUsage.TryGetValue(tag, out val);
			val += up ? 1 : -1;

			if (val == 0) {
				mCurrentTags.Remove(tag);
				tagUsage.Remove(tag);
			} else {
				if (val == 1 && up) {
					mCurrentTags.Add(tag);
				}
				tagUsage[tag] = val;
			}
		}
	}

	/// <summary>
	/// The return value is always 0. The real position reaches listeners only through the Added
	/// event's index, when generateEvents is true.
	/// </summary>
	int insertIntoSorting(BindingList<Record> records, Record item, bool generateEvents) {
		// Without a valid licence, inserting into the full record list fails once it holds 6 or
		// more records. Copies into the visible list are not limited.
		if (records == mAllRecords && !LicenseValidator.GetInstance().HasValidLicense() && mAllRecords.Count >= 6)
			throw new RecordLimitException();

		// Example: for dates [1, 3, 5] and a new date 4, mid 1 (3 < 4) sets min to 2 and mid 2 (5
		// > 4) sets max to 1. The loop then stops and the record goes in at index 2, giving [1, 3,
		// 4, 5].
		int mid = 0;

		if (records.Count > 0) {
			// max starts at Count, one past the last index, and the mid < records.Count test keeps
			// each probe in range.
			int min = 0, max = records.Count;
			mid = max / 2;

			//try to find place using binary search
			while ((max > min) && (mid < records.Count)) {
				Record midItem = records[mid];

				if (midItem.Date > item.Date)
					max = mid - 1;
				else if (midItem.Date < item.Date)
					min = mid + 1;
				else
					break;

				mid = min + (max - min) / 2;
			}
		}

		//a record with an equal date goes after it
		if (mid < records.Count && records[mid].Date == item.Date)
			mid += 1;

		//if it's last possittion, add to the end of the collection
		if (mid < records.Count && records[mid].Date < item.Date)
			mid += 1;

		// If several records share the date, the new one goes just after the equal record the
		// search stopped on, not necessarily after all of them.
		records.Insert(mid, item);

		// Copies into mCurrentRecords pass false, so OnRecordsChanged does not call back into
		// itself.
		if (generateEvents)
			this.OnRecordsChanged(this, new RecordChangedEventArgs(mid, RecordChangeKind.Added, null));

		return 0;
	}

	public int AddRecord(Record record) {
		return insertIntoSorting(mAllRecords, record, true);
	}

	/// <summary>
	/// The new record keeps the old one's slot in mAllRecords even if its date differs. Only its
	/// copy in the visible list is placed again by date.
	/// </summary>
	public void ReplaceRecordAt(int index, Record newRecord) {
		Record oldRecord = mAllRecords[index];
		mAllRecords[index] = newRecord;
		OnRecordsChanged(this, new RecordChangedEventArgs(index, RecordChangeKind.Modified, oldRecord));
	}

	public void ReplaceRecordItem(Record oldRecord, Record newRecord) {
		// If oldRecord is not in the list, IndexOf gives -1 and the indexer in ReplaceRecordAt
		// throws.
		int index = mAllRecords.IndexOf(oldRecord);
		ReplaceRecordAt(index, newRecord);
	}

	public void RemoveRecord(Record record) {
		// Without a licence, removal is refused only while more than six records are held.
		if (!LicenseValidator.GetInstance().HasValidLicense() && mAllRecords.Count > 6)
			throw new RecordLimitException();

		int index = mAllRecords.IndexOf(record);
		RemoveRecordAt(index);
	}

	public void ClearRecords() {
		mAllRecords.Clear();
		// Filters go back to the defaults, but mCurrentFilter is not reset here. The Cleared event
		// then empties the visible list and the tag counts.
		mFilters.Clear();
		AddDefaultFilters();
		OnRecordsChanged(this, new RecordChangedEventArgs(-1, RecordChangeKind.Cleared, null));
	}

	public void RemoveRecordAt(int index) {
		Record oldRecord = mAllRecords[index];
		mAllRecords.RemoveAt(index);
		OnRecordsChanged(this, new RecordChangedEventArgs(index, RecordChangeKind.Removed, oldRecord));
	}

	/// <summary>
	/// The file is expected to hold Record, Filter and CurrentFilter elements inside Records, as
	/// SaveToFile writes them. The XmlResolver is null, so external entities and DTDs are not
	/// fetched.
	/// </summary>
	public void LoadFromFile(string filename) {
		// ClearRecords raises its own Cleared notification before the file is read, so listeners
		// see an empty store if loading then fails.
		ClearRecords();

		XmlDocument xmlDocument = new XmlDocument();
		xmlDocument.XmlResolver = null;
		xmlDocument.Load(filename);

		foreach (XmlNode record in xmlDocument.SelectNodes("Records/Record")) {
			var tempRecord = new Record();
			tempRecord.LoadFromXML(record);
			// Records are added straight to mAllRecords, bypassing insertIntoSorting. File order
			// is kept, and neither the licence limit nor any per-record event applies.
			mAllRecords.Add(tempRecord);
		}

		RecordsFilter customFilter;
		XmlNode curNode;
		IDataFilter<Record> selectedFilter = null;
		foreach (XmlNode filter in xmlDocument.SelectNodes("Records/Filter")) {
			customFilter = new RecordsFilter(false);
			customFilter.LoadFromXML(filter);

			curNode = filter.Attributes["current"];
			// A current attribute that is neither true nor false makes bool.Parse throw, which
			// ends the load part-way.
			if (curNode != null && bool.Parse(curNode.Value))
				selectedFilter = customFilter;

			AddFilter(customFilter);
		}

		XmlNode currentFilter = xmlDocument.SelectSingleNode("Records/CurrentFilter");
		if (currentFilter != null) {
			XmlNode attr = currentFilter.Attributes["name"];
			// A Filter marked current wins. Only otherwise is the CurrentFilter name matched
			// against every filter, including system ones that SaveToFile skipped.
			if (selectedFilter == null && attr != null) {
				string filterName = attr.Value;
				//there is chance that our filter is from template
				foreach (IDataFilter<Record> filter in mFilters) {
					if (filterName == filter.Name) {
						selectedFilter = filter;
						break;
					}
				}
			}
		}

		//can be from template
		if (selectedFilter != null)
			SetActiveFilter(selectedFilter);

		OnRecordsChanged(this, new RecordChangedEventArgs(-1, RecordChangeKind.Cleared, null));
		OnFiltersChanged(this, EventArgs.Empty);
		// Runs last because the notifications above mark the data changed.
		SetDataChanged(false);
	}

	public void ImportFromTable(System.Data.DataTable table, List<PropertyChain> props) {
		Exception ex = null;
		Record rec;

		foreach (System.Data.DataRow row in table.Rows) {
			rec = new Record();
			var items = row.ItemArray;

			// Column i maps to props[i]. Extra cells or extra properties are ignored, and so is a
			// null entry for an unmatched column.
			for (int i = 0; i < items.Length && i < props.Count; i++) {
				// Any failure in this cell, from conversion or the setter, is swallowed, and only
				// that property stays unset.
				try {
					var prop = props[i];

					if (prop == null)
						continue;

					object value = null;

					if (prop.PropertyType != typeof(TagsCollection)) {
						value = ValueConverter.GetConvertedValue(items[i].ToString(), prop.PropertyType);
					} else {
						// Tag cells are comma separated, with blank entries dropped and each tag
						// trimmed, so "a, b," gives a and b.
						var tags = items[i].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
						var list = new TagsCollection();

						foreach (string tag in tags) {
							list.Add(tag.Trim());
						}
						value = list;
					}

					// The TimeSpan is added to whatever Date holds at that point, so the result
					// depends on column order.
					if (prop.PropertyType == typeof(TimeSpan) && prop.Path.EndsWith("Date")) {
						rec.Date = rec.Date.Add((TimeSpan)value);
					} else {
						prop.SetValue(rec, value);
					}
				} catch {
					//just ignore this one;
				}


			}
			// Insertion raises no events. The first failure, such as the record limit, stops the
			// import and keeps the rows already inserted. It is rethrown after the Cleared
			// notification below has refreshed the views.
			try {
				insertIntoSorting(mAllRecords, rec, false);
			} catch (Exception exc) {
				ex = exc;
				break;
			}
		}
		OnRecordsChanged(this, new RecordChangedEventArgs(-1, RecordChangeKind.Cleared, null));

		if (ex != null)
			throw ex;
	}

	public void SaveToFile(string filename) {
		XmlDocument xmlDocument = new XmlDocument();
		XmlElement records = xmlDocument.CreateElement("Records");

		XmlElement record;
		foreach (Record rec in mAllRecords) {
			record = xmlDocument.CreateElement("Record");
			rec.SaveToXML(record);
			records.AppendChild(record);
		}

		XmlElement filter;
		// System filters are not written. CurrentFilter still records the active filter's name, so
		// LoadFromFile can find such a filter by name.
		foreach (IDataFilter<Record> rec in mFilters) {
			if (rec.IsSystem)
				continue;

			filter = xmlDocument.CreateElement("Filter");
			rec.SaveToXML(filter);

			bool current = (mCurrentFilter == rec);
			filter.SetAttribute("current", current.ToString());
			records.AppendChild(filter);
		}

		XmlElement currentFilter = xmlDocument.CreateElement("CurrentFilter");
		currentFilter.SetAttribute("name", mCurrentFilter.Name);
		records.AppendChild(currentFilter);

		xmlDocument.AppendChild(records);
		xmlDocument.Save(filename);
		SetDataChanged(false);
	}

	protected void OnRecordsChanged(object sender, RecordChangedEventArgs e) {
		switch (e.GetKind()) {
			case RecordChangeKind.Added:
				// The index came from inserting into mAllRecords, so it points at the added
				// record.
				Record added = mAllRecords[e.GetIndex()];
				countTags(added, true);
				if (mCurrentFilter.FilterValue(added))
					insertIntoSorting(mCurrentRecords, added, false);
				break;
			case RecordChangeKind.Modified:
				// At this point mAllRecords[index] holds the new record. Its tags are counted and the
				// old record's tags are released.
				Record newRecord = mAllRecords[e.GetIndex()];
				countTags(e.GetRecord(), false);
				countTags(newRecord, true);
				// If the filter had hidden the old record, removing it from the visible list does
				// nothing.
				mCurrentRecords.Remove(e.GetRecord());
				if (mCurrentFilter.FilterValue(newRecord))
					insertIntoSorting(mCurrentRecords, newRecord, false);
				break;
			case RecordChangeKind.Removed:
				countTags(e.GetRecord(), false);
				mCurrentRecords.Remove(e.GetRecord());
				break;
			// Cleared, and any other kind, rebuilds the tag counts and the visible list from the
			// full list.
			default:
				reloadTags();
				CopyFilteredRecords(mCurrentFilter, mCurrentRecords);
				break;
		}

		// Every notification, even a rebuild during loading, marks the data changed, and
		// LoadFromFile resets the flag afterwards.
		SetDataChanged(true);

		if (RecordsChanged != null)
			RecordsChanged(sender, e);
	}

	protected void NotifyReset(object sender, EventArgs e) {
		OnRecordsChanged(sender, new RecordChangedEventArgs(-1, RecordChangeKind.Cleared, null));
	}

	protected void OnFiltersChanged(object sender, EventArgs e) {
		if (FiltersChanged != null)
			FiltersChanged(this, e);

		// Only a Changed event from the active filter itself rebuilds the visible list. AddFilter
		// and RemoveFilter pass the store as sender.
		if (sender == mCurrentFilter)
			NotifyReset(sender, e);

		SetDataChanged(true);
	}

	public void CopyFilteredRecords(IDataFilter<Record> filter, IList<Record> records) {
		// records is cleared first and refilled in full-list order.
		records.Clear();

		if (filter is EmptyFilter) {
			foreach (Record rec in mAllRecords)
				records.Add(rec);
			return;
		}

		foreach (Record item in mAllRecords) {
			if (filter.FilterValue(item))
				records.Add(item);
		}
	}

	public void AddFilter(IDataFilter<Record> dataFilter) {
		// Null is rejected with ArgumentException.
		if (dataFilter == null)
			throw new ArgumentException();

		dataFilter.Changed += new EventHandler(filter_Changed);
		mFilters.Add(dataFilter);

		OnFiltersChanged(this, EventArgs.Empty);
		SetDataChanged(true);

		if (DataChanged != null)
			DataChanged(this, EventArgs.Empty);
	}

	public void RemoveFilter(IDataFilter<Record> dataFilter) {
		// Does nothing for a filter that is not in the collection. Removing the active filter
		// leaves mCurrentFilter unchanged.
		if (mFilters.Contains(dataFilter)) {
			mFilters.Remove(dataFilter);
			OnFiltersChanged(this, EventArgs.Empty);
			SetDataChanged(true);

			if (DataChanged != null)
				DataChanged(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// Passes the filter itself as sender so OnFiltersChanged can tell whether the active filter
	/// changed.
	/// </summary>
	void filter_Changed(object sender, System.EventArgs e) {
		OnFiltersChanged(sender, EventArgs.Empty);
	}
}
