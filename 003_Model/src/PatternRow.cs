/*
 * Describes a pattern value of a set width; its header and full text add a pattern, built from
 * decoded pieces, to the base header.
 */
using System.Text;

internal sealed class PatternRow : TextDescriptor
{
    private readonly int _width;

    public PatternRow(SourceContext context, int width) : base(context)
    {
        this._width = width;
    }

    public int Width
    {
        get
        {
            return this._width;
        }
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.Pattern;
        }
    }

    public override string Header
    {
        get
        {
            return string.Concat(base.Header, this.BuildPattern());
        }
    }

    public override string FullText
    {
        get
        {
            // Uses base.Header rather than Header, because Header already appends the pattern and
            // would repeat it here.
            return string.Concat(base.Header, this.BuildPattern(), StringDecoder.Decode("", 60885), ResourceStrings2.Suffix);
        }
    }

    private string BuildPattern()
    {
        var patternText = new StringBuilder();

        patternText.Append(StringDecoder.Decode("", 61521));

        // Only width minus one middle pieces are appended: width 3 gives two, and width zero or
        // less gives none.
        for (var index = 0; index < this._width; index++)
        {
            if (index < this._width - 1)
            {
                patternText.Append(StringDecoder.Decode("", 61113));
            }
        }

        patternText.Append(StringDecoder.Decode("", 61487));

        return patternText.ToString();
    }
}
