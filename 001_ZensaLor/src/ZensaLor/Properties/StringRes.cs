namespace ZensaLor.Properties
{
    /// <summary>
    /// The texts of the value statistics: the status while counting and the grid menu's entries.
    /// </summary>
    internal static class StringRes
    {
        public const string Stats_Processing = "Calculating statistics of {0}...";
        public const string Subcomponent_Label = "Statistics of subcomponent {0}";
        public const string Component_Label = "Statistics of component {0}";
        public const string Repeat_Label = "Statistics of repeat {0}";
        public const string Field_Label = "Statistics of field {0}";
        public const string Advanced_Label = "Advanced statistics...";
    }
}
