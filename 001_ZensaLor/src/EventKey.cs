using System;

/// <summary>
/// The name of an event on the EventBus, and the type of its arguments.
/// </summary>
internal class EventKey<T>
{
    public EventKey(string name)
    {
        Name = name;
    }

    public string Name { get; }

    public override string ToString()
    {
        return Name;
    }
}

/// <summary>
/// An event whose subscribers answer through its arguments: publishing it gives the arguments back.
/// </summary>
internal sealed class NotifyKey<T> : EventKey<T>
{
    public NotifyKey(string name)
        : base(name)
    {
    }
}
