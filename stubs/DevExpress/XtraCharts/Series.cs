// Stand-in for DevExpress (DevExpress.XtraCharts series, points, views, constant lines and annotations), written from the
// project's callers: a series reads its points from a data source by member names; the chart control draws them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum ScaleType
	{
		Auto,
		DateTime
	}

	public enum SortingMode
	{
		None
	}

	public enum ValueLevel
	{
		Value
	}

	public enum ConstantLineTitleAlignment
	{
		Near,
		Far
	}

	public enum AnnotationConnectorStyle
	{
		None
	}

	public enum ShapeKind
	{
		Rectangle
	}

	public class LineStyle
	{
		public int Thickness { get; set; } = 1;
	}

	public class SeriesViewBase
	{
		/// <summary>The colour of the series; empty takes the chart's palette colour.</summary>
		public Color Color { get; set; }
	}

	/// <summary>A line through the points, drawn fast.</summary>
	public class SwiftPlotSeriesView : SeriesViewBase, ISupportInitialize
	{
		public LineStyle LineStyle { get; } = new LineStyle();

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class SeriesBase
	{
		public ScaleType ArgumentScaleType { get; set; }

		public SortingMode SeriesPointsSorting { get; set; }

		public SeriesViewBase View { get; set; } = new SwiftPlotSeriesView();

		public bool Visible { get; set; } = true;
	}

	public class Series : SeriesBase, ISupportInitialize
	{
		object dataSource;

		public string Name { get; set; }

		/// <summary>The member of each data item that gives a point's argument (a DateTime or a number).</summary>
		public string ArgumentDataMember { get; set; }

		/// <summary>The member of each data item that gives a point's value (the first is used).</summary>
		public ValueDataMemberCollection ValueDataMembers { get; } = new ValueDataMemberCollection();

		public object DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
				Bind();
				Owner?.Invalidate();
			}
		}

		public List<SeriesPoint> Points { get; } = new List<SeriesPoint>();

		public DefaultBoolean CrosshairEnabled { get; set; }

		public DefaultBoolean CrosshairHighlightPoints { get; set; }

		public DefaultBoolean CrosshairLabelVisibility { get; set; }

		/// <summary>The crosshair's text for a point: {V} is its value, {A} its argument, {S} the series name.</summary>
		public string CrosshairLabelPattern { get; set; }

		public DefaultBoolean ToolTipEnabled { get; set; }

		/// <summary>The chart control that shows the series (the first it was added to).</summary>
		internal ChartControl Owner { get; set; }

		/// <summary>The chart's zoom commands; the program finds this property by reflection.</summary>
		internal Native.Chart Chart
		{
			get { return Owner?.Chart; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>Reads the points from the data source again.</summary>
		internal void Bind()
		{
			Points.Clear();
			var items = ListBindingHelper.GetList(dataSource) as IEnumerable;
			if (items == null || string.IsNullOrEmpty(ArgumentDataMember) || ValueDataMembers.Count == 0)
				return;
			PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(dataSource);
			PropertyDescriptor argument = properties.Find(ArgumentDataMember, true);
			PropertyDescriptor value = properties.Find(ValueDataMembers[0], true);
			foreach (object item in items)
				Points.Add(new SeriesPoint(argument.GetValue(item), Convert.ToDouble(value.GetValue(item))));
		}
	}

	public class ValueDataMemberCollection : List<string>
	{
		public void AddRange(params string[] members)
		{
			base.AddRange(members);
		}
	}

	public class SeriesCollection : Collection<Series>
	{
		readonly ChartControl owner;

		internal SeriesCollection(ChartControl owner)
		{
			this.owner = owner;
		}

		protected override void InsertItem(int index, Series item)
		{
			if (item.Owner == null)
				item.Owner = owner;
			base.InsertItem(index, item);
			owner.Invalidate();
		}
	}

	public class SeriesPoint
	{
		readonly double value;

		internal SeriesPoint(object argument, double value)
		{
			Argument = argument;
			this.value = value;
		}

		public DateTime DateTimeArgument
		{
			get { return Argument is DateTime ? (DateTime)Argument : DateTime.MinValue; }
		}

		internal object Argument { get; }

		/// <summary>The argument on the axis: milliseconds for a date, else the number itself.</summary>
		internal double X
		{
			get { return SwiftPlotDiagramAxis.ToNumber(Argument); }
		}

		public double GetNumericValue(ValueLevel valueLevel)
		{
			return value;
		}
	}

	public class ConstantLineTitle
	{
		public ConstantLineTitleAlignment Alignment { get; set; }

		public bool ShowBelowLine { get; set; }

		public bool Visible { get; set; } = true;
	}

	public class LegendOptions
	{
		public DefaultBoolean Visibility { get; set; }
	}

	/// <summary>A line across the diagram at one argument, titled with its name.</summary>
	public class ConstantLine
	{
		public string Name { get; set; }

		public object AxisValue { get; set; }

		public string AxisValueSerializable
		{
			get { return Convert.ToString(AxisValue); }
			set { AxisValue = value; }
		}

		public Color Color { get; set; } = Color.Black;

		public LineStyle LineStyle { get; } = new LineStyle();

		public ConstantLineTitle Title { get; } = new ConstantLineTitle();

		public LegendOptions Legend { get; } = new LegendOptions();

		public string LegendName { get; set; }

		public bool ShowInLegend { get; set; }
	}

	public class AxisCoordinate
	{
		public object AxisValue { get; set; }
	}

	/// <summary>A point of the pane given by an argument and a value.</summary>
	public class PaneAnchorPoint
	{
		public AxisCoordinate AxisXCoordinate { get; } = new AxisCoordinate();

		public AxisCoordinate AxisYCoordinate { get; } = new AxisCoordinate();
	}

	/// <summary>Where an annotation stands from its anchor: at an angle (degrees), this many pixels away.</summary>
	public class RelativePosition
	{
		public RelativePosition(double angle, double connectorLength)
		{
			Angle = angle;
			ConnectorLength = connectorLength;
		}

		internal double Angle { get; }

		internal double ConnectorLength { get; }
	}

	public class RectanglePadding
	{
		public int All { get; set; } = 4;
	}

	public class BorderOptions
	{
		public DefaultBoolean Visibility { get; set; }
	}

	public class TextAnnotation
	{
		public string Text { get; set; }

		public PaneAnchorPoint AnchorPoint { get; set; }

		public RelativePosition ShapePosition { get; set; } = new RelativePosition(0, 0);

		public Color BackColor { get; set; } = Color.White;

		public BorderOptions Border { get; } = new BorderOptions();

		public AnnotationConnectorStyle ConnectorStyle { get; set; }

		public RectanglePadding Padding { get; } = new RectanglePadding();

		public ShapeKind ShapeKind { get; set; }

		public StringAlignment TextAlignment { get; set; }
	}

	public class AnnotationCollection : Collection<TextAnnotation>
	{
		public TextAnnotation AddTextAnnotation()
		{
			var annotation = new TextAnnotation();
			Add(annotation);
			return annotation;
		}
	}
}
