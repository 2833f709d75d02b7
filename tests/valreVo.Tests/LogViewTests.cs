/*
 * Checks LogView with a fresh view for each test. WithShownLogView hosts the view in a Form,
 * starts its display and hands the test the view and its RichTextBox, then disposes the form when
 * the body returns. Entries appear only while the message loop runs, so PumpUntil calls DoEvents
 * for up to 5 s until its condition holds.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CyvoZo;
using valreVo;
using Xunit;

public class LogViewTests
{
    private static void WithShownLogView(Action<LogView, RichTextBox> body)
    {
        using (var form = new Form())
        {
            var view = new LogView(true, 500) { Dock = DockStyle.Fill };
            form.Controls.Add(view);
            form.Show();
            view.StartDisplay();
            body(view, (RichTextBox)view.Controls[0]);
        }
    }

    private static bool PumpUntil(Func<bool> done)
    {
        var sw = Stopwatch.StartNew();
        while (!done() && sw.ElapsedMilliseconds < 5000) Application.DoEvents();
        return done();
    }

    [Fact]
    public void LoggedMessageShowsInItsLevelColourAndOneBelowTheDisplayLevelDoesNot()
    {
        WithShownLogView((view, box) =>
        {
            string shown = "boom " + Guid.NewGuid(), hidden = "hidden " + Guid.NewGuid();
            // Debug is logged before error; once the error entry shows, the debug entry would have
            // shown too if the display level let it through.
            LogView.Log(LogLevel.eDebug, hidden);
            LogView.Log(LogLevel.eError, shown);
            Assert.True(PumpUntil(() => box.Text.Contains(shown)));
            // The level tag and the text are separated by two spaces.
            Assert.Contains("[ERROR]  " + shown, box.Text);
            Assert.DoesNotContain(hidden, box.Text);
            box.Select(box.Text.IndexOf(shown), shown.Length);
            // With the view's default colours an error entry is expected in red.
            Assert.Equal(Color.Red.ToArgb(), box.SelectionColor.ToArgb());
        });
    }

    [Fact]
    public void EntriesAreWrittenToFilesUnderTheSavingFolder()
    {
        // A nested log folder under a unique parent, so the finally block can remove the whole
        // parent.
        string dir = Path.Combine(Path.GetTempPath(), "valreVoTest" + Guid.NewGuid().ToString("N"), "log");
        try
        {
            LogView.InitSaving(dir);
            string text = "saved " + Guid.NewGuid();
            Assert.True(LogView.Log(LogLevel.eWarn, text));
            // Any file in the folder may hold the entry; file names are not checked.
            Assert.Contains(Directory.GetFiles(dir), f => File.ReadAllText(f).Contains(text));
        }
        finally
        {
            Directory.Delete(Path.GetDirectoryName(dir), true);
        }
    }

    [Fact]
    public void TextPostedWithAppShowMessageAppearsInTheLogView()
    {
        WithShownLogView((view, box) =>
        {
            string text = "posted " + Guid.NewGuid();
            // Text passed to bcs.appShowMessage is expected to reach the shown view once the
            // message loop runs.
            bcs.appShowMessage(text, 1);
            Assert.True(PumpUntil(() => box.Text.Contains(text)));
        });
    }

    [Fact]
    public void DoubleClickRaisesDoubleClickSignal()
    {
        WithShownLogView((view, box) =>
        {
            bool hit = false;
            view.DoubleClickSignal = () => hit = true;
            // Calls the protected OnDoubleClick on the inner box; the view is expected to forward
            // it to DoubleClickSignal before Invoke returns.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
            Assert.True(hit);
        });
    }
}
