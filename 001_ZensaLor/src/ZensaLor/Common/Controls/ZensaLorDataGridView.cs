/*
 * Extends the grid with a keyboard current-row notification and optional drag-to-reorder of rows.
 * When AllowMoveRows is set, mouse down records the pressed row and a drag-threshold box. Moving
 * outside that box with the left button starts a drag that carries the row. On drop, the target
 * index is computed and RowMoving is raised; unless a subscriber sets Handled, the row is removed
 * and reinserted, and the target row is then selected. The last row is never moved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaLor.Common.Controls
{
    public class ZensaLorDataGridView : DataGridView
    {
        /// <summary>
        /// Rectangle.Empty means no drag is armed.
        /// </summary>
        private Rectangle _dragBoxFromMouseDown = Rectangle.Empty;
        private int _rowIndexFromMouseDown;
        private int _rowIndexOfItemUnderMouseToDrop;

        /// <summary>
        /// A public delegate field rather than an event; it is invoked only when a key press
        /// changes the current row to a non-null row.
        /// </summary>
        public EventHandler<EventArgs> CurrentRowChangedViaKeyboard;
        public event EventHandler<RowMovingEventArgs> RowMoving;

        public bool AllowMoveRows { get; set; }

        /// <summary>
        /// Left empty, so current-cell changes send no accessibility notification.
        /// </summary>
        protected override void AccessibilityNotifyCurrentCellChanged(Point cellAddress)
        {
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Captured before the base class handles the key, so it can be compared with the row
            // afterwards.
            var current = CurrentRow;
            base.OnKeyDown(e);
            if (CurrentRowChangedViaKeyboard == null)
                return;
            if (CurrentRow == null)
                return;
            if (current == CurrentRow)
                return;
            CurrentRowChangedViaKeyboard(this, EventArgs.Empty);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (!AllowMoveRows)
                return;

            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
                return;

            // The drag starts only once the pointer leaves the box centred on the press point. For
            // example, a 4x4 drag size and a press at (100,50) give a box at (98,48) of size 4x4.
            if (_dragBoxFromMouseDown != Rectangle.Empty && !_dragBoxFromMouseDown.Contains(e.X, e.Y))
            {
                var dragDropEffects = DoDragDrop(Rows[_rowIndexFromMouseDown], DragDropEffects.Move);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (!AllowMoveRows)
                return;

            _rowIndexFromMouseDown = HitTest(e.X, e.Y).RowIndex;

            // Pressing outside any row (-1) or on the last row disarms the drag.
            if (_rowIndexFromMouseDown != -1 && _rowIndexFromMouseDown != RowCount - 1)
            {
                var dragSize = SystemInformation.DragSize;
                _dragBoxFromMouseDown = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
            }
            else
                _dragBoxFromMouseDown = Rectangle.Empty;
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);

            if (!AllowMoveRows)
                return;

            // Every drag over the grid reports Move, which OnDragDrop requires before it moves
            // anything.
            e.Effect = DragDropEffects.Move;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);

            if (!AllowMoveRows)
                return;

            // Drag coordinates arrive in screen space and are converted before hit testing.
            var clientPoint = PointToClient(new Point(e.X, e.Y));

            _rowIndexOfItemUnderMouseToDrop = HitTest(clientPoint.X, clientPoint.Y).RowIndex;

            // A drop on the last row targets the row above it; with RowCount 5, index 4 becomes 3.
            if (_rowIndexOfItemUnderMouseToDrop == RowCount - 1)
                _rowIndexOfItemUnderMouseToDrop--;

            if (e.Effect == DragDropEffects.Move)
            {
                var rowToMove = e.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow;

                // Drops outside any row (-1) and attempts to move the last row are ignored.
                if (rowToMove != null && ((_rowIndexOfItemUnderMouseToDrop >= 0) && (rowToMove.Index != RowCount - 1)))
                {
                    var args = new RowMovingEventArgs(rowToMove, rowToMove.Index, _rowIndexOfItemUnderMouseToDrop);

                    RowMoving?.Invoke(this, args);

                    // A subscriber that sets Handled takes over the move itself, but the target
                    // row is still selected below.
                    if (!args.Handled)
                    {
                        // Removes by the index recorded at mouse down, then inserts the dragged
                        // row object at the target index.
                        Rows.RemoveAt(_rowIndexFromMouseDown);
                        Rows.Insert(_rowIndexOfItemUnderMouseToDrop, rowToMove);
                    }

                    ClearSelection();
                    Rows[_rowIndexOfItemUnderMouseToDrop].Selected = true;
                }
            }
        }

        /// <summary>
        /// Carries the dragged row and its from and to indices; Handled is the only member settable
        /// after construction.
        /// </summary>
        public class RowMovingEventArgs : EventArgs
        {
            public RowMovingEventArgs(DataGridViewRow row, int rowIndexMoveFrom, int rowIndexMoveTo)
            {
                Row = row;
                RowIndexMoveFrom = rowIndexMoveFrom;
                RowIndexMoveTo = rowIndexMoveTo;
            }

            public bool Handled { get; set; }

            public DataGridViewRow Row { get; private set; }

            public int RowIndexMoveFrom { get; private set; }

            public int RowIndexMoveTo { get; private set; }
        }
    }
}
