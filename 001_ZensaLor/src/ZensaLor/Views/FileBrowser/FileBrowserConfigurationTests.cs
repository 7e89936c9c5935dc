/*
 * Tests FileBrowserConfiguration by building folder trees of FolderItem nodes with
 * ConnectionSettings logins, then passing them through Serialize/Deserialize, Save/Load and
 * Encrypt/Decrypt. Each check compares login passwords before and after the round trip and throws
 * a plain Exception on the first mismatch. CreateConfiguration builds the shared fixture and
 * stores each login's password in its Comment too, so a password can be checked against its own
 * login.
 */
namespace ZensaLor.Views.FileBrowser
{
    using System;
    using System.Linq;
    using ZensaLor.Core;

    public class FileBrowserConfigurationTests
    {
        /// <summary>
        /// The tests run in this fixed order, and because each one throws on failure, a failing
        /// test stops every test after it.
        /// </summary>
        public void RunTests()
        {
            this.TestEmpty();
            this.TestMerge();
            this.TestEncryption();
            this.TestDecryption();
            this.TestEncryption2();
        }

        private void TestEmpty()
        {
        }

        private void TestMerge()
        {
            var configuration = new FileBrowserConfiguration();

            var login = new ConnectionSettings() { LoginType = LoginType.FTP, Password = "123".ToSecureString() };

            var folder = configuration.Root;
            var item = new FolderItem { Name = "Encrypted", Login = login };

            // The item is added to Root, and the check after deserializing reads Root's first
            // child, so it relies on this item being that child.
            folder.AddChild(item);

            var serialized = FileBrowserConfiguration.Serialize(configuration);
            var decrypted2 = FileBrowserConfiguration.Deserialize(serialized);


            var folder2 = decrypted2.Root.Children.First();
            var login2 = folder2.Login;

            // Both the stored encrypted form and the clear password are compared, so the round
            // trip must keep the encrypted value unchanged, not just give an equivalent one.
            if (login.EncryptedPassword != login2.EncryptedPassword)
            {
                throw new Exception("Encrypted passwords do not match");
            }

            if (!login.Password.Matches(login2.Password))
            {
                throw new Exception("Normal password do not match");
            }
        }

        private void TestEncryption()
        {
            var configuration = new FileBrowserConfiguration();

            var encrypted = configuration.Load("".ToSecureString());

            // Load reports success as a bool, and false on a new configuration fails the test.
            if (!encrypted)
            {
                throw new Exception("Nothing to decrypt");
            }

            var passwordInEncrypted = "123".ToSecureString();

            configuration.Save(passwordInEncrypted);

            // Loading with the same password used to save must succeed.
            if (!configuration.Load(passwordInEncrypted))
            {
                throw new Exception("Could not load saved configuration");
            }
        }

        private void TestDecryption()
        {
            var configuration = this.CreateConfiguration();

            foreach (var login in configuration.Logins)
            {
                // Unwrap turns the secure password back into a string so it can be compared with
                // Comment, which CreateConfiguration set to the same text.
                if (login.Comment != login.Password.Unwrap())
                {
                    throw new Exception("Source logins password does not equal comment");
                }
            }

            // The same check runs after Save to show that saving under a master password leaves
            // each login's clear password unchanged in memory.
            configuration.Save("456".ToSecureString());

            foreach (var login in configuration.Logins)
            {
                if (login.Comment != login.Password.Unwrap())
                {
                    throw new Exception("Source logins password does not equal comment");
                }
            }

            var decrypted1 = FileBrowserConfiguration.Serialize(configuration);
            var decrypted2 = FileBrowserConfiguration.Deserialize(decrypted1);

            foreach (var login in decrypted2.Logins)
            {
                if (login.Comment != login.Password.Unwrap())
                {
                    throw new Exception("Double Decrypted logins password does not equal comment");
                }
            }

            decrypted2.Save("".ToSecureString());

            foreach (var login in decrypted2.Logins)
            {
                if (login.Comment != login.Password.Unwrap())
                {
                    throw new Exception("Saved decrypted logins password does not equal comment");
                }
            }
        }

        private void TestEncryption2()
        {
            var configuration = this.CreateConfiguration();

            var password = Guid.NewGuid().ToString().ToSecureString();

            var encrypted = FileBrowserConfiguration.Encrypt(configuration, password, FileBrowserConfiguration.PasswordHandling.None);
                        
            var decrypted = FileBrowserConfiguration.Decrypt(encrypted, password);

            var list = configuration.Logins.ToList();
            // Only the source is counted: 10 subfolders times 10 login items gives the expected
            // 100, so the ten "Child" folders without a login must not add to Logins.
            if (list.Count != 100)
            {
                throw new Exception("Source items count not 100");
            }
        }

        private FileBrowserConfiguration CreateConfiguration()
        {
            var configuration = new FileBrowserConfiguration();

            // create a configuration of 100 logins
            for (var c = 0; c < 10; c++)
            {
                var subfolder = new FolderItem { Name = $"Subfolder {c}" };
                subfolder.AddChild(new FolderItem { Name = $"Child {c}" });
                configuration.Root.AddChild(subfolder);

                for (var i = 0; i < 10; i++)
                {
                    // One new GUID string is both comment and password, so every login gets a
                    // distinct password that can be read back from Comment.
                    var comment = Guid.NewGuid().ToString();

                    var login = new ConnectionSettings()
                                    {
                                        Comment = comment,
                                        Password = comment.ToSecureString()
                                    };

                    var child = new FolderItem()
                                    {
                                        Name = $"Folder {c}-{i}",
                                        Sequence = i,
                                        Login = login
                                    };

                    subfolder.AddChild(child, InsertPosition.End);
                }
            }

            return configuration;
        }
    }
}
