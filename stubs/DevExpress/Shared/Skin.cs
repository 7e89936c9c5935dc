// Stand-in for DevExpress.Skins.Skin and SkinElement, written from ZensaLor's callers: a skin is a set of named elements.
namespace DevExpress.Skins
{
    using System.Collections.Generic;
    using System.Drawing;

    public class Skin
    {
        private readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();

        public SkinElement this[string name] => elements.TryGetValue(name, out var element) ? element : elements[name] = new SkinElement();
    }

    public class SkinElement
    {
        public SkinColor Color { get; } = new SkinColor();
    }

    public class SkinColor
    {
        public Color BackColor { get; set; }
    }
}
