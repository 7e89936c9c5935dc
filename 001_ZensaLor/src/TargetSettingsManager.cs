/*
 * Loads the saved HL7 send targets into Settings on first initialization and normalizes each one
 * in place. It scales the timeout, clears the framing name and start bytes, and gives a zero code
 * page a default.
 */
using ZensaLor.Common;
using ZensaLor.Core;
using ZensaLor.Views.SendHL7;
using System.Collections.Generic;

internal sealed class TargetSettingsManager : SettingsManagerBase<HL7TargetSetting>
{
    public TargetSettingsManager() : base(StringResolver.LookupString(7649))
    {
    }

    protected override void OnFirstTimeInitialized()
    {
        Settings.AddRange(AppHost.Instance.ReadValue(TargetsSetting, false));

        foreach (HL7TargetSetting item in Settings)
        {
            // Divided in place by 1000, so a stored 5000 becomes 5.
            item.SendTimeout /= 1000;
            item.MessageFraming.Name = null;
            item.MessageFraming.StartMessageBytes = null;

            // A zero code page is replaced with 28591.
            if (item.MessageFraming.EncodingCodePage == 0)
            {
                item.MessageFraming.EncodingCodePage = 28591;
            }
        }
    }

    internal static readonly Setting<List<HL7TargetSetting>> TargetsSetting = new Setting<List<HL7TargetSetting>>(StringResolver.LookupString(7679),
               () => new List<HL7TargetSetting>());
}
