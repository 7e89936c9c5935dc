/*
 * Drives the main window's SQL loader view against local database servers and expects either a new
 * tab of messages or a reported error. A last test opens a SQLite message-log file through
 * SourceFactory. Run fills the loader view with a connection setting and a query and clicks its
 * Run button. AssertLoads then waits for a tab named after the connection. The static constructor
 * registers the stream factory SourceFactory needs for the SQLite file. The error test reads the
 * reported error from a dialog, using a timer that finds it among the open forms and closes it.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZensaLor.Core;
using ZensaLor.Sqlite;
using ZensaLor.Views.SqlLoader;
using Xunit;

namespace ZensaLor.Tests.App
{
    /// <summary>
    /// The main window's SQL loader runs a query on the databases .ci/databases.sh makes on 127.0.0.1 and
    /// opens the messages in a tab, or reports the error; a Cloverleaf SQLite message file opens like a file.
    /// </summary>
    [Collection("App")]
    public class SqlTests
    {
        /// <summary>
        /// Ordered by id, so the first row checked in AssertLoads is the same whichever server
        /// answers.
        /// </summary>
        private const string Query = "SELECT id, sender, message FROM hl7_messages ORDER BY id";

        /// <summary>
        /// Runs once before the class's first test, so the SQLite test can rely on the factory
        /// being registered.
        /// </summary>
        static SqlTests()
        {
            // as Program.Main does at start
            SourceFactory.Register(new CloverleafStreamFactory());
        }

        [Fact]
        public void MariaDbQueryLoadsItsMessagesIntoATab()
        {
            AssertLoads(Connection("MariaDB", "MySql.Data.MySqlClient", 3306));
        }

        [Fact]
        public void PostgreSqlQueryLoadsItsMessagesIntoATab()
        {
            var connection = Connection("PostgreSQL", "Npgsql", 5432);
            connection.UseManualConnectionString = true; // the connection string the fields make, password and all
            // The string sent to the server must carry the real password, not the masked form the
            // view shows.
            Assert.DoesNotContain("******", connection.ConnectionString);
            AssertLoads(connection);
        }

        [Fact]
        public void BadQueryIsReportedAndOpensNoTab()
        {
            AppShell.Run(shell =>
            {
                string reported = null;
                // A Windows Forms timer ticks on the UI thread while the test pumps, so it can
                // reach the error dialog that the failed query opens.
                var closer = new Timer { Interval = 100 };
                closer.Tick += (sender, args) =>
                {
                    var dialog = Application.OpenForms.OfType<MessageDialog>().FirstOrDefault();
                    // Ticks that come before the dialog appears do nothing.
                    if (dialog == null)
                        return;
                    // The error text is in the dialog's single RichTextBox, which All finds
                    // anywhere in the control tree.
                    reported = All(dialog).OfType<RichTextBox>().Single().Text;
                    dialog.Close();
                };
                closer.Start();

                // The misspelled keyword makes the server reject the query.
                Run(shell, Connection("MariaDB", "MySql.Data.MySqlClient", 3306), "SELEC * FROM hl7_messages");
                // Pumps in 100 ms steps until the dialog has been read, for at most about 10 s.
                for (int i = 0; i < 100 && reported == null; i++)
                    AppShell.Pump(100);
                closer.Dispose();

                // The text is expected to hold the server's syntax error, and a failed query must
                // open no tab.
                Assert.Contains("SQL syntax", reported);
                Assert.Empty(AppShell.Tabs(shell));
            });
        }

        [Fact]
        public void CloverleafLogFileOpensThroughSourceFactory()
        {
            var folder = AppShell.TempFolder();
            var file = Path.Combine(folder, "UDR11.log");
            // Builds a SQLite file holding the log table with a BLOB column and two messages
            // stored as UTF-8 bytes.
            using (var connection = new SQLiteConnection("Data Source=" + file))
            {
                connection.Open();
                new SQLiteCommand("CREATE TABLE Message_Log_Table (ROW_ID INTEGER PRIMARY KEY, MSG_TXT BLOB)", connection).ExecuteNonQuery();
                foreach (var text in new[] { "MSH|^~\\&|A|B|||20240101||ADT^A01|1|P|2.5\rPID|1", "MSH|^~\\&|A|B|||20240102||ADT^A08|2|P|2.5\rPID|2" })
                {
                    var insert = new SQLiteCommand("INSERT INTO Message_Log_Table (MSG_TXT) VALUES (@text)", connection);
                    insert.Parameters.AddWithValue("@text", Encoding.UTF8.GetBytes(text));
                    insert.ExecuteNonQuery();
                }
            }

            // Single fails unless Open yields exactly one source for the file. Load is given a
            // handler that ignores its events.
            var source = new SourceFactory().Open(file, null).Single();
            source.Load((sender, args) => { });
            // The second message is read before Close and before the folder and its file are
            // deleted, so row order and decoding can be checked afterwards.
            var second = source.Messages[1].Data;
            source.Close();
            Directory.Delete(folder, true);

            Assert.IsType<SqliteMessageSource>(source);
            Assert.Equal("MSH|^~\\&|A|B|||20240102||ADT^A08|2|P|2.5\rPID|2", second);
        }

        private static DatabaseConnectionSetting Connection(string name, string provider, int port)
        {
            // Every connection uses the same local database, user and password; only the name,
            // provider and port differ.
            return new DatabaseConnectionSetting
            {
                Name = name, ProviderName = provider, Server = "127.0.0.1", Port = port, Database = "zensalor",
                User = "zensalor", Password = "zensalor"
            };
        }

        private static void AssertLoads(DatabaseConnectionSetting connection)
        {
            AppShell.Run(shell =>
            {
                Run(shell, connection, Query);
                // Waits for the tab named after the connection, then expects the three rows of the
                // table and checks the start of the first message.
                var tab = AppShell.WaitForTab(shell, connection.Name);

                Assert.Equal(3, tab.Messages.Count);
                Assert.StartsWith("MSH|^~\\&|ADT|HOSP|LAB|HOSP|20240101120000||ADT^A01|MSG0001", tab.Messages[0].Data);
            });
        }

        /// <summary>Shows the connection and its query in the main window's SQL loader and clicks Run.</summary>
        private static void Run(MainForm2 shell, DatabaseConnectionSetting connection, string sql)
        {
            // The loader is the single SqlLoaderView docked in the main window.
            var view = shell.AppController.DockArea.Contents.OfType<SqlLoaderView>().Single();
            // LastQuery is set before the setting is handed to the view, so the view shows this
            // query.
            connection.LastQuery = sql;
            view.DatabaseConnectionSetting = connection;
            // The button is found by its exact text, so a change to the "Run (F5)" label breaks
            // this lookup.
            view.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "Run (F5)").PerformClick();
        }

        private static Control[] All(Control parent)
        {
            // Flattens the tree depth first: each child, then all of its descendants. The parent
            // itself is not included.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
        }
    }
}
