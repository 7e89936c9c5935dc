// Stand-in for DevExpress (DevExpress.LookAndFeel), written from the project's callers: the look and feel
// is the name of the active skin, whose plain colours the ribbon, status bar and grids use.
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Skins;

namespace DevExpress.LookAndFeel
{
	public class UserLookAndFeel
	{
		string skinName = SkinManager.Default.Skins[0].SkinName;

		public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

		public UserLookAndFeel ActiveLookAndFeel
		{
			get { return this; }
		}

		public string SkinName
		{
			get { return skinName; }
			set
			{
				if (value == skinName || SkinManager.Default.Skins.All(s => s.SkinName != value))
					return;
				skinName = value;
				StyleChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public event EventHandler StyleChanged;
	}

	public class DefaultLookAndFeel : Component
	{
		public DefaultLookAndFeel(IContainer container)
		{
			container?.Add(this);
		}

		public UserLookAndFeel LookAndFeel
		{
			get { return UserLookAndFeel.Default; }
		}
	}
}
