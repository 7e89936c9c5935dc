using System;
using ZensaLor.Core;

namespace ZensaLor.Common.BackgroundTasks
{
    /// <summary>How files are opened: ask the user, all into one tab, or a tab per file.</summary>
    public enum LoadFileMode
    {
        Prompt,
        SingleTab,
        TabPerFile
    }
}

/// <summary>
/// A job the TaskQueue runs off the UI thread. Subclasses name "this new job replaces that queued one" in several
/// ways; the queue asks each.
/// </summary>
internal abstract class AppCommand
{
    /// <summary>The program the job runs in.</summary>
    protected readonly AppContext view;

    protected AppCommand(AppContext context)
        : this(context, false, false)
    {
    }

    /// <param name="context">The program the job runs in.</param>
    /// <param name="canRunInParallel">The job does not wait for the jobs queued before it.</param>
    /// <param name="reportsProgress">The status bar is cleared when the job ends.</param>
    protected AppCommand(AppContext context, bool canRunInParallel, bool reportsProgress)
    {
        view = context;
        CanRunInParallel = canRunInParallel;
        ReportsProgress = reportsProgress;
    }

    public bool CanRunInParallel { get; }

    public bool ReportsProgress { get; }

    public abstract void Run();

    public virtual bool CanMerge(AppCommand other) => false;

    public virtual bool ConflictsWith(AppCommand other) => false;

    public virtual bool IsRedundantWith(AppCommand other) => false;

    public virtual bool IsSameJob(AppCommand other) => false;

    public virtual bool ShouldSkip(AppCommand other) => false;

    /// <summary>Tells whether this job replaces <paramref name="queued"/>, which has not started yet.</summary>
    internal bool Replaces(AppCommand queued)
    {
        return CanMerge(queued) || ConflictsWith(queued) || IsRedundantWith(queued) || IsSameJob(queued) || ShouldSkip(queued);
    }

    #region Other names subclasses use for the program

    protected AppContext Context => view;

    protected AppContext MainWindow => view;

    protected AppContext Presenter => view;

    protected EventBus Broker => view.Events;

    protected StatusReport StatusReporter => new StatusReport(view);

    #endregion

    /// <summary>Reports a job's progress on the status bar.</summary>
    protected sealed class StatusReport
    {
        private readonly AppContext _context;

        public StatusReport(AppContext context)
        {
            _context = context;
        }

        public void Report(StatusEventArgs status) => _context.ReportStatus(status);
    }
}
