using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using ZensaLor.Core;
using ZensaLor.Sqlite;
using ZensaLor.Views.SqlLoader;
using Xunit;

namespace ZensaLor.Tests.App
{
    /// <summary>
    /// Job 31 (the SQL loader, on the databases .ci/databases.sh makes on 127.0.0.1) in the main window under Xvfb,
    /// and job 2's Cloverleaf SQLite message files.
    /// </summary>
    public class SqlTests : IDisposable
    {
        private const string Query = "SELECT id, sender, message FROM hl7_messages ORDER BY id";

        private readonly string folder = AppShell.TempFolder();

        static SqlTests()
        {
            SourceFactory.Register(new CloverleafStreamFactory());
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void MariaDbQueryLoadsItsMessagesIntoATab()
        {
            AssertLoads(Connection("MySql.Data.MySqlClient", 3306));
        }

        [Fact]
        public void PostgreSqlQueryLoadsItsMessagesIntoATab()
        {
            AssertLoads(Connection("Npgsql", 5432));
        }

        [Fact]
        public void SqliteDatabaseQueryLoadsItsMessagesIntoATab()
        {
            var file = Path.Combine(folder, "messages.db");
            WriteDatabase(file, "CREATE TABLE hl7_messages (id INTEGER PRIMARY KEY, sender TEXT, message TEXT)",
                "INSERT INTO hl7_messages (sender, message) VALUES ('ADT', @text)", "MSH|^~\\&|ADT|HOSP|LAB|HOSP|20240101120000||ADT^A01|MSG0001|P|2.5\rPID|1||1001");
            AssertLoads(new DatabaseConnectionSetting { Name = "file", ProviderName = "SQLite.EF6", Database = file }, 1);
        }

        [Fact]
        public void BadQueryIsReportedAndOpensNoTab()
        {
            AppShell.Run(shell =>
            {
                var dialogs = 0;
                var closer = new System.Windows.Forms.Timer { Interval = 100 };
                closer.Tick += (sender, args) =>
                {
                    foreach (var dialog in Application.OpenForms.OfType<MessageDialog>().ToList())
                    {
                        dialogs++;
                        dialog.Close();
                    }
                };
                closer.Start();

                var record = Run(shell, Connection("MySql.Data.MySqlClient", 3306), "SELEC * FROM hl7_messages");
                for (int i = 0; i < 100 && dialogs == 0; i++)
                    AppShell.Pump(100);

                Assert.Equal(1, dialogs);
                Assert.Contains("SQL syntax", record.ExecuteError.ToString());
                Assert.Equal("Error executing query.", record.ExecutedQueryMessage);
                Assert.Empty(AppShell.Tabs(shell));
            });
        }

        [Fact]
        public void StoredConnectionKeepsItsPasswordEncrypted()
        {
            var json = JsonConvert.SerializeObject(Connection("Npgsql", 5432));

            Assert.DoesNotContain("\"Password\"", json);
            Assert.Equal("zensalor", JsonConvert.DeserializeObject<DatabaseConnectionSetting>(json).Password);
        }

        [Fact]
        public void CloverleafLogFileOpensThroughSourceFactory()
        {
            var file = Path.Combine(folder, "UDR11.log");
            WriteDatabase(file, "CREATE TABLE Message_Log_Table (ROW_ID INTEGER PRIMARY KEY, MSG_TXT BLOB)",
                "INSERT INTO Message_Log_Table (MSG_TXT) VALUES (@text)", "MSH|^~\\&|A|B|||20240101||ADT^A01|1|P|2.5\rPID|1", "MSH|^~\\&|A|B|||20240102||ADT^A08|2|P|2.5\rPID|2");

            var source = new SourceFactory().Open(file, null).Single();
            source.Load((sender, args) => { });

            Assert.IsType<SqliteMessageSource>(source);
            Assert.Equal(new[] { 1L, 2L }, source.Messages.Select(m => m.Position));
            Assert.Equal("MSH|^~\\&|A|B|||20240102||ADT^A08|2|P|2.5\rPID|2", source.Messages[1].Data);
            IMessage removed;
            Assert.Equal(LoadNewMessagesReturnType.NothingToLoad, source.LoadNewMessages((sender, args) => { }, out removed));
            source.Close();
        }

        [Fact]
        public void TextLogFileStaysWithTheHl7Reader()
        {
            var file = Path.Combine(folder, "inbound.log");
            File.WriteAllText(file, "MSH|^~\\&|A|B|||20240101||ADT^A01|1|P|2.5\rPID|1\r");

            var source = new SourceFactory().Open(file, null).Single();
            source.Load((sender, args) => { });

            Assert.IsNotType<SqliteMessageSource>(source);
            Assert.Single(source.Messages);
            source.Close();
        }

        private static DatabaseConnectionSetting Connection(string provider, int port)
        {
            return new DatabaseConnectionSetting
            {
                Name = provider, ProviderName = provider, Server = "127.0.0.1", Port = port, Database = "zensalor",
                User = "zensalor", Password = "zensalor"
            };
        }

        private static void WriteDatabase(string file, string create, string insert, params string[] texts)
        {
            using (var connection = new SQLiteConnection("Data Source=" + file))
            {
                connection.Open();
                new SQLiteCommand(create, connection).ExecuteNonQuery();
                foreach (var text in texts)
                {
                    var command = new SQLiteCommand(insert, connection);
                    command.Parameters.AddWithValue("@text", create.Contains("BLOB") ? (object)Encoding.UTF8.GetBytes(text) : text);
                    command.ExecuteNonQuery();
                }
            }
        }

        private static void AssertLoads(DatabaseConnectionSetting connection, int count = 3)
        {
            AppShell.Run(shell =>
            {
                var record = Run(shell, connection, Query);
                var tab = AppShell.WaitForTab(shell);

                Assert.Equal(string.Empty, record.ExecuteError.ToString());
                Assert.Equal(count, tab.Messages.Count);
                Assert.StartsWith("MSH|^~\\&|ADT|HOSP|LAB|HOSP|20240101120000||ADT^A01|MSG0001", tab.Messages[0].Data);
            });
        }

        private static QueryRecord Run(MainForm2 shell, DatabaseConnectionSetting connection, string sql)
        {
            var view = new SqlLoaderView(shell.AppController) { DatabaseConnectionSetting = connection };
            view.ShowView();
            var record = new QueryRecord { QrView = view };
            ((SqlQueryRunner)view.Host).Execute(record, sql, false, false);
            return record;
        }
    }
}
