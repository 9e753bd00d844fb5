using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System;
using iBloodTracker.Common;

internal sealed class RecordEditForm : Form
{
    IContainer components = null;
    Button saveButton;
    Button cancelButton;
    Label dtLabel;
    Label diaLabel;
    DateTimePicker datePicker;
    GroupBox dateTimeGroupBox;
    DateTimePicker timePicker;
    Label timeLabel;
    GroupBox pressureGroupBox;
    Label pressureLabel;
    NumericInput sysNum;
    NumericInput diaNum;
    TextBox notesTextBox;
    Label notesLabel;
    TextBox tagsTextBox;
    Label tagsTextLabel;
    Label tagsLabel;
    Button tagsButton;
    ComboBox tagsCombobox;
    Label customPropsLabel;
    GroupBox customGroupBox;
    Panel customPropsTopPanel;
    Panel okCancelPanel;
    Panel mainControlPanel;
    ValueRowControl pulseProperty;
    ValueRowControl weightProperty;
    ValueRowControl custom1Property;
    ValueRowControl custom2Property;
    ValueRowControl custom3Property;
    GroupBox customPropsPanel;
    Label errorLabel;
    Panel topContainer;
    TableLayoutPanel container;
    bool recordShown;

    public RecordEditForm()
    {
        InitializeComponent();
        LoadCustomProperties();
    }

    public Record ReadRecord()
    {
        Record record = new Record();
        record.Date = datePicker.Value.Date.Add(new TimeSpan(timePicker.Value.TimeOfDay.Hours, timePicker.Value.TimeOfDay.Minutes, 0));
        record.Systolic = (int)sysNum.Value;
        record.Diastolic = (int)diaNum.Value;
        record.Pulse = (int)pulseProperty.GetValueSpinner().Value;
        record.Weight = (float)weightProperty.GetValueSpinner().Value;
        record.Custom1 = (float)custom1Property.GetValueSpinner().Value;
        record.Custom2 = (float)custom2Property.GetValueSpinner().Value;
        record.Custom3 = (float)custom3Property.GetValueSpinner().Value;
        record.Notes = notesTextBox.Text;
        record.Tags = new TagsCollection(tagsTextBox.Text.Split(new string[] { StringResources.GetString(332919682) }, StringSplitOptions.RemoveEmptyEntries));
        return record;
    }

    public void ShowRecord(Record record)
    {
        datePicker.Value = datePicker.MinDate > record.Date ? datePicker.MinDate : record.Date;
        timePicker.Value = timePicker.Value.Date.Add(record.Date.TimeOfDay);
        sysNum.Value = record.Systolic;
        diaNum.Value = record.Diastolic;
        notesTextBox.Text = record.Notes;
        tagsTextBox.Text = record.Tags.ToStrings();
        pulseProperty.GetValueSpinner().Value = record.Pulse;
        weightProperty.GetValueSpinner().Value = (decimal)record.Weight;
        custom1Property.GetValueSpinner().Value = (decimal)record.Custom1;
        custom2Property.GetValueSpinner().Value = (decimal)record.Custom2;
        custom3Property.GetValueSpinner().Value = (decimal)record.Custom3;
        recordShown = true;
    }

    public void ApplyCaptions(bool isNew)
    {
        if (isNew)
        {
            Text = Resources2.GetNewRecordTitle();
            saveButton.Text = Resources2.GetNewRecordSaveText();
            return;
        }
        Text = Resources2.GetEditRecordTitle();
        saveButton.Text = Resources2.GetEditRecordSaveText();
    }

    public void BindTagChoices(RecordStore store)
    {
        tagsCombobox.DataSource = store.GetTags();
        if (tagsCombobox.Items.Count > 0)
        {
            tagsCombobox.SelectedIndex = 0;
        }
    }

    protected override void OnShown(EventArgs e)
    {
        LoadCustomProperties();
        base.OnShown(e);
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        base.OnFormClosing(e);
        SaveCustomProperties();
    }

