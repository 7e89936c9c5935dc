using System;
using System.Drawing;
using System.Windows.Forms;
using ZensaLor.Common;
using PathValue = ZensaLor.Core.Hl7.HL7Path;

/// <summary>
/// A box for an HL7 path (<c>PID-5.1</c>, <c>OBX[2]-5</c>), shown red while it is not one, with a button that asks
/// for the path the user is at in the current message. An empty box stands for the whole message.
/// </summary>
internal sealed class PathEditor : UserControl
{
    private readonly TextBox _textBox = new TextBox();
    private readonly Button _lookupButton = new Button();
    private bool _settingText;
    private bool _lookupEnabled = true;
    private bool _textOnly;
    private bool _autoComplete;
    private bool _showDropDown;
    private bool _settingPath;
    private string _lastPathText = string.Empty;

    public PathEditor()
    {
        _lookupButton.Text = "<";
        _lookupButton.Width = 24;
        _lookupButton.Dock = DockStyle.Right;
        _lookupButton.Click += (sender, e) => LookupRequested?.Invoke(this, EventArgs.Empty);
        new ToolTip().SetToolTip(_lookupButton, "Use the path selected in the message");
        _textBox.Dock = DockStyle.Fill;
        _textBox.TextChanged += OnTextChanged;
        _textBox.Leave += (sender, e) => { if (!HasValidPath && !ShowTypedPathIfNotFound) Text = _lastPathText; };
        Controls.Add(_textBox);
        Controls.Add(_lookupButton);
        Height = _textBox.PreferredHeight;
    }

    /// <summary>Raised when the path changes, typed or set.</summary>
    public event EventHandler PathChanged;

    public event EventHandler EditorChanged;

    /// <summary>Raised when the user types in the box.</summary>
    public event EventHandler PathTyped;

    /// <summary>Raised by the lookup button: the owner sets <see cref="Path"/> to the path the user is at.</summary>
    public event EventHandler LookupRequested;

    public override string Text
    {
        get { return _textBox.Text; }
        set { _textBox.Text = value; }
    }

    /// <summary>Gets or sets the path; an empty box (without default value) and text that is no path give an empty path.</summary>
    public PathValue Path
    {
        get
        {
            PathValue path;
            string text = _textBox.Text.Length == 0 && EnableDefaultValue ? DefaultValue : _textBox.Text;
            if (IsMultiEditor)
                text = text.Split(',')[0];

            return PathValue.TryParse(text, out path) ? path : PathValue.Empty;
        }
        set
        {
            _settingText = true;
            _textBox.Text = value.IsEmpty() ? string.Empty : value.ToString();
            _settingText = false;
        }
    }

    /// <summary>Gets whether the box is empty (the whole message) or holds a path.</summary>
    public bool HasValidPath
    {
        get
        {
            if (_textBox.Text.Trim().Length == 0)
                return true;

            PathValue path;
            return PathValue.TryParse(IsMultiEditor ? _textBox.Text.Split(',')[0] : _textBox.Text, out path) && (AllowPartialPath || !path.IsRelativePath);
        }
    }

    /// <summary>Gets or sets whether paths without a segment (<c>5.1</c>) are taken.</summary>
    public bool AllowPartialPath { get; set; }

    /// <summary>Gets or sets whether <see cref="DefaultValue"/> is the path while the box is empty.</summary>
    public bool EnableDefaultValue { get; set; }

    public string DefaultValue { get; set; } = string.Empty;

    public bool LookupEnabled
    {
        get { return _lookupEnabled; }
        set
        {
            _lookupEnabled = value;
            _lookupButton.Visible = value && !_textOnly;
        }
    }

    /// <summary>Gets or sets whether only the box shows, without the lookup button.</summary>
    public bool TextOnly
    {
        get { return _textOnly; }
        set
        {
            _textOnly = value;
            LookupEnabled = _lookupEnabled;
        }
    }

    public bool PathEnabled
    {
        get { return _textBox.Enabled; }
        set { _textBox.Enabled = value; }
    }

    public bool ReadOnly
    {
        get { return _textBox.ReadOnly; }
        set { _textBox.ReadOnly = value; }
    }

    /// <summary>Gets or sets whether the box completes segment names as the user types.</summary>
    public bool AutoComplete
    {
        get { return _autoComplete; }
        set
        {
            _autoComplete = value;
            ApplyAutoComplete();
        }
    }

    /// <summary>Gets or sets whether the completions also show in a list.</summary>
    public bool ShowDropDown
    {
        get { return _showDropDown; }
        set
        {
            _showDropDown = value;
            ApplyAutoComplete();
        }
    }

    /// <summary>Gets or sets whether the box follows the path the user selects in a message while it is shown.</summary>
    public bool SettingPath
    {
        get { return _settingPath; }
        set
        {
            if (_settingPath == value)
                return;

            _settingPath = value;
            var events = ServiceLocator.GetInstance<AppContext>().Events;
            events.Unsubscribe(this);
            if (value)
                events.Subscribe<PathMessageEventArgs>(ModelEventKeys.ViewStateChangedKey, (sender, e) => { if (!e.Path.IsEmpty()) Path = e.Path; }, HandlerType.UserInterfaceAsync, this);
        }
    }

    /// <summary>Gets or sets whether text that is no path stays when the user leaves the box (else the last path comes back).</summary>
    public bool ShowTypedPathIfNotFound { get; set; } = true;

    /// <summary>Gets or sets whether the box takes several paths, separated by commas; the first is the <see cref="Path"/>.</summary>
    public bool IsMultiEditor { get; set; }

    public bool ShouldAllowSearch => HasValidPath;

    #region Other names callers use

    public PathValue FindHl7Path
    {
        get { return Path; }
        set { Path = value; }
    }

    public string HL7Path
    {
        get { return Text; }
        set { Text = value; }
    }

    public string PathText
    {
        get { return Text; }
        set { Text = value; }
    }

    #endregion

    private void ApplyAutoComplete()
    {
        if (_textBox.AutoCompleteCustomSource.Count == 0)
        {
            _textBox.AutoCompleteCustomSource.AddRange(new[] { "MSH", "EVN", "PID", "PV1", "ORC", "OBR", "OBX", "NTE", "MSA", "ERR" });
            _textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
        }

        _textBox.AutoCompleteMode = !_autoComplete ? AutoCompleteMode.None : _showDropDown ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.Append;
    }

    private void OnTextChanged(object sender, EventArgs e)
    {
        bool valid = HasValidPath;
        _textBox.ForeColor = valid ? SystemColors.WindowText : Color.Red;
        if (valid)
            _lastPathText = _textBox.Text;

        if (!_settingText)
            PathTyped?.Invoke(this, EventArgs.Empty);

        PathChanged?.Invoke(this, EventArgs.Empty);
        EditorChanged?.Invoke(this, EventArgs.Empty);
    }
}
