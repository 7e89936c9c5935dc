// Stand-in for DockPanelSuite (WeifenLuo.WinFormsUI.Docking): a panel of document tabs, docked sides and floating windows, with its layout saved as XML.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace WeifenLuo.WinFormsUI.Docking
{
	public delegate IDockContent DeserializeDockContent(string persistString);

	public class DockDragHandler
	{
		internal DockDragHandler(object dragSource)
		{
			DragSource = dragSource;
		}

		public object DragSource { get; }
	}

	public class DragContentEventArgs : EventArgs
	{
		internal DragContentEventArgs(DockDragHandler dockDragHandler)
		{
			DockDragHandler = dockDragHandler;
		}

		public DockDragHandler DockDragHandler { get; }
	}

	public class DockPanelLayoutException : Exception
	{
		public DockPanelLayoutException() : base("The saved layout of the dock panel could not be applied.")
		{
		}
	}

	public class DockPanel : Panel
	{
		private static readonly DockState[] Sides = { DockState.DockTop, DockState.DockBottom, DockState.DockRight, DockState.DockLeft };
		private readonly List<IDockContent> _contents = new List<IDockContent>();
		private readonly Dictionary<DockState, DockPane> _panes = new Dictionary<DockState, DockPane>();
		private readonly Dictionary<DockState, Splitter> _splitters = new Dictionary<DockState, Splitter>();
		private readonly Dictionary<DockState, double> _portions = new Dictionary<DockState, double>();
		private readonly List<DockPane> _floatPanes = new List<DockPane>();
		private ThemeBase _theme = new ThemeBase();
		private bool _showDocumentIcon;
		private DockContent _active;

		public DockPanel()
		{
			_panes[DockState.Document] = new DockPane(this, DockState.Document) { Dock = DockStyle.Fill };
			Controls.Add(_panes[DockState.Document]);
			foreach (var side in Sides)
			{
				var dock = side == DockState.DockTop ? DockStyle.Top : side == DockState.DockBottom ? DockStyle.Bottom : side == DockState.DockRight ? DockStyle.Right : DockStyle.Left;
				var pane = _panes[side] = new DockPane(this, side) { Dock = dock };
				var splitter = _splitters[side] = new Splitter { Dock = dock, Visible = false };
				splitter.SplitterMoved += (s, e) => _portions[side] = dock == DockStyle.Left || dock == DockStyle.Right ? (double)pane.Width / Math.Max(1, DockArea.Width) : (double)pane.Height / Math.Max(1, DockArea.Height);
				_portions[side] = 0.25;
				Controls.Add(splitter);
				Controls.Add(pane);
			}
		}

		public event EventHandler<DragContentEventArgs> OnBeginDrag;

		public ReadOnlyCollection<IDockContent> Contents => _contents.AsReadOnly();

		public Rectangle DockArea => ClientRectangle;

		public Size DefaultFloatWindowSize { get; set; } = new Size(300, 300);

		public Color DockBackColor
		{
			get { return _panes[DockState.Document].BackColor; }
			set { _panes[DockState.Document].BackColor = value; }
		}

		/// <summary>
		/// The portion is always taken as a fraction of the dock area here, so 200 on a panel 600
		/// pixels high gives a pane 120000 pixels high; DockPanelSuite reads a value above 1 as
		/// pixels. This stub has no DockLeftPortion or DockTopPortion property, and only the XML
		/// sets those two.
		/// </summary>
		public double DockBottomPortion
		{
			get { return _portions[DockState.DockBottom]; }
			set { _portions[DockState.DockBottom] = value; SizePanes(); }
		}

		public double DockRightPortion
		{
			get { return _portions[DockState.DockRight]; }
			set { _portions[DockState.DockRight] = value; SizePanes(); }
		}

		public bool ShowDocumentIcon
		{
			get { return _showDocumentIcon; }
			set { _showDocumentIcon = value; RefreshPanes(); }
		}

		public ThemeBase Theme
		{
			get { return _theme; }
			set { _theme = value ?? new ThemeBase(); RefreshPanes(); }
		}

		public void SuspendLayout(bool allWindows)
		{
			SuspendLayout();
			if (allWindows)
				foreach (var pane in _panes.Values.Concat(_floatPanes))
					pane.SuspendLayout();
		}

		public void ResumeLayout(bool performLayout, bool allWindows)
		{
			if (allWindows)
				foreach (var pane in _panes.Values.Concat(_floatPanes))
					pane.ResumeLayout(performLayout);
			ResumeLayout(performLayout);
		}

		internal void AddContent(DockContent content)
		{
			_contents.Add(content);
		}

		internal void RemoveContent(DockContent content)
		{
			_contents.Remove(content);
			if (_active == content)
				_active = null;
		}

		internal void Activated(DockContent content)
		{
			_active = content;
		}

		internal DockPane PaneOf(DockState state)
		{
			return _panes[state];
		}

		internal DockPane NewFloatPane()
		{
			foreach (var empty in _floatPanes.Where(p => p.Contents.Count == 0).ToList())
			{
				_floatPanes.Remove(empty);
				empty.FloatWindow.Dispose();
			}
			var pane = new DockPane(this, DockState.Float) { Dock = DockStyle.Fill, Visible = true };
			var window = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Size = DefaultFloatWindowSize };
			window.Location = PointToScreen(new Point((Width - window.Width) / 2, (Height - window.Height) / 2));
			window.Controls.Add(pane);
			window.FormClosing += (s, e) =>
			{
				if (e.CloseReason != CloseReason.UserClosing)
					return;
				e.Cancel = true;
				foreach (var content in pane.Contents.ToList())
					content.DockHandler.Close();
			};
			pane.FloatWindow = window;
			_floatPanes.Add(pane);
			return pane;
		}

		internal void Float(DockContent content, Point location)
		{
			OnBeginDrag?.Invoke(this, new DragContentEventArgs(new DockDragHandler(content.DockHandler)));
			var pane = NewFloatPane();
			pane.FloatWindow.Location = location;
			content.DockHandler.MoveTo(pane, null);
		}

		internal void PaneChanged(DockPane pane)
		{
			var shown = pane.Contents.Count > 0;
			if (pane.FloatWindow != null)
			{
				if (!shown)
					pane.FloatWindow.Hide();
			}
			else if (pane.DockState != DockState.Document && pane.Visible != shown)
			{
				pane.Visible = _splitters[pane.DockState].Visible = shown;
				SizePanes();
			}
		}

		private void RefreshPanes()
		{
			foreach (var pane in _panes.Values.Concat(_floatPanes))
				pane.RefreshTabs();
		}

		protected override void OnResize(EventArgs eventargs)
		{
			base.OnResize(eventargs);
			SizePanes();
		}

		private void SizePanes()
		{
			foreach (var side in Sides)
			{
				if (side == DockState.DockLeft || side == DockState.DockRight)
					_panes[side].Width = (int)(DockArea.Width * _portions[side]);
				else
					_panes[side].Height = (int)(DockArea.Height * _portions[side]);
			}
		}

		/// <summary>
		/// The XML written and read here has a layout of its own, not the one DockPanelSuite uses.
		/// </summary>
		public void SaveAsXml(Stream stream, Encoding encoding)
		{
			var panes = _panes.Values.Concat(_floatPanes).Where(p => p.Contents.Count > 0);
			var root = new XElement("DockPanel",
				Sides.Select(side => new XAttribute(side + "Portion", _portions[side])),
				_active == null ? null : new XAttribute("ActiveContent", _active.PersistString),
				panes.Select(pane => new XElement("Pane",
					new XAttribute("State", pane.DockState),
					new XAttribute("Active", pane.Contents.IndexOf(pane.ActiveContent)),
					pane.FloatWindow == null ? null : new[] {
						new XAttribute("X", pane.FloatWindow.Left), new XAttribute("Y", pane.FloatWindow.Top),
						new XAttribute("Width", pane.FloatWindow.Width), new XAttribute("Height", pane.FloatWindow.Height) },
					pane.Contents.Select(content => new XElement("Content", new XAttribute("PersistString", ((DockContent)content).PersistString))))));
			using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = encoding, Indent = true, CloseOutput = false }))
				root.Save(writer);
		}

		/// <summary>
		/// Contents already in the panel are not checked for; DockPanelSuite throws
		/// InvalidOperationException when LoadFromXml is called on a panel that already holds
		/// contents.
		/// </summary>
		public void LoadFromXml(Stream stream, DeserializeDockContent deserializeContent)
		{
			var root = XDocument.Load(stream).Root;
			if (root.Name != "DockPanel")
				throw new XmlException("The stream holds no dock panel layout.");
			foreach (var side in Sides)
				_portions[side] = (double?)root.Attribute(side + "Portion") ?? _portions[side];
			SizePanes();
			foreach (var element in root.Elements("Pane"))
			{
				var state = (DockState)Enum.Parse(typeof(DockState), (string)element.Attribute("State"));
				var contents = element.Elements("Content").Select(e => deserializeContent((string)e.Attribute("PersistString")) as DockContent).ToList();
				if (contents.All(c => c == null))
					continue;
				var pane = state == DockState.Float ? NewFloatPane() : PaneOf(state);
				if (pane.FloatWindow != null)
					pane.FloatWindow.Bounds = new Rectangle((int)element.Attribute("X"), (int)element.Attribute("Y"), (int)element.Attribute("Width"), (int)element.Attribute("Height"));
				var index = 0;
				foreach (var content in contents.Where(c => c != null))
				{
					content.DockPanel = this;
					content.DockHandler.MoveTo(pane, null);
					pane.SetContentIndex(content, index++);
				}
				var active = (int)element.Attribute("Active");
				if (active >= 0 && active < contents.Count && contents[active] != null)
					contents[active].DockHandler.MoveTo(pane, null);
			}
			var activeContent = root.Attribute("ActiveContent") == null ? null : deserializeContent((string)root.Attribute("ActiveContent")) as DockContent;
			if (activeContent?.DockHandler.Pane != null)
				activeContent.DockHandler.MoveTo(activeContent.DockHandler.Pane, null);
		}
	}
}
