// Stand-in for DockPanelSuite (WeifenLuo.WinFormsUI.Docking): a Form that a DockPanel shows in its panes.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
	/// <summary>
	/// DockPanelSuite also has the auto-hide states DockTopAutoHide, DockLeftAutoHide,
	/// DockBottomAutoHide and DockRightAutoHide; this stub has none of them, and AutoHidePortion is
	/// kept but read nowhere.
	/// </summary>
	public enum DockState { Unknown, Float, DockTop, DockLeft, DockBottom, DockRight, Document, Hidden }

	[Flags]
	public enum DockAreas { Float = 1, DockLeft = 2, DockRight = 4, DockTop = 8, DockBottom = 16, Document = 32 }

	public interface IDockContent
	{
		DockContentHandler DockHandler { get; }
	}

	public class DockContent : Form, IDockContent
	{
		private string _toolTipText;

		public DockContent()
		{
			DockHandler = new DockContentHandler(this);
			Disposed += (s, e) => DockHandler.DockPanel = null;
		}

		public DockContentHandler DockHandler { get; }

		public DockPanel DockPanel
		{
			get { return DockHandler.DockPanel; }
			set { DockHandler.DockPanel = value; }
		}

		public bool HideOnClose { get; set; }
		public bool CloseButton { get; set; } = true;
		public bool CloseButtonVisible { get; set; } = true;
		public bool AllowEndUserDocking { get; set; } = true;
		public DockState ShowHint { get; set; }
		public DockAreas DockAreas { get; set; } = DockAreas.Document | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.DockBottom | DockAreas.Float;
		public double AutoHidePortion { get; set; } = 0.25;
		public string ToolTipText
		{
			get { return _toolTipText; }
			set { _toolTipText = value; Pane?.RefreshTabs(); }
		}

		public bool IsHidden => DockHandler.Pane == null;
		public bool IsFloat => DockHandler.DockState == DockState.Float;
		public DockPane Pane => DockHandler.Pane;
		public DockPane FloatPane => DockHandler.FloatPane;

		protected virtual string GetPersistString()
		{
			return GetType().ToString();
		}

		internal string PersistString => GetPersistString();

		public new void Show()
		{
			if (DockPanel == null)
				base.Show();
			else
				DockHandler.Show();
		}

		public void Show(DockPane pane, IDockContent beforeContent)
		{
			DockPanel = pane.DockPanel;
			DockHandler.MoveTo(pane, beforeContent);
		}

		public new void Hide()
		{
			if (DockHandler.Pane == null)
				base.Hide();
			else
				DockHandler.DockState = DockState.Hidden;
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (HideOnClose && !e.Cancel && DockHandler.Pane != null)
			{
				e.Cancel = true;
				Hide();
			}
			base.OnFormClosing(e);
		}
	}

	/// <summary>Where one content stands in its DockPanel.</summary>
	public class DockContentHandler
	{
		private DockPanel _dockPanel;
		private DockState _state;
		private DockState _lastShown;
		private DockPane _floatPane;

		internal DockContentHandler(DockContent content)
		{
			Content = content;
		}

		internal DockContent Content { get; }
		internal DockPane Pane { get; private set; }
		public DockPane FloatPane => _floatPane == null || _floatPane.IsDisposed ? null : _floatPane;

		public DockPanel DockPanel
		{
			get { return _dockPanel; }
			set
			{
				if (_dockPanel == value)
					return;
				if (_dockPanel != null)
				{
					DockState = DockState.Unknown;
					_dockPanel.RemoveContent(Content);
				}
				_dockPanel = value;
				if (value != null)
					value.AddContent(Content);
			}
		}

		public DockState DockState
		{
			get { return _state; }
			set
			{
				if (value == DockState.Unknown || value == DockState.Hidden)
				{
					Pane?.RemoveContent(Content);
					Pane = null;
					_state = value;
				}
				else if (_dockPanel != null && IsAllowed(value))
				{
					// A state that DockAreas does not allow, or any shown state while no DockPanel
					// is set, is silently ignored here, where DockPanelSuite throws
					// InvalidOperationException.
					MoveTo(value == DockState.Float ? (FloatPane ?? _dockPanel.NewFloatPane()) : _dockPanel.PaneOf(value), null);
				}
			}
		}

		internal bool IsAllowed(DockState state)
		{
			var area = state == DockState.Float ? DockAreas.Float : state == DockState.Document ? DockAreas.Document
				: state == DockState.DockLeft ? DockAreas.DockLeft : state == DockState.DockRight ? DockAreas.DockRight
				: state == DockState.DockTop ? DockAreas.DockTop : state == DockState.DockBottom ? DockAreas.DockBottom : 0;
			return area != 0 && (Content.DockAreas & area) != 0;
		}

		internal void MoveTo(DockPane pane, IDockContent beforeContent)
		{
			if (Pane != pane)
			{
				Pane?.RemoveContent(Content);
				Pane = pane;
				_state = _lastShown = pane.DockState;
				if (pane.DockState == DockState.Float)
					_floatPane = pane;
				var index = beforeContent == null ? -1 : pane.Contents.IndexOf(beforeContent);
				pane.AddContent(Content, index < 0 ? pane.Contents.Count : index);
			}
			pane.Activate(Content);
		}

		internal void Show()
		{
			if (Pane != null)
			{
				Pane.Activate(Content);
				return;
			}
			var state = _lastShown != DockState.Unknown ? _lastShown : Content.ShowHint;
			if (!IsAllowed(state))
			{
				state = DockState.Document;
				foreach (var s in new[] { DockState.Document, DockState.DockLeft, DockState.DockRight, DockState.DockTop, DockState.DockBottom, DockState.Float })
					if (IsAllowed(s)) { state = s; break; }
			}
			DockState = state;
		}

		public void Close()
		{
			Content.Close();
		}
	}
}
