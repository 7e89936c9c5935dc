// Stand-in for Aga.Controls NumericTextBox: a TextBox that takes only a number, written from the project's callers.
using System.Globalization;
using System.Windows.Forms;

namespace Aga.Controls
{
    public class NumericTextBox : TextBox
    {
        public bool AllowDecimalSeparator { get; set; }

        public bool AllowNegativeSign { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            char c = e.KeyChar;
            if (char.IsControl(c) || char.IsDigit(c))
            {
                return;
            }

            NumberFormatInfo format = CultureInfo.CurrentCulture.NumberFormat;
            string text = c.ToString();
            if (AllowDecimalSeparator && text == format.NumberDecimalSeparator && !Text.Contains(text))
            {
                return;
            }
            if (AllowNegativeSign && text == format.NegativeSign && SelectionStart == 0 && !Text.StartsWith(text))
            {
                return;
            }
            e.Handled = true;
        }
    }
}
