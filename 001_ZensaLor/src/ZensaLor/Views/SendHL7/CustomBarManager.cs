/*
 * Lets code see key presses on DevExpress bars before the bars act on them. CustomBarManager swaps
 * in CustomBarSelectionInfo as its selection handler, and each key-down that reaches that handler
 * is first passed to CustomKeyDown subscribers along with the selection state and the key data. A
 * subscriber that sets Handled stops the default bar key processing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.ViewInfo;

namespace ZensaLor.Views.SendHL7
{
    public class CustomBarManager : BarManager
    {
        /// <summary>
        /// This is a public delegate field rather than an event, so assigning with = replaces any
        /// earlier handlers.
        /// </summary>
        public EventHandler<CustomKeyEventArgs> CustomKeyDown;

        public CustomBarManager()
        {
        }

        public CustomBarManager(IContainer container) : base(container)
        {
        }

        protected override BarSelectionInfo CreateSelectionInfo()
        {
            return new CustomBarSelectionInfo(this);
        }

        internal void RaiseCustomKeyDown(BarSelectionInfo barSelectionInfo, KeyEventArgs keyEventArgs)
        {
            CustomKeyDown?.Invoke(this, new CustomKeyEventArgs(barSelectionInfo, keyEventArgs));
        }
    }

    public class CustomKeyEventArgs : EventArgs
    {
        private readonly BarSelectionInfo _barSelectionInfo;
        private readonly KeyEventArgs _keyEventArgs;

        public CustomKeyEventArgs(BarSelectionInfo barSelectionInfo, KeyEventArgs keyEventArgs)
        {
            _barSelectionInfo = barSelectionInfo;
            _keyEventArgs = keyEventArgs;
        }

        public BarSelectionInfo BarSelectionInfo => _barSelectionInfo;

        public KeyEventArgs KeyEventArgs => _keyEventArgs;
    }

    public class CustomBarSelectionInfo : BarSelectionInfo
    {
        private readonly CustomBarManager _barManager;

        public CustomBarSelectionInfo(CustomBarManager manager) : base(manager)
        {
            _barManager = manager;
        }

        public override bool ProcessKeyDown(KeyEventArgs e)
        {
            _barManager.RaiseCustomKeyDown(this, e);
            // If a handler marked the key handled, report it as consumed and skip the base class's
            // own processing.
            if (e.Handled)
                return true;

            return base.ProcessKeyDown(e);
        }
    }
}
