/*
 * A small modal form that asks for a passphrase in a masked box; the caller shows it and, on an OK
 * result, reads Passphrase.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZensaLor.Views.FileBrowser
{
    /// <summary>Asks for the passphrase of a login's private key or client certificate.</summary>
    public class PassphraseDialog : Form
    {
        private readonly TextBox passphraseText = new TextBox { PasswordChar = '*', Location = new Point(12, 30), Size = new Size(276, 20) };

        public PassphraseDialog()
        {
            // Buttons that carry a DialogResult close the modal dialog with that result when
            // clicked, so they need no click handlers.
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(132, 62) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(213, 62) };
            Controls.Add(new Label { Text = "Passphrase of the key:", AutoSize = true, Location = new Point(12, 10) });
            Controls.Add(passphraseText);
            Controls.Add(ok);
            Controls.Add(cancel);
            // With these set, Enter acts as OK and Escape as Cancel.
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(300, 96);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Passphrase";
        }

        public string Passphrase
        {
            // Returns the box's text as a plain string, which is empty when nothing was typed.
            get { return passphraseText.Text; }
        }
    }
}
