/*
 * Keeps a bindable list of watched HL7 paths and fills in each item's value and description from
 * the current message. Event-bus subscriptions drive it: a model change swaps the cached message
 * it listens to and refreshes every item, a path event adds an item, and the started and opened
 * events show the view. SwitchWatchList picks one of three stored lists, saving the previous one
 * before loading the new one through the view; SaveWatchList writes the list back to settings.
 * Messages, set on model change, gates statistics and path publishing and picks the documentation
 * provider used for decoding.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZensaLor;
using ZensaLor.Common;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Profile;
using ZensaLor.Views.Watch;
using NLog;

#endregion

internal sealed class WatchPresenter : ConfigurableBase
{
    #region Static Fields

    /// <summary>
    /// Three static settings back the selectable lists; only the metadata list has built-in default
    /// entries (two items), the other two default to empty.
    /// </summary>
    private static readonly Setting<List<WatchedItem>> _defaultMetadataWatchedItems = new Setting<List<WatchedItem>>(StringResolver.LookupString(42976), () => new List<WatchedItem>
    {
        new WatchedItem(StringResolver.LookupString(42884)),
        new WatchedItem(StringResolver.LookupString(42894)),
    });

    private static readonly Setting<List<WatchedItem>> _defaultPersonalWatchedItems = new Setting<List<WatchedItem>>(StringResolver.LookupString(42951), () => new List<WatchedItem>());

    private static readonly Setting<List<WatchedItem>> _defaultPidWatchedItems = new Setting<List<WatchedItem>>(StringResolver.LookupString(42973), () => new List<WatchedItem>());

    private static readonly Logger _log = LogManager.GetLogger(StringResolver.LookupString(42931));

    #endregion

    #region Fields

    private readonly WatchWindow _view;
    /// <summary>
    /// Setting currently shown in WatchedItems; null until the first SwitchWatchList, which makes
    /// ReloadWatchItems a no-op and skips saving on the first switch.
    /// </summary>
    private Setting<List<WatchedItem>> _currentSetting;

    #endregion

    #region Constructors

    public WatchPresenter(WatchWindow view)
        : base(view)
    {
        _view = view;

        // All handlers are registered as UserInterfaceAsync, so they touch the view and the
        // binding list from the UI side.
        Context.EventBus.Subscribe<EventArgs>(AppEventKeys.Started, WatchView_Shown, HandlerType.UserInterfaceAsync, this);
        Context.EventBus.Subscribe<OptionalPathEventArgs>(AppEventKeys.OptionalPathEvent, AddSelectionToWatch, HandlerType.UserInterfaceAsync, this);
        Context.EventBus.Subscribe<EventArgs>(AppEventKeys.Opened, WatchField_Added, HandlerType.UserInterfaceAsync, this);
        Context.EventBus.Subscribe<RecordEventArgs>(ModelEventKeys.ModelChangedKey, Watch, HandlerType.UserInterfaceAsync, this);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Starts as Empty rather than null, so Watch can unsubscribe from it on the first model change
    /// without a null check.
    /// </summary>
    private CachedHL7Message _message = CachedHL7Message.Empty;

    public MessageCollection Messages { get; private set; }

    public BindingList<WatchedItem> WatchedItems { get; } = new BindingList<WatchedItem>
    {
        AllowRemove = true,
        AllowEdit = true,
        AllowNew = true
    };

    #endregion

    #region Members

    /// <summary>
    /// Index 1 maps to the metadata list, 2 to personal, 3 to PID; any other value throws with the
    /// index appended to the message.
    /// </summary>
    public void SwitchWatchList(int listIndex)
    {
        Setting<List<WatchedItem>> setting;
        switch (listIndex)
        {
            case 1:
                setting = _defaultMetadataWatchedItems;
                break;
            case 2:
                setting = _defaultPersonalWatchedItems;
                break;
            case 3:
                setting = _defaultPidWatchedItems;
                break;
            default:
                throw new Exception(StringResolver.LookupString(42545) + listIndex);
        }

        // Reselecting the current list returns early, so edits are neither saved nor replaced by a
        // reload.
        if (ReferenceEquals(setting, _currentSetting)) return;

        // Saving must come before _currentSetting is replaced, because SaveWatchList writes to
        // whatever _currentSetting points at; reversing the order would store the old items under
        // the new list.
        if (_currentSetting != null)
            SaveWatchList();
        _currentSetting = setting;
        ControlExtensions.InvokeAction(_view, FetchWatchedItems);
    }

    public void ReloadWatchItems()
    {
        if (_currentSetting == null) return;

        ControlExtensions.InvokeAction(_view, ForceFetchWatchedItems);
    }

    public void SaveWatchList()
    {
        // Stores a ToList snapshot of the binding list; clearing undo marks the saved state as the
        // new baseline.
        Context.Settings.SetValue(_currentSetting, WatchedItems.ToList(), false);
        _view.IsUndoEnabled = false;
    }

    private void WatchView_Shown(object sender, EventArgs e)
    {
        _view.ShowView();
    }

    private void WatchField_Added(object sender, EventArgs e)
    {
        _view.ShowView();
        ShowStatistics();
    }

    private void AddSelectionToWatch(object sender, OptionalPathEventArgs e)
    {
        // With no path in the event, the resolved path is requested from the bus and added only if
        // non-empty; in every case the view is shown afterwards.
        if (!e.Path.HasValue)
        {
            var senderValue = Context.EventBus.GetRequestValue<PathLookupArgs>(TaskEventKeys.PathResolvedKey, this).Path;
            if (!senderValue.IsEmpty())
            {
                WatchedItems.Add(new WatchedItem(senderValue));
                UpdateItemValues();
            }
        }
        else
        {
            WatchedItems.Add(new WatchedItem(e.Path.Value));
            UpdateItemValues();
        }

        _view.ShowView();
    }
    
    private void CachedMessage_MessageChanged(object sender, EventArgs e)
    {
        ControlExtensions.InvokeAction(_view, UpdateItemValues);
    }

    private void Watch(object sender, RecordEventArgs e)
    {
        // Unhooking from the old message before the swap ensures only the current message's
        // MessageChanged triggers refreshes.
        _message.MessageChanged -= CachedMessage_MessageChanged;
        _message = e.Message;
        _message.MessageChanged += CachedMessage_MessageChanged;

        Messages = e.Messages;

        UpdateItemValues();
    }

    public event EventHandler WatchListChanged;

    public event EventHandler Refreshed;

    public void UpdateItemValues()
    {
        // Async handlers can still arrive while the window is closing, so this returns rather than
        // writing to a disposed view.
        if (_view.IsDisposed || _view.Disposing) return;

        try
        {
            // The provider is resolved once per pass and shared by all items; it falls back to the
            // context's provider when there are no messages or the factory returns null.
            var documentationProvider = (Messages == null ? null : HL7DocumentationProviderFactory.DocumentProvider(Messages)) ?? Context.DocumentationProvider;

            foreach (var watchedItem in WatchedItems)
                UpdateItem(watchedItem, documentationProvider: documentationProvider);

            Refreshed?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception ex)
        {
            // Any failure during a refresh is logged as a warning and swallowed, so Refreshed is
            // not raised for that pass.
            _log.Warn(StringResolver.LookupString(42509), ex.GetExceptionChain(false));
        }
    }

    /// <summary>
    /// With pathString null the item's own path is used; a given string that fails to parse blanks
    /// Value and Description and stops there.
    /// </summary>
    public void UpdateItem(WatchedItem watchedItem, string pathString = null, IDocumentationProvider documentationProvider = null)
    {
        HL7Path path;

        if (pathString == null)
        {
            path = watchedItem.Path;
        }
        else if (!HL7Path.TryParse(pathString, out path))
        {
            watchedItem.Value = string.Empty;
            watchedItem.Description = string.Empty;
            return;
        }

        var docProvider = documentationProvider ?? (Messages == null ? null : HL7DocumentationProviderFactory.DocumentProvider(Messages)) ?? Context.DocumentationProvider;

        var valueString = string.Empty;

        // Values are read only for absolute paths with a segment repeat above zero and a loaded
        // message; otherwise Value keeps its previous content.
        if (!path.IsEmpty() && !path.IsRelativePath && path.SegmentRepeat > 0)
        {
            if (_message?.HL7Message != null)
            {
                var value = _message.HL7Message[path];
                valueString = value;

                // With decoding on, a non-empty value is combined with the provider's description
                // through a format string; a blank description leaves the raw value.
                if (_view.IsDecodingEnabled && !string.IsNullOrEmpty(valueString))
                { 
                    string description;
                    docProvider.TryDescribeValue(path, valueString, out description);
                    if (!string.IsNullOrWhiteSpace(description))
                        valueString = string.Format(StringResolver.LookupString(42524), valueString, description);
                }

                watchedItem.Value = valueString;
            }
        }

        // Description is recomputed when an explicit path string was passed or when it is still
        // empty; otherwise an existing description is kept.
        if (pathString != null || string.IsNullOrEmpty(watchedItem.Description))
        {
            var d = docProvider.GetDataTypeMember(path);
            watchedItem.Description = d == null ? string.Empty : d.Description;
        }
    }

    public void PublishWatchedPaths(bool action)
    {
        if (Messages == null) return;
        // With action false, null is published in place of the path list.
        var messages = action ? WatchedItems.Select(a => a.Path).ToList() : null;
        Context.EventBus.Publish(ViewEventKeys.PathQueryKey, this, new MessageQueryArgs(Messages, messages));
    }

    public void ShowStatistics()
    {
        // Needs loaded messages and at least one item; each item becomes a QueryItem carrying its
        // path, path text and description.
        if (Messages == null || WatchedItems.Count <= 0) return;
        var path = new StatisticsQuery(Messages, WatchedItems.Select(a => new QueryItem(a.Path) { PathString = a.PathString, Description = a.Description }));

        Context.Commands.Execute(new StatisticsOpenCommand(Context, path));
    }

    public void ExportWatchedItems()
    {
        // Returns without showing a dialog when the bus yields no selection.
        var exportSendersArgs = Context.EventBus.GetRequestValue<SelectionEventArgs2>(DialogEventKeys.SelectionEvent, this);

        var selection = exportSendersArgs?.Selection;
        if (selection == null) return;

        using (var csvViewPath = new SaveMessageDialog(Context.Settings.GetValue<string>(SettingsRegistry.StoredTextA, false), selection.File.Name))
        {
            var result = csvViewPath.ShowDialog();
            if (result == DialogResult.OK)
            {
                var fp = Path.GetFullPath(Path.GetDirectoryName(csvViewPath.OutputStream.Name));

                // Only a drive-letter path such as "C:\Data" is remembered as the next dialog
                // folder; a UNC path like "\\server\share" fails fp[1] == ':' and is not stored.
                if (fp.Length > 2 && fp[1] == ':')
                {
                    Context.Settings.SetValue<string>(SettingsRegistry.StoredTextA, fp, false);
                }

                var fileStream = new MessageCollection(selection.File, StringResolver.LookupString(41852), 0);

                // The export runs as a command over a copy of the watch list, using the dialog's
                // stream, suffix and keep-original choices; TypedValues follows the content mode.
                Context.Commands.Execute(new WatchListExporter(Context, fileStream, csvViewPath.OutputStream, WatchedItems.ToList(), csvViewPath.SelectedSuffix, csvViewPath.KeepOriginalChecked, csvViewPath.KeepOriginalOption)
                {
                    TypedValues = csvViewPath.IsContentModeSelected
                });
            }
        }

    }
    #endregion

    #region Private Members

    /// <summary>
    /// Replaces the list contents with the stored items and raises WatchListChanged;
    /// ForceFetchWatchedItems does the same but also clears undo, since ReloadWatchItems discards
    /// edits.
    /// </summary>
    private void FetchWatchedItems()
    {
        var defaults = Context.Settings.GetValue<List<WatchedItem>>(_currentSetting, false);

        WatchedItems.Clear();
        WatchedItems.AddRange(defaults);

        WatchListChanged?.Invoke(this, EventArgs.Empty);
    }

    private void ForceFetchWatchedItems()
    {
        var defaults = Context.Settings.GetValue<List<WatchedItem>>(_currentSetting, false);

        WatchedItems.Clear();
        WatchedItems.AddRange(defaults);

        _view.IsUndoEnabled = false;

        WatchListChanged?.Invoke(this, EventArgs.Empty);
    }

    #endregion
}
