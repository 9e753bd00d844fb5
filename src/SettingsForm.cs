/*
 * Shows the application settings in a modal dialog and writes them back only when the user
 * confirms. The constructor fills every control from the SettingsHolder singleton. The color and
 * font pickers change only this form's controls and its two font fields. OnButtonOk_Click then
 * copies every value back to SettingsHolder between BeginChanges and EndChanges. Cancel writes
 * nothing, because OnButtonOk_Click is the only code here that assigns to SettingsHolder. Each
 * chosen color lives in its button's BackColor, so the color buttons are both the editor and the
 * storage until OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using iBloodTracker.Common;

/// <summary>Form with settings of the application.</summary>
public sealed class SettingsForm : Form
{
    /// <summary>
    /// Working copies of the two fonts. The pick handlers replace them, and they reach
    /// SettingsHolder only when OK is clicked.
    /// </summary>
    private Font _userInterfaceFont;
    private Font _printingFont;

    private IContainer _components;
    private Button buttonCancel;
    private Button buttonOk;
    private TabControl tabControlSettings;
    private TabPage tabPageGeneral;
    private TabPage tabPageGraph;
    private CheckBox checkBoxBoundExtremeValues;
    private CheckBox checkBoxUseSmoothCurve;
    private Label labelCurve;
    private Label labelColors;
    private Button buttonWeightColor;
    private Button buttonSystolicColor;
    private Button buttonPulseColor;
    private Button buttonDiastolicColor;
    private CheckBox checkBoxComputeDeviationFromIdeal;
    private CheckBox checkBoxLoadLastDocumentOnStartup;
    private TabPage tabPageFonts;
    private Label labelUserInterfaceFontCaption;
    private Button buttonUserInterfaceFontPick;
    private Label labelUserInterfaceFont;
    private Button buttonPrintingFontPick;
    private Label labelPrintingFont;
    private Label labelPrintingFontCaption;
    private TabPage tabPageValues;
    private TextBox textBoxCustom3Title;
    private TextBox textBoxCustom2Title;
    private TextBox textBoxCustom1Title;
    private CheckBox checkBoxShowCustom3;
    private CheckBox checkBoxShowCustom2;
    private CheckBox checkBoxShowCustom1;
    private Label labelCustomValues;
    private CheckBox checkBoxShowWeight;
    private CheckBox checkBoxShowPulse;
    private Label labelShowValues;
    private Button buttonCustom3Color;
    private Button buttonCustom2Color;
    private Button buttonCustom1Color;

    #region Constructors

    /// <summary>Initializes a new instance of the SettingsForm class.</summary>
    public SettingsForm()
    {
        // This must run first, because every control field below is null until InitializeComponent
        // creates it.
        InitializeComponent();

        // The colors go through SetButtonColors so that each button's caption gets a readable
        // foreground against its new background.
        SetButtonColors(buttonSystolicColor, SettingsHolder.Instance.SystolicColor);
        SetButtonColors(buttonDiastolicColor, SettingsHolder.Instance.DiastolicColor);
        SetButtonColors(buttonPulseColor, SettingsHolder.Instance.PulseColor);
        SetButtonColors(buttonWeightColor, SettingsHolder.Instance.WeightColor);
        SetButtonColors(buttonCustom1Color, SettingsHolder.Instance.Custom1Color);
        SetButtonColors(buttonCustom2Color, SettingsHolder.Instance.Custom2Color);
        SetButtonColors(buttonCustom3Color, SettingsHolder.Instance.Custom3Color);

        checkBoxLoadLastDocumentOnStartup.Checked = SettingsHolder.Instance.ReopenLastDocumentOnStartup;
        checkBoxComputeDeviationFromIdeal.Checked = SettingsHolder.Instance.ComputeDeviation;
        checkBoxUseSmoothCurve.Checked = SettingsHolder.Instance.SmoothCurve;
        checkBoxBoundExtremeValues.Checked = SettingsHolder.Instance.BoundValueAxis;

        _userInterfaceFont = SettingsHolder.Instance.UserInterfaceFont;
        SetFontDescription(labelUserInterfaceFont, _userInterfaceFont);
        _printingFont = SettingsHolder.Instance.PrintingFont;
        SetFontDescription(labelPrintingFont, _printingFont);

        checkBoxShowPulse.Checked = SettingsHolder.Instance.ShowPulse;
        checkBoxShowWeight.Checked = SettingsHolder.Instance.ShowWeight;
        checkBoxShowCustom1.Checked = SettingsHolder.Instance.ShowCustom1;
        checkBoxShowCustom2.Checked = SettingsHolder.Instance.ShowCustom2;
        checkBoxShowCustom3.Checked = SettingsHolder.Instance.ShowCustom3;
        textBoxCustom1Title.Text = SettingsHolder.Instance.Custom1Title;
        textBoxCustom2Title.Text = SettingsHolder.Instance.Custom2Title;
        textBoxCustom3Title.Text = SettingsHolder.Instance.Custom3Title;
        // The custom color buttons take the stored custom titles as captions, replacing their
        // designer text. They are set only here, so typing a new title in a text box does not
        // change the caption while the form is open.
        buttonCustom1Color.Text = SettingsHolder.Instance.Custom1Title;
        buttonCustom2Color.Text = SettingsHolder.Instance.Custom2Title;
        buttonCustom3Color.Text = SettingsHolder.Instance.Custom3Title;
    }

    #endregion

    #region Event handlers

    /// <summary>
    /// One handler serves all seven color buttons. The dialog opens on the button's current
    /// BackColor, and if it is cancelled the button keeps its old color.
    /// </summary>
    private void buttonColor_Click(object sender, EventArgs e)
    {
        // The as-cast yields null for a sender that is not a Button, and the handler then does
        // nothing.
        Button button = sender as Button;
        if (button != null)
        {
            using (ColorDialog clrDialog = new ColorDialog())
            {
                clrDialog.Color = button.BackColor;
                if (DialogResult.OK == clrDialog.ShowDialog(this))
                {
                    SetButtonColors(button, clrDialog.Color);
                }
            }
        }
    }


    /// <summary>On UI font pcik click, pick the UI font for controls.</summary>
    private void On_buttonUserInterfaceFontPick_Click(object sender, EventArgs e)
    {
        // The dialog starts from the working copy. If it is cancelled, the field and the label
        // stay as they were.
        using (FontDialog dlgFont = new FontDialog())
        {
            dlgFont.Font = _userInterfaceFont;

            if (DialogResult.OK == dlgFont.ShowDialog(this))
            {
                _userInterfaceFont = dlgFont.Font;
                SetFontDescription(labelUserInterfaceFont, _userInterfaceFont);
            }
        }
    }


    /// <summary>On print font pcik click, pick the font for printing.</summary>
    private void On_buttonPrintingFontPick_Click(object sender, EventArgs e)
    {
        // Mirrors the user interface font picker, but uses _printingFont and labelPrintingFont.
        using (FontDialog dlgFont = new FontDialog())
        {
            dlgFont.Font = _printingFont;

            if (DialogResult.OK == dlgFont.ShowDialog(this))
            {
                _printingFont = dlgFont.Font;
                SetFontDescription(labelPrintingFont, _printingFont);
            }
        }
    }


    /// <summary>On OK, save all the values to the SettingsHolder singleton.</summary>
    private void OnButtonOk_Click(object sender, EventArgs e)
    {
        // Every value is assigned between BeginChanges and EndChanges, and a new setting belongs
        // inside this pair too. The form closes afterwards because buttonOk has DialogResult.OK.
        SettingsHolder.Instance.BeginChanges();
        SettingsHolder.Instance.ReopenLastDocumentOnStartup = checkBoxLoadLastDocumentOnStartup.Checked;
        SettingsHolder.Instance.ComputeDeviation = checkBoxComputeDeviationFromIdeal.Checked;
        SettingsHolder.Instance.SmoothCurve = checkBoxUseSmoothCurve.Checked;
        SettingsHolder.Instance.BoundValueAxis = checkBoxBoundExtremeValues.Checked;
        SettingsHolder.Instance.SystolicColor = buttonSystolicColor.BackColor;
        SettingsHolder.Instance.DiastolicColor = buttonDiastolicColor.BackColor;
        SettingsHolder.Instance.PulseColor = buttonPulseColor.BackColor;
        SettingsHolder.Instance.WeightColor = buttonWeightColor.BackColor;
        SettingsHolder.Instance.Custom1Color = buttonCustom1Color.BackColor;
        SettingsHolder.Instance.Custom2Color = buttonCustom2Color.BackColor;
        SettingsHolder.Instance.Custom3Color = buttonCustom3Color.BackColor;
        SettingsHolder.Instance.UserInterfaceFont = _userInterfaceFont;
        SettingsHolder.Instance.PrintingFont = _printingFont;
        SettingsHolder.Instance.ShowPulse = checkBoxShowPulse.Checked;
        SettingsHolder.Instance.ShowWeight = checkBoxShowWeight.Checked;
        SettingsHolder.Instance.ShowCustom1 = checkBoxShowCustom1.Checked;
        SettingsHolder.Instance.ShowCustom2 = checkBoxShowCustom2.Checked;
        SettingsHolder.Instance.ShowCustom3 = checkBoxShowCustom3.Checked;
        SettingsHolder.Instance.Custom1Title = textBoxCustom1Title.Text;
        SettingsHolder.Instance.Custom2Title = textBoxCustom2Title.Text;
        SettingsHolder.Instance.Custom3Title = textBoxCustom3Title.Text;
        SettingsHolder.Instance.EndChanges();
    }

    #endregion

    #region Dispose

    /// <summary>Clean up any resources being used.</summary>
    protected override void Dispose(bool disposing)
    {
        // Only the component container is disposed here. The controls are released by
        // base.Dispose.
        if (disposing && _components != null)
        {
            _components.Dispose();
        }
        base.Dispose(disposing);
    }


    /// <summary>Method to keep a value within the range of an RGB component.</summary>
    private int EnsureValidRGB(int intValue)
    {
        // Math.Abs and then % 255 keep the result in 0..254. A sum of 255 or more wraps around
        // instead of being clamped, so 277 becomes 22.
        intValue = Math.Abs(intValue);
        return intValue % 255;
    }


    /// <summary>Method to compute more friendly color for text on color button.</summary>
    private Color GetForeColorForCurrentColor(Color currentColor)
    {
        // Weighted brightness of the background, truncated to an int. For pure green (0,255,0),
        // 0.59 * 255 = 150.45, which gives 150.
        int intAvg = (int)(0.3 * currentColor.R + 0.59 * currentColor.G + 0.11 * currentColor.B);

        // The brightness is shifted by 127 and wrapped, and the same value is used for all three
        // channels, so the text is always gray. Pure green gives 150 + 127 = 277, and 277 % 255 =
        // 22, a dark gray. Pure red gives 76 + 127 = 203, a light gray.
        return Color.FromArgb(
            EnsureValidRGB(intAvg + 127),
            EnsureValidRGB(intAvg + 127),
            EnsureValidRGB(intAvg + 127));
    }


    /// <summary>Method to set both values of a button.</summary>
    private void SetButtonColors(Button button, Color color)
    {
        // BackColor is the value that OnButtonOk_Click saves. ForeColor is derived from it only to
        // keep the caption legible.
        button.BackColor = color;
        button.ForeColor = GetForeColorForCurrentColor(color);
    }


    /// <summary>Set font description into supplied label.</summary>
    private void SetFontDescription(Label label, Font f)
    {
        // Produces "Name, Style, Size" from the Font properties, for example "Arial, Bold, 10".
        label.Text = string.Format("{0}, {1}, {2}", f.Name, f.Style, f.Size);
    }

    #endregion

    #region Designer

    /// <summary>
    /// Builds and lays out all the controls, with each layout suspended while children are added
    /// and resumed at the end. Control names and captions come from StringResources by numeric id.
    /// Click handlers are wired only to OK, the two font pick buttons and the seven color buttons.
    /// Cancel closes the dialog through its DialogResult and the form's CancelButton.
    /// </summary>
    private void InitializeComponent()
    {
        this.buttonCancel = new Button();
        this.buttonOk = new Button();
        this.tabControlSettings = new TabControl();
        this.tabPageGeneral = new TabPage();
        this.checkBoxComputeDeviationFromIdeal = new CheckBox();
        this.checkBoxLoadLastDocumentOnStartup = new CheckBox();
        this.tabPageValues = new TabPage();
        this.textBoxCustom3Title = new TextBox();
        this.textBoxCustom2Title = new TextBox();
        this.textBoxCustom1Title = new TextBox();
        this.checkBoxShowCustom3 = new CheckBox();
        this.checkBoxShowCustom2 = new CheckBox();
        this.checkBoxShowCustom1 = new CheckBox();
        this.labelCustomValues = new Label();
        this.checkBoxShowWeight = new CheckBox();
        this.checkBoxShowPulse = new CheckBox();
        this.labelShowValues = new Label();
        this.tabPageFonts = new TabPage();
        this.buttonPrintingFontPick = new Button();
        this.labelPrintingFont = new Label();
        this.labelPrintingFontCaption = new Label();
        this.labelUserInterfaceFont = new Label();
        this.buttonUserInterfaceFontPick = new Button();
        this.labelUserInterfaceFontCaption = new Label();
        this.tabPageGraph = new TabPage();
        this.buttonCustom3Color = new Button();
        this.buttonCustom2Color = new Button();
        this.buttonCustom1Color = new Button();
        this.checkBoxBoundExtremeValues = new CheckBox();
        this.checkBoxUseSmoothCurve = new CheckBox();
        this.labelCurve = new Label();
        this.labelColors = new Label();
        this.buttonWeightColor = new Button();
        this.buttonSystolicColor = new Button();
        this.buttonPulseColor = new Button();
        this.buttonDiastolicColor = new Button();
        this.tabControlSettings.SuspendLayout();
        this.tabPageGeneral.SuspendLayout();
        this.tabPageValues.SuspendLayout();
        this.tabPageFonts.SuspendLayout();
        this.tabPageGraph.SuspendLayout();
        this.SuspendLayout();
        //
        // buttonCancel
        //
        this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.buttonCancel.DialogResult = DialogResult.Cancel;
        this.buttonCancel.Location = new Point(297, 211);
        this.buttonCancel.Name = StringResources.GetString(332922268);
        this.buttonCancel.Size = new Size(75, 23);
        this.buttonCancel.TabIndex = 3;
        this.buttonCancel.Text = StringResources.GetString(332920059);
        this.buttonCancel.UseVisualStyleBackColor = true;
        //
        // buttonOk
        //
        this.buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.buttonOk.DialogResult = DialogResult.OK;
        this.buttonOk.Location = new Point(216, 211);
        this.buttonOk.Name = StringResources.GetString(332922249);
        this.buttonOk.Size = new Size(75, 23);
        this.buttonOk.TabIndex = 4;
        this.buttonOk.Text = StringResources.GetString(332922302);
        this.buttonOk.UseVisualStyleBackColor = true;
        this.buttonOk.Click += new EventHandler(this.OnButtonOk_Click);
        //
        // tabControlSettings
        //
        this.tabControlSettings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.tabControlSettings.Controls.Add(this.tabPageGeneral);
        this.tabControlSettings.Controls.Add(this.tabPageValues);
        this.tabControlSettings.Controls.Add(this.tabPageFonts);
        this.tabControlSettings.Controls.Add(this.tabPageGraph);
        this.tabControlSettings.Location = new Point(12, 12);
        this.tabControlSettings.Name = StringResources.GetString(332915947);
        this.tabControlSettings.SelectedIndex = 0;
        this.tabControlSettings.Size = new Size(364, 193);
        this.tabControlSettings.TabIndex = 5;
        //
        // tabPageGeneral
        //
        this.tabPageGeneral.Controls.Add(this.checkBoxComputeDeviationFromIdeal);
        this.tabPageGeneral.Controls.Add(this.checkBoxLoadLastDocumentOnStartup);
        this.tabPageGeneral.Location = new Point(4, 22);
        this.tabPageGeneral.Name = StringResources.GetString(332911004);
        this.tabPageGeneral.Padding = new Padding(3);
        this.tabPageGeneral.Size = new Size(356, 167);
        this.tabPageGeneral.TabIndex = 0;
        this.tabPageGeneral.Text = StringResources.GetString(332910991);
        this.tabPageGeneral.UseVisualStyleBackColor = true;
        //
        // checkBoxComputeDeviationFromIdeal
        //
        this.checkBoxComputeDeviationFromIdeal.AutoSize = true;
        this.checkBoxComputeDeviationFromIdeal.Location = new Point(6, 29);
        this.checkBoxComputeDeviationFromIdeal.Name = StringResources.GetString(332911037);
        this.checkBoxComputeDeviationFromIdeal.Size = new Size(176, 17);
        this.checkBoxComputeDeviationFromIdeal.TabIndex = 1;
        this.checkBoxComputeDeviationFromIdeal.Text = StringResources.GetString(332911018);
        this.checkBoxComputeDeviationFromIdeal.UseVisualStyleBackColor = true;
        //
        // checkBoxLoadLastDocumentOnStartup
        //
        this.checkBoxLoadLastDocumentOnStartup.AutoSize = true;
        this.checkBoxLoadLastDocumentOnStartup.Location = new Point(6, 6);
        this.checkBoxLoadLastDocumentOnStartup.Name = StringResources.GetString(332911041);
        this.checkBoxLoadLastDocumentOnStartup.Size = new Size(183, 17);
        this.checkBoxLoadLastDocumentOnStartup.TabIndex = 0;
        this.checkBoxLoadLastDocumentOnStartup.Text = StringResources.GetString(332911077);
        this.checkBoxLoadLastDocumentOnStartup.UseVisualStyleBackColor = true;
        //
        // tabPageValues
        //
        this.tabPageValues.Controls.Add(this.textBoxCustom3Title);
        this.tabPageValues.Controls.Add(this.textBoxCustom2Title);
        this.tabPageValues.Controls.Add(this.textBoxCustom1Title);
        this.tabPageValues.Controls.Add(this.checkBoxShowCustom3);
        this.tabPageValues.Controls.Add(this.checkBoxShowCustom2);
        this.tabPageValues.Controls.Add(this.checkBoxShowCustom1);
        this.tabPageValues.Controls.Add(this.labelCustomValues);
        this.tabPageValues.Controls.Add(this.checkBoxShowWeight);
        this.tabPageValues.Controls.Add(this.checkBoxShowPulse);
        this.tabPageValues.Controls.Add(this.labelShowValues);
        this.tabPageValues.Location = new Point(4, 22);
        this.tabPageValues.Name = StringResources.GetString(332910851);
        this.tabPageValues.Size = new Size(356, 167);
        this.tabPageValues.TabIndex = 3;
        this.tabPageValues.Text = StringResources.GetString(332910898);
        this.tabPageValues.UseVisualStyleBackColor = true;
        //
        // textBoxCustom3Title
        //
        this.textBoxCustom3Title.Location = new Point(156, 105);
        this.textBoxCustom3Title.Name = StringResources.GetString(332910880);
        this.textBoxCustom3Title.Size = new Size(100, 20);
        this.textBoxCustom3Title.TabIndex = 9;
        this.textBoxCustom3Title.Text = StringResources.GetString(332922837);
        //
        // textBoxCustom2Title
        //
        this.textBoxCustom2Title.Location = new Point(156, 79);
        this.textBoxCustom2Title.Name = StringResources.GetString(332910931);
        this.textBoxCustom2Title.Size = new Size(100, 20);
        this.textBoxCustom2Title.TabIndex = 8;
        this.textBoxCustom2Title.Text = StringResources.GetString(332922811);
        //
        // textBoxCustom1Title
        //
        this.textBoxCustom1Title.Location = new Point(156, 53);
        this.textBoxCustom1Title.Name = StringResources.GetString(332910914);
        this.textBoxCustom1Title.Size = new Size(100, 20);
        this.textBoxCustom1Title.TabIndex = 7;
        this.textBoxCustom1Title.Text = StringResources.GetString(332922777);
        //
        // checkBoxShowCustom3
        //
        this.checkBoxShowCustom3.AutoSize = true;
        this.checkBoxShowCustom3.Location = new Point(135, 108);
        this.checkBoxShowCustom3.Name = StringResources.GetString(332910957);
        this.checkBoxShowCustom3.Size = new Size(15, 14);
        this.checkBoxShowCustom3.TabIndex = 6;
        this.checkBoxShowCustom3.UseVisualStyleBackColor = true;
        //
        // checkBoxShowCustom2
        //
        this.checkBoxShowCustom2.AutoSize = true;
        this.checkBoxShowCustom2.Location = new Point(135, 82);
        this.checkBoxShowCustom2.Name = StringResources.GetString(332911260);
        this.checkBoxShowCustom2.Size = new Size(15, 14);
        this.checkBoxShowCustom2.TabIndex = 5;
        this.checkBoxShowCustom2.UseVisualStyleBackColor = true;
        //
        // checkBoxShowCustom1
        //
        this.checkBoxShowCustom1.AutoSize = true;
        this.checkBoxShowCustom1.Location = new Point(135, 56);
        this.checkBoxShowCustom1.Name = StringResources.GetString(332911247);
        this.checkBoxShowCustom1.Size = new Size(15, 14);
        this.checkBoxShowCustom1.TabIndex = 4;
        this.checkBoxShowCustom1.UseVisualStyleBackColor = true;
        //
        // labelCustomValues
        //
        this.labelCustomValues.AutoSize = true;
        this.labelCustomValues.Location = new Point(13, 53);
        this.labelCustomValues.Name = StringResources.GetString(332917270);
        this.labelCustomValues.Size = new Size(116, 13);
        this.labelCustomValues.TabIndex = 3;
        this.labelCustomValues.Text = StringResources.GetString(332911294);
        //
        // checkBoxShowWeight
        //
        this.checkBoxShowWeight.AutoSize = true;
        this.checkBoxShowWeight.Location = new Point(135, 29);
        this.checkBoxShowWeight.Name = StringResources.GetString(332911267);
        this.checkBoxShowWeight.Size = new Size(60, 17);
        this.checkBoxShowWeight.TabIndex = 2;
        this.checkBoxShowWeight.Text = StringResources.GetString(332922489);
        this.checkBoxShowWeight.UseVisualStyleBackColor = true;
        //
        // checkBoxShowPulse
        //
        this.checkBoxShowPulse.AutoSize = true;
        this.checkBoxShowPulse.Location = new Point(135, 6);
        this.checkBoxShowPulse.Name = StringResources.GetString(332911315);
        this.checkBoxShowPulse.Size = new Size(52, 17);
        this.checkBoxShowPulse.TabIndex = 1;
        this.checkBoxShowPulse.Text = StringResources.GetString(332922459);
        this.checkBoxShowPulse.UseVisualStyleBackColor = true;
        //
        // labelShowValues
        //
        this.labelShowValues.AutoSize = true;
        this.labelShowValues.Location = new Point(6, 6);
        this.labelShowValues.Name = StringResources.GetString(332917304);
        this.labelShowValues.Size = new Size(123, 13);
        this.labelShowValues.TabIndex = 0;
        this.labelShowValues.Text = StringResources.GetString(332911296);
        //
        // tabPageFonts
        //
        this.tabPageFonts.Controls.Add(this.buttonPrintingFontPick);
        this.tabPageFonts.Controls.Add(this.labelPrintingFont);
        this.tabPageFonts.Controls.Add(this.labelPrintingFontCaption);
        this.tabPageFonts.Controls.Add(this.labelUserInterfaceFont);
        this.tabPageFonts.Controls.Add(this.buttonUserInterfaceFontPick);
        this.tabPageFonts.Controls.Add(this.labelUserInterfaceFontCaption);
        this.tabPageFonts.Location = new Point(4, 22);
        this.tabPageFonts.Name = StringResources.GetString(332911335);
        this.tabPageFonts.Size = new Size(356, 167);
        this.tabPageFonts.TabIndex = 2;
        this.tabPageFonts.Text = StringResources.GetString(332911124);
        this.tabPageFonts.UseVisualStyleBackColor = true;
        //
        // buttonPrintingFontPick
        //
        this.buttonPrintingFontPick.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.buttonPrintingFontPick.Location = new Point(320, 26);
        this.buttonPrintingFontPick.Name = StringResources.GetString(332911112);
        this.buttonPrintingFontPick.Size = new Size(30, 23);
        this.buttonPrintingFontPick.TabIndex = 5;
        this.buttonPrintingFontPick.Text = StringResources.GetString(332911158);
        this.buttonPrintingFontPick.UseVisualStyleBackColor = true;
        this.buttonPrintingFontPick.Click += new EventHandler(this.On_buttonPrintingFontPick_Click);
        //
        // labelPrintingFont
        //
        this.labelPrintingFont.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.labelPrintingFont.Location = new Point(85, 31);
        this.labelPrintingFont.Name = StringResources.GetString(332911144);
        this.labelPrintingFont.Size = new Size(229, 13);
        this.labelPrintingFont.TabIndex = 4;
        //
        // labelPrintingFontCaption
        //
        this.labelPrintingFontCaption.AutoSize = true;
        this.labelPrintingFontCaption.Location = new Point(3, 31);
        this.labelPrintingFontCaption.Name = StringResources.GetString(332917237);
        this.labelPrintingFontCaption.Size = new Size(66, 13);
        this.labelPrintingFontCaption.TabIndex = 3;
        this.labelPrintingFontCaption.Text = StringResources.GetString(332911190);
        //
        // labelUserInterfaceFont
        //
        this.labelUserInterfaceFont.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.labelUserInterfaceFont.Location = new Point(85, 8);
        this.labelUserInterfaceFont.Name = StringResources.GetString(332911229);
        this.labelUserInterfaceFont.Size = new Size(229, 13);
        this.labelUserInterfaceFont.TabIndex = 2;
        //
        // buttonUserInterfaceFontPick
        //
        this.buttonUserInterfaceFontPick.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.buttonUserInterfaceFontPick.Location = new Point(320, 3);
        this.buttonUserInterfaceFontPick.Name = StringResources.GetString(332911211);
        this.buttonUserInterfaceFontPick.Size = new Size(30, 23);
        this.buttonUserInterfaceFontPick.TabIndex = 1;
        this.buttonUserInterfaceFontPick.Text = StringResources.GetString(332911158);
        this.buttonUserInterfaceFontPick.UseVisualStyleBackColor = true;
        this.buttonUserInterfaceFontPick.Click += new EventHandler(this.On_buttonUserInterfaceFontPick_Click);
        //
        // labelUserInterfaceFontCaption
        //
        this.labelUserInterfaceFontCaption.AutoSize = true;
        this.labelUserInterfaceFontCaption.Location = new Point(3, 8);
        this.labelUserInterfaceFontCaption.Name = StringResources.GetString(332921898);
        this.labelUserInterfaceFontCaption.Size = new Size(76, 13);
        this.labelUserInterfaceFontCaption.TabIndex = 0;
        this.labelUserInterfaceFontCaption.Text = StringResources.GetString(332911511);
        //
        // tabPageGraph
        //
        this.tabPageGraph.Controls.Add(this.buttonCustom3Color);
        this.tabPageGraph.Controls.Add(this.buttonCustom2Color);
        this.tabPageGraph.Controls.Add(this.buttonCustom1Color);
        this.tabPageGraph.Controls.Add(this.checkBoxBoundExtremeValues);
        this.tabPageGraph.Controls.Add(this.checkBoxUseSmoothCurve);
        this.tabPageGraph.Controls.Add(this.labelCurve);
        this.tabPageGraph.Controls.Add(this.labelColors);
        this.tabPageGraph.Controls.Add(this.buttonWeightColor);
        this.tabPageGraph.Controls.Add(this.buttonSystolicColor);
        this.tabPageGraph.Controls.Add(this.buttonPulseColor);
        this.tabPageGraph.Controls.Add(this.buttonDiastolicColor);
        this.tabPageGraph.Location = new Point(4, 22);
        this.tabPageGraph.Name = StringResources.GetString(332911490);
        this.tabPageGraph.Padding = new Padding(3);
        this.tabPageGraph.Size = new Size(356, 167);
        this.tabPageGraph.TabIndex = 1;
        this.tabPageGraph.Text = StringResources.GetString(332915784);
        this.tabPageGraph.UseVisualStyleBackColor = true;
        //
        // buttonCustom3Color
        //
        this.buttonCustom3Color.FlatStyle = FlatStyle.Flat;
        this.buttonCustom3Color.Location = new Point(179, 130);
        this.buttonCustom3Color.Name = StringResources.GetString(332911539);
        this.buttonCustom3Color.Size = new Size(82, 23);
        this.buttonCustom3Color.TabIndex = 10;
        this.buttonCustom3Color.Text = StringResources.GetString(332922587);
        this.buttonCustom3Color.UseVisualStyleBackColor = true;
        this.buttonCustom3Color.Click += new EventHandler(this.buttonColor_Click);
        //
        // buttonCustom2Color
        //
        this.buttonCustom2Color.FlatStyle = FlatStyle.Flat;
        this.buttonCustom2Color.Location = new Point(91, 130);
        this.buttonCustom2Color.Name = StringResources.GetString(332911583);
        this.buttonCustom2Color.Size = new Size(82, 23);
        this.buttonCustom2Color.TabIndex = 9;
        this.buttonCustom2Color.Text = StringResources.GetString(332922587);
        this.buttonCustom2Color.UseVisualStyleBackColor = true;
        this.buttonCustom2Color.Click += new EventHandler(this.buttonColor_Click);
        //
        // buttonCustom1Color
        //
        this.buttonCustom1Color.FlatStyle = FlatStyle.Flat;
        this.buttonCustom1Color.Location = new Point(3, 130);
        this.buttonCustom1Color.Name = StringResources.GetString(332911563);
        this.buttonCustom1Color.Size = new Size(82, 23);
        this.buttonCustom1Color.TabIndex = 8;
        this.buttonCustom1Color.Text = StringResources.GetString(332922587);
        this.buttonCustom1Color.UseVisualStyleBackColor = true;
        this.buttonCustom1Color.Click += new EventHandler(this.buttonColor_Click);
        //
        // checkBoxBoundExtremeValues
        //
        this.checkBoxBoundExtremeValues.AutoSize = true;
        this.checkBoxBoundExtremeValues.Location = new Point(9, 51);
        this.checkBoxBoundExtremeValues.Name = StringResources.GetString(332911607);
        this.checkBoxBoundExtremeValues.Size = new Size(183, 17);
        this.checkBoxBoundExtremeValues.TabIndex = 7;
        this.checkBoxBoundExtremeValues.Text = StringResources.GetString(332911391);
        this.checkBoxBoundExtremeValues.UseVisualStyleBackColor = true;
        //
        // checkBoxUseSmoothCurve
        //
        this.checkBoxUseSmoothCurve.AutoSize = true;
        this.checkBoxUseSmoothCurve.Location = new Point(9, 28);
        this.checkBoxUseSmoothCurve.Name = StringResources.GetString(332911415);
        this.checkBoxUseSmoothCurve.Size = new Size(92, 17);
        this.checkBoxUseSmoothCurve.TabIndex = 6;
        this.checkBoxUseSmoothCurve.Text = StringResources.GetString(332911396);
        this.checkBoxUseSmoothCurve.UseVisualStyleBackColor = true;
        //
        // labelCurve
        //
        this.labelCurve.AutoSize = true;
        this.labelCurve.Location = new Point(6, 12);
        this.labelCurve.Name = StringResources.GetString(332921861);
        this.labelCurve.Size = new Size(59, 13);
        this.labelCurve.TabIndex = 5;
        this.labelCurve.Text = StringResources.GetString(332911441);
        //
        // labelColors
        //
        this.labelColors.AutoSize = true;
        this.labelColors.Location = new Point(3, 85);
        this.labelColors.Name = StringResources.GetString(332922064);
        this.labelColors.Size = new Size(94, 13);
        this.labelColors.TabIndex = 4;
        this.labelColors.Text = StringResources.GetString(332911424);
        //
        // buttonWeightColor
        //
        this.buttonWeightColor.FlatStyle = FlatStyle.Flat;
        this.buttonWeightColor.Location = new Point(91, 101);
        this.buttonWeightColor.Name = StringResources.GetString(332911467);
        this.buttonWeightColor.Size = new Size(82, 23);
        this.buttonWeightColor.TabIndex = 3;
        this.buttonWeightColor.Text = StringResources.GetString(332922615);
        this.buttonWeightColor.UseVisualStyleBackColor = true;
        this.buttonWeightColor.Click += new EventHandler(this.buttonColor_Click);
        //
        // buttonSystolicColor
        //
        this.buttonSystolicColor.FlatStyle = FlatStyle.Flat;
        this.buttonSystolicColor.Location = new Point(3, 101);
        this.buttonSystolicColor.Name = StringResources.GetString(332913812);
        this.buttonSystolicColor.Size = new Size(82, 23);
        this.buttonSystolicColor.TabIndex = 0;
        this.buttonSystolicColor.Text = StringResources.GetString(332922587);
        this.buttonSystolicColor.UseVisualStyleBackColor = true;
        this.buttonSystolicColor.Click += new EventHandler(this.buttonColor_Click);
        //
        // buttonPulseColor
        //
        this.buttonPulseColor.FlatStyle = FlatStyle.Flat;
        this.buttonPulseColor.Location = new Point(267, 101);
        this.buttonPulseColor.Name = StringResources.GetString(332913795);
        this.buttonPulseColor.Size = new Size(82, 23);
        this.buttonPulseColor.TabIndex = 2;
        this.buttonPulseColor.Text = StringResources.GetString(332922489);
        this.buttonPulseColor.UseVisualStyleBackColor = true;
        this.buttonPulseColor.Click += new EventHandler(this.buttonColor_Click);
        //
        // buttonDiastolicColor
        //
        this.buttonDiastolicColor.FlatStyle = FlatStyle.Flat;
        this.buttonDiastolicColor.Location = new Point(179, 101);
        this.buttonDiastolicColor.Name = StringResources.GetString(332913837);
        this.buttonDiastolicColor.Size = new Size(82, 23);
        this.buttonDiastolicColor.TabIndex = 1;
        this.buttonDiastolicColor.Text = StringResources.GetString(332922459);
        this.buttonDiastolicColor.UseVisualStyleBackColor = true;
        this.buttonDiastolicColor.Click += new EventHandler(this.buttonColor_Click);
        //
        // SettingsForm
        //
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new Size(385, 242);
        this.Controls.Add(this.tabControlSettings);
        this.Controls.Add(this.buttonOk);
        this.Controls.Add(this.buttonCancel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResources.GetString(332913883);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringResources.GetString(332912488);
        this.tabControlSettings.ResumeLayout(false);
        this.tabPageGeneral.ResumeLayout(false);
        this.tabPageGeneral.PerformLayout();
        this.tabPageValues.ResumeLayout(false);
        this.tabPageValues.PerformLayout();
        this.tabPageFonts.ResumeLayout(false);
        this.tabPageFonts.PerformLayout();
        this.tabPageGraph.ResumeLayout(false);
        this.tabPageGraph.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion
}
