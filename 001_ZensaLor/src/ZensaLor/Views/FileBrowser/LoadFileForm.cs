/*
 * A dialog that chooses how files are loaded. When the tab-per-file option is checked,
 * LoadFileMode reads TabPerFile, and in every other case it reads SingleTab. OpenClick only sets
 * the OK result, and that closes the form when it was shown with ShowDialog.
 */
using System.Windows.Forms;
using ZensaLor.Common.BackgroundTasks;

namespace ZensaLor.Views.FileBrowser
{
    public partial class LoadFileForm : Form
    {
        public LoadFileForm()
        {
            InitializeComponent();
        }

        public bool TabPerFileEnabled
        {
            get { return tabPerFileOption.Enabled; }
            set { tabPerFileOption.Enabled = value; }
        }

        public LoadFileMode LoadFileMode
        {
            get
            {
                if ( !tabPerFileOption.Checked )
                    return LoadFileMode.SingleTab;

                return LoadFileMode.TabPerFile;
            }
            set
            {
                // Any value other than TabPerFile checks the single-tab option instead.
                if ( value == LoadFileMode.TabPerFile )
                    tabPerFileOption.Checked = true;
                else
                    singleTabOption.Checked = true;
            }
        }

        private void OpenClick( object sender, System.EventArgs e )
        {
            DialogResult = DialogResult.OK;
        }
    }
}
