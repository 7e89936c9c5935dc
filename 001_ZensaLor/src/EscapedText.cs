/*
 * Holds text that Append can extend and returns it escaped for XML by SecurityElement.Escape plus
 * one further replacement, caching the escaped form until the next Append.
 */
using System.Security;

internal sealed class EscapedText
{
    private string _text;
    private string _escaped;

    public EscapedText(string text)
    {
        _text = text;
    }

    public void Append(string text)
    {
        _text = string.Format(StringResolver.LookupString(128067), _text, text);
        _escaped = null;
    }

    public override string ToString()
    {
        if (_escaped == null)
        {
            _escaped = SecurityElement.Escape(_text)
                .Replace(StringResolver.LookupString(34198), StringResolver.LookupString(128075));
        }

        return _escaped;
    }
}
