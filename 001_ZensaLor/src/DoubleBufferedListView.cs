/*
 * A ListView that turns on optimized double buffering when it is constructed.
 */
using System.Windows.Forms;

internal sealed class DoubleBufferedListView : ListView
{
    public DoubleBufferedListView()
    {
        base.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
    }
}
