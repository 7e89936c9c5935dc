/*
 * Runs AppCommands on thread pool threads. Commands that can run in parallel start at once. The
 * others wait in one list and run one at a time from a single loop. Failures are logged and then
 * posted to the UI context captured at construction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using NLog;
using ZensaLor.Core;

/// <summary>
/// Runs AppCommands one after the other on a background thread, in the order they were queued. A new job drops
/// the queued ones it replaces. A job that fails is logged and reported to the user on the UI thread.
/// </summary>
internal sealed class TaskQueue
{
    private static readonly Logger Logger = LogManager.GetLogger("TaskQueue");

    private readonly AppContext _context;
    private readonly LinkedList<AppCommand> _queue = new LinkedList<AppCommand>();
    /// <summary>
    /// If the queue is built off a UI thread, the plain SynchronizationContext posts failures to
    /// the thread pool.
    /// </summary>
    private readonly SynchronizationContext _uiContext;
    /// <summary>
    /// True while a RunQueue loop is active; it is read and written only under the `_queue` lock.
    /// </summary>
    private bool _running;

    public TaskQueue(AppContext context)
    {
        _context = context;
        _uiContext = SynchronizationContext.Current ?? new SynchronizationContext();
    }

    /// <summary>Raised on the UI thread when a job fails.</summary>
    public event EventHandler<ErrorEventArgs> CommandFailed;

    public void Enqueue(AppCommand command)
    {
        // These commands skip the queue and are never dropped by a replacement.
        if (command.CanRunInParallel)
        {
            ThreadPool.QueueUserWorkItem(state => Run(command));
            return;
        }

        lock (_queue)
        {
            // `next` is saved before removal. For example, with [A, B] queued and C replacing A,
            // the queue becomes [B, C].
            for (var node = _queue.First; node != null;)
            {
                var next = node.Next;
                if (command.Replaces(node.Value))
                {
                    _queue.Remove(node);
                }

                node = next;
            }

            _queue.AddLast(command);
            // The running loop will pick the new command up.
            if (_running)
            {
                return;
            }

            _running = true;
        }

        ThreadPool.QueueUserWorkItem(state => RunQueue());
    }

    private void RunQueue()
    {
        while (true)
        {
            AppCommand command;
            lock (_queue)
            {
                if (_queue.Count == 0)
                {
                    // Cleared under the same lock that Enqueue checks, so a command is either seen
                    // by this loop or starts a new one.
                    _running = false;
                    return;
                }

                command = _queue.First.Value;
                // Removed before it runs, so a later Replaces cannot drop the running command.
                _queue.RemoveFirst();
            }

            Run(command);
        }
    }

    private void Run(AppCommand command)
    {
        try
        {
            command.Run();
        }
        catch (Exception exception)
        {
            Logger.Error("{0} failed: {1}", command.GetType().Name, exception);
            // Not rethrown, so the loop goes on with the next command.
            _uiContext.Post(state => CommandFailed?.Invoke(this, new ErrorEventArgs(exception)), null);
        }
        finally
        {
            if (command.ReportsProgress)
            {
                // Ends the status for progress-reporting commands even when they fail.
                _context?.ReportStatus(StatusEventArgs.End);
            }
        }
    }

    #region Other names callers use

    /// <summary>
    /// Same as Enqueue.
    /// </summary>
    public void Execute(AppCommand command) => Enqueue(command);

    public void Add(AppCommand command) => Enqueue(command);


    #endregion
}
