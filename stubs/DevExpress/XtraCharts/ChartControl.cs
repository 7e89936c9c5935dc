// Stand-in for DevExpress (DevExpress.XtraCharts.ChartControl), written from the project's callers: draws its series on
// its diagram with GDI+ (grid, interlacing, date and number labels, constant lines, annotations, crosshair, legend),
// zooms with the mouse wheel, scrolls by dragging or with the arrow keys, and exports a picture.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts.Printing;

namespace DevExpress.XtraCharts.Printing
{
	public enum PrintSizeMode
	{
		None,
		Stretch
	}
}

namespace DevExpress.XtraCharts.Native
{
	/// <summary>The zoom commands of a chart control.</summary>
	public class Chart
	{
		readonly ChartControl control;

		internal Chart(ChartControl control)
		{
			this.control = control;
		}

		/// <summary>Halves the visible arguments about the point (in the control).</summary>
		public void PerformZoomIn(Point center)
		{
			control.Zoom(center.X, 0.5);
		}

		public void PerformZoomOut(Point center)
		{
			control.Zoom(center.X, 2);
		}
	}
}

namespace DevExpress.XtraCharts
{
	public enum ChartScrollOrientation
	{
		Horizontal,
		Vertical
	}

	public class AxisRangeChangedEventArgs : EventArgs
	{
		internal AxisRangeChangedEventArgs(SwiftPlotDiagramAxis axis)
		{
			Axis = axis;
		}

		public SwiftPlotDiagramAxis Axis { get; }
	}

	public class ChartScrollEventArgs : EventArgs
	{
		internal ChartScrollEventArgs(ChartScrollOrientation scrollOrientation)
		{
			ScrollOrientation = scrollOrientation;
		}

		public ChartScrollOrientation ScrollOrientation { get; }
	}

	public class ChartHitInfo
	{
		public Point HitPoint { get; internal set; }

		public bool InDiagram { get; internal set; }
	}

	public class CrosshairOptions
	{
		public bool HighlightPoints { get; set; } = true;

		/// <summary>
		/// Never read in this stub: the crosshair draws one label box per series and no group
		/// header.
		/// </summary>
		public bool ShowGroupHeaders { get; set; } = true;

		/// <summary>
		/// Never read in this stub, which has a single pane.
		/// </summary>
		public bool ShowOnlyInFocusedPane { get; set; } = true;
	}

	/// <summary>The text shown while no series has points.</summary>
	public class EmptyChartText
	{
		public string Text { get; set; } = "";

		public Font Font { get; set; } = new Font("Tahoma", 12);

		/// <summary>
		/// Never read in this stub: the empty text is drawn with whatever smoothing the Graphics
		/// already has.
		/// </summary>
		public DefaultBoolean EnableAntialiasing { get; set; }
	}

	public class Legend
	{
		public string Name { get; set; }

		public DefaultBoolean Visibility { get; set; }
	}

	public class ChartOptionsPrint
	{
		/// <summary>
		/// Never read in this stub, which has no printing.
		/// </summary>
		public PrintSizeMode SizeMode { get; set; }
	}

	public class ChartControl : Control, ISupportInitialize
	{
		static readonly Color[] Palette =
		{
			Color.FromArgb(68, 114, 196), Color.FromArgb(237, 125, 49), Color.FromArgb(112, 173, 71), Color.FromArgb(255, 192, 0), Color.FromArgb(91, 155, 213)
		};

		static readonly double[] DateSteps = new double[]
		{
			1, 2, 5, 10, 15, 30, 60, 120, 300, 600, 900, 1800, 3600, 7200, 10800, 21600, 43200, 86400, 172800, 604800, 1209600, 2592000, 7776000, 31536000
		}.Select(s => s * 1000).ToArray();

		Diagram diagram;
		Rectangle plot;
		Point? crosshair;
		Point? dragged;

		public ChartControl()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			BackColor = Color.White;
			Chart = new Native.Chart(this);
			Series = new SeriesCollection(this);
			Diagram = new SwiftPlotDiagram();
		}

		public event EventHandler<AxisRangeChangedEventArgs> AxisVisualRangeChanged;

		public event EventHandler<ChartScrollEventArgs> Scroll;

