// The live plot of CyvoZo (TFrmScottPlotDynamic): three channels sampled at 100 Hz stream in every
// 100 ms; the view follows the newest 10 s. Click a legend row to hide or show that channel; after
// picking a channel (legend row or a click on its trace) the marker follows the mouse to its nearest value.
// Right click offers save, copy, new window and the channel editor.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CyvoZo;

static class PlotExample
{
    public static void Run()
    {
        const int rate = 100;
        var plot = new TFrmScottPlotDynamic { Dock = DockStyle.Fill };
        var form = new Form { Text = "CyvoZo live plot", ClientSize = new Size(800, 450) };
        form.Controls.Add(plot);
        plot.setPlotData(new List<string> { "Live signals", "time (s)", "value" }, rate, 30, 10, rate / 10,
            new List<string> { "sine 0.5 Hz", "cosine 0.2 Hz", "sawtooth" }, "Category10");
        plot.createSignalConst();
        plot.hideAndShowChannels(true);
        plot.openOrCloseMouseMove(true);

        int sent = 0;
        var feed = new Timer { Interval = 100 };
        feed.Tick += (s, e) =>
        {
            var blocks = new List<TFrmScottPlotDynamic.TPointTransmission>();
            Func<double, double>[] channels = { t => 5 * Math.Sin(Math.PI * t), t => 3 * Math.Cos(0.4 * Math.PI * t), t => 4 * (t % 2 - 1) };
            for (int c = 0; c < channels.Length; c++)
            {
                var ys = new double[rate / 10];
                for (int i = 0; i < ys.Length; i++) ys[i] = channels[c]((sent + i) / (double)rate);
                blocks.Add(new TFrmScottPlotDynamic.TPointTransmission { mChannelID = c, mYVector = ys });
            }
            sent += rate / 10;
            plot.UpdateData(blocks);
        };
        form.Shown += (s, e) => { feed.Start(); plot.mTimePlotRefresh.Start(); };
        Application.Run(form);
    }
}
