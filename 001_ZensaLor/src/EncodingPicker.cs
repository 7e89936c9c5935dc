using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Picks a character encoding: a list of all the encodings, and a button that opens the <see cref="EncodingPickerDialog"/>
/// to find one by name.
/// </summary>
internal sealed class EncodingPicker : UserControl
{
    private readonly ComboBox encodingList = new ComboBox();
    private readonly Button moreButton = new Button();

    public EncodingPicker()
    {
        encodingList.DropDownStyle = ComboBoxStyle.DropDownList;
        encodingList.Dock = DockStyle.Fill;
        encodingList.DisplayMember = "DisplayName";
        encodingList.Items.AddRange(Encoding.GetEncodings().OrderBy(e => e.DisplayName).Cast<object>().ToArray());
        encodingList.SelectedIndexChanged += (sender, e) => ChangeContentLanguage?.Invoke(this, EventArgs.Empty);

        moreButton.Text = StringResolver.LookupString(34490);
        moreButton.Dock = DockStyle.Right;
        moreButton.Width = 30;
        moreButton.Click += MoreButtonClick;

        Controls.Add(encodingList);
        Controls.Add(moreButton);
        Height = encodingList.Height;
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
        var item = encodingList.Items.Cast<EncodingInfo>().FirstOrDefault(e => e.CodePage == codePage);
        if (item != null)
        {
            encodingList.SelectedItem = item;
        }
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
        using (var dialog = new EncodingPickerDialog(ServiceLocator.GetInstance<AppContext>(), selected?.CodePage ?? 0) { Owner = FindForm() })
        {
            dialog.ShowView();
            if (dialog.DialogResult == DialogResult.OK && dialog.SelectedEncoding != null)
            {
                SelectEncoding(dialog.SelectedEncoding.CodePage);
            }
        }
    }
}
