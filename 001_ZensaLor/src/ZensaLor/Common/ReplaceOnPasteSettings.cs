namespace ZensaLor.Common
{
    /// <summary>A setting of SettingsRegistry that no screen reads yet.</summary>
    public class ReplaceOnPasteSettings
    {
    }
}
