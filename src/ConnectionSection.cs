using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using iBloodTracker.Common;
using iBloodTracker.Controls.Filters;

/// <summary>
/// The records section: the visible records of the store, the main filter that chooses them, and
/// the commands that add, edit, delete and print records.
/// </summary>
internal sealed partial class ConnectionSection : SectionControl {
	GridPrinter mPrinter = new GridPrinter();

	public ConnectionSection() {
		InitializeComponent();

		RecordStore store = Singleton<RecordStore>.GetInstance();
		gridRecords.DataSource = store.GetVisibleRecords();
		store.AddFiltersChangedListener(store_FiltersChanged);
		store_FiltersChanged(this, EventArgs.Empty);
	}

	Record GetSelectedRecord() {
		return gridRecords.CurrentRow == null ? null : gridRecords.CurrentRow.DataBoundItem as Record;
	}

	/// <summary>
	/// The print document's pages come from a GridPrinter over the records grid.
	/// </summary>
	internal PrintDocument CreatePrintDocument() {
		PrintDocument document = new PrintDocument();
		document.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
		document.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
		return document;
	}

	void store_FiltersChanged(object sender, EventArgs e) {
		RecordStore store = Singleton<RecordStore>.GetInstance();
		FiltersCollection filters = store.GetMainFilters();
		cbFilter.DataSource = filters;
		// The store starts with an EmptyFilter of its own, which the list's first filter, the
		// EmptyFilter of AddDefaultFilters, stands for.
		IDataFilter<Record> active = store.GetActiveFilter();
		cbFilter.SelectedItem = active is EmptyFilter ? filters[0] : active;
	}

	/// <summary>
	/// The filters are of several classes, so each is shown by its own Name.
	/// </summary>
	void cbFilter_Format(object sender, ListControlConvertEventArgs e) {
		e.Value = ((IDataFilter<Record>)e.ListItem).Name;
	}

	void cbFilter_SelectionChangeCommitted(object sender, EventArgs e) {
		Singleton<RecordStore>.GetInstance().SetActiveFilter((IDataFilter<Record>)cbFilter.SelectedItem);
	}

	void btnAdd_Click(object sender, EventArgs e) {
		RecordStore store = Singleton<RecordStore>.GetInstance();

		using (RecordEditForm form = new RecordEditForm()) {
			form.ApplyCaptions(true);
			form.BindTagChoices(store);
			if (form.ShowDialog(this) == DialogResult.OK)
				store.AddRecord(form.ReadRecord());
		}
	}

	void btnEdit_Click(object sender, EventArgs e) {
		RecordStore store = Singleton<RecordStore>.GetInstance();
		Record record = GetSelectedRecord();
		if (record == null)
			return;

		using (RecordEditForm form = new RecordEditForm()) {
			form.ShowRecord(record);
			form.ApplyCaptions(false);
			form.BindTagChoices(store);
			if (form.ShowDialog(this) == DialogResult.OK)
				store.ReplaceRecordItem(record, form.ReadRecord());
		}
	}

	void btnDelete_Click(object sender, EventArgs e) {
		Record record = GetSelectedRecord();
		if (record != null)
			Singleton<RecordStore>.GetInstance().RemoveRecord(record);
	}

	void btnPrint_Click(object sender, EventArgs e) {
		using (PrintDocument document = CreatePrintDocument())
		using (PrintPreviewDialog preview = new PrintPreviewDialog()) {
			preview.Document = document;
			preview.ShowDialog(this);
		}
	}

	void printDocument_BeginPrint(object sender, PrintEventArgs e) {
		mPrinter.SetGrid(gridRecords);
		mPrinter.SetFont(SettingsHolder.Instance.PrintingFont);
		mPrinter.ResetRowIndex();
	}

	void printDocument_PrintPage(object sender, PrintPageEventArgs e) {
		e.HasMorePages = mPrinter.PrintPage(0, 0, e);
	}
}
