/*
 * Lets the user pick one way to split a loaded HL7 message collection, an output folder and
 * optional FHS/BHS batch header templates, and exposes those choices as read-only properties for
 * the caller. The constructor loads stored batch and split-tab settings and wires the controls.
 * OnShowing fits the numeric and date limits to the message count and the first and last message
 * times, on the first show only. Radio buttons enable only their own detail controls. The header
 * editors check each edit by building a test header. OK and Cancel both store the folder and tab
 * options before closing.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using ZensaLor;
using ZensaLor.Common;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Profile;
using ZensaLor.Properties;

#endregion

    #region SplitWindow

    /// <summary>
    /// Dialog-style dockable view; callers read the split choices through its properties after it
    /// closes.
    /// </summary>
    internal sealed class SplitWindow : DockableView
    {
        #region Nested Types

        /// <summary>
        /// Pairs one split-type radio button with the detail controls that should be enabled only
        /// while that radio is the one that raised the change event.
        /// </summary>
        private class RadioControlGroup
        {
            #region Members

            /// <summary>
            /// The radio button compared against the event sender in this_splitTypeCheckedChanged.
            /// </summary>
            private readonly Control optionControl;
            /// <summary>
            /// Controls enabled or disabled together with the radio; may be empty when params gets
            /// no arguments.
            /// </summary>
            private readonly Control[] detailControls;

            #endregion

            #region Constructor

            #region RadioControlGroup

            public RadioControlGroup(Control optionControl, params Control[] detailControls)
            {
                this.optionControl = optionControl;
                this.detailControls = detailControls;
            }

            #endregion

            #endregion

            #region Properties

            #region Radio

            public Control Radio
            {
                get { return optionControl; }
            }

            #endregion

            #region Controls

            public Control[] Controls
            {
                get { return detailControls; }
            }

            #endregion

            #endregion
        }

        /// <summary>
        /// One entry of the time-grouping combo box: a display label plus the function
        /// RoundToInterval applies to a message time.
        /// </summary>
        private class GroupingOption
        {
            #region Members
            
            private readonly string displayText;
            /// <summary>
            /// Maps a time to the boundary of its interval; see the lambdas built in the
            /// SplitWindow constructor.
            /// </summary>
            private readonly Func<DateTime, DateTime> roundDownFunction;
            
            #endregion

            #region Constructor

            #region GroupingOption

            public GroupingOption(string displayText, Func<DateTime, DateTime> roundDownFunction)
            {
                this.displayText = displayText;
                this.roundDownFunction = roundDownFunction;
            }
            
            #endregion
            
            #endregion

            #region Properties

            #region Label

            public string Label
            {
                get { return displayText; }
            }

            #endregion

            #region Rounding

            public Func<DateTime, DateTime> Rounding
            {
                get { return roundDownFunction; }
            }

            #endregion

            #endregion

            #region Methods

            #region ToString

            /// <summary>
            /// Returning the label makes the combo box show the text rather than the type name,
            /// since no DisplayMember is set.
            /// </summary>
            public override string ToString()
            {
                return Label;
            }

            #endregion

            #endregion
        }

        #endregion

        #region Members

        /// <summary>
        /// Built with this view and returned by Host.
        /// </summary>
        private readonly ExportOptionsHolder dataFlow;
        /// <summary>
        /// The collection passed to the constructor; Messages always returns it, so its reference
        /// never changes after construction.
        /// </summary>
        private readonly MessageCollection originalMessages;
        /// <summary>
        /// Radio-to-details map walked on every split-type change; built after InitializeComponent
        /// so the control fields are not null.
        /// </summary>
        private readonly List<RadioControlGroup> eventControlToControlMap;
        /// <summary>
        /// Batch header templates loaded from stored settings; the FHS/BHS text handlers write each
        /// valid edit back into it.
        /// </summary>
        private readonly HL7BatchSettings batchSettings;
        /// <summary>
        /// Output folder and tab options; changed only by SaveControlChanges, so its values lag the
        /// checkboxes until OK or Cancel.
        /// </summary>
        private readonly SplitTabSettings splitTabSettings;
        /// <summary>
        /// Holds the collection whose limits were last applied in OnShowing; while it equals
        /// Messages the setup is skipped.
        /// </summary>
        private MessageCollection inputMessages;
        /// <summary>
        /// Backing field of SkipRequested.
        /// </summary>
        private bool canSplit;
        private IContainer components;
        private Button okButton;
        private Button cancelButton;
        private RadioButton byCount;
        private NumericUpDown limit;
        private RadioButton byMessageType;
        private NumericUpDown maxDelay;
        private RadioButton bySegment;
        private NumericUpDown fieldNum;
        private Label delayLabel;
        private NumericUpDown maxBorder;
        private RadioButton byDateTime;
        private RadioButton byFixedCount;
        private DateTimePicker minDateTime;
        private DateTimePicker maxDateTime;
        private Label fieldLabel;
        private Label maxBorderLabel;
        private ComboBox timeGroupingTypeCombobox;
        private Button folderBrowseButton;
        private TextBox folderTextBox;
        private DateTimePicker maxTime;
        private DateTimePicker minTime;
        private Label maxDateTimeLabel;
        private TableLayoutPanel mainTableLayout;
        private Label optionsGroup;
        private Label filenameGroup;
        private Label dynamicBorderGroup;
        private CheckBox openFilesInNewTabsCheckbox;
        private CheckBox saveToFileInsteadOfCheckbox;
        private CheckBox saveToTabInsteadOfCheckbox;
        private Hl7SyntaxEditor fhsSyntaxEditor;
        private Hl7SyntaxEditor bhsSyntaxEditor;
        private Button saveBatchSettingsButton;
        private ErrorProvider fhsBhsErrorProvider;
        private Label estimateLabel;
        private CheckBox deleteFileOnTabCloseCheckbox;
        #endregion

        #region Constructor

        #region SplitWindow

        /// <summary>
        /// Designer setup must run first because the group map, the combo box and the editors used
        /// below are created there.
        /// </summary>
        public SplitWindow(AppContext dockManager, MessageCollection inputMessages) : base(dockManager, null)
        {
            originalMessages = inputMessages;
            InitializeComponent();
            fhsSyntaxEditor.ScrollBarBottomButtons.Clear();
            bhsSyntaxEditor.ScrollBarBottomButtons.Clear();
            batchSettings = AppHost.Settings.ReadStoredObject<HL7BatchSettings>(SettingsRegistry.HL7Batch, false);
            splitTabSettings = AppHost.Settings.ReadStoredObject<SplitTabSettings>(SettingsRegistry.SplitTab, false);
            // Each group's controls are enabled only while its radio raises the CheckedChanged
            // event; this_splitTypeCheckedChanged turns every other group off.
            eventControlToControlMap = new List<RadioControlGroup>
                                                                       {
                                                                           new RadioControlGroup(byMessageType, maxDelay),
                                                                           new RadioControlGroup(byCount, limit, maxDateTimeLabel),
                                                                           new RadioControlGroup(byDateTime, timeGroupingTypeCombobox),
                                                                           new RadioControlGroup(bySegment, fieldNum, maxBorder, delayLabel),
                                                                           new RadioControlGroup(byFixedCount, minDateTime, minTime, maxDateTime, maxTime, fieldLabel, maxBorderLabel)
                                                                       };
            
            Text = StringResolver.LookupString(58096);
            TabIcon = Resources.Split;
            dataFlow = new ExportOptionsHolder(this);
            // This index selects from the designer's plain string items; the DataSource set below
            // replaces them and sets the index to 0 again.
            timeGroupingTypeCombobox.SelectedIndex = 4;
            // Each lambda adds one whole interval and then truncates, so the result is the next
            // boundary strictly after the input. Example for the 4-hour entry: 10:15 plus 4h is
            // 14:15, and 14 - 14 % 4 = 12 gives 12:00; 10:00 gives 12:00 too. The weekly entry
            // adds 7 minus the day of the week: a Wednesday (3) moves 4 days to Sunday midnight,
            // and a Sunday moves a full 7 days.
            var groupingOptions = new List<GroupingOption>
                                                  {
                                                      new GroupingOption(StringResolver.LookupString(58062), dt => { var d = dt.AddHours(1); return new DateTime(d.Year, d.Month, d.Day, d.Hour, 0, 0); }),
                                                      new GroupingOption(StringResolver.LookupString(58064), dt => { var d = dt.AddHours(4); return new DateTime(d.Year, d.Month, d.Day, d.Hour - d.Hour % 4, 0, 0); }),
                                                      new GroupingOption(StringResolver.LookupString(58029), dt => { var d = dt.AddHours(8); return new DateTime(d.Year, d.Month, d.Day, d.Hour - d.Hour % 8, 0, 0); }),
                                                      new GroupingOption(StringResolver.LookupString(58042), dt => { var d = dt.AddHours(12); return new DateTime(d.Year, d.Month, d.Day, d.Hour - d.Hour % 12, 0, 0); }),
                                                      new GroupingOption(StringResolver.LookupString(58006), dt => { var d = dt.AddDays(1); return new DateTime(d.Year, d.Month, d.Day, 0, 0, 0); }),
                                                      new GroupingOption(StringResolver.LookupString(58009), dt => { var d = dt.AddDays(7 - (int)dt.DayOfWeek); return new DateTime(d.Year, d.Month, d.Day, 0, 0, 0); })
                                                  };
            openFilesInNewTabsCheckbox.Checked = splitTabSettings.OpenFilesInNewTabs;
            deleteFileOnTabCloseCheckbox.Checked = splitTabSettings.DeleteFileOnTabClose;
            // With no ValueMember set, SelectedValue returns the GroupingOption itself, which
            // RoundToInterval casts.
            timeGroupingTypeCombobox.DataSource = groupingOptions;
            timeGroupingTypeCombobox.SelectedIndex = 0;

            // Loads the stored templates; this happens before the TextChanged handlers are
            // attached, so loading does not run validation or write settings.
            fhsSyntaxEditor.LoadMessage(new CachedHL7Message(null, batchSettings.FhsTemplate, -1));
            bhsSyntaxEditor.LoadMessage(new CachedHL7Message(null, batchSettings.BhsTemplate, -1));
            fhsSyntaxEditor.Document.LineModificationMarkingEnabled = bhsSyntaxEditor.Document.LineModificationMarkingEnabled = false;
            fhsSyntaxEditor.DocumentTextChanged += this_fhsSyntaxEditor_TextChanged;
            bhsSyntaxEditor.DocumentTextChanged += this_bhsSyntaxEditor_TextChanged;
            fhsSyntaxEditor.DescriptionRequested += this_SyntaxEditor_DescriptionRequested;
            bhsSyntaxEditor.DescriptionRequested += this_SyntaxEditor_DescriptionRequested;
            // These run in addition to the designer's saveToFileInsteadOfCheckbox_CheckedChanged;
            // together, checking the FHS box enables its editor and also checks the BHS box, which
            // enables the BHS editor.
            saveToFileInsteadOfCheckbox.CheckedChanged += this_saveToFileInsteadOfCheckbox_CheckedChanged;
            saveToTabInsteadOfCheckbox.CheckedChanged += this_saveToTabInsteadOfCheckbox_CheckedChanged;
            // Starts as Cancel; OnShowing resets it to None each time the view is shown.
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        #endregion

        #region Overrides

        #region OnShowing

        /// <summary>
        /// SkipRequested is set to true on every show, so closing without OK leaves it true; only
        /// okButton_Click can clear it.
        /// </summary>
        protected override void OnShowing()
        {
            base.OnShowing();
            SkipRequested = true;
            DialogResult = DialogResult.None;
            // On the first show inputMessages is still null, so setup runs; later shows return
            // here because Messages is the same object.
            if (ReferenceEquals(inputMessages, Messages))
                return;
            inputMessages = Messages;

            // A minimum of 0 allows an empty collection; otherwise the range is 1 to Count.
            maxDelay.Minimum = Math.Min(1, originalMessages.Count);
            maxDelay.Maximum = originalMessages.Count;
            // The step is a tenth of the largest power of ten not above Count, at least 1.
            // Example: 2500 messages gives 10^3 / 10 = 100; any count from 1 to 9 gives 1.
            var increment = (decimal)Math.Max(1d, Math.Pow(10d, (int)Math.Log10(originalMessages.Count)) / 10d);
            maxDelay.Increment = increment;
            maxDelay.Value = Math.Min(increment, maxDelay.Maximum);
            // Subscribed before the values below change so the estimate label can refresh from
            // RangeLength.
            fieldNum.TextChanged += fieldNum_TextChanged;
            maxBorder.TextChanged += maxBorder_TextChanged;
            // The chained assignment runs right to left: the fieldNum minimum, then the maxBorder
            // minimum, then the fieldNum value, so the range starts at message 1.
            fieldNum.Value = maxBorder.Minimum = fieldNum.Minimum = Math.Min(originalMessages.Count, 1);
            // The range end defaults to the last message, so the initial range covers the whole
            // collection.
            maxBorder.Value = maxBorder.Maximum = fieldNum.Maximum = originalMessages.Count;
            // With no messages there are no times to read and the folder box is left as it was.
            if (originalMessages.Count == 0)
                return;

            // The pickers start at the first message time, and that time becomes the earliest date
            // that can be chosen; a message without a time leaves the pickers unchanged.
            DateTimeOffset? messageTime = originalMessages.First<IMessage>().GetMessageDateTime();
            if (messageTime.HasValue)
                minDateTime.Value = minTime.Value = minDateTime.MinDate = messageTime.Value.DateTime;
            // The last message's time becomes both the default end and the latest date that can be
            // chosen.
            messageTime = originalMessages.Last<IMessage>().GetMessageDateTime();
            if (messageTime.HasValue)
                maxDateTime.Value = maxTime.Value = maxDateTime.MaxDate = messageTime.Value.DateTime;

            string folder = splitTabSettings.OutputDirectory;
            // Falls back to the user's Personal folder when nothing is stored or the stored folder
            // is not available within the 5000 passed to DirectoryAvailable.
            if (string.IsNullOrEmpty(folder) || !FileUtility.DirectoryAvailable(folder, 5000))
                folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            folderTextBox.Text = folder;
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #endregion

        #region Properties

        #region SkipRequested

        /// <summary>
        /// True means the caller should not split: set on every show, by Cancel, and by OK when
        /// there are no messages.
        /// </summary>
        public bool SkipRequested
        {
            get { return canSplit;} private set { canSplit = value; }
        }

        #endregion

        #region Messages

        public MessageCollection Messages
        {
            get { return originalMessages; }
        }

        #endregion

        #region OutputDirectory

        /// <summary>
        /// Returns whatever is typed in the box; it is not checked here.
        /// </summary>
        public string OutputDirectory
        {
            get { return folderTextBox.Text; }
        }

        #endregion

        #region FhsEnabled

        /// <summary>
        /// Tied to the FHS checkbox; checking it also forces BhsEnabled on.
        /// </summary>
        public bool FhsEnabled
        {
            get { return saveToFileInsteadOfCheckbox.Checked; }
        }

        #endregion

        #region FhsTemplate

        public string FhsTemplate
        {
            get { return fhsSyntaxEditor.Text; }
        }

        #endregion

        #region BhsEnabled

        public bool BhsEnabled
        {
            get { return saveToTabInsteadOfCheckbox.Checked; }
        }

        #endregion

        #region BhsTemplate

        public string BhsTemplate
        {
            get { return bhsSyntaxEditor.Text; }
        }

        #endregion

        #region OpenInNewTabs

        public bool OpenInNewTabs
        {
            get { return openFilesInNewTabsCheckbox.Checked;}
        }

        #endregion

        #region ByMessageNumber

        public bool ByMessageNumber
        {
            get { return byMessageType.Checked; }
        }

        #endregion

        #region MessageNumber

        public int MessageNumber
        {
            get { return (int)maxDelay.Value; }
        }

        #endregion

        #region ByMessageCount

        public bool ByMessageCount
        {
            get { return byCount.Checked; }
        }

        #endregion

        #region MessageCount

        public int MessageCount
        {
            get { return (int)limit.Value; }
        }

        #endregion

        #region ByMessageRange

        public bool ByMessageRange
        {
            get { return bySegment.Checked; }
        }

        #endregion

        #region RangeStartIndex

        /// <summary>
        /// Converts the 1-based spinner value to a 0-based index; 3 gives 2.
        /// </summary>
        public int RangeStartIndex
        {
            get { return (int)fieldNum.Value - 1; }
        }

        #endregion

        #region RangeLength

        public int RangeLength
        {
            // Inclusive count: a range from 3 to 7 gives 7 - 3 + 1 = 5; an end below the start
            // gives a negative value.
            get { return (int)maxBorder.Value - (int)fieldNum.Value + 1; }
        }


        #endregion

        #region ByDateRange

        public bool ByDateRange
        {
            get { return byFixedCount.Checked; }
        }

        #endregion

        #region DateRangeStart

        public DateTime DateRangeStart
        {
            // Takes the date from the date picker and the time of day from the separate time
            // picker, because each picker edits only one part.
            get { return minDateTime.Value.Date + minTime.Value.TimeOfDay; }
        }

        #endregion

        #region DateRangeEnd

        public DateTime DateRangeEnd
        {
            get { return maxDateTime.Value.Date + maxTime.Value.TimeOfDay; }
        }

        #endregion

        #region DeleteFileOnTabClose

        /// <summary>
        /// Reads the stored settings, not the checkbox, so it reflects the checkbox only after
        /// SaveControlChanges has run.
        /// </summary>
        public bool DeleteFileOnTabClose
        {
            get { return splitTabSettings.DeleteFileOnTabClose; }
        }

        #endregion

        #region ByInterval

        public bool ByInterval
        {
            get { return byDateTime.Checked; }
        }

        #endregion

        #region Host

        /// <summary>
        /// Supplies the ExportOptionsHolder built in the constructor as this view's configurable
        /// host.
        /// </summary>
        public override ConfigurableBase Host
        {
            get { return dataFlow; }
        }

        #endregion

        #endregion

        #region EventHandler Implementations

        #region okButton_Click

        private void okButton_Click(object sender, EventArgs e)
        {
            // An empty collection still counts as skipped even when OK is pressed.
            SkipRequested = originalMessages.Count == 0;

            // Settings are stored before Close so the folder and tab choices persist whether or
            // not a split follows.
            SaveControlChanges();
            Close();
        }

        #endregion

        #region cancelButton_Click

        private void cancelButton_Click(object sender, EventArgs e)
        {
            SkipRequested = true;
            
            SaveControlChanges();
            Close();
        }

        #endregion

        #region folderBrowseButton_Click

        private void folderBrowseButton_Click(object sender, EventArgs e)
        {
            // The dialog starts at the current folder text and cannot create folders; the text
            // changes only when the user confirms with OK.
            var folderDialog = new FolderBrowserDialog();
            folderDialog.RootFolder = Environment.SpecialFolder.Desktop;
            folderDialog.SelectedPath = folderTextBox.Text;
            folderDialog.ShowNewFolderButton = false;
            folderDialog.Description = StringResolver.LookupString(57963);
            using (folderDialog)
            {
                if (folderDialog.ShowDialog(this) == DialogResult.OK)
                    folderTextBox.Text = folderDialog.SelectedPath;
            }
        }

        #endregion

        #region Public Methods

        #region RoundToInterval

        /// <summary>
        /// Applies the selected GroupingOption's function; see the constructor's lambdas for worked
        /// results.
        /// </summary>
        public DateTime RoundToInterval(DateTime value)
        {
            var option = (GroupingOption)timeGroupingTypeCombobox.SelectedValue;
            return option.Rounding(value);
        }

        #endregion

        #endregion

        #region Private Methods

        #region InitializeComponent

        /// <summary>
        /// Designer-style setup: builds every control, places each in a 14-column, 19-row table and
        /// wires its events. Only byMessageType starts checked, most detail controls and both
        /// header editors start disabled, and the Cancel button is set as CancelButton so Escape
        /// triggers it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            Document fhsDocument = new Document();
            ScrollBarStateRenderer fhsRenderer = new ScrollBarStateRenderer();
            Document bhsDocument = new Document();
            ScrollBarStateRenderer bhsRenderer = new ScrollBarStateRenderer();
            okButton = new Button();
            cancelButton = new Button();
            byCount = new RadioButton();
            limit = new NumericUpDown();
            byMessageType = new RadioButton();
            maxDelay = new NumericUpDown();
            bySegment = new RadioButton();
            fieldNum = new NumericUpDown();
            delayLabel = new Label();
            maxBorder = new NumericUpDown();
            byDateTime = new RadioButton();
            byFixedCount = new RadioButton();
            minDateTime = new DateTimePicker();
            maxDateTime = new DateTimePicker();
            fieldLabel = new Label();
            maxBorderLabel = new Label();
            timeGroupingTypeCombobox = new ComboBox();
            folderBrowseButton = new Button();
            folderTextBox = new TextBox();
            maxTime = new DateTimePicker();
            minTime = new DateTimePicker();
            maxDateTimeLabel = new Label();
            mainTableLayout = new TableLayoutPanel();
            optionsGroup = new Label();
            openFilesInNewTabsCheckbox = new CheckBox();
            filenameGroup = new Label();
            dynamicBorderGroup = new Label();
            saveToFileInsteadOfCheckbox = new CheckBox();
            saveToTabInsteadOfCheckbox = new CheckBox();
            fhsSyntaxEditor = new Hl7SyntaxEditor();
            bhsSyntaxEditor = new Hl7SyntaxEditor();
            saveBatchSettingsButton = new Button();
            estimateLabel = new Label();
            deleteFileOnTabCloseCheckbox = new CheckBox();
            fhsBhsErrorProvider = new ErrorProvider(components);
            ((System.ComponentModel.ISupportInitialize)limit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)maxDelay).BeginInit();
            ((System.ComponentModel.ISupportInitialize)fieldNum).BeginInit();
            ((System.ComponentModel.ISupportInitialize)maxBorder).BeginInit();
            ((System.ComponentModel.ISupportInitialize)fhsBhsErrorProvider).BeginInit();
            mainTableLayout.SuspendLayout();
            SuspendLayout();
            // 
            // okButton
            // 
            okButton.Anchor = AnchorStyles.Left;
            okButton.AutoSize = true;
            okButton.Location = new Point(721, 235);
            okButton.Margin = new Padding(0, 1, 0, 1);
            okButton.MinimumSize = new Size(35, 18);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = StringResolver.LookupString(44307);
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += okButton_Click;
            // 
            // cancelButton
            // 
            cancelButton.Anchor = AnchorStyles.Left;
            cancelButton.AutoSize = true;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(796, 235);
            cancelButton.Margin = new Padding(0, 1, 0, 1);
            cancelButton.MinimumSize = new Size(35, 18);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = StringResolver.LookupString(44235);
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += cancelButton_Click;
            // 
            // byCount
            // 
            byCount.AutoSize = true;
            byCount.Location = new Point(10, 51);
            byCount.Margin = new Padding(0, 1, 0, 1);
            byCount.Name = "byCount";
            byCount.Size = new Size(100, 17);
            byCount.TabIndex = 1;
            byCount.TabStop = true;
            byCount.Text = StringResolver.LookupString(58144);
            byCount.UseVisualStyleBackColor = true;
            byCount.CheckedChanged += this_splitTypeCheckedChanged;
            // 
            // limit
            // 
            limit.Dock = DockStyle.Fill;
            limit.Enabled = false;
            limit.Increment = new decimal(new[] {
            5,
            0,
            0,
            0});
            limit.Location = new Point(117, 51);
            limit.Margin = new Padding(0, 1, 0, 1);
            limit.Maximum = new decimal(new[] {
            10000,
            0,
            0,
            0});
            limit.Minimum = new decimal(new[] {
            1,
            0,
            0,
            0});
            limit.MinimumSize = new Size(11, 0);
            limit.Name = "limit";
            limit.Size = new Size(124, 20);
            limit.TabIndex = 6;
            limit.ThousandsSeparator = true;
            limit.Value = new decimal(new[] {
            10,
            0,
            0,
            0});
            // 
            // byMessageType
            // 
            byMessageType.AutoSize = true;
            byMessageType.Checked = true;
            byMessageType.Location = new Point(10, 24);
            byMessageType.Margin = new Padding(0, 1, 0, 1);
            byMessageType.Name = "byMessageType";
            byMessageType.Size = new Size(107, 17);
            byMessageType.TabIndex = 0;
            byMessageType.TabStop = true;
            byMessageType.Text = StringResolver.LookupString(58596);
            byMessageType.UseVisualStyleBackColor = true;
            byMessageType.CheckedChanged += this_splitTypeCheckedChanged;
            // 
            // maxDelay
            // 
            maxDelay.Dock = DockStyle.Fill;
            maxDelay.Location = new Point(117, 24);
            maxDelay.Margin = new Padding(0, 1, 0, 1);
            maxDelay.Minimum = new decimal(new[] {
            1,
            0,
            0,
            0});
            maxDelay.MinimumSize = new Size(11, 0);
            maxDelay.Name = "maxDelay";
            maxDelay.Size = new Size(124, 20);
            maxDelay.TabIndex = 5;
            maxDelay.Value = new decimal(new[] {
            1,
            0,
            0,
            0});
            // 
            // bySegment
            // 
            bySegment.AutoSize = true;
            bySegment.Location = new Point(314, 24);
            bySegment.Margin = new Padding(0, 1, 0, 1);
            bySegment.Name = "bySegment";
            bySegment.Size = new Size(116, 17);
            bySegment.TabIndex = 3;
            bySegment.TabStop = true;
            bySegment.Text = StringResolver.LookupString(58535);
            bySegment.UseVisualStyleBackColor = true;
            bySegment.CheckedChanged += this_splitTypeCheckedChanged;
            // 
            // fieldNum
            // 
            fieldNum.Dock = DockStyle.Fill;
            fieldNum.Enabled = false;
            fieldNum.Location = new Point(430, 24);
            fieldNum.Margin = new Padding(0, 1, 0, 1);
            fieldNum.Minimum = new decimal(new[] {
            1,
            0,
            0,
            0});
            fieldNum.MinimumSize = new Size(11, 0);
            fieldNum.Name = "fieldNum";
            fieldNum.Size = new Size(124, 20);
            fieldNum.TabIndex = 9;
            fieldNum.Value = new decimal(new[] {
            1,
            0,
            0,
            0});
            // 
            // delayLabel
            // 
            delayLabel.Anchor = AnchorStyles.None;
            delayLabel.AutoSize = true;
            delayLabel.Enabled = false;
            delayLabel.Location = new Point(554, 27);
            delayLabel.Margin = new Padding(0, 0, 0, 0);
            delayLabel.Name = "delayLabel";
            delayLabel.Size = new Size(16, 13);
            delayLabel.TabIndex = 26;
            delayLabel.Text = StringResolver.LookupString(58471);
            // 
            // maxBorder
            // 
            maxBorder.Dock = DockStyle.Fill;
            maxBorder.Enabled = false;
            maxBorder.Location = new Point(570, 24);
            maxBorder.Margin = new Padding(0, 1, 0, 1);
            maxBorder.Minimum = new decimal(new[] {
            1,
            0,
            0,
            0});
            maxBorder.MinimumSize = new Size(11, 0);
            maxBorder.Name = "maxBorder";
            maxBorder.Size = new Size(124, 20);
            maxBorder.TabIndex = 10;
            maxBorder.Value = new decimal(new[] {
            1,
            0,
            0,
            0});
            // 
            // byDateTime
            // 
            byDateTime.AutoSize = true;
            byDateTime.Location = new Point(10, 78);
            byDateTime.Margin = new Padding(0, 1, 0, 1);
            byDateTime.Name = "byDateTime";
            byDateTime.Size = new Size(80, 17);
            byDateTime.TabIndex = 2;
            byDateTime.TabStop = true;
            byDateTime.Text = StringResolver.LookupString(58446);
            byDateTime.UseVisualStyleBackColor = true;
            byDateTime.CheckedChanged += this_splitTypeCheckedChanged;
            // 
            // byFixedCount
            // 
            byFixedCount.AutoSize = true;
            byFixedCount.Location = new Point(314, 51);
            byFixedCount.Margin = new Padding(0, 1, 0, 1);
            byFixedCount.Name = "byFixedCount";
            byFixedCount.Size = new Size(112, 17);
            byFixedCount.TabIndex = 4;
            byFixedCount.TabStop = true;
            byFixedCount.Text = StringResolver.LookupString(58414);
            byFixedCount.UseVisualStyleBackColor = true;
            byFixedCount.CheckedChanged += this_splitTypeCheckedChanged;
            // 
            // minDateTime
            // 
            minDateTime.Dock = DockStyle.Fill;
            minDateTime.Enabled = false;
            minDateTime.Format = DateTimePickerFormat.Short;
            minDateTime.Location = new Point(430, 51);
            minDateTime.Margin = new Padding(0, 1, 0, 1);
            minDateTime.Name = "minDateTime";
            minDateTime.Size = new Size(124, 20);
            minDateTime.TabIndex = 11;
            minDateTime.Value = new DateTime(2011, 10, 22, 14, 37, 26, 0);
            // 
            // maxDateTime
            // 
            maxDateTime.Dock = DockStyle.Fill;
            maxDateTime.Enabled = false;
            maxDateTime.Format = DateTimePickerFormat.Short;
            maxDateTime.Location = new Point(430, 73);
            maxDateTime.Margin = new Padding(0, 1, 0, 1);
            maxDateTime.Name = "maxDateTime";
            mainTableLayout.SetRowSpan(maxDateTime, 3);
            maxDateTime.Size = new Size(124, 20);
            maxDateTime.TabIndex = 13;
            // 
            // fieldLabel
            // 
            fieldLabel.Anchor = AnchorStyles.Left;
            fieldLabel.AutoSize = true;
            fieldLabel.Enabled = false;
            fieldLabel.Location = new Point(694, 54);
            fieldLabel.Margin = new Padding(0, 0, 0, 0);
            fieldLabel.Name = "fieldLabel";
            fieldLabel.Size = new Size(27, 13);
            fieldLabel.TabIndex = 44;
            fieldLabel.Text = StringResolver.LookupString(58858);
            // 
            // maxBorderLabel
            // 
            maxBorderLabel.AutoSize = true;
            maxBorderLabel.Enabled = false;
            maxBorderLabel.Location = new Point(694, 72);
            maxBorderLabel.Margin = new Padding(0, 0, 0, 0);
            maxBorderLabel.Name = "maxBorderLabel";
            mainTableLayout.SetRowSpan(maxBorderLabel, 3);
            maxBorderLabel.Size = new Size(16, 13);
            maxBorderLabel.TabIndex = 34;
            maxBorderLabel.Text = StringResolver.LookupString(58471);
            // 
            // timeGroupingTypeCombobox
            // 
            timeGroupingTypeCombobox.Dock = DockStyle.Fill;
            timeGroupingTypeCombobox.DropDownStyle = ComboBoxStyle.DropDownList;
            timeGroupingTypeCombobox.Enabled = false;
            timeGroupingTypeCombobox.FormattingEnabled = true;
            timeGroupingTypeCombobox.Items.AddRange(new object[] {
            StringResolver.LookupString(58062),
            StringResolver.LookupString(58064),
            StringResolver.LookupString(58029),
            StringResolver.LookupString(58042),
            StringResolver.LookupString(58006),
            StringResolver.LookupString(58009)});
            timeGroupingTypeCombobox.Location = new Point(117, 78);
            timeGroupingTypeCombobox.Margin = new Padding(0, 1, 0, 1);
            timeGroupingTypeCombobox.MinimumSize = new Size(14, 0);
            timeGroupingTypeCombobox.Name = "timeGroupingTypeCombobox";
            timeGroupingTypeCombobox.Size = new Size(124, 21);
            timeGroupingTypeCombobox.TabIndex = 8;
            // 
            // folderBrowseButton
            // 
            folderBrowseButton.Anchor = AnchorStyles.Left;
            folderBrowseButton.AutoSize = true;
            folderBrowseButton.Location = new Point(796, 192);
            folderBrowseButton.Margin = new Padding(0);
            folderBrowseButton.Name = "folderBrowseButton";
            folderBrowseButton.Size = new Size(40, 23);
            folderBrowseButton.TabIndex = 16;
            folderBrowseButton.Text = StringResolver.LookupString(34490);
            folderBrowseButton.UseVisualStyleBackColor = true;
            folderBrowseButton.Click += folderBrowseButton_Click;
            // 
            // folderTextBox
            // 
            folderTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            mainTableLayout.SetColumnSpan(folderTextBox, 9);
            folderTextBox.Location = new Point(117, 193);
            folderTextBox.Margin = new Padding(0);
            folderTextBox.Name = "folderTextBox";
            folderTextBox.Size = new Size(679, 20);
            folderTextBox.TabIndex = 0;
            // 
            // maxTime
            // 
            maxTime.Dock = DockStyle.Fill;
            maxTime.Enabled = false;
            maxTime.Format = DateTimePickerFormat.Time;
            maxTime.Location = new Point(570, 73);
            maxTime.Margin = new Padding(0, 1, 0, 1);
            maxTime.Name = "maxTime";
            mainTableLayout.SetRowSpan(maxTime, 3);
            maxTime.ShowUpDown = true;
            maxTime.Size = new Size(124, 20);
            maxTime.TabIndex = 14;
            maxTime.Value = new DateTime(2011, 10, 22, 14, 37, 26, 0);
            // 
            // minTime
            // 
            minTime.Dock = DockStyle.Fill;
            minTime.Enabled = false;
            minTime.Format = DateTimePickerFormat.Time;
            minTime.Location = new Point(570, 51);
            minTime.Margin = new Padding(0, 1, 0, 1);
            minTime.Name = "minTime";
            minTime.ShowUpDown = true;
            minTime.Size = new Size(124, 20);
            minTime.TabIndex = 12;
            minTime.Value = new DateTime(2011, 10, 22, 14, 37, 26, 0);
            // 
            // maxDateTimeLabel
            // 
            maxDateTimeLabel.Anchor = AnchorStyles.Left;
            maxDateTimeLabel.AutoSize = true;
            maxDateTimeLabel.Enabled = false;
            maxDateTimeLabel.Location = new Point(241, 54);
            maxDateTimeLabel.Margin = new Padding(0, 0, 0, 0);
            maxDateTimeLabel.Name = "maxDateTimeLabel";
            maxDateTimeLabel.Size = new Size(23, 13);
            maxDateTimeLabel.TabIndex = 45;
            maxDateTimeLabel.Text = StringResolver.LookupString(58782);
            // 
            // mainTableLayout
            // 
            mainTableLayout.AutoSize = true;
            mainTableLayout.ColumnCount = 14;
            mainTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            mainTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            mainTableLayout.ColumnStyles.Add(new ColumnStyle());
            mainTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            mainTableLayout.ColumnStyles.Add(new ColumnStyle());
            mainTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            mainTableLayout.ColumnStyles.Add(new ColumnStyle());
            mainTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            mainTableLayout.ColumnStyles.Add(new ColumnStyle());
            mainTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            mainTableLayout.ColumnStyles.Add(new ColumnStyle());
            mainTableLayout.ColumnStyles.Add(new ColumnStyle());
            mainTableLayout.ColumnStyles.Add(new ColumnStyle());
            mainTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 7F));
            mainTableLayout.Controls.Add(byMessageType, 2, 3);
            mainTableLayout.Controls.Add(maxDelay, 3, 3);
            mainTableLayout.Controls.Add(byCount, 2, 5);
            mainTableLayout.Controls.Add(limit, 3, 5);
            mainTableLayout.Controls.Add(minDateTime, 7, 5);
            mainTableLayout.Controls.Add(maxDateTimeLabel, 4, 5);
            mainTableLayout.Controls.Add(maxBorder, 9, 3);
            mainTableLayout.Controls.Add(fieldNum, 7, 3);
            mainTableLayout.Controls.Add(byDateTime, 2, 8);
            mainTableLayout.Controls.Add(timeGroupingTypeCombobox, 3, 8);
            mainTableLayout.Controls.Add(delayLabel, 8, 3);
            mainTableLayout.Controls.Add(bySegment, 6, 3);
            mainTableLayout.Controls.Add(byFixedCount, 6, 5);
            mainTableLayout.Controls.Add(fieldLabel, 10, 5);
            mainTableLayout.Controls.Add(minTime, 9, 5);
            mainTableLayout.Controls.Add(optionsGroup, 2, 15);
            mainTableLayout.Controls.Add(folderTextBox, 3, 15);
            mainTableLayout.Controls.Add(maxDateTime, 7, 6);
            mainTableLayout.Controls.Add(maxTime, 9, 6);
            mainTableLayout.Controls.Add(openFilesInNewTabsCheckbox, 3, 16);
            mainTableLayout.Controls.Add(maxBorderLabel, 10, 6);
            mainTableLayout.Controls.Add(filenameGroup, 1, 1);
            mainTableLayout.Controls.Add(dynamicBorderGroup, 1, 9);
            mainTableLayout.Controls.Add(saveToFileInsteadOfCheckbox, 2, 12);
            mainTableLayout.Controls.Add(saveToTabInsteadOfCheckbox, 2, 13);
            mainTableLayout.Controls.Add(fhsSyntaxEditor, 3, 12);
            mainTableLayout.Controls.Add(bhsSyntaxEditor, 3, 13);
            mainTableLayout.Controls.Add(cancelButton, 12, 17);
            mainTableLayout.Controls.Add(okButton, 11, 17);
            mainTableLayout.Controls.Add(folderBrowseButton, 12, 15);
            mainTableLayout.Controls.Add(saveBatchSettingsButton, 12, 12);
            mainTableLayout.Controls.Add(estimateLabel, 10, 3);
            mainTableLayout.Controls.Add(deleteFileOnTabCloseCheckbox, 7, 16);
            mainTableLayout.Dock = DockStyle.Fill;
            mainTableLayout.Location = new Point(0, 0);
            mainTableLayout.Margin = new Padding(0, 1, 0, 1);
            mainTableLayout.Name = "mainTableLayout";
            mainTableLayout.RowCount = 19;
            mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            mainTableLayout.RowStyles.Add(new RowStyle());
            mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            mainTableLayout.RowStyles.Add(new RowStyle());
            mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            mainTableLayout.RowStyles.Add(new RowStyle());
            mainTableLayout.RowStyles.Add(new RowStyle());
            mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            mainTableLayout.RowStyles.Add(new RowStyle());
            mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            mainTableLayout.RowStyles.Add(new RowStyle());
            mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            mainTableLayout.RowStyles.Add(new RowStyle());
            mainTableLayout.RowStyles.Add(new RowStyle());
            mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            mainTableLayout.RowStyles.Add(new RowStyle());
            mainTableLayout.RowStyles.Add(new RowStyle());
            mainTableLayout.RowStyles.Add(new RowStyle());
            mainTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            mainTableLayout.Size = new Size(878, 267);
            mainTableLayout.TabIndex = 46;
            // 
            // optionsGroup
            // 
            optionsGroup.Anchor = AnchorStyles.Left;
            optionsGroup.AutoSize = true;
            optionsGroup.Location = new Point(10, 197);
            optionsGroup.Margin = new Padding(0);
            optionsGroup.Name = "optionsGroup";
            optionsGroup.Size = new Size(84, 13);
            optionsGroup.TabIndex = 46;
            optionsGroup.Text = StringResolver.LookupString(58779);
            // 
            // openFilesInNewTabsCheckbox
            // 
            openFilesInNewTabsCheckbox.AutoSize = true;
            openFilesInNewTabsCheckbox.Checked = true;
            openFilesInNewTabsCheckbox.CheckState = CheckState.Checked;
            mainTableLayout.SetColumnSpan(openFilesInNewTabsCheckbox, 4);
            openFilesInNewTabsCheckbox.Location = new Point(117, 216);
            openFilesInNewTabsCheckbox.Margin = new Padding(0, 1, 0, 1);
            openFilesInNewTabsCheckbox.Name = "openFilesInNewTabsCheckbox";
            openFilesInNewTabsCheckbox.Size = new Size(242, 17);
            openFilesInNewTabsCheckbox.TabIndex = 49;
            openFilesInNewTabsCheckbox.Text = StringResolver.LookupString(58692);
            openFilesInNewTabsCheckbox.UseVisualStyleBackColor = true;
            // 
            // filenameGroup
            // 
            filenameGroup.AutoSize = true;
            mainTableLayout.SetColumnSpan(filenameGroup, 3);
            filenameGroup.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            filenameGroup.Location = new Point(5, 5);
            filenameGroup.Margin = new Padding(0);
            filenameGroup.Name = "filenameGroup";
            filenameGroup.Size = new Size(88, 13);
            filenameGroup.TabIndex = 47;
            filenameGroup.Text = StringResolver.LookupString(58675);
            // 
            // dynamicBorderGroup
            // 
            dynamicBorderGroup.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            dynamicBorderGroup.AutoSize = true;
            mainTableLayout.SetColumnSpan(dynamicBorderGroup, 3);
            dynamicBorderGroup.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dynamicBorderGroup.Location = new Point(5, 112);
            dynamicBorderGroup.Margin = new Padding(0);
            dynamicBorderGroup.Name = "dynamicBorderGroup";
            dynamicBorderGroup.Size = new Size(92, 13);
            dynamicBorderGroup.TabIndex = 48;
            dynamicBorderGroup.Text = StringResolver.LookupString(58627);
            // 
            // saveToFileInsteadOfCheckbox
            // 
            saveToFileInsteadOfCheckbox.Anchor = AnchorStyles.Left;
            saveToFileInsteadOfCheckbox.AutoSize = true;
            saveToFileInsteadOfCheckbox.Location = new Point(10, 134);
            saveToFileInsteadOfCheckbox.Margin = new Padding(0, 1, 0, 1);
            saveToFileInsteadOfCheckbox.Name = "saveToFileInsteadOfCheckbox";
            saveToFileInsteadOfCheckbox.Size = new Size(94, 17);
            saveToFileInsteadOfCheckbox.TabIndex = 50;
            saveToFileInsteadOfCheckbox.Text = StringResolver.LookupString(58650);
            saveToFileInsteadOfCheckbox.UseVisualStyleBackColor = true;
            saveToFileInsteadOfCheckbox.CheckedChanged += saveToFileInsteadOfCheckbox_CheckedChanged;
            // 
            // saveToTabInsteadOfCheckbox
            // 
            saveToTabInsteadOfCheckbox.Anchor = AnchorStyles.Left;
            saveToTabInsteadOfCheckbox.AutoSize = true;
            saveToTabInsteadOfCheckbox.Location = new Point(10, 160);
            saveToTabInsteadOfCheckbox.Margin = new Padding(0, 1, 0, 1);
            saveToTabInsteadOfCheckbox.Name = "saveToTabInsteadOfCheckbox";
            saveToTabInsteadOfCheckbox.Size = new Size(96, 17);
            saveToTabInsteadOfCheckbox.TabIndex = 51;
            saveToTabInsteadOfCheckbox.Text = StringResolver.LookupString(59124);
            saveToTabInsteadOfCheckbox.UseVisualStyleBackColor = true;
            // 
            // fhsSyntaxEditor
            // 
            fhsSyntaxEditor.AllowDrop = true;
            fhsSyntaxEditor.AutoScroll = true;
            fhsSyntaxEditor.LinkedEditor = null;
            mainTableLayout.SetColumnSpan(fhsSyntaxEditor, 9);
            fhsSyntaxEditor.ContentDividersVisible = true;
            fhsSyntaxEditor.ContextMenuEnabled = false;
            fhsSyntaxEditor.Dock = DockStyle.Fill;
            fhsDocument.LexicalParsingEnabled = false;
            fhsDocument.Multiline = false;
            fhsDocument.SemanticParsingEnabled = false;
            fhsDocument.Text = StringResolver.LookupString(59128);
            fhsSyntaxEditor.Document = fhsDocument;
            fhsSyntaxEditor.Enabled = false;
            fhsSyntaxEditor.IndicatorMarginVisible = false;
            fhsSyntaxEditor.LineNumberMarginVisible = true;
            fhsSyntaxEditor.LineNumberMarginWidth = 22;
            fhsSyntaxEditor.Location = new Point(118, 132);
            fhsSyntaxEditor.Margin = new Padding(1, 2, 1, 2);
            fhsSyntaxEditor.Name = "fhsSyntaxEditor";
            fhsRenderer.ScrollBarsEnabled = true;
            fhsRenderer.LineModificationMarkingSavedColor = Color.Yellow;
            fhsRenderer.ResetAllPropertiesOnSystemColorChange = false;
            fhsSyntaxEditor.Renderer = fhsRenderer;
            fhsSyntaxEditor.ScrollBarType = (ScrollBarType)6;
            fhsSyntaxEditor.SelectionMarginWidth = 5;
            fhsSyntaxEditor.ShowHighlightCurrentLine = false;
            fhsSyntaxEditor.ShowUnderlineForTokenTypes = false;
            fhsSyntaxEditor.Size = new Size(677, 22);
            fhsSyntaxEditor.SplitType = SyntaxEditorSplitType.None;
            fhsSyntaxEditor.TabIndex = 54;
            fhsSyntaxEditor.WordWrapGlyphVisible = true;
            fhsSyntaxEditor.WhitespaceVisible = false;
            // 
            // bhsSyntaxEditor
            // 
            bhsSyntaxEditor.AllowDrop = true;
            bhsSyntaxEditor.AutoScroll = true;
            bhsSyntaxEditor.LinkedEditor = null;
            mainTableLayout.SetColumnSpan(bhsSyntaxEditor, 9);
            bhsSyntaxEditor.ContentDividersVisible = true;
            bhsSyntaxEditor.ContextMenuEnabled = false;
            bhsSyntaxEditor.Dock = DockStyle.Fill;
            bhsDocument.LexicalParsingEnabled = false;
            bhsDocument.Multiline = false;
            bhsDocument.SemanticParsingEnabled = false;
            bhsDocument.Text = StringResolver.LookupString(59027);
            bhsSyntaxEditor.Document = bhsDocument;
            bhsSyntaxEditor.Enabled = false;
            bhsSyntaxEditor.IndicatorMarginVisible = false;
            bhsSyntaxEditor.LineNumberMarginVisible = true;
            bhsSyntaxEditor.LineNumberMarginWidth = 22;
            bhsSyntaxEditor.Location = new Point(118, 158);
            bhsSyntaxEditor.Margin = new Padding(1, 2, 1, 2);
            bhsSyntaxEditor.Name = "bhsSyntaxEditor";
            bhsRenderer.ScrollBarsEnabled = true;
            bhsRenderer.LineModificationMarkingSavedColor = Color.Yellow;
            bhsRenderer.ResetAllPropertiesOnSystemColorChange = false;
            bhsSyntaxEditor.Renderer = bhsRenderer;
            bhsSyntaxEditor.ScrollBarType = (ScrollBarType)6;
            bhsSyntaxEditor.SelectionMarginWidth = 5;
            bhsSyntaxEditor.ShowHighlightCurrentLine = false;
            bhsSyntaxEditor.ShowUnderlineForTokenTypes = false;
            bhsSyntaxEditor.Size = new Size(677, 22);
            bhsSyntaxEditor.SplitType = SyntaxEditorSplitType.None;
            bhsSyntaxEditor.TabIndex = 55;
            bhsSyntaxEditor.WordWrapGlyphVisible = true;
            bhsSyntaxEditor.WhitespaceVisible = false;
            // 
            // saveBatchSettingsButton
            // 
            saveBatchSettingsButton.AutoSize = true;
            saveBatchSettingsButton.Enabled = false;
            saveBatchSettingsButton.Image = Resources.save16;
            saveBatchSettingsButton.Location = new Point(796, 131);
            saveBatchSettingsButton.Margin = new Padding(0, 1, 0, 1);
            saveBatchSettingsButton.Name = "saveBatchSettingsButton";
            mainTableLayout.SetRowSpan(saveBatchSettingsButton, 3);
            saveBatchSettingsButton.Size = new Size(22, 22);
            saveBatchSettingsButton.TabIndex = 56;
            saveBatchSettingsButton.TabStop = false;
            saveBatchSettingsButton.UseVisualStyleBackColor = true;
            saveBatchSettingsButton.Click += saveBatchSettingsDialogButton_Click;
            // 
            // estimateLabel
            // 
            estimateLabel.Anchor = AnchorStyles.Left;
            estimateLabel.AutoSize = true;
            mainTableLayout.SetColumnSpan(estimateLabel, 3);
            estimateLabel.Enabled = false;
            estimateLabel.Location = new Point(694, 27);
            estimateLabel.Margin = new Padding(0);
            estimateLabel.Name = "estimateLabel";
            estimateLabel.Size = new Size(52, 13);
            estimateLabel.TabIndex = 57;
            estimateLabel.Text = StringResolver.LookupString(58938);
            // 
            // deleteFileOnTabCloseCheckbox
            // 
            deleteFileOnTabCloseCheckbox.AutoSize = true;
            deleteFileOnTabCloseCheckbox.Checked = true;
            deleteFileOnTabCloseCheckbox.CheckState = CheckState.Checked;
            mainTableLayout.SetColumnSpan(deleteFileOnTabCloseCheckbox, 5);
            deleteFileOnTabCloseCheckbox.Location = new Point(430, 216);
            deleteFileOnTabCloseCheckbox.Margin = new Padding(0, 1, 0, 1);
            deleteFileOnTabCloseCheckbox.Name = "deleteFileOnTabCloseCheckbox";
            deleteFileOnTabCloseCheckbox.Size = new Size(263, 17);
            deleteFileOnTabCloseCheckbox.TabIndex = 58;
            deleteFileOnTabCloseCheckbox.Text = StringResolver.LookupString(58904);
            deleteFileOnTabCloseCheckbox.UseVisualStyleBackColor = true;
            // 
            // fhsBhsErrorProvider
            // 
            fhsBhsErrorProvider.ContainerControl = this;
            // 
            // SplitWindow
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            CancelButton = cancelButton;
            ClientSize = new Size(878, 267);
            Controls.Add(mainTableLayout);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            HideOnClose = true;
            IsLocked = true;
            Margin = new Padding(0, 1, 0, 1);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(168, 88);
            Name = "SplitWindow";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = StringResolver.LookupString(59311);
            ((System.ComponentModel.ISupportInitialize)limit).EndInit();
            ((System.ComponentModel.ISupportInitialize)maxDelay).EndInit();
            ((System.ComponentModel.ISupportInitialize)fieldNum).EndInit();
            ((System.ComponentModel.ISupportInitialize)maxBorder).EndInit();
            mainTableLayout.ResumeLayout(false);
            mainTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)fhsBhsErrorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region this_saveToFileInsteadOfCheckbox_CheckedChanged

        /// <summary>
        /// Keeps the FHS editor editable only while its checkbox is checked.
        /// </summary>
        private void this_saveToFileInsteadOfCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            fhsSyntaxEditor.Enabled = saveToFileInsteadOfCheckbox.Checked;
        }

        #endregion

        #region this_saveToTabInsteadOfCheckbox_CheckedChanged

        private void this_saveToTabInsteadOfCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            bhsSyntaxEditor.Enabled = saveToTabInsteadOfCheckbox.Checked;
        }

        #endregion

        #region saveToFileInsteadOfCheckbox_CheckedChanged

        /// <summary>
        /// An FHS header implies a BHS header, so checking FHS also checks BHS; unchecking FHS
        /// leaves BHS as it is.
        /// </summary>
        private void saveToFileInsteadOfCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (saveToFileInsteadOfCheckbox.Checked)
                saveToTabInsteadOfCheckbox.Checked = true;
        }

        #endregion

        #region fieldNum_TextChanged

        /// <summary>
        /// Both range spinners refresh the same estimate so the label follows either end.
        /// </summary>
        private void fieldNum_TextChanged(object sender, EventArgs e)
        {
            UpdateEstimate();
        }

        #endregion

        #region maxBorder_TextChanged

        private void maxBorder_TextChanged(object sender, EventArgs e)
        {
            UpdateEstimate();
        }

        #endregion

        #region UpdateEstimate

        private void UpdateEstimate()
        {
            // Clamped at 0 so an end below the start shows 0 rather than a negative count.
            estimateLabel.Text = string.Format(StringResolver.LookupString(57951), Math.Max(0, RangeLength));
        }
        #endregion

        #region SaveControlChanges

        /// <summary>
        /// Copies the folder and both tab checkboxes into splitTabSettings and passes it to the
        /// settings store under the SplitTab key.
        /// </summary>
        private void SaveControlChanges()
        {
            var folder = folderTextBox.Text;

            splitTabSettings.OutputDirectory = folder;
            splitTabSettings.DeleteFileOnTabClose = deleteFileOnTabCloseCheckbox.Checked;
            splitTabSettings.OpenFilesInNewTabs = openFilesInNewTabsCheckbox.Checked;
            Workspace.Settings.ReadStoredObject<SplitTabSettings>(SettingsRegistry.SplitTab, splitTabSettings, false);
        }


        #endregion

        #region this_bhsSyntaxEditor_TextChanged

        private void this_bhsSyntaxEditor_TextChanged(object sender, EventArgs e)
        {
            string bhsError;

            // An emptied editor is refilled with a minimal BHS header; this assignment changes the
            // text and can raise this handler again.
            if (string.IsNullOrEmpty(bhsSyntaxEditor.Text))
                bhsSyntaxEditor.Text = "BHS|^~\\&|||||||||";

            // Text with the wrong prefix is flagged and is not copied into batchSettings, so the
            // last accepted template stays.
            if (!bhsSyntaxEditor.Text.StartsWith("BHS"))
            {
                fhsBhsErrorProvider.SetError(bhsSyntaxEditor, "Template must start with BHS");
                return;
            }

            // Builds a test header from this template alone with a count of 1 and joins only the
            // entries flagged as errors; an empty result clears the error icon.
            var BHStest = HL7Helper.CreateBatchHeader(null, bhsSyntaxEditor.Text, DateTime.Now, 1);
            bhsError = ((from err in BHStest.Errors
                         where (err.IsError)
                         select err.Message)).Stringify(Environment.NewLine);
            fhsBhsErrorProvider.SetError(bhsSyntaxEditor, bhsError);
            
            batchSettings.BhsTemplate = bhsSyntaxEditor.Text;
            // The save button follows the bool returned by the settings call made with the updated
            // batchSettings.
            saveBatchSettingsButton.Enabled = AppHost.Settings.ReadStoredObject<HL7BatchSettings>(SettingsRegistry.HL7Batch, batchSettings);
        }

        #endregion

        #region this_fhsSyntaxEditor_TextChanged

        /// <summary>
        /// Same steps as the BHS handler, applied to the FHS template.
        /// </summary>
        private void this_fhsSyntaxEditor_TextChanged(object sender, EventArgs e)
        {
            string fhsError;

            if (string.IsNullOrEmpty(fhsSyntaxEditor.Text))
                fhsSyntaxEditor.Text = "FHS|^~\\&|||||||||";

            if (!fhsSyntaxEditor.Text.StartsWith("FHS"))
            {
                fhsBhsErrorProvider.SetError(fhsSyntaxEditor, "Template must start with FHS");
                return;
            }

            var FHStest = HL7Helper.CreateBatchHeader(fhsSyntaxEditor.Text, null, DateTime.Now, 1);
            fhsError = ((from err in FHStest.Errors
                         where (err.IsError)
                         select err.Message)).Stringify(Environment.NewLine);
            fhsBhsErrorProvider.SetError(fhsSyntaxEditor, fhsError);

            batchSettings.FhsTemplate = fhsSyntaxEditor.Text;
            saveBatchSettingsButton.Enabled = AppHost.Settings.ReadStoredObject<HL7BatchSettings>(SettingsRegistry.HL7Batch, batchSettings);
        }
        #endregion

        #region saveBatchSettingsButton_Click

        /// <summary>
        /// Stores batchSettings under the HL7Batch key and turns the button off until the next
        /// template edit.
        /// </summary>
        private void saveBatchSettingsDialogButton_Click(object sender, EventArgs e)
        {
            AppHost.Settings.ReadStoredObject<HL7BatchSettings>(SettingsRegistry.HL7Batch, batchSettings, false);
            saveBatchSettingsButton.Enabled = false;
        }
        #endregion

        #region this_splitTypeCheckedChanged

        /// <summary>
        /// Runs for every radio's change, whether it was checked or unchecked; each call enables
        /// the details of only the group whose radio is the sender and disables all the others.
        /// </summary>
        private void this_splitTypeCheckedChanged(object sender, EventArgs e)
        {
            foreach (var item in eventControlToControlMap)
            {
                var optionControl = item.Radio;
                var value = optionControl == sender;
                foreach (var control in item.Controls)
                    control.Enabled = value;
            }
        }

        #endregion

        #region this_SyntaxEditor_DescriptionRequested

        /// <summary>
        /// Builds editor tooltip text from the documentation provider for the current messages. The
        /// text holds the path with its description, then the field number out of the segment's
        /// field count, then the value's meaning when the value is non-empty and describable, with
        /// a fallback string when the meaning is empty.
        /// </summary>
        private void this_SyntaxEditor_DescriptionRequested(object sender, Hl7SyntaxEditor.DescriptionRequestEventArgs e)
        {
            string text = e.Value;
            IDocumentationProvider provider = HL7DocumentationProviderFactory.DocumentProvider(Messages);
            HL7Path path = e.Path;
            string value;
            if (path.Field == 0)
            {
                provider.TryDescribeValue(e.Path, text, out value);
                e.Description = value ?? "";
            }
            StringBuilder description = new StringBuilder();
            description.AppendFormat(StringResolver.LookupString(42583), provider.GetPathString(e.Path, false, false), provider.GetPathDescription(e.Path));
            int segmentFieldCount = e.Fields.Length;
            description.AppendFormat(StringResolver.LookupString(58236), e.FieldNumber, segmentFieldCount);
            bool describableValue = provider.TryDescribeValue(e.Path, text, out value);
            if (!string.IsNullOrEmpty(text) && describableValue)
                description.AppendFormat(StringResolver.LookupString(58177), text, string.IsNullOrEmpty(value) ? StringResolver.LookupString(32885) : value);
            // This assignment replaces any description set in the Field == 0 branch above.
            e.Description = description.ToString();
        }
        #endregion

        #endregion

        #endregion
    }

    #endregion