    void tagsButton_Click(object sender, EventArgs e)
    {
        string tag = tagsCombobox.SelectedItem as string;
        if (tag != null)
        {
            TagsCollection tags = new TagsCollection(tagsTextBox.Text.Split(new string[] { StringResources.GetString(332919682) }, StringSplitOptions.RemoveEmptyEntries));
            if (!tags.Contains(tag))
            {
                if (string.IsNullOrEmpty(tagsTextBox.Text))
                {
                    tagsTextBox.Text = tag;
                    return;
                }
                tagsTextBox.Text = tagsTextBox.Text + StringResources.GetString(332919682) + tag;
            }
        }
    }

    string GetCustomCaption(string name)
    {
        string caption = (string)typeof(SettingsHolder).GetProperty(name + StringResources.GetString(332916812)).GetValue(SettingsHolder.Instance, null);
        if (string.IsNullOrEmpty(caption))
        {
            caption = name;
        }
        return caption + StringResources.GetString(332916800);
    }

    void LoadCustomProperties()
    {
        customPropsPanel.Visible = SettingsHolder.Instance.ShowPulse || SettingsHolder.Instance.ShowWeight || SettingsHolder.Instance.ShowCustom1 || SettingsHolder.Instance.ShowCustom2 || SettingsHolder.Instance.ShowCustom3;
        custom1Property.GetTitleLabel().Text = GetCustomCaption(StringResources.GetString(332922777));
        custom2Property.GetTitleLabel().Text = GetCustomCaption(StringResources.GetString(332922811));
        custom3Property.GetTitleLabel().Text = GetCustomCaption(StringResources.GetString(332922837));
        pulseProperty.Visible = SettingsHolder.Instance.ShowPulse;
        weightProperty.Visible = SettingsHolder.Instance.ShowWeight;
        custom1Property.Visible = SettingsHolder.Instance.ShowCustom1;
        custom2Property.Visible = SettingsHolder.Instance.ShowCustom2;
        custom3Property.Visible = SettingsHolder.Instance.ShowCustom3;
        foreach (Control control in customPropsPanel.Controls)
        {
            ValueRowControl row = control as ValueRowControl;
            // The saved values fill a new record's rows; a shown record keeps its own.
            if (row != null && !recordShown)
            {
                row.GetValueSpinner().Value = SettingsHolder.Instance.KeyedMap.Get<int>(StringResources.GetString(332916856) + row.Name, Record.NoValue);
            }
        }
    }

