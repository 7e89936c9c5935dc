using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZensaLor.Views.FileBrowser
{
  /// <summary>
  ///   Form displayed when exporting logins from AF Browser.
  /// </summary>
  public partial class ExportLoginsForm : Form
  {
    /// <summary>
    ///   Initializes a new instance of the <see cref="ExportLoginsForm" /> class.
    /// </summary>
    public ExportLoginsForm()
    {
      InitializeComponent();
      // Setting the text fires TextChanged, so validation runs once here. If the desktop folder
      // exists, the password error shows before anything is typed.
      _txtFilePath.Text = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Logins.xml");
      // Closing the window without pressing Export reports Cancel.
      DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    ///   Path of where the export file should be located.
    /// </summary>
    /// <value>The file path.</value>
    public string FilePath { get { return _txtFilePath.Text.Trim(); } }

    /// <summary>
    ///   Password to use to encrypt the logins within the exported file.
    /// </summary>
    /// <value>The password.</value>
    public System.Security.SecureString Password { get { return _txtPassword.SecureText; } }

    /// <summary>
    ///   Checks to see if the Keyring passwords should be exported or not.
    /// </summary>
    /// <value><c>true</c> if the Keyring passwords should be exported; otherwise, <c>false</c>.</value>
    public bool ExportPasswords { get { return _chkExportPasswords.Checked; } }


    /// <summary>
    ///   Shows the save file dialog to find out where the user wants to save the
    ///   logins. Will place the results back into the FilePath text box.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
    private void _btnBrowse_Click(object sender, EventArgs e)
    {
      using (var dialog = new SaveFileDialog { ValidateNames = true, OverwritePrompt = false, Filter = "XML files (*.xml)|*.xml", DefaultExt = ".xml", AutoUpgradeEnabled = true,
                                               InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop), AddExtension = true })
      {
        // Dismissing the dialog leaves the current path unchanged.
        if (dialog.ShowDialog() != DialogResult.OK) return;
        _txtFilePath.Text = dialog.FileName;
      }
    }

    /// <summary>
    ///   Handles the file path text changing event.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
    private void _txtFilePath_TextChanged(object sender, EventArgs e) { updateOkButton(); }

    /// <summary>
    ///   Updates the OK button. This will either error or enable the OK button, depending
    ///   on the information within the password and filename fields.
    /// </summary>
    private void updateOkButton()
    {
      var filePath = _txtFilePath.Text.Trim();
      // GetDirectoryName can throw on invalid path characters, so such paths yield a null
      // directory instead, which keeps Export disabled.
      var directory = filePath.IndexOfAny(System.IO.Path.GetInvalidPathChars()) < 0 ? System.IO.Path.GetDirectoryName(filePath) : null;

      var filePathOk = filePath.Length > 0 && !String.IsNullOrEmpty(directory) && System.IO.Directory.Exists(directory);
      _btnExport.Enabled = filePathOk;
      // The password is only checked, and its error only shown, once the path points into an
      // existing directory.
      if (!_btnExport.Enabled) return;

      var errorText = getPasswordError();
      if (errorText != null) errorText = String.Format("The password {0}", errorText);
      _errorProvider.SetError(_txtPassword, errorText);
      _btnExport.Enabled = errorText == null;
    }

    /// <summary>
    ///   Handles the export button clicking. Will set up a dialog result of OK, as well
    ///   as close the window.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
    private void _btnExport_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
      Close();
    }

    /// <summary>
    ///   Handles the cancel button clicking. Will set up a dialog result of cancel, as 
    ///   well as close the window.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
    private void _btnCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    /// <summary>
    ///   Checks the password to see if it's valid. Returns either the error string,
    ///   if the password could not be used, or NULL if no error.
    /// </summary>
    /// <returns>Error string, or NULL if no errors</returns>
    private string getPasswordError()
    {
      var length = _txtPassword.SecureText.Length;
      // The length is checked before any copy, so a short password is never copied out of the
      // secure string.
      if (length < 8) return "must be at least eight characters in length";

      var passwordArray = new char[length];
      // The secure text is copied into a managed array only long enough to run the character
      // checks. The native copy is zeroed and freed straight away, and the array is cleared in the
      // finally block below.
      var unmanagedString = Marshal.SecureStringToBSTR(_txtPassword.SecureText);
      Marshal.Copy(unmanagedString, passwordArray, 0, length);
      Marshal.ZeroFreeBSTR(unmanagedString);

      try
      {
        // Only the first failing rule is reported. For example, "password1" fails the
        // capital-letter rule, while "Password1" passes every rule.
        if (passwordArray.Any(Char.IsWhiteSpace)) return "cannot contain any whitespaces";
        if (!passwordArray.Any(Char.IsUpper)) return "must contain a capital letter";
        if (!passwordArray.Any(x => Char.IsNumber(x) || Char.IsPunctuation(x))) return "must contain a number or a punctuation character";
        return null;
      }
      finally
      {
        Array.Clear(passwordArray, 0, passwordArray.Length);
      }
    }

    /// <summary>
    ///   Handles the password text changing event.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
    private void _txtPassword_TextChanged(object sender, EventArgs e) { updateOkButton(); }
  }
}
