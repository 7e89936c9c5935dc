using System.ComponentModel;
using System.Security;
using System.Windows.Forms;
using ZensaLor.Views.FileBrowser;

namespace SecurePasswordTextBox
{
    /// <summary>A password box whose text is read and set as a SecureString.</summary>
    public class SecureTextBox : TextBox
    {
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SecureString SecureText
        {
            get { return Text.ToSecureString(); }
            set { Text = value.Unwrap(); }
        }
    }
}
