/*
 * Shows the raw bytes of an HL7 message in a hex editor and lets the user edit them, save them
 * back into the cached message, or revert to the bytes first loaded. When the view is shown it
 * subscribes to selected-message events and loads the current selection from the messages
 * document. While Link is checked, each new selection replaces the buffer. Edits go into a dynamic
 * byte provider whose Changed event compares them with _data to enable Save and Revert. Find and
 * FindNext use a shared pattern buffer and an entry counter that locks editing while a search
 * runs.
 */
using System;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZensaLor.Common;
using ZensaLor.Core;
using ZensaLor.Core.Events;
using ZensaLor.Views.HexEditor;
using NLog;

namespace ZensaLor.Views.MessageProperties
{
	internal sealed class MessagePropertiesView : DockContentBase, IMessagePropertiesView
    {
		private static readonly Logger Logger = LogManager.GetLogger(typeof(MessagePropertiesView).FullName);
		private readonly MessagePropertiesPresenter _presenter;

		/// <summary>
		/// Bytes as last loaded or saved; the Changed handler measures edits against this.
		/// </summary>
		private byte[] _data;
		/// <summary>
		/// Bytes as loaded by ShowMessage; Revert returns to these even after one or more saves.
		/// </summary>
		private byte[] _original;
		private CachedHL7Message _cachedMessage = CachedHL7Message.Empty;
		private byte[] _findBuffer = new byte[0];
		/// <summary>
		/// Entry counter for FindNext; Find refuses to open while it is above zero.
		/// </summary>
		private int _inSearch;

		private readonly frmHexFind _formFind = new frmHexFind();
		private readonly frmHexGoto _formGoto = new frmHexGoto();
		/// <summary>
		/// Inserts and deletes are allowed, so the edited length can differ from _data, which
		/// HasChanges checks first.
		/// </summary>
		private readonly Be.Windows.Forms.DynamicByteProvider _byteProvider = new Be.Windows.Forms.DynamicByteProvider(new Be.Windows.Forms.ByteCollection()) { SupportsInsertsAndDeletes = true };

	    public MessagePropertiesView(IAppServices services)
		    : base(services)
		{
		    InitializeComponent();

			Text = "Message Properties";
			Icon = global::ZensaLor.Properties.Resources.Properties;

			_presenter = new MessagePropertiesPresenter(this);
			_byteProvider.Changed += _byteProvider_Changed;
			_bFind.Click += delegate { Find(); };
			_bGoTo.Click += delegate { Goto(); };
			_bFindNext.Click += delegate { FindNext(); };

			// Ctrl+Z calls Revert directly, which does nothing while the Revert button is
			// disabled.
			AddKeyBinding(Keys.Control | Keys.F, Find);
			AddKeyBinding(Keys.F3, FindNext);
			AddKeyBinding(Keys.Control | Keys.G, Goto);
			AddKeyBinding(Keys.Control | Keys.Z, Revert);
			AddKeyBinding(Keys.Escape, Close);
		}

	    private void _byteProvider_Changed(object sender, EventArgs e)
	    {
			// Returns early when Changed fires before any message has set _data.
			if (_data == null)
				return;

			_bSave.Enabled = HasChanges(_data, _byteProvider.Bytes);
			_bRevert.Enabled = _bSave.Enabled;
	    }

		protected override void OnViewShowing()
		{
			Services.EventBroker.Register(SelectedMessageChangedEvent.Topic, OnSelectedMessageChanged);

			ShowMessage(Services.EventBroker.Get<HL7MessagesView>(DockState.Document, this).SelectedMessage);

			base.OnViewShowing();
		}

		private bool HasChanges(byte[] data, Be.Windows.Forms.ByteCollection modified)
		{
			// A length mismatch from an insert or delete settles it without a byte compare, e.g.
			// 10 stored bytes against 11 edited bytes gives true at once.
			if (data.Length != modified.Count)
				return true;

			return !data.SequenceEqual(modified.GetBytes(), (a, b) => a == b);
		}

		private void OnSelectedMessageChanged(object sender, SelectedMessageChangedEvent e)
		{
			// With Link unchecked, the view keeps the message it already shows.
			if (_bLink.Checked)
				ShowMessage(e.CachedMessage);
		}

        protected override void OnResize(EventArgs e)
        {
			base.OnResize(e);

			ResizeToOptimalBytesPerLine();
        }

		public override IPresenter Presenter
		{
			get { return _presenter; }
		}

