/*
 * A DataGridView that, on a left click in an editable text-box cell, enters edit mode at once and
 * replays the click inside the editor, so the caret lands under the pointer without a second
 * click. SetColumns limits this behaviour to chosen columns; with none chosen every such column
 * qualifies. All other clicks go to the normal grid handling.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal sealed class EditableGrid : DataGridView
{
    [DllImport("User32.dll")]
    private static extern bool SendMessage(IntPtr hWnd, Int32 msg, Int32 wParam, Int32 lParam);

    private const Int32 WmLbuttondown = 0x0201;
    private const Int32 WmLbuttonup = 0x0202;
    /// <summary>
    /// Empty means every editable text-box column gets click-to-edit.
    /// </summary>
    private readonly List<DataGridViewColumn> doNotHideKeyColumns = new List<DataGridViewColumn>();

    /// <summary>
    /// Both overloads replace the list. A column that fails the check throws after the earlier ones
    /// were already added, and calling with no arguments restores the all-columns behaviour.
    /// </summary>
    public void SetColumns(params DataGridViewColumn[] columns)
    {
        doNotHideKeyColumns.Clear();
        foreach (var column in columns)
        {
            if (Columns.IndexOf(column) == -1)
            {
                throw new ArgumentException("The column \'" + column.Name +
                                            "\' is not in the grid's control collection.");
            }

            doNotHideKeyColumns.Add(column);
        }
    }

    public void SetColumns(params Int32[] indexes)
    {
        doNotHideKeyColumns.Clear();
        foreach (var index in indexes)
        {
            if (index < 0 || index >= Columns.Count)
            {
                throw new ArgumentOutOfRangeException("The index [" + index +
                                                      "] is not in the grid's control collection.");
            }

            doNotHideKeyColumns.Add(Columns[index]);
        }
    }

    /// <summary>
    /// Lets subclasses reach the grid's own mouse-down handling, bypassing the override below.
    /// </summary>
    protected void HandleMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        switch (e.Button)
        {
            case MouseButtons.Left:
            {
                var hitTest = HitTest(e.X, e.Y);
                switch (hitTest.Type)
                {
                    case DataGridViewHitTestType.Cell:
                    {
                        var tb = Columns[hitTest.ColumnIndex] as DataGridViewTextBoxColumn;
                        if (tb == null || Columns[hitTest.ColumnIndex].ReadOnly)
                        {
                            base.OnMouseDown(e);
                            break;
                        }

                        if (doNotHideKeyColumns.Count < 1 ||
                            doNotHideKeyColumns.IndexOf(Columns[hitTest.ColumnIndex]) != -1)
                        {
                            var cell = Rows[hitTest.RowIndex].Cells[hitTest.ColumnIndex];
                            // If the clicked cell is not current, the base handler selects it
                            // first; if it is still not current afterwards, e.g. because leaving
                            // the old cell was refused, the click stops here.
                            if (CurrentCell != cell)
                            {
                                base.OnMouseDown(e);
                                if (CurrentCell != cell)
                                {
                                    return;
                                }
                            }

                            if (CurrentCell.IsInEditMode)
                            {
                                base.OnMouseDown(e);
                                return;
                            }

                            // Passing false keeps the text unselected; the caret is then put at
                            // the start and scrolled there, so the replayed click's x offset is
                            // measured from the beginning of the text.
                            BeginEdit(false);
                            var textBox = (TextBoxBase)EditingControl;
                            if (textBox != null)
                            {
                                textBox.SelectionStart = 0;
                                textBox.ScrollToCaret();

                                // X of the click relative to the editing control, e.g. e.X 250,
                                // column start 200 and control Left 3 give 47.
                                var column = e.X - hitTest.ColumnX - EditingControl.Left;
                                var lparam = MakeParam(column, 0);
                                SendMessage(EditingControl.Handle, WmLbuttondown, 0, lparam);
                                SendMessage(EditingControl.Handle, WmLbuttonup, 0, lparam);
                            }
                        }
                        else
                        {
                            base.OnMouseDown(e);
                        }
                    }
                        break;
                    default:
                        base.OnMouseDown(e);
                        break;
                }
            }
                return;
            default:
                base.OnMouseDown(e);
                return;
        }
    }


    protected override void AccessibilityNotifyCurrentCellChanged(System.Drawing.Point cellAddress)
    {
        // stop the grid from moving the mouse cursor to the upper right corner of the current cell whenever the mouse wheel is rolled
    }

    /// <summary>
    /// Packs two values into one message parameter, with the low 16 bits from wValue and the rest
    /// from lValue, e.g. MakeParam(47, 5) = 5*65536 + 47 = 327727; a negative wValue is masked, so
    /// -1 becomes 0xFFFF.
    /// </summary>
    private Int32 MakeParam(Int32 wValue, Int32 lValue)
    {
        return (lValue << 16) | (wValue & 0xFFFF);
    }
}
