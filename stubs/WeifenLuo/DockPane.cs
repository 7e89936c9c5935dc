// Stand-in for DockPanelSuite (WeifenLuo.WinFormsUI.Docking): one pane of a DockPanel, a strip of tabs over the shown content.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
	public class DockPane : Panel
	{
		private readonly List<IDockContent> _contents = new List<IDockContent>();
		private readonly ToolStrip _strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, ShowItemToolTips = true, LayoutStyle = ToolStripLayoutStyle.Flow };
		private readonly Panel _host = new Panel { Dock = DockStyle.Fill };
		private DockContent _active;
		private readonly ContextMenuStrip _menu = new ContextMenuStrip();
		private DockContent _pressed;

		internal DockPane(DockPanel dockPanel, DockState state)
		{
			DockPanel = dockPanel;
			DockState = state;
			_strip.Renderer = new TabRenderer(dockPanel);
			_strip.MouseMove += StripMouseMove;
			_strip.MouseUp += (s, e) => _pressed = null;
			Controls.Add(_host);
			Controls.Add(_strip);
			Visible = state == DockState.Document;
		}

		internal DockPanel DockPanel { get; }
		internal DockState DockState { get; }
		internal DockContent ActiveContent => _active;

		public ReadOnlyCollection<IDockContent> Contents => _contents.AsReadOnly();

		public Form FloatWindow { get; internal set; }

		/// <summary>
		/// Content not in this pane is ignored and an index outside the list is clamped, so -1 puts
		/// the content first; DockPanelSuite throws for both, apart from -1, which it takes as the
		/// last place.
		/// </summary>
		public void SetContentIndex(IDockContent content, int index)
		{
			if (!_contents.Remove(content))
				return;
			_contents.Insert(Math.Max(0, Math.Min(index, _contents.Count)), content);
			RefreshTabs();
		}

		internal void AddContent(DockContent content, int index)
		{
			_contents.Insert(index, content);
			content.Visible = false;
			// Mono makes new windows for a form's controls each time it turns top-level and back, and leaves the old
			// ones on top: a content stays embedded once it has been, and only moves between hosts
			if (content.TopLevel)
				content.TopLevel = false;
			if (content.FormBorderStyle != FormBorderStyle.None)
				content.FormBorderStyle = FormBorderStyle.None;
			content.Dock = DockStyle.Fill;
			if (content.Parent != _host)
				_host.Controls.Add(content);
			content.TextChanged += ContentTextChanged;
			DockPanel.PaneChanged(this);
		}

		internal void RemoveContent(DockContent content)
		{
			var index = _contents.IndexOf(content);
			if (index < 0)
				return;
			_contents.RemoveAt(index);
			content.TextChanged -= ContentTextChanged;
			if (!content.IsDisposed)
				content.Visible = false;
			if (_active == content)
			{
				_active = null;
				if (_contents.Count > 0)
					Activate((DockContent)_contents[Math.Min(index, _contents.Count - 1)]);
			}
			RefreshTabs();
			DockPanel.PaneChanged(this);
		}

		internal void Activate(DockContent content)
		{
			if (_active != content)
			{
				if (_active != null)
					_active.Visible = false;
				_active = content;
			}
			RefreshTabs();
			if (FloatWindow != null)
			{
				if (FloatWindow.Owner == null)
					FloatWindow.Owner = DockPanel.FindForm();
				FloatWindow.Show();
				FloatWindow.Activate();
			}
			content.Visible = true;
			content.BringToFront();
			content.Focus();
			DockPanel.Activated(content);
		}

		private void ContentTextChanged(object sender, EventArgs e)
		{
			RefreshTabs();
		}

		internal void RefreshTabs()
		{
			var theme = DockPanel.Theme;
			_strip.SuspendLayout();
			foreach (var item in _strip.Items.Cast<ToolStripItem>().ToList())
				item.Dispose();
			_strip.BackColor = theme.StripBackColor;
			_strip.Visible = _contents.Count > 0;
			foreach (DockContent content in _contents)
			{
				var tab = new ToolStripButton(content.Text)
				{
					Tag = content,
					ToolTipText = content.ToolTipText ?? content.Text,
					BackColor = content == _active ? theme.ActiveTabBackColor : theme.StripBackColor,
					ForeColor = content == _active ? theme.ActiveTabForeColor : theme.TabForeColor,
					Image = DockPanel.ShowDocumentIcon && content.ShowIcon && content.Icon != null ? content.Icon.ToBitmap() : null,
				};
				tab.MouseDown += TabMouseDown;
				_strip.Items.Add(tab);
			}
			if (_active != null && _active.CloseButtonVisible)
			{
				var close = new ToolStripButton("\u00d7") { Alignment = ToolStripItemAlignment.Right, Enabled = _active.CloseButton, ToolTipText = "Close", ForeColor = theme.TabForeColor };
				close.Click += (s, e) => _active?.DockHandler.Close();
				_strip.Items.Add(close);
			}
			_strip.ResumeLayout();
			if (FloatWindow != null)
				FloatWindow.Text = _active?.Text;
		}

		private void TabMouseDown(object sender, MouseEventArgs e)
		{
			var content = (DockContent)((ToolStripItem)sender).Tag;
			_pressed = e.Button == MouseButtons.Left ? content : null;
			if (e.Button == MouseButtons.Right)
				Menu(content).Show(Cursor.Position);
			else if (content != _active)
				content.DockHandler.MoveTo(this, null);
		}

		/// <summary>
		/// Dragging a tab only floats it, in a new window at the cursor, once the pointer is at
		/// least twice the strip's height away from the strip's middle; DockPanelSuite shows dock
		/// guides and can drop the tab on any side or pane.
		/// </summary>
		private void StripMouseMove(object sender, MouseEventArgs e)
		{
			var content = _pressed;
			if (content == null || e.Button != MouseButtons.Left || Math.Abs(e.Y - _strip.Height / 2) < _strip.Height * 2
				|| !content.AllowEndUserDocking || !content.DockHandler.IsAllowed(DockState.Float))
				return;
			_pressed = null;
			_strip.Capture = false;
			DockPanel.Float(content, Cursor.Position);
		}

		private ContextMenuStrip Menu(DockContent content)
		{
			_menu.Items.Clear();
			var names = new Dictionary<DockState, string> {
				{ DockState.Float, "Float" }, { DockState.Document, "Dock as Document" }, { DockState.DockLeft, "Dock Left" },
				{ DockState.DockRight, "Dock Right" }, { DockState.DockTop, "Dock Top" }, { DockState.DockBottom, "Dock Bottom" } };
			foreach (var pair in names.Where(p => p.Key != DockState && content.AllowEndUserDocking && content.DockHandler.IsAllowed(p.Key)))
				_menu.Items.Add(pair.Value, null, (s, e) => content.DockHandler.DockState = pair.Key);
			if (content.CloseButton)
				_menu.Items.Add("Close", null, (s, e) => content.DockHandler.Close());
			return _menu;
		}

		private sealed class TabRenderer : ToolStripRenderer
		{
			private readonly DockPanel _dockPanel;

			public TabRenderer(DockPanel dockPanel)
			{
				_dockPanel = dockPanel;
			}

			protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
			{
				using (var brush = new SolidBrush(_dockPanel.Theme.StripBackColor))
					e.Graphics.FillRectangle(brush, e.AffectedBounds);
			}

			protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
			{
				var color = e.Item.Selected && e.Item.BackColor == _dockPanel.Theme.StripBackColor ? _dockPanel.Theme.HoverTabBackColor : e.Item.BackColor;
				using (var brush = new SolidBrush(color))
					e.Graphics.FillRectangle(brush, new Rectangle(Point.Empty, e.Item.Size));
			}
		}
	}
}
