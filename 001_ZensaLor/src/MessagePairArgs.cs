using System;

/// <summary>
/// Asks for the message tab before or after the active one (Ctrl+Alt+Left / Right).
/// </summary>
internal sealed class MessagePairArgs : EventArgs
{
    public MessagePairArgs(AppContext context, MessageSlot slot)
    {
        Context = context;
        Slot = slot;
    }

    public AppContext Context { get; }

    public MessageSlot Slot { get; }

    public enum MessageSlot
    {
        Previous,
        Next
    }
}
