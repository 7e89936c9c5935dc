// Stand-in for DevExpress (DevExpress.XtraBars.Ribbon), written from the project's callers: the ribbon is
// a ToolStrip (application menu, quick-access toolbar, page header items) above a TabControl with one tab
// per page; each page group is a ToolStrip of the group's items over the group's caption.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
	[Flags]
	public enum RibbonItemStyles
	{
		Default = 0,
		Large = 1,
		SmallWithText = 2,
		SmallWithoutText = 4,
		All = 7
	}

	public enum RibbonMdiMergeStyle
	{
		Default,
		Always,
		Never
	}

	public enum RibbonPageCategoryAlignment
	{
		Default,
		Left,
		Right
	}

	public enum RibbonQuickAccessToolbarLocation
	{
		Default,
		Above,
		Below
	}

	public enum RibbonVisibility
	{
		Auto,
		Visible,
		Hidden
	}

	public class RibbonControl : Control, ISupportInitialize
	{
		const int TabStripHeight = 24;
		readonly ToolStrip header = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, ShowItemToolTips = true, RenderMode = ToolStripRenderMode.System };
		readonly ToolStripDropDownButton appButton = new ToolStripDropDownButton { ShowDropDownArrow = false, DisplayStyle = ToolStripItemDisplayStyle.Image, ToolTipText = "Menu" };
		internal readonly TabControl Tabs = new TabControl { Dock = DockStyle.Fill };
		PopupMenu applicationMenu;
		Image applicationIcon;
		DefaultBoolean showApplicationButton;
		bool minimized;

		public RibbonControl()
		{
			Dock = DockStyle.Top;
			Pages = new RibbonPageCollection(this);
			Toolbar = new RibbonQuickAccessToolbar(this);
			Controls.Add(Tabs);
			Controls.Add(header);
			ExpandCollapseItem.Caption = "\u25B2";
			ExpandCollapseItem.ItemClick += (s, e) =>
			{
				minimized = !minimized;
				ExpandCollapseItem.Caption = minimized ? "\u25BC" : "\u25B2";
				UpdateHeight();
			};
			PageHeaderItemLinks.Changed += RebuildHeader;
			header.MouseUp += (s, e) => ShowToolbarMenu(header, e, false);
			UserLookAndFeel.Default.StyleChanged += ApplySkin;
			RebuildHeader();
			ApplySkin(this, EventArgs.Empty);
		}

		/// <summary>
		/// This and the other plain settings below, such as MdiMergeStyle and ToolbarLocation, are
		/// stored and never read, so child ribbons are not merged as DevExpress does and the
		/// quick-access toolbar always sits in the header.
		/// </summary>
		public bool AllowCustomization { get; set; }

		public bool AutoHideEmptyItems { get; set; }

		public bool AutoSaveLayoutToXml { get; set; }

		public bool AutoSizeItems { get; set; }

		public int MaxItemId { get; set; }

		public RibbonMdiMergeStyle MdiMergeStyle { get; set; }

		public RibbonPageCategoryAlignment PageCategoryAlignment { get; set; }

		public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }

		public bool ShowQatLocationSelector { get; set; }

		public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }

		public bool TransparentEditors { get; set; }

		public RibbonStatusBar StatusBar { get; set; }

		/// <summary>
		/// Never used here: items show the ToolStrips' plain tooltips, whereas DevExpress shows the
		/// ribbon's tips through this controller.
		/// </summary>
		public ToolTipController ToolTipController { get; set; }

		public BarManager Manager { get; } = new BarManager();

		public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();

		public List<BarItem> Items { get; } = new List<BarItem>();

		public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

		public BarItemLinkCollection PageHeaderItemLinks { get; } = new BarItemLinkCollection();

		public RibbonPageCollection Pages { get; }

		public RibbonQuickAccessToolbar Toolbar { get; }

		public PopupMenu ApplicationButtonDropDownControl
		{
			get { return applicationMenu; }
			set
			{
				applicationMenu = value;
				value?.Attach(appButton);
			}
		}

		public Image ApplicationIcon
		{
			get { return applicationIcon; }
			set
			{
				applicationIcon = value;
				appButton.Image = value;
			}
		}

		public DefaultBoolean ShowApplicationButton
		{
			get { return showApplicationButton; }
			set { appButton.Visible = (showApplicationButton = value) != DefaultBoolean.False; }
		}

		public DefaultBoolean ShowExpandCollapseButton
		{
			get { return ExpandCollapseItem.Visibility == BarItemVisibility.Never ? DefaultBoolean.False : DefaultBoolean.True; }
			set { ExpandCollapseItem.Visibility = value == DefaultBoolean.False ? BarItemVisibility.Never : BarItemVisibility.Always; }
		}

		public RibbonPage SelectedPage
		{
			get { return Pages.FirstOrDefault(p => p.Tab == Tabs.SelectedTab); }
			set { Tabs.SelectedTab = value?.Tab; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			UpdateHeight();
		}

		/// <summary>The ribbon is as tall as its header, tabs and tallest group, whatever size the designer gave it.</summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			int groups = Pages.SelectMany(p => p.Groups).Select(g => g.Box.PreferredSize.Height).DefaultIfEmpty(60).Max();
			height = header.PreferredSize.Height + TabStripHeight + (minimized ? 0 : groups + 8);
			base.SetBoundsCore(x, y, width, height, specified);
		}

		internal void UpdateHeight()
		{
			Height = 0;
		}

		internal void RebuildHeader()
		{
			BarItemLinkCollection.Clear(header.Items);
			header.Items.Add(appButton);
			foreach (BarItem item in Toolbar.Items)
				header.Items.Add(item.CreateView(new BarItemLink(item, false), BarPlace.Bar));
			foreach (BarItemLink link in PageHeaderItemLinks)
			{
				ToolStripItem view = link.Item.CreateView(link, BarPlace.Bar);
				view.Alignment = ToolStripItemAlignment.Right;
				header.Items.Add(view);
			}
		}

		/// <summary>A right click on an item offers to add it to the quick-access toolbar, or to remove it from there.</summary>
		internal void ShowToolbarMenu(ToolStrip strip, MouseEventArgs e, bool add)
		{
			// Only adding or removing is offered here, while DevExpress's menu also has entries
			// such as showing the toolbar below the ribbon.
			var link = e.Button == MouseButtons.Right ? strip.GetItemAt(e.Location)?.Tag as BarItemLink : null;
			if (link == null || !add && !Toolbar.Items.Contains(link.Item))
				return;
			var menu = new ContextMenuStrip();
			menu.Items.Add(add ? "Add to Quick Access Toolbar" : "Remove from Quick Access Toolbar", null, (s, a) =>
			{
				Toolbar.Items.Remove(link.Item);
				if (add)
					Toolbar.Items.Add(link.Item);
				RebuildHeader();
			});
			menu.Show(strip, e.Location);
		}

		void ApplySkin(object sender, EventArgs e)
		{
			Skin skin = RibbonSkins.GetSkin(UserLookAndFeel.Default);
			BackColor = header.BackColor = skin.BackColor;
			ForeColor = header.ForeColor = skin.ForeColor;
			foreach (RibbonPage page in Pages)
				page.ApplySkin(skin);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				UserLookAndFeel.Default.StyleChanged -= ApplySkin;
			base.Dispose(disposing);
		}
	}

	public class RibbonPageCollection : Collection<RibbonPage>
	{
		readonly RibbonControl ribbon;

		internal RibbonPageCollection(RibbonControl ribbon)
		{
			this.ribbon = ribbon;
		}

		public void AddRange(RibbonPage[] pages)
		{
			foreach (RibbonPage page in pages)
				Add(page);
		}

		protected override void InsertItem(int index, RibbonPage item)
		{
			base.InsertItem(index, item);
			item.Ribbon = ribbon;
			item.ApplySkin(RibbonSkins.GetSkin(UserLookAndFeel.Default));
			ribbon.Tabs.TabPages.Insert(index, item.Tab);
			ribbon.UpdateHeight();
		}

		protected override void RemoveItem(int index)
		{
			ribbon.Tabs.TabPages.Remove(this[index].Tab);
			base.RemoveItem(index);
		}
	}

	public class RibbonPage
	{
		internal readonly TabPage Tab = new TabPage();
		internal readonly FlowLayoutPanel Panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Padding = new Padding(2) };

		public RibbonPage()
		{
			Tab.Controls.Add(Panel);
			Groups = new RibbonPageGroupCollection(this);
		}

		internal RibbonControl Ribbon { get; set; }

		public RibbonPageGroupCollection Groups { get; }

		public string KeyTip { get; set; }

		public string Name { get; set; }

		public string Text
		{
			get { return Tab.Text; }
			set { Tab.Text = value; }
		}

		internal void ApplySkin(Skin skin)
		{
			Tab.BackColor = skin.BackColor;
			Tab.ForeColor = skin.ForeColor;
			foreach (RibbonPageGroup group in Groups)
				group.ApplySkin(skin);
		}
	}

	public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
	{
		readonly RibbonPage page;

		internal RibbonPageGroupCollection(RibbonPage page)
		{
			this.page = page;
		}

		public void AddRange(RibbonPageGroup[] groups)
		{
			foreach (RibbonPageGroup group in groups)
				Add(group);
		}

		protected override void InsertItem(int index, RibbonPageGroup item)
		{
			base.InsertItem(index, item);
			item.Page = page;
			item.ApplySkin(RibbonSkins.GetSkin(UserLookAndFeel.Default));
			page.Panel.Controls.Add(item.Box);
			page.Panel.Controls.SetChildIndex(item.Box, index);
			page.Ribbon?.UpdateHeight();
		}

		protected override void RemoveItem(int index)
		{
			page.Panel.Controls.Remove(this[index].Box);
			base.RemoveItem(index);
		}
	}

	public class RibbonPageGroup
	{
		internal readonly FlowLayoutPanel Box = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = new Padding(0, 0, 4, 0) };
		readonly ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, CanOverflow = false, ShowItemToolTips = true, RenderMode = ToolStripRenderMode.System, Dock = DockStyle.None };
		readonly Label caption = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, Anchor = AnchorStyles.Left | AnchorStyles.Right, Height = 16, Width = 8 };
		bool visible = true;

		public RibbonPageGroup()
		{
			Box.Controls.Add(strip);
			Box.Controls.Add(caption);
			Box.Paint += (s, e) => e.Graphics.DrawLine(SystemPens.ControlDark, Box.Width - 1, 2, Box.Width - 1, Box.Height - 2);
			strip.MouseUp += (s, e) => Page?.Ribbon?.ShowToolbarMenu(strip, e, true);
			strip.LayoutCompleted += (s, e) => Fit();
			ItemLinks.Changed += () =>
			{
				BarItemLinkCollection.Clear(strip.Items);
				ItemLinks.Fill(strip.Items, BarPlace.Ribbon);
				Page?.Ribbon?.UpdateHeight();
			};
		}

		internal RibbonPage Page { get; set; }

		/// <summary>Makes the strip tall enough for large buttons, which a ToolStrip does not grow to by itself.</summary>
		void Fit()
		{
			int height = strip.Items.Cast<ToolStripItem>().Select(i => i.GetPreferredSize(Size.Empty).Height + i.Margin.Vertical).DefaultIfEmpty(22).Max() + 3;
			if (strip.MinimumSize.Height != height)
				strip.MinimumSize = new Size(0, height);
		}

		internal void ApplySkin(Skin skin)
		{
			strip.BackColor = skin.BackColor;
			strip.ForeColor = caption.ForeColor = skin.ForeColor;
		}

		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

		public bool AllowTextClipping { get; set; }

		public Image Glyph { get; set; }

		public string KeyTip { get; set; }

		public string Name { get; set; }

		/// <summary>
		/// No caption button is drawn here whatever this is set to, while DevExpress draws one in
		/// the group caption.
		/// </summary>
		public bool ShowCaptionButton { get; set; }

		public SuperToolTip SuperTip { get; set; }

		public object Tag { get; set; }

		public string Text
		{
			get { return caption.Text; }
			set
			{
				caption.Text = value;
				caption.Width = TextRenderer.MeasureText(value ?? "", caption.Font).Width + 8;
			}
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = Box.Visible = value; }
		}
	}

	/// <summary>The items put in the quick-access toolbar, saved and restored by name.</summary>
	public class RibbonQuickAccessToolbar
	{
		readonly RibbonControl ribbon;

		internal RibbonQuickAccessToolbar(RibbonControl ribbon)
		{
			this.ribbon = ribbon;
		}

		internal List<BarItem> Items { get; } = new List<BarItem>();

		/// <summary>
		/// Writes one item Name per line as plain text rather than DevExpress's own layout format,
		/// so layouts saved by either cannot be restored by the other.
		/// </summary>
		public void SaveLayoutToStream(Stream stream)
		{
			var writer = new StreamWriter(stream);
			foreach (BarItem item in Items)
				writer.WriteLine(item.Name);
			writer.Flush();
		}

		public void RestoreLayoutFromStream(Stream stream)
		{
			Items.Clear();
			using (var reader = new StreamReader(stream))
			{
				string name;
				while ((name = reader.ReadLine()) != null)
					Items.AddRange(ribbon.Items.Where(i => i.Name == name).Take(1));
			}
			ribbon.RebuildHeader();
		}
	}

	public class RibbonMiniToolbar : Component
	{
		/// <summary>
		/// Holds no items and never shows anything, unlike DevExpress's mini toolbar, which appears
		/// near the selection.
		/// </summary>
		public RibbonMiniToolbar(IContainer container)
		{
			container?.Add(this);
		}
	}

	public class RibbonStatusBar : StatusStrip
	{
		public RibbonStatusBar()
		{
			ShowItemToolTips = true;
			ItemLinks.Changed += () =>
			{
				BarItemLinkCollection.Clear(Items);
				ItemLinks.Fill(Items, BarPlace.Bar);
			};
			UserLookAndFeel.Default.StyleChanged += ApplySkin;
			ApplySkin(this, EventArgs.Empty);
		}

		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

		public RibbonControl Ribbon { get; set; }

		void ApplySkin(object sender, EventArgs e)
		{
			Skin skin = RibbonSkins.GetSkin(UserLookAndFeel.Default);
			BackColor = skin.BackColor;
			ForeColor = skin.ForeColor;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				UserLookAndFeel.Default.StyleChanged -= ApplySkin;
			base.Dispose(disposing);
		}
	}

	public class RibbonForm : Form
	{
		RibbonVisibility ribbonVisibility = RibbonVisibility.Visible;

		public RibbonControl Ribbon { get; set; }

		public RibbonStatusBar StatusBar { get; set; }

		public DefaultBoolean AllowFormGlass { get; set; }

		public AppearanceObject Appearance { get; } = new AppearanceObject();

		public UserLookAndFeel LookAndFeel
		{
			// Returns the shared default, so changing it restyles every form here; in DevExpress
			// each form has its own LookAndFeel object.
			get { return UserLookAndFeel.Default; }
		}

		public RibbonVisibility RibbonVisibility
		{
			get { return ribbonVisibility; }
			set
			{
				ribbonVisibility = value;
				if (Ribbon != null)
					Ribbon.Visible = value != RibbonVisibility.Hidden;
			}
		}

		/// <summary>The shortcut of a ribbon item clicks it.</summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			BarItem item = Ribbon?.Items.FirstOrDefault(i => i.ItemShortcut != null && i.ItemShortcut.Key == keyData && i.Enabled && i.Visibility != BarItemVisibility.Never);
			if (item != null)
			{
				item.OnClick(null);
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