		public Diagram Diagram
		{
			get { return diagram; }
			set
			{
				diagram = value;
				if (value != null)
					value.Owner = this;
				Invalidate();
			}
		}

		public SeriesCollection Series { get; }

		public Series[] SeriesSerializable
		{
			get { return Series.ToArray(); }
			set
			{
				Series.Clear();
				foreach (Series series in value)
					Series.Add(series);
			}
		}

		/// <summary>The settings of series made from a chart data source; the program binds its series itself.</summary>
		public SeriesBase SeriesTemplate { get; } = new SeriesBase();

		/// <summary>
		/// Never read in this stub, so no series are made from a data source. In DevExpress, the
		/// chart creates a series for each value of this member.
		/// </summary>
		public string SeriesDataMember { get; set; }

		public SortingMode SeriesSorting { get; set; }

		/// <summary>
		/// Stored but never read in this stub: series get their colours from the fixed five-colour
		/// Palette by their index, unlike DevExpress, which chooses the palette by this name.
		/// </summary>
		public string PaletteName { get; set; }

		public DefaultBoolean CrosshairEnabled { get; set; }

		public CrosshairOptions CrosshairOptions { get; } = new CrosshairOptions();

		public EmptyChartText EmptyChartText { get; } = new EmptyChartText();

		public Legend Legend { get; } = new Legend();

		public ChartOptionsPrint OptionsPrint { get; } = new ChartOptionsPrint();

		/// <summary>
		/// Never read in this stub, unlike DevExpress, which keeps a cached picture of the chart
		/// when this is set.
		/// </summary>
		public bool CacheToMemory { get; set; }

		/// <summary>
		/// Never read in this stub: OnPaint does not rebind series, so the points change only
		/// through RefreshData. DevExpress reloads data on repaint while this is true.
		/// </summary>
		public bool RefreshDataOnRepaint { get; set; } = true;

		public bool RuntimeHitTesting { get; set; }

		/// <summary>The chart binds no control properties; the designer clears this.</summary>
		public new ControlBindingsCollection DataBindings { get; set; }

		internal Native.Chart Chart { get; }

		SwiftPlotDiagram Xy
		{
			get { return diagram as SwiftPlotDiagram; }
		}

		/// <summary>
		/// Empty in this stub, so properties set between BeginInit and EndInit take effect at once,
		/// unlike DevExpress, where the chart holds back its updates until EndInit.
		/// </summary>
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>Reads every series' points from its data source again.</summary>
		public void RefreshData()
		{
			foreach (Series series in Series)
				series.Bind();
			Invalidate();
		}

		/// <summary>
		/// Only HitPoint and InDiagram are filled here. The DevExpress ChartHitInfo also reports
		/// the series, point, axis or legend under the point.
		/// </summary>
		public ChartHitInfo CalcHitInfo(Point point)
		{
			return new ChartHitInfo { HitPoint = point, InDiagram = plot.Contains(point) };
		}

		/// <summary>A chart showing the same series with its own copy of the diagram.</summary>
		public object Clone()
		{
			var clone = new ChartControl { Size = Size, Font = Font, BackColor = BackColor, PaletteName = PaletteName, CrosshairEnabled = DefaultBoolean.False };
			clone.Diagram = Xy?.Copy() ?? diagram;
			foreach (Series series in Series)
				clone.Series.Add(series);
			clone.Legend.Visibility = Legend.Visibility;
			clone.EmptyChartText.Text = EmptyChartText.Text;
			clone.EmptyChartText.Font = EmptyChartText.Font;
			return clone;
		}

