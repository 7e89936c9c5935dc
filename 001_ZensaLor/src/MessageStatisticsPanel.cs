using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;

using ZensaLor;
using ZensaLor.Core;
using ZensaLor.Profile;

/// <summary>
/// Dockable panel showing the message statistics of the message collections.
/// </summary>
internal sealed class MessageStatisticsPanel : HideOnCloseDockContent
{
	#region Nested Types
	/// <summary>
	/// Holds the statistics view of one message collection and its data.
	/// </summary>
	internal class StatisticsEntry
	{
		private MessageStatisticsView m_view;

		private MessageCollection m_messages;

		/// <summary>
		/// Gets or sets the message collection.
		/// </summary>
		///
		/// <value>
		/// The message collection.
		/// </value>
		public MessageCollection Messages
		{
			get { return m_messages; }
			set { m_messages = value; }
		}

		private readonly List<MessageStatisticsItem> m_statistics;

		/// <summary>
		/// Gets the calculated statistics.
		/// </summary>
		///
		/// <value>
		/// The statistics.
		/// </value>
		public List<MessageStatisticsItem> Statistics
		{
			get { return m_statistics; }
		}

		private bool m_isPending;

		/// <summary>
		/// Gets or sets a value indicating whether a calculation is running.
		/// </summary>
		///
		/// <value>
		/// True if a calculation is running, false if not.
		/// </value>
		public bool IsPending
		{
			get { return m_isPending; }
			set { m_isPending = value; }
		}

		private int m_sourceIndex;

		/// <summary>
		/// Gets or sets the row limit passed to the calculation.
		/// </summary>
		///
		/// <value>
		/// The row limit.
		/// </value>
		public int SourceIndex
		{
			get { return m_sourceIndex; }
			set { m_sourceIndex = value; }
		}

		private bool m_isLoading;

