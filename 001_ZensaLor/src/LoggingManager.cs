/*
 * Holds the form, also passed to the base, and a static NLog logger named through the string
 * resolver.
 */
using NLog;

internal sealed class LoggingManager : ConfigurableBase
{
    private readonly TransformEditorForm _form;

    public LoggingManager(TransformEditorForm form) : base(form)
    {
        _form = form;
    }

    private static readonly Logger ourLogger = LogManager.GetLogger(StringResolver.LookupString(45777));
}
