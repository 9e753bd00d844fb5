/*
 * Checks filters and conditions on records built in memory: how a RecordsFilter joins its
 * conditions under each logic, how each kind of condition tests one Record property, how choosing
 * an operator changes the value type, and how the store's age filters bound record dates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iBloodTracker.Common;
using iBloodTracker.Controls.Filters;
using Xunit;
using Record = iBloodTracker.Common.Record;

/// <summary>
/// The rules filters rest on: how a filter joins its conditions and how each kind of condition
/// tests a record.
/// </summary>
public class FilterTests {
	/// <summary>
	/// Order matters: setting Operator may reset Value to the new operator's default, so Value is
	/// set last. Single throws unless exactly one offered operator has the given name.
	/// </summary>
	static IFilterCondition Condition(IFilterCondition condition, string property, string op, object value) {
		condition.TargetProperty = typeof(Record).GetProperty(property);
		condition.Operator = condition.Operators.Single(o => o.ToString() == op);
		condition.Value = value;
		return condition;
	}

	static Record NewRecord(int systolic, string notes) {
		Record record = TestSupport.NewRecord(1, systolic);
		record.Notes = notes;
		return record;
	}

	[Fact]
	public void RecordsFilter_JoinsConditionsByItsLogic() {
		// Only both has systolic above 130 and notes holding morning, ignoring case; one matches
		// the first condition only, and none matches neither.
		Record both = NewRecord(140, "Morning run"), one = NewRecord(140, ""), none = NewRecord(120, "");
		Record[] records = { both, one, none };
		RecordsFilter filter = new RecordsFilter(false);

		// With no conditions, All passes the record and Any rejects it.
		Assert.True(filter.FilterValue(none));
		filter.ConditionsLogic = FilterConditionsLogic.Any;
		Assert.False(filter.FilterValue(none));

		filter.Conditions = new List<IFilterCondition> {
			Condition(new FilterConditionComparable<int>(), "Systolic", ">", 130),
			Condition(new FilterConditionString(), "Notes", "contains", "morning")
		};
		Assert.Equal(new[] { both, one }, records.Where(filter.FilterValue));
		filter.ConditionsLogic = FilterConditionsLogic.All;
		Assert.Equal(new[] { both }, records.Where(filter.FilterValue));
		filter.ConditionsLogic = FilterConditionsLogic.None;
		Assert.Equal(new[] { none }, records.Where(filter.FilterValue));
	}

	[Fact]
	public void Conditions_TestEachKindOfProperty() {
		Record record = NewRecord(120, "Evening");
		record.Weight = 80.5f;
		record.Tags = new TagsCollection(new[] { "home", "sport" });

		Assert.True(Condition(new FilterConditionComparable<int>(), "Systolic", "=", 120).Check(record));
		Assert.False(Condition(new FilterConditionComparable<int>(), "Systolic", "<>", 120).Check(record));
		Assert.True(Condition(new FilterConditionComparable<int>(), "Systolic", "<", 121).Check(record));
		// Weight equals 80.5, so greater-than fails; the record's time comes from the hour
		// TestSupport gives every record.
		Assert.False(Condition(new FilterConditionComparable<float>(), "Weight", ">", 80.5f).Check(record));
		Assert.True(Condition(new FilterConditionComparable<TimeSpan>(), "Time", "=", new TimeSpan(8, 0, 0)).Check(record));
		Assert.True(Condition(new FilterConditionDateTime(), "Date", "<", new DateTime(2026, 12, 2)).Check(record));
		Assert.True(Condition(new FilterConditionString(), "Notes", "contains", "VEN").Check(record));
		Assert.True(Condition(new FilterConditionCollection<string>(), "Tags", "contains", "sport").Check(record));
		// A collection compares whole items, so the part spo matches no tag, while the string
		// condition above finds VEN inside Evening.
		Assert.False(Condition(new FilterConditionCollection<string>(), "Tags", "contains", "spo").Check(record));
	}

	[Fact]
	public void Operator_ChoosesTheValueTypeAndAnnouncesTheChange() {
		IFilterCondition condition = new FilterConditionDateTime();
		int changes = 0;
		condition.Changed += delegate { changes++; };

		// The last operator of a date condition is newer-than-days, whose value is an int. The
		// starting Today value no longer fits, so it becomes 0, and the setter raises Changed
		// once.
		condition.Operator = condition.Operators.Last();

		Assert.Equal(typeof(int), condition.ValueType);
		Assert.Equal(0, condition.Value);
		Assert.Equal(1, changes);
	}

	[Fact]
	public void AgeFilters_PassRecordsNewerThanTheirDays() {
		RecordStore store = TestSupport.NewUnlicensedStore();
		// Items 1 and 2 of a new store's filters; the dates below put the first filter's bound
		// between 3 and 10 days back and the second's between 10 and 40.
		IDataFilter<Record> week = store.GetFilters()[1], month = store.GetFilters()[2];
		Record recent = new Record(), older = new Record(), old = new Record();
		recent.Date = DateTime.Now.AddDays(-3);
		older.Date = DateTime.Now.AddDays(-10);
		old.Date = DateTime.Now.AddDays(-40);

		Assert.True(week.IsSystem);
		Assert.True(week.FilterValue(recent));
		Assert.False(week.FilterValue(older));
		Assert.True(month.FilterValue(older));
		Assert.False(month.FilterValue(old));
	}
}
