using System.Windows.Forms;

/// <summary>
/// The base of the presenters: the view they serve and the program (AppContext) they reach it through.
/// </summary>
internal abstract class ConfigurableBase
{
    private readonly AppContext _context;

    protected ConfigurableBase(Control owner)
    {
        Owner = owner;
        _context = (owner as DockableView)?.Workspace ?? ServiceLocator.GetInstance<AppContext>();
    }

    /// <summary>Gets the view this presenter serves.</summary>
    public Control Owner { get; }

    public AppContext Context => _context;

    /// <summary>
    /// Gets whether the view is the one the user works in: the active tab for a message tab, else shown.
    /// </summary>
    public bool IsActive => Owner is ActiveContext ? Context.ActiveView == Owner : Owner != null && Owner.Visible;

    #region Other names presenters use for the program

    public AppContext AppServices => _context;

    public AppContext Workspace => _context;

    public AppContext Host => _context;

    #endregion
}
