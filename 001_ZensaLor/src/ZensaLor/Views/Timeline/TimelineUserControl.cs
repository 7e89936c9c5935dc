/*
 * Plots message traffic over time for one message collection as a swift-plot chart of 5-minute
 * buckets. LoadMessages reads each message's HL7 date/time into a per-message list, and sorts that
 * list on a worker thread when timestamps arrive out of order. RebuildBuckets, reached through
 * ResetRange, then folds the list into bucket records scaled to messages per hour and hands them
 * to the chart through the main form. Left-clicking the chart maps the click back to a bucket and
 * fires a search for that bucket's first message, and SetDateTime moves a labelled marker line.
 * One settings object is loaded once and shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ZensaLor.Common;
using ZensaLor.Common.Controls;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using NLog;

namespace ZensaLor.Views.Timeline
{
	public partial class TimelineUserControl : UserControl
	{
		private static readonly Logger Logger = LogManager.GetLogger(nameof(TimelineUserControl));
		/// <summary>
		/// Chart rows, one per 5-minute bucket in ascending time order. RebuildBuckets clears and
		/// refills this list in place because it is bound as the series data source.
		/// </summary>
		private readonly List<Record> records = new List<Record>(5000);
		/// <summary>
		/// One record per message whose timestamp parsed, holding that message's position in
		/// messageCollection. Once LoadMessages finishes it is sorted by time, which the bucketing
		/// relies on.
		/// </summary>
		private readonly List<Record> records2;
		private readonly MessageCollection messageCollection;
		/// <summary>
		/// Messages whose date/time field was found but could not be parsed; they get no record.
		/// </summary>
		private readonly List<IMessage> invalidMessages = new List<IMessage>();
		private readonly AppContext parent;
		private readonly ConstantLine NowConstantLine;
		/// <summary>
		/// While buckets are built, this is the bucket being filled. Afterwards it is the last
		/// bucket holding messages, which GetDataPoint returns for clicks at or past its start.
		/// </summary>
		private Record _previousPoint;
		/// <summary>
		/// Static, so it is loaded by the first instance and shared by the rest; each instance
		/// subscribes to it and unsubscribes on dispose.
		/// </summary>
		private static TimelineSettings settings;
		private DevExpress.XtraCharts.Native.Chart _chart;
		private TextAnnotation _pointer;
		private PaneAnchorPoint _anchorPoint;
		internal TimelineUserControl() => InitializeComponent();

		/// <summary>
		/// Builds the context menu, binds the auto-size item to the shared settings and configures
		/// the chart. The series stays hidden until the first bucket build supplies data.
		/// </summary>
		internal TimelineUserControl(AppContext f, MessageCollection o) : this()
		{
			parent = f;
			messageCollection = o;
			records2 = new List<Record>(messageCollection.Count);
			Disposed += OnFormDispose;

			if (settings == null)
			{
				settings = parent.SettingsProvider.Load<TimelineSettings>(TimelineSettings.Settings, false);
			}
			// The static settings object holds this handler and so keeps the control reachable
			// until OnFormDispose removes it.
			settings.PropertyChanged += OnSettingsChanged;

			ToolStripMenuItem zoomInMI = new ToolStripMenuItem { Image = Properties.Resources.ZoomIn_16x16, Text = Language.Resources.TimelineControl_ContextMenu_ZoomIn };
			zoomInMI.Click += OnZoomInClicked;
			contextMenuStrip.Items.Add(zoomInMI);

			ToolStripMenuItem zoomOutMI = new ToolStripMenuItem { Image = Properties.Resources.ZoomOut_16x16, Text = Language.Resources.TimelineControl_ContextMenu_ZoomOut };
			zoomOutMI.Click += OnZoomOutClicked;
			contextMenuStrip.Items.Add(zoomOutMI);

			contextMenuStrip.Items.Add(new ToolStripSeparator());
			BindableToolStripMenuItem autoSizeRows = new BindableToolStripMenuItem { Image = Properties.Resources.AutoSizeRows, Text = Language.Resources.TimelineControl_ContextMenu_AutoSizeRows, CheckOnClick = true };
			autoSizeRows.DataBindings.Add(nameof(autoSizeRows.Checked), settings, nameof(TimelineSettings.AutoSizeRows), false, DataSourceUpdateMode.OnPropertyChanged);
			contextMenuStrip.Items.Add(autoSizeRows);

			contextMenuStrip.Items.Add(new ToolStripSeparator());
			// The zoomOutMI variable is reused here for the save-as-image item.
			zoomOutMI = new ToolStripMenuItem { Image = Properties.Resources.ExportToImage_16x16, Text = Language.Resources.TimelineControl_ContextMenu_SaveToImage };
			contextMenuStrip.Items.Add(zoomOutMI);
			zoomOutMI.Click += OnSaveImageClicked;

			ToolStripMenuItem xmlMI = new ToolStripMenuItem { Image = Properties.Resources.ExportToXML_16x16, Text = Language.Resources.TimelineControl_ContextMenu_SaveXmlVisible };
			contextMenuStrip.Items.Add(xmlMI);
			xmlMI.Click += OnSaveXmlClicked;

			xmlMI = new ToolStripMenuItem { Image = Properties.Resources.ExportToXML_16x16, Text = Language.Resources.TimelineControl_ContextMenu_SaveXmlAll };
			contextMenuStrip.Items.Add(xmlMI);
			xmlMI.Click += OnSaveXmlAllClicked;


			_plotter.ContextMenuStrip = contextMenuStrip;
			// The first X-axis constant line serves as the marker that SetPointer moves.
			NowConstantLine = Diagram.AxisX.ConstantLines[0];
			NowConstantLine.Legend.Visibility = DefaultBoolean.False;
			NowConstantLine.Title.Visible = false;

			var recordsSeries = _plotter.Series[0];
			// Each point plots a Record, with X taken from DateTime and Y from MessagesPerHour.
			recordsSeries.CrosshairLabelPattern = "Burn: {V}";
			recordsSeries.ArgumentDataMember = nameof(Record.DateTime);
			recordsSeries.ValueDataMembers.AddRange(nameof(Record.MessagesPerHour));
			recordsSeries.CrosshairEnabled = DefaultBoolean.True;
			recordsSeries.CrosshairHighlightPoints = DefaultBoolean.False;
			recordsSeries.View.Color = Color.DarkGray;

			Diagram.EnableAxisXScrolling = true;
			Diagram.EnableAxisXZooming = true;
			Diagram.EnableAxisYScrolling = true;
			Diagram.EnableAxisYZooming = false;
			Diagram.ScrollingOptions.UseKeyboard = true;
			Diagram.ScrollingOptions.UseMouse = true;

			AxisY.VisualRange.Auto = true;
			AxisY.NumericScaleOptions.AutoGrid = true;
			AxisY.WholeRange.Auto = true;
			AxisX.WholeRange.Auto = true;
			AxisX.DateTimeScaleOptions.AutomaticMeasureUnitsCalculator = new CustomDateTimeMeasureUnitsCalculator();

			_plotter.CacheToMemory = true;
			// Data is not re-read on repaint, so OnSummaryCompleted calls RefreshData after the
			// records are rebuilt in place.
			_plotter.RefreshDataOnRepaint = false;
			_plotter.RuntimeHitTesting = true;
			// Sorting is off because records are already built in ascending time order.
			_plotter.SeriesSorting = SortingMode.None;
			_plotter.SeriesTemplate.SeriesPointsSorting = SortingMode.None;
			_plotter.CrosshairEnabled = DefaultBoolean.True;
			_plotter.CrosshairOptions.HighlightPoints = false;
			_plotter.CrosshairOptions.ShowOnlyInFocusedPane = false;

			_plotter.MouseDown += OnPlotterMouseDown;
			_plotter.Scroll += OnChartScroll;
			_plotter.AxisVisualRangeChanged += OnAxisVisualRangeChanged;

			recordsSeries.Visible = false;
		}

		private void OnSettingsChanged(object sender,PropertyChangedEventArgs e)
		{
			// HasChanges is cleared before saving, so it reflects only edits made after this save.
			if (settings.HasChanges)
			{
				settings.HasChanges = false;
				parent.SettingsProvider.Save(TimelineSettings.Settings, settings, false);
			}
		}

		private void OnFormDispose(object sender, EventArgs e)
		{
			records.Clear();
			// Setting capacity to 0 releases the backing array as well as the items.
			records.Capacity = 0;
			settings.PropertyChanged -= OnSettingsChanged;
		}

		private void OnAxisVisualRangeChanged(object sender, AxisRangeChangedEventArgs e)
		{
			if (!settings.AutoScaleYAxis)
				return;

			if (e.Axis == AxisX)
				AutoScaleAxisY();
		}

		/// <summary>
		/// Sets the Y maximum to the largest value inside the visible X range, never below 100. The
		/// loop stops at the first point past the range, which relies on points being in time
		/// order. For example, values 12, 84 and 36 give 100, while 12 and 240 give 240.
		/// </summary>
		private void AutoScaleAxisY()
		{
			DateTime minArg = (DateTime)AxisX.VisualRange.MinValue;
			DateTime maxArg = (DateTime)AxisX.VisualRange.MaxValue;
			double max = 100;

			foreach (SeriesPoint point in Series.Points)
			{
				DateTime arg = point.DateTimeArgument;
				if (arg < minArg)
					continue;
				if (arg > maxArg)
					break;

				double? val = point.GetNumericValue(ValueLevel.Value);
				if (val > max)
					max = val.Value;
			}

			AxisY.VisualRange.MaxValue = max;
		}

		private void OnChartScroll(object sender, ChartScrollEventArgs e)
		{
			if (e.ScrollOrientation != ChartScrollOrientation.Horizontal)
				return;

			var location = _plotter.PointToClient(Control.MousePosition);
			// X follows the mouse but Y is fixed at 100 pixels, so the crosshair tracks the
			// horizontal scroll at any mouse height; it is shown only when that point maps into
			// the diagram.
			location = new Point(location.X, 100);

			DiagramCoordinates dc = Diagram.PointToDiagram(location);
			if (!dc.IsEmpty)
				Diagram.ShowCrosshair(location);
		}

		private void ZoomOut()
		{
			// Zooms around the spot where the context menu opened, converted to chart coordinates;
			// nothing happens when Chart is null.
			Point center = _plotter.PointToClient(contextMenuStrip.Location);
			Chart?.PerformZoomOut(center);
		}

		private void ZoomIn()
		{
			Point center = _plotter.PointToClient(contextMenuStrip.Location);
			Chart?.PerformZoomIn(center);
		}

		#region Drilldown

		/// <summary>
		/// Reads the series' public or non-public Chart property through reflection and caches it.
		/// If the property is absent or of another type, the result stays null and the lookup is
		/// retried on the next access.
		/// </summary>
		private DevExpress.XtraCharts.Native.Chart Chart
		{
			get
			{
				if (_chart == null)
				{
					var chartProperty = Series.GetType().GetProperty("Chart", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					_chart = chartProperty?.GetValue(Series, null) as DevExpress.XtraCharts.Native.Chart;
				}

				return _chart;
			}
		}

		/// <summary>
		/// With withTime true, the per-message list is exported with Count and MessagesPerHour
		/// hidden; with false, the bucket list is exported. Id is hidden in both cases. The
		/// throwaway grid is bound, initialized and populated first so that its columns exist
		/// before they are hidden.
		/// </summary>
		private void ExportData(bool withTime)
		{
			using (var temp = new GridControl())
			using (var tempView = new GridView())
			{
				temp.MainView = tempView;
				temp.BindingContext = new BindingContext();
				temp.DataSource = withTime ? records2 : records;
				temp.ForceInitialize();

				tempView.PopulateColumns();

				DisableColumn(tempView, "Id");

				if (withTime)
				{
					DisableColumn(tempView, "Count");
					DisableColumn(tempView, nameof(Record.MessagesPerHour));
				}

				GridExporter.ExportGridView(tempView, DevExpress.XtraPrinting.ExportTarget.Xlsx, messageCollection.Name);
			}
		}

		private void DisableColumn(GridView tempView, string columnName)
		{
			// A missing column gives null and is skipped; any exception is logged at debug level
			// so the export goes on.
			try
			{
				GridColumn column = tempView.Columns[columnName];
				if (column != null)
					column.Visible = false;
			}
			catch (Exception ex)
			{
				Logger.Debug(string.Format("Unable to disable the '{0}' column.{1}", columnName, ex.GetExceptionChain(false)));
			}
		}

		private void SaveImage()
		{
			// OverwritePrompt is off, so an existing file is replaced without asking.
			SaveFileDialog saveFileDialog = new SaveFileDialog
			{
				ValidateNames = true,
				OverwritePrompt = false,
				Filter = "PNG (*.png)|*.png",
				DefaultExt = ".png",
				AutoUpgradeEnabled = true,
				InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
				AddExtension = true,
			};

			try
			{
				if (saveFileDialog.ShowDialog() != DialogResult.OK)
					return;

				using (Stream stream = saveFileDialog.OpenFile())
				using (ChartControl chartClone = (ChartControl)_plotter.Clone())
				{
					chartClone.Size = new Size(1080, 720);
					chartClone.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Stretch;
					var diagram = (SwiftPlotDiagram)chartClone.Diagram;

					diagram.AxisX.DateTimeScaleOptions.GridSpacing = 1;
					diagram.AxisX.Tickmarks.MinorVisible = true;

					chartClone.ExportToImage(stream, ImageFormat.Png);
				}
			}
			finally
			{
				saveFileDialog?.Dispose();
			}
		}

		#endregion

		protected SwiftPlotDiagram Diagram => _plotter.Diagram as SwiftPlotDiagram;
		protected SwiftPlotDiagramAxisX AxisX => Diagram?.AxisX;
		protected SwiftPlotDiagramAxisY AxisY => Diagram?.AxisY;

		public Series Series => _plotter.Series[0];

		internal void LoadMessages()
		{
			// Runs only once: it returns if records were already loaded or there are no messages.
			if (records2.Any() || messageCollection.Count == 0)
				return;

			StatusEventArgs status = new StatusEventArgs(Language.Resources.Status_SearchTimelineStamps, 0, int.MaxValue);

			try
			{
				HL7Parser parser = new HL7Parser();
				int index = 0;
				int invalidCount = 0;
				int count = messageCollection.Count;
				int previousPercent = 0;
				DateTime lastMin = DateTime.MinValue;

				foreach (IMessage message in messageCollection)
				{
					// Every message is counted, including skipped ones, so MessageIndex stays the
					// message's position in messageCollection.
					int messageIndex = index++;
					parser.SetMessageData(message.Data, 1);
					// Messages with no date/time value are skipped and are not recorded as
					// invalid.
					if (parser.SeekValue(HL7Path.MessageDateTimePath, out string timeStr) != SeekResult.Found)
						continue;

					HL7DateTime time = default;
					if (!HL7DateTime.TryParse(timeStr, out time))
					{
						invalidMessages.Add(message);
						continue;
					}

					DateTime min = time.DateTimeOffset.DateTime;
					// Counts timestamps that are earlier than the previous one; any such drop
					// means the list must be sorted.
					if (min < lastMin)
						invalidCount++;

					lastMin = min;
					records2.Add(new Record(min) { MessageIndex = messageIndex, Count = 1 });

					// Update the progress bar.
					status.PercentComplete = index * 100 / count;
					// Status is raised only when the whole percentage changes. With 200 messages,
					// index 3 gives 1 and index 4 gives 2.
					if (status.PercentComplete != previousPercent)
					{
						previousPercent = status.PercentComplete;
						parent.OnStatusChanged(status);
					}
				}

				if (invalidCount > 0)
				{
					// The sort runs on a worker thread while this thread posts an ordering status
					// every 100 ms, cycling progress from 1 to 99. An exception from the sort is
					// rethrown by Wait.
					Task task = Task.Run(OrderListInternal);
					int progress = 1;
					do
					{
						if (progress > 99)
							progress = 1;

						status.Set(Language.Resources.Status_OrderingMessages, progress++, int.MaxValue);
						parent.OnStatusChanged(status);

					} while (!task.Wait(100));
				}
			}
			finally
			{
				// The end status is sent even when parsing or sorting throws.
				parent.OnStatusChanged(StatusEventArgs.End);
			}
		}

		private void OrderListInternal()
		{
			records2.Sort(x => x.DateTime);
		}

		internal void ResetRange()
		{
			if (records2.Count == 0)
				return;

			// Covers the whole loaded span, from the earliest to the latest record.
			RebuildBuckets(records2.First().DateTime, records2.Last().DateTime);
		}

		/// <summary>
		/// Folds the sorted per-message records into consecutive 5-minute buckets, starting at the
		/// hour of the first record. Empty buckets fill gaps so the series drops to zero there, and
		/// each bucket keeps the index of its first message.
		/// </summary>
		internal void RebuildBuckets(DateTime start, DateTime end)
		{
			if (records2.Count == 0)
				return;

			const int minutes = 5;

			Record firstMessageRecord = records2.First();
			// Truncates to the hour, so 10:37:12.500 becomes 10:00:00.000.
			_previousPoint = new Record(firstMessageRecord.DateTime.AddMinutes(-firstMessageRecord.DateTime.Minute)
													  .AddSeconds(-firstMessageRecord.DateTime.Second)
													  .AddMilliseconds(-firstMessageRecord.DateTime.Millisecond));

			records.Clear();
			records.Add(_previousPoint);
			DateTime target = _previousPoint.DateTime.AddMinutes(minutes);

			foreach (Record item in records2)
			{
				// Adds as many buckets as needed. With the first bucket at 10:00 and a record at
				// 10:37, buckets 10:05 to 10:35 are added, the record is counted in 10:35, and the
				// next boundary becomes 10:40.
				while (item.DateTime >= target)
				{
					_previousPoint = new Record(target);
					records.Add(_previousPoint);
					target = target.AddMinutes(minutes);
				}

				_previousPoint.Count++;
				if (_previousPoint.Count == 1)
					_previousPoint.MessageIndex = item.MessageIndex;
			}

			// A trailing empty bucket at the next boundary closes the series.
			records.Add(new Record(target));

			foreach (Record record in records)
				record.MessagesPerHour = (record.Count * 60) / minutes;

			// Runs OnSummaryCompleted through the main form, because the rebuilt list is bound to
			// the chart.
			ControlExtensions.InvokeActionWait(parent.MainForm, true, OnSummaryCompleted);
		}

		private void OnSummaryCompleted()
		{
			Series series = _plotter.Series[0];
			series.Visible = true;
			// The first build binds the list; later builds refill the same list and need an
			// explicit refresh.
			if (series.DataSource == null)
			{
				series.DataSource = records;
				return;
			}

			_plotter.RefreshData();
		}


		private void OnPlotterMouseDown(object sender, MouseEventArgs e)
		{
			MouseButtons thisMouse = e.Button;
			if (thisMouse != MouseButtons.Left)
				return;

			// Shift with a left click is ignored here.
			if (Keyboard.IsKeyDown(Keys.ShiftKey))
				return;

			ChartHitInfo hitInfo = _plotter.CalcHitInfo(e.Location);
			if (hitInfo == null || records.Count == 0 || !hitInfo.InDiagram)
				return;

			Record found = GetDataPoint(hitInfo.HitPoint);
			// A negative MessageIndex leaves no message to search for.
			if (found == null || found.MessageIndex < 0)
				return;

			parent.EventBroker.Fire(ViewEventKeys.MessageSearchKey, this, new MessageSearchArgs(messageCollection, found.MessageIndex));
		}

		/// <summary>
		/// Maps a click to a bucket. Clicks at or before the first bucket give it, clicks at or
		/// after the last filled bucket give that bucket, and any other click finds its containing
		/// bucket by binary search and then scans forward to the first bucket with messages, or
		/// returns null.
		/// </summary>
		private Record GetDataPoint(Point currentPoint)
		{
			Record first = records.FirstOrDefault();
			if (first == null)
				return null;

			DiagramCoordinates dc = Diagram.PointToDiagram(currentPoint);
			if (dc == null)
				return null;

			if (dc.DateTimeArgument <= first.DateTime)
				return first;

			if (dc.DateTimeArgument >= _previousPoint.DateTime)
				return _previousPoint;


			int index = BinarySearch(records, dc.DateTimeArgument);
			if (index < 0)
				return null;

			for (int i = index; i < records.Count; i++)
			{
				Record r = records[i];
				if (r.Count > 0)
					return r;
			}

			return null;
		}

		private static int BinarySearch(List<Record> list, DateTime value)
		{
			// When there is no exact match, List.BinarySearch returns the complement of the next
			// larger item's index, and one less than that is the containing bucket. With buckets
			// 10:00, 10:05 and 10:10, a time of 10:07 gives ~2 - 1 = 1, the 10:05 bucket.
			int first = list.BinarySearch(new Record(value), new RecordDateTimeComparer());
			// not a bucket's start: the bucket the time falls in
			return first >= 0 ? first : Math.Max(~first - 1, 0);
		}


		internal void SetDateTime(HL7DateTime date) => SetPointer(date.DateTimeOffset.DateTime);

		/// <summary>
		/// Set the 'now pointer' to the given date.
		/// </summary>
		private void SetPointer(DateTime date)
		{
			if (_pointer == null)
				CreatePointer();

			_anchorPoint.AxisXCoordinate.AxisValue = date;
			// The label is anchored at the Y range's maximum at the time of the call, and it does
			// not follow later Y changes.
			_anchorPoint.AxisYCoordinate.AxisValue = (double)AxisY.VisualRange.MaxValue;

			// "G" gives a short date with a long time in the current culture.
			_pointer.Text = date.ToString("G");
			NowConstantLine.AxisValue = date;
		}

		/// <summary>
		/// Builds the marker label once; after that, SetPointer only moves and relabels it.
		/// </summary>
		private void CreatePointer()
		{
			_pointer = ((XYDiagramPaneBase)Diagram.DefaultPane).Annotations.AddTextAnnotation();
			_pointer.Padding.All = 0;
			_pointer.ConnectorStyle = AnnotationConnectorStyle.None;
			_anchorPoint = new PaneAnchorPoint();
			_pointer.AnchorPoint = _anchorPoint;
			_pointer.Border.Visibility = DefaultBoolean.True;
			_pointer.TextAlignment = StringAlignment.Far;
			_pointer.BackColor = Color.AliceBlue;
			_pointer.ShapeKind = ShapeKind.Rectangle;
			_pointer.ShapePosition = new RelativePosition(0.0, 0.0);
		}

		private void OnZoomInClicked(object sender, EventArgs e)
		{
			ZoomIn();
		}

		private void OnZoomOutClicked(object sender, EventArgs e)
		{
			ZoomOut();
		}

		private void OnSaveImageClicked(object sender, EventArgs e)
		{
			SaveImage();
		}

		private void OnSaveXmlClicked(object sender, EventArgs e)
		{
			ExportData(false);
		}

		private void OnSaveXmlAllClicked(object sender, EventArgs e)
		{
			// True selects the per-message list instead of the buckets.
			ExportData(true);
		}
	}
}
