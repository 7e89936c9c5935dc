using System.Security;
using System.Threading;
using System.Windows.Forms;
using ZensaLor.Core;

/// <summary>
/// Asks the user for a password (e.g. of a zipped file), on the UI thread whichever thread asks.
/// </summary>
internal sealed class PasswordPrompt : IPasswordProvider
{
    private readonly SynchronizationContext _uiContext = SynchronizationContext.Current ?? new SynchronizationContext();

    /// <summary>Gets the password, or null when the user cancels.</summary>
    public SecureString GetPassword()
    {
        SecureString password = null;
        _uiContext.Send(state =>
        {
            using (var dialog = new TextInputDialog { Text = "Password" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    password = new SecureString();
                    foreach (char c in dialog.EnteredText)
                    {
                        password.AppendChar(c);
                    }

                    password.MakeReadOnly();
                }
            }
        }, null);
        return password;
    }
}
