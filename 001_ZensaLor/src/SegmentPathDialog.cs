/*
 * A docked window that turns an HL7 field path, typed into txtField or set through SourcePath,
 * into a statistics path and opens a StatisticsPane over the messages of the current selection.
 * The radio buttons and check boxes decide which parts of the field path carry over. Each change
 * re-runs SetComboboxes, which rebuilds _statsPath from _hl7Path and writes it back into the path
 * box. _settingPath keeps these updates from re-entering each other, and _typing stops the rebuilt
 * path from overwriting text the user is typing.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;

/// <summary>
/// Advanced statistics filter window.
/// </summary>
internal sealed partial class SegmentPathDialog : DockableView
{
    private HL7Path _hl7Path; //The current HL7 field to analyse.
    /// <summary>
    /// The path the query actually uses, derived from _hl7Path by SetComboboxes; it keeps its old
    /// value whenever SetComboboxes returns early.
    /// </summary>
    private HL7Path _statsPath;
    private readonly PathDialogPane _context;
    /// <summary>
    /// Set while SetComboboxes or txtField_PathTyped change controls whose handlers would otherwise
    /// call back into SetComboboxes.
    /// </summary>
    private bool _settingPath;
    private bool _typing; // the user types the path: the box keeps the text

    public SegmentPathDialog(AppContext context)
        : base(context, null)
    {
        InitializeComponent();
        Text = @"Advanced Statistics";

        Bitmap statsimg = ZensaLor.Properties.Resources.AdvancedStats_32x32;
        TabIcon = statsimg;

        _context = new PathDialogPane(this);

        _hl7Path = HL7Path.MessageDateTimePath; //Default field.
        txtField.ShowTypedPathIfNotFound = false;
        cbIgnoreCase.CheckedChanged += cbIgnoreCase_CheckedChanged;
        // Closing the window any way other than a successful Induce leaves the result as Cancel.
        DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Get the current context.
    /// </summary>
    public override ConfigurableBase Host
    {
        // The same pane object is returned for the dialog's whole lifetime.
        get { return _context; }
    }

    /// <summary>
    /// Gets the built statistics path, or sets the field it is built from.
    /// </summary>
    public HL7Path SourcePath
    {
        get { return _statsPath; }
        set 
        {
            // The field is replaced and _statsPath rebuilt at once, so the getter returns the
            // derived path, not the value just set; with cbShowAll checked, for example, it comes
            // back with repeat -1.
            _hl7Path = value;
            SetComboboxes();
        }
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        // the layout was drawn at a larger scale than the font scales it to: fit the window to its rows and columns
        ClientSize = panel.GetPreferredSize(Size.Empty);
    }

    protected override void OnShowing()
    {
        txtField.SettingPath = true;
    }

    protected override void OnHiding()
    {
        txtField.SettingPath = false;
    }

    /// <summary>
    /// Chosen sub-range.
    /// </summary>
    public HL7Path CustomPath
    {
        get
        {
            // Arguments follow the order segment, segment repeat, field, repeat, component,
            // subcomponent, so the two spinners supply field and component, with segment repeat 0
            // and repeat 1.
            return new HL7Path(_hl7Path.Segment, 0, (int)rangeEndRep.Value, 1, (int)rangeEndComp.Value, 0);
        }
    }

    /// <summary>
    /// Chosen value, or null when not enabled.
    /// </summary>
    public string CustomValue
    {
        get
        {
            // Returns null while cbIgnoreCase is unchecked, even if txtChosenRange holds text.
            if (!cbIgnoreCase.Checked)
                return null;

            return txtChosenRange.Text;
        }
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    /// <summary>
    /// Induce advanced statistics from the dialog
    /// </summary>
    private void btnInduce_Click(object sender, EventArgs e)
    {
        // The box is re-read and the path rebuilt here, so the query uses the current options even
        // if no handler fired.
        HL7Path path = txtField.Path;
        _hl7Path = path;
        SetComboboxes();

        var selection = Workspace.Events.Query<SelectionEventArgs2>(DialogEventKeys.SelectionEvent, this);

        // With no selection or an empty path the dialog stays open and its result stays Cancel.
        if (selection == null || selection.Selection == null || _statsPath.IsEmpty())
            return;

        string displayFieldString = StatisticsPane.BuildPathTitle(Workspace, selection.Selection.Messages, _statsPath, null, null);

        var query = new SimpleStatisticsQuery(selection.Selection.Messages, _statsPath, CustomPath, CustomValue);

        var view = new StatisticsPane(Workspace, selection.Selection.MessageAccessor, query) { Text = displayFieldString };
        view.ShowView();

        DialogResult = DialogResult.OK;
        Close();
    }

    /// <summary>
    /// Builds the statistics path from the current options.
    /// </summary>
    private void SetComboboxes()
    {
        // Only 3- or 4-character segment names are handled; any other name leaves _statsPath
        // unchanged.
        int nSegs = _hl7Path.Segment.Length;
        if (nSegs != 3 && nSegs != 4)
            return;

        if (_settingPath)
            return;

        _settingPath = true;

        // With rbSelectedRep checked and cbShowAll off, the repetition is forced to 0.
        bool flagFieldOnly = rbSelectedRep.Checked;

        int  rep = _hl7Path.Repeat;
        if (flagFieldOnly && !cbShowAll.Checked)
            rep = 0;

        // Store the currently selected path. 
        _statsPath = new HL7Path(_hl7Path.Segment,
                                (cbUseAnySegment.Checked) ? 0 : _hl7Path.SegmentRepeat,
                                _hl7Path.Field,
                                (cbShowAll.Checked) ? -1 : rep,
                                (rbSelectedComponent.Checked || rbAnyRep.Checked) ? _hl7Path.Component : 0,
                                (rbAnyRep.Checked) ? _hl7Path.Subcomponent : 0);
        // While typing, the box keeps the user's text; otherwise it is rewritten to the built
        // path.
        if (!_typing)
            txtField.Path = _statsPath;
        
        UpdateLabels();

        _settingPath = false;
    }

    // Show the HL7 segment as plain text in lblTo.
    private void UpdateLabels()
    {
        int nSegs = _hl7Path.Segment.Length;
        if (nSegs != 3 && nSegs != 4)
            return;

        StringBuilder builder = new StringBuilder();

        builder.Append(_statsPath.Segment);
        builder.Append('[');
        // A segment repeat of 0 shows the looked-up resource string instead of a number; otherwise
        // this gives text such as PID[2]-.
        builder.Append((_statsPath.SegmentRepeat == 0) ? StringResolver.LookupString(51502) : _statsPath.SegmentRepeat.ToString());
        builder.Append(']');
        builder.Append('-');

        lblTo.Text = builder.ToString();
    }

    /// <summary>
    /// Select a single repetition.
    /// </summary>
    private void rbSingleRep_CheckedChanged(object sender, EventArgs e)
    {
        if (rbSingleRep.Checked)
            SetComboboxes();
    }

    /// <summary>
    /// Select the subcomponent.
    /// </summary>
    private void rbAnyRep_CheckedChanged(object sender, EventArgs e)
    {
        if (rbAnyRep.Checked)
            SetComboboxes();
    }

    /// <summary>
    /// Select a single component.
    /// </summary>
    private void rbSelectedComponent_CheckedChanged(object sender, EventArgs e)
    {
        if (rbSelectedComponent.Checked)
            SetComboboxes();
    }

    private void rbSelectedRep_CheckedChanged(object sender, EventArgs e)
    {
        if (rbSelectedRep.Checked)
            SetComboboxes();
    }

    private void cbUseAnySegment_CheckedChanged(object sender, EventArgs e)
    {
        // Unchecking cbIgnoreCase below fires its own handler, which also updates the range
        // controls.
        SetComboboxes();

        if (!cbUseAnySegment.Checked)
            cbIgnoreCase.Checked = false;

        cbIgnoreCase.Enabled = lblRangeHint.Enabled = cbUseAnySegment.Checked;

        // The range controls are enabled only when both check boxes are checked.
        lblResultRange.Enabled = txtChosenRange.Enabled = cbUseAnySegment.Checked && cbIgnoreCase.Checked;
        rangeEndComp.Enabled = lblResultRange.Enabled;
        lblTo.Enabled = rangeEndRep.Enabled = lblResultRange.Enabled;
    }

    private void cbShowAll_CheckedChanged(object sender, EventArgs e)
    {
        SetComboboxes();
    }

    private void cbIgnoreCase_CheckedChanged(object sender, EventArgs e)
    {
        // lblResultRange is not touched here; cbUseAnySegment_CheckedChanged sets it.
        lblTo.Enabled = cbIgnoreCase.Checked;
        rangeEndRep.Enabled = cbIgnoreCase.Checked;
        rangeEndComp.Enabled = cbIgnoreCase.Checked;
        txtChosenRange.Enabled = cbIgnoreCase.Checked;
    }

    private void txtField_PathTyped(object sender, EventArgs e)
    {
        HL7Path path = txtField.Path;

        // a path still being typed ("P", "PID-") has no segment yet
        if (_settingPath || string.IsNullOrEmpty(path.Segment))
            return;

        // The radio and check box handlers fired below find the flag set and return from
        // SetComboboxes at once, so the path is rebuilt only once, at the end.
        _settingPath = true;

        // The deepest part given picks the radio: PID-5.3 selects rbSelectedComponent, PID-5[2]
        // rbSingleRep, plain PID-5 rbSelectedRep.
        if (path.Subcomponent != 0)
            rbAnyRep.Checked = true;
        else if (path.Component != 0)
            rbSelectedComponent.Checked = true;
        else if (path.Repeat > 0)
            rbSingleRep.Checked = true;
        else
            rbSelectedRep.Checked = true;

        cbShowAll.Checked = path.Repeat == -1;
        // cbUseAnySegment's handler still updates the enabled states here, even though its
        // SetComboboxes call returns early.
        cbUseAnySegment.Checked = path.SegmentRepeat == 0;

        // Each part is raised to at least 1, and the options decide whether 0 or -1 comes back:
        // typed PID-5 stores 1 for repeat, component and subcomponent, and with rbSelectedRep
        // checked and cbShowAll off SetComboboxes turns all three back to 0.
        _hl7Path = new HL7Path(path.Segment,
                               (path.SegmentRepeat <= 1) ? 1 : path.SegmentRepeat,
                               (path.Field <= 1) ? 1 : path.Field,
                               (path.Repeat <= 1) ? 1 : path.Repeat,
                               (path.Component <= 1) ? 1 : path.Component,
                               (path.Subcomponent <= 1) ? 1 : path.Subcomponent);

        _settingPath = false;

        // Set only around this call, so the rebuilt path does not overwrite what the user is
        // typing.
        _typing = true;
        SetComboboxes();
        _typing = false;
    }

    /// <summary>
    /// A ConfigurableBase owned by the dialog and returned as Host; it adds no members of its own.
    /// </summary>
    internal class PathDialogPane : ConfigurableBase
    {
        public PathDialogPane(SegmentPathDialog owner)
            : base(owner)
        {
        }
    }
}
