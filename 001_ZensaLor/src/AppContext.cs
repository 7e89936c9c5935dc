using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZensaLor.Core;
using ZensaLor.Profile;

/// <summary>
/// The program as its views, presenters and jobs see it: the event bus, the job queue, the settings, the main window
/// and its dock panel, status and usage reports. MainForm implements it. Callers name several of these in more than
/// one way: the first member of each group is the one, the others give the same thing.
/// </summary>
internal interface AppContext
{
    /// <summary>
    /// Events is the name to use; the eight below it give the same bus.
    /// </summary>
    EventBus Events { get; }
    EventBus EventBus { get; }
    EventBus EventBroker { get; }
    EventBus EventAggregator { get; }
    EventBus Broker { get; }
    EventBus EventPublisher { get; }
    EventBus Messenger { get; }
    EventBus Hub { get; }
    EventBus Services { get; }

    /// <summary>
    /// Tasks is the name to use; the four below it give the same queue.
    /// </summary>
    TaskQueue Tasks { get; }
    TaskQueue TaskQueue { get; }
    TaskQueue Commands { get; }
    TaskQueue Executor { get; }
    TaskQueue Processor { get; }

    AppHost Settings { get; }
    AppHost SettingsProvider { get; }
    AppHost SettingsStore { get; }
    AppHost CoreSettings { get; }
    AppHost ProfileManager { get; }

    /// <summary>
    /// ShellWindow and the five names after it give the same window.
    /// </summary>
    Form ShellWindow { get; }
    Form MainWindow { get; }
    Form MainForm { get; }
    Form Content { get; }
    Form ClientArea { get; }
    Form Parent { get; }

    DockPanel DockArea { get; }

    IDocumentationProvider DocumentationProvider { get; }
    IDocumentationProvider DetectedDataProvider { get; }
    IDocumentationProvider Profile { get; }

    RecentFileList RecentFiles { get; }
    RecentFileList RecentDocuments { get; }

    /// <summary>
    /// Both names give the same ErrorReporter.
    /// </summary>
    ErrorReporter ViewRegistry { get; }
    ErrorReporter Dialogs { get; }

    AppContext Host { get; }

    ActiveContext ActiveView { get; }

    /// <summary>Shows a job's progress on the status bar.</summary>
    void ReportStatus(StatusEventArgs e);
    /// <summary>
    /// These five give the same as ReportStatus.
    /// </summary>
    void SendStatus(StatusEventArgs e);
    void OnStatusChanged(StatusEventArgs e);
    void RaiseProcessingEventBroker(StatusEventArgs e);
    void RaiseEvent(StatusEventArgs e);
    void StatusMessageReceived(StatusEventArgs e);

    /// <summary>
    /// Reports what the user did.
    /// </summary>
    void TrackUsage(UsageEventArgs e);

    void OpenFileDialogAndLoad();
}
