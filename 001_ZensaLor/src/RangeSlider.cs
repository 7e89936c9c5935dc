/*
 * Clamps a value between Minimum and Maximum and maps it linearly to an x position on a track
 * inset by half a thumb at each end. Mouse positions are mapped back the same way to set the
 * value. Painting, dragging and the key handling all read and write that one clamped value, and
 * every real change repaints and raises PositionChanged. Most look properties are only stored, and
 * the paint code reads just the track and thumb size and colours, the border colour, Flags and
 * ShowFocusRectangle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

internal enum SliderBorderStyle
{
    OverflowLength
}

/// <summary>Which way the thumb points: at the start (left) or the end (right) of a range.</summary>
internal enum SliderFlags
{
    Left,
    Right
}

internal enum SliderAlignment
{
    RegularBar
}

internal enum TickMode
{
    None,
    Round
}

internal enum ValueDisplayMode
{
    Tooltip
}

/// <summary>
/// A horizontal slider whose thumb marks one end of a range (LoadRangeDialog has one for the start and one for the
/// end of a file): drag it, click the track, or use the arrow, page, Home and End keys. The value shows as a tooltip.
/// </summary>
internal sealed class RangeSlider : Control
{
    /// <summary>
    /// Shows the value while the thumb is dragged or clicked; it is disposed together with the
    /// control.
    /// </summary>
    private readonly ToolTip toolTip = new ToolTip();
    private int minimum;
    private int maximum = 100;
    private int value;
    private bool dragging;

    public RangeSlider()
    {
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
    }

    public event EventHandler PositionChanged;

    public int Minimum
    {
        get { return minimum; }
        // Reassigning Value re-clamps it into the new range, which raises PositionChanged if the
        // value had to move.
        set { minimum = value; Value = this.value; Invalidate(); }
    }

    public int Maximum
    {
        get { return maximum; }
        set { maximum = value; Value = this.value; Invalidate(); }
    }

    public int Value
    {
        get { return value; }
        set
        {
            // When Minimum exceeds Maximum the outer Max wins: with min 50, max 20 and value 10,
            // Min gives 10 and Max gives 50.
            int clamped = Math.Max(minimum, Math.Min(maximum, value));
            // An unchanged value returns without repainting or raising the event, so repeated key
            // presses at an end stay quiet.
            if (clamped == this.value)
                return;
            this.value = clamped;
            Invalidate();
            PositionChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public int SmallChange { get; set; } = 1;
    public int LargeChange { get; set; } = 10;
    public SliderFlags Flags { get; set; }
    public Size ThumbSize { get; set; } = new Size(10, 20);
    public int TrackHeight { get; set; } = 5;
    public Color TrackColor { get; set; } = Color.Transparent;
    public Color TrackBorderColor { get; set; } = Color.Black;
    public Color BorderColor { get; set; } = Color.Black;
    public Color TextColor { get; set; } = SystemColors.ControlText;
    public Font ValueFont { get; set; }
    public ValueDisplayMode ValueDisplay { get; set; }
    public bool ShowFocusRectangle { get; set; }

    #region Look options the dialog sets; this slider draws the plain look

    public AnchorStyles BarAnchor { get; set; }
    public float BarHeightRatio { get; set; }
    public SliderBorderStyle SliderBorder { get; set; }
    public Size BarMargin { get; set; }
    public Size BarMinSize { get; set; }
    public Brush BarBrush { get; set; }
    public Image ThumbImage { get; set; }
    public Color ShadowColor { get; set; }
    public Color ThumbShadowColor { get; set; }
    public uint ThumbOffset { get; set; }
    public ContextMenuStrip SliderContextMenu { get; set; }
    public Orientation SliderOrientation { get; set; }
    public bool InvertDirection { get; set; }
    public SliderAlignment Alignment { get; set; }
    public bool SnapToTicks { get; set; }
    public Color TickColor { get; set; }
    public TickStyle SliderTickStyle { get; set; }
    public TickMode TickShape { get; set; }
    public Color TrackLineColor { get; set; }
    public bool UseTrackGradient { get; set; }
    public Color TrackShadowColor { get; set; }

    #endregion

    /// <summary>
    /// The track leaves half a thumb at each side so the thumb's centre stays inside the control;
    /// the floor of 1 keeps MoveTo from dividing by zero.
    /// </summary>
    private int TrackWidth => Math.Max(1, Width - ThumbSize.Width);

    /// <summary>
    /// For example, width 110 and thumb 10 give a track of 100; with range 0 to 1000 and value 250,
    /// x is 5 + 250 × 100 / 1000 = 30. The long keeps the product from overflowing, and the Max
    /// guards an empty range.
    /// </summary>
    private int ThumbX => ThumbSize.Width / 2 + (int)((long)(value - minimum) * TrackWidth / Math.Max(1, maximum - minimum));

    protected override void OnPaint(PaintEventArgs e)
    {
        var g = e.Graphics;
        int middle = Height / 2;
        var track = new Rectangle(ThumbSize.Width / 2, middle - TrackHeight / 2, TrackWidth, TrackHeight);
        using (var fill = new SolidBrush(TrackColor))
            g.FillRectangle(fill, track);
        using (var pen = new Pen(TrackBorderColor))
            g.DrawRectangle(pen, track);

        // The thumb's top and bottom are held inside the control when it is shorter than the
        // thumb.
        int x = ThumbX, half = ThumbSize.Width / 2, top = Math.Max(0, middle - ThumbSize.Height / 2), bottom = Math.Min(Height - 1, middle + ThumbSize.Height / 2);
        int d = Flags == SliderFlags.Left ? -half : half;
        // A five-point thumb: its tip on the middle line at x + d, and a flat back edge at x − d,
        // so a Left thumb points left.
        var thumb = new[] { new Point(x + d, middle), new Point(x, top), new Point(x - d, top), new Point(x - d, bottom), new Point(x, bottom) };
        g.FillPolygon(Focused ? SystemBrushes.Highlight : SystemBrushes.ControlDark, thumb);
        using (var pen = new Pen(BorderColor))
            g.DrawPolygon(pen, thumb);
        if (Focused && ShowFocusRectangle)
            ControlPaint.DrawFocusRectangle(g, ClientRectangle);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        // Any button focuses the slider, but only the left button starts a drag, and it jumps the
        // thumb to the click.
        Focus();
        if (e.Button != MouseButtons.Left)
            return;
        dragging = true;
        MoveTo(e.X);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        if (dragging)
            MoveTo(e.X);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        // Releasing any button ends the drag and hides the value tooltip.
        dragging = false;
        toolTip.Hide(this);
        base.OnMouseUp(e);
    }

    protected override bool IsInputKey(Keys keyData)
    {
        // Without this, Left and Right would move focus to the next control instead of reaching
        // OnKeyDown.
        return keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);
        switch (e.KeyCode)
        {
            case Keys.Left: Value -= SmallChange; break;
            case Keys.Right: Value += SmallChange; break;
            // PageDown lowers and PageUp raises the value; the Value setter clamps every step, and
            // Up and Down keys do nothing.
            case Keys.PageDown: Value -= LargeChange; break;
            case Keys.PageUp: Value += LargeChange; break;
            case Keys.Home: Value = minimum; break;
            case Keys.End: Value = maximum; break;
        }
    }

    protected override void OnGotFocus(EventArgs e)
    {
        base.OnGotFocus(e);
        // The thumb's fill depends on focus, so gaining or losing focus needs a repaint.
        Invalidate();
    }

    protected override void OnLostFocus(EventArgs e)
    {
        base.OnLostFocus(e);
        Invalidate();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
            toolTip.Dispose();
        base.Dispose(disposing);
    }

    private void MoveTo(int x)
    {
        // Inverse of ThumbX: with the earlier numbers, x = 30 gives (30 − 5) × 1000 / 100 = 250.
        // Points past either end map outside the range and are clamped by Value.
        Value = minimum + (int)((long)(x - ThumbSize.Width / 2) * (maximum - minimum) / TrackWidth);
        // The tooltip sits above the control at the clamped thumb's x, one thumb height up.
        toolTip.Show(Value.ToString("N0"), this, ThumbX, -ThumbSize.Height);
    }
}
