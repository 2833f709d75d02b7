// A log panel for a WinForms program: valreVo's LogView shows what LogView.Log and
// bcs.appShowMessage send, coloured by level, and the backend saves it under log/ next to the program.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CyvoZo;
using valreVo;

static class Program
{
    [STAThread]
    static void Main()
    {
        LogView.InitSaving(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log"));
        LogView.SetSavingLogLevel(LogLevel.eDebug);

        var form = new Form { Text = "LogView example (Ctrl+S saves the shown log)", ClientSize = new Size(720, 400) };
        var view = new LogView(true, 200) { Dock = DockStyle.Fill };
        view.SetDisplayLogLevel(LogLevel.eTrace);
        view.DoubleClickSignal = () => LogView.Log(LogLevel.eInfo, "log double-clicked");
        var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
        void AddButton(string text, Action click)
        {
            var b = new Button { Text = text, AutoSize = true };
            b.Click += (s, e) => click();
            bar.Controls.Add(b);
        }
        AddButton("Bright", () => { view.SetLogColorTheme(LogColorTheme.eBright); view.SetBackColor(Color.White); });
        AddButton("Dark", () => { view.SetLogColorTheme(LogColorTheme.eDark); view.SetBackColor(Color.Black); });
        AddButton("Custom", () =>
        {
            view.SetCustomLogColor(new CustomLogColor(Color.Gray, Color.Teal, Color.Navy, Color.DarkOrange, Color.Crimson, Color.Magenta, Color.DimGray));
            view.SetLogColorTheme(LogColorTheme.eCustom);
            view.SetBackColor(Color.Ivory);
        });
        AddButton("Warnings only", () => view.SetDisplayLogLevel(LogLevel.eWarn));
        AddButton("All levels", () => view.SetDisplayLogLevel(LogLevel.eTrace));
        AddButton("Pause", () => view.SetRefreshStatus(true));
        AddButton("Resume", () => view.SetRefreshStatus(false));
        AddButton("Bus message", () => bcs.appShowMessage("posted with bcs.appShowMessage", 1));
        form.Controls.Add(view);
        form.Controls.Add(bar);

        int n = 0;
        var timer = new Timer { Interval = 600 };
        timer.Tick += (s, e) =>
        {
            var level = (LogLevel)(n % 6);
            LogView.Log(level, $"entry {n++}: something at level {level}");
        };
        form.Shown += (s, e) =>
        {
            view.StartDisplay();
            LogView.SetThreadName("ui");
            timer.Start();
        };
        Application.Run(form);
    }
}
