// Stand-in for DevExpress (DevExpress.Utils super tooltips and tooltip controllers), written from the
// project's callers: a super tooltip is shown as the plain text of a WinForms ToolTip.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum ToolTipStyle
	{
		Default,
		Windows7
	}

	public enum ToolTipType
	{
		Default,
		Standard,
		SuperTip
	}

	public enum Locations
	{
		Default,
		Top,
		Left,
		Right,
		Bottom
	}

	public abstract class BaseToolTipItem
	{
		public int LeftIndent { get; set; }

		internal abstract string Line { get; }
	}

	public class ToolTipItem : BaseToolTipItem
	{
		public string Text { get; set; }

		internal override string Line
		{
			get { return Text; }
		}
	}

	public class ToolTipTitleItem : ToolTipItem
	{
	}

	public class ToolTipSeparatorItem : BaseToolTipItem
	{
		internal override string Line
		{
			get { return ""; }
		}
	}

	public class SuperToolTip
	{
		public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();

		public bool FixedTooltipWidth { get; set; }

		public int MaxWidth { get; set; }

		/// <summary>The lines of the items, a separator giving an empty line.</summary>
		internal string Text
		{
			// Title items become ordinary lines, and LeftIndent, FixedTooltipWidth and MaxWidth
			// are ignored, whereas DevExpress draws title items in bold and uses these values to
			// indent and size the tip.
			get { return string.Join("\n", Items.Where(i => i.Line != null && (i.Line.Length > 0 || i is ToolTipSeparatorItem)).Select(i => i.Line)).Trim('\n'); }
		}
	}

	public class ToolTipController : Component
	{
		readonly ToolTip tip = new ToolTip();
		readonly Dictionary<Control, string> titles = new Dictionary<Control, string>();

		public ToolTipController(IContainer container)
		{
			container?.Add(this);
			tip.Popup += (s, e) =>
			{
				string title;
				tip.ToolTipTitle = e.AssociatedControl != null && titles.TryGetValue(e.AssociatedControl, out title) ? title : "";
			};
		}

		/// <summary>
		/// Stored only: HTML is never rendered here, unlike DevExpress when this is true.
		/// </summary>
		public bool AllowHtmlText { get; set; }

		public bool Rounded { get; set; }

		public bool ShowBeak
		{
			get { return tip.IsBalloon; }
			set { tip.IsBalloon = value; }
		}

		public ToolTipStyle ToolTipStyle { get; set; }

		public ToolTipType ToolTipType { get; set; }

		public void SetToolTip(Control control, string text)
		{
			tip.SetToolTip(control, text);
		}

		public void SetTitle(Control control, string title)
		{
			titles[control] = title;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				tip.Dispose();
			base.Dispose(disposing);
		}
	}

	public class DefaultToolTipController : Component
	{
		public DefaultToolTipController(IContainer container)
		{
			container?.Add(this);
			DefaultController = new ToolTipController(container);
		}

		public ToolTipController DefaultController { get; }

		/// <summary>Tooltips here are plain text, so HTML is never rendered.</summary>
		public void SetAllowHtmlText(Control control, DefaultBoolean allow)
		{
		}
	}
}
