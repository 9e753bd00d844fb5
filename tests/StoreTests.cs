/*
 * Checks the record store on fresh unlicensed stores: records sorted by date, tag lists that
 * follow adds, replacements and removals, a visible list that tracks the active filter, the active
 * filter surviving a save and load, and the property lists ReflectionHelper offers.
 */
using System.Collections.Generic;
using System.Linq;
using iBloodTracker.Common;
using iBloodTracker.Controls.Filters;
using Xunit;
using Record = iBloodTracker.Common.Record;

/// <summary>
/// The rules of the record store: order, tag counts and the visible list.
/// </summary>
public class StoreTests {
	[Fact]
	public void AddRecord_KeepsRecordsSortedByDate() {
		RecordStore store = TestSupport.NewUnlicensedStore();

		// Days 10, 2, 6, 12, 4 and 8 carry systolic 105, 101, 103, 106, 102 and 104, so date order
		// reads 101 through 106.
		foreach (int day in new[] { 5, 1, 3, 6, 2, 4 })
			store.AddRecord(TestSupport.NewRecord(day * 2, 100 + day));

		Assert.Equal(new[] { 101, 102, 103, 104, 105, 106 }, store.GetRecords().Select(r => r.Systolic));
		// On a new store, the visible list equals the full list.
		Assert.Equal(store.GetRecords(), store.GetVisibleRecords());
	}

	[Fact]
	public void Tags_AreCountedAcrossAddReplaceAndRemove() {
		RecordStore store = TestSupport.NewUnlicensedStore();
		Record first = TestSupport.NewRecord(1, 120, "home", "sport");
		Record second = TestSupport.NewRecord(2, 120, "home");

		store.AddRecord(first);
		store.AddRecord(second);
		Assert.Equal(new[] { "home", "sport" }, store.GetTags());

		// home stays because second still carries it; sport goes with the last record that had it.
		store.ReplaceRecordItem(first, TestSupport.NewRecord(1, 120, "work"));
		Assert.Equal(new[] { "home", "work" }, store.GetTags());

		store.RemoveRecord(second);
		Assert.Equal(new[] { "work" }, store.GetTags());
	}

	[Fact]
	public void VisibleRecords_FollowTheActiveFilterThroughChanges() {
		RecordStore store = TestSupport.NewUnlicensedStore();
		IFilterCondition condition = new FilterConditionComparable<int>();
		condition.TargetProperty = typeof(Record).GetProperty("Systolic");
		// Index 3 of the comparison operators is greater-than, so the filter passes systolic above
		// 130.
		condition.Operator = condition.Operators[3];
		condition.Value = 130;
		RecordsFilter filter = new RecordsFilter("High", false);
		filter.Conditions = new List<IFilterCondition> { condition };
		store.AddFilter(filter);
		store.SetActiveFilter(filter);

		store.AddRecord(TestSupport.NewRecord(1, 150));
		store.AddRecord(TestSupport.NewRecord(2, 120));
		Assert.Equal(new[] { 150 }, store.GetVisibleRecords().Select(r => r.Systolic));

		// Replacing by position rechecks the filter: the day-1 record drops to 125 and leaves, and
		// the day-2 record rises to 140 and appears.
		store.ReplaceRecordAt(0, TestSupport.NewRecord(1, 125));
		store.ReplaceRecordAt(1, TestSupport.NewRecord(2, 140));
		Assert.Equal(new[] { 140 }, store.GetVisibleRecords().Select(r => r.Systolic));

		store.SetActiveFilter(store.GetMainFilters()[0]);
		Assert.Equal(2, store.GetVisibleRecords().Count);
	}

	[Fact]
	public void LoadFromFile_RestoresACurrentSystemFilterByName() {
		RecordStore store = TestSupport.NewUnlicensedStore();
		store.SetActiveFilter(store.GetFilters()[2]);
		string file = System.IO.Path.Combine(TestSupport.NewTempFolder(), "diary.xml");
		store.SaveToFile(file);

		RecordStore loaded = TestSupport.NewUnlicensedStore();
		loaded.LoadFromFile(file);

		// The loaded store resolves the saved active filter to its own filter of that name, not to
		// a copy.
		Assert.Same(loaded.GetFilters()[2], loaded.GetActiveFilter());
	}

	[Fact]
	public void ReflectionHelper_ListsFilterableAndMappableProperties() {
		Assert.Equal(
			new[] { "Date", "Time", "Systolic", "Diastolic", "Pulse", "Weight", "Custom1", "Custom2", "Custom3", "Notes", "Tags" },
			ReflectionHelper.GetFilterableProperties(typeof(Record)).Select(p => p.Title));

		List<string> paths = ReflectionHelper.GetWritablePropertiesWithSubs(typeof(Record)).Select(p => p.Path).ToList();
		Assert.Contains("Date", paths);
		Assert.Contains("Tags", paths);
		Assert.Contains("Tags.AllowNew", paths);
		// Time is expected among the filterable properties but not among the writable paths.
		Assert.DoesNotContain("Time", paths);
	}
}
