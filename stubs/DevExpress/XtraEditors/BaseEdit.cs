// Stand-in for DevExpress.XtraEditors.BaseEdit (a grid's active in-place editor) and ChangingEventArgs, written from ZensaLor's callers.
namespace DevExpress.XtraEditors
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Controls;

    /// <summary>The editor a grid cell shows while it is edited; raises <see cref="EditValueChanging"/> as the text changes.</summary>
    public class BaseEdit
    {
        private readonly Control editor;

        internal BaseEdit(Control editor)
        {
            this.editor = editor;
            editor.TextChanged += OnTextChanged;
        }

        public event EventHandler<ChangingEventArgs> EditValueChanging;

        internal void Close()
        {
            editor.TextChanged -= OnTextChanged;
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
            EditValueChanging?.Invoke(this, new ChangingEventArgs(editor.Text));
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    using System;

    public class ChangingEventArgs : EventArgs
    {
        public ChangingEventArgs(object newValue)
        {
            NewValue = newValue;
        }

        public object NewValue { get; }
    }
}