    void SaveCustomProperties()
    {
        foreach (Control control in customPropsPanel.Controls)
        {
            ValueRowControl row = control as ValueRowControl;
            if (row != null)
            {
                SettingsHolder.Instance.KeyedMap.Set(StringResources.GetString(332916856) + row.Name, (float)row.GetValueSpinner().Value);
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();

        base.Dispose(disposing);
    }
    void InitializeComponent()
    {
        saveButton = new Button();
        cancelButton = new Button();
        dtLabel = new Label();
        diaLabel = new Label();
        datePicker = new DateTimePicker();
        dateTimeGroupBox = new GroupBox();
        timePicker = new DateTimePicker();
        timeLabel = new Label();
        pressureGroupBox = new GroupBox();
        diaNum = new NumericInput();
        sysNum = new NumericInput();
        pressureLabel = new Label();
        notesTextBox = new TextBox();
        notesLabel = new Label();
        tagsLabel = new Label();
        tagsTextBox = new TextBox();
        tagsTextLabel = new Label();
        customPropsLabel = new Label();
        tagsCombobox = new ComboBox();
        tagsButton = new Button();
        customGroupBox = new GroupBox();
        customPropsPanel = new GroupBox();
        pulseProperty = new ValueRowControl();
        weightProperty = new ValueRowControl();
        custom1Property = new ValueRowControl();
        custom2Property = new ValueRowControl();
        custom3Property = new ValueRowControl();
        customPropsTopPanel = new Panel();
        mainControlPanel = new Panel();
        topContainer = new Panel();
        errorLabel = new Label();
        okCancelPanel = new Panel();
        container = new TableLayoutPanel();

        pressureGroupBox.SuspendLayout();
        dateTimeGroupBox.SuspendLayout();
        customGroupBox.SuspendLayout();
        customPropsPanel.SuspendLayout();
        mainControlPanel.SuspendLayout();
        topContainer.SuspendLayout();
        okCancelPanel.SuspendLayout();
        container.SuspendLayout();
        SuspendLayout();

        saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        saveButton.DialogResult = DialogResult.OK;
        saveButton.Location = new Point(318, 0);
        saveButton.Name = "saveButton";
        saveButton.Size = new Size(75, 23);
        saveButton.TabIndex = 10;
        saveButton.Text = "&Save";
        saveButton.UseVisualStyleBackColor = true;

        cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(396, 0);
        cancelButton.Name = "cancelButton";
        cancelButton.Size = new Size(75, 23);
        cancelButton.TabIndex = 9;
        cancelButton.Text = "Ca&ncel";
        cancelButton.UseVisualStyleBackColor = true;

        diaLabel.AutoSize = true;
        diaLabel.Location = new Point(15, 28);
        diaLabel.Name = "diaLabel";
        diaLabel.Size = new Size(46, 13);
        diaLabel.TabIndex = 4;
        diaLabel.Text = "&Diastolic:";

        dtLabel.AutoSize = true;
        dtLabel.Location = new Point(15, 28);
        dtLabel.Name = "dtLabel";
        dtLabel.Size = new Size(33, 13);
        dtLabel.TabIndex = 7;
        dtLabel.Text = "&Date:";

        datePicker.CustomFormat = "MMMM dd, yyyy";
        datePicker.Format = DateTimePickerFormat.Short;
        datePicker.Location = new Point(88, 24);
        datePicker.Name = "datePicker";
        datePicker.RightToLeft = System.Windows.Forms.RightToLeft.No;
        datePicker.Size = new Size(119, 20);
        datePicker.TabIndex = 1;

        dateTimeGroupBox.Controls.Add(timePicker);
        dateTimeGroupBox.Controls.Add(timeLabel);
        dateTimeGroupBox.Controls.Add(datePicker);
        dateTimeGroupBox.Controls.Add(dtLabel);
        dateTimeGroupBox.Location = new Point(0, 0);
        dateTimeGroupBox.Name = "pdtGroupBox";
        dateTimeGroupBox.Size = new Size(231, 91);
        dateTimeGroupBox.TabIndex = 9;
        dateTimeGroupBox.TabStop = false;
        dateTimeGroupBox.Text = "Date:";

        timePicker.CustomFormat = "hh:mm tt";
        timePicker.Format = DateTimePickerFormat.Custom;
        timePicker.Location = new Point(88, 50);
        timePicker.Name = "timePicker";
        timePicker.RightToLeft = System.Windows.Forms.RightToLeft.No;
        timePicker.ShowUpDown = true;
        timePicker.Size = new Size(119, 20);
        timePicker.TabIndex = 2;

        timeLabel.AutoSize = true;
        timeLabel.Location = new Point(15, 54);
        timeLabel.Name = "timeLabel";
        timeLabel.Size = new Size(33, 13);
        timeLabel.TabIndex = 9;
        timeLabel.Text = "Time:";

        pressureGroupBox.Controls.Add(diaNum);
        pressureGroupBox.Controls.Add(sysNum);
        pressureGroupBox.Controls.Add(pressureLabel);
        pressureGroupBox.Controls.Add(diaLabel);
        pressureGroupBox.Location = new Point(237, 0);
        pressureGroupBox.Name = "pressureGroupBox";
        pressureGroupBox.Size = new Size(231, 91);
        pressureGroupBox.TabIndex = 10;
        pressureGroupBox.TabStop = false;
        pressureGroupBox.Text = "Pressure:";

        diaNum.DecimalPlaces = 0;
        diaNum.Increment = new decimal(new int[] {
            10,
            0,
            0,
            65536});
        diaNum.Location = new Point(88, 50);
        diaNum.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
        diaNum.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
        diaNum.Name = "diaNum";
        diaNum.Size = new Size(119, 20);
        diaNum.TabIndex = 4;
        diaNum.Text = "Diastolic Number";
        diaNum.Value = 80;

        // 
        // sysNum
        // 
        sysNum.DecimalPlaces = 0;
        sysNum.Increment = new decimal(new int[] {
            10,
            0,
            0,
            65536});
        sysNum.Location = new System.Drawing.Point(88, 24);
        sysNum.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
        sysNum.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
        sysNum.Name = "sysNum";
        sysNum.Size = new System.Drawing.Size(119, 20);
        sysNum.TabIndex = 3;
        sysNum.Text = "Systolic Number";
        sysNum.Value = 120;

        // 
        // pressureLabel
        // 
        pressureLabel.AutoSize = true;
        pressureLabel.Location = new Point(15, 54);
        pressureLabel.Name = StringResources.GetString(332922064);
        pressureLabel.Size = new Size(50, 13);
        pressureLabel.TabIndex = 12;
        pressureLabel.Text = StringResources.GetString(332917114);

        // 
        // notesTextBox
        // 
        notesTextBox.Location = new System.Drawing.Point(12, 33);
        notesTextBox.MaxLength = 512;
        notesTextBox.Multiline = true;
        notesTextBox.Name = "notesTextBox";
        notesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        notesTextBox.Size = new System.Drawing.Size(213, 105);
        notesTextBox.TabIndex = 10;

        // 
        // notesLabel
        // 
        notesLabel.AutoSize = true;
        notesLabel.Location = new System.Drawing.Point(9, 17);
        notesLabel.Name = "notesLabel";
        notesLabel.Size = new System.Drawing.Size(38, 13);
        notesLabel.TabIndex = 9;
        notesLabel.Text = "&Notes:";

        // 
        // customPropsLabel
        // 
        customPropsLabel.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        customPropsLabel.Location = new System.Drawing.Point(3, 0);
        customPropsLabel.Name = "customPropsLabel";
        customPropsLabel.Size = new Size(468, 23);
        customPropsLabel.TabIndex = 12;
        customPropsLabel.Text = "Record Details";
        customPropsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        // 
        // tagsLabel
        // 
        tagsLabel.AutoSize = true;
        tagsLabel.Location = new System.Drawing.Point(239, 122);
        tagsLabel.Name = "tagsLabel";
        tagsLabel.Size = new System.Drawing.Size(53, 13);
        tagsLabel.TabIndex = 15;
        tagsLabel.Text = "&Tags:";

        // 
        // tagsTextBox
        // 
        tagsTextBox.Location = new System.Drawing.Point(237, 36);
        tagsTextBox.MaxLength = 512;
        tagsTextBox.Multiline = true;
        tagsTextBox.Name = "tagsTextBox";
        tagsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        tagsTextBox.Size = new Size(213, 75);
        tagsTextBox.TabIndex = 12;

        // 
        // tagsTextLabel
        // 
        tagsTextLabel.AutoSize = true;
        tagsTextLabel.Location = new Point(234, 17);
        tagsTextLabel.Name = StringResources.GetString(332917502);
        tagsTextLabel.Size = new Size(34, 13);
        tagsTextLabel.TabIndex = 11;
        tagsTextLabel.Text = StringResources.GetString(332917485);

        // 
        // tagsButton
        // 
        tagsButton.Location = new Point(425, 117);
        tagsButton.Name = "tagsButton";
        tagsButton.Size = new Size(25, 23);
        tagsButton.TabIndex = 14;
        tagsButton.Text = "&1";
        tagsButton.UseVisualStyleBackColor = true;
        tagsButton.Click += new System.EventHandler(tagsButton_Click);

        // 
        // tagsCombobox
        // 
        tagsCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        tagsCombobox.FormattingEnabled = true;
        tagsCombobox.Location = new Point(298, 117);
        tagsCombobox.Name = "tagsCombobox";
        tagsCombobox.Size = new Size(121, 21);
        tagsCombobox.TabIndex = 13;

        // 
        // customGroupBox
        // 
        customGroupBox.Controls.Add(tagsLabel);
        customGroupBox.Controls.Add(tagsButton);
        customGroupBox.Controls.Add(tagsCombobox);
        customGroupBox.Controls.Add(tagsTextBox);
        customGroupBox.Controls.Add(tagsTextLabel);
        customGroupBox.Controls.Add(notesTextBox);
        customGroupBox.Controls.Add(notesLabel);
        customGroupBox.Dock = DockStyle.Top;
        customGroupBox.Location = new Point(0, 222);
        customGroupBox.Name = "customGroupBox";
        customGroupBox.Size = new Size(471, 151);
        customGroupBox.TabIndex = 11;
        customGroupBox.TabStop = false;
        customGroupBox.Text = "Comments:";

        // 
        // customPropsPanel
        // 
        customPropsPanel.AutoSize = true;
        customPropsPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        customPropsPanel.Controls.Add(custom3Property);
        customPropsPanel.Controls.Add(custom2Property);
        customPropsPanel.Controls.Add(custom1Property);
        customPropsPanel.Controls.Add(weightProperty);
        customPropsPanel.Controls.Add(pulseProperty);
        customPropsPanel.Dock = DockStyle.Top;
        customPropsPanel.Location = new Point(0, 92);
        customPropsPanel.Name = "panel2";
        customPropsPanel.Size = new Size(471, 130);
        customPropsPanel.TabIndex = 16;
        customPropsPanel.TabStop = false;
        customPropsPanel.Text = "Additional Parameters:";

        // 
        // custom3Property
        // 
        custom3Property.GetTitleLabel().AutoSize = true;
        custom3Property.GetTitleLabel().Dock = DockStyle.Left;
        custom3Property.GetTitleLabel().Location = new Point(0, 0);
        custom3Property.GetTitleLabel().Name = "label1";
        custom3Property.GetTitleLabel().Size = new Size(44, 13);
        custom3Property.GetTitleLabel().TabIndex = 12;
        custom3Property.GetTitleLabel().Text = StringResources.GetString(332917649);
        custom3Property.Dock = DockStyle.Top;
        custom3Property.GetValueSpinner().DecimalPlaces = 2;
        custom3Property.GetValueSpinner().Dock = DockStyle.Right;
        custom3Property.GetValueSpinner().Increment = new decimal(new int[] {
            10,
            0,
            0,
            65536});
        custom3Property.GetValueSpinner().Location = new Point(258, 0);
        custom3Property.GetValueSpinner().Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
        custom3Property.GetValueSpinner().Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
        custom3Property.GetValueSpinner().Name = "nf";
        custom3Property.GetValueSpinner().Size = new Size(207, 20);
        custom3Property.GetValueSpinner().TabIndex = 11;
        custom3Property.GetValueSpinner().Text = "pulse number updown";
        custom3Property.GetValueSpinner().Value = new decimal(new int[] {
            0,
            0,
            0,
            65536});
        custom3Property.Location = new Point(3, 106);
        custom3Property.Name = "custom3Property";
        custom3Property.Size = new Size(465, 21);
        custom3Property.TabIndex = 4;

        // 
        // custom2Property
        // 
        custom2Property.GetTitleLabel().AutoSize = true;
        custom2Property.GetTitleLabel().Dock = DockStyle.Left;
        custom2Property.GetTitleLabel().Location = new Point(0, 0);
        custom2Property.GetTitleLabel().Name = "label1";
        custom2Property.GetTitleLabel().Size = new Size(44, 13);
        custom2Property.GetTitleLabel().TabIndex = 12;
        custom2Property.GetTitleLabel().Text = StringResources.GetString(332917649);
        custom2Property.Dock = DockStyle.Top;
        custom2Property.GetValueSpinner().DecimalPlaces = 2;
        custom2Property.GetValueSpinner().Dock = DockStyle.Right;
        custom2Property.GetValueSpinner().Increment = new decimal(new int[] {
            10,
            0,
            0,
            65536});
        custom2Property.GetValueSpinner().Location = new Point(258, 0);
        custom2Property.GetValueSpinner().Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
        custom2Property.GetValueSpinner().Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
        custom2Property.GetValueSpinner().Name = "nf";
        custom2Property.GetValueSpinner().Size = new Size(207, 20);
        custom2Property.GetValueSpinner().TabIndex = 11;
        custom2Property.GetValueSpinner().Text = "pulse number updown";
        custom2Property.GetValueSpinner().Value = new decimal(new int[] {
            0,
            0,
            0,
            65536});
        custom2Property.Location = new Point(3, 85);
        custom2Property.Name = "custom2Property";
        custom2Property.Size = new Size(465, 21);
        custom2Property.TabIndex = 3;

        // 
        // custom1Property
        // 
        custom1Property.GetTitleLabel().AutoSize = true;
        custom1Property.GetTitleLabel().Dock = DockStyle.Left;
        custom1Property.GetTitleLabel().Location = new Point(0, 0);
        custom1Property.GetTitleLabel().Name = "label1";
        custom1Property.GetTitleLabel().Size = new Size(44, 13);
        custom1Property.GetTitleLabel().TabIndex = 12;
        custom1Property.GetTitleLabel().Text = StringResources.GetString(332917649);
        custom1Property.Dock = DockStyle.Top;
        custom1Property.GetValueSpinner().DecimalPlaces = 2;
        custom1Property.GetValueSpinner().Dock = DockStyle.Right;
        custom1Property.GetValueSpinner().Increment = new decimal(new int[] {
            10,
            0,
            0,
            65536});
        custom1Property.GetValueSpinner().Location = new Point(258, 0);
        custom1Property.GetValueSpinner().Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
        custom1Property.GetValueSpinner().Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
        custom1Property.GetValueSpinner().Name = "nf";
        custom1Property.GetValueSpinner().Size = new Size(207, 20);
        custom1Property.GetValueSpinner().TabIndex = 11;
        custom1Property.GetValueSpinner().Text = "pulse number updown";
        custom1Property.GetValueSpinner().Value = new decimal(new int[] {
            0,
            0,
            0,
            65536});
        custom1Property.Location = new Point(3, 64);
        custom1Property.Name = "custom1Property";
        custom1Property.Size = new Size(465, 21);
        custom1Property.TabIndex = 2;

        // 
        // weightProperty
        // 
        weightProperty.GetTitleLabel().AutoSize = true;
        weightProperty.GetTitleLabel().Dock = DockStyle.Left;
        weightProperty.GetTitleLabel().Location = new Point(0, 0);
        weightProperty.GetTitleLabel().Name = "label1";
        weightProperty.GetTitleLabel().Size = new Size(44, 13);
        weightProperty.GetTitleLabel().TabIndex = 12;
        weightProperty.GetTitleLabel().Text = StringResources.GetString(332917649);
        weightProperty.Dock = DockStyle.Top;
        weightProperty.GetValueSpinner().DecimalPlaces = 2;
        weightProperty.GetValueSpinner().Dock = DockStyle.Right;
        weightProperty.GetValueSpinner().Increment = new decimal(new int[] {
            10,
            0,
            0,
            65536});
        weightProperty.GetValueSpinner().Location = new Point(258, 0);
        weightProperty.GetValueSpinner().Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
        weightProperty.GetValueSpinner().Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
        weightProperty.GetValueSpinner().Name = "nf";
        weightProperty.GetValueSpinner().Size = new Size(207, 20);
        weightProperty.GetValueSpinner().TabIndex = 11;
        weightProperty.GetValueSpinner().Text = "pulse number updown";
        weightProperty.GetValueSpinner().Value = new decimal(new int[] {
            0,
            0,
            0,
            65536});
        weightProperty.Location = new Point(3, 40);
        weightProperty.Name = "weightProperty";
        weightProperty.Size = new Size(465, 24);
        weightProperty.TabIndex = 1;

        // 
        // pulseProperty
        // 
        pulseProperty.GetTitleLabel().AutoSize = true;
        pulseProperty.GetTitleLabel().Dock = DockStyle.Left;
        pulseProperty.GetTitleLabel().Location = new Point(0, 0);
        pulseProperty.GetTitleLabel().Name = "label1";
        pulseProperty.GetTitleLabel().Size = new Size(36, 13);
        pulseProperty.GetTitleLabel().TabIndex = 12;
        pulseProperty.GetTitleLabel().Text = "Pulse";
        pulseProperty.Dock = DockStyle.Top;
        pulseProperty.GetValueSpinner().DecimalPlaces = 2;
        pulseProperty.GetValueSpinner().Dock = DockStyle.Right;
        pulseProperty.GetValueSpinner().Increment = new decimal(new int[] {
            10,
            0,
            0,
            65536});
        pulseProperty.GetValueSpinner().Location = new Point(258, 0);
        pulseProperty.GetValueSpinner().Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
        pulseProperty.GetValueSpinner().Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
        pulseProperty.GetValueSpinner().Name = "nf";
        pulseProperty.GetValueSpinner().Size = new Size(207, 20);
        pulseProperty.GetValueSpinner().TabIndex = 11;
        pulseProperty.GetValueSpinner().Text = "pulse number updown";
        pulseProperty.GetValueSpinner().Value = new decimal(new int[] {
            0,
            0,
            0,
            65536});
        pulseProperty.Location = new Point(3, 16);
        pulseProperty.Name = "pulseProperty";
        pulseProperty.Size = new Size(465, 24);
        pulseProperty.TabIndex = 0;

        // 
        // pressPanel
        // 
        mainControlPanel.AutoSize = true;
        mainControlPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        mainControlPanel.Controls.Add(errorLabel);
        mainControlPanel.Controls.Add(customGroupBox);
        mainControlPanel.Controls.Add(customPropsPanel);
        mainControlPanel.Controls.Add(topContainer);
        mainControlPanel.Location = new System.Drawing.Point(3, 48);
        mainControlPanel.Name = "pressPanel";
        mainControlPanel.Size = new System.Drawing.Size(471, 373);
        mainControlPanel.TabIndex = 17;

        topContainer.Controls.Add(dateTimeGroupBox);
        topContainer.Controls.Add(pressureGroupBox);
        topContainer.Dock = DockStyle.Top;
        topContainer.Location = new System.Drawing.Point(0, 0);
        topContainer.Name = "topContainer";
        topContainer.Size = new System.Drawing.Size(471, 92);
        topContainer.TabIndex = 17;

        errorLabel.Location = new System.Drawing.Point(0, 0);
        errorLabel.Name = "errorLabel";
        errorLabel.Size = new Size(468, 1);
        errorLabel.TabIndex = 18;

        customPropsTopPanel.AutoSize = true;
        customPropsTopPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        customPropsTopPanel.Location = new System.Drawing.Point(7, 7);
        customPropsTopPanel.Name = StringResources.GetString(332917560);
        customPropsTopPanel.Size = new System.Drawing.Size(0, 0);
        customPropsTopPanel.TabIndex = 18;

        okCancelPanel.Controls.Add(saveButton);
        okCancelPanel.Controls.Add(cancelButton);
        okCancelPanel.Location = new System.Drawing.Point(3, 427);
        okCancelPanel.Name = "panel1";
        okCancelPanel.Size = new System.Drawing.Size(471, 23);
        okCancelPanel.TabIndex = 18;


        container.AutoSize = true;
        container.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        container.ColumnCount = 1;
        container.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        container.Controls.Add(mainControlPanel, 0, 1);
        container.Controls.Add(customPropsLabel, 0, 0);
        container.Controls.Add(okCancelPanel, 0, 2);
        container.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
        container.Location = new System.Drawing.Point(7, 7);
        container.Name = "container";
        container.RowCount = 3;
        container.RowStyles.Add(new RowStyle(SizeType.Percent, 10.79812F));
        container.RowStyles.Add(new RowStyle(SizeType.Percent, 89.20188F));
        container.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
        container.Size = new System.Drawing.Size(477, 453);
        container.TabIndex = 19;


        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;

        ClientSize = new System.Drawing.Size(488, 463);
        Controls.Add(customPropsTopPanel);
        Controls.Add(container);

        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "RecordEditForm";
        Padding = new Padding(4);
        StartPosition = FormStartPosition.CenterParent;
        Text = "Add/Edit Record";

        pressureGroupBox.ResumeLayout(false);
        pressureGroupBox.PerformLayout();
        dateTimeGroupBox.ResumeLayout(false);
        dateTimeGroupBox.PerformLayout();
        customGroupBox.ResumeLayout(false);
        customGroupBox.PerformLayout();
        customPropsPanel.ResumeLayout(false);
        mainControlPanel.ResumeLayout(false);
        mainControlPanel.PerformLayout();
        topContainer.ResumeLayout(false);
        okCancelPanel.ResumeLayout(false);
        container.ResumeLayout(false);
        container.PerformLayout();

        ResumeLayout(false);
        PerformLayout();
    }
}
