/*
 * Builds the list of database connection settings under the "SqlLoader" name. On first-time
 * initialization, it imports connections from the registry. RegistrySettingsReader treats each
 * subkey under the registry root plus "SqlLoader" as one named connection. It reads each stored
 * value with a fallback default, decrypts the password and returns the settings in subkey order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ZensaLor.Common;
using ZensaLor.Core;
using ZensaLor.Model.Security;
using ZensaLor.Views.SqlLoader;
using Microsoft.Win32;

namespace ZensaLor.Views.SqlLoader
{
    public class DbConnectionSettingsManager : SettingsManagerBase<DatabaseConnectionSetting>
    {
        public DbConnectionSettingsManager() : base("SqlLoader") { }

        protected override void OnFirstTimeInitialized()
        {
            var old = new RegistrySettingsReader();
            // The imported entries are appended to whatever Settings already holds.
            Settings.AddRange(old.LoadSettings());
        }
    }
}

internal sealed class RegistrySettingsReader
{
    public const string SubKeyName = "SqlLoader";
    /// <summary>
    /// This field caches the opened key, so the registry is opened at most once per reader.
    /// </summary>
    private RegistryKey baseKey;
    private RegistryKey BaseKey
    {
        get
        {
            if (baseKey == null)
            {
                // The 32-bit view is used, so on 64-bit Windows the key is read from the
                // WOW6432Node branch of HKLM.
                var root = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                var keyName = Path.Combine(SettingsManagerBase<DatabaseConnectionSetting>.RegistryRoot, SubKeyName);
                // OpenSubKey opens the key read-only and returns null if it does not exist, in
                // which case LoadSettings yields an empty list.
                baseKey = root.OpenSubKey(keyName);
            }

            return baseKey;
        }
    }

    public List<DatabaseConnectionSetting> LoadSettings()
    {
        var result = new List<DatabaseConnectionSetting>();
        if (BaseKey == null)
            return result;

        var connectionNames = BaseKey.GetSubKeyNames();
        foreach (var connectionName in connectionNames)
        {
            // A subkey literally named "(Default)" is not imported as a connection.
            if (connectionName == "(Default)") continue;

            var databaseConnectionSetting = new DatabaseConnectionSetting()
            {
                Key = Guid.NewGuid(),
                Name = connectionName,
            };

            var settingKey = BaseKey.OpenSubKey(connectionName);

            databaseConnectionSetting.ProviderName = settingKey.GetValue(DatabaseConnectionSetting.NameProvider, "SqlServer").ToString();
            // Integrated security matches "Yes" in any letter case.
            databaseConnectionSetting.UseIntegratedSecurity = string.Compare(settingKey.GetValue(DatabaseConnectionSetting.NameIntegratedSecurity, "").ToString(), "Yes", StringComparison.OrdinalIgnoreCase) == 0;
            databaseConnectionSetting.User = settingKey.GetValue(DatabaseConnectionSetting.NameUser, "").ToString();
            try
            {
                // The stored text is decrypted with "SqlLoader" as the key argument. A missing
                // value, bad data or any other decryption error leaves the password empty.
                databaseConnectionSetting.Password = Encryption.SymmetricDecryptData(settingKey.GetValue(DatabaseConnectionSetting.NamePassword, "").ToString(), SubKeyName);
            }
            catch (Exception)
            {
                databaseConnectionSetting.Password = String.Empty;
            }
            databaseConnectionSetting.Server = settingKey.GetValue(DatabaseConnectionSetting.NameServer, "").ToString();
            databaseConnectionSetting.Database = settingKey.GetValue(DatabaseConnectionSetting.NameDatabase, "").ToString();
            // Port and the two timeouts must be stored as DWORD values, because the cast fails for
            // other types. If they are absent, they default to 0, 5 and 0.
            databaseConnectionSetting.Port = (int)settingKey.GetValue(DatabaseConnectionSetting.NamePort, 0);
            databaseConnectionSetting.ConnectionTimeout = (int)settingKey.GetValue(DatabaseConnectionSetting.NameConnectionTimeout, 5);
            databaseConnectionSetting.QueryTimeout = (int)settingKey.GetValue(DatabaseConnectionSetting.NameQueryTimeout, 0);
            // Unlike integrated security, this flag needs exactly "Yes" in that case.
            databaseConnectionSetting.UseManualConnectionString = settingKey.GetValue(DatabaseConnectionSetting.NameUseManualConnectionString, "").ToString() == "Yes";
            // A password is stored unless the value is exactly "No", so a missing value counts as
            // true.
            databaseConnectionSetting.StorePassword = settingKey.GetValue(DatabaseConnectionSetting.NameStorePassword, "").ToString() != "No";
            databaseConnectionSetting.ConnectionString = settingKey.GetValue(DatabaseConnectionSetting.NameConnectionString, "").ToString();
            databaseConnectionSetting.LastQuery = settingKey.GetValue(DatabaseConnectionSetting.NameLastQuery, "").ToString();

            // A negative port such as -1 is reset to 0, the same as when no port was stored.
            if (databaseConnectionSetting.Port < 0)
                databaseConnectionSetting.Port = 0;

            result.Add(databaseConnectionSetting);
        }

        return result;
    }
}
