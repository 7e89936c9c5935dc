/*
 * Shows a borderless white window with the product name and version while the main window is
 * built.
 */
using System.Drawing;
using System.Windows.Forms;
using ZensaLor.Model;

namespace ZensaLor
{
    /// <summary>
    /// Shown while the main window is built; closed when it shows.
    /// </summary>
    internal sealed class SplashForm : Form
    {
        public SplashForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            Size = new Size(360, 140);
            BackColor = Color.White;
            // "\n" puts "loading..." on a second line; for example, version 3.2 gives "<product>
            // 3.2".
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(Font.FontFamily, 14f),
                Text = string.Format("{0} {1}.{2}\nloading...", Application.ProductName, EntityHelper.Version.Major, EntityHelper.Version.Minor)
            });
        }
    }
}
