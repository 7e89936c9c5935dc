/*
 * Keeps one JSON file per setting of type T, named by its Guid key, in a folder under the roaming
 * path, and mirrors loaded settings in a BindingList for data binding. Initialize creates the
 * folder the first time, lets the subclass seed Settings in OnFirstTimeInitialized, and writes
 * each seeded setting out. Load fills the list from the folder, Load(key) looks in memory and then
 * on disk, and Save and Delete write or remove single files. Failures are logged instead of
 * thrown, and JSON errors are marked handled so one bad member does not stop a whole file.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using ZensaLor.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using NLog;

namespace ZensaLor.Common
{
    public abstract class SettingsManagerBase<T> where T : class, IKeySetting
    {
        private static readonly Logger Logger = LogManager.GetLogger("SettingsManagerBase");
        public static readonly string SettingName = typeof(T).Name;
        public static readonly string RegistryRoot = RegistryAclHelper.ApplicationRegistryPath;

        private readonly string _directoryName;
        private bool _initialized;
        private readonly BindingList<T> _settings = new BindingList<T>();

        /// <summary>
        /// Nulls are left out of the files, and reference loops are skipped instead of failing
        /// serialization.
        /// </summary>
        private readonly JsonSerializerSettings _settingsSettings = new JsonSerializerSettings
        {
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            NullValueHandling = NullValueHandling.Ignore,
            Formatting = Formatting.None
        };

        protected SettingsManagerBase(string directoryName)
        {
            _directoryName = Path.Combine(AppHost.Instance.RoamingFolderPath, directoryName);
            // Marking the error handled lets Json.NET skip the failing member and carry on; the
            // problem is only logged.
            _settingsSettings.Error += (sender, args) =>
            {
                Logger.Warn($"{args.ErrorContext.Error.GetExceptionChain()}");
                args.ErrorContext.Handled = true;
            };
        }

        public void Initialize()
        {
            if (_initialized)
            {
                return;
            }

            // Set before the work, so a failed first attempt is not retried on a later call.
            _initialized = true;
            
            try
            {
                // Seeding happens only when the folder is missing; an existing folder is left as
                // it is, and nothing is loaded here.
                if (!Directory.Exists(_directoryName))
                {
                    OnFirstTimeInitialized();
                    Directory.CreateDirectory(_directoryName);
                    
                    Settings.ForEach(Save);
                }
            }
            catch (Exception exception)
            {
                Logger.Error($"Error in Initialize: {exception.GetExceptionChain()}");
            }
        }

        protected abstract void OnFirstTimeInitialized();

        protected virtual void OnAfterLoad()
        {
        }

        public void Load()
        {
            // Does nothing once the list holds any setting; Reload clears the list first to force
            // a fresh read.
            if (_settings.Count > 0)
            {
                return;
            }

            try
            {
                // Change events stay off during the bulk add, and the single ResetBindings in
                // finally makes bound controls refresh once, even after an error.
                Settings.RaiseListChangedEvents = false;

                var directoryInfo = new DirectoryInfo(_directoryName);
                foreach (var fileInfo in directoryInfo.EnumerateFiles())
                {
                    var setting = LoadImpl(fileInfo.FullName);
                    if (setting != null)
                    {
                        Settings.Add(setting);
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.Error($"Error in Load<{SettingName}>(): {exception.GetExceptionChain()}");
            }
            finally
            {
                Settings.RaiseListChangedEvents = true;
                Settings.ResetBindings();
            }
        }


        public void Reload()
        {
            // Clear runs with events off; Load's finally turns them back on and resets the
            // bindings.
            Settings.RaiseListChangedEvents = false;
            Settings.Clear();
            Load();
        }

        /// <summary>
        /// A setting read from disk here is returned but not added to Settings.
        /// </summary>
        public T Load(Guid key)
        {
            var setting = Settings.FirstOrDefault(e => e.Key == key);
            if (setting != null)
            {
                return setting;
            }

            try
            {
                var fileName = Path.Combine(_directoryName, key.ToString());
                return LoadImpl(fileName);
            }
            catch (Exception exception)
            {
                Logger.Error($"Error in Load(key) for {SettingName}: {exception.GetExceptionChain()}");
            }

            return null;
        }

        private T LoadImpl(string fileName)
        {
            try
            {
                Guid guid;
                // Files whose name without extension is not a Guid are ignored, and the key is
                // taken from the file name, overwriting any Key in the JSON.
                if (Guid.TryParse(Path.GetFileNameWithoutExtension(fileName), out guid) && File.Exists(fileName))
                {
                    // The share flags let other readers, writers and deleters open the file at the
                    // same time.
                    using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete))
                    using (var reader = new StreamReader(stream, Encoding.UTF8, true))
                    {
                        T setting = JsonConvert.DeserializeObject<T>(reader.ReadToEnd(), _settingsSettings);
                        // Json.NET returns null for content such as an empty file or the literal
                        // null, so such a file is treated as corrupt and removed.
                        if (setting == null)
                        {
                            Logger.Warn($"{SettingName}.Key == null: Corrupt File, deleting...");
                            Delete(guid);
                            return null;
                        }

                        setting.Key = guid;
                        return setting;
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.Warn($"Error in LoadImpl(): {exception.GetExceptionChain()}");
            }

            return null;
        }

        public void Save(T setting)
        {
            try
            {
                var fileName = Path.Combine(_directoryName, setting.Key.ToString());
                // FileMode.Create replaces any existing file with the same key; the writer is
                // disposed first, so its buffer is flushed before the stream closes.
                using (var stream = File.Open(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read | FileShare.Write | FileShare.Delete))
                using (var streamWriter = new StreamWriter(stream, Encoding.UTF8, 4096, true))
                {
                    streamWriter.Write(JsonConvert.SerializeObject(setting, _settingsSettings));
                }
            }
            catch (Exception exception)
            {
                Logger.Error($"Error saving settings \"{SettingName}\"  {exception.GetExceptionChain()}");
            }
        }

        public void Delete(T setting)
        {
            // The setting leaves the list before the file is deleted, so the list change stands
            // even when deleting the file fails.
            Settings.Remove(setting);
            Delete(setting.Key);
        }

        private void Delete(Guid key)
        {
            try
            {
                var file = Path.Combine(_directoryName, key.ToString());
                if (!File.Exists(file))
                {
                    return;
                }

                File.Delete(file);
            }
            catch (Exception exception)
            {
                Logger.Error($"Error deleting {SettingName}[{key}]: {exception.GetExceptionChain()}");
            }
        }

        public BindingList<T> Settings
        {
            get { return _settings; }
        }
    }
}
