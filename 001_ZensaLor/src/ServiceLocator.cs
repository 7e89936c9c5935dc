using System;
using System.Collections.Generic;

/// <summary>
/// The single instances of the program's services, by type.
/// </summary>
internal static class ServiceLocator
{
    private static readonly Dictionary<Type, object> Instances = new Dictionary<Type, object>();

    public static void RegisterSingle<T>(T instance)
    {
        lock (Instances)
        {
            Instances[typeof(T)] = instance;
        }
    }

    /// <exception cref="InvalidOperationException">Nothing is registered for <typeparamref name="T"/>.</exception>
    public static T GetInstance<T>()
    {
        lock (Instances)
        {
            object instance;
            if (!Instances.TryGetValue(typeof(T), out instance))
            {
                throw new InvalidOperationException(typeof(T).Name + " is not registered.");
            }

            return (T)instance;
        }
    }
}
