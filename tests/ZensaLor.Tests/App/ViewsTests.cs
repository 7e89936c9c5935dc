/*
 * Drives the running main window through AppShell. Each test writes HL7 text to a temporary file
 * and loads it into a tab through the app's background task queue. It then works the registered
 * views (the message grid, the path navigator tree, the standard definitions panel and the text
 * viewer) and checks that edits and selections reach the tab's message. Selection moves between
 * views as a ViewStateChanged event on the controller's event bus, and the views apply it later,
 * so each step is followed by AppShell.Pump to let the message loop run. One test builds an
 * HL7TreeModel directly and needs no window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aga.Controls.Tree;
using ZensaLor.Common.BackgroundTasks;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Profile;
using ZensaLor.Views.HL7StandardView;
using ZensaLor.Views.TreeEditor;
using Xunit;
using static ZensaLor.Tests.App.AppShell;

namespace ZensaLor.Tests.App
{
    /// <summary>
    /// The message views as the main window (MainForm2 under Xvfb) registers them, following the tab of
    /// a loaded file.
    /// </summary>
    [Collection("App")]
    public class ViewsTests
    {
        /// <summary>
        /// An admission with a two-part patient name in PID-5 and a birth date in PID-7. PID-2 is
        /// empty, which the tree test relies on.
        /// </summary>
        private const string Admission = "MSH|^~\\&|APP|FAC|EHR|HOSP|20240101080000||ADT^A01|A1|P|2.5.1\rPID|1||1001^^^HOSP^MR||Smith^Anna||19700101|F\r";
        /// <summary>
        /// A report whose OBX-5 has two repetitions joined by '~', which the text viewer test
        /// expects on two lines. Its MSH-3 differs from the admission's, so the grid shows which
        /// tab it follows.
        /// </summary>
        private const string Report = "MSH|^~\\&|LAB|FAC|EHR|HOSP|20240102100000||ORU^R01|B1|P|2.5.1\rPID|1||2001||Brown^Carl\rOBX|1|TX|88304^Report||Final report~Skin, left arm||||||F\r";

        [Fact]
        public void TheGridShowsTheSelectedSegmentAndAnEditChangesTheMessageText()
        {
            AppShell.Run(shell =>
            {
                var tab = OpenTab(shell, Admission);
                var view = shell.ViewList.OfType<MessageView>().Single();
                view.ShowView();
                // The arguments are segment, segment repeat, field, repetition, component and
                // subcomponent, so this selects the first component of PID-5 and the grid fills
                // with that segment.
                SelectPath(shell, new HL7Path("PID", 1, 5, 1, 1, 1));
                var grid = Grid(view);
                // Column 0 holds the path label and column 1 the value, as Row and the value
                // checks use them.
                var row = Row(grid, "PID-5.1");
                Assert.Equal("Smith", grid[1, row].Value);

                grid.CurrentCell = grid[1, row];
                grid.BeginEdit(false);
                grid.EditingControl.Text = "Smithers";
                // EndEdit returning true means the grid accepted the value; the pump then lets the
                // change reach the tab's message before its text is read.
                Assert.True(grid.EndEdit());
                AppShell.Pump(300);

                Assert.Contains("PID|1||1001^^^HOSP^MR||Smithers^Anna||", tab.Messages[0].Data);
            });
        }

        [Fact]
        public void TheGridRefusesAnUnescapedSeparatorAndSaysWhy()
        {
            AppShell.Run(shell =>
            {
                var tab = OpenTab(shell, Admission);
                var view = shell.ViewList.OfType<MessageView>().Single();
                view.ShowView();
                SelectPath(shell, new HL7Path("PID", 1, 5, 1, 2, 1));
                // With decoding off, the typed text is taken as raw HL7, so the '|' below is a
                // real field separator rather than a character to escape.
                view.GridView.DecodeValues = false;
                var grid = Grid(view);
                string shown = null;
                // The refusal dialog would hold the test, so a WinForms timer polls every 100 ms
                // from the message loop, records the first MessageDialog's title and closes it.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (sender, e) =>
                {
                    var dialog = Application.OpenForms.OfType<MessageDialog>().FirstOrDefault();
                    if (dialog == null)
                        return;
                    shown = dialog.Text;
                    dialog.Close();
                };
                timer.Start();

                grid.CurrentCell = grid[1, Row(grid, "PID-5.2")];
                grid.BeginEdit(false);
                grid.EditingControl.Text = "An|na";
                // False means the grid refused the value and keeps the cell in edit mode, which
                // CancelEdit ends once the dialog has been caught.
                Assert.False(grid.EndEdit());
                AppShell.Pump(500);
                timer.Stop();
                grid.CancelEdit();

                Assert.Equal("Invalid value", shown);
                // The refused edit leaves the message text as loaded.
                Assert.Contains("||Smith^Anna||", tab.Messages[0].Data);
            });
        }

        [Fact]
        public void ATreeNodeSelectsItsFieldInTheTabAndTheGrid()
        {
            AppShell.Run(shell =>
            {
                var tab = OpenTab(shell, Admission);
                var navigator = shell.ViewList.OfType<PathNavigatorWindow>().Single();
                navigator.ShowView();
                // Selecting a PID field first makes the navigator list that segment's fields, one
                // root child per field, each tagged with a FolderItem.
                SelectPath(shell, new HL7Path("PID", 1, 3, 1, 1, 1));
                var tree = Descendants(navigator).OfType<TreeViewAdv>().Single();
                var node = tree.Root.Children.Single(n => ((FolderItem)n.Tag).Path.Field == 7);
                Assert.Equal("19700101", ((FolderItem)node.Tag).Value);

                // Picking the birth date node must travel back as a selection: the tab and the
                // grid both end on its full value path, with repetition, component and
                // subcomponent 1.
                tree.SelectedNode = node;
                AppShell.Pump(500);

                var path = new HL7Path("PID", 1, 7, 1, 1, 1);
                Assert.Equal(path, tab.SelectedPath);
                Assert.Equal(path, shell.ViewList.OfType<MessageView>().Single().GridView.SelectedPath);
            });
        }

        [Fact]
        public void TheTreeEditsALeafAndKeepsCompositesWhole()
        {
            var message = new HL7Message(Admission);
            var model = new HL7TreeModel();
            // Only the PID segment is loaded, so the root children are that segment's fields.
            model.Populate(HL7DocumentationProviderFactory.DefaultDocumentProvider, message.Segments.Where(s => s.SegmentName == "PID").ToList(), false);
            var name = model.Root.Children.Single(item => item.Path.Field == 5);
            Assert.Equal("Smith^Anna", name.Value);
            // A field made of components is shown read-only as a whole; edits go through its
            // children.
            Assert.True(name.IsReadOnly);

            var given = name.Children[1];
            Assert.Equal("Given Name", given.Description);
            // Assigning Name on the second component writes straight into the message, which the
            // next check reads back as text.
            given.Name = "Ann";

            Assert.Contains("||Smith^Ann||", message.ToString());
            // PID-2 is empty in the admission, so it gets no node.
            Assert.True(model.Root.Children.All(item => item.Path.Field != 2), "empty fields stay out unless pinned");
        }

        [Fact]
        public void F1ShowsTheDefinitionOfTheFieldAtTheCaret()
        {
            AppShell.Run(shell =>
            {
                var tab = OpenTab(shell, Admission);
                var editor = Descendants(tab).OfType<Hl7SyntaxEditor>().Single();
                // One character past the start of the given name puts the caret inside PID-5.2,
                // which the tab reports as its selected path.
                editor.SelectedView.CaretOffset = editor.Text.IndexOf("Anna", StringComparison.Ordinal) + 1;
                AppShell.Pump(300);
                Assert.Equal(new HL7Path("PID", 1, 5, 1, 2, 1), tab.SelectedPath);

                // F1 opens the standard panel on the caret's field: the first list row is the
                // field itself and the selected row is the component under the caret.
                TabsTests.Press(shell, Keys.F1);
                AppShell.Pump(300);

                var standard = shell.ViewList.OfType<StandardViewPanel>().Single();
                var list = Descendants(standard).OfType<VirtualListView>().Single();
                Assert.True(standard.Visible);
                Assert.Equal("PID-5", list.Items[0].Text);
                Assert.Equal("Patient Name", list.Items[0].SubItems[1].Text);
                Assert.Equal("PID-5.2", list.Items[list.SelectedIndices[0]].Text);
                Assert.Equal("Given Name", list.Items[list.SelectedIndices[0]].SubItems[1].Text);
            });
        }

        [Fact]
        public void TheTextViewerShowsTheReportAndTheViewsFollowTheActiveTab()
        {
            AppShell.Run(shell =>
            {
                var admission = OpenTab(shell, Admission, "admission.hl7");
                // The report opens last and becomes the active tab, so both views show it first.
                OpenTab(shell, Report, "report.hl7");
                var view = shell.ViewList.OfType<MessageView>().Single();
                view.ShowView();
                var viewer = shell.ViewList.OfType<MessageViewerForm>().Single();
                viewer.ShowView();
                AppShell.Pump(300);
                Assert.Equal("LAB", Grid(view)[1, Row(Grid(view), "MSH-3")].Value);
                // The viewer writes each OBX-5 repetition on its own line.
                Assert.Equal("Final report\nSkin, left arm", Descendants(viewer).OfType<RichTextBox>().Single().Text.Trim());

                // Activating the admission tab must move the views to it: the grid shows its MSH-3
                // and the report text leaves the viewer.
                admission.ShowView();
                AppShell.Pump(500);
                viewer.ShowView();
                AppShell.Pump(300);
                Assert.Equal("APP", Grid(view)[1, Row(Grid(view), "MSH-3")].Value);
                Assert.DoesNotContain("Final report", Descendants(viewer).OfType<RichTextBox>().Single().Text);
            });
        }

        [Fact]
        public void TheStandardViewFindsFieldsByTheirName()
        {
            AppShell.Run(shell =>
            {
                var standard = shell.ViewList.OfType<StandardViewPanel>().Single();
                standard.ShowView();
                // The search matches field descriptions, not path keys; PID-7 has another
                // description and stays out.
                standard.SearchText = "Patient Name";
                AppShell.Pump(300);

                var list = Descendants(standard).OfType<VirtualListView>().Single();
                // The list is virtual, so its rows are read by index up to VirtualListSize.
                var keys = Enumerable.Range(0, list.VirtualListSize).Select(i => list.Items[i].Text).ToList();
                Assert.Contains("PID-5", keys);
                Assert.DoesNotContain("PID-7", keys);
            });
        }

        /// <summary>
        /// Writes the text under the given name in the shell's temporary folder, queues a loader in
        /// single-tab mode and blocks until a tab with that name appears. Tests that open two files
        /// pass distinct names to tell the tabs apart.
        /// </summary>
        private static ActiveContext OpenTab(MainForm2 shell, string messages, string name = "views.hl7")
        {
            var file = Path.Combine(AppShell.TempFolder(), name);
            File.WriteAllText(file, messages);
            shell.AppController.Tasks.Enqueue(new MessageFileLoader(shell.AppController, new[] { file }, true, LoadFileMode.SingleTab));
            return AppShell.WaitForTab(shell, name);
        }

        /// <summary>Selects a path as a view does when the user picks a field.</summary>
        private static void SelectPath(MainForm2 shell, HL7Path path)
        {
            // Publishing with the shell as sender acts like a user's choice; the pump gives every
            // view time to apply it.
            shell.AppController.Events.Publish(ModelEventKeys.ViewStateChangedKey, shell, new PathMessageEventArgs(path));
            AppShell.Pump(500);
        }

        private static DataGridView Grid(MessageView view)
        {
            // The view may hold other grids; the field grid is taken as the first one with five
            // columns.
            return Descendants(view).OfType<DataGridView>().First(grid => grid.ColumnCount == 5);
        }

        private static int Row(DataGridView grid, string path)
        {
            // Returns the first row whose column-0 label starts with the path text, compared
            // ordinally, and throws if none does.
            return Enumerable.Range(0, grid.RowCount).First(row => Convert.ToString(grid[0, row].Value).StartsWith(path, StringComparison.Ordinal));
        }
    }
}
