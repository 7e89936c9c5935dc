/*
 * Gathers an HL7 path, a value expression and a filter condition in a floating dock view, and when
 * the action button is pressed queues one enabled MessageTransformTask over the assigned message
 * collection, then closes with OK. The action button is re-checked whenever the path editor or the
 * condition changes, so Messages should be assigned before editing begins. SearchHandler is the
 * view's Host: between calls it keeps the last query text, the source collection and the result
 * index, so repeated next or previous searches step through messages, and it also reads the value
 * at the currently resolved path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZensaLor.Common.Controls;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using WeifenLuo.WinFormsUI.Docking;

/// <summary>
///     Provides methods for finding messages and message content
/// </summary>
internal sealed class FindDialog : DockableView
{
    private readonly SearchHandler _messageFinder;
    /// <summary>
    /// Null until Messages is set; while null, the enable check keeps the action button off.
    /// </summary>
    private MessageCollection _messages;

    /// <summary>
    /// Owns the tooltip component and is disposed in Dispose.
    /// </summary>
    private IContainer components;
    private Button btnFind;
    private ToolTip toolTip;
    private Panel panelButtons;
    private Panel panelMain;
    private Button buttonCancel;
    private TableLayoutPanel tableLayoutButtons;
    private TableLayoutPanel tableLayoutMain;
    private PathEditor hl7PathExpression;
    private CheckBox checkLiteral;
    private Label labelExpression;
    private Button helpButton;
    private ExpressionTextBox expressionTextBox;
    private ExpressionTextBox conditionTextBox;

    /// <summary>
    ///     Initializes a new instance of the <see cref="FindDialog" /> class.
    /// </summary>
    /// <param name="context">The application context.</param>
    public FindDialog(AppContext context)
        : base(context, null)
    {
        InitializeComponent();
        // Created after InitializeComponent; the handler keeps this form so it can close it after
        // a find-all search.
        _messageFinder = new SearchHandler(this);
    }

    #region Events

    /// <summary>
    ///     Prepares the dialog before it is shown.
    /// </summary>
    protected override void OnBeforeShown()
    {
        base.OnBeforeShown();

        // Set the transparency key to magenta
        TransparencyKey = Color.Magenta;

        TabIcon = ZensaLor.Properties.Resources.Find_16x16;

        RegisterShortcut(Keys.Escape, Close);
        // Overrides the multi-editor setting from InitializeComponent and routes path edits into
        // the same enable check as the condition.
        hl7PathExpression.IsMultiEditor = false;
        hl7PathExpression.EditorChanged += textBox_TextChanged;

        // The value box starts with no validation, no default and no error icon;
        // checkLiteral_CheckedChanged switches validation and the icon from then on.
        expressionTextBox.ShouldValidateExpression = false;
        expressionTextBox.ExpressionEvaluator.DefaultExpression = string.Empty;
        expressionTextBox.ShowErrorProvider = false;
        expressionTextBox.ExpectCondition = false;

        // The condition is case-insensitive, and its default expression "1=1" is one that always
        // holds.
        conditionTextBox.ExpressionChanged += conditionTextBox_ExpressionChanged;
        conditionTextBox.ExpressionEvaluator.IsCondition = true;
        conditionTextBox.ExpressionEvaluator.CaseSensitive = false;
        conditionTextBox.ExpectCondition = true;
        conditionTextBox.ExpressionEvaluator.DefaultExpression = "1=1";

        hl7PathExpression.Select();

        // Validating here sets ValidationError before any enable check reads it.
        conditionTextBox.ValidateExpression();

        // Stays Cancel unless OnTransform runs, so closing by Escape or the frame reports Cancel.
        DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    ///     Handles the EditorChanged event of the hl7PathExpression control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void textBox_TextChanged(object sender, EventArgs e)
    {
        conditionTextBox_ExpressionChanged(sender, e);
    }

    /// <summary>
    ///     Handles the ExpressionChanged event of the conditionTextBox control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void conditionTextBox_ExpressionChanged(object sender, EventArgs e)
    {
        // All five tests must pass, so a segment-only path or an empty path keeps the button off
        // even with loaded messages and a valid condition.
        btnFind.Enabled = _messages != null && conditionTextBox.ExpressionEvaluator.ValidationError == null && hl7PathExpression.ShouldAllowSearch &&
                          !hl7PathExpression.FindHl7Path.IsSegmentPath && !hl7PathExpression.FindHl7Path.IsEmpty();
    }

    #endregion

    #region Properties
    #region Model
    /// <summary>
    ///     Gets or sets the messages.
    /// </summary>
    internal MessageCollection Messages
    {
        get { return _messages; }
        set { _messages = value; }
    }

    /// <summary>
    ///     Gets or sets the text.
    /// </summary>
    internal string PathText
    {
        get { return hl7PathExpression.Text; }
        set { hl7PathExpression.Text = value; }
    }


    /// <summary>
    ///     Gets or sets the selection.
    /// </summary>
    public HL7Path Path
    {
        get { return hl7PathExpression.FindHl7Path; }
        set { hl7PathExpression.FindHl7Path = value; }
    }
    #endregion

    /// <summary>
    ///     Gets the handler that serves this view.
    /// </summary>
    public override ConfigurableBase Host
    {
        get { return _messageFinder; }
    }

    /// <summary>
    ///     Handles the Click event of the buttonCancel control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void buttonCancel_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    /// <summary>
    ///     Handles the Click event of the btnFind control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void OnTransform(object sender, EventArgs e)
    {
        // The transform takes the editor's path string and the raw condition text, and it is
        // always enabled.
        var transform = new TransformItem {Path = hl7PathExpression.HL7Path, Condition = conditionTextBox.Expression, Enabled = true};
        // In literal mode the text is wrapped in double quotes with each inner quote doubled, so
        // say "hi" becomes "say ""hi""" and is treated as a string constant; otherwise the text is
        // passed on as an expression.
        transform.Expression = !checkLiteral.Checked ? expressionTextBox.Expression : string.Format("\"{0}\"", expressionTextBox.Text.Replace("\"", "\"\""));

        // The task goes to the workspace executor, and the dialog closes with OK without waiting
        // for or checking its outcome.
        var lt = new MessageTransformTask(Workspace, Messages, new[] {transform});
        Workspace.Executor.Execute(lt);

        DialogResult = DialogResult.OK;
        Close();
    }

    /// <summary>
    ///     Checks the CheckedChanged event of the checkLiteral control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void checkLiteral_CheckedChanged(object sender, EventArgs e)
    {
        // Literal text is not parsed as an expression, so validation and the error icon are off
        // while the box is checked.
        expressionTextBox.ShouldValidateExpression = expressionTextBox.ShowErrorProvider = !checkLiteral.Checked;
        labelExpression.Text = checkLiteral.Checked ? "&Literal:" : "&Expression:";
    }

    /// <summary>
    ///     Handles the Click event of the help control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void helpButton_Click(object sender, EventArgs e)
    {
        // Opens the expression help page with the shell's default handler.
        System.Diagnostics.Process.Start("http://zensalor.codeplex.com/wikipage?title=Expressions");
    }
    #endregion

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// A five-column, six-row table holds the labels in column 1 and the editors in column 2, with
    /// fixed spacer rows and columns around them, and the button row docks at the bottom. Control
    /// names and most captions come from StringResolver lookups.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        labelExpression = new Label();
        toolTip = new ToolTip(components);
        buttonCancel = new Button();
        btnFind = new Button();
        panelMain = new Panel();
        tableLayoutMain = new TableLayoutPanel();
        conditionTextBox = new ExpressionTextBox();
        expressionTextBox = new ExpressionTextBox();
        hl7PathExpression = new PathEditor();
        checkLiteral = new CheckBox();
        panelButtons = new Panel();
        tableLayoutButtons = new TableLayoutPanel();
        helpButton = new Button();
        var labelPath = new Label();
        var labelCondition = new Label();
        panelMain.SuspendLayout();
        tableLayoutMain.SuspendLayout();
        panelButtons.SuspendLayout();
        tableLayoutButtons.SuspendLayout();
        SuspendLayout();
        //
        // labelPath
        //
        labelPath.Anchor = AnchorStyles.Left;
        labelPath.AutoSize = true;
        labelPath.Location = new Point(13, 19);
        labelPath.Name = StringResolver.LookupString(33145);
        labelPath.Size = new Size(52, 13);
        labelPath.TabIndex = 50;
        labelPath.Text = StringResolver.LookupString(51500);
        labelPath.TextAlign = ContentAlignment.MiddleLeft;
        //
        // labelCondition
        //
        labelCondition.Anchor = AnchorStyles.Left;
        labelCondition.AutoSize = true;
        labelCondition.Location = new Point(13, 72);
        labelCondition.Name = StringResolver.LookupString(40550);
        labelCondition.Size = new Size(36, 13);
        labelCondition.TabIndex = 55;
        labelCondition.Text = StringResolver.LookupString(10530);
        labelCondition.TextAlign = ContentAlignment.MiddleLeft;
        //
        // labelExpression
        //
        labelExpression.Anchor = AnchorStyles.Left;
        labelExpression.AutoSize = true;
        labelExpression.Location = new Point(13, 46);
        labelExpression.Name = StringResolver.LookupString(10541);
        labelExpression.Size = new Size(94, 13);
        labelExpression.TabIndex = 53;
        labelExpression.Text = "&Expression:";
        labelExpression.TextAlign = ContentAlignment.MiddleLeft;
        //
        // buttonCancel
        //
        buttonCancel.DialogResult = DialogResult.Cancel;
        buttonCancel.Dock = DockStyle.Fill;
        buttonCancel.Location = new Point(387, 3);
        buttonCancel.Name = StringResolver.LookupString(43826);
        buttonCancel.Size = new Size(75, 25);
        buttonCancel.TabIndex = 6;
        buttonCancel.Text = StringResolver.LookupString(44235);
        toolTip.SetToolTip(buttonCancel, StringResolver.LookupString(10555));
        buttonCancel.UseVisualStyleBackColor = true;
        buttonCancel.Click += buttonCancel_Click;
        //
        // btnFind
        //
        btnFind.Dock = DockStyle.Fill;
        btnFind.Location = new Point(306, 3);
        btnFind.Name = StringResolver.LookupString(46776);
        btnFind.Size = new Size(75, 25);
        btnFind.TabIndex = 5;
        btnFind.Text = StringResolver.LookupString(46722);
        toolTip.SetToolTip(btnFind, StringResolver.LookupString(10555));
        btnFind.UseVisualStyleBackColor = true;
        btnFind.Click += OnTransform;
        //
        // panelMain
        //
        panelMain.Controls.Add(tableLayoutMain);
        panelMain.Dock = DockStyle.Fill;
        panelMain.Location = new Point(0, 0);
        panelMain.Name = StringResolver.LookupString(63805);
        panelMain.Size = new Size(465, 114);
        panelMain.TabIndex = 28;
        //
        // tableLayoutMain
        //
        tableLayoutMain.AutoSize = true;
        tableLayoutMain.ColumnCount = 5;
        tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
        tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
        tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
        tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        tableLayoutMain.Controls.Add(conditionTextBox, 2, 4);
        tableLayoutMain.Controls.Add(expressionTextBox, 2, 2);
        tableLayoutMain.Controls.Add(hl7PathExpression, 2, 1);
        tableLayoutMain.Controls.Add(labelPath, 1, 1);
        tableLayoutMain.Controls.Add(labelCondition, 1, 4);
        tableLayoutMain.Controls.Add(labelExpression, 1, 2);
        tableLayoutMain.Controls.Add(checkLiteral, 3, 2);
        tableLayoutMain.Dock = DockStyle.Fill;
        tableLayoutMain.Location = new Point(0, 0);
        tableLayoutMain.Name = StringResolver.LookupString(53924);
        tableLayoutMain.RowCount = 6;
        tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
        tableLayoutMain.RowStyles.Add(new RowStyle());
        tableLayoutMain.RowStyles.Add(new RowStyle());
        tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
        tableLayoutMain.RowStyles.Add(new RowStyle());
        tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutMain.Size = new Size(465, 114);
        tableLayoutMain.TabIndex = 0;
        //
        // conditionTextBox
        //
        conditionTextBox.AutoSize = true;
        conditionTextBox.CausesValidation = false;
        conditionTextBox.Dock = DockStyle.Fill;
        conditionTextBox.ExpectCondition = true;
        conditionTextBox.Expression = "";
        conditionTextBox.Location = new Point(110, 69);
        conditionTextBox.Margin = new Padding(0);
        conditionTextBox.MinimumSize = new Size(4, 20);
        conditionTextBox.Name = StringResolver.LookupString(10987);
        conditionTextBox.ShouldValidateExpression = true;
        conditionTextBox.ShowErrorProvider = true;
        conditionTextBox.Size = new Size(242, 20);
        conditionTextBox.TabIndex = 4;
        //
        // expressionTextBox
        //
        expressionTextBox.AutoSize = true;
        expressionTextBox.CausesValidation = false;
        expressionTextBox.Dock = DockStyle.Fill;
        expressionTextBox.ExpectCondition = false;
        expressionTextBox.Expression = "";
        expressionTextBox.Location = new Point(110, 41);
        expressionTextBox.Margin = new Padding(0);
        expressionTextBox.MinimumSize = new Size(4, 20);
        expressionTextBox.Name = StringResolver.LookupString(11006);
        expressionTextBox.ShouldValidateExpression = true;
        expressionTextBox.ShowErrorProvider = true;
        expressionTextBox.Size = new Size(242, 23);
        expressionTextBox.TabIndex = 2;
        //
        // hl7PathExpression
        //
        hl7PathExpression.AutoSize = true;
        hl7PathExpression.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        hl7PathExpression.CausesValidation = false;
        hl7PathExpression.Dock = DockStyle.Fill;
        hl7PathExpression.AutoComplete = true;
        hl7PathExpression.Location = new Point(110, 13);
        hl7PathExpression.Margin = new Padding(0, 3, 3, 3);
        hl7PathExpression.MinimumSize = new Size(0, 25);
        hl7PathExpression.Name = StringResolver.LookupString(51759);
        hl7PathExpression.HL7Path = "";
        hl7PathExpression.ReadOnly = false;
        hl7PathExpression.ShowDropDown = true;
        hl7PathExpression.Size = new Size(239, 25);
        hl7PathExpression.IsMultiEditor = true;
        hl7PathExpression.TabIndex = 1;
        //
        // checkLiteral
        //
        checkLiteral.Anchor = AnchorStyles.None;
        checkLiteral.AutoSize = true;
        checkLiteral.Location = new Point(355, 44);
        checkLiteral.Name = StringResolver.LookupString(10959);
        checkLiteral.Padding = new Padding(3, 0, 0, 0);
        checkLiteral.Size = new Size(102, 17);
        checkLiteral.TabIndex = 3;
        checkLiteral.TabStop = false;
        checkLiteral.Text = StringResolver.LookupString(10974);
        checkLiteral.UseVisualStyleBackColor = true;
        checkLiteral.CheckedChanged += checkLiteral_CheckedChanged;
        //
        // panelButtons
        //
        panelButtons.Controls.Add(tableLayoutButtons);
        panelButtons.Dock = DockStyle.Bottom;
        panelButtons.Location = new Point(0, 114);
        panelButtons.Name = StringResolver.LookupString(44557);
        panelButtons.Size = new Size(465, 31);
        panelButtons.TabIndex = 27;
        //
        // tableLayoutButtons
        //
        tableLayoutButtons.ColumnCount = 5;
        tableLayoutButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutButtons.ColumnStyles.Add(new ColumnStyle());
        tableLayoutButtons.ColumnStyles.Add(new ColumnStyle());
        tableLayoutButtons.ColumnStyles.Add(new ColumnStyle());
        tableLayoutButtons.ColumnStyles.Add(new ColumnStyle());
        tableLayoutButtons.Controls.Add(buttonCancel, 4, 0);
        tableLayoutButtons.Controls.Add(btnFind, 3, 0);
        tableLayoutButtons.Controls.Add(helpButton, 2, 0);
        tableLayoutButtons.Dock = DockStyle.Fill;
        tableLayoutButtons.Location = new Point(0, 0);
        tableLayoutButtons.Name = StringResolver.LookupString(43396);
        tableLayoutButtons.RowCount = 1;
        tableLayoutButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutButtons.Size = new Size(465, 31);
        tableLayoutButtons.TabIndex = 0;
        //
        // helpButton
        //
        helpButton.Dock = DockStyle.Fill;
        helpButton.Image = ZensaLor.Properties.Resources.Help_2_16x16;
        helpButton.ImageAlign = ContentAlignment.MiddleRight;
        helpButton.Location = new Point(225, 3);
        helpButton.Name = StringResolver.LookupString(46840);
        helpButton.Size = new Size(75, 25);
        helpButton.TabIndex = 6;
        helpButton.TabStop = false;
        helpButton.Text = StringResolver.LookupString(47627);
        helpButton.TextImageRelation = TextImageRelation.ImageBeforeText;
        helpButton.UseVisualStyleBackColor = true;
        helpButton.Click += helpButton_Click;
        //
        // FindDialog
        //
        AutoScaleMode = AutoScaleMode.Inherit;
        AutoSize = true;
        AutoValidate = AutoValidate.EnablePreventFocusChange;
        ClientSize = new Size(465, 145);
        Controls.Add(panelMain);
        Controls.Add(panelButtons);
        DockAreas = DockAreas.Float;
        Font = new Font(StringResolver.LookupString(44304), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        FormBorderStyle = FormBorderStyle.SizableToolWindow;
        HideOnClose = true;
        IsLocked = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringResolver.LookupString(10927);
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringResolver.LookupString(10943);
        panelMain.ResumeLayout(false);
        panelMain.PerformLayout();
        tableLayoutMain.ResumeLayout(false);
        tableLayoutMain.PerformLayout();
        panelButtons.ResumeLayout(false);
        tableLayoutButtons.ResumeLayout(false);
        ResumeLayout(false);
    }
}

/// <summary>
/// Hosts FindDialog's configuration and runs searches over the messages resolved through the event
/// bus.
/// </summary>
class SearchHandler : ConfigurableBase
{
    private readonly FindDialog _findForm;
    private string _lastFindText;
    /// <summary>
    /// -1 means there is no previous result; it is reset whenever the query text or the searched
    /// collection changes.
    /// </summary>
    private int _lastResultIndex = -1;
    private MessageCollection _lastSearchSource;

    public SearchHandler(FindDialog findForm)
        : base(findForm)
    {
        _findForm = findForm;
    }

    public void Search(MessageQuery mq, MessageSearchTask.SearchType actionType)
    {
        // A missing or empty query raises a notice event and returns without searching.
        if (mq == null)
        {
            AppServices.EventBus.Raise<KeyValueEventArgs>(AppEventKeys.KeyValueEvent, this,
                new KeyValueEventArgs("You must enter a search string.", StringResolver.LookupString(10868)));
            return;
        }

        if (mq.IsEmpty)
        {
            AppServices.EventBus.Raise<KeyValueEventArgs>(AppEventKeys.KeyValueEvent, this,
                new KeyValueEventArgs("The search string cannot be empty.", StringResolver.LookupString(10868)));
            return;
        }

        // Asks event bus listeners for the current messages, position and path.
        var lookup = AppServices.EventBus.Raise<PathLookupArgs>(TaskEventKeys.PathResolvedKey, this);
        string newString = mq.ToString();
        // Queries are compared by their string form, so an equal query rebuilt as a new object
        // keeps the stepping position.
        if (_lastFindText != newString)
        {
            _lastFindText = newString;
            _lastResultIndex = -1;
        }
        if (_lastSearchSource != lookup.Messages)
        {
            _lastSearchSource = lookup.Messages;
            _lastResultIndex = -1;
        }
        // This check comes after the reset, so a vanished collection still clears the cached
        // source and index.
        if (lookup.Messages == null) return;
        if (actionType == MessageSearchTask.SearchType.FindAll)
        {
            // Find-all always starts at index 0 and then closes the dialog.
            Context.Executor.Execute(new MessageSearchTask(Context, lookup.Messages, 0, mq, actionType));
            _findForm.Close();
        }
        else
        {
            // choose index
            if ((_lastResultIndex == lookup.Index) &&
                ((actionType == MessageSearchTask.SearchType.FindNext && (_lastResultIndex < lookup.Messages.Count - 1)) // find next
                || (actionType == MessageSearchTask.SearchType.FindPrevious && _lastResultIndex > 0))) // or find prev
            {
                _lastResultIndex = actionType == MessageSearchTask.SearchType.FindNext
                   ? _lastResultIndex + 1
                   : _lastResultIndex - 1;
            }
            else
            {
                _lastResultIndex = lookup.Index;
            }
            Context.Executor.Execute(new MessageSearchTask(Context, lookup.Messages, _lastResultIndex, mq, actionType));
        }
    }

    public string GetSelectedText(out HL7Path hl7Path)
    {
        var lookup = AppServices.EventBus.Raise<PathLookupArgs>(TaskEventKeys.PathResolvedKey, this);

        string text;
        CachedHL7Message message = lookup.Message;

        hl7Path = lookup.Path;
        // A value is read only when a path exists and the current message has parsed content.
        if (!hl7Path.IsEmpty() && message != null && message.HL7Message != null)
        {
            HL7Subcomponent subComponent = message.HL7Message == null
                ? null
                : message.HL7Message.GetSubComponentFromPath(hl7Path, false);
            text = subComponent != null
                ? subComponent.Value
                : null;
        }
        else
        {
            text = null;
        }
        // Both the no-path and the no-subcomponent cases come back as an empty string, while
        // hl7Path still carries the lookup path.
        return text ?? "";
    }
}
