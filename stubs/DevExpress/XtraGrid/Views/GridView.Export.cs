// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView's export, written from ZensaLor's callers: the shown rows and
// visible columns, as the printing stand-in prints and exports them.
namespace DevExpress.XtraGrid.Views.Grid
{
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using DevExpress.XtraPrinting;

    public partial class GridView
    {
        /// <summary>Writes the shown rows to the stream (which stays open) in the target's format.</summary>
        public void Export(ExportTarget target, Stream stream, ExportOptionsBase options)
        {
            var table = GetPrintTable();
            TableExport.Write(table, target, stream, options, () => new PagedTable(table, new XtraPageSettings(), null, null, System.Drawing.Color.Empty));
        }

        /// <summary>The captions, widths, values and shown texts of the visible columns, for the rows shown in their order.</summary>
        internal PrintTable GetPrintTable()
        {
            var columns = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            var table = new PrintTable
            {
                Title = string.IsNullOrEmpty(Name) ? "Sheet1" : Name,
                HorzLines = OptionsPrint.PrintHorzLines,
                VertLines = OptionsPrint.PrintVertLines,
                OddRows = OptionsPrint.EnableAppearanceOddRow,
                AutoWidth = OptionsPrint.AutoWidth,
                Progress = percent => PrintExportProgress?.Invoke(this, new ProgressChangedEventArgs(percent, null))
            };
            table.Captions.AddRange(columns.Select(c => c.Caption ?? c.FieldName ?? string.Empty));
            table.Widths.AddRange(columns.Select(c => c.Width));
            foreach (var row in rows)
            {
                var values = columns.Select(c => GetValue(row, c)).ToArray();
                table.Values.Add(values);
                table.Texts.Add(columns.Select((c, i) => GetDisplayText(c, values[i])).ToArray());
            }

            return table;
        }
    }
}
