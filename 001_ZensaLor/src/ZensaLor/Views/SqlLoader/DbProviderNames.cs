namespace ZensaLor.SQLDatabase
{
    /// <summary>
    /// Names of the providers in <see cref="ZensaLor.Views.SqlLoader.ProviderFactory.Providers"/> that the loader treats apart.
    /// </summary>
    public static class DbProviderNames
    {
        /// <summary>The SQLite provider: its database is a file.</summary>
        public const string SQLite = "SQLite.EF6";
    }
}
