using System.Drawing;
using System.Windows.Forms;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;

/// <summary>
/// The find screen's text search: finds the messages whose text holds what is typed, anywhere in the message.
/// </summary>
internal sealed class QueryEditor : UserControl
{
    private readonly TextBox _textBox = new TextBox { Dock = DockStyle.Top };
    private readonly CheckBox _matchCase = new CheckBox { Text = "Match case", Dock = DockStyle.Top, AutoSize = true };

    public QueryEditor()
    {
        Controls.Add(_matchCase);
        Controls.Add(_textBox);
        Controls.Add(new Label { Text = "Text to find in the messages:", Dock = DockStyle.Top, AutoSize = true });
        Padding = new Padding(6);
        MinimumSize = new Size(200, 70);
    }

    /// <summary>Gets the search for the text typed, or null when nothing is typed.</summary>
    public MessageQuery CurrentQuery
    {
        get
        {
            if (_textBox.Text.Length == 0)
                return null;

            var query = new MessageQuery();
            query.And(HL7Path.MessagePath, QueryOperation.Contains, _textBox.Text, !_matchCase.Checked);
            return query;
        }
    }

    /// <summary>Takes the value the user is at (in the message, at <paramref name="path"/>) as the text to find.</summary>
    public void SetPathAndLength(HL7Path path, string value)
    {
        if (!string.IsNullOrEmpty(value))
            _textBox.Text = value;
    }

    /// <summary>Selects the text, ready to be typed over.</summary>
    public void Reset()
    {
        _textBox.Select();
        _textBox.SelectAll();
    }
}
