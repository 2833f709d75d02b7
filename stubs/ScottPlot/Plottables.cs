// Stand-in for ScottPlot 4.1 (see Plot.cs): the plottables CyvoZo uses. Each keeps the arrays it is
// given (no copy), so later writes into them show in the next render.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using ScottPlot.Renderable;

namespace ScottPlot.Plottable
{
    public interface IPlottable
    {
        bool IsVisible { get; set; }
        int YAxisIndex { get; set; }
    }

    interface IDraggable
    {
        bool DragEnabled { get; }
        bool HitTest(Plot plot, Point px);
        void DragTo(double x, double y);
        void OnDragged();
    }

    public abstract class PlotItem : IPlottable
    {
        public bool IsVisible { get; set; } = true;
        public int YAxisIndex { get; set; }
        public Color Color { get; set; } = Color.Red;
        internal abstract void Render(Graphics g, Plot plot, AxisDimensions x, AxisDimensions y);

        internal static void DrawMarker(Graphics g, Color color, MarkerShape shape, float size, float x, float y)
        {
            if (shape == MarkerShape.none || size <= 0) return;
            var rect = new RectangleF(x - size / 2, y - size / 2, size, size);
            if (shape == MarkerShape.filledCircle) using (var b = new SolidBrush(color)) g.FillEllipse(b, rect);
            else using (var p = new Pen(color, 2)) g.DrawEllipse(p, rect);
        }
    }

    /// <summary>Shared part of the scatter and signal plots: a series of points drawn as a line with markers.</summary>
    public abstract class DataPlot : PlotItem
    {
        public string Label { get; set; }
        public double LineWidth { get; set; } = 1;
        public float MarkerSize { get; set; } = 5;
        public MarkerShape MarkerShape { get; set; } = MarkerShape.filledCircle;
        public LineStyle LineStyle { get; set; }
        public bool IsHighlighted { get; set; }
        public Color LineColor { get => Color; set => Color = value; }
        public int MinRenderIndex { get; set; }
        int? maxRenderIndex;
        public int MaxRenderIndex { get => maxRenderIndex ?? PointCount - 1; set => maxRenderIndex = value; }
        public abstract int PointCount { get; }
        internal abstract double X(int i);
        internal abstract double Y(int i);
        internal virtual bool SortedX => true;
        internal virtual bool GapOnNaN => true;

        internal IEnumerable<(double x, double y)> Points()
        {
            for (int i = Math.Max(0, MinRenderIndex), last = Math.Min(PointCount - 1, MaxRenderIndex); i <= last; i++)
                yield return (X(i), Y(i));
        }

        public (double x, double y, int index) GetPointNearestX(double x)
        {
            int best = -1;
            double bestDistance = double.PositiveInfinity;
            for (int i = Math.Max(0, MinRenderIndex), last = Math.Min(PointCount - 1, MaxRenderIndex); i <= last; i++)
            {
                double d = Math.Abs(X(i) - x);
                if (d < bestDistance && !double.IsNaN(Y(i))) { bestDistance = d; best = i; }
            }
            return best < 0 ? (double.NaN, double.NaN, -1) : (X(best), Y(best), best);
        }

        internal override void Render(Graphics g, Plot plot, AxisDimensions xd, AxisDimensions yd)
        {
            var runs = new List<List<PointF>> { new List<PointF>() };
            foreach (var (x, y) in Points())
            {
                if (double.IsNaN(x) || double.IsNaN(y))
                {
                    if (GapOnNaN && runs[runs.Count - 1].Count > 0) runs.Add(new List<PointF>());
                    continue;
                }
                runs[runs.Count - 1].Add(new PointF(xd.Px(x), yd.Px(y)));
            }
            int total = runs.Sum(r => r.Count);
            using (var pen = new Pen(Color, (float)(IsHighlighted ? LineWidth * 2 : LineWidth)) { DashStyle = Plot.Dash(LineStyle) })
                foreach (List<PointF> run in runs)
                {
                    List<PointF> pts = SortedX && run.Count > 2 * xd.SizePx ? Decimate(run) : run;
                    if (LineWidth > 0 && pts.Count > 1) g.DrawLines(pen, pts.ToArray());
                }
            if (total <= xd.SizePx)
                foreach (PointF p in runs.SelectMany(r => r))
                    DrawMarker(g, Color, MarkerShape, MarkerSize, p.X, p.Y);
        }

