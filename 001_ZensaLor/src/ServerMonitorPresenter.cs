/*
 * Runs the HL7 servers taken from the settings dialog and keeps one monitor row for each of them.
 * Configure copies the dialog's servers and file options, and CreateModel builds the rows in the
 * same order. StartServers pairs `_servers[i]` with `_model[i]`, so CreateModel must run before
 * it. Each received message goes through OpenFile, which creates a file and its tab only when none
 * is open. Every row change goes through Update, which applies it under `_lock` and then refreshes
 * the view's rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using NLog;
using ZensaLor.Common;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;

/// <summary>
/// Runs the listeners the <see cref="ServerSettingsDialog"/> set up. Each message they receive is written to the
/// dialog's log file and shown in a message tab; the <see cref="ServerMonitorView"/> shows how each listener fares.
/// </summary>
internal sealed class ServerMonitorPresenter
{
    private static readonly Logger Log = LogManager.GetLogger("ServerMonitor");

    private readonly AppContext _context;
    /// <summary>
    /// Guards the file fields and the Listener counters, which server event handlers, Receive and
    /// CollectionRemoved all change.
    /// </summary>
    private readonly object _lock = new object();
    private List<HL7Server> _servers = new List<HL7Server>();
    /// <summary>
    /// Parallel to `_servers`: entry i is the row of server i.
    /// </summary>
    private List<Listener> _model = new List<Listener>();
    private MessageFraming _framing;
    private string _filePath;
    private string _name;
    private bool _deleteOnClose;
    private bool _openAtStart;
    /// <summary>
    /// Counts the files opened so far; it numbers the file names after the first.
    /// </summary>
    private int _fileCount;
    private StreamSource _source;
    /// <summary>
    /// Null while no tab is open; OpenFile sets it and CollectionRemoved clears it.
    /// </summary>
    private MessageCollection _messages;

    public ServerMonitorPresenter(AppContext context)
    {
        _context = context;
        View = new ServerMonitorView(context);
    }

    public ServerMonitorView View { get; }

    /// <summary>Takes the listeners and the log file from the dialog.</summary>
    public void Configure(ServerSettingsDialog dialog)
    {
        _servers = dialog.Servers.ToList();
        // A dialog without framing falls back to MessageFraming.Default.
        _framing = dialog.Framing ?? MessageFraming.Default;
        _filePath = dialog.LogFilePath;
        _name = dialog.LogFileName;
        _deleteOnClose = dialog.DeleteOnClose;
        _openAtStart = dialog.AutoOpenMonitor;
        View.FilePath = _filePath;
    }

    public IList<Listener> CreateModel()
    {
        // The returned list is the same instance kept in `_model`, so a view bound to it shows the
        // changes the handlers make.
        return _model = _servers.Select(server => new Listener { EndPoint = server.EndPoint, State = "Stopped" }).ToList();
    }

    public void StartServers()
    {
        // The subscription is owned by `this`, so StopServers' Unsubscribe(this) removes it.
        _context.Events.Subscribe<CollectionArgs>(ModelEventKeys.CollectionRemovedKey, CollectionRemoved, HandlerType.Publisher, this);
        // With AutoOpenMonitor the file and tab open now; otherwise the first received message
        // opens them.
        if (_openAtStart)
        {
            lock (_lock)
            {
                OpenFile();
            }
        }

        for (var i = 0; i < _servers.Count; i++)
        {
            var server = _servers[i];
            var listener = _model[i];
            // Each lambda captures this iteration's own `listener`, so every handler counts on its
            // own row.
            server.ConnectionAccepted += (endPoint, connection) => Update(() => listener.Connections++);
            server.ConnectionClosed += (connection, error, text) => Update(() => listener.Connections--);
            server.MessageReceived += (connection, text) => Receive(listener, text);
            try
            {
                server.Start();
                // Read again after Start, so the row shows the server's endpoint as it stands once
                // started.
                listener.EndPoint = server.EndPoint;
                listener.State = "Listening";
            }
            catch (Exception exception)
            {
                Log.Warn("Listener on {0} did not start: {1}", server.EndPoint, exception.Message);
                // The row shows the error text instead of "Listening", and the loop goes on to the
                // next server.
                listener.State = exception.Message;
            }
        }

        // An empty change, used just to refresh the rows once after every server was tried.
        Update(() => { });
    }

    public void StopServers()
    {
        _context.Events.Unsubscribe(this);
        foreach (var server in _servers)
        {
            server.Stop();
        }

        // Only State is reset; the Connections and Messages counts stay.
        Update(() => _model.ForEach(listener => listener.State = "Stopped"));
    }

    private void Receive(Listener listener, string text)
    {
        try
        {
            // Opening, writing and counting stay under one lock, so messages arriving together
            // cannot each open a file.
            lock (_lock)
            {
                OpenFile();
                _messages.Add(_source.WriteMessage(text));
                listener.Messages++;
            }
        }
        catch (Exception exception)
        {
            // A failed write is logged and not counted, and the rows are still refreshed below.
            Log.Error("Received message not stored: {0}", exception.Message);
        }

        Update(() => { });
    }

    /// <summary>Opens the file the messages are written to, and its tab.</summary>
    private void OpenFile()
    {
        if (_messages != null)
        {
            return;
        }

        // For example, with `_filePath` "C:\logs\in.hl7" the first file is that path and the
        // second is "C:\logs\in-2.hl7".
        var path = ++_fileCount == 1 ? _filePath
            : Path.Combine(Path.GetDirectoryName(_filePath), Path.GetFileNameWithoutExtension(_filePath) + "-" + _fileCount + Path.GetExtension(_filePath));
        // FileMode.Create truncates an existing file; with DeleteOnClose set, the file is removed
        // when its stream closes.
        var stream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.Read | FileShare.Delete, 32768,
            _deleteOnClose ? FileOptions.DeleteOnClose : FileOptions.None);
        _source = new StreamSource(path, stream) { Framing = _framing, Description = _name };
        // The tab takes the dialog's name, or the file name when there is none.
        _messages = new MessageCollection(null, _name ?? Path.GetFileName(path), 0);
        _messages.AdoptSource(_source);
        _context.Events.Publish(AppEventKeys.ExportOptionsEvent, this,
            new MessageCollectionEventArgs(_messages) { RemoveFromRecentFilesList = _deleteOnClose });
    }

    private void CollectionRemoved(object sender, CollectionArgs e)
    {
        lock (_lock)
        {
            // Only the monitor's own tab counts; after it is closed, the next message opens a new,
            // numbered file.
            if (e.Messages == _messages)
            {
                _messages = null;
            }
        }
    }

    private void Update(Action change)
    {
        lock (_lock)
        {
            change();
        }

        // Refreshing stops once the view is disposed, although the servers may still call in.
        if (!View.IsDisposed)
        {
            ControlExtensions.InvokeAction(View, View.UpdateRows);
        }
    }

    /// <summary>One listener as the monitor shows it.</summary>
    public sealed class Listener
    {
        public IPEndPoint EndPoint { get; set; }

        public string State { get; set; }

        public int Connections { get; set; }

        public int Messages { get; set; }
    }
}
