/*
 * Declares in one place the named persisted settings the application reads and writes, each a
 * static readonly Setting<T> created when the class is first used. The first constructor argument
 * is the key the setting is stored under, and it need not match the field name. Simple values take
 * a literal default.
 */
using System.Configuration;
using ZensaLor.Common;

internal static class SettingsRegistry
{
    /// <summary>
    /// Kept under the key MaxFileSizeKb with a default of 10000.
    /// </summary>
    internal static readonly Setting<int> MaxRows = new Setting<int>("MaxFileSizeKb", 10000);
    /// <summary>
    /// This and every later object-valued setting supply a lambda instead of one instance, so each
    /// call of the lambda builds a separate default object.
    /// </summary>
    internal static readonly Setting<EditorSettings> Editor = new Setting<EditorSettings>("EditorSettings", 
                                                                                          () => new EditorSettings());
    internal static readonly Setting<ReplaceOnPasteSettings> ReplaceOnPaste = new Setting<ReplaceOnPasteSettings>("ReplaceOnPaste", 
                                                                                                                   () => new ReplaceOnPasteSettings());
    internal static readonly Setting<RecentFileList> RecentFiles = new Setting<RecentFileList>("RecentFilesList", 
                                                                                               () => new RecentFileList());
    /// <summary>
    /// StoredTextA is kept under the key ThemeName and StoredTextB under TransformPath, each with a
    /// literal string default.
    /// </summary>
    internal static readonly Setting<string> StoredTextA = new Setting<string>("ThemeName", "");
    internal static readonly Setting<string> StoredTextB = new Setting<string>("TransformPath", "");
    internal static readonly Setting<OpenFolderSettings> OpenFolder = new Setting<OpenFolderSettings>("LastFolder", 
                                                                                                      () => new OpenFolderSettings());
    /// <summary>
    /// Stored under the key App, not under the field name Application.
    /// </summary>
    internal static readonly Setting<AppSettings> Application = new Setting<AppSettings>("App", 
                                                                                         () => new AppSettings());
    /// <summary>
    /// Its defaults are the field initializers of SqlLoaderSettings, for example ReuseQueryWindow
    /// and ShowLineNumbers starting as true.
    /// </summary>
    internal static readonly Setting<SqlLoaderSettings> SqlLoader = new Setting<SqlLoaderSettings>("SqlLoader", 
                                                                                                    () => new SqlLoaderSettings());
    internal static readonly Setting<DiffToolSettings> DiffTool = new Setting<DiffToolSettings>("DiffTool", 
                                                                                                () => new DiffToolSettings());
    internal static readonly Setting<MaskFieldsSettings> MaskFields = new Setting<MaskFieldsSettings>("MaskFields", 
                                                                                                       () => new MaskFieldsSettings());
    internal static readonly Setting<TransformSettings> Transform = new Setting<TransformSettings>("Transform", 
                                                                                                   () => new TransformSettings());
    internal static readonly Setting<HL7BatchSettings> HL7Batch = new Setting<HL7BatchSettings>("HL7Batch", 
                                                                                                () => new HL7BatchSettings());
    internal static readonly Setting<SplitTabSettings> SplitTab = new Setting<SplitTabSettings>("SplitTab", 
                                                                                                () => new SplitTabSettings());
}
