/*
 * Lets a toolbar button take part in Windows Forms data binding. It does this by implementing
 * IBindableComponent and creating its binding context and bindings collection on first use.
 */
namespace ZensaLor.Common.Controls
{
    /// <summary>
    /// Wrapper class to make a toolstrip item bindable
    /// </summary>
    public class BindableToolStripButton : System.Windows.Forms.ToolStripButton, System.Windows.Forms.IBindableComponent
    {
        private System.Windows.Forms.BindingContext bindingContext;

        /// <summary>
        /// Reading this before anything is assigned creates a private context. Assigning a shared
        /// one, such as the form's, makes bindings follow the same currency managers as the rest of
        /// the form.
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
        /// Created on first read and tied to this button, so bindings added to it update the
        /// button's properties.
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
