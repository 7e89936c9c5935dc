/*
 * Keeps the program's settings as one JSON file per setting, named after the setting. Each file
 * sits in a Settings folder, either under the roaming folder or, for all users, under the common
 * application data folder. ReadValue loads a file once and caches the result by setting name under
 * a lock, so later reads return that same object. StoreValue updates the cache and writes the
 * file; RemoveValue drops both, and each then raises SettingChanged. IsChanged compares serialized
 * text with the per-user file and does not use the cache, and the alias members only forward to
 * these methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using NLog;
using ZensaLor.Common;

/// <summary>
/// The program's folders and its settings: each setting is a JSON file in the user's folder, read once and
/// shared by every reader. Callers name the read, store and compare operations in many ways; each other name
/// forwards to ReadValue, StoreValue or IsChanged.
/// </summary>
internal sealed class AppHost
{
    private static readonly Logger Logger = LogManager.GetLogger("AppHost");

    /// <summary>
    /// Replace makes deserialization overwrite collections that a setting's constructor already
    /// filled, instead of adding to them; Ignore skips a property that leads back to an object
    /// being serialized rather than failing.
    /// </summary>
    private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
    {
        ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
        ObjectCreationHandling = ObjectCreationHandling.Replace
    };

    /// <summary>
    /// Values read or stored, keyed by setting name; every access locks this dictionary itself.
    /// </summary>
    private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

    public AppHost(string roamingFolderPath, string localFolderPath)
    {
        RoamingFolderPath = roamingFolderPath;
        CurrentUserAppDataFolderPath = localFolderPath;
        // Only the per-user settings folder is made here; StoreValue creates the target folder
        // again before each write, which covers the all-users folder.
        Directory.CreateDirectory(SettingsFolder(false));
    }

    public static AppHost Instance { get; set; } = new AppHost(
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZensaLor"),
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ZensaLor"));

    public static AppHost Settings => Instance;


    public static class FileSystem
    {
        public static string ApplicationDirectory => AppDomain.CurrentDomain.BaseDirectory;
    }

    /// <summary>Raised when a setting is stored or removed.</summary>
    public event Action<SettingEventArgs> SettingChanged;

    public string RoamingFolderPath { get; }

    public string CurrentUserAppDataFolderPath { get; }


    private string SettingsFolder(bool allUsers)
    {
        return allUsers
            ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ZensaLor", "Settings")
            : Path.Combine(RoamingFolderPath, "Settings");
    }

    private string FileOf(ISetting setting, bool allUsers)
    {
        return Path.Combine(SettingsFolder(allUsers), FileUtilityName(setting.Name) + ".json");
    }

    private static string FileUtilityName(string name)
    {
        return ZensaLor.Core.FileUtility.CleanFileName(name);
    }

    /// <summary>Reads a setting: the stored value, else its default.</summary>
    public T ReadValue<T>(Setting<T> setting, bool allUsers)
    {
        lock (_values)
        {
            object value;
            // A cached value wins over the file, so a file changed on disk after the first read is
            // not seen until RemoveValue drops the entry.
            if (_values.TryGetValue(setting.Name, out value))
            {
                return (T)value;
            }

            T result = setting.CreateDefault();
            string file = FileOf(setting, allUsers);
            try
            {
                if (File.Exists(file))
                {
                    result = JsonConvert.DeserializeObject<T>(File.ReadAllText(file, Encoding.UTF8), JsonSettings);
                }
            }
            catch (Exception exception)
            {
                // A missing file keeps the default; any read or parse failure falls back to a
                // fresh default, which is cached below like a read value, so the bad file is not
                // read again until the entry is removed.
                Logger.Warn("Setting '{0}' could not be read, its default is used: {1}", setting.Name, exception.Message);
                result = setting.CreateDefault();
            }

            _values[setting.Name] = result;
            return result;
        }
    }

    /// <summary>Stores a setting.</summary>
    public void StoreValue<T>(Setting<T> setting, T value, bool allUsers)
    {
        lock (_values)
        {
            // The cache holds the caller's object itself, so later ReadValue calls return that
            // same instance.
            _values[setting.Name] = value;
            string file = FileOf(setting, allUsers);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, JsonConvert.SerializeObject(value, Formatting.Indented, JsonSettings), Encoding.UTF8);
        }

        // Raised after the lock is released, so handlers run without holding it.
        SettingChanged?.Invoke(new SettingEventArgs(setting));
    }

    /// <summary>Tells whether <paramref name="value"/> differs from what is stored.</summary>
    public bool IsChanged<T>(Setting<T> setting, T value)
    {
        string file = FileOf(setting, false);
        // Both sides use the indented settings that StoreValue writes with, so a value equal to
        // the stored one gives identical text; a hand-edited file with other whitespace counts as
        // changed. Only the per-user file is compared.
        string stored = File.Exists(file) ? File.ReadAllText(file, Encoding.UTF8) : JsonConvert.SerializeObject(setting.CreateDefault(), Formatting.Indented, JsonSettings);
        return stored != JsonConvert.SerializeObject(value, Formatting.Indented, JsonSettings);
    }

    /// <summary>Forgets a setting: the next read gives its default.</summary>
    public void RemoveValue(ISetting setting)
    {
        lock (_values)
        {
            _values.Remove(setting.Name);
            // File.Delete does nothing when the file is absent, so removing a setting that was
            // never stored only clears the cache and raises the event.
            File.Delete(FileOf(setting, false));
        }

        SettingChanged?.Invoke(new SettingEventArgs(setting));
    }

    #region Other names callers use

    public T LoadUserSettings<T>(Setting<T> setting, bool allUsers) => ReadValue(setting, allUsers);
    public T Get<T>(Setting<T> setting, bool allUsers) => ReadValue(setting, allUsers);
    public T GetValue<T>(Setting<T> setting, bool allUsers) => ReadValue(setting, allUsers);
    public T Read<T>(Setting<T> setting, bool allUsers) => ReadValue(setting, allUsers);
    public T Load<T>(Setting<T> setting, bool allUsers) => ReadValue(setting, allUsers);
    public T ReadStoredObject<T>(Setting<T> setting, bool allUsers) => ReadValue(setting, allUsers);
    public T ReadSectionOrDefault<T>(Setting<T> setting, bool allUsers) => ReadValue(setting, allUsers);
    public T EnsureSettings<T>(Setting<T> setting, bool allUsers) => ReadValue(setting, allUsers);
    public T GetStoreItem<T>(Setting<T> setting, bool allUsers) => ReadValue(setting, allUsers);

    public void SaveUserSettings<T>(Setting<T> setting, T value, bool allUsers) => StoreValue(setting, value, allUsers);
    public void Set<T>(Setting<T> setting, T value, bool allUsers) => StoreValue(setting, value, allUsers);
    public void SetValue<T>(Setting<T> setting, T value, bool allUsers) => StoreValue(setting, value, allUsers);
    public void Write<T>(Setting<T> setting, T value, bool allUsers) => StoreValue(setting, value, allUsers);
    public void Save<T>(Setting<T> setting, T value, bool allUsers) => StoreValue(setting, value, allUsers);
    public void WriteSection<T>(Setting<T> setting, T value, bool allUsers) => StoreValue(setting, value, allUsers);
    public void SetSettings<T>(Setting<T> setting, T value, bool allUsers) => StoreValue(setting, value, allUsers);
    public void SetStoreItem<T>(Setting<T> setting, T value, bool allUsers) => StoreValue(setting, value, allUsers);
    /// <summary>
    /// Same name as the read alias above but with a value parameter: this overload stores, and the
    /// two-argument ReadStoredObject below compares.
    /// </summary>
    public void ReadStoredObject<T>(Setting<T> setting, T value, bool allUsers) => StoreValue(setting, value, allUsers);

    /// <summary>
    /// For a Setting&lt;bool&gt;, a call such as Get(setting, true) always picks the read overload
    /// above, because its bool parameter is more specific than T.
    /// </summary>
    public bool Get<T>(Setting<T> setting, T value) => IsChanged(setting, value);
    public bool ReadStoredObject<T>(Setting<T> setting, T value) => IsChanged(setting, value);

    #endregion
}
