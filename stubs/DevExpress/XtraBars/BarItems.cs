// Stand-in for DevExpress (DevExpress.XtraBars bar items and links), written from the project's callers:
// each link of an item is shown as a ToolStrip item (button, drop-down, menu item, label or hosted editor)
// that follows the item's caption, images, state and tooltip and raises the item's ItemClick.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
	public enum BarItemVisibility
	{
		Always,
		Never,
		OnlyInRuntime
	}

	public enum BarItemLinkAlignment
	{
		Default,
		Left,
		Right
	}

	public enum BarButtonStyle
	{
		Default,
		Check,
		DropDown
	}

	public enum BarStaticItemSize
	{
		None,
		Spring
	}

	/// <summary>Where a link is shown: a ribbon group (large buttons allowed), a bar or status bar, a menu.</summary>
	internal enum BarPlace
	{
		Ribbon,
		Bar,
		Menu
	}

	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item, BarItemLink link)
		{
			Item = item;
			Link = link;
		}

		public BarItem Item { get; }

		public BarItemLink Link { get; }
	}

	public class BarShortcut
	{
		public BarShortcut(Keys key)
		{
			Key = key;
		}

		public Keys Key { get; }

		public override string ToString()
		{
			return new KeysConverter().ConvertToString(Key);
		}
	}

	public class BarItemImageOptions
	{
		internal Action Changed;
		Image image;
		Image largeImage;

		public Image Image
		{
			get { return image; }
			set { image = value; Changed?.Invoke(); }
		}

		public Image LargeImage
		{
			get { return largeImage; }
			set { largeImage = value; Changed?.Invoke(); }
		}
	}

	public class BarItemLink
	{
		bool beginGroup;

		internal BarItemLink(BarItem item, bool beginGroup)
		{
			Item = item;
			this.beginGroup = beginGroup;
		}

		internal BarItemLinkCollection Owner { get; set; }

		public BarItem Item { get; }

		public bool BeginGroup
		{
			get { return beginGroup; }
			set { beginGroup = value; Owner?.OnChanged(); }
		}

		public string KeyTip { get; set; }

		/// <summary>
		/// Read-only here and follows the item's Visibility, whereas in DevExpress each link has
		/// its own settable Visible.
		/// </summary>
		public bool Visible
		{
			get { return Item.Visibility != BarItemVisibility.Never; }
		}
	}

	public class LinkPersistInfo : BarItemLink
	{
		public LinkPersistInfo(BarItem item) : base(item, false)
		{
		}

		public LinkPersistInfo(BarItem item, bool beginGroup) : base(item, beginGroup)
		{
		}
	}

	public class BarItemLinkCollection : Collection<BarItemLink>
	{
		internal event Action Changed;

		public BarItemLink Add(BarItem item)
		{
			return Add(item, false, null, null);
		}

		public BarItemLink Add(BarItem item, bool beginGroup)
		{
			return Add(item, beginGroup, null, null);
		}

		public BarItemLink Add(BarItem item, string keyTip)
		{
			return Add(item, false, keyTip, null);
		}

		public BarItemLink Add(BarItem item, bool beginGroup, string keyTip)
		{
			return Add(item, beginGroup, keyTip, null);
		}

		public BarItemLink Add(BarItem item, string keyTip, string dropDownKeyTip)
		{
			return Add(item, false, keyTip, dropDownKeyTip);
		}

		/// <summary>
		/// dropDownKeyTip is dropped and no key tips are shown in this stub, whereas a DevExpress
		/// ribbon shows them when Alt is pressed.
		/// </summary>
		public BarItemLink Add(BarItem item, bool beginGroup, string keyTip, string dropDownKeyTip)
		{
			var link = new BarItemLink(item, beginGroup) { KeyTip = keyTip };
			Add(link);
			return link;
		}

		public void AddRange(IEnumerable<BarItemLink> links)
		{
			foreach (BarItemLink link in links)
				Add(link);
		}

		internal void OnChanged()
		{
			Changed?.Invoke();
		}

		protected override void InsertItem(int index, BarItemLink item)
		{
			item.Owner = this;
			base.InsertItem(index, item);
			OnChanged();
		}

		protected override void SetItem(int index, BarItemLink item)
		{
			item.Owner = this;
			base.SetItem(index, item);
			OnChanged();
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			OnChanged();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			OnChanged();
		}

		/// <summary>Adds a view of each link to a strip, a separator before each link that begins a group.</summary>
		internal void Fill(ToolStripItemCollection target, BarPlace place)
		{
			foreach (BarItemLink link in this)
			{
				if (link.BeginGroup && target.Count > 0)
					target.Add(new ToolStripSeparator());
				target.Add(link.Item.CreateView(link, place));
			}
		}

		/// <summary>Removes the views of a strip, so that their items stop updating them.</summary>
		internal static void Clear(ToolStripItemCollection target)
		{
			foreach (ToolStripItem view in target.Cast<ToolStripItem>().ToList())
				(view.Tag as BarItemLink)?.Item.Unlink(view);
			target.Clear();
		}
	}

	public class BarItem : System.ComponentModel.Component
	{
		readonly Dictionary<ToolStripItem, BarPlace> views = new Dictionary<ToolStripItem, BarPlace>();
		string caption;
		string hint;
		bool enabled = true;
		BarItemVisibility visibility;
		SuperToolTip superTip;

		public BarItem()
		{
			ImageOptions = new BarItemImageOptions { Changed = Refresh };
		}

		public string Caption
		{
			get { return caption; }
			set { caption = value; Refresh(); }
		}

		public string Hint
		{
			get { return hint; }
			set { hint = value; Refresh(); }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; Refresh(); }
		}

		public BarItemVisibility Visibility
		{
			get { return visibility; }
			set { visibility = value; Refresh(); }
		}

		public SuperToolTip SuperTip
		{
			get { return superTip; }
			set { superTip = value; Refresh(); }
		}

		public BarItemImageOptions ImageOptions { get; }

		public Image Glyph
		{
			get { return ImageOptions.Image; }
			set { ImageOptions.Image = value; }
		}

		public Image LargeGlyph
		{
			get { return ImageOptions.LargeImage; }
			set { ImageOptions.LargeImage = value; }
		}

		public string Name { get; set; }

		public int Id { get; set; }

		public string Description { get; set; }

		public object Tag { get; set; }

		public BarItemLinkAlignment Alignment { get; set; }

		public int MergeOrder { get; set; }

		public RibbonItemStyles RibbonStyle { get; set; } = RibbonItemStyles.All;

		/// <summary>
		/// Here a shortcut only sets the text shown beside a menu item, and RibbonForm clicks
		/// ribbon items for it; DevExpress itself clicks the item when its shortcut is pressed.
		/// </summary>
		public BarShortcut ItemShortcut { get; set; }

		public string ShortcutKeyDisplayString { get; set; }

		public DefaultBoolean ShowItemShortcut { get; set; }

		public event ItemClickEventHandler ItemClick;

		internal IEnumerable<ToolStripItem> Views
		{
			get { return views.Keys; }
		}

		internal ToolStripItem CreateView(BarItemLink link, BarPlace place)
		{
			ToolStripItem view = CreateViewCore(link, place);
			view.Tag = link;
			view.AutoToolTip = false;
			views[view] = place;
			Update(view, place);
			return view;
		}

		internal virtual ToolStripItem CreateViewCore(BarItemLink link, BarPlace place)
		{
			ToolStripItem view = place == BarPlace.Menu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
			view.Click += (s, e) => OnClick(link);
			return view;
		}

		internal virtual void OnClick(BarItemLink link)
		{
			ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
		}

		internal void Unlink(ToolStripItem view)
		{
			views.Remove(view);
		}

		/// <summary>Has the hosts of this item's links show them anew, when a property decides the kind of view.</summary>
		internal void Recreate()
		{
			foreach (BarItemLinkCollection owner in views.Keys.Select(v => (v.Tag as BarItemLink)?.Owner).Where(o => o != null).Distinct().ToList())
				owner.OnChanged();
		}

		internal void Refresh()
		{
			foreach (KeyValuePair<ToolStripItem, BarPlace> view in views.ToList())
				Update(view.Key, view.Value);
		}

		internal virtual void Update(ToolStripItem view, BarPlace place)
		{
			bool large = place == BarPlace.Ribbon && (RibbonStyle & RibbonItemStyles.Large) != 0
				&& (ImageOptions.LargeImage != null || ImageOptions.Image != null && ImageOptions.Image.Height >= 32);
			Image image = large ? ImageOptions.LargeImage ?? ImageOptions.Image : ImageOptions.Image ?? ImageOptions.LargeImage;
			view.Text = Caption;
			view.Image = image;
			view.ImageScaling = large ? ToolStripItemImageScaling.None : ToolStripItemImageScaling.SizeToFit;
			view.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
			view.DisplayStyle = image != null && (string.IsNullOrEmpty(Caption) || RibbonStyle == RibbonItemStyles.SmallWithoutText)
				? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
			view.Enabled = Enabled;
			view.Visible = Visibility != BarItemVisibility.Never;
			view.ToolTipText = SuperTip != null ? SuperTip.Text : Hint;
			if (Alignment != BarItemLinkAlignment.Default)
				view.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
			var menuItem = view as ToolStripMenuItem;
			if (menuItem != null && ItemShortcut != null && ShowItemShortcut != DefaultBoolean.False)
				menuItem.ShortcutKeyDisplayString = ShortcutKeyDisplayString ?? ItemShortcut.ToString();
		}
	}

	public class BarButtonItem : BarItem
	{
		bool down;
		bool actAsDropDown;
		BarButtonStyle buttonStyle;
		PopupMenu dropDownControl;
		bool dropDownEnabled = true;

		public bool ActAsDropDown
		{
			get { return actAsDropDown; }
			set { actAsDropDown = value; Recreate(); }
		}

		public BarButtonStyle ButtonStyle
		{
			get { return buttonStyle; }
			set { buttonStyle = value; Recreate(); }
		}

		public PopupMenu DropDownControl
		{
			get { return dropDownControl; }
			set { dropDownControl = value; Recreate(); }
		}

		public bool DropDownEnabled
		{
			get { return dropDownEnabled; }
			set { dropDownEnabled = value; Recreate(); }
		}

		public bool AllowDrawArrow { get; set; } = true;

		public bool AllowRightClickInMenu { get; set; } = true;

		public bool CloseSubMenuOnClick { get; set; } = true;

		public SuperToolTip DropDownSuperTip { get; set; }

		/// <summary>
		/// Ignored here, so check items with the same GroupIndex do not form a radio group, as they
		/// do in DevExpress, where checking one unchecks the others.
		/// </summary>
		public int GroupIndex { get; set; }

		/// <summary>Whether a check button is pressed.</summary>
		public bool Down
		{
			get { return down; }
			set { down = value; Refresh(); }
		}

		internal override ToolStripItem CreateViewCore(BarItemLink link, BarPlace place)
		{
			PopupMenu popup = DropDownEnabled ? DropDownControl : null;
			if (popup == null)
				return base.CreateViewCore(link, place);
			ToolStripDropDownItem view;
			if (place == BarPlace.Menu)
				view = new ToolStripMenuItem();
			else if (ButtonStyle == BarButtonStyle.DropDown && !ActAsDropDown)
			{
				var split = new ToolStripSplitButton();
				split.ButtonClick += (s, e) => OnClick(link);
				view = split;
			}
			else
				view = new ToolStripDropDownButton { ShowDropDownArrow = AllowDrawArrow };
			popup.Attach(view);
			return view;
		}

		internal override void OnClick(BarItemLink link)
		{
			if (ButtonStyle == BarButtonStyle.Check)
				Down = !Down;
			base.OnClick(link);
		}

		internal override void Update(ToolStripItem view, BarPlace place)
		{
			base.Update(view, place);
			if (view is ToolStripButton)
				((ToolStripButton)view).Checked = Down;
			else if (view is ToolStripMenuItem && ButtonStyle == BarButtonStyle.Check)
				((ToolStripMenuItem)view).Checked = Down;
		}
	}

	public class BarCheckItem : BarButtonItem
	{
		public BarCheckItem()
		{
			ButtonStyle = BarButtonStyle.Check;
		}

		public bool Checked
		{
			get { return Down; }
			set { Down = value; }
		}
	}

	/// <summary>A check item: a click switches it on or off, then raises ItemClick.</summary>
	public class BarToggleSwitchItem : BarCheckItem
	{
	}

	public class BarSubItem : BarItem
	{
		public BarSubItem()
		{
			LinksPersistInfo.Changed += Recreate;
		}

		public DefaultBoolean AllowDrawArrow { get; set; }

		public bool AllowRightClickInMenu { get; set; } = true;

		public BarItemLinkCollection LinksPersistInfo { get; } = new BarItemLinkCollection();

		internal override ToolStripItem CreateViewCore(BarItemLink link, BarPlace place)
		{
			if (place == BarPlace.Menu && LinksPersistInfo.Count == 0)
				return base.CreateViewCore(link, place);
			ToolStripDropDownItem view = place == BarPlace.Menu
				? new ToolStripMenuItem()
				: (ToolStripDropDownItem)new ToolStripDropDownButton { ShowDropDownArrow = AllowDrawArrow != DefaultBoolean.False };
			view.DropDown.ShowItemToolTips = true;
			LinksPersistInfo.Fill(view.DropDownItems, BarPlace.Menu);
			return view;
		}
	}

	public class BarStaticItem : BarItem
	{
		public BarStaticItemSize AutoSize { get; set; }

		public StringAlignment TextAlignment { get; set; } = StringAlignment.Center;

		public int LeftIndent { get; set; }

		public int RightIndent { get; set; }

		internal override ToolStripItem CreateViewCore(BarItemLink link, BarPlace place)
		{
			var view = new ToolStripStatusLabel { Spring = AutoSize == BarStaticItemSize.Spring, Padding = new Padding(LeftIndent, 0, RightIndent, 0) };
			view.TextAlign = TextAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft
				: TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
			view.Click += (s, e) => OnClick(link);
			return view;
		}
	}

	/// <summary>An item hosting the editor of its repository item, with its caption before it.</summary>
	public class BarEditItem : BarItem
	{
		object editValue;
		RepositoryItem edit;

		public RepositoryItem Edit
		{
			get { return edit; }
			set { edit = value; Recreate(); }
		}

		public int EditWidth { get; set; } = 100;

		public int EditHeight { get; set; }

		public Size Size { get; set; }

		public Guid CategoryGuid { get; set; }

		public event EventHandler EditValueChanged;

		public object EditValue
		{
			get { return editValue; }
			set
			{
				if (Equals(editValue, value))
					return;
				editValue = value;
				foreach (ToolStripControlHost view in Views.OfType<ToolStripControlHost>())
					Edit.SetValue(view.Control.Controls[1], value);
				EditValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		internal override ToolStripItem CreateViewCore(BarItemLink link, BarPlace place)
		{
			RepositoryItem edit = this.edit ?? (this.edit = new RepositoryItem());
			Control editor = edit.CreateEditor();
			editor.Width = Size.Width > 0 ? Size.Width : EditWidth;
			if (EditHeight > 0)
				editor.Height = EditHeight;
			edit.SetValue(editor, editValue);
			edit.OnChanged(editor, (s, e) => EditValue = edit.GetValue(editor));
			var panel = new FlowLayoutPanel { AutoSize = true, WrapContents = false, BackColor = Color.Transparent, Margin = Padding.Empty };
			panel.Controls.Add(new Label { AutoSize = true, Anchor = AnchorStyles.Left });
			panel.Controls.Add(editor);
			return new ToolStripControlHost(panel);
		}

		internal override void Update(ToolStripItem view, BarPlace place)
		{
			base.Update(view, place);
			Control label = ((ToolStripControlHost)view).Control.Controls[0];
			label.Text = Caption;
			label.Visible = !string.IsNullOrEmpty(Caption);
		}
	}
}
