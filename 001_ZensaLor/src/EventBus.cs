using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Appccelerate.EventBroker;
using NLog;
using ZensaLor.Common;

/// <summary>
/// The program's events: publishers and subscribers meet by EventKey. A subscriber chooses where its handler runs
/// (HandlerType): on the UI thread and waited for, on the UI thread later, on a background thread, or at once on the
/// publisher's thread (the way answers to requests are given). Callers name publishing, subscribing and requesting in
/// many ways; each other name forwards to Publish, Subscribe or Request.
/// </summary>
internal sealed class EventBus
{
    private static readonly Logger Logger = LogManager.GetLogger("EventBus");

    private readonly List<Subscription> _subscriptions = new List<Subscription>();
    private readonly SynchronizationContext _uiContext;

    public EventBus()
    {
        // The context is captured when the bus is made, so it must be made on the UI thread.
        // UserInterface and UserInterfaceAsync handlers run wherever this context points.
        _uiContext = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
    }

    public void Subscribe<T>(EventKey<T> key, EventHandler<T> handler, HandlerType handlerType, object subscriber)
    {
        lock (_subscriptions)
        {
            // The arguments are cast back to T only when the handler is called.
            _subscriptions.Add(new Subscription(key.Name, (sender, args) => handler(sender, (T)args), handlerType, subscriber));
        }
    }

    /// <summary>Removes every subscription of <paramref name="subscriber"/>.</summary>
    public void Unsubscribe(object subscriber)
    {
        if (subscriber == null)
        {
            return;
        }

        lock (_subscriptions)
        {
            _subscriptions.RemoveAll(s => s.Subscriber == subscriber);
        }
    }

    /// <summary>Calls each subscriber of <paramref name="key"/>; gives back the arguments, as the subscribers left them.</summary>
    public T Publish<T>(EventKey<T> key, object sender, T args, HandlerRestriction restriction = HandlerRestriction.None)
    {
        List<Subscription> subscriptions;
        lock (_subscriptions)
        {
            // A copy is taken under the lock, so handlers may subscribe or unsubscribe while being
            // called. A subscriber added meanwhile is not called this time.
            subscriptions = _subscriptions.Where(s => s.Key == key.Name).ToList();
        }

        foreach (Subscription subscription in subscriptions)
        {
            Subscription s = subscription;
            SendOrPostCallback call = state => Invoke(s, sender, args);
            switch (s.HandlerType)
            {
                case HandlerType.UserInterface:
                    // Waits until the handler has run on the UI thread.
                    _uiContext.Send(call, null);
                    break;
                case HandlerType.UserInterfaceAsync:
                    // Posted and background handlers may not have run when Publish returns. The
                    // arguments returned carry only what UserInterface and direct handlers put in
                    // them, which is why answers to Request are given on the publisher's thread.
                    _uiContext.Post(call, null);
                    break;
                case HandlerType.Background:
                    ThreadPool.QueueUserWorkItem(state => call(state));
                    break;
                default:
                    call(null);
                    break;
            }
        }

        return args;
    }

    /// <summary>Publishes new arguments to the subscribers, which fill them in, and gives them back.</summary>
    public T Request<T>(EventKey<T> key, object sender)
    {
        return Publish(key, sender, NewArgs<T>());
    }

    public void PublishStatus(ZensaLor.Core.StatusEventArgs status)
    {
        Publish(AppEventKeys.StatusEvent, this, status);
    }

    public void PublishUsage(UsageEventArgs usage)
    {
        Publish(AppEventKeys.UsageEvent, this, usage);
    }

    private static void Invoke(Subscription subscription, object sender, object args)
    {
        try
        {
            // A failing handler is logged and not rethrown; the other handlers of the same event
            // are still called.
            subscription.Handler(sender, args);
        }
        catch (Exception exception)
        {
            Logger.Error("Handler of event '{0}' failed: {1}", subscription.Key, exception);
        }
    }

    private static T NewArgs<T>()
    {
        // EventArgs reuses EventArgs.Empty. Any other T needs a public parameterless constructor,
        // or CreateInstance throws.
        return typeof(T) == typeof(EventArgs) ? (T)(object)EventArgs.Empty : Activator.CreateInstance<T>();
    }

    #region Other names callers use

    public void Register<T>(EventKey<T> key, EventHandler<T> handler, HandlerType handlerType, object subscriber) => Subscribe(key, handler, handlerType, subscriber);

    /// <summary>
    /// A view registers itself when it shows. Nothing is kept: handlers reach the UI thread through its
    /// synchronization context, and the view's subscriptions go when it unregisters.
    /// </summary>
    public void Register(object subscriber)
    {
    }

    public void Unregister(object subscriber) => Unsubscribe(subscriber);

    public T Raise<T>(EventKey<T> key, object sender, T args) => Publish(key, sender, args);
    public T Raise<T>(EventKey<T> key, object sender) => Publish(key, sender, NewArgs<T>());
    public T Fire<T>(EventKey<T> key, object sender, T args) => Publish(key, sender, args);
    public T Fire<T>(EventKey<T> key, object sender) => Request(key, sender);
    public T Publish<T>(EventKey<T> key, object sender) => Request(key, sender);
    public T PublishAsync<T>(EventKey<T> key, object sender) => Request(key, sender);
    public T Send<T>(EventKey<T> key, object sender, T args) => Publish(key, sender, args);
    public T SendUIMessage<T>(EventKey<T> key, object sender, T args) => Publish(key, sender, args);
    public T PostEvent<T>(EventKey<T> key, object sender, T args) => Publish(key, sender, args);
    public T PublishAsync<T>(EventKey<T> key, object sender, T args) => Publish(key, sender, args);

    public T RequestData<T>(EventKey<T> key, object sender) => Request(key, sender);
    public T GetValue<T>(EventKey<T> key, object sender) => Request(key, sender);
    public T GetRequestValue<T>(EventKey<T> key, object sender) => Request(key, sender);
    public T Query<T>(EventKey<T> key, object sender) => Request(key, sender);
    public T GetSingleton<T>(EventKey<T> key, object sender) => Request(key, sender);

    #endregion

    private sealed class Subscription
    {
        public Subscription(string key, Action<object, object> handler, HandlerType handlerType, object subscriber)
        {
            Key = key;
            Handler = handler;
            HandlerType = handlerType;
            Subscriber = subscriber;
        }

        public string Key { get; }

        public Action<object, object> Handler { get; }

        public HandlerType HandlerType { get; }

        public object Subscriber { get; }
    }
}