        /// <summary>More points than pixel columns: one vertical min-max stroke per column.</summary>
        static List<PointF> Decimate(List<PointF> run)
        {
            var result = new List<PointF>();
            foreach (var column in run.GroupBy(p => (int)p.X))
            {
                result.Add(new PointF(column.Key, column.Min(p => p.Y)));
                result.Add(new PointF(column.Key, column.Max(p => p.Y)));
            }
            return result;
        }
    }

    public class ScatterPlot : DataPlot
    {
        public enum NanBehavior { Throw, Ignore, Gap }
        public double[] Xs { get; }
        public double[] Ys { get; }
        public NanBehavior OnNaN { get; set; } = NanBehavior.Throw;
        public ScatterPlot(double[] xs, double[] ys) { Xs = xs; Ys = ys; }
        public override int PointCount => Ys.Length;
        internal override double X(int i) => Xs[i];
        internal override double Y(int i) => Ys[i];
        internal override bool SortedX => false;
        internal override bool GapOnNaN => OnNaN == NanBehavior.Gap;

        public (double x, double y, int index) GetPointNearest(double x, double y, double xyRatio = 1)
        {
            int best = -1;
            double bestDistance = double.PositiveInfinity;
            for (int i = 0; i < Ys.Length; i++)
            {
                double dx = (Xs[i] - x) * xyRatio, dy = Ys[i] - y, d = dx * dx + dy * dy;
                if (d < bestDistance) { bestDistance = d; best = i; }
            }
            return best < 0 ? (double.NaN, double.NaN, -1) : (Xs[best], Ys[best], best);
        }
    }

    public class ScatterPlotDraggable : ScatterPlot, IDraggable
    {
        public Cursor DragCursor { get; set; } = Cursor.Arrow;
        public bool DragEnabled { get; set; }
        public bool DragEnabledX { get; set; } = true;
        public bool DragEnabledY { get; set; } = true;
        int index = -1;
        public ScatterPlotDraggable(double[] xs, double[] ys) : base(xs, ys) { MarkerSize = 0; }

        bool IDraggable.HitTest(Plot plot, Point px)
        {
            AxisDimensions xd = plot.XAxis.Dims, yd = plot.YAxisFor(YAxisIndex).Dims;
            index = Enumerable.Range(0, Ys.Length).Where(i => Math.Abs(xd.Px(Xs[i]) - px.X) < 5 && Math.Abs(yd.Px(Ys[i]) - px.Y) < 5).DefaultIfEmpty(-1).First();
            return index >= 0;
        }
        void IDraggable.DragTo(double x, double y)
        {
            if (DragEnabledX) Xs[index] = x;
            if (DragEnabledY) Ys[index] = y;
        }
        void IDraggable.OnDragged() { }
    }

    public class SignalPlot : DataPlot
    {
        public double[] Ys { get; set; }
        public double SampleRate { get; set; } = 1;
        public override int PointCount => Ys.Length;
        internal override double X(int i) => i / SampleRate;
        internal override double Y(int i) => Ys[i];
    }

    public class SignalPlotConst<T> : DataPlot where T : struct, IConvertible
    {
        public T[] Ys { get; set; } = new T[0];
        public double SampleRate { get; set; } = 1;
        public override int PointCount => Ys.Length;
        internal override double X(int i) => i / SampleRate;
        internal override double Y(int i) => Ys[i].ToDouble(null);

        /// <summary>Writes newData into the plotted array from index on.</summary>
        public void Update(int index, T[] newData) => Array.Copy(newData, 0, Ys, index, newData.Length);
    }

