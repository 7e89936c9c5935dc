/*
 * Lets users reorder the rows of a GridView bound to an IList, either by dragging a row or by
 * calling MoveUp and MoveDown. A left-button press with no modifier keys on a row, outside its
 * cells and the column headers, is stored in _downHitInfo. Moving past the system drag threshold
 * starts a drag that carries that hit info. OnDragOver shows a Move effect only over another row,
 * and OnDragDrop passes both row handles to Move, which reorders the data source list and
 * refocuses the row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace ZensaLor.Devexpress
{
    public class DragDropGridControl : GridControl
    {
        /// <summary>
        /// Press that may start a drag, or null when none is pending; every press resets it and
        /// every release clears it.
        /// </summary>
        private GridHitInfo _downHitInfo;

        public DragDropGridControl()
        {
            // Without this the control gets no DragOver or DragDrop events.
            AllowDrop = true;
        }

        public void MoveUp()
        {
            var view = MainView as GridView;

            if (view == null)
            {
                return;
            }

            view.GridControl.Focus();

            var index = view.FocusedRowHandle;

            // Handle 0 is the top row and negative handles are not data rows, so there is nothing
            // above to swap with.
            if (index <= 0)
            {
                return;
            }

            Move(index, --index);
        }

        public void MoveDown()
        {
            var view = MainView as GridView;

            if (view == null)
            {
                return;
            }

            view.GridControl.Focus();

            var index = view.FocusedRowHandle;

            // The last data row has handle DataRowCount - 1, for example 4 in a five-row grid.
            if (index >= view.DataRowCount - 1)
            {
                return;
            }

            Move(index, ++index);

            view.FocusedRowHandle = index;
        }

        protected override void OnMouseUp(MouseEventArgs ev)
        {
            base.OnMouseUp(ev);

            _downHitInfo = null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Reset first so that a press rejected below never leaves an earlier press pending.
            _downHitInfo = null;

            var keys = Control.ModifierKeys;

            if (keys != Keys.None)
            {
                return;
            }

            var view = MainView as GridView;

            if (view == null)
            {
                return;
            }

            var hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));

            // Presses on cells or column headers are left to the grid for editing, sorting and
            // selection.
            if (e.Button != MouseButtons.Left || hitInfo.InColumnPanel || hitInfo.InRowCell)
            {
                return;
            }

            if (hitInfo.InRow == false)
            {
                return;
            }

            if (hitInfo.RowHandle == GridControl.InvalidRowHandle)
            {
                return;
            }

            _downHitInfo = hitInfo;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            var hitInfo = _downHitInfo;

            if (hitInfo == null)
            {
                base.OnMouseMove(e);
                return;
            }

            if (e.Button != MouseButtons.Left)
            {
                base.OnMouseMove(e);
                return;
            }

            var view = MainView as GridView;

            if (view == null)
            {
                base.OnMouseMove(e);
                return;
            }

            var dragSize = SystemInformation.DragSize;
            // A DragSize rectangle centred on the press point; with a 4x4 size and a press at
            // (100,50), it spans x 98 to 102 and y 48 to 52.
            var dragRect = new Rectangle(new Point(hitInfo.HitPoint.X - dragSize.Width / 2,
                hitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

            // Within the threshold no drag starts, and the base handler is skipped for this move.
            if (dragRect.Contains(new Point(e.X, e.Y)))
            {
                return;
            }
            
            // OnDragOver and OnDragDrop read this GridHitInfo back from the drag data by its type.
            view.GridControl.DoDragDrop(_downHitInfo, DragDropEffects.All);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);

            if (e.Data.GetDataPresent(typeof(GridHitInfo)) == false)
            {
                return;
            }

            var hitInfo = e.Data.GetData(typeof(GridHitInfo)) as GridHitInfo;

            if (hitInfo == null)
            {
                return;
            }

            var view = MainView as GridView;

            if(view == null)
            {
                return;
            }

            var downHitInfo = hitInfo;
            // Drag coordinates are in screen space, so they are converted to client space before
            // hit testing.
            var overHitInfo = view.CalcHitInfo(PointToClient(new Point(e.X, e.Y)));

            e.Effect = overHitInfo.InRow && overHitInfo.RowHandle != downHitInfo.RowHandle && overHitInfo.RowHandle != GridControl.InvalidRowHandle
                ? DragDropEffects.Move
                : DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            
            var view = MainView as GridView;

            if(view == null)
            {
                return;
            }

            var hitInfo = (GridHitInfo)e.Data.GetData(typeof(GridHitInfo));
            var downRow = hitInfo.RowHandle;

            var hitInfo1 = view.CalcHitInfo(PointToClient(new Point(e.X, e.Y)));
            var overRow = hitInfo1.RowHandle;

            if (downRow == overRow)
            {
                return;
            }

            Move(downRow, overRow);
        }

        private void Move(int oldIndex, int newIndex)
        {
            if (oldIndex == newIndex)
            {
                return;
            }

            var list = DataSource as System.Collections.IList;

            if (list == null)
            {
                return;
            }

            var view = MainView as GridView;

            if (view == null)
            {
                return;
            }

            // Rows are looked up by handle, but the move itself works on list positions.
            var sourceRow = view.GetRow(oldIndex);
            var destinationRow = view.GetRow(newIndex);

            if (sourceRow == null || destinationRow == null)
            {
                return;
            }

            // The target position is read before the removal: moving handle 0 to 2 in [A,B,C]
            // finds C at 2, removal gives [B,C], and insertion at 2 gives [B,C,A].
            var destinationIndex = list.IndexOf(destinationRow);

            list.Remove(sourceRow);
            list.Insert(destinationIndex, sourceRow);

            view.FocusedRowHandle = destinationIndex;
        }
    }
}
