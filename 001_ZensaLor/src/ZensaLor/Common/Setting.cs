using System;

namespace ZensaLor.Common
{
    /// <summary>
    /// A setting kept by AppHost: its name and how to make its default value.
    /// </summary>
    public interface ISetting
    {
        string Name { get; }

        Type ValueType { get; }

        object CreateDefault();
    }

    /// <summary>
    /// A setting of type <typeparamref name="T"/>.
    /// </summary>
    public sealed class Setting<T> : ISetting
    {
        private readonly Func<T> _defaultValue;

        public Setting(string name)
            : this(name, default(T))
        {
        }

        public Setting(string name, T defaultValue)
            : this(name, () => defaultValue)
        {
        }

        public Setting(string name, Func<T> defaultValue)
        {
            Name = name;
            _defaultValue = defaultValue;
        }

        public string Name { get; }

        public Type ValueType => typeof(T);

        public T CreateDefault()
        {
            return _defaultValue();
        }

        object ISetting.CreateDefault()
        {
            return CreateDefault();
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A setting stored under its own key (one file each, see SettingsManagerBase).
    /// </summary>
    public interface IKeySetting
    {
        Guid Key { get; set; }
    }
}
