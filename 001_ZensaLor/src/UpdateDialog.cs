/*
 * Shows a fixed dialog, centered on its parent, naming the new version and its maintenance
 * release, with an OK button. Clicking OK or pressing Enter closes it with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Tells that a newer version of the program is available.
/// </summary>
internal sealed class UpdateDialog : Form
{
    public UpdateDialog(Version version, Version maintenanceVersion)
    {
        Text = Application.ProductName;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MinimizeBox = MaximizeBox = false;
        ClientSize = new Size(360, 110);
        // The button's DialogResult closes the modal dialog when clicked.
        var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Location = new Point(272, 76) };
        Controls.Add(new Label
        {
            Location = new Point(12, 12),
            Size = new Size(336, 56),
            Text = string.Format("Version {0} is available (maintenance release {1}).", version, maintenanceVersion)
        });
        Controls.Add(ok);
        // Enter clicks OK.
        AcceptButton = ok;
    }
}