		public void ExportToImage(Stream stream, ImageFormat format)
		{
			using (var bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
			{
				using (Graphics graphics = Graphics.FromImage(bitmap))
					Draw(graphics, new Rectangle(Point.Empty, bitmap.Size));
				bitmap.Save(stream, format);
			}
		}

		internal DiagramCoordinates PointToDiagram(Point point)
		{
			SwiftPlotDiagram xy = Xy;
			if (xy == null || !plot.Contains(point))
				return new DiagramCoordinates { IsEmpty = true };
			return new DiagramCoordinates { DateTimeArgument = SwiftPlotDiagramAxis.ToDate(Value(xy.AxisX, point.X)) };
		}

		internal void ShowCrosshair(Point point)
		{
			crosshair = point;
			Invalidate();
		}

		/// <summary>Shows the arguments about the point times the factor as many (less than 1 zooms in).</summary>
		internal void Zoom(int x, double factor)
		{
			SwiftPlotDiagram xy = Xy;
			if (xy == null || plot.Width <= 0)
				return;
			AxisRange visual = xy.AxisX.VisualRange;
			double center = Value(xy.AxisX, Math.Max(plot.Left, Math.Min(plot.Right, x)));
			SetVisual(xy.AxisX, center - (center - visual.Min) * factor, center + (visual.Max - center) * factor);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Draw(e.Graphics, ClientRectangle);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			SwiftPlotDiagram xy = Xy;
			Focus();
			if (e.Button == MouseButtons.Left && xy != null && xy.ScrollingOptions.UseMouse && plot.Contains(e.Location))
				dragged = e.Location;
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			SwiftPlotDiagram xy = Xy;
			if (dragged.HasValue && xy != null)
			{
				if (xy.EnableAxisXScrolling && e.X != dragged.Value.X)
					Shift(xy.AxisX, e.X - dragged.Value.X, ChartScrollOrientation.Horizontal);
				if (xy.EnableAxisYScrolling && e.Y != dragged.Value.Y)
					Shift(xy.AxisY, e.Y - dragged.Value.Y, ChartScrollOrientation.Vertical);
				dragged = e.Location;
			}

			ShowCrosshair(e.Location);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			dragged = null;
			base.OnMouseUp(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			crosshair = null;
			Invalidate();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (Xy != null && Xy.EnableAxisXZooming && plot.Contains(e.Location))
				Zoom(e.X, e.Delta > 0 ? 0.8 : 1.25);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			return keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			SwiftPlotDiagram xy = Xy;
			if (xy == null || !xy.ScrollingOptions.UseKeyboard)
				return;
			if ((e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) && xy.EnableAxisXScrolling)
				Shift(xy.AxisX, (e.KeyCode == Keys.Left ? 1 : -1) * plot.Width / 10, ChartScrollOrientation.Horizontal);
			else if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && xy.EnableAxisYScrolling)
				Shift(xy.AxisY, (e.KeyCode == Keys.Down ? -1 : 1) * plot.Height / 10, ChartScrollOrientation.Vertical);
		}

		static double NiceStep(double span, double count)
		{
			double raw = span / Math.Max(1, count);
			double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
			return new[] { 1, 2, 5, 10 }.Select(m => m * magnitude).First(s => s >= raw);
		}

		static IEnumerable<double> Ticks(double min, double max, double step)
		{
			for (double tick = Math.Ceiling(min / step) * step; tick <= max; tick += step)
				yield return tick;
		}

		double Value(SwiftPlotDiagramAxis axis, float pixel)
		{
			AxisRange range = axis.VisualRange;
			return axis is SwiftPlotDiagramAxisX ? range.Min + (pixel - plot.Left) * (range.Max - range.Min) / plot.Width
				: range.Min + (plot.Bottom - pixel) * (range.Max - range.Min) / plot.Height;
		}

		float Pixel(SwiftPlotDiagramAxis axis, double value)
		{
			AxisRange range = axis.VisualRange;
			double pixel = axis is SwiftPlotDiagramAxisX ? plot.Left + (value - range.Min) * plot.Width / (range.Max - range.Min)
				: plot.Bottom - (value - range.Min) * plot.Height / (range.Max - range.Min);
			return (float)Math.Max(-100000, Math.Min(100000, pixel));
		}

		/// <summary>Moves the visible range of an axis by a distance in pixels, within the whole range.</summary>
		void Shift(SwiftPlotDiagramAxis axis, int pixels, ChartScrollOrientation orientation)
		{
			AxisRange visual = axis.VisualRange;
			double delta = pixels * (visual.Max - visual.Min) / (orientation == ChartScrollOrientation.Horizontal ? -plot.Width : plot.Height);
			SetVisual(axis, visual.Min + delta, visual.Max + delta);
			Scroll?.Invoke(this, new ChartScrollEventArgs(orientation));
		}

		void SetVisual(SwiftPlotDiagramAxis axis, double min, double max)
		{
			AxisRange whole = axis.WholeRange, visual = axis.VisualRange;
			double width = Math.Max(Math.Min(max - min, whole.Max - whole.Min), (whole.Max - whole.Min) / 100000);
			visual.Min = Math.Max(whole.Min, Math.Min(min, whole.Max - width));
			visual.Max = visual.Min + width;
			visual.Auto = width >= whole.Max - whole.Min;
			Invalidate();
			AxisVisualRangeChanged?.Invoke(this, new AxisRangeChangedEventArgs(axis));
		}

		/// <summary>Sets the whole ranges from the points, and the visible ranges where they follow them.</summary>
		void SetRanges(SwiftPlotDiagram xy, List<Series> shown)
		{
			AxisRange wholeX = xy.AxisX.WholeRange, visualX = xy.AxisX.VisualRange, wholeY = xy.AxisY.WholeRange, visualY = xy.AxisY.VisualRange;
			wholeX.IsDate = visualX.IsDate = shown[0].Points[0].Argument is DateTime;
			if (wholeX.Auto)
			{
				wholeX.Min = shown.Min(s => s.Points.Min(p => p.X));
				wholeX.Max = Math.Max(shown.Max(s => s.Points.Max(p => p.X)), wholeX.Min + (wholeX.IsDate ? 60000 : 1));
			}

			if (wholeY.Auto)
			{
				wholeY.Min = Math.Min(0, shown.Min(s => s.Points.Min(p => p.GetNumericValue(ValueLevel.Value))));
				double max = Math.Max(shown.Max(s => s.Points.Max(p => p.GetNumericValue(ValueLevel.Value))), wholeY.Min + 1);
				wholeY.Max = max + (max - wholeY.Min) * 0.05;
			}

			if (visualX.Auto)
			{
				visualX.Min = wholeX.Min;
				visualX.Max = wholeX.Max;
			}

			if (visualY.Auto)
			{
				visualY.Min = wholeY.Min;
				visualY.Max = wholeY.Max;
			}

			if (visualY.Max <= visualY.Min)
				visualY.Max = visualY.Min + 1;
		}

		/// <summary>The distance between grid lines of the argument axis: in a date unit the measure units calculator chooses, about 80 pixels apart.</summary>
		double Step(SwiftPlotDiagram xy, List<Series> shown)
		{
			AxisRange whole = xy.AxisX.WholeRange, visual = xy.AxisX.VisualRange;
			double span = visual.Max - visual.Min;
			double least = span * 80 / Math.Max(1, plot.Width);
			if (!visual.IsDate)
				return NiceStep(span, plot.Width / 80.0);
			DateTimeScaleOptions options = xy.AxisX.DateTimeScaleOptions;
			double unit = 1000;
			if (options.AutomaticMeasureUnitsCalculator != null)
			{
				DateTimeMeasureUnit measure = options.AutomaticMeasureUnitsCalculator.CalculateMeasureUnit(shown, plot.Width, (int)(plot.Width * 60000 / span),
					visual.Min, visual.Max, whole.Min, whole.Max);
				unit = measure == DateTimeMeasureUnit.Hour ? 3600000 : 60000;
			}

			least = Math.Max(least, unit * Math.Max(1, options.GridSpacing));
			double step = DateSteps.FirstOrDefault(s => s >= least && s % unit == 0);
			return step > 0 ? step : Math.Ceiling(least / DateSteps.Last()) * DateSteps.Last();
		}

		string Label(AxisRange range, double value, double step, bool newDay, int lines)
		{
			if (!range.IsDate)
				return value.ToString("G6", CultureInfo.CurrentCulture);
			DateTime date = SwiftPlotDiagramAxis.ToDate(value);
			if (step >= 86400000)
				return date.ToString("yyyy-MM-dd");
			string time = date.ToString(step < 60000 ? "HH:mm:ss" : "HH:mm");
			return lines > 1 && newDay ? time + "\n" + date.ToString("yyyy-MM-dd") : time;
		}

		void Draw(Graphics graphics, Rectangle bounds)
		{
			using (var back = new SolidBrush(BackColor))
				graphics.FillRectangle(back, bounds);
			SwiftPlotDiagram xy = Xy;
			List<Series> shown = Series.Where(s => s.Visible && s.Points.Count > 0).ToList();
			if (xy == null || shown.Count == 0)
			{
				plot = Rectangle.Empty;
				using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
					graphics.DrawString(EmptyChartText.Text, EmptyChartText.Font, Brushes.Gray, bounds, format);
				return;
			}

			SetRanges(xy, shown);
			SwiftPlotDiagramAxis axisX = xy.AxisX, axisY = xy.AxisY;
			int lines = axisX.VisualRange.IsDate ? Math.Max(1, Math.Min(2, axisX.Label.MaxLineCount)) : 1;
			bool titleY = axisY.Title.Visibility != DefaultBoolean.False && !string.IsNullOrEmpty(axisY.Title.Text);
			int legend = Legend.Visibility == DefaultBoolean.True ? shown.Max(s => TextRenderer.MeasureText(s.Name ?? "", Font).Width) + 30 : 0;
			double spanY = axisY.VisualRange.Max - axisY.VisualRange.Min;
			double stepY = NiceStep(spanY, Math.Max(1, bounds.Height - 40) / 40.0);
			int labelWidth = Ticks(axisY.VisualRange.Min, axisY.VisualRange.Max, stepY).Select(v => TextRenderer.MeasureText(Label(axisY.VisualRange, v, stepY, false, 1), Font).Width)
				.DefaultIfEmpty(20).Max();
			plot = Rectangle.FromLTRB(bounds.Left + labelWidth + 10 + (titleY ? Font.Height + 4 : 0), bounds.Top + 10,
				bounds.Right - 12 - legend, bounds.Bottom - lines * Font.Height - 10);
			if (plot.Width < 10 || plot.Height < 10)
				return;
			double stepX = Step(xy, shown);
			List<double> ticksX = Ticks(axisX.VisualRange.Min, axisX.VisualRange.Max, stepX).ToList();

			using (var interlace = new SolidBrush(Color.FromArgb(242, 244, 250)))
			using (var grid = new Pen(Color.FromArgb(215, 215, 215)))
			using (var minor = new Pen(Color.FromArgb(236, 236, 236)))
			{
				if (axisX.Interlaced)
				{
					List<float> edges = new[] { (float)plot.Left }.Concat(ticksX.Select(t => Pixel(axisX, t))).Concat(new[] { (float)plot.Right }).ToList();
					for (int i = 1; i < edges.Count; i += 2)
						graphics.FillRectangle(interlace, edges[i - 1], plot.Top, edges[i] - edges[i - 1], plot.Height);
				}

				foreach (double tick in ticksX)
				{
					float x = Pixel(axisX, tick);
					if (axisX.GridLines.MinorVisible)
						graphics.DrawLine(minor, Pixel(axisX, tick - stepX / 2), plot.Top, Pixel(axisX, tick - stepX / 2), plot.Bottom);
					if (axisX.GridLines.Visible)
						graphics.DrawLine(grid, x, plot.Top, x, plot.Bottom);
					if (axisX.Tickmarks.MinorVisible)
						graphics.DrawLine(Pens.Gray, Pixel(axisX, tick + stepX / 2), plot.Bottom, Pixel(axisX, tick + stepX / 2), plot.Bottom + 2);
					graphics.DrawLine(Pens.Gray, x, plot.Bottom, x, plot.Bottom + 4);
				}

				foreach (double tick in Ticks(axisY.VisualRange.Min, axisY.VisualRange.Max, stepY))
				{
					float y = Pixel(axisY, tick);
					graphics.DrawLine(grid, plot.Left, y, plot.Right, y);
					string text = Label(axisY.VisualRange, tick, stepY, false, 1);
					TextRenderer.DrawText(graphics, text, Font, new Point(plot.Left - 6 - TextRenderer.MeasureText(text, Font).Width, (int)y - Font.Height / 2), ForeColor);
				}
			}

			graphics.DrawRectangle(Pens.Gray, plot);
			DateTime previous = DateTime.MinValue;
			foreach (double tick in ticksX)
			{
				DateTime date = axisX.VisualRange.IsDate ? SwiftPlotDiagramAxis.ToDate(tick) : DateTime.MinValue;
				string text = Label(axisX.VisualRange, tick, stepX, date.Date != previous.Date, lines);
				previous = date;
				Size size = TextRenderer.MeasureText(text, Font);
				TextRenderer.DrawText(graphics, text, Font, new Rectangle((int)Pixel(axisX, tick) - size.Width / 2, plot.Bottom + 5, size.Width, size.Height), ForeColor,
					TextFormatFlags.HorizontalCenter);
			}

			if (titleY)
			{
				GraphicsState state = graphics.Save();
				graphics.TranslateTransform(bounds.Left + 2, plot.Top + plot.Height / 2);
				graphics.RotateTransform(-90);
				using (var format = new StringFormat { Alignment = StringAlignment.Center })
				using (var brush = new SolidBrush(ForeColor))
					graphics.DrawString(axisY.Title.Text, Font, brush, 0, 0, format);
				graphics.Restore(state);
			}

			Region clip = graphics.Clip;
			graphics.SetClip(plot);
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			for (int i = 0; i < shown.Count; i++)
				DrawSeries(graphics, xy, shown[i], SeriesColor(shown[i]));
			DrawConstantLines(graphics, xy);
			DrawAnnotations(graphics, xy);
			DrawCrosshair(graphics, xy, shown);
			graphics.SmoothingMode = SmoothingMode.Default;
			graphics.Clip = clip;
			if (legend > 0)
				DrawLegend(graphics, shown, new Point(plot.Right + 8, plot.Top));
		}

		Color SeriesColor(Series series)
		{
			return series.View?.Color.IsEmpty == false ? series.View.Color : Palette[Math.Max(0, Series.IndexOf(series)) % Palette.Length];
		}

		void DrawSeries(Graphics graphics, SwiftPlotDiagram xy, Series series, Color color)
		{
			AxisRange range = xy.AxisX.VisualRange;
			List<SeriesPoint> points = series.Points;
			var shown = new List<PointF>();
			for (int i = 0; i < points.Count; i++)
			{
				// the points in view and the one on either side, so the line runs to the edges
				if (i + 1 < points.Count && points[i + 1].X < range.Min || i > 0 && points[i - 1].X > range.Max)
					continue;
				shown.Add(new PointF(Pixel(xy.AxisX, points[i].X), Pixel(xy.AxisY, points[i].GetNumericValue(ValueLevel.Value))));
			}

			int thickness = (series.View as SwiftPlotSeriesView)?.LineStyle.Thickness ?? 1;
			using (var pen = new Pen(color, thickness))
			{
				if (shown.Count > 1)
					graphics.DrawLines(pen, shown.ToArray());
				else if (shown.Count == 1)
					graphics.DrawEllipse(pen, shown[0].X - 2, shown[0].Y - 2, 4, 4);
			}
		}

		void DrawConstantLines(Graphics graphics, SwiftPlotDiagram xy)
		{
			AxisRange range = xy.AxisX.VisualRange;
			foreach (ConstantLine line in xy.AxisX.ConstantLines.Where(l => l.AxisValue != null))
			{
				double value = SwiftPlotDiagramAxis.ToNumber(line.AxisValue);
				if (value < range.Min || value > range.Max)
					continue;
				float x = Pixel(xy.AxisX, value);
				using (var pen = new Pen(line.Color, line.LineStyle.Thickness))
					graphics.DrawLine(pen, x, plot.Top, x, plot.Bottom);
				if (!line.Title.Visible || string.IsNullOrEmpty(line.Name))
					continue;
				Size size = TextRenderer.MeasureText(line.Name, Font);
				int y = line.Title.Alignment == ConstantLineTitleAlignment.Far ? plot.Top + 2 : plot.Bottom - size.Height - 2;
				TextRenderer.DrawText(graphics, line.Name, Font, new Point(line.Title.ShowBelowLine ? (int)x - size.Width - 2 : (int)x + 2, y), line.Color);
			}
		}

		void DrawAnnotations(Graphics graphics, SwiftPlotDiagram xy)
		{
			foreach (TextAnnotation annotation in xy.DefaultPane.Annotations)
			{
				var anchor = annotation.AnchorPoint;
				if (anchor?.AxisXCoordinate.AxisValue == null || anchor.AxisYCoordinate.AxisValue == null)
					continue;
				double angle = annotation.ShapePosition.Angle * Math.PI / 180;
				float x = Pixel(xy.AxisX, SwiftPlotDiagramAxis.ToNumber(anchor.AxisXCoordinate.AxisValue)) + (float)(Math.Cos(angle) * annotation.ShapePosition.ConnectorLength);
				float y = Pixel(xy.AxisY, SwiftPlotDiagramAxis.ToNumber(anchor.AxisYCoordinate.AxisValue)) - (float)(Math.Sin(angle) * annotation.ShapePosition.ConnectorLength);
				SizeF size = graphics.MeasureString(annotation.Text ?? "", Font);
				int padding = annotation.Padding.All;
				var box = new RectangleF(0, 0, size.Width + 2 * padding, size.Height + 2 * padding);
				box.X = Math.Max(plot.Left, Math.Min(x, plot.Right - box.Width));
				box.Y = Math.Max(plot.Top, Math.Min(y, plot.Bottom - box.Height));
				using (var brush = new SolidBrush(annotation.BackColor))
					graphics.FillRectangle(brush, box);
				if (annotation.Border.Visibility != DefaultBoolean.False)
					graphics.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width, box.Height);
				using (var format = new StringFormat { Alignment = annotation.TextAlignment, LineAlignment = StringAlignment.Center })
				using (var brush = new SolidBrush(ForeColor))
					graphics.DrawString(annotation.Text ?? "", Font, brush, RectangleF.Inflate(box, -padding, -padding), format);
			}
		}

