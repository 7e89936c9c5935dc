/*
 * A composite control: a drop-down of every encoding the runtime reports, sorted by the text it
 * shows, plus a small button that opens a search dialog and copies its choice back into the
 * drop-down. Selection from code goes through SelectEncoding, which matches by code page. Every
 * change of the drop-down's selection raises ChangeContentLanguage. The Get and Set members at the
 * end are aliases over GetSelectedEncoding and SelectEncoding.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Picks a character encoding: a list of all the encodings, and a button that opens the <see cref="EncodingPickerDialog"/>
/// to find one by name.
/// </summary>
internal sealed class EncodingPicker : UserControl
{
    /// <summary>
    /// Built once per process and shared by every picker. Sorting by Describe makes the order match
    /// what the user reads.
    /// </summary>
    private static readonly EncodingInfo[] AllEncodings = Encoding.GetEncodings().OrderBy(Describe).ToArray();

    private readonly ComboBox encodingList = new ComboBox();
    private readonly Button moreButton = new Button();

    public EncodingPicker()
    {
        encodingList.DropDownStyle = ComboBoxStyle.DropDownList;
        encodingList.FormattingEnabled = true;
        // The items are EncodingInfo objects; this Format handler turns each one into its Describe
        // text.
        encodingList.Format += (sender, e) => e.Value = Describe((EncodingInfo)e.ListItem);
        encodingList.Items.AddRange(AllEncodings);
        // Also raised for selections made from code, though the one in the constructor happens
        // before anyone can subscribe.
        encodingList.SelectedIndexChanged += (sender, e) => ChangeContentLanguage?.Invoke(this, EventArgs.Empty);

        moreButton.Text = StringResolver.LookupString(34490);
        moreButton.Click += MoreButtonClick;

        Size = new Size(200, 24);
        // The list stretches with the control, while the 30-pixel button stays pinned to the right
        // edge, 4 pixels after it.
        encodingList.SetBounds(0, 0, 166, encodingList.Height);
        encodingList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        moreButton.SetBounds(170, 0, 30, 24);
        moreButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        Controls.Add(encodingList);
        Controls.Add(moreButton);
        // Starts on code page 28591 when the list holds it; otherwise nothing is selected and
        // GetSelectedEncoding returns null.
        SelectEncoding(28591);
    }

    /// <summary>Raised when another encoding is selected.</summary>
    public event EventHandler ChangeContentLanguage;

    public EncodingInfo GetSelectedEncoding()
    {
        return encodingList.SelectedItem as EncodingInfo;
    }

    /// <summary>Selects the encoding of <paramref name="codePage"/>, when it is one of the list.</summary>
    public void SelectEncoding(int codePage)
    {
        // A code page the list doesn't hold leaves the current selection as it was.
        var item = encodingList.Items.Cast<EncodingInfo>().FirstOrDefault(e => e.CodePage == codePage);
        if (item != null)
        {
            encodingList.SelectedItem = item;
        }
    }

    /// <summary>The encoding's name and web name (Mono's <see cref="EncodingInfo.DisplayName"/> is a resource key).</summary>
    private static string Describe(EncodingInfo info)
    {
        // Calls GetEncoding for each entry, both when sorting and each time an item is formatted.
        return string.Format("{0} ({1})", info.GetEncoding().EncodingName, info.Name);
    }

    #region Other names callers use

    public EncodingInfo GetEncodingInfo() => GetSelectedEncoding();

    public EncodingInfo GetEncodingEditor() => GetSelectedEncoding();

    public void SetEncodingInfo(Encoding encoding) => SelectEncoding(encoding.CodePage);

    public void SetEditorLanguage(Encoding encoding) => SelectEncoding(encoding.CodePage);

    #endregion

    private void MoreButtonClick(object sender, EventArgs e)
    {
        var selected = GetSelectedEncoding();
        // The dialog starts from the current code page, or 0 when nothing is selected, and is
        // owned by the form that holds the picker.
        using (var dialog = new EncodingPickerDialog(ServiceLocator.GetInstance<AppContext>(), selected?.CodePage ?? 0) { Owner = FindForm() })
        {
            dialog.ShowView();
            // Only OK with a choice changes the selection, and only to an encoding that the list
            // also holds.
            if (dialog.DialogResult == DialogResult.OK && dialog.SelectedEncoding != null)
            {
                SelectEncoding(dialog.SelectedEncoding.CodePage);
            }
        }
    }
}
