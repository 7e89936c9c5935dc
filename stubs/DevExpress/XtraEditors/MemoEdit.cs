// Stand-in for DevExpress.XtraEditors.MemoEdit, written from ZensaLor's callers: a multi-line TextBox.
namespace DevExpress.XtraEditors
{
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Repository;

    public class MemoEdit : TextBox
    {
        private readonly ToolTip toolTip = new ToolTip();
        private SuperToolTip superTip;

        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
        }

        public RepositoryItemMemoEdit Properties { get; } = new RepositoryItemMemoEdit();

        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set
            {
                superTip = value;
                // Only the super tip's Text reaches a plain WinForms ToolTip; DevExpress shows a
                // super tip in its own window.
                toolTip.SetToolTip(this, value?.Text);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
