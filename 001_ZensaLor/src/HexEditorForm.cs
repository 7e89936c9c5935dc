/*
 * A dockable view that hosts one hex editor control. The constructor builds the control, sets the
 * tab icon and the looked-up title, and creates the context that Host returns. Before the view is
 * shown, it centres on its parent and presets an OK result. The control is initialised before the
 * base Showing logic runs. Closing is vetoed when the editor's CloseFile returns Cancel. OpenFile
 * and SelectRange pass their arguments straight to the control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Be.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

internal sealed class HexEditorForm : DockableView
{
    private readonly HexEditorContext context;
    private IContainer components;
    private HexEditorControl hexEditor;

    public HexEditorForm( AppContext appContext ) : base( appContext, (DockPanel)null )
    {
        InitializeComponent();
        TabIcon = ZensaLor.Properties.Resources.Properties_16x16;
        this.Text = StringResolver.LookupString( 32692 );
        context = new HexEditorContext( this );
    }

    public override ConfigurableBase Host
    {
        get { return context; }
    }

    protected override void OnBeforeShown()
    {
        base.OnBeforeShown();
        CenterOnParent();
        DialogResult = DialogResult.OK;
    }

    protected override void OnShowing()
    {
        hexEditor.Init();
        base.OnShowing();
    }

    protected override void OnBeforeClosing( CancelEventArgs e )
    {
        base.OnBeforeClosing( e );
        // The base handler runs first. A Cancel from CloseFile stops the close, and any other
        // result lets it go ahead.
        if ( hexEditor.CloseFile() == DialogResult.Cancel )
            e.Cancel = true;
    }

    public void OpenFile( string fileName, bool readOnly )
    {
        hexEditor.OpenFile( fileName, readOnly );
    }

    public void SelectRange( long start, int length )
    {
        hexEditor.Selection( start, length );
    }

    protected override void Dispose( bool disposing )
    {
        if ( disposing && ( components != null ) )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
        this.hexEditor = new HexEditorControl();
        this.SuspendLayout();
        // 
        // hexEditor
        // 
        this.hexEditor.Dock = DockStyle.Fill;
        this.hexEditor.FontSize = 11.25F;
        this.hexEditor.Location = new Point( 0, 0 );
        this.hexEditor.MinimumSize = new Size( 700, 39 );
        this.hexEditor.Name = StringResolver.LookupString( 32697 );
        this.hexEditor.Size = new Size( 1079, 593 );
        this.hexEditor.TabIndex = 13;
        // 
        // HexEditorForm
        // 
        this.AutoScaleDimensions = new SizeF( 6F, 13F );
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size( 1079, 593 );
        this.Controls.Add( this.hexEditor );
        this.Font = new Font( StringResolver.LookupString( 44304 ), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0 );
        this.MinimumSize = new Size( 358, 174 );
        this.Name = StringResolver.LookupString( 32663 );
        this.StartPosition = FormStartPosition.Manual;
        this.ResumeLayout( false );
    }
}
