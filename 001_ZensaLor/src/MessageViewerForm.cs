using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Custom Document window.
/// </summary>
internal sealed class MessageViewerForm : HideOnCloseDockContent
{
    private readonly MessageSelectionWatcher watcher; // initialize upon creation
    private IContainer components;
    private ZensaLor.Common.Controls.RichTextBoxEx rtbMessage;

    #region construction
    /// <summary>
    /// Initializes a new instance of the <see cref="MessageViewerForm"/> class.
    /// </summary>
    public MessageViewerForm() : this(null, null)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="MessageViewerForm"/> class with
    /// a reference to its <see cref="AppContext"/> and the dock panel it belongs to.
    /// </summary>
    /// <param name="appContext">The <see cref="AppContext"/>.</param>
    /// <param name="dockPanel">
    /// The <see cref="WeifenLuo.WinFormsUI.Docking.DockPanel"/> to
    /// which this content will be docked to.</param>
    public MessageViewerForm(AppContext appContext, WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel)
        : base(appContext, dockPanel)
    {
        // InitializeComponent
        InitializeComponent();
        // Set the window text
        Text = @"HL7 Entity Data";
        // Create the docked content's host
        watcher = new MessageSelectionWatcher(this);
    }
    #endregion

    #region properties
    /// <summary>
    /// Get the overridden DockContent host.
    /// </summary>
    public override ConfigurableBase Host
    {
        get { return watcher; }
    }
    #endregion properties

    #region dredging
    public void DisplayMessage(CachedHL7Message row)
    {
        // Clear in any case
        rtbMessage.Clear();
        // Returns with the box already cleared, so stale text never stays; OnVisibleChanged fills
        // it again once the window is shown.
        if (!ControlExtensions.IsHitAtAnyPoint(rtbMessage)) return;
        // Something to work with?
        if (row == null || row.HL7Message == null) return;
        // Appends every OBX observation value in segment order, so the text follows the message
        // order.
        foreach (var temporaryValue in row.HL7Message.Segments.OfType<OBX>().Select(r => r.ObservationValue_05))
        foreach (var tx in temporaryValue)
        {
            // The cast throws if TX_01 is not an HL7ValueNode.
            var val = ((HL7ValueNode)tx.TX_01).Value;
            if (val.StartsWith(@"{\rtf"))
            {
                // An empty selection at the end makes SelectedRtf insert after existing text
                // instead of replacing it.
                rtbMessage.Select(rtbMessage.TextLength, 0);
                rtbMessage.SelectedRtf = val;
            }
            else
            {
                // Plain text gets its own line break; RTF blocks are inserted without one.
                rtbMessage.AppendText(val);
                rtbMessage.AppendText(Environment.NewLine);
            }
        }
    }

    /// <summary>
    /// Shows the selected message when the window comes to the front (it is not filled while hidden).
    /// </summary>
    protected override void OnVisibleChanged(EventArgs e)
    {
        base.OnVisibleChanged(e);
        // The watcher is assigned last in the constructor, so visibility changes raised before
        // that see null.
        if (Visible && watcher != null)
            DisplayMessage(watcher.Message);
    }
    #endregion dredging

    #region dispose
    /// <summary>
    /// Release allocated resources.
    /// </summary>
    /// <param name="disposing">Whether unmanaged resources shall also be released.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }
    #endregion dispose

    #region windows designer
    /// <summary>
    /// Initialize the visual components.
    /// </summary>
    private void InitializeComponent()
    {
        this.rtbMessage = new ZensaLor.Common.Controls.RichTextBoxEx();
        this.SuspendLayout();
        // 
        // rtbMessage
        // 
        this.rtbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rtbMessage.Location = new System.Drawing.Point(0, 0);
        this.rtbMessage.Name = "rtbMessage";
        this.rtbMessage.ReadOnly = true;
        this.rtbMessage.Size = new System.Drawing.Size(658, 233);
        this.rtbMessage.TabIndex = 0;
        this.rtbMessage.Text = "";
        // 
        // ResultWindow
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(658, 233);
        this.Controls.Add(this.rtbMessage);
        this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.HideOnClose = true;
        this.MinimumSize = new System.Drawing.Size(358, 174);
        this.Name = "ResultWindow";
        this.ResumeLayout(false);
    }
    #endregion windows designer
}
