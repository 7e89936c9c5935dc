// Stand-in for DevExpress.XtraEditors.Repository items, written from ZensaLor's callers: the editor settings a grid column, editor or bar edit item uses.
namespace DevExpress.XtraEditors.Repository
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>Editor settings; makes the editor a bar edit item hosts (plain text unless a derived item makes another).</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }

        public bool AutoHeight { get; set; } = true;

        // settings take effect when read, so there is nothing to hold back during initialisation
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal virtual Control CreateEditor() => new TextBox();

        internal virtual object GetValue(Control editor) => editor.Text;

        internal virtual void SetValue(Control editor, object value)
        {
            editor.Text = Convert.ToString(value);
        }

        internal virtual void OnChanged(Control editor, EventHandler handler)
        {
            editor.TextChanged += handler;
        }
    }

    /// <summary>A text editor; a grid column with one shows <see cref="NullText"/> for empty values.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        public string NullText { get; set; }

        public string NullValuePrompt { get; set; }

        public bool NullValuePromptShowForEmptyValue { get; set; }

        public bool ShowNullValuePromptWhenFocused { get; set; }
    }

    /// <summary>A multi-line text editor; a grid column with one wraps its text.</summary>
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    /// <summary>A check box; a grid column with one shows check boxes.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
    }
}
