/*
 * Tests the dynamic and static plot controls by hosting each one in a shown form, driving it
 * through its own mouse handlers, menus and dialogs, and then checking its data fields, axis
 * limits and rendered pixel colours. Host shows the control before any data is set. Mouse calls
 * the protected On-handlers directly, so no real input is needed. Pixels counts how many pixels of
 * a render come near a palette colour. Dialogs keeps a timer running while a blocking action runs,
 * so that file dialogs and message boxes opened by the action get answered. Dynamic and Static
 * build the shared fixtures that most tests start from.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CyvoZo;
using ScottPlot;
using Xunit;
using Timer = System.Windows.Forms.Timer;

public class PlotTests
{
    static readonly List<string> Labels = new List<string> { "title", "t", "v" };
    static readonly List<string> Names = new List<string> { "a", "b" };
    /// <summary>
    /// Every colour check compares against this palette, so each fixture has to be created with the
    /// same palette name.
    /// </summary>
    static readonly IPalette Pal = TGetType.getPalette("Category10");
    /// <summary>
    /// Sample i is taken at t = i / 10, so Wave(100, f) covers t from 0 to 9.9 and a plotted x maps
    /// back to index x * 10.
    /// </summary>
    static double[] Wave(int n, Func<double, double> f) => Enumerable.Range(0, n).Select(i => f(i / 10.0)).ToArray();

    /// <summary>
    /// Walks the control tree depth first, returning each descendant after its parent, so dialogs
    /// built from nested panels can be searched for buttons and combo boxes.
    /// </summary>
    static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

    static Form Host(Control c)
    {
        // A fixed client size keeps the pixel thresholds used by the tests meaningful, since they
        // depend on how large the plot is drawn.
        var form = new Form { Size = new Size(700, 500) };
        c.Dock = DockStyle.Fill;
        form.Controls.Add(c);
        form.Show();
        // Lets the form process its pending messages, such as layout and painting, before the
        // caller reads sizes or axis limits.
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// Calls the protected Control.OnXxx method by reflection, so the control's handlers run
    /// synchronously with the given position and button, without a real mouse or focus.
    /// </summary>
    static void Mouse(Control c, string what, int x, int y, MouseButtons button = MouseButtons.None) =>
        typeof(Control).GetMethod("On" + what, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new MouseEventArgs(button, 1, x, y, 0) });


    /// <summary>Pixel of a plot point, from the mouse coordinates the control reports at two pixels.</summary>
    static Point ToPixel(FormsPlot fp, double x, double y)
    {
        // Controls[1] is the child surface that receives the mouse events, so moving over it
        // updates the coordinates that GetMouseCoordinates reports.
        Mouse(fp.Controls[1], "MouseMove", 0, 0);
        var (x0, y0) = fp.GetMouseCoordinates(0, 0);
        Mouse(fp.Controls[1], "MouseMove", 100, 100);
        var (x1, y1) = fp.GetMouseCoordinates(0, 0);
        // Linear interpolation between the two probes; for example, if pixel 0 reads x = 0 and
        // pixel 100 reads x = 2, then x = 1 gives pixel 50. This holds only while both axes are
        // linear.
        return new Point((int)Math.Round((x - x0) / (x1 - x0) * 100), (int)Math.Round((y - y0) / (y1 - y0) * 100));
    }

    static int Pixels(FormsPlot fp, Color c)
    {
        // Counts on a fresh render, so the count reflects the current plot state even before the
        // form repaints.
        using (Bitmap shown = fp.Plot.Render()) return Pixels(shown, c);
    }

    static int Pixels(Image image, Color c)
    {
        // Works on a copy, so the caller's image is never locked and can be any pixel format.
        using (var b = new Bitmap(image))
        {
            BitmapData d = b.LockBits(new Rectangle(Point.Empty, b.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var px = new int[b.Width * b.Height];
            // With Format32bppArgb each int holds one pixel, with red in bits 16 to 23, green in
            // bits 8 to 15 and blue in bits 0 to 7.
            Marshal.Copy(d.Scan0, px, 0, px.Length);
            b.UnlockBits(d);
            // Counts a pixel as matching when the summed RGB distance is under 30, ignoring alpha.
            // For example, (40, 119, 180) against (31, 119, 180) differs by 9 and is counted,
            // which tolerates anti-aliased line edges.
            return px.Count(p => Math.Abs((p >> 16 & 255) - c.R) + Math.Abs((p >> 8 & 255) - c.G) + Math.Abs((p & 255) - c.B) < 30);
        }
    }

    /// <summary>Runs action, answering each file dialog with the next name and closing each message box; returns the message boxes' texts.</summary>
    static List<string> Dialogs(Action action, params string[] files)
    {
        var said = new List<string>();
        var answers = new Queue<string>(files);
        // A Windows Forms timer ticks on the UI thread, so it still fires inside the modal message
        // loop of a dialog that action is blocked on.
        using (var timer = new Timer { Interval = 30 })
        {
            timer.Tick += (s, e) =>
            {
                // Takes a snapshot with ToArray, because clicking a button closes its form and
                // would change OpenForms during enumeration.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                {
                    Button ok = All(f).OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open" || b.Text == "OK");
                    // Skips forms without a recognised button, and also skips file dialogs once
                    // every file name has been used, so an extra dialog stays open instead of
                    // getting an empty name.
                    if (ok == null || ok.Text != "OK" && answers.Count == 0) continue;
                    if (ok.Text == "OK")
                        said.Add(string.Join("|", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                    else
                        All(f).OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = answers.Dequeue();
                    ok.PerformClick();
                }
            };
            timer.Start();
            // Returns once every dialog the action opened has been answered; the timer is disposed
            // right after, so later tests are not affected by it.
            action();
        }
        return said;
    }

    static string TempFile(string name)
    {
        // A new directory per call means no earlier file with the same name exists, and repeated
        // runs never collide.
        string dir = Path.Combine(Path.GetTempPath(), "plot-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return Path.Combine(dir, name);
    }

    /// <summary>A dynamic plot of channels a and b at 10 Hz, 10 s kept, 5 s shown, fed seconds of a = 10 sin t, b = 10 cos t.</summary>
    static TFrmScottPlotDynamic Dynamic(out Form host, int seconds)
    {
        var dyn = new TFrmScottPlotDynamic();
        // Hosted first, so the control has a size and handle before data and plots are created.
        host = Host(dyn);
        dyn.setPlotData(Labels, 10, 10, 5, 10, new List<string>(Names), "Category10");
        dyn.createSignalConst();
        // Each pass sends 10 samples per channel with the phase moved by s, so after n passes each
        // channel holds 10 * n points.
        for (int s = 0; s < seconds; s++)
            dyn.UpdateData(new List<TFrmScottPlotDynamic.TPointTransmission> {
                new TFrmScottPlotDynamic.TPointTransmission { mChannelID = 0, mYVector = Wave(10, t => 10 * Math.Sin(t + s)) },
                new TFrmScottPlotDynamic.TPointTransmission { mChannelID = 1, mYVector = Wave(10, t => 10 * Math.Cos(t + s)) } });
        dyn.mTimePlotRefresh.Start();
        var sw = Stopwatch.StartNew();
        // Pumps messages so the refresh timer's ticks run, waiting until the pending refresh count
        // drops to zero, with a 3 second cap so the test cannot hang.
        while (dyn.mScottPlotDynamicData.mRefreshCount > 0 && sw.ElapsedMilliseconds < 3000) { Application.DoEvents(); Thread.Sleep(5); }
        // Stopping the timer freezes the plot, so the later assertions read a stable state.
        dyn.mTimePlotRefresh.Stop();
        return dyn;
    }

    static TFrmScottPlotStatic Static(out Form host, params double[][] ys)
    {
        var plot = new TFrmScottPlotStatic();
        host = Host(plot);
        plot.setPlotData(Labels, "Category10");
        // Each channel gets 10 as its first argument and the name ch0, ch1 and so on. With Wave's
        // step of 0.1, the tests below read sample i at x = i / 10.
        plot.createSignal(ys.Select(y => 10).ToArray(), ys.ToList(), ys.Select((y, i) => "ch" + i).ToList());
        return plot;
    }

    [Fact]
    public void DynamicPlotStreamsChannelsAndFollowsTheNewestWindow()
    {
        TFrmScottPlotDynamic dyn = Dynamic(out Form host, 8);
        using (host)
        {
            var data = dyn.mScottPlotDynamicData;
            // Eight passes of 10 samples each give 80 points in each channel.
            Assert.Equal(new[] { 80, 80 }, data.mPointNum);
            // Index 79 is the last sample of pass s = 7 at i = 9, so t = 0.9 and the value is 10
            // cos(0.9 + 7).
            Assert.Equal(10 * Math.Cos(0.9 + 7), data.mSignalConstY[1][79], 9);
            AxisLimits limits = dyn.mFormsPlotDynamic.Plot.GetAxisLimits();
            // The view follows the newest point at x = 7.9 and shows the last 50 samples, indices
            // 30 to 79, so it starts at 3.0.
            Assert.Equal(3.0, limits.XMin, 9);
            Assert.Equal(7.9, limits.XMax, 9);
            // The Y range has to contain both amplitude-10 waves but add less than 5 units of
            // margin.
            Assert.True(limits.YMin < -9 && limits.YMax > 9 && limits.YMax < 15);
            Assert.True(Pixels(dyn.mFormsPlotDynamic, Pal.GetColor(0)) > 100);
            Assert.True(Pixels(dyn.mFormsPlotDynamic, Pal.GetColor(1)) > 100);
        }
    }

    [Fact]
    public void DynamicLegendTogglesChannelsAndTheMouseShowsTheNearestValue()
    {
        TFrmScottPlotDynamic dyn = Dynamic(out Form host, 3);
        using (host)
        {
            var data = dyn.mScottPlotDynamicData;
            Image legend = dyn.mPbLegend.Image;
            Assert.True(Pixels(legend, Pal.GetColor(0)) > 0 && Pixels(legend, Pal.GetColor(1)) > 0);
            dyn.hideAndShowChannels(true);
            // With two legend rows, three quarters of the height lands on the second row; in
            // hide-and-show mode the click hides channel 1.
            Mouse(dyn.mPbLegend, "MouseClick", 5, legend.Height * 3 / 4, MouseButtons.Left);
            Assert.False(data.mSignalConstPlots[1].IsVisible);
            Assert.Equal(0, Pixels(dyn.mFormsPlotDynamic, Pal.GetColor(1)));

            dyn.hideAndShowChannels(false);
            // With hide-and-show off, a click on the first row selects channel 0 instead of hiding
            // it.
            Mouse(dyn.mPbLegend, "MouseClick", 5, legend.Height / 4, MouseButtons.Left);
            Assert.Equal(0, data.mChannelIdx);
            dyn.openOrCloseMouseMove(true);
            Mouse(dyn.mFormsPlotDynamic.Controls[1], "MouseMove", 300, 100);
            // The crosshair snaps to a sample: the mouse x times 10, rounded, gives the index
            // whose x (index / 10) and channel 0 value the crosshair and marker must show.
            int index = (int)Math.Round(dyn.mFormsPlotDynamic.GetMouseCoordinates().x * 10);
            Assert.Equal(index / 10.0, data.mCrosshair.X, 9);
            Assert.Equal(data.mSignalConstY[0][index], data.mMarker.Y, 9);
            Assert.True(data.mMarker.IsVisible);
            // The visible crosshair and marker are expected to draw more than 50 red pixels.
            Assert.True(Pixels(dyn.mFormsPlotDynamic, Color.Red) > 50);
        }
    }

    [Fact]
    public void DynamicRightClickMenuSavesAndCopiesThePicture()
    {
        TFrmScottPlotDynamic dyn = Dynamic(out Form host, 3);
        using (host)
        {
            ContextMenuStrip menu = dyn.mScottPlotDynamicData.mcustomMenu;
            // A right press followed by a release on the plot surface is what opens the custom
            // menu.
            Mouse(dyn.mFormsPlotDynamic.Controls[1], "MouseDown", 50, 50, MouseButtons.Right);
            Mouse(dyn.mFormsPlotDynamic.Controls[1], "MouseUp", 50, 50, MouseButtons.Right);
            Assert.True(menu.Visible);
            // The menu is closed before its items are clicked, so it is not left open while the
            // save dialog runs.
            menu.Close();
            string file = TempFile("fig.png");
            // Item 0 opens a save dialog, which Dialogs answers with the temporary path; the saved
            // file must then show channel 0's colour.
            Dialogs(() => menu.Items[0].PerformClick(), file);
            using (var saved = new Bitmap(file)) Assert.True(Pixels(saved, Pal.GetColor(0)) > 100);
            Clipboard.Clear();
            // Item 1 puts the picture on the clipboard, which was cleared beforehand so that an
            // earlier image cannot pass the check.
            menu.Items[1].PerformClick();
            Assert.True(Clipboard.ContainsImage()); // Mono hands no image back (GetImage gives null), so only its presence is checked

        }
    }

    [Fact]
    public void StaticPlotDrawsScatterSignalSignalConstAndSignalXYFromArrays()
    {
        var plot = new TFrmScottPlotStatic();
        using (Host(plot))
        {
            plot.setPlotData(Labels, "Category10", "Default", default, 10, MarkerShape.none, 1e6, 50);
            double[] x = Wave(100, t => t), y0 = Wave(100, t => 10 * Math.Sin(t)), y1 = Wave(100, t => 10 * Math.Cos(t));
            var ys = new List<double[]> { y0, y1 };
            // Each creator replaces the previous plot, and after each one the category, axis
            // limits, plot colours and legend colours are all checked again.
            var kinds = new (TPlotCategory, Action)[] {
                (TPlotCategory.eScatter, () => plot.createScatter(new List<double[]> { x, x }, ys, Names)),
                (TPlotCategory.eSignal, () => plot.createSignal(new[] { 10, 10 }, ys, Names)),
                (TPlotCategory.eSignalConst, () => plot.createSignalConst(new[] { 10, 10 }, ys, Names)),
                (TPlotCategory.eSignalXY, () => plot.createSignalXY(new List<double[]> { x, x }, ys, Names)) };
            foreach (var (category, create) in kinds)
            {
                create();
                Assert.Equal(category, plot.mScottPlotStaticData.mPlotCategory);
                AxisLimits limits = plot.mFormsPlotStatic.Plot.GetAxisLimits();
                // Both x arrays run from 0 to 9.9 and both waves reach ±10, so the limits must
                // enclose that and add less than 3 units above.
                Assert.True(limits.XMin <= 0 && limits.XMax >= 9.9 && limits.YMin <= -10 && limits.YMax >= 10 && limits.YMax < 13);
                Assert.True(Pixels(plot.mFormsPlotStatic, Pal.GetColor(0)) > 100 && Pixels(plot.mFormsPlotStatic, Pal.GetColor(1)) > 100);
                Assert.True(Pixels(plot.mPbLegend.Image, Pal.GetColor(0)) > 0 && Pixels(plot.mPbLegend.Image, Pal.GetColor(1)) > 0);
            }
            double[] spike = (double[])y0.Clone();
            spike[5] = 1000;
            // Passes one channel whose value at index 5 is far outside the rest.
            plot.createScatter(new List<double[]> { x }, new List<double[]> { spike }, new List<string> { "s" });
            // The outlier is replaced by NaN in the caller's own array, and autoscaling then
            // ignores it, as the YMax check shows.
            Assert.True(double.IsNaN(spike[5]));
            Assert.True(plot.mFormsPlotStatic.Plot.GetAxisLimits().YMax < 13);
            // a later channel with fewer Y than X values is refused; the channel before it stays and can be styled and clicked
            Assert.Contains(Dialogs(() => plot.createScatter(new List<double[]> { x, x }, new List<double[]> { y0, new double[5] }, Names)), m => m.Contains("数据点的数量相等"));
            new TScottPlotFunction().setLine(plot, 0, Color.Magenta, LineStyle.Solid, 1);
            // A left click on the plot after restyling; the magenta count then shows the surviving
            // channel was redrawn with the new colour.
            Mouse(plot.mFormsPlotStatic, "MouseUp", 50, 50, MouseButtons.Left);
            Assert.True(Pixels(plot.mFormsPlotStatic, Color.Magenta) > 50);
        }
    }

    [Fact]
    public void StaticLegendTogglesChannelsAndTheLabelShowsTheMousePosition()
    {
        TFrmScottPlotStatic plot = Static(out Form host, Wave(100, Math.Sin), Wave(100, Math.Cos));
        using (host)
        {
            new TScottPlotFunction().setChannelsVisable(plot, true);
            // Near the top of the legend is channel 0's row; with channels visible for toggling,
            // the click hides that channel while channel 1 stays drawn.
            Mouse(plot.mPbLegend, "MouseClick", 5, 2, MouseButtons.Left);
            Assert.False(plot.mScottPlotStaticData.mSignalPlots[0].IsVisible);
            Assert.Equal(0, Pixels(plot.mFormsPlotStatic, Pal.GetColor(0)));
            Assert.True(Pixels(plot.mFormsPlotStatic, Pal.GetColor(1)) > 100);
            Mouse(plot.mFormsPlotStatic.Controls[1], "MouseMove", 200, 150);
            var (x, y) = plot.mFormsPlotStatic.GetMouseCoordinates(0, 0);
            // The label shows both coordinates formatted with N6, separated by two spaces.
            Assert.Equal("X:" + x.ToString("N6") + "  Y:" + y.ToString("N6"), plot.Controls.Find("lblMouseLoc", true)[0].Text);
        }
    }

    [Fact]
    public void AxisRangesAreSetAndAutoScaledBackToTheData()
    {
        TFrmScottPlotStatic plot = Static(out Form host, Wave(100, t => t * t));
        using (host)
        {
            var function = new TScottPlotFunction();
            function.setXRange(plot, 2, 4);
            function.setYRange(plot, -1, 1);
            AxisLimits limits = plot.mFormsPlotStatic.Plot.GetAxisLimits();
            Assert.Equal((2.0, 4.0, -1.0, 1.0), (limits.XMin, limits.XMax, limits.YMin, limits.YMax));
            // Arguments false, true leave X at 2 to 4 and autoscale only Y back to the data.
            function.axisAutoSet(plot, false, true);
            limits = plot.mFormsPlotStatic.Plot.GetAxisLimits();
            Assert.Equal((2.0, 4.0), (limits.XMin, limits.XMax));
            // The data are t * t for t from 0 to 9.9, so Y has to reach 98.01 and include 0.
            Assert.True(limits.YMin <= 0 && limits.YMax >= 98.01);
        }
    }

    [Fact]
    public void SetLineChangesTheChannelsColourInPlotAndLegend()
    {
        TFrmScottPlotStatic plot = Static(out Form host, Wave(100, Math.Sin), Wave(100, Math.Cos));
        using (host)
        {
            new TScottPlotFunction().setLine(plot, 1, Color.Magenta, ScottPlot.LineStyle.Dash, 3);
            Assert.Equal(0, Pixels(plot.mFormsPlotStatic, Pal.GetColor(1)));
            Assert.True(Pixels(plot.mFormsPlotStatic, Color.Magenta) > 50);
            Assert.True(Pixels(plot.mPbLegend.Image, Color.Magenta) > 0);
        }
    }

    [Fact]
    public void LinkedPlotsFollowTheXRangeUntilUnlinked()
    {
        TFrmScottPlotStatic a = Static(out Form hostA, Wave(100, Math.Sin)), b = Static(out Form hostB, Wave(100, t => 100 * Math.Cos(t)));
        using (hostA)
        using (hostB)
        {
            var function = new TScottPlotFunction();
            var plots = new List<TFrmScottPlotStatic> { a, b };
            // Plot b's own Y maximum is recorded first, because linking is expected to share only
            // the X range.
            double bYMax = b.mFormsPlotStatic.Plot.GetAxisLimits().YMax;
            function.setAxisLink(plots, true);
            function.setXRange(a, 2, 4);
            AxisLimits limits = b.mFormsPlotStatic.Plot.GetAxisLimits();
            Assert.Equal((2.0, 4.0, bYMax), (limits.XMin, limits.XMax, limits.YMax));
            function.setAxisLink(plots, false);
            function.setXRange(a, 0, 1);
            // After unlinking, a new X range on a leaves b at the range it received while linked.
            Assert.Equal(2.0, b.mFormsPlotStatic.Plot.GetAxisLimits().XMin);
        }
    }

    [Fact]
    public void MultiAxisGivesEachChannelItsOwnYAxis()
    {
        // The third channel spans 500 to 1500, far from the two unit waves, so it only fits well
        // on an axis of its own.
        TFrmScottPlotStatic plot = Static(out Form host, Wave(100, Math.Sin), Wave(100, Math.Cos), Wave(100, t => 1000 + 500 * Math.Sin(t)));
        using (host)
        {
            var function = new TScottPlotFunction();
            var data = plot.mScottPlotStaticData;
            function.openOrCloseMultiAxis(plot, true, new List<string> { "A", "B", "C" });
            // Autoscales every axis and redraws, so each axis takes its own channel's range before
            // Dims is read.
            plot.mFormsPlotStatic.Plot.AxisAuto();
            plot.mFormsPlotStatic.Refresh();
            Assert.Equal(new[] { 0, 1, 2 }, data.mSignalPlots.Select(p => p.YAxisIndex));
            // Axis 0 is sized to the unit waves and axis 2 to the 500 to 1500 channel.
            Assert.True(data.mAxis[0].Dims.Max < 2 && data.mAxis[2].Dims.Min > 400 && data.mAxis[2].Dims.Max > 1500);
            Assert.True(Pixels(plot.mFormsPlotStatic, Pal.GetColor(2)) > 100);
            function.openOrCloseMultiAxis(plot, false);
            Assert.False(data.mIsOpenAxis);
            // Closing the mode moves every channel back onto Y axis 0.
            Assert.All(data.mSignalPlots, p => Assert.Equal(0, p.YAxisIndex));
        }
    }

    [Fact]
    public void DraggedVerticalLineReadsEachChannelAtItsX()
    {
        // The two channels are y = t and y = 2t, so the values read at any x are easy to predict.
        double[] y0 = Wave(100, t => t), y1 = Wave(100, t => 2 * t);
        TFrmScottPlotStatic plot = Static(out Form host, y0, y1);
        using (host)
        {
            new TScottPlotFunction().addVLine(plot);
            var line = plot.mScottPlotStaticData.mVLines[0];
            // ToPixel turns the line's current x and the target x = 6, both at y = 5, into surface
            // pixels for the drag.
            Point from = ToPixel(plot.mFormsPlotStatic, line.mVLine.X, 5), to = ToPixel(plot.mFormsPlotStatic, 6, 5);
            Control surface = plot.mFormsPlotStatic.Controls[1];
            Mouse(surface, "MouseDown", from.X, from.Y, MouseButtons.Left);
            Mouse(surface, "MouseMove", to.X, to.Y, MouseButtons.Left);
            Mouse(surface, "MouseUp", to.X, to.Y, MouseButtons.Left);
            Assert.Equal(6, line.mX, 1);
            // With samples at x = i / 10, the line at x ≈ 6 reads index 60 from both channels.
            int index = (int)Math.Round(line.mX * 10);
            Assert.Equal(new[] { y0[index], y1[index] }, line.mY);
        }
    }

    [Fact]
    public void DynamicToStaticShowsTheSameBuffersAndWindow()
    {
        TFrmScottPlotDynamic dyn = Dynamic(out Form host, 8);
        using (host)
        {
            TFrmScottPlotStatic plot = new TScottPlotFunction().dynamicToStatic(dyn);
            using (Host(plot))
            {
                plot.mFormsPlotStatic.Refresh();
                var copy = plot.mScottPlotStaticData.mSignalConstPlots;
                // Assert.Same requires the static plot to use the dynamic buffer array itself
                // rather than a copy.
                Assert.Same(dyn.mScottPlotDynamicData.mSignalConstY[1], copy[1].Ys);
                // The render range covers the 80 filled samples, indices 0 to 79, and the window
                // is the dynamic one, 3.0 to 7.9.
                Assert.Equal((0, 79), (copy[0].MinRenderIndex, copy[0].MaxRenderIndex));
                Assert.Equal((3.0, 7.9), (plot.mFormsPlotStatic.Plot.GetAxisLimits().XMin, plot.mFormsPlotStatic.Plot.GetAxisLimits().XMax));
                Assert.True(Pixels(plot.mFormsPlotStatic, Pal.GetColor(1)) > 100);
            }
        }
    }

    [Fact]
    public void PlotDataGoesToAnXlsFileAndBackIntoAPlot()
    {
        double[] x = { 0.25, 1.5, 2.75 }, a = { 1.25, -2.5, 3 }, b = { 10, 20.5, 30.75 };
        var source = new TFrmScottPlotStatic();
        var target = new TFrmScottPlotStatic();
        using (Host(source))
        using (Host(target))
        {
            source.setPlotData(Labels);
            source.createScatter(new List<double[]> { x, x }, new List<double[]> { a, b }, new List<string>(Names));
            target.setPlotData(Labels);
            // The target starts with a single "old" channel, which loading the file has to
            // replace.
            target.createScatter(new List<double[]> { new double[] { 0 } }, new List<double[]> { new double[] { 0 } }, new List<string> { "old" });
            var function = new TScottPlotFunction();
            string file = TempFile("PlotData.xls");
            // Saves the source plot's data through the save dialog, then loads it into the target
            // through the open dialog; each step must report success in a message box.
            Assert.Contains(Dialogs(() => function.outputPlotDatas(new List<TFrmScottPlotStatic> { source }), file), m => m.Contains("保存完毕"));
            Assert.Contains(Dialogs(() => function.inputPlotDatas(target), file), m => m.Contains("文件读取成功"));
            var data = target.mScottPlotStaticData;
            Assert.Equal(Names, data.mChannelNames);
            Assert.Equal(new[] { x, x }, data.mScatterX);
            Assert.Equal(new[] { a, b }, data.mScatterY);
            // The target was set up without a palette name, so it is checked against Category20,
            // the palette that an unknown name also yields below.
            Assert.True(Pixels(target.mFormsPlotStatic, TGetType.getPalette("Category20").GetColor(1)) > 20);
        }
    }

    [Fact]
    public void PaletteAndStyleAreLookedUpByName()
    {
        // The lowercase "category10" returns the same instance as "Category20", and a null style
        // name returns the same instance as "Default".
        Assert.Same(TGetType.getPalette("Category20"), TGetType.getPalette("category10"));
        Assert.Same(TGetType.getStyle("Default"), TGetType.getStyle(null));
        var plot = new TFrmScottPlotStatic();
        using (Host(plot))
        {
            plot.setPlotData(Labels, "Aurora", "Black");
            plot.createSignal(new[] { 10 }, new List<double[]> { Wave(100, Math.Sin) }, new List<string> { "a" });
            using (Bitmap shown = plot.mFormsPlotStatic.Plot.Render())
                Assert.Equal(Color.Black.ToArgb(), shown.GetPixel(1, 1).ToArgb());
            Assert.True(Pixels(plot.mFormsPlotStatic, TGetType.getPalette("Aurora").GetColor(0)) > 100);
        }
    }
}
