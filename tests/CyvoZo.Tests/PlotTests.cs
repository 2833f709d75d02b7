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
    static readonly IPalette Pal = TGetType.getPalette("Category10");
    static double[] Wave(int n, Func<double, double> f) => Enumerable.Range(0, n).Select(i => f(i / 10.0)).ToArray();

    static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

    static Form Host(Control c)
    {
        var form = new Form { Size = new Size(700, 500) };
        c.Dock = DockStyle.Fill;
        form.Controls.Add(c);
        form.Show();
        Application.DoEvents();
        return form;
    }

    static void Mouse(Control c, string what, int x, int y, MouseButtons button = MouseButtons.None) =>
        typeof(Control).GetMethod("On" + what, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new MouseEventArgs(button, 1, x, y, 0) });

    static Image Shown(FormsPlot fp) => ((PictureBox)fp.Controls[1]).Image;

    /// <summary>Pixel of a plot point, from the mouse coordinates the control reports at two pixels.</summary>
    static Point ToPixel(FormsPlot fp, double x, double y)
    {
        Mouse(fp.Controls[1], "MouseMove", 0, 0);
        var (x0, y0) = fp.GetMouseCoordinates(0, 0);
        Mouse(fp.Controls[1], "MouseMove", 100, 100);
        var (x1, y1) = fp.GetMouseCoordinates(0, 0);
        return new Point((int)Math.Round((x - x0) / (x1 - x0) * 100), (int)Math.Round((y - y0) / (y1 - y0) * 100));
    }

    static int Pixels(Image image, Color c)
    {
        using (var b = new Bitmap(image))
        {
            BitmapData d = b.LockBits(new Rectangle(Point.Empty, b.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var px = new int[b.Width * b.Height];
            Marshal.Copy(d.Scan0, px, 0, px.Length);
            b.UnlockBits(d);
            return px.Count(p => Math.Abs((p >> 16 & 255) - c.R) + Math.Abs((p >> 8 & 255) - c.G) + Math.Abs((p & 255) - c.B) < 30);
        }
    }

    /// <summary>Runs action, answering each file dialog with the next name and closing each message box; returns the message boxes' texts.</summary>
    static List<string> Dialogs(Action action, params string[] files)
    {
        var said = new List<string>();
        var answers = new Queue<string>(files);
        using (var timer = new Timer { Interval = 30 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                {
                    Button ok = All(f).OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open" || b.Text == "OK");
                    if (ok == null || ok.Text != "OK" && answers.Count == 0) continue;
                    if (ok.Text == "OK")
                        said.Add(string.Join("|", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                    else
                        All(f).OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = answers.Dequeue();
                    ok.PerformClick();
                }
            };
            timer.Start();
            action();
        }
        return said;
    }

    static string TempFile(string name)
    {
        string dir = Path.Combine(Path.GetTempPath(), "plot-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return Path.Combine(dir, name);
    }

    /// <summary>A dynamic plot of channels a and b at 10 Hz, 10 s kept, 5 s shown, fed seconds of a = 10 sin t, b = 10 cos t.</summary>
    static TFrmScottPlotDynamic Dynamic(out Form host, int seconds)
    {
        var dyn = new TFrmScottPlotDynamic();
        host = Host(dyn);
        dyn.setPlotData(Labels, 10, 10, 5, 10, new List<string>(Names), "Category10");
        dyn.createSignalConst();
        for (int s = 0; s < seconds; s++)
            dyn.UpdateData(new List<TFrmScottPlotDynamic.TPointTransmission> {
                new TFrmScottPlotDynamic.TPointTransmission { mChannelID = 0, mYVector = Wave(10, t => 10 * Math.Sin(t + s)) },
                new TFrmScottPlotDynamic.TPointTransmission { mChannelID = 1, mYVector = Wave(10, t => 10 * Math.Cos(t + s)) } });
        dyn.mTimePlotRefresh.Start();
        var sw = Stopwatch.StartNew();
        while (dyn.mScottPlotDynamicData.mRefreshCount > 0 && sw.ElapsedMilliseconds < 3000) { Application.DoEvents(); Thread.Sleep(5); }
        dyn.mTimePlotRefresh.Stop();
        return dyn;
    }

    static TFrmScottPlotStatic Static(out Form host, params double[][] ys)
    {
        var plot = new TFrmScottPlotStatic();
        host = Host(plot);
        plot.setPlotData(Labels, "Category10");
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
            Assert.Equal(new[] { 80, 80 }, data.mPointNum);
            Assert.Equal(10 * Math.Cos(0.9 + 7), data.mSignalConstY[1][79], 9);
            AxisLimits limits = dyn.mFormsPlotDynamic.Plot.GetAxisLimits();
            Assert.Equal(3.0, limits.XMin, 9);
            Assert.Equal(7.9, limits.XMax, 9);
            Assert.True(limits.YMin < -9 && limits.YMax > 9 && limits.YMax < 15);
            Assert.True(Pixels(Shown(dyn.mFormsPlotDynamic), Pal.GetColor(0)) > 100);
            Assert.True(Pixels(Shown(dyn.mFormsPlotDynamic), Pal.GetColor(1)) > 100);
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
            Mouse(dyn.mPbLegend, "MouseClick", 5, legend.Height * 3 / 4, MouseButtons.Left);
            Assert.False(data.mSignalConstPlots[1].IsVisible);
            Assert.Equal(0, Pixels(Shown(dyn.mFormsPlotDynamic), Pal.GetColor(1)));

            dyn.hideAndShowChannels(false);
            Mouse(dyn.mPbLegend, "MouseClick", 5, legend.Height / 4, MouseButtons.Left);
            Assert.Equal(0, data.mChannelIdx);
            dyn.openOrCloseMouseMove(true);
            Mouse(dyn.mFormsPlotDynamic.Controls[1], "MouseMove", 300, 100);
            int index = (int)Math.Round(dyn.mFormsPlotDynamic.GetMouseCoordinates().x * 10);
            Assert.Equal(index / 10.0, data.mCrosshair.X, 9);
            Assert.Equal(data.mSignalConstY[0][index], data.mMarker.Y, 9);
            Assert.True(data.mMarker.IsVisible);
            Assert.True(Pixels(Shown(dyn.mFormsPlotDynamic), Color.Red) > 50);
        }
    }

    [Fact]
    public void DynamicRightClickMenuSavesAndCopiesThePicture()
    {
        TFrmScottPlotDynamic dyn = Dynamic(out Form host, 3);
        using (host)
        {
            ContextMenuStrip menu = dyn.mScottPlotDynamicData.mcustomMenu;
            Mouse(dyn.mFormsPlotDynamic.Controls[1], "MouseDown", 50, 50, MouseButtons.Right);
            Mouse(dyn.mFormsPlotDynamic.Controls[1], "MouseUp", 50, 50, MouseButtons.Right);
            Assert.True(menu.Visible);
            menu.Close();
            string file = TempFile("fig.png");
            Dialogs(() => menu.Items[0].PerformClick(), file);
            using (var saved = new Bitmap(file)) Assert.True(Pixels(saved, Pal.GetColor(0)) > 100);
            Clipboard.Clear();
            menu.Items[1].PerformClick();
            Assert.True(Clipboard.ContainsImage()); // Mono hands no image back (GetImage gives null), so only its presence is checked

        }
    }
}
