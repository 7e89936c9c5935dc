/*
 * Runs the program's parts together on two small HL7 messages: loading a file into a tab and
 * applying the bundled demo transform rules, flagging a bad rule in the transform editor's grid,
 * masking a named field, and compiling and running custom functions. Most tests run inside
 * AppShell.Run with a fresh main window, start work through the host's task queue or the custom
 * code controller, and then pump messages until a tab, cell error or callback shows up. The
 * masking test needs no window and sets up only a fresh AppHost.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Newtonsoft.Json;
using ZensaLor.Common.BackgroundTasks;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Model.License;
using ZensaLor.Views.MessageCollectionView;
using ZensaLor.Views.Transform;
using Xunit;

namespace ZensaLor.Tests.App
{
    /// <summary>Transform, mask and custom functions as the program joins them.</summary>
    [Collection("App")]
    public class EditTests
    {
        /// <summary>
        /// Segments are split by carriage returns. In the ADT message MSH-3 is APP, PID-3 is 1001
        /// and PID-5 is Smith^Anna, and the assertions below read these back.
        /// </summary>
        private const string Adt = "MSH|^~\\&|APP|FAC|EHR|HOSP|20240101080000||ADT^A01|A1|P|2.5\rPID|1||1001||Smith^Anna\r";
        private const string Oru = "MSH|^~\\&|LAB|FAC|EHR|HOSP|20240102100000||ORU^R01|B1|P|2.5\rPID|1||2001||Brown^Carl\r";

        [Fact]
        public void TransformRulesFromAnHl7xFileSetAFieldInEveryMessageOfATab()
        {
            var rules = JsonConvert.DeserializeObject<TransformFile>(System.Text.Encoding.UTF8.GetString(ZensaLor.Properties.Resources.DemoTransform));
            // Round-tripping through indented JSON means the test runs the rules as they come back
            // after being written out, so a property lost in serialization would show up in the
            // assertions.
            rules = JsonConvert.DeserializeObject<TransformFile>(JsonConvert.SerializeObject(rules, Formatting.Indented));
            Assert.Equal(2, rules.Transforms.Count);

            AppShell.Run(shell =>
            {
                var host = shell.AppController;
                string file = Path.Combine(AppShell.TempFolder(), "two.hl7");
                File.WriteAllText(file, Adt + Oru);
                host.Tasks.Enqueue(new MessageFileLoader(host, new[] { file }, true, LoadFileMode.SingleTab));
                // With no name, WaitForTab returns the single tab and fails if more than one
                // opened.
                var tab = AppShell.WaitForTab(shell);

                host.Tasks.Enqueue(new MessageTransformTask(host, tab.Messages, rules.Transforms));
                var result = AppShell.WaitForTab(shell, "two.hl7 (transformed)");
                AppShell.Pump(500);
                Assert.Equal(2, result.Messages.Count);
                // Both messages, the ADT and the ORU, must have ZENSALOR in MSH-3, and the first
                // must still carry its patient family name.
                Assert.All(result.Messages.Cast<IMessage>(), message => Assert.Equal("ZENSALOR", new HL7Message(message.Data)[new HL7Path("MSH-3")]));
                Assert.Equal("Smith", new HL7Message(result.Messages[0].Data)[new HL7Path("PID-5.1")]);
            });
        }

        [Fact]
        public void ABadTransformRuleIsMarkedInItsGridCellWithItsError()
        {
            AppShell.Run(shell =>
            {
                var transformer = shell.ViewList.OfType<TransformEditorForm>().Single();
                transformer.ShowView();
                AppShell.Pump(500);
                var rules = (BindingList<TransformItem>)AppShell.Find<GridControl>(transformer).Single().DataSource;
                // The field part x9 is not a number, and the editor is expected to flag it. Adding
                // the rule to the bound list gives the grid a new row.
                rules.Add(new TransformItem { Path = "PID-x9", Expression = "'X'" });
                AppShell.Pump(500);

                // The grid on screen is a DataGridView whose columns carry a GridColumn in Tag, so
                // the Path column is found by its FieldName.
                var grid = AppShell.Find<DataGridView>(transformer).Single();
                var path = grid.Columns.Cast<DataGridViewColumn>().Single(column => (column.Tag as GridColumn)?.FieldName == "Path").Index;
                // Yields null until the new rule's row, at index rules.Count - 1, exists and its
                // Path cell has error text. Wait gives up with a TimeoutException after 100 tries
                // of 100 ms.
                Assert.Equal("Invalid Path", AppShell.Wait(() => grid.RowCount >= rules.Count && grid[path, rules.Count - 1].ErrorText != "" ? grid[path, rules.Count - 1].ErrorText : null));
            });
        }

        [Fact]
        public void MaskingReplacesTheNamedFieldsAndKeepsTheOthers()
        {
            // Fresh temp folders keep the saved masking settings apart from those of other tests.
            AppHost.Instance = new AppHost(AppShell.TempFolder(), AppShell.TempFolder());
            var settings = GlobalMessageMasker.Instance.MaskFieldsSettings;
            settings.FieldsToMask = "PID-5";
            settings.FreeTextFieldsToMask = "";
            settings.MaskCharacter = '#';
            GlobalMessageMasker.Instance.Save();

            var masked = GlobalMessageMasker.Instance.MaskMessage(new HL7Message(Adt));
            Assert.DoesNotContain("Smith", masked.ToString());
            // The name is replaced by mask characters, while PID-3, which is not named, stays
            // 1001.
            Assert.StartsWith("#", masked[new HL7Path("PID-5.1")]);
            Assert.Equal("1001", masked[new HL7Path("PID-3")]);
        }

        [Fact]
        public void CustomFunctionErrorsAreListedByLineAndItsRunIsRefusedWhileUnlicensed()
        {
            AppShell.Run(shell =>
            {
                var editor = new CustomFunctionEditor(shell.AppController, shell.AppController.DockArea);
                editor.ShowView();
                AppShell.Pump(500);
                Assert.False(LicenseChecker.Registration.IsValid);
                var run = ToolStrips(editor).SelectMany(strip => strip.Items.OfType<ToolStripButton>())
                    .Where(button => button.ToolTipText == StringResolver.LookupString(60126)).ToList();
                // Guards the next assertion, which would also pass on an empty list.
                Assert.NotEmpty(run);
                Assert.All(run, button => Assert.False(button.Enabled));

                var controller = (CustomCodeController)editor.Host;
                var broken = controller.CreateDynamicClass(typeof(BaseCustomFunction), "Broken",
                    "using ZensaLor.Core;\npublic class CustomFunction : BaseCustomFunction\n{\n\tpublic override void Run()\n\t{\n\t\tnope();\n\t}\n}\n");
                CompilerError error = null;
                controller.RunDynamicClass(broken, RunType.None, null, 0, (dynamicClass, function, runType) => error = dynamicClass.CompilerResults.Errors.Cast<CompilerError>().First());
                // Pumps for up to about 10 seconds while waiting for the callback. If it never
                // comes, error stays null and reading error.Line fails the test.
                for (int i = 0; i < 100 && error == null; i++)
                    AppShell.Pump(100);
                Assert.Equal(6, error.Line);
                Assert.Contains("nope", error.ErrorText);
            });
        }

        /// <summary>
        /// Collects the tool strips directly in parent, then those under each child control, depth
        /// first.
        /// </summary>
        private static IEnumerable<ToolStrip> ToolStrips(Control parent)
        {
            return parent.Controls.OfType<ToolStrip>().Concat(parent.Controls.Cast<Control>().SelectMany(ToolStrips));
        }

        [Fact]
        public void ACompiledFunctionRunsOverEveryMessageBehindTheGate()
        {
            AppShell.Run(shell =>
            {
                var editor = new CustomFunctionEditor(shell.AppController, shell.AppController.DockArea);
                var controller = (CustomCodeController)editor.Host;
                var copy = controller.CreateDynamicClass(typeof(BaseCustomFunction), "Copy ADT",
                    "using ZensaLor.Core;\npublic class CustomFunction : BaseCustomFunction\n{\n\tpublic override void Run()\n\t{\n\t\tif (Message.Data.Contains(\"ADT^\")) SaveMessage(Message.Data, \"ADT\");\n\t\tLog(Severity.Warning, \"seen\");\n\t}\n}\n");
                // Of the three messages, two are ADT, so the function should save two and log
                // three times.
                var messages = new MessageCollection(new[] { Adt, Oru, Adt }.Select(text => (IMessage)new StreamedMessage(text)), "three", 0);
                BaseCustomFunction ran = null;
                controller.RunDynamicClass(copy, RunType.All, messages, 0, (dynamicClass, function, runType) => ran = function);
                for (int i = 0; i < 100 && ran == null; i++)
                    AppShell.Pump(100);
                // The ADT collection gets the first and third messages. The ORU message has no
                // ADT^ in it.
                Assert.Equal(2, ran.OutputCollections["ADT"].Count);
                Assert.Equal(new[] { 0, 1, 2 }, ran.LogEvents.Select(entry => entry.Index)); // each entry at its own message
            });
        }
    }
}