		void ShowMessage(CachedHL7Message message)
		{
			_cachedMessage = message;
			// A freshly loaded buffer has no edits, so both buttons start disabled.
			_bSave.Enabled = false;
			_bRevert.Enabled = false;

			if(message.Message != null && message.Message.Source != null)
			{
                // Both fields reference the same RawData array until a save replaces _data.
                _original = _data = message.Message.RawData;
                UpdateOffsetLabel();
                _lEncoding.Text = string.Format("Encoding: {0} [{1}]", _cachedMessage.Message.Source.Framing.Encoding.EncodingName, message.Message.Source.Framing.Encoding.WebName);
				_lModified.Text = string.Format("{0}, Modified {1}", _cachedMessage.Message.Source.Path, message.Message.Modified);
			}
			else
            {
                // With no message or no source, the editor is emptied and the labels blanked.
                _original = _data = new byte[0];
                _byteProvider.Bytes.Clear();
                _lEncoding.Text = "Encoding: ";
                _lModified.Text = "";
            }
			
			SetData(_data);
		}

		private void SetData(byte[] data)
		{
			// The provider is detached while its collection is cleared and refilled, then
			// reassigned so the hex box takes up the new contents.
			_hexBox.ByteProvider = null;
			_byteProvider.Bytes.Clear();
			_byteProvider.Bytes.AddRange(data);
			_hexBox.ByteProvider = _byteProvider;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void _hexBox_CurrentPositionInLineChanged(object sender, EventArgs e)
		{
			UpdateOffsetLabel();
		}

		private void _hexBox_CurrentLineChanged(object sender, EventArgs e)
		{
			UpdateOffsetLabel();
		}

		private void UpdateOffsetLabel()
		{
			// Cursor events can arrive before any message is loaded.
			if (_cachedMessage == null || _cachedMessage.Message == null)
				return;

			// The shown offset is absolute: message Position plus cursor. With Position 0x100,
			// SelectionStart 0x10 and Size 512, hex mode gives "0x110 of 512 (0x200)". Decimal
			// mode uses invariant grouping, e.g. 1000 + 234 gives "1,234".
			_lOffset.Text = _miHexDisplay.Checked
				            	? string.Format("0x{0:X} of {1} (0x{1:X})", _cachedMessage.Message.Position + _hexBox.SelectionStart, _cachedMessage.Message.Size)
                                : string.Format("{0} of {1}", (_cachedMessage.Message.Position + _hexBox.SelectionStart).ToString("N0", CultureInfo.InvariantCulture), _cachedMessage.Message.Size.ToString("N0", CultureInfo.InvariantCulture));
		}

		private void _miHexDisplay_Click(object sender, EventArgs e)
		{
			UpdateOffsetLabel();
		}

		private void _bSave_Click(object sender, EventArgs e)
		{
			if(_cachedMessage == null || _cachedMessage.Message == null)
				return;

			// Pending edits are committed into the collection before its bytes are read.
			_byteProvider.ApplyChanges();
			_data = _byteProvider.Bytes.GetBytes();
			// The bytes are decoded with the source framing's encoding, or Encoding.Default when
			// there is no source, and passed to the message as text.
			_cachedMessage.SetMessage((_cachedMessage.Message.Source == null ? Encoding.Default : _cachedMessage.Message.Source.Framing.Encoding).GetString(_data));
			
			_bSave.Enabled = false;
			// Revert stays available when the saved bytes differ from those first loaded.
			_bRevert.Enabled = !_data.SequenceEqual(_original, (a, b) => a == b);
		}

		private void _bRevert_Click(object sender, EventArgs e)
		{
			Revert();
		}

		private void Revert()
		{
			if(_cachedMessage == null || _cachedMessage.Message == null || !_bRevert.Enabled)
				return;

			// Save is re-enabled only when the restored original differs from the message's
			// current RawData, so a revert after a save can be saved back.
			var oldData = _cachedMessage.Message.RawData;
			_data = _original;
			SetData(_data);

			_bSave.Enabled = !_data.SequenceEqual(oldData, (a, b) => a == b);
			_bRevert.Enabled = false;
		}

		private void Find()
		{
			if(_inSearch > 0)
				return;

			if (_formFind.ShowDialog(this) == DialogResult.OK)
			{
				_findBuffer = _formFind.Data;
				FindNext();
			}
		}

		private void FindNext()
		{
			// With no pattern yet, Find opens the dialog, and after OK it calls back into
			// FindNext.
			if(_findBuffer.Length == 0)
			{
				Find();
				return;
			}

			try
			{
				// A re-entrant call sees a count above 1 and returns, but finally still
				// decrements. For example 1→2→1, so only the outermost call unlocks.
				if (Interlocked.Increment(ref _inSearch) > 1)
					return;

				_bSave.Enabled = false;
				_bRevert.Enabled = false;
				_hexBox.ReadOnly = true;

				// The search starts just past the current selection, so repeated F3 moves forward
				// through the matches.
				var index = _hexBox.Find(_findBuffer, _hexBox.SelectionStart + _hexBox.SelectionLength);

				// Index -1 means no further match; -2 returns without moving focus.
				if (index == -1)
					MessageBox.Show(this, strings.HexSearchFinished, Properties.Resources.MessageBoxInformationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
				else if(index == -2)
					return;
				else if(!_hexBox.Focused)
					_hexBox.Focus();
			}
			catch (Exception ex)
			{
				Logger.LogException(LogLevel.Error, "Error finding next hex value", ex);
			}
			finally
			{
				if(Interlocked.Decrement(ref _inSearch) == 0)
				{
					// Runs only when the outermost search leaves, restoring editing and both
					// buttons.
					_bSave.Enabled = true;
					_bRevert.Enabled = true;
					_hexBox.ReadOnly = false;
				}
			}
		}

		private void Goto()
		{
			// The dialog is bounded by the buffer length and starts at the cursor.
			_formGoto.MaxIndex = _hexBox.ByteProvider.Length;
			_formGoto.CurrentIndex = _hexBox.SelectionStart;
			if (_formGoto.ShowDialog(this) == DialogResult.OK)
			{
				_hexBox.SelectionStart = _formGoto.Value;
				_hexBox.SelectionLength = 1;
				_hexBox.Focus();
			}
		}

		/// <summary>
		/// The four width buttons act as one radio group: each handler clears all of them, then
		/// checks its own.
		/// </summary>
		private void ResetByteButtons()
		{
			_bAuto.Checked = false;
			_bByte16.Checked = false;
			_bByte24.Checked = false;
			_bByte32.Checked = false;
		}

		private void _bAuto_Click(object sender, EventArgs e)
		{
			ResetByteButtons();
			_bAuto.Checked = true;
			ResizeToOptimalBytesPerLine();
		}

		private void _bByte16_Click(object sender, EventArgs e)
		{
			ResetByteButtons();
			_bByte16.Checked = true;
			// A fixed width unchecks Auto, so later resizes leave BytesPerLine alone.
			_hexBox.BytesPerLine = 16;
		}

		private void _bByte24_Click(object sender, EventArgs e)
		{
			ResetByteButtons();
			_bByte24.Checked = true;
			_hexBox.BytesPerLine = 24;
		}

		private void _bByte32_Click(object sender, EventArgs e)
		{
			ResetByteButtons();
			_bByte32.Checked = true;
			_hexBox.BytesPerLine = 32;
		}

		private void ResizeToOptimalBytesPerLine()
		{
			if (_bAuto.Checked)
			{
				var autoSize = _hexBox.CalculateOptimalBytesPerLine(_hexBox.Size.Width);
				// The computed width has a floor of 16, e.g. 12 becomes 16 and 40 stays 40.
				_hexBox.BytesPerLine = autoSize < 16 ? 16 : autoSize;
			}
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel _panel;
		private Be.Windows.Forms.HexBox _hexBox;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel _lModified;
		private System.Windows.Forms.ToolStripStatusLabel _lEncoding;
		private System.Windows.Forms.ToolStripSplitButton _lOffset;
		private System.Windows.Forms.ToolStripMenuItem _miHexDisplay;
		private System.Windows.Forms.ToolStripButton _bLink;
		private System.Windows.Forms.ToolStripButton _bSave;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton _bRevert;
		private System.Windows.Forms.ToolStripButton _bGoTo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton _bByte32;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton _bByte24;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton _bByte16;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripButton _bAuto;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton _bFind;
		private System.Windows.Forms.ToolStripButton _bFindNext;

		/// <summary>
		/// Builds the hex box, toolbar and status strip. _bAuto and _bLink start checked, so auto
		/// width and following the selection are on by default.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessagePropertiesView));
			this._panel = new System.Windows.Forms.Panel();
			this._hexBox = new Be.Windows.Forms.HexBox();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this._lEncoding = new System.Windows.Forms.ToolStripStatusLabel();
			this._lModified = new System.Windows.Forms.ToolStripStatusLabel();
			this._lOffset = new System.Windows.Forms.ToolStripSplitButton();
			this._miHexDisplay = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this._bSave = new System.Windows.Forms.ToolStripButton();
			this._bRevert = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this._bFind = new System.Windows.Forms.ToolStripButton();
			this._bFindNext = new System.Windows.Forms.ToolStripButton();
			this._bGoTo = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this._bAuto = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this._bByte16 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this._bByte24 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this._bByte32 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this._bLink = new System.Windows.Forms.ToolStripButton();
			this._panel.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _panel
			// 
			this._panel.Controls.Add(this._hexBox);
			this._panel.Controls.Add(this.statusStrip1);
			this._panel.Controls.Add(this.toolStrip1);
			this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._panel.Location = new System.Drawing.Point(0, 0);
			this._panel.Name = "_panel";
			this._panel.Size = new System.Drawing.Size(640, 441);
			this._panel.TabIndex = 33;
			// 
			// _hexBox
			// 
			this._hexBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this._hexBox.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._hexBox.LineInfoForeColor = System.Drawing.Color.Gray;
			this._hexBox.LineInfoVisible = true;
			this._hexBox.Location = new System.Drawing.Point(0, 25);
			this._hexBox.Name = "_hexBox";
			this._hexBox.ShadowSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(60)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
			this._hexBox.Size = new System.Drawing.Size(640, 392);
			this._hexBox.StringViewVisible = true;
			this._hexBox.TabIndex = 8;
			this._hexBox.UseFixedBytesPerLine = true;
			this._hexBox.VScrollBarVisible = true;
			this._hexBox.CurrentLineChanged += new System.EventHandler(this._hexBox_CurrentLineChanged);
			this._hexBox.CurrentPositionInLineChanged += new System.EventHandler(this._hexBox_CurrentPositionInLineChanged);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this._lEncoding,
			this._lModified,
			this._lOffset});
			this.statusStrip1.Location = new System.Drawing.Point(0, 417);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.ShowItemToolTips = true;
			this.statusStrip1.Size = new System.Drawing.Size(640, 24);
			this.statusStrip1.TabIndex = 10;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// _lEncoding
			// 
			this._lEncoding.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this._lEncoding.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this._lEncoding.Name = "_lEncoding";
			this._lEncoding.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this._lEncoding.Size = new System.Drawing.Size(61, 19);
			this._lEncoding.Text = "Encoding: ";
			this._lEncoding.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._lEncoding.ToolTipText = "Message encoding";
			// 
			// _lModified
			// 
			this._lModified.AutoToolTip = true;
			this._lModified.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this._lModified.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this._lModified.Name = "_lModified";
			this._lModified.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this._lModified.Size = new System.Drawing.Size(518, 19);
			this._lModified.Spring = true;
			this._lModified.Text = "Modified";
			this._lModified.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._lModified.ToolTipText = "Message source and time of modification";
			// 
			// _lOffset
			// 
			this._lOffset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this._lOffset.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this._miHexDisplay});
			this._lOffset.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._lOffset.Name = "_lOffset";
			this._lOffset.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this._lOffset.Size = new System.Drawing.Size(46, 22);
			this._lOffset.Text = "Offset";
			this._lOffset.ToolTipText = "Offset of the cursor";
			// 
			// _miHexDisplay
			// 
			this._miHexDisplay.CheckOnClick = true;
			this._miHexDisplay.Name = "_miHexDisplay";
			this._miHexDisplay.Size = new System.Drawing.Size(94, 22);
			this._miHexDisplay.Text = "Hex";
			this._miHexDisplay.Click += new System.EventHandler(this._miHexDisplay_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this._bSave,
			this._bRevert,
			this.toolStripSeparator1,
			this._bFind,
			this._bFindNext,
			this._bGoTo,
			this.toolStripSeparator5,
			this._bAuto,
			this.toolStripSeparator7,
			this._bByte16,
			this.toolStripSeparator4,
			this._bByte24,
			this.toolStripSeparator3,
			this._bByte32,
			this.toolStripSeparator2,
			this._bLink});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(640, 25);
			this.toolStrip1.TabIndex = 9;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// _bSave
			// 
			this._bSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._bSave.Image = global::ZensaLor.Properties.Resources.Save;
			this._bSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._bSave.Name = "_bSave";
			this._bSave.Size = new System.Drawing.Size(23, 22);
			this._bSave.Text = "Save";
			this._bSave.ToolTipText = "Save changes to the message";
			this._bSave.Click += new System.EventHandler(this._bSave_Click);
			// 
			// _bRevert
			// 
			this._bRevert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._bRevert.Image = global::ZensaLor.Properties.Resources.Edit_Undo;
			this._bRevert.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._bRevert.Name = "_bRevert";
			this._bRevert.Size = new System.Drawing.Size(23, 22);
			this._bRevert.ToolTipText = "Revert changes (Ctrl+Z)";
			this._bRevert.Click += new System.EventHandler(this._bRevert_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// _bFind
			// 
			this._bFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._bFind.Image = global::ZensaLor.Properties.Resources.Find;
			this._bFind.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._bFind.Name = "_bFind";
			this._bFind.Size = new System.Drawing.Size(23, 22);
			this._bFind.Text = "Find";
			this._bFind.ToolTipText = "Find (Ctrl+F)";
			// 
			// _bFindNext
			// 
			this._bFindNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._bFindNext.Image = global::ZensaLor.Properties.Resources.FindNext;
			this._bFindNext.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._bFindNext.Name = "_bFindNext";
			this._bFindNext.Size = new System.Drawing.Size(23, 22);
			this._bFindNext.ToolTipText = "Find Next (F3)";
			// 
			// _bGoTo
			// 
			this._bGoTo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._bGoTo.Image = global::ZensaLor.Properties.Resources.PageNumber;
			this._bGoTo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._bGoTo.Name = "_bGoTo";
			this._bGoTo.Size = new System.Drawing.Size(23, 22);
			this._bGoTo.ToolTipText = "Go To Offset (Ctrl+G)";
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// _bAuto
			// 
			this._bAuto.Checked = true;
			this._bAuto.CheckState = System.Windows.Forms.CheckState.Checked;
			this._bAuto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this._bAuto.Image = ((System.Drawing.Image)(resources.GetObject("_bAuto.Image")));
			this._bAuto.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._bAuto.Name = "_bAuto";
			this._bAuto.Size = new System.Drawing.Size(37, 22);
			this._bAuto.Text = "Auto";
			this._bAuto.Click += new System.EventHandler(this._bAuto_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			// 
			// _bByte16
			// 
			this._bByte16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this._bByte16.Image = ((System.Drawing.Image)(resources.GetObject("_bByte16.Image")));
			this._bByte16.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._bByte16.Name = "_bByte16";
			this._bByte16.Size = new System.Drawing.Size(49, 22);
			this._bByte16.Text = "16 Bytes";
			this._bByte16.Click += new System.EventHandler(this._bByte16_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// _bByte24
			// 
			this._bByte24.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this._bByte24.Image = ((System.Drawing.Image)(resources.GetObject("_bByte24.Image")));
			this._bByte24.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._bByte24.Name = "_bByte24";
			this._bByte24.Size = new System.Drawing.Size(49, 22);
			this._bByte24.Text = "24 Bytes";
			this._bByte24.Click += new System.EventHandler(this._bByte24_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// _bByte32
			// 
			this._bByte32.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this._bByte32.Image = ((System.Drawing.Image)(resources.GetObject("_bByte32.Image")));
			this._bByte32.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._bByte32.Name = "_bByte32";
			this._bByte32.Size = new System.Drawing.Size(49, 22);
			this._bByte32.Text = "32 Bytes";
			this._bByte32.Click += new System.EventHandler(this._bByte32_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// _bLink
			// 
			this._bLink.Checked = true;
			this._bLink.CheckOnClick = true;
			this._bLink.CheckState = System.Windows.Forms.CheckState.Checked;
			this._bLink.Image = global::ZensaLor.Properties.Resources.Link;
			this._bLink.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._bLink.Name = "_bLink";
			this._bLink.Size = new System.Drawing.Size(49, 22);
			this._bLink.Text = "Link";
			this._bLink.ToolTipText = "Follow the selected message";
			// 
			// MessagePropertiesView
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(640, 441);
			this.Controls.Add(this._panel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MinimumSize = new System.Drawing.Size(350, 200);
			this.Name = "MessagePropertiesView";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this._panel.ResumeLayout(false);
			this._panel.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
