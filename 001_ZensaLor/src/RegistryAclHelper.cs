/*
 * Manages access rights on a registry key under HKLM in the 32-bit view and on its subkeys. It
 * opens and caches that key, then grants read and write rights to the Everyone and Authenticated
 * Users groups. Every change follows the same steps: read the key's security, put its ACL in
 * canonical order, edit the rules, put it in canonical order again and write it back. The public
 * methods can be called in any order, since each one reads the key's current security before
 * changing it.
 */
using ZensaLor.Core;
using Microsoft.Win32;
using NLog;
using System;
using System.Collections.Generic;
using System.Security;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Security.Principal;

internal static class RegistryAclHelper
{
    private static readonly Logger logger = LogManager.GetLogger("ZensaLor.ZensaLor.Administrator.RegistryHelper");
    /// <summary>
    /// Holds the key once the getter has opened it. It stays null, and the open is tried again on
    /// the next read, when both attempts in the getter fail.
    /// </summary>
    private static RegistryKey _ApplicationKey;
    public const string ApplicationRegistryPath = "SOFTWARE\\VelreVan";
    internal static RegistryKey ApplicationKey
    {
        get
        {
            if (_ApplicationKey == null)
            {
                // The 32-bit view is asked for explicitly, so a 64-bit process reaches the same
                // key that a 32-bit process would see.
                RegistryKey baseKey = RegistryKey
                .OpenBaseKey(RegistryHive.LocalMachine, 
                             RegistryView.Registry32);
                try
                {
                    // CreateSubKey opens the key for writing and creates it if it does not exist.
                    // Without admin rights on HKLM this usually throws, and the catch below
                    // handles that.
                    _ApplicationKey = baseKey.CreateSubKey(ApplicationRegistryPath);
                }
                catch (Exception ex)
                {
                    RegistryAclHelper.logger.Warn(string.Format(StringResolver.LookupString(128467), ApplicationRegistryPath, ex.GetExceptionChain(false)));
                    // Falls back to a read-only handle. Callers that later write through this key,
                    // or set its security, will then fail inside their own try blocks.
                    _ApplicationKey = baseKey.OpenSubKey(ApplicationRegistryPath, false);
                }
            }
            return _ApplicationKey;
        }
    }
    /// <summary>
    /// Creates the NLog\Config and MRU subkeys and gives both groups read and write rights on them.
    /// SetKeyAccessRule logs its own failures and does not throw, so the catch here only sees
    /// failures from creating keys or translating SIDs.
    /// </summary>
    public static void GrantUserKeyAccess()
    {
        try
        {
            using (RegistryKey nlogKey = ApplicationKey.CreateSubKey("NLog"))
            {
                using (RegistryKey configKey = nlogKey.CreateSubKey("Config"))
                {
                    using (RegistryKey subKey = ApplicationKey.CreateSubKey("MRU"))
                    {
                        // The SID is built from a well-known type and then translated, so the
                        // account name matches the language of the system (for example "Everyone"
                        // on an English install).
                        SecurityIdentifier securityIdentifier = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                        NTAccount account = (NTAccount)securityIdentifier.Translate(typeof(NTAccount));
                        RegistryAclHelper.SetKeyAccessRule(configKey, account, RegistryRights.ReadKey | RegistryRights.WriteKey);
                        RegistryAclHelper.SetKeyAccessRule(subKey, account, RegistryRights.ReadKey | RegistryRights.WriteKey);
                        securityIdentifier = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);
                        account = (NTAccount)securityIdentifier.Translate(typeof(NTAccount));
                        RegistryAclHelper.SetKeyAccessRule(configKey, account, RegistryRights.ReadKey | RegistryRights.WriteKey);
                        RegistryAclHelper.SetKeyAccessRule(subKey, account, RegistryRights.ReadKey | RegistryRights.WriteKey);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Logs the whole exception chain; GrantElevatedKeyAccess logs only the message.
            RegistryAclHelper.logger.Error("Error configuring HKLM registry permissions [{0}]", new object[]
            {
                ex.GetExceptionChain(false)
            });
        }
    }
    /// <summary>
    /// Changes the application key itself and does nothing unless the process is elevated.
    /// AddAccessRule merges each new rule with any matching rule that is already there and does not
    /// remove other rules.
    /// </summary>
    public static void GrantElevatedKeyAccess()
    {
        try
        {
            bool isProcessElevated = UacHelper.IsProcessElevated;
            if (isProcessElevated)
            {
                SecurityIdentifier securityIdentifier = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                NTAccount account = securityIdentifier.Translate(typeof(NTAccount)) as NTAccount;
                RegistrySecurity accessControl = RegistryAclHelper.ApplicationKey.GetAccessControl();
                // With InheritOnly, this rule has no effect on the application key. It is passed
                // down to every subkey and value below it.
                RegistryAccessRule rule = new RegistryAccessRule(account.Value, 
                                                                 RegistryRights.ReadKey | RegistryRights.WriteKey,
                                                                 InheritanceFlags.ContainerInherit | 
                                                                 InheritanceFlags.ObjectInherit, 
                                                                 PropagationFlags.InheritOnly, 
                                                                 AccessControlType.Allow);
                accessControl.AddAccessRule(rule);
                // This rule has no inheritance flags, so it covers only the application key.
                // Together with the rule above, Everyone gets read and write on the key and on
                // everything under it.
                accessControl.AddAccessRule(new RegistryAccessRule(account.Value,
                                                                   RegistryRights.ReadKey | RegistryRights.WriteKey, 
                                                                   AccessControlType.Allow));
                // Nothing is saved to the registry until this call; the lines above only change
                // the in-memory copy.
                RegistryAclHelper.ApplicationKey.SetAccessControl(accessControl);
            }
        }
        catch (Exception ep)
        {
            RegistryAclHelper.logger.Error("Error configuring HKLM registry permissions [{0}]", new object[]
            {
                ep.Message
            });
        }
    }
    /// <summary>
    /// Works like SetKeyAccessRule, with three differences. It also turns on inheritance from the
    /// parent key, the rule it adds is InheritOnly, and on failure it throws a wrapped exception.
    /// </summary>
    public static void ApplyKeyAccessRule(RegistryKey key, NTAccount account, RegistryRights rights)
    {
        try
        {
            RegistrySecurity securityDescriptor = key.GetAccessControl(AccessControlSections.All);
            RegistryAclHelper.CanonicalizeAcl(securityDescriptor);
            // With isProtected set to false, the key takes on inheritable rules from its parent
            // again, and the second argument has no effect.
            securityDescriptor.SetAccessRuleProtection(false, false);
            // ResetAccessRule first removes every existing access rule for this account and then
            // adds this one, so the account ends up with exactly these rights.
            securityDescriptor.ResetAccessRule(new RegistryAccessRule(account, rights, 
                                               InheritanceFlags.ContainerInherit | 
                                               InheritanceFlags.ObjectInherit, 
                                               PropagationFlags.InheritOnly, 
                                               AccessControlType.Allow));
            RegistryAclHelper.CanonicalizeAcl(securityDescriptor);
            key.SetAccessControl(securityDescriptor);
        }
        catch (Exception ex)
        {
            throw new Exception(string.Format("Unable to apply permissions to registry key for the install user and group, {0}, {1}, {2}", account, rights, ex.Message), ex);
        }
    }
    /// <summary>
    /// Turns on inheritance from the parent key and leaves the explicit rules as they are. A
    /// failure is only logged as a warning.
    /// </summary>
    public static void EnableKeyInheritance(RegistryKey key)
    {
        try
        {
            RegistrySecurity securityDescriptor = key.GetAccessControl(AccessControlSections.All);
            RegistryAclHelper.CanonicalizeAcl(securityDescriptor);
            securityDescriptor.SetAccessRuleProtection(false, false);
            key.SetAccessControl(securityDescriptor);
        }
        catch (Exception ex)
        {
            RegistryAclHelper.logger.Warn(string.Format("Unable to remove existing permissions from registry, {0}", ex.Message));
        }
    }
    /// <summary>
    /// Unlike ApplyKeyAccessRule, this uses PropagationFlags.None, so the rule covers this key and
    /// all its children. It reads only the access section, and it leaves the inheritance setting
    /// alone.
    /// </summary>
    public static void SetKeyAccessRule(RegistryKey key, NTAccount account, RegistryRights rights)
    {
        try
        {
            RegistrySecurity accessControl = key.GetAccessControl();
            RegistryAclHelper.CanonicalizeAcl(accessControl);
            accessControl.ResetAccessRule(new RegistryAccessRule(account, rights, 
                                          InheritanceFlags.ContainerInherit | 
                                          InheritanceFlags.ObjectInherit, 
                                          PropagationFlags.None, 
                                          AccessControlType.Allow));
            RegistryAclHelper.CanonicalizeAcl(accessControl);
            key.SetAccessControl(accessControl);
        }
        catch (Exception ex)
        {
            string text = string.Format("Unable to apply permissions to registry key for the install user and group, {0}, {1}, {2}", account, rights, ex.Message);
            RegistryAclHelper.logger.Warn(text);
        }
    }
    /// <summary>
    /// Sorts the DACL into the order Windows expects: explicit deny, then explicit allow, then
    /// inherited entries. For example, [Allow A, Deny B, inherited Allow C] becomes [Deny B, Allow
    /// A, inherited Allow C].
    /// </summary>
    public static void CanonicalizeAcl(NativeObjectSecurity security)
    {
        // If the ACL is already canonical, it is left as it is.
        if (!security.AreAccessRulesCanonical)
        {
            // Only the access section is taken through SDDL, so the owner, group and audit rules
            // are not changed.
            RawSecurityDescriptor rawSecurityDescriptor = new RawSecurityDescriptor(security.GetSecurityDescriptorSddlForm(AccessControlSections.Access));
            List<CommonAce> deniedAces = new List<CommonAce>();
            List<CommonAce> deniedObjectAces = new List<CommonAce>();
            List<CommonAce> inheritedAces = new List<CommonAce>();
            List<CommonAce> allowedAces = new List<CommonAce>();
            List<CommonAce> allowedObjectAces = new List<CommonAce>();
            foreach (GenericAce genericAce in rawSecurityDescriptor.DiscretionaryAcl)
            {
                CommonAce commonAce = (CommonAce)genericAce;
                // Inherited entries all go into one list and keep the order they had. Explicit
                // entries are sorted into lists by type.
                if ((commonAce.AceFlags & AceFlags.Inherited) == AceFlags.Inherited)
                {
                    inheritedAces.Add(commonAce);
                }
                else
                {
                    switch (commonAce.AceType)
                    {
                        case AceType.AccessAllowed:
                            allowedAces.Add(commonAce);
                            break;
                        case AceType.AccessDenied:
                            deniedAces.Add(commonAce);
                            break;
                        case AceType.AccessAllowedObject:
                            allowedObjectAces.Add(commonAce);
                            break;
                        case AceType.AccessDeniedObject:
                            deniedObjectAces.Add(commonAce);
                            break;
                    }
                }
            }
            int aceIndex = 0;
            // Replaces the DACL with an empty one of the same revision, with room for the original
            // number of entries.
            rawSecurityDescriptor.DiscretionaryAcl = new RawAcl(rawSecurityDescriptor.DiscretionaryAcl.Revision, rawSecurityDescriptor.DiscretionaryAcl.Count);
            // Every delegate uses the same captured aceIndex, so the lists are placed one after
            // another in the order the calls are made.
            deniedAces.ForEach(delegate (CommonAce ace)
            {
                rawSecurityDescriptor.DiscretionaryAcl.InsertAce(aceIndex++, ace);
            });
            deniedObjectAces.ForEach(delegate (CommonAce ace)
            {
                rawSecurityDescriptor.DiscretionaryAcl.InsertAce(aceIndex++, ace);
            });
            allowedAces.ForEach(delegate (CommonAce ace)
            {
                rawSecurityDescriptor.DiscretionaryAcl.InsertAce(aceIndex++, ace);
            });
            allowedObjectAces.ForEach(delegate (CommonAce ace)
            {
                rawSecurityDescriptor.DiscretionaryAcl.InsertAce(aceIndex++, ace);
            });
            inheritedAces.ForEach(delegate (CommonAce ace)
            {
                rawSecurityDescriptor.DiscretionaryAcl.InsertAce(aceIndex++, ace);
            });
            // Writes the sorted ACL back into the caller's security object only. The caller must
            // still call SetAccessControl to save it to the key.
            security.SetSecurityDescriptorSddlForm(rawSecurityDescriptor.GetSddlForm(AccessControlSections.Access));
        }
    }
    /// <summary>
    /// An extension method that does not read its receiver. It demands write permission on the path
    /// and returns false when a SecurityException is thrown. Any other exception reaches the
    /// caller.
    /// </summary>
    public static bool HasRegistryWritePermission(this RegistryPermission perm, string path)
    {
        bool result;
        try
        {
            RegistryPermission registryPermission = new RegistryPermission(RegistryPermissionAccess.Write, path);
            registryPermission.Demand();
            result = true;
        }
        catch (SecurityException)
        {
            result = false;
        }
        return result;
    }
}
