using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using iBloodTracker.Common;
using iBloodTracker.Controls.Filters;

/// <summary>
/// Displays conditions of a records filter
/// </summary>
internal sealed partial class FilterConditionsPanel : UserControl {
    /// <summary>
    /// Flag, indicating changes caused by LoadData() method
    /// </summary>
    private bool isChangingDataSource;
    /// <summary>
    /// Store the filters belong to
    /// </summary>
    private RecordStore filterStore;
    /// <summary>
    /// Current records filter
    /// </summary>
    private RecordsFilter currentFilter = new RecordsFilter(false);
    /// <summary>
    /// Holds list of filter conditions views
    /// </summary>
    private List<FilterEditorControl> conditionsViews = new List<FilterEditorControl>();
    /// <summary>
    /// List of records properties
    /// </summary>
    private List<FilteredProperty> filterableProperties = ReflectionHelper.GetFilterableProperties(typeof(Record));


    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="FilterConditionsPanel"/> class.
    /// </summary>
    public FilterConditionsPanel() {
        this.InitializeComponent();
        this.comboFilterConditionLogic.DataSource = Enum.GetValues(typeof(FilterConditionsLogic));
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Gets the store the filters belong to
    /// </summary>
    /// <returns>Instance of RecordStore</returns>
    public RecordStore GetFilterStore() {
        return this.filterStore;
    }

    /// <summary>
    /// Sets the store the filters belong to
    /// </summary>
    /// <param name="value">Instance of RecordStore</param>
    public void SetFilterStore(RecordStore value) {
        this.filterStore = value;
    }

    /// <summary>
    /// Gets the filter bound to editor
    /// </summary>
    /// <returns>Instance of bound RecordsFilter</returns>
    public RecordsFilter GetCurrentFilter() {
        return this.currentFilter;
    }

    /// <summary>
    /// Sets the filter to bound to editor
    /// </summary>
    /// <param name="value">Instance of RecordsFilter</param>
    public void SetCurrentFilter(RecordsFilter value) {
        // The combo binding is dropped before rebinding so it never stays attached to the previous
        // filter.
        this.currentFilter = value;

        this.comboFilterConditionLogic.DataBindings.Clear();

        if (this.currentFilter != null) {
            // Conditions are loaded before the combo is bound; LoadData suppresses write-back, so
            // building the controls does not overwrite the filter's condition list.
            this.LoadData(this.currentFilter.Conditions);
            this.comboFilterConditionLogic.DataBindings.Add(StringResources.GetString(332915383), this.currentFilter, StringResources.GetString(332915360));
        }
        else {
            // A null filter only clears the controls; later edits then skip write-back because
            // every update checks currentFilter for null.
            this.ClearFilterConditionsControls();
        }
    }

    #endregion

    #region Private Methods
    /// <summary>
    /// Gets the list of current filter conditions
    /// </summary>
    /// <returns>List of conditions</returns>
    private List<IFilterCondition> GetCurrentFilterConditions() {
        // Conditions are rebuilt from the views in their list order, one per control, so the
        // filter always mirrors exactly what the panel shows.
        List<IFilterCondition> result = new List<IFilterCondition>();

        foreach (FilterEditorControl filterConditionView in this.conditionsViews) {
            result.Add(filterConditionView.GetCondition());
        }

        return result;
    }

    /// <summary>
    /// Fills the editor controls with current datasource
    /// </summary>
    private void LoadData(List<IFilterCondition> conditions) {
        // While this flag is set, adding and removing controls does not write back to the filter;
        // without it, clearing would empty the filter's conditions before they are reloaded.
        this.isChangingDataSource = true;
        this.ClearFilterConditionsControls();

        foreach (IFilterCondition condition in conditions) {
            this.AddFilterControl(condition);
        }

        this.isChangingDataSource = false;
    }

    /// <summary>
    /// Clears controls
    /// </summary>
    private void ClearFilterConditionsControls() {
        // The list is copied because RemoveFilterControl removes from conditionsViews, which
        // cannot change during its own enumeration.
        List<FilterEditorControl> viewsToRemove = new List<FilterEditorControl>(this.conditionsViews);

        foreach (FilterEditorControl conditionView in viewsToRemove) {
            this.RemoveFilterControl(conditionView);
        }
    }

    /// <summary>
    /// Adds new filter control
    /// </summary>
    /// <param name="condition">Condition represented by control</param>
    /// <returns>Instance of added FilterEditorControl</returns>
    private FilterEditorControl AddFilterControl(IFilterCondition condition) {
        FilterEditorControl newObject = new FilterEditorControl(this.filterableProperties);

        newObject.AddMoreInvoke += new EventHandler(AddFilterControl);
        newObject.RemoveInvoke += new EventHandler(RemoveFilterControl);
        newObject.ConditionChanged += new EventHandler(ChangedCondition);

        // Each new control is brought to the front and then docked to the top, so it stacks in
        // docking order relative to the other top-docked controls.
        newObject.Left = newObject.Width = 0;

        if (condition != null) {
            newObject.SetDataSource(condition);
        }

        Controls.Add(newObject);
        this.conditionsViews.Add(newObject);
        newObject.BringToFront();

        newObject.Dock = DockStyle.Top;

        // Outside a load, adding a control, even an empty one from the add button, immediately
        // replaces the filter's conditions with the panel's current list.
        if (!this.isChangingDataSource && this.currentFilter != null) {
            this.currentFilter.Conditions = this.GetCurrentFilterConditions();
        }

        return newObject;
    }

    /// <summary>
    /// Adds new filter control
    /// </summary>
    /// <returns>Instance of added FilterEditorControl</returns>
    private FilterEditorControl AddFilterControl() {
        return this.AddFilterControl(null);
    }

    /// <summary>
    /// Removes control from editor
    /// </summary>
    /// <param name="control">The control to remove</param>
    private void RemoveFilterControl(FilterEditorControl control) {
        // The control is hidden before removal to avoid repainting it mid-layout, and disposed
        // because the panel owns controls it creates.
        if (control != null) {
            control.Visible = false;
            Controls.Remove(control);
            this.conditionsViews.Remove(control);
            control.Dispose();

            // Removal writes back the shorter list; removing the last control leaves the filter
            // with an empty condition list.
            if (!this.isChangingDataSource && this.currentFilter != null) {
                this.currentFilter.Conditions = this.GetCurrentFilterConditions();
            }
        }
    }

    /// <summary>
    /// Handles the Click event of the buttonMore control
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void AddFilterControl(object sender, EventArgs e) {
        this.AddFilterControl();
    }

    /// <summary>
    /// Handles the RemoveInvoke event of a condition view
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void RemoveFilterControl(object sender, EventArgs e) {
        this.RemoveFilterControl(sender as FilterEditorControl);
    }

    /// <summary>
    /// Handles the ConditionChanged event of a condition view.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ChangedCondition(object sender, EventArgs e) {
        // Any condition edit replaces the whole condition list, not just the changed entry.
        if (this.currentFilter != null) {
            this.currentFilter.Conditions = this.GetCurrentFilterConditions();
        }
    }

    /// <summary>
    /// Releases all resources consumed by the control
    /// </summary>
    /// <param name="disposing"><b>true</b> if managed resources should be disposed; otherwise, false</param>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion
}
