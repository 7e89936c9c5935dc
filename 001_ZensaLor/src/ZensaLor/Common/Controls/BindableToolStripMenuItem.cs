/*
 * Gives a menu item the same data-binding support as BindableToolStripButton. It implements
 * IBindableComponent with a lazily created binding context and bindings collection.
 */
namespace ZensaLor.Common.Controls
{
    public class BindableToolStripMenuItem : System.Windows.Forms.ToolStripMenuItem, System.Windows.Forms.IBindableComponent
    {
        private System.Windows.Forms.BindingContext bindingContext;

        /// <summary>
        /// Reading it when nothing has been set builds a new context for this item alone. Setting
        /// it replaces that context.
        /// </summary>
        public System.Windows.Forms.BindingContext BindingContext
        {
            get
            {
                if (this.bindingContext == null)
                {
                    this.bindingContext = new System.Windows.Forms.BindingContext();
                }
                return this.bindingContext;
            }
            set
            {
                this.bindingContext = value;
            }
        }

        private System.Windows.Forms.ControlBindingsCollection dataBindings;

        /// <summary>
        /// Built on first access with this menu item as the owner whose properties the bindings
        /// drive.
        /// </summary>
        public System.Windows.Forms.ControlBindingsCollection DataBindings
        {
            get
            {
                if (this.dataBindings == null)
                {
                    this.dataBindings = new System.Windows.Forms.ControlBindingsCollection(this);
                }
                return this.dataBindings;
            }
        }
    }
}