    public class SignalPlotXY : DataPlot
    {
        public double[] Xs { get; set; }
        public double[] Ys { get; set; }
        public override int PointCount => Ys.Length;
        internal override double X(int i) => Xs[i];
        internal override double Y(int i) => Ys[i];
    }

    public class MarkerPlot : PlotItem
    {
        public double X { get; set; }
        public double Y { get; set; }
        public float MarkerSize { get; set; } = 5;
        public MarkerShape MarkerShape { get; set; } = MarkerShape.filledCircle;
        internal override void Render(Graphics g, Plot plot, AxisDimensions x, AxisDimensions y) =>
            DrawMarker(g, Color, MarkerShape, MarkerSize, x.Px(X), y.Px(Y));
    }

    /// <summary>A horizontal (HLine) or vertical (VLine) line across the data area.</summary>
    public abstract class AxisLine : PlotItem, IDraggable
    {
        protected double Position;
        public float LineWidth { get; set; } = 1;
        public LineStyle LineStyle { get; set; }
        public bool DragEnabled { get; set; }
        public Func<double, string> PositionFormatter { get; set; } = v => v.ToString("F3");
        public event EventHandler Dragged;
        internal abstract bool Horizontal { get; }

        internal override void Render(Graphics g, Plot plot, AxisDimensions x, AxisDimensions y)
        {
            Rectangle r = plot.DataRect;
            using (var pen = new Pen(Color, LineWidth) { DashStyle = Plot.Dash(LineStyle) })
                if (Horizontal) g.DrawLine(pen, r.Left, y.Px(Position), r.Right, y.Px(Position));
                else g.DrawLine(pen, x.Px(Position), r.Top, x.Px(Position), r.Bottom);
        }

        internal void DrawLabel(Graphics g, Plot plot, AxisDimensions x, AxisDimensions y)
        {
            string text = PositionFormatter(Position);
            using (Font font = plot.Font(11))
            using (var back = new SolidBrush(Color))
            {
                SizeF size = g.MeasureString(text, font);
                Rectangle r = plot.DataRect;
                PointF at = Horizontal ? new PointF(r.Left, y.Px(Position) - size.Height / 2) : new PointF(x.Px(Position) - size.Width / 2, r.Bottom - size.Height);
                g.FillRectangle(back, at.X, at.Y, size.Width, size.Height);
                g.DrawString(text, font, Brushes.White, at);
            }
        }

        bool IDraggable.HitTest(Plot plot, Point px) => Horizontal
            ? Math.Abs(plot.YAxisFor(YAxisIndex).Dims.Px(Position) - px.Y) < 5
            : Math.Abs(plot.XAxis.Dims.Px(Position) - px.X) < 5;
        void IDraggable.DragTo(double x, double y) => Position = Horizontal ? y : x;
        void IDraggable.OnDragged() => Dragged?.Invoke(this, EventArgs.Empty);
    }

    public class HLine : AxisLine
    {
        public double Y { get => Position; set => Position = value; }
        internal override bool Horizontal => true;
    }

    public class VLine : AxisLine
    {
        public double X { get => Position; set => Position = value; }
        internal override bool Horizontal => false;
    }

    /// <summary>A vertical and a horizontal line through (X, Y), each labelled with its position.</summary>
    public class Crosshair : PlotItem
    {
        public HLine HorizontalLine { get; } = new HLine { LineStyle = LineStyle.Dash };
        public VLine VerticalLine { get; } = new VLine { LineStyle = LineStyle.Dash };
        public double X { get => VerticalLine.X; set => VerticalLine.X = value; }
        public double Y { get => HorizontalLine.Y; set => HorizontalLine.Y = value; }

        internal override void Render(Graphics g, Plot plot, AxisDimensions x, AxisDimensions y)
        {
            foreach (AxisLine line in new AxisLine[] { HorizontalLine, VerticalLine })
            {
                line.Color = Color;
                line.Render(g, plot, x, y);
                line.DrawLabel(g, plot, x, y);
            }
        }
    }
}
