/*
 * Exercises a LogView hosted in a shown Form, with a new view for each test because xUnit builds
 * and disposes the class once per test. Messages go through the static LogView.Log and reach the
 * view's first child, a RichTextBox, only while the message loop runs. The helpers therefore call
 * Application.DoEvents until a unique GUID-tagged text appears or time runs out. The tests cover
 * display-level filtering, colour themes, pausing refresh, back colour, saving the shown text with
 * Ctrl+S, and the saving, host and debug-output calls. Log files go to a temp folder unique to
 * each test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using valreVo;
using Xunit;

public class LogViewJobTests : IDisposable
{
    /// <summary>
    /// Created only by the tests that need it; Dispose deletes it only if it exists.
    /// </summary>
    private readonly string mDir = Path.Combine(Path.GetTempPath(), "logviewjobs" + Guid.NewGuid().ToString("N"));
    private readonly Form mForm = new Form();
    private readonly LogView mView = new LogView(true, 500) { Dock = DockStyle.Fill };
    /// <summary>
    /// Assumes the RichTextBox is the view's first child control.
    /// </summary>
    private RichTextBox Box => (RichTextBox)mView.Controls[0];

    public LogViewJobTests()
    {
        mForm.Controls.Add(mView);
        mForm.Show();
        mView.StartDisplay();
    }

    public void Dispose()
    {
        mForm.Dispose();
        if (Directory.Exists(mDir)) Directory.Delete(mDir, true);
    }

    private static void Pump(int ms)
    {
        // Keeps the message loop running for a fixed time, for waits that have no text to look
        // for.
        for (var sw = Stopwatch.StartNew(); sw.ElapsedMilliseconds < ms;) Application.DoEvents();
    }

    private string LogAndWait(LogLevel level)
    {
        // The level name plus a GUID makes each text unique, so Contains checks cannot match an
        // earlier entry.
        string text = level + " " + Guid.NewGuid();
        LogView.Log(level, text);
        // Gives up after 5 s without failing; the caller's assert then reports the missing text.
        for (var sw = Stopwatch.StartNew(); !Box.Text.Contains(text) && sw.ElapsedMilliseconds < 5000;) Application.DoEvents();
        return text;
    }

    private Color ColourOf(string text)
    {
        // Selects the first occurrence so SelectionColor reports the colour that run was written
        // in.
        Box.Select(Box.Text.IndexOf(text), text.Length);
        return Box.SelectionColor;
    }

    [Fact]
    public void DisplayLevelHidesLowerLevelsAndShowsTheRest()
    {
        mView.SetDisplayLogLevel(LogLevel.eWarn);
        string info = "info " + Guid.NewGuid();
        // Info is below eWarn and is not waited for; the warn entry logged after it marks the
        // point by which info would also have shown.
        LogView.Log(LogLevel.eInfo, info);
        string warn = LogAndWait(LogLevel.eWarn);
        Assert.Contains(warn, Box.Text);
        Assert.DoesNotContain(info, Box.Text);
        mView.SetDisplayLogLevel(LogLevel.eTrace);
        Assert.Contains(LogAndWait(LogLevel.eTrace), Box.Text);
    }

    [Fact]
    public void ColourThemesColourEachLevel()
    {
        mView.SetDisplayLogLevel(LogLevel.eTrace);
        Assert.Equal(Color.Black.ToArgb(), ColourOf(LogAndWait(LogLevel.eInfo)).ToArgb());
        Assert.Equal(Color.Orange.ToArgb(), ColourOf(LogAndWait(LogLevel.eWarn)).ToArgb());
        mView.SetLogColorTheme(LogColorTheme.eDark);
        Assert.Equal(Color.White.ToArgb(), ColourOf(LogAndWait(LogLevel.eInfo)).ToArgb());
        Assert.Equal(Color.Aqua.ToArgb(), ColourOf(LogAndWait(LogLevel.eTrace)).ToArgb());
        // The asserts tie Teal to info text, Olive to error text and Navy to the character two
        // places before the [ERROR] tag.
        mView.SetCustomLogColor(new CustomLogColor(Color.Gray, Color.Gray, Color.Teal, Color.Gray, Color.Olive, Color.Gray, Color.Navy));
        mView.SetLogColorTheme(LogColorTheme.eCustom);
        string error = LogAndWait(LogLevel.eError);
        Assert.Equal(Color.Olive.ToArgb(), ColourOf(error).ToArgb());
        Assert.Equal(Color.Teal.ToArgb(), ColourOf(LogAndWait(LogLevel.eInfo)).ToArgb());
        // Finds the [ERROR] tag that precedes the error text and selects the character two
        // positions before it.
        Box.Select(Box.Text.LastIndexOf("[ERROR]", Box.Text.IndexOf(error)) - 2, 1);
        Assert.Equal(Color.Navy.ToArgb(), Box.SelectionColor.ToArgb());
    }

    [Fact]
    public void PauseStopsRefreshingAndResumeShowsWhatCameMeanwhile()
    {
        LogAndWait(LogLevel.eInfo);
        // true pauses refreshing; the 600 ms wait lets pending updates land before the probe text
        // is logged.
        mView.SetRefreshStatus(true);
        Pump(600);
        string text = "paused " + Guid.NewGuid();
        LogView.Log(LogLevel.eInfo, text);
        // 1.2 s would be ample time for a running refresh to show the text, so its absence shows
        // the pause holds.
        Pump(1200);
        Assert.DoesNotContain(text, Box.Text);
        mView.SetRefreshStatus(false);
        // After resuming, waiting for a new entry also covers the entry logged while paused, which
        // comes earlier.
        LogAndWait(LogLevel.eInfo);
        Assert.Contains(text, Box.Text);
    }

    [Fact]
    public void SetBackColorColoursTheViewAndItsTextBox()
    {
        mView.SetBackColor(Color.DarkSlateGray);
        Assert.Equal(Color.DarkSlateGray, mView.BackColor);
        Assert.Equal(Color.DarkSlateGray, Box.BackColor);
    }

    // Drives Mono's managed save dialog: its file-name box is the ComboBox that starts empty.
    [Fact]
    public void CtrlSSavesTheShownLogAsRtf()
    {
        string text = LogAndWait(LogLevel.eWarn);
        string path = Path.Combine(mDir, "shown.rtf");
        Directory.CreateDirectory(mDir);
        // Armed before the key press because the save dialog is modal; it ticks every 200 ms until
        // a form other than the test's own opens.
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            var dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != mForm);
            if (dlg == null) return;
            timer.Stop();
            dlg.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = path;
            dlg.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
        };
        timer.Start();
        // OnKeyDown is protected, so reflection raises the key event on the box without real
        // keyboard input.
        typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(Box, new object[] { new KeyEventArgs(Keys.Control | Keys.S) });
        timer.Dispose();
        // The file must hold exactly the box's Rtf, and loading it again must give back the logged
        // text.
        Assert.Equal(Box.Rtf, File.ReadAllText(path));
        var reread = new RichTextBox { Rtf = File.ReadAllText(path) };
        Assert.Contains(text, reread.Text);
    }

    /// <summary>
    /// Captures every Write and WriteLine sent to Trace listeners.
    /// </summary>
    private class Recorder : TraceListener
    {
        public readonly List<string> Lines = new List<string>();
        public override void Write(string message) => Lines.Add(message);
        public override void WriteLine(string message) => Lines.Add(message);
    }

    [Fact]
    public void HostDebugThreadAndSavingLevelCallsReachTheBackend()
    {
        // Every log file of this test goes to mDir, which Dispose removes.
        LogView.InitSaving(mDir);
        string Saved() => string.Join("\n", Directory.GetFiles(mDir).Select(File.ReadAllText));
        try
        {
            Assert.True(LogView.SetThreadName("cam-worker"));
            // With saving at eError, the warn entry is left out of the files and the error entry
            // is kept, prefixed with the thread name in brackets.
            Assert.True(LogView.SetSavingLogLevel(LogLevel.eError));
            LogView.Log(LogLevel.eWarn, "below saving level");
            LogView.Log(LogLevel.eError, "saved by name");
            Assert.DoesNotContain("below saving level", Saved());
            Assert.Contains("[cam-worker] saved by name", Saved());

            // The saved line is expected to name both enums and show eWarn as 3.
            Assert.True(LogView.Log2Host(LogLevel.eWarn, "to host", HostSoftware.eOther, EmbeddedSoftware.eEVVIZAWeldTrack));
            LogView.SetLog2HostParamEx("weld", "cut", "http://127.0.0.1:1/log");
            // Maps eError to 7, so the Ex call below is expected to be saved with [7].
            LogView.SetLog2HostLevelMapEx(new Dictionary<int, int> { { (int)LogLevel.eError, 7 } });
            Assert.True(LogView.Log2HostEx(LogLevel.eError, "mapped"));
            Assert.Contains("[eEVVIZAWeldTrack->eOther] [3] to host", Saved());
            Assert.Contains("[weld->cut http://127.0.0.1:1/log] [7] mapped", Saved());

            var recorder = new Recorder();
            // The listener is added only around the call and removed right after, so it collects
            // no other output.
            Trace.Listeners.Add(recorder);
            Assert.True(LogView.Log2DebugString("to debugger"));
            Trace.Listeners.Remove(recorder);
            Assert.Contains("to debugger", recorder.Lines);
        }
        finally
        {
            // The saving level and thread name are process-wide, so they are put back or the next
            // test would inherit them.
            LogView.SetSavingLogLevel(LogLevel.eTrace);
            LogView.SetThreadName(null);
        }
    }
}
