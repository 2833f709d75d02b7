// Stand-in for ScottPlot.WinForms 4.1 (see Plot.cs): FormsPlot paints the rendered plot on a PictureBox
// (Controls[1]) and raises its own mouse events for it; left drag pans or drags a draggable line, the wheel
// zooms, right click raises RightClicked. FormsPlotViewer and PlotObjectEditor are its two windows.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ScottPlot.Plottable;
using ScottPlot.Renderable;

namespace ScottPlot
{
    public class FormsPlot : UserControl
    {
        public Plot Plot { get; internal set; } = new Plot();
        public Configuration Configuration { get; } = new Configuration();
        public event EventHandler RightClicked;
        public event EventHandler AxesChanged;
        readonly PictureBox surface = new PictureBox { Dock = DockStyle.Fill };
        Bitmap rendered;
        Point mouse, down;
        IDraggable dragging;
        AxisLimits lastLimits;
        bool rendering;

        public FormsPlot()
        {
            Controls.Add(new RichTextBox { Visible = false });
            Controls.Add(surface);
            RightClicked += DefaultRightClickEvent;
            surface.Paint += (s, e) => { if (rendered != null) e.Graphics.DrawImageUnscaled(rendered, 0, 0); };
            surface.MouseEnter += (s, e) => Focus();
            surface.MouseDown += (s, e) =>
            {
                down = mouse = e.Location;
                dragging = e.Button != MouseButtons.Left ? null : Plot.Plottables.OfType<IDraggable>()
                    .LastOrDefault(d => d.DragEnabled && ((IPlottable)d).IsVisible && d.HitTest(Plot, e.Location));
                OnMouseDown(e);
            };
            surface.MouseMove += (s, e) =>
            {
                Point last = mouse;
                mouse = e.Location;
                if (e.Button == MouseButtons.Left && dragging != null)
                {
                    (double x, double y) = GetMouseCoordinates(0, ((IPlottable)dragging).YAxisIndex);
                    dragging.DragTo(x, y);
                    Refresh();
                    dragging.OnDragged();
                }
                else if (e.Button == MouseButtons.Left)
                {
                    foreach (Axis axis in Plot.Axes.Where(a => !a.Locked && a.Dims.HasBeenSet && (a.Vertical || a == Plot.XAxis)))
                    {
                        double shift = (axis.Vertical ? last.Y - e.Y : e.X - last.X) / axis.Dims.PxPerUnit;
                        axis.Dims.Set(axis.Dims.Min - (axis.Vertical ? -shift : shift), axis.Dims.Max - (axis.Vertical ? -shift : shift));
                    }
                    Refresh();
                }
                OnMouseMove(e);
            };
            surface.MouseUp += (s, e) =>
            {
                dragging = null;
                if (e.Button == MouseButtons.Right && Math.Abs(e.X - down.X) + Math.Abs(e.Y - down.Y) < 4)
                    RightClicked?.Invoke(this, e);
                OnMouseUp(e);
            };
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            double factor = e.Delta > 0 ? 0.85 : 1 / 0.85;
            foreach (Axis axis in Plot.Axes.Where(a => !a.Locked && a.Dims.HasBeenSet && (a.Vertical || a == Plot.XAxis)))
            {
                double at = axis.Dims.Unit(axis.Vertical ? mouse.Y : mouse.X);
                axis.Dims.Set(at - (at - axis.Dims.Min) * factor, at + (axis.Dims.Max - at) * factor);
            }
            Refresh();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Refresh();
        }

        public void DefaultRightClickEvent(object sender, EventArgs e)
        {
            Plot.AxisAuto();
            Refresh();
        }

        /// <summary>Mouse position in plot units on the given axes.</summary>
        public (double x, double y) GetMouseCoordinates(int xAxisIndex = 0, int yAxisIndex = 0) =>
            (Plot.XAxis.Dims.Unit(mouse.X), Plot.YAxisFor(yAxisIndex).Dims.Unit(mouse.Y));

        public override void Refresh() => Refresh(false);

        public void Refresh(bool lowQuality = false, bool skipIfCurrentlyRendering = false)
        {
            if (rendering && skipIfCurrentlyRendering) return;
            rendering = true;
            Bitmap old = rendered;
            rendered = Plot.Render(Math.Max(1, surface.Width), Math.Max(1, surface.Height));
            old?.Dispose();
            surface.Invalidate();
            rendering = false;
            AxisLimits limits = Plot.GetAxisLimits();
            if (limits.Equals(lastLimits)) return;
            lastLimits = limits;
            if (Configuration.AxesChangedEventEnabled) AxesChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A window showing a plot (the same Plot object, so it shows the live data).</summary>
    public class FormsPlotViewer : Form
    {
        public FormsPlotViewer(Plot plot)
        {
            var formsPlot = new FormsPlot { Dock = DockStyle.Fill, Plot = plot };
            Text = "Plot";
            Size = new Size(600, 400);
            Controls.Add(formsPlot);
            Shown += (s, e) => formsPlot.Refresh();
        }
    }

    /// <summary>A dialog listing the plot's channels; unchecking one hides it.</summary>
    public class PlotObjectEditor : Form
    {
        public PlotObjectEditor(FormsPlot formsPlot)
        {
            DataPlot[] channels = formsPlot.Plot.Plottables.OfType<DataPlot>().Where(p => p.Label != null).ToArray();
            var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            foreach (DataPlot p in channels) list.Items.Add(p.Label, p.IsVisible);
            list.ItemCheck += (s, e) =>
            {
                channels[e.Index].IsVisible = e.NewValue == CheckState.Checked;
                formsPlot.Refresh();
            };
            Text = "Channels";
            Size = new Size(300, 300);
            Controls.Add(list);
        }
    }
}
