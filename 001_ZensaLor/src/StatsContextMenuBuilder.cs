/*
 * Adds statistics entries to a context menu for an HL7 path, and removes them again.
 * AddStatsMenuItems fills in missing path parts and appends five items. Each item's click
 * publishes a path event through the context's event publisher. Every item is tagged with its
 * builder so that RemoveStatsMenuItems can find it.
 */
using System.Linq;
using System.Windows.Forms;

using Appccelerate.EventBroker;

using ZensaLor.Core.Hl7;
using ZensaLor.Core;
using ZensaLor.Properties;

internal sealed class StatsContextMenuBuilder
{
    readonly AppContext _context;
    public StatsContextMenuBuilder( AppContext context )
    {
        _context = context;
    }

    public void RemoveStatsMenuItems( ContextMenuStrip statistics )
    {
        // ToList takes a snapshot first, because removing from Items while enumerating it would
        // break the loop. Items tagged by any builder are removed, not only this one's.
        foreach ( var toolStripItem in statistics.Items.Cast<ToolStripItem>()
                                             .Where( item => item.Tag is StatsContextMenuBuilder ).ToList() )
        {
            statistics.Items.Remove( toolStripItem );
        }
    }

    public void AddStatsMenuItems( ContextMenuStrip menu, HL7Path path )
    {
        var statsPath = path;
        // A component or subcomponent of 0 is raised to 1, so the published path always names a
        // subcomponent. For example, component 0 and subcomponent 0 become 1 and 1.
        if ( statsPath.Subcomponent == 0 )
        {
            statsPath.Subcomponent = 1;
        }
        if ( statsPath.Component == 0 )
        {
            statsPath.Component = 1;
        }
        // These paths only feed the labels. For example, component 2 and subcomponent 3 give
        // componentPath with subcomponent 0, repeatPath with both set to 0, and fieldPath with the
        // repeat also 0.
        var componentPath = new HL7Path(statsPath.Segment, statsPath.SegmentRepeat, statsPath.Field, statsPath.Repeat, statsPath.Component, 0);
        var repeatPath = new HL7Path(statsPath.Segment, statsPath.SegmentRepeat, statsPath.Field, statsPath.Repeat, 0, 0);
        var fieldPath = new HL7Path(statsPath.Segment, statsPath.SegmentRepeat, statsPath.Field, 0, 0, 0);

        // Every lambda captures the same statsPath, so only ChangeKind tells subscribers which
        // level was picked.
        ToolStripMenuItem item = new ToolStripMenuItem( string.Format( StringRes.Subcomponent_Label, statsPath ), Resources.SubcomponentStats, ( s, ev ) => _context.EventPublisher.Publish( AppEventKeys.PathChangeEvent, this, new PathChangeEventArgs( statsPath, PathChangeEventArgs.ChangeKind.Subcomponent ) ) ) {
            // Without this tag, RemoveStatsMenuItems would leave the item on the menu.
            Tag = this,
            ShortcutKeys = Keys.Control | Keys.Alt | Keys.Space,
            ShowShortcutKeys = true
        };
        menu.Items.Add( item );

        item = new ToolStripMenuItem(string.Format(StringRes.Component_Label, componentPath), Resources.ComponentStats, (s, ev) => _context.EventPublisher.Publish(AppEventKeys.PathChangeEvent, this, new PathChangeEventArgs(statsPath, PathChangeEventArgs.ChangeKind.Component))) {
            Tag = this,
            ShortcutKeys = Keys.Control | Keys.Space,
            ShowShortcutKeys = true
        };
        menu.Items.Add(item);
        
        item = new ToolStripMenuItem(string.Format(StringRes.Repeat_Label, repeatPath), Resources.RepeatStats, (s, ev) => _context.EventPublisher.Publish(AppEventKeys.PathChangeEvent, this, new PathChangeEventArgs(statsPath, PathChangeEventArgs.ChangeKind.Repeat))) {
            Tag = this,
            ShortcutKeys = Keys.Space | Keys.Control | Keys.Shift,
            ShowShortcutKeys = true
        };
        menu.Items.Add(item);
        
        item = new ToolStripMenuItem(string.Format(StringRes.Field_Label, fieldPath), Resources.FieldStats, (s, ev) => _context.EventPublisher.Publish(AppEventKeys.PathChangeEvent, this, new PathChangeEventArgs(statsPath, PathChangeEventArgs.ChangeKind.Field))) {
            Tag = this,
            ShortcutKeys = Keys.None,
            ShowShortcutKeys = true
        };
        menu.Items.Add(item);

        // The advanced entry uses a different event key, and its arguments carry the path without
        // a ChangeKind.
        item = new ToolStripMenuItem(StringRes.Advanced_Label, Resources.AdvancedStats, (s, ev) => _context.EventPublisher.Publish(AppEventKeys.PathMessageEvent, this, new PathMessageEventArgs(statsPath))) {
            Tag = this,
            ShortcutKeys = Keys.Control | Keys.Shift | Keys.A,
            ShowShortcutKeys = true
        };
        menu.Items.Add(item);
    }
}
