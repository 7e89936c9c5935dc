/*
 * Prints the box's plain text: Print splits it into lines and lets the user pick a printer, and
 * the PrintPage handler draws as many whole lines as fit inside the margins, resuming each new
 * page where the last one stopped.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZensaLor.Views.Report
{
    /// <summary>
    /// A rich text box that prints its text, page by page in a fixed-width font, on the printer the user picks.
    /// </summary>
    internal class RtfTextBox : RichTextBox
    {
        public void Print()
        {
            var lines = Text.Split('\n');
            var next = 0;
            using (var font = new Font(FontFamily.GenericMonospace, Font.SizeInPoints))
            using (var document = new PrintDocument { DocumentName = FindForm()?.Text ?? Name })
            using (var dialog = new PrintDialog { Document = document, UseEXDialog = true })
            {
                document.PrintPage += (sender, e) =>
                {
                    var y = (float)e.MarginBounds.Top;
                    var height = font.GetHeight(e.Graphics);
                    for (; next < lines.Length && y + height <= e.MarginBounds.Bottom; next++, y += height)
                    {
                        // Splitting on newline alone leaves the carriage return of CRLF line
                        // endings, which is removed here.
                        e.Graphics.DrawString(lines[next].TrimEnd('\r'), font, Brushes.Black, e.MarginBounds.Left, y);
                    }

                    e.HasMorePages = next < lines.Length;
                };

                try
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        document.Print();
                    }
                }
                catch (InvalidPrinterException ex)
                {
                    // A printer exception is shown as a warning instead of being thrown.
                    MessageBox.Show(this, ex.Message, dialog.Document.DocumentName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
    }
}