		/// <summary>
		/// Gets or sets a value indicating whether the statistics have been requested.
		/// </summary>
		///
		/// <value>
		/// True if the statistics have been requested, false if not.
		/// </value>
		public bool IsLoading
		{
			get { return m_isLoading; }
			set { m_isLoading = value; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="StatisticsEntry" /> class.
		/// </summary>
		public StatisticsEntry()
		{
			m_statistics = new List<MessageStatisticsItem>();
		}

		/// <summary>
		/// Gets or sets the statistics view.
		/// </summary>
		///
		/// <value>
		/// The statistics view.
		/// </value>
		public MessageStatisticsView View
		{
			get { return m_view; }
			set
			{
				m_view = value;
				m_view.Statistics = this;
			}
		}
	}
	#endregion

	/// <summary>
	/// The view model of this panel.
	/// </summary>
	private readonly StatisticsViewModel m_viewModel;

	/// <summary>
	/// The list of current statistics views and their data.
	/// </summary>
	private readonly List<StatisticsEntry> m_providers;

	/// <summary>
	/// The maximum number of rows used for the statistics.
	/// </summary>
	private int m_itemLimit;

	/// <summary>
	/// The components required for engine functioning.
	/// </summary>
	private IContainer components;

	/// <summary>
	/// Initializes a new instance of the <see cref="MessageStatisticsPanel" /> class.
	/// </summary>
	///
	/// <param name="context">The application context.</param>
	/// <param name="panel">The panel.</param>
	public MessageStatisticsPanel(AppContext context, DockPanel panel)
		: base(context, panel)
	{
		InitializeComponent();
		Text = "Profiler";
		TabIcon = ZensaLor.Properties.Resources.Table_16x16;

		m_providers = new List<StatisticsEntry>();
		m_viewModel = new StatisticsViewModel(this);

		context.EventBroker.Register<CollectionArgs>(ModelEventKeys.CollectionAddedKey, OnCollectionSelected, HandlerType.UserInterfaceAsync, this);
		context.EventBroker.Register<CollectionArgs>(ModelEventKeys.CollectionRemovedKey, OnCollectionRemoved, HandlerType.UserInterface, this);
		context.EventBroker.Register<CollectionArgs>(ModelEventKeys.CollectionSelectedKey, OnCollectionSelected, HandlerType.UserInterfaceAsync, this);

		//Get the stored row limit
		m_itemLimit = Workspace.Settings.GetValue<int>(SettingsRegistry.MaxRows, false);
	}

	/// <summary>
	/// The view model of this panel.
	/// </summary>
	/// 
	/// <value>
	/// The view model.
	/// </value>
	public override ConfigurableBase Host
	{
		get { return m_viewModel; }
	}

	/// <summary>
	/// Fires the <see cref="Control.Enter" /> event.
	/// </summary>
	///
	/// <param name="e">An <see cref="EventArgs" /> that contains the event data.</param>
	protected override void OnEnter(EventArgs e)
	{
		RecalculateMessageStatistics(null, false);
		base.OnEnter(e);
	}

	/// <summary>
	/// Calculates the statistics of the current collection when the panel comes into view (its tab is chosen).
	/// </summary>
	protected override void OnVisibleChanged(EventArgs e)
	{
		base.OnVisibleChanged(e);
		if (Visible && m_providers != null)
			RecalculateMessageStatistics(null, false);
	}

	private void RecalculateMessageStatistics(MessageCollection messages, bool setDirty)
	{
		//Don't do this if this window isn't being displayed.
		if (!Visible && !setDirty)
			return;

		//Get the current collection if not passed in
		if (messages == null)
			messages = Workspace.EventBroker.GetValue<PathLookupArgs>(TaskEventKeys.PathResolvedKey, this).Messages;
		if (messages == null)
			return;

		//Get or create the view for this collection
		StatisticsEntry entry = GetOrCreateEntry(messages);

		//Prevent from doing this twice ...e.g. on activation, too.
		lock (entry)
		{
			if (entry.IsPending || entry.IsLoading || entry.Statistics.Count > 0)
				return;

			//Notify that I'm working so we don't do this twice
			entry.IsPending = true;
			entry.IsLoading = true;
			entry.SourceIndex = entry.View.ItemLimit;

			//Continue on a thread pool thread
			Task.Run(() => BackgroundThreadStart(entry));
		}
	}

	/// <summary>
	/// Recalculates the statistics of a view with its new row limit.
	/// </summary>
	///
	/// <param name="sender">The view asking for the refresh.</param>
	/// <param name="e">The event data.</param>
	private void OnRefreshRequested(object sender, EventArgs e)
	{
		MessageStatisticsView view = (MessageStatisticsView)sender;

		if (view.ItemLimit == -1)
		{
			MessageDialog.Show(this, StringResolver.LookupString(55874), StringResolver.LookupString(55830), MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
			return;
		}

		if (m_itemLimit != view.ItemLimit)
		{
			m_itemLimit = view.ItemLimit;
			Workspace.Settings.SetValue<int>(SettingsRegistry.MaxRows, m_itemLimit, false);
		}

		lock (m_providers)
		{
			if (view.Statistics.IsPending)
				return;

			//Notify that I'm working so we don't do this twice
			view.Statistics.IsPending = true;
			view.Statistics.SourceIndex = view.ItemLimit;

			//Continue on a thread pool thread
			Task.Run(() => BackgroundThreadStart(view.Statistics));
		}
	}

	/// <summary>
	/// Gets the entry of a message collection, creating it and its view if needed.
	/// </summary>
	///
	/// <param name="messages">The message collection.</param>
	///
	/// <returns>The entry of the collection.</returns>
	private StatisticsEntry GetOrCreateEntry(MessageCollection messages)
	{
		StatisticsEntry entry = m_providers.FirstOrDefault(m => m.Messages == messages);
		if (entry == null)
		{
			MessageStatisticsView view = new MessageStatisticsView
			{
				Dock = DockStyle.Fill,
				ItemLimit = m_itemLimit,
				host = Workspace,
				Messages = messages
			};
			entry = new StatisticsEntry { View = view, Messages = messages };
			m_providers.Add(entry);

			view.RefreshRequested += OnRefreshRequested;
		}
		return entry;
	}

	/// <summary>
	/// Performs the work in background thread.
	/// </summary>
	private void BackgroundThreadStart(StatisticsEntry entry)
	{
		//Work in backgroundthread...nothing on the UI here...
		List<MessageStatisticsItem> statistics = HL7MessageStatistics.Calculate(
			ReportProgress,
			entry.Messages,
			entry.SourceIndex,
			HL7DocumentationProviderFactory.DocumentProvider(entry.Messages));
		lock (entry)
		{
			entry.Statistics.Clear();
			entry.Statistics.AddRange(statistics);
			entry.IsPending = false;
		}
		ControlExtensions.InvokeDelegate(this, new Action<StatisticsEntry>(DataComplete), new object[] { entry });
	}

	/// <summary>
	/// Shows the calculated statistics in the view.
	/// </summary>
	///
	/// <param name="e">The entry whose statistics are complete.</param>
	private void DataComplete(StatisticsEntry e)
	{
		Workspace.ReportStatus(StatusEventArgs.End);
		e.View.DataComplete();
	}

	/// <summary>
	/// Shows the view of the selected message collection and starts its calculation.
	/// </summary>
	///
	/// <param name="sender">The Handler of the event.</param>
	/// <param name="e">Messages to use for update.</param>
	private void OnCollectionSelected(object sender, CollectionArgs e)
	{
		try
		{
			lock (m_providers)
			{
				SuspendLayout();

				StatisticsEntry entry = GetOrCreateEntry(e.Messages);
				entry.View.Visible = true;
				m_providers.ForEach(m =>
				{
					if (entry.View != m.View)
						m.View.Visible = false;
				});
				entry.View.Dock = DockStyle.Fill;
				Controls.Clear();
				Controls.Add(entry.View);

				//start the data load.
				RecalculateMessageStatistics(entry.Messages, false);
			}
		}
		finally
		{
			//Resume layout
			ResumeLayout();
		}
	}

	/// <summary>
	/// Removes the view of a message collection that has been removed.
	/// </summary>
	///
	/// <param name="sender">The Handler of the event.</param>
	/// <param name="e">The removed messages.</param>
	private void OnCollectionRemoved(object sender, CollectionArgs e)
	{
		lock (m_providers)
		{
			StatisticsEntry entry = GetOrCreateEntry(e.Messages);
			m_providers.Remove(entry);

			using (MessageStatisticsView view = entry.View)
			{
				view.RefreshRequested -= OnRefreshRequested;
				Controls.Remove(view);
				entry.Statistics.Clear();
				entry.Statistics.Capacity = 0;
			}
		}
	}

	#region Events
	protected override void Dispose(bool disposing)
	{
		if (disposing)
			if (components != null)
				components.Dispose();
		base.Dispose(disposing);
	}
	#endregion
	#region Component Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.SuspendLayout();
		// 
		// SQLDataBrowser
		//
		this.AutoHidePortion = 0.4;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(839, 329);
		this.CloseButton = false;
		this.CloseButtonVisible = false;
		this.DockAreas = DockAreas.Float | DockAreas.DockBottom;
		this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.Name = "SQLDataBrowser";
		this.ShowHint = DockState.DockBottom;
		this.ResumeLayout(false);

	}
	#endregion

	private void ReportProgress(object sender, StatusEventArgs e)
	{
		Workspace.ReportStatus(e);
	}
}
