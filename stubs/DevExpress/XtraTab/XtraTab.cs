// Stand-in for DevExpress (DevExpress.XtraTab), written from the project's callers: a WinForms TabControl
// whose pages show their super tooltip as the tab's tooltip.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
	public class XtraTabControl : TabControl, ISupportInitialize
	{
		public XtraTabControl()
		{
			ShowToolTips = true;
		}

		public XtraTabPage SelectedTabPage
		{
			get { return SelectedTab as XtraTabPage; }
			set { SelectedTab = value; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class XtraTabPage : TabPage
	{
		SuperToolTip superTip;

		public SuperToolTip SuperTip
		{
			get { return superTip; }
			set
			{
				superTip = value;
				ToolTipText = value?.Text;
			}
		}
	}
}
