/*
 * Turns a range of a tab's messages into XML one at a time with the given converter. Each result
 * is either saved as its own file in the folder or collected as text into a new collection.
 * Progress goes to the program's status after every message, and a stop request ends the loop
 * before the next one. Only the collection path publishes a result, and it asks for a new tab.
 */
using System.IO;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Core.Interface;

/// <summary>
/// Converts messages of a tab (numbers <c>first</c> to <c>last</c>, counted from 1) to XML: into a file per message
/// in a folder, or into a new tab that shows the XML.
/// </summary>
internal sealed class ConversionTask : AppCommand
{
    private readonly IHL7ToXmlConverter converter;
    private readonly ActiveContext tab;
    private readonly string folder;
    private readonly int first;
    private readonly int last;
    private readonly bool toFiles;

    public ConversionTask(AppContext context, IHL7ToXmlConverter converter, ActiveContext tab, string folder, int first, int last, bool toFiles)
        : base(context, false, true)
    {
        this.converter = converter;
        this.tab = tab;
        this.folder = folder;
        this.first = first;
        this.last = last;
        this.toFiles = toFiles;
    }

    public override void Run()
    {
        var messages = tab.HL7_Messages;
        // An unnamed collection gives "Messages"; otherwise "lab.hl7", for example, gives "lab",
        // which names both the output collection and each file (lab_3.xml).
        var name = FileUtility.CleanFileName(string.IsNullOrEmpty(messages.Name) ? "Messages" : Path.GetFileNameWithoutExtension(messages.Name));
        var output = new MessageCollection(null, name + ".xml");
        var status = new StatusEventArgs(string.Format("Converting messages from {0} to XML...", name));

        for (int i = first; i <= last && !status.StopRequested; i++)
        {
            // first and last count from 1, so message number i sits at index i - 1.
            var xml = converter.Convert(new HL7Message(messages[i - 1].Data), true);
            if (toFiles)
            {
                xml.Save(Path.Combine(folder, string.Format("{0}_{1}.xml", name, i)));
            }
            else
            {
                var text = new StringWriter();
                xml.Save(text);
                // The XML is saved into a StringWriter so its text can become one message of the
                // output collection.
                output.Add(new StreamedMessage(text.ToString()));
            }

            // With first 3 and last 7 there are 5 messages: 20 after message 3, 40 after message
            // 4, and 100 after message 7.
            status.PercentComplete = (i - first + 1) * 100 / (last - first + 1);
            Context.ReportStatus(status);
        }

        if (!toFiles)
        {
            // ForceNew opens a new tab for the result even if one already holds it.
            Broker.Publish(AppEventKeys.ExportOptionsEvent, this, new MessageCollectionEventArgs(output) { ForceNew = true });
        }
    }
}
