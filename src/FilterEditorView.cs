/*
 * Shows the store's filters in a grid next to a FilterConditionsPanel. Selecting a row hands that
 * filter to the panel, which edits its conditions. The new and delete buttons add or remove
 * filters through the shared RecordStore singleton. System filters appear read-only in gray and
 * turn off both deletion and condition editing. The splitter position and the grid font come from
 * SettingsHolder, and the Changed handler subscribed here is detached on dispose.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using iBloodTracker.Common;
using iBloodTracker.Controls.Filters;

/// <summary>
/// Encompasses filters UI
/// </summary>
internal sealed partial class FilterEditorView : UserControl {
    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="FilterEditorView" /> class
    /// </summary>
    public FilterEditorView() {
        this.InitializeComponent();

        this.splitContainer1.Panel1MinSize = 200;
        this.splitContainer1.Panel2MinSize = 350;
        // The splitter distance saved in settings is restored here, and
        // splitContainer1_SplitterMoved writes it back whenever the user moves the splitter.
        this.splitContainer1.SplitterDistance = SettingsHolder.Instance.FiltersSplitterDistance;

        // Must be false before DataSource is set, or binding would generate extra columns beside
        // the three designer columns bound by DataPropertyName.
        this.dataGridView1.AutoGenerateColumns = false;
        this.dataGridView1.DataSource = Singleton<RecordStore>.GetInstance().GetFilters();
        this.filterConditionsPanel1.SetFilterStore(Singleton<RecordStore>.GetInstance());

        SettingsHolder.Instance.Changed += new EventHandler(settings_Changed);
        // Called once directly so the font applies at once rather than only after the next
        // settings change.
        settings_Changed(this, EventArgs.Empty);
    }
    #endregion

    #region Overridden methods
    /// <summary>
    /// Releases all resources used by page
    /// </summary>
    /// <param name="disposing">if set to <c>true</c> resources will be released</param>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }

        if (disposing) {
            // A new delegate removes the earlier one because delegate equality compares target and
            // method; leaving it attached would keep the long-lived settings instance calling into
            // this disposed control.
            SettingsHolder.Instance.Changed -= new EventHandler(settings_Changed);
        }

        base.Dispose(disposing);
    }

    #endregion

    #region Events handlers
    private void settings_Changed(object sender, EventArgs e) {
        this.dataGridView1.Font = SettingsHolder.Instance.UserInterfaceFont;
    }

    private void dataGridView1_SelectionChanged(object sender, EventArgs e) {
        RecordsFilter filter = this.GetSelectedFilter();

        // SetCurrentFilter clears and rebuilds every condition control, so moving between cells of
        // the same row must not trigger it.
        if (object.ReferenceEquals(this.filterConditionsPanel1.GetCurrentFilter(), filter)) {
            return;
        }

        this.filterConditionsPanel1.SetCurrentFilter(filter);

        // A null or system filter disables the delete button and the conditions panel.
        if (filter != null && !filter.IsSystem) {
            this.deleteFilterButton.Enabled = true;
            this.filterConditionsPanel1.Enabled = true;
        }
        else {
            this.deleteFilterButton.Enabled = false;
            this.filterConditionsPanel1.Enabled = false;
        }
    }

    private void newFilterButton_Click(object sender, EventArgs e) {
        // The name is numbered from the current count; with 3 filters the new one gets 4.
        RecordsFilter filter = new RecordsFilter(String.Format(StringResources.GetString(332915337), Singleton<RecordStore>.GetInstance().GetFilters().Count + 1), false);
        filter.UseAsMainFilter = true;
        filter.UseAsAveragesFilter = true;

        Singleton<RecordStore>.GetInstance().AddFilter(filter);
    }

    private void deleteFilterButton_Click(object sender, EventArgs e) {
        if (DialogResult.Yes ==
            MessageBox.Show(this, Resources2.GetDeleteFilterQuestion(), Resources2.GetDeleteFilterCaption(), MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {

            // Removes the filter on the row of the first selected cell, which is the same filter
            // the panel is showing.
            Singleton<RecordStore>.GetInstance().RemoveFilter(this.GetSelectedFilter());
        }
    }

    /// <summary>
    /// After a cell edit the store's data is flagged as changed, so changes to a filter's name or
    /// flags reach its listeners.
    /// </summary>
    private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
        Singleton<RecordStore>.GetInstance().SetDataChanged(true);
    }

    private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
        // e.RowIndex is the first of e.RowCount new rows; RowIndex 2 with RowCount 3 styles rows
        // 2, 3 and 4.
        int lastRow = e.RowIndex;

        for (int i = 0; i < e.RowCount; i++) {
            DataGridViewRow row = this.dataGridView1.Rows[lastRow];
            IDataFilter<Record> filter = row.DataBoundItem as IDataFilter<Record>;

            if (filter != null) {
                if (filter.IsSystem) {
                    row.ReadOnly = true;
                    row.DefaultCellStyle.BackColor = Color.LightGray;
                    row.DefaultCellStyle.ForeColor = Color.DarkGray;
                }
                else {
                    // Non-system rows are set back explicitly to editable and to the grid's
                    // default colors.
                    row.ReadOnly = false;
                    row.DefaultCellStyle.BackColor = this.dataGridView1.DefaultCellStyle.BackColor;
                    row.DefaultCellStyle.ForeColor = SystemColors.ControlText;
                }
            }

            lastRow++;
        }
    }

    private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e) {
        SettingsHolder.Instance.FiltersSplitterDistance = this.splitContainer1.SplitterDistance;
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Gets the filter selected in the list
    /// </summary>
    /// <returns>Selected RecordsFilter or null if nothing is selected</returns>
    public RecordsFilter GetSelectedFilter() {
        if (this.dataGridView1.SelectedCells.Count == 0) {
            return null;
        }

        // With several rows selected, only the row of the first selected cell counts; a bound item
        // that is not a RecordsFilter gives null.
        return this.dataGridView1.Rows[this.dataGridView1.SelectedCells[0].RowIndex].DataBoundItem as RecordsFilter;
    }
    #endregion
}
