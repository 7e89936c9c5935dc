// Stand-in for DevExpress.Utils.SuperToolTip and its items, written from ZensaLor's callers; shown as plain tool tip text.
namespace DevExpress.Utils
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class SuperToolTip
    {
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();

        /// <summary>The text of the items, one a line, as a plain tool tip shows it.</summary>
        public override string ToString() => string.Join(Environment.NewLine, Items.Select(i => i.Text).Where(t => !string.IsNullOrEmpty(t)));
    }

    public class BaseToolTipItem
    {
        public string Text { get; set; }

        public int LeftIndent { get; set; }
    }

    public class ToolTipItem : BaseToolTipItem
    {
    }

    public class ToolTipTitleItem : BaseToolTipItem
    {
    }
}