		/// <summary>A line at the pointer and, per series, its nearest point and the series' label of it.</summary>
		void DrawCrosshair(Graphics graphics, SwiftPlotDiagram xy, List<Series> shown)
		{
			if (!crosshair.HasValue || !plot.Contains(crosshair.Value) || CrosshairEnabled == DefaultBoolean.False)
				return;
			float x = crosshair.Value.X;
			using (var pen = new Pen(Color.FromArgb(160, 80, 80, 80)) { DashStyle = DashStyle.Dash })
				graphics.DrawLine(pen, x, plot.Top, x, plot.Bottom);
			double argument = Value(xy.AxisX, x);
			int top = plot.Top + 6;
			foreach (Series series in shown.Where(s => s.CrosshairEnabled != DefaultBoolean.False))
			{
				SeriesPoint point = series.Points.Aggregate((a, b) => Math.Abs(a.X - argument) <= Math.Abs(b.X - argument) ? a : b);
				double value = point.GetNumericValue(ValueLevel.Value);
				float px = Pixel(xy.AxisX, point.X), py = Pixel(xy.AxisY, value);
				Color color = SeriesColor(series);
				if (CrosshairOptions.HighlightPoints && series.CrosshairHighlightPoints != DefaultBoolean.False)
					using (var brush = new SolidBrush(color))
						graphics.FillEllipse(brush, px - 4, py - 4, 8, 8);
				if (series.CrosshairLabelVisibility == DefaultBoolean.False)
					continue;
				string text = (series.CrosshairLabelPattern ?? "{S}: {V}").Replace("{S}", series.Name).Replace("{V}", value.ToString("G6", CultureInfo.CurrentCulture))
					.Replace("{A}", point.Argument is DateTime ? point.DateTimeArgument.ToString("g") : Convert.ToString(point.Argument));
				Size size = TextRenderer.MeasureText(text, Font);
				var box = new Rectangle(x + size.Width + 14 < plot.Right ? (int)x + 8 : (int)x - size.Width - 14, top, size.Width + 6, size.Height + 4);
				graphics.FillRectangle(Brushes.White, box);
				using (var pen = new Pen(color))
					graphics.DrawRectangle(pen, box);
				TextRenderer.DrawText(graphics, text, Font, new Point(box.X + 3, box.Y + 2), Color.Black);
				top += box.Height + 4;
			}
		}

		void DrawLegend(Graphics graphics, List<Series> shown, Point at)
		{
			foreach (Series series in shown)
			{
				using (var brush = new SolidBrush(SeriesColor(series)))
					graphics.FillRectangle(brush, at.X, at.Y + 3, 12, Font.Height - 6);
				TextRenderer.DrawText(graphics, series.Name ?? "", Font, new Point(at.X + 16, at.Y), ForeColor);
				at.Y += Font.Height + 4;
			}
		}
	}
}
