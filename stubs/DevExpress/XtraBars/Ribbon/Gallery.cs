// Stand-in for DevExpress (DevExpress.XtraBars.Ribbon galleries and the skin gallery item), written from the
// project's callers: a gallery is listed as menu items with their images, captions and hints.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars.Ribbon
{
	public enum GallerySizeMode
	{
		None,
		Vertical,
		Both
	}

	public class GalleryItem
	{
		public string Caption { get; set; }

		public string Description { get; set; }

		public string Hint { get; set; }

		public Image Image { get; set; }

		public Image HoverImage { get; set; }

		public object Tag { get; set; }

		internal string SkinName { get; set; }
	}

	public class GalleryItemGroup
	{
		public string Caption { get; set; }

		public List<GalleryItem> Items { get; } = new List<GalleryItem>();
	}

	public class Gallery
	{
		readonly Action changed;
		int updating;

		internal Gallery(Action changed)
		{
			this.changed = changed;
		}

		public event EventHandler<GalleryItemClickEventArgs> ItemClick;

		public List<GalleryItemGroup> Groups { get; } = new List<GalleryItemGroup>();

		/// <summary>
		/// ColumnCount, ItemImageLocation and SizeMode are stored but unused, so items are listed
		/// one per row instead of in the grid a DevExpress gallery lays out.
		/// </summary>
		public int ColumnCount { get; set; }

		public int RowCount { get; set; }

		public bool FixedImageSize { get; set; } = true;

		public Locations ItemImageLocation { get; set; }

		public bool ShowGroupCaption { get; set; } = true;

		public bool ShowItemText { get; set; }

		public GallerySizeMode SizeMode { get; set; }

		public void BeginUpdate()
		{
			updating++;
		}

		public void EndUpdate()
		{
			if (--updating == 0)
				changed?.Invoke();
		}

		internal void Fill(ToolStripItemCollection items)
		{
			foreach (GalleryItemGroup group in Groups)
			{
				if (ShowGroupCaption && !string.IsNullOrEmpty(group.Caption))
					items.Add(new ToolStripLabel(group.Caption) { Font = new Font(Control.DefaultFont, FontStyle.Bold) });
				foreach (GalleryItem item in group.Items)
				{
					var view = new ToolStripMenuItem(ShowItemText ? item.Caption : null, item.Image)
					{
						ToolTipText = item.Hint ?? item.Description,
						ImageScaling = FixedImageSize ? ToolStripItemImageScaling.SizeToFit : ToolStripItemImageScaling.None
					};
					view.MouseEnter += (s, e) => view.Image = item.HoverImage ?? item.Image;
					view.MouseLeave += (s, e) => view.Image = item.Image;
					view.Click += (s, e) => ItemClick?.Invoke(this, new GalleryItemClickEventArgs(item));
					items.Add(view);
				}
			}
		}
	}

	public class GalleryItemClickEventArgs : EventArgs
	{
		internal GalleryItemClickEventArgs(GalleryItem item)
		{
			Item = item;
		}

		public GalleryItem Item { get; }
	}

	public class InplaceGalleryEventArgs : EventArgs
	{
		internal InplaceGalleryEventArgs(Gallery gallery)
		{
			PopupGallery = gallery;
		}

		public Gallery PopupGallery { get; }
	}

	/// <summary>A popup menu showing a gallery above its links.</summary>
	public class GalleryDropDown : PopupMenu
	{
		public GalleryDropDown(IContainer container) : base(container)
		{
			Gallery = new Gallery(Rebuild);
			// a click on an item closes the menus it dropped down from, as a menu item's does
			Gallery.ItemClick += (s, e) =>
			{
				for (ToolStripDropDown menu = Menu; menu != null; menu = menu.OwnerItem?.Owner as ToolStripDropDown)
					menu.Close();
			};
		}

		public Gallery Gallery { get; }

		public string MenuCaption { get; set; }

		public DefaultBoolean ShowNavigationHeader { get; set; }

		internal override void Fill(ToolStripItemCollection items)
		{
			if (!string.IsNullOrEmpty(MenuCaption))
				items.Add(new ToolStripLabel(MenuCaption) { Font = new Font(Control.DefaultFont, FontStyle.Bold) });
			// the gallery shows RowCount rows in a box that fits the screen and scrolls the rest (Mono's menus do not scroll)
			var strip = new ToolStrip { Dock = DockStyle.None, GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow, CanOverflow = false };
			Gallery.Fill(strip.Items);
			if (strip.Items.Count > 0)
			{
				Size size = strip.PreferredSize;
				int rowsHeight = Gallery.RowCount > 0 && strip.Items.Count > Gallery.RowCount ? size.Height * Gallery.RowCount / strip.Items.Count : size.Height;
				var box = new Panel { AutoScroll = true, Size = new Size(size.Width + SystemInformation.VerticalScrollBarWidth, Math.Min(rowsHeight, Screen.GetWorkingArea(Menu).Height * 2 / 3)) };
				box.MaximumSize = box.Size;
				box.Controls.Add(strip);
				items.Add(new ToolStripControlHost(box) { AutoSize = false, Size = box.Size });
			}
			if (ItemLinks.Count > 0 && items.Count > 0)
				items.Add(new ToolStripSeparator());
			base.Fill(items);
		}
	}
}

namespace DevExpress.XtraBars
{
	/// <summary>Drops down the gallery of skins; a click on one makes it the default look and feel.</summary>
	public class SkinRibbonGalleryBarItem : BarItem
	{
		public event EventHandler<InplaceGalleryEventArgs> GalleryInitDropDownGallery;

		internal override ToolStripItem CreateViewCore(BarItemLink link, BarPlace place)
		{
			ToolStripDropDownItem view = place == BarPlace.Menu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
			FillSkins(view);
			view.DropDownOpening += (s, e) => FillSkins(view);
			return view;
		}

		void FillSkins(ToolStripDropDownItem view)
		{
			var group = new GalleryItemGroup();
			foreach (SkinContainer skin in SkinManager.Default.Skins)
			{
				// Each skin is shown as a plain swatch of its back colour, whereas DevExpress
				// shows an icon for each skin.
				var swatch = new Bitmap(16, 16);
				using (Graphics g = Graphics.FromImage(swatch))
					g.Clear(skin.Skin.BackColor);
				group.Items.Add(new GalleryItem { Caption = skin.SkinName, Image = swatch, SkinName = skin.SkinName });
			}
			var gallery = new Gallery(null) { ShowItemText = true, ShowGroupCaption = false };
			gallery.Groups.Add(group);
			GalleryInitDropDownGallery?.Invoke(this, new InplaceGalleryEventArgs(gallery));
			gallery.ItemClick += (s, e) => UserLookAndFeel.Default.SkinName = e.Item.SkinName;
			view.DropDownItems.Clear();
			gallery.Fill(view.DropDownItems);
			foreach (ToolStripMenuItem item in view.DropDownItems.OfType<ToolStripMenuItem>())
				item.Checked = group.Items.Any(i => i.Caption == item.Text && i.SkinName == UserLookAndFeel.Default.SkinName);
		}
	}
}
