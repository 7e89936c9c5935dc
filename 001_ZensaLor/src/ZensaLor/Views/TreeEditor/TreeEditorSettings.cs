using ZensaLor.Common;

namespace ZensaLor.Views.TreeEditor
{
    /// <summary>The segment tree editor's options.</summary>
    public class TreeEditorSettings
    {
        internal static readonly Setting<TreeEditorSettings> Settings = new Setting<TreeEditorSettings>("TreeEditorSettings", () => new TreeEditorSettings());

        /// <summary>Gets or sets whether selecting a field opens it down to the selected component.</summary>
        public bool AutoExpandFieldOnSelect { get; set; } = true;

        public bool ShowGridLines { get; set; } = true;
    }
}
