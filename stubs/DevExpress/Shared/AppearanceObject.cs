// Stand-in for DevExpress.Utils.AppearanceObject and its option objects, written from ZensaLor's callers.
namespace DevExpress.Utils
{
    using System.Drawing;
    using System.Windows.Forms;

    public class AppearanceObject
    {
        public static Font DefaultFont => Control.DefaultFont;

        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }

        public bool UseBorderColor { get; set; }
    }

    /// <summary>Cell text alignment; the values callers set (Near, Center) are what a DataGridView cell does by default.</summary>
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }

        public VertAlignment VAlignment { get; set; }
    }

    public enum HorzAlignment
    {
        Default,
        Near
    }

    public enum VertAlignment
    {
        Default,
        Center
    }
}
