// Stand-in for DevExpress (DevExpress.XtraBars.PopupMenu), written from the project's callers:
// a popup menu is a ContextMenuStrip holding a view of each of its links.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
	public enum MenuDrawMode
	{
		Default,
		SmallImagesText,
		LargeImagesText
	}

	public class PopupMenu : Component, ISupportInitialize
	{
		internal readonly ContextMenuStrip Menu = new ContextMenuStrip();
		MenuDrawMode menuDrawMode;
		bool cancelled;
		bool keepOpen;

		public PopupMenu(IContainer container)
		{
			container?.Add(this);
			ItemLinks.Changed += Rebuild;
			Menu.Opening += (s, e) => e.Cancel |= cancelled;
			Menu.ItemClicked += (s, e) =>
			{
				var button = (e.ClickedItem.Tag as BarItemLink)?.Item as BarButtonItem;
				keepOpen = button != null && !button.CloseSubMenuOnClick;
			};
			Menu.Closing += (s, e) => e.Cancel = e.CloseReason == ToolStripDropDownCloseReason.ItemClicked && keepOpen;
		}

		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

		public RibbonControl Ribbon { get; set; }

		public string Name { get; set; }

		public MenuDrawMode MenuDrawMode
		{
			get { return menuDrawMode; }
			set
			{
				menuDrawMode = value;
				Menu.ImageScalingSize = value == MenuDrawMode.LargeImagesText ? new Size(32, 32) : new Size(16, 16);
			}
		}

		/// <summary>
		/// Raised only when the menu opens from a button or menu item it is attached to; this stub
		/// lacks DevExpress's ShowPopup for showing the menu at a point.
		/// </summary>
		public event CancelEventHandler BeforePopup;

		public void AddItem(BarItem item)
		{
			ItemLinks.Add(item);
		}

		public void HidePopup()
		{
			Menu.Close();
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		internal void Rebuild()
		{
			Menu.ShowItemToolTips = Ribbon == null || Ribbon.Manager.ShowScreenTipsInMenus;
			BarItemLinkCollection.Clear(Menu.Items);
			Fill(Menu.Items);
		}

		internal virtual void Fill(ToolStripItemCollection items)
		{
			ItemLinks.Fill(items, BarPlace.Menu);
		}

		/// <summary>Makes this menu the drop-down of a button or menu item: BeforePopup is raised, then the menu is filled.</summary>
		internal void Attach(ToolStripDropDownItem owner)
		{
			owner.DropDown = Menu;
			owner.DropDownOpening += (s, e) =>
			{
				Menu.OwnerItem = owner;
				var args = new CancelEventArgs();
				BeforePopup?.Invoke(this, args);
				cancelled = args.Cancel;
				Rebuild();
			};
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Menu.Dispose();
			base.Dispose(disposing);
		}
	}
}
