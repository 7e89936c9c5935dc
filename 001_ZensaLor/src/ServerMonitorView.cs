/*
 * Shows one row per monitored listener and, above the rows, the file the messages are written to.
 * The presenter binds its own list of Listener objects here. Each UpdateRows rebuilds every row
 * from that list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZensaLor.Properties;

/// <summary>
/// The running listeners: where each listens, its state, its open connections and the messages it received.
/// </summary>
internal sealed class ServerMonitorView : DockableView
{
    private readonly ListView _list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
    private readonly Label _file = new Label { Dock = DockStyle.Top, AutoEllipsis = true, Height = 20, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
    /// <summary>
    /// Empty until Bind, so an early UpdateRows shows no rows.
    /// </summary>
    private IList<ServerMonitorPresenter.Listener> _model = new List<ServerMonitorPresenter.Listener>();

    public ServerMonitorView(AppContext context) : base(context, context.DockArea)
    {
        Text = "HL7 Server";
        TabIcon = Resources.Inbox_16x16;
        ShowHint = DockState.DockBottom;
        _list.Columns.Add("Listener", 180);
        _list.Columns.Add("State", 160);
        _list.Columns.Add("Connections", 90);
        _list.Columns.Add("Messages", 90);
        // The label is added last, so it docks at the top first and the filling list takes the
        // rest.
        Controls.Add(_list);
        Controls.Add(_file);
    }

    /// <summary>Sets the file the received messages are written to.</summary>
    public string FilePath
    {
        set { _file.Text = "Messages received go to " + value; }
    }

    public void Bind(IList<ServerMonitorPresenter.Listener> model)
    {
        // Stores the presenter's list itself, so later changes to it show at the next UpdateRows.
        _model = model;
        UpdateRows();
    }

    public void UpdateRows()
    {
        // Every row is rebuilt on each call, in the order of the four columns.
        _list.Items.Clear();
        foreach (var listener in _model)
        {
            _list.Items.Add(new ListViewItem(new[] { listener.EndPoint.ToString(), listener.State, listener.Connections.ToString(), listener.Messages.ToString() }));
        }
    }
}
