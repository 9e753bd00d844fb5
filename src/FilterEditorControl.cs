/*
 * Edits one filter condition as a row of controls. Choosing a property from the bound list creates
 * a condition of the type that property's attribute names; the operator combo box and the value
 * link then change that condition in place, and GetCondition returns that same object. Every
 * handler shares the mNotifyChange flag, which stays false while the control fills its own combo
 * boxes, so only user edits raise ConditionChanged. The plus and minus buttons only raise
 * AddMoreInvoke and RemoveInvoke and leave adding and removing rows to the owner. ValueRowControl
 * is a separate captioned number spinner.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using iBloodTracker.Common;
using iBloodTracker.Controls.Filters;
using iBloodTracker.Controls.Filters.Editors;

internal sealed partial class FilterEditorControl : UserControl {
	/// <summary>
	/// False during construction and while the control fills itself. The parameterless constructor
	/// never sets it, so such a row raises no ConditionChanged until SetDataSource runs.
	/// </summary>
	bool mNotifyChange;
	IFilterCondition mCurrentCondition;
	public event EventHandler ConditionChanged;
	public event EventHandler AddMoreInvoke;
	public event EventHandler RemoveInvoke;
	private IContainer components;
	private TableLayoutPanel tableLayoutPanel;
	private ComboBox cbProperties;
	private Button btnAddMore;
	private Button btnRemove;
	private ComboBox cbOperators;
	private LinkLabel lnkValue;
	private Label lblExpressionType;

	public FilterEditorControl() {
		InitializeComponent();
		// The display and value members must name properties of FilteredProperty. If a name does
		// not match, the combo box shows the item's ToString instead.
		cbProperties.DisplayMember = StringResources.GetString(332919930);
		cbProperties.ValueMember = StringResources.GetString(332919905);
		cbOperators.DisplayMember = StringResources.GetString(332920218);
	}

	/// <summary>
	/// The list is bound directly as the data source, so the combo box sees the caller's list and
	/// does not take a copy of it.
	/// </summary>
	public FilterEditorControl(List<FilteredProperty> properties) : this() {
		// Binding selects the first item and fires cbProperties_SelectedIndexChanged while the
		// flag is still false. The row therefore starts with a condition for the first property
		// and reports no change.
		cbProperties.DataSource = properties;
		mNotifyChange = true;
	}

	public IFilterCondition GetCondition() {
		return mCurrentCondition;
	}

	/// <summary>
	/// Shows the condition in the controls; filling them raises no ConditionChanged.
	/// </summary>
	public void SetDataSource(IFilterCondition condition) {
		mNotifyChange = false;
		// The condition is stored before the loop. When the matching item is selected, the handler
		// then finds the same TargetProperty and keeps this object instead of creating a new one.
		mCurrentCondition = condition;

		foreach (FilteredProperty property in cbProperties.Items) {
			if (property.Info == condition.TargetProperty)
				cbProperties.SelectedItem = property;
		}

		ShowCondition();
		mNotifyChange = true;
	}

	void ShowCondition() {
		bool notifyChange = mNotifyChange;
		mNotifyChange = false;
		// Setting DataSource selects the first operator. Because the flag is off,
		// cbOperators_SelectedIndexChanged returns early and does not overwrite the condition's
		// Operator with that first item.
		cbOperators.DataSource = mCurrentCondition.Operators;
		cbOperators.SelectedItem = mCurrentCondition.Operator;
		ShowValue();
		mNotifyChange = notifyChange;
	}

	void ShowValue() {
		string text = Convert.ToString(mCurrentCondition.Value);
		// A null Value converts to an empty string, so the link shows "..." and still has text to
		// click.
		lnkValue.Text = text.Length == 0 ? "..." : text;
		lblExpressionType.Text = mCurrentCondition.ValueType.Name;
	}

	void OnConditionChanged() {
		if (mNotifyChange && ConditionChanged != null)
			ConditionChanged(this, EventArgs.Empty);
	}

	/// <summary>
	/// Another property starts a new condition, of the kind its PropertyFilterConditionAttribute
	/// names.
	/// </summary>
	void cbProperties_SelectedIndexChanged(object sender, EventArgs e) {
		FilteredProperty property = cbProperties.SelectedItem as FilteredProperty;
		if (property == null)
			return;

		if (mCurrentCondition == null || mCurrentCondition.TargetProperty != property.Info) {
			// GetCustomAttribute returns null when the attribute is absent, so every listed
			// property needs one.
			PropertyFilterConditionAttribute attribute = (PropertyFilterConditionAttribute)Attribute.GetCustomAttribute(property.Info, typeof(PropertyFilterConditionAttribute));
			mCurrentCondition = (IFilterCondition)Activator.CreateInstance(attribute.ConditionType);
			mCurrentCondition.TargetProperty = property.Info;
		}

		ShowCondition();
		OnConditionChanged();
	}

	void cbOperators_SelectedIndexChanged(object sender, EventArgs e) {
		if (!mNotifyChange)
			return;

		mCurrentCondition.Operator = (FilterConditionOperator)cbOperators.SelectedItem;
		ShowValue();
		OnConditionChanged();
	}

	void lnkValue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
		using (FilterValueEditor editor = new FilterValueEditor(mCurrentCondition.ValueType, Convert.ToString(mCurrentCondition.Value))) {
			if (editor.ShowDialog(this) == DialogResult.OK) {
				// Only OK writes the value back; Cancel leaves the condition unchanged.
				mCurrentCondition.Value = editor.GetValue();
				ShowValue();
				OnConditionChanged();
			}
		}
	}

	void btnAddMore_Click(object sender, EventArgs e) {
		if (AddMoreInvoke != null)
			AddMoreInvoke(this, EventArgs.Empty);
	}

	void btnRemove_Click(object sender, EventArgs e) {
		if (RemoveInvoke != null)
			RemoveInvoke(this, EventArgs.Empty);
	}

	protected override void Dispose(bool disposing) {
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}

internal sealed class ValueRowControl : UserControl {
	private IContainer components;
	private Label lblTitle;
	private NumericInput nudValue;

	public ValueRowControl() {
		InitializeComponent();
	}

	protected override void Dispose(bool disposing) {
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The decimal arrays put a scale of one in their flags word, so the spinner runs from 0.0 to
	/// 300 in steps of 1.0.
	/// </summary>
	private void InitializeComponent() {
		this.lblTitle = new Label();
		this.nudValue = new NumericInput();
		this.SuspendLayout();
		// 
		// lblTitle
		// 
		this.lblTitle.AutoSize = true;
		this.lblTitle.Dock = DockStyle.Left;
		this.lblTitle.Location = new Point(0, 0);
		this.lblTitle.Name = StringResources.GetString(332920114);
		this.lblTitle.Size = new Size(38, 13);
		this.lblTitle.TabIndex = 12;
		this.lblTitle.Text = StringResources.GetString(332920159);
		// 
		// nudValue
		// 
		this.nudValue.DecimalPlaces = 2;
		this.nudValue.Dock = DockStyle.Right;
		this.nudValue.Increment = new decimal(new int[] { 10, 0, 0, 65536 });
		this.nudValue.Location = new Point(154, 0);
		this.nudValue.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
		this.nudValue.Minimum = new decimal(new int[] { 0, 0, 0, 65536 });
		this.nudValue.Name = StringResources.GetString(332920147);
		this.nudValue.Size = new Size(207, 20);
		this.nudValue.TabIndex = 11;
		this.nudValue.Text = StringResources.GetString(332920128);
		this.nudValue.Value = new decimal(new int[] { 0, 0, 0, 65536 });
		// 
		// ValueRowControl
		// 
		this.AutoScaleDimensions = new SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.Controls.Add(this.lblTitle);
		this.Controls.Add(this.nudValue);
		this.Name = StringResources.GetString(332920181);
		this.Size = new Size(361, 21);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	/// <summary>
	/// These accessors expose the inner controls so callers can set the caption and the range
	/// without subclassing.
	/// </summary>
	public Label GetTitleLabel() {
		return lblTitle;
	}

	public NumericInput GetValueSpinner() {
		return nudValue;
	}
}
