using System.Windows.Forms;

namespace ZensaLor.Views.HL7StandardView
{
    /// <summary>A list view whose rows are given on demand (VirtualMode), drawn without flicker.</summary>
    internal sealed class VirtualListView : ListView
    {
        public VirtualListView()
        {
            DoubleBuffered = true;
        }
    }
}
