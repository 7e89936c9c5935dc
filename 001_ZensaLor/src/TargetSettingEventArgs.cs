/*
 * Event data that carries one HL7 target setting to handlers, exposed read-only through Setting.
 */
using System;
using ZensaLor.Views.SendHL7;

internal sealed class TargetSettingEventArgs : EventArgs
{
    private readonly HL7TargetSetting _setting;

    public TargetSettingEventArgs(HL7TargetSetting setting)
    {
        _setting = setting;
    }

    public HL7TargetSetting Setting => _setting;
}
