/*
 * Floating dockable window that shows the raw bytes of the current message in a hex editor and
 * writes edits back to it. Before showing, it subscribes to model-changed events, and while
 * showing it asks the event bus for the current message. Both routes go through UpdateMessage,
 * which refills the shared byte provider and sets the status labels. When the editor raises
 * OnSaveChanges, the bytes are decoded with the source framing's encoding, or UTF-8 if none is
 * set, and stored back on the cached message. HexViewContent is an empty ConfigurableBase that
 * serves as the window's Host.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using ZensaLor;
using ZensaLor.Common;
using ZensaLor.Core;
using WeifenLuo.WinFormsUI.Docking;

internal sealed class HexViewContent : ConfigurableBase
{
	public HexViewContent(MessageHexWindow window) : base(window)
	{
	}
}

internal sealed class MessageHexWindow : DockableView
{
	private readonly HexViewContent contentHost;
	private byte[] rawData;
	private IContainer components;
	private System.Windows.Forms.Panel panel;
	private Be.Windows.Forms.HexEditorControl hexEditor;
	private CachedHL7Message message = CachedHL7Message.Empty;
	/// <summary>
	/// A single provider is reused for every message; SetHexData refills its byte list instead of
	/// creating a new one.
	/// </summary>
	private readonly Be.Windows.Forms.DynamicByteProvider dynamicBytProvider = new Be.Windows.Forms.DynamicByteProvider(new System.Collections.Generic.List<byte>());

	public MessageHexWindow(AppContext context) : base(context, null)
	{
		this.InitializeComponent();
		this.Text = "Message view";
		this.TabIcon = ZensaLor.Properties.Resources.Properties_16x16;

		this.contentHost = new HexViewContent(this);
		this.hexEditor.OnSaveChanges += this.OnSaveChanges;
	}

	protected override void OnBeforeShown()
	{
		base.OnBeforeShown();
		this.CenterOnParent();
		this.Workspace.EventBus.Subscribe<RecordEventArgs>(ModelEventKeys.ModelChangedKey, this.OnMessagePointerChanged, HandlerType.UserInterface, this);
	}

	protected override void OnShowing()
	{
		this.UpdateMessage(this.Workspace.EventBus.Publish<PathLookupArgs>(TaskEventKeys.PathResolvedKey, this).Message);
		base.OnShowing();
	}

	private void OnMessagePointerChanged(object sender, RecordEventArgs e)
	{
		this.UpdateMessage(e.Message);
	}

	public override ConfigurableBase Host => this.contentHost;

	private void UpdateMessage(CachedHL7Message parCachedHl7Message)
	{
		// A null argument falls back to CachedHL7Message.Empty, so this.message is not set to null
		// here.
		this.message = parCachedHl7Message ?? CachedHL7Message.Empty;

		var message = this.message.Message;
		// Needs both an IMessage and a non-Empty cache entry; otherwise the editor is emptied and
		// the labels report that no message is shown.
		if (message is IMessage && this.message != CachedHL7Message.Empty)
		{
			var encoding = message.Source?.Framing.Encoding ?? Encoding.UTF8;
			this.rawData = ((IMessageData)message).RawData;
			this.hexEditor.StatusLabel1 = $"Viewing entries as {encoding.EncodingName} / {encoding.WebName}";
			// MessageIndex is shown 1-based, so index 0 displays as "Message: 1".
			this.hexEditor.StatusLabel2 = $"Message: {this.message.MessageIndex + 1}, Modified: {((IMessageData)message).Modified}";
			this.SetHexData(this.rawData);
			return;
		}
		this.SetHexData(new byte[0]);
		this.hexEditor.StatusLabel1 = "No message is being viewed";
		this.hexEditor.StatusLabel2 = "";
	}

	private void SetHexData(byte[] data)
	{
		// The editor is detached while the provider's list is cleared and refilled, then attached
		// again.
		this.hexEditor.ByteProvider = null;
		this.dynamicBytProvider.Bytes.Clear();
		this.dynamicBytProvider.Bytes.AddRange(data);
		this.hexEditor.ByteProvider = this.dynamicBytProvider;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
			this.components.Dispose();
		base.Dispose(disposing);
	}

	private void OnSaveChanges(object sender, EventArgs e)
	{
		if (this.message == null || this.message.Message == null)
			return;

		// rawData is replaced with the editor's current bytes before they are decoded.
		this.rawData = this.dynamicBytProvider.Bytes.ToArray();

		var encoding = this.message.Message.Source?.Framing.Encoding ?? Encoding.UTF8;

		// Decoding uses the same encoding that UpdateMessage named in the status label.
		this.message.SetMessage(encoding.GetString(this.rawData));
	}

	private void InitializeComponent()
	{
		this.panel = new System.Windows.Forms.Panel();
		this.hexEditor = new Be.Windows.Forms.HexEditorControl();
		this.panel.SuspendLayout();
		this.SuspendLayout();
		//
		// panel
		//
		this.panel.Controls.Add(this.hexEditor);
		this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel.Location = new System.Drawing.Point(0, 0);
		this.panel.Name = StringResolver.LookupString(63805);
		this.panel.Size = new System.Drawing.Size(928, 491);
		this.panel.TabIndex = 33;
		//
		// hexEditor
		//
		this.hexEditor.Dock = System.Windows.Forms.DockStyle.Fill;
		this.hexEditor.FontSize = 11.25F;
		this.hexEditor.Location = new System.Drawing.Point(0, 0);
		this.hexEditor.MinimumSize = new System.Drawing.Size(700, 39);
		this.hexEditor.Name = StringResolver.LookupString(63750);
		this.hexEditor.Size = new System.Drawing.Size(928, 491);
		this.hexEditor.TabIndex = 0;
		//
		// MessageHexWindow
		//
		this.AllowEndUserDocking = false;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(928, 491);
		this.Controls.Add(this.panel);
		this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
		this.MinimumSize = new System.Drawing.Size(350, 200);
		this.Name = StringResolver.LookupString(63758);
		this.ShowHint = DockState.Float;
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.panel.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
