/*
 * Exercises static bcs helpers against real files, processes and WinForms controls, each test
 * inside a fresh temporary folder: argument parsing, file listing, process control, control value
 * checks, wheel suppression, zipping, event clearing, resizing and polygon tests. Dispose drains
 * the shared message queue and deletes the folder so that neither messages nor files carry over to
 * the next test. Several tests rely on /bin/sleep, chmod and Mono's private field names, so they
 * assume a Unix system running Mono.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CyvoZo;
using Xunit;

public class BcsToolJobTests : IDisposable
{
    /// <summary>
    /// Uses a new Guid per instance, and xUnit builds one instance per test, so no two tests share
    /// this folder.
    /// </summary>
    private readonly string mDir = Path.Combine(Path.GetTempPath(), "bcsjobs" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// Mono is detected by its runtime type, and that choice decides which private field names the
    /// reflection below uses.
    /// </summary>
    private static readonly bool Mono = Type.GetType("Mono.Runtime") != null;

    public BcsToolJobTests() { Directory.CreateDirectory(mDir); }

    public void Dispose()
    {
        while (bcs.appGetMessage(out _, out _)) { }
        Directory.Delete(mDir, true);
    }

    /// <summary>
    /// Each file's text is its own relative path, and missing parent folders are created first.
    /// </summary>
    private string Touch(string rel)
    {
        string path = Path.Combine(mDir, rel);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, rel);
        return path;
    }

    // A copy of sleep under a unique short name, so that finding and killing by name touch only it.
    private string SleepCopy(out string name)
    {
        // The low 24 bits of the tick count give at most six hex digits, which keeps the process
        // name short.
        name = "slp" + (Environment.TickCount & 0xffffff).ToString("x");
        string path = Path.Combine(mDir, name);
        File.Copy("/bin/sleep", path);
        // The copy needs its execute bit set before it can be started.
        Process.Start("chmod", "+x " + path).WaitForExit();
        return path;
    }

    [Fact]
    public void CommandParserFindsAKeyGivenOnceAndReturnsTheArgumentAfterIt()
    {
        var parser = new TCommandParser();
        // "-last" is the final argument with no value after it, so it is expected to count as not
        // set; an unknown key yields an empty string.
        parser.setArgs(new[] { "-port", "8080", "-mode", "x", "-last" });
        Assert.True(parser.isSet("-port"));
        Assert.Equal("8080", parser.getValue("-port"));
        Assert.False(parser.isSet("-last"));
        Assert.Equal("", parser.getValue("-nope"));
    }

    [Fact]
    public void GetFileListFiltersBySuffixAndRecursesOnlyWhenAsked()
    {
        string a = Touch("a.bmp"); Touch("b.txt"); string c = Touch("sub/c.bmp"); Touch("sub/D.BMP");
        // The suffix match is case-sensitive here: sub/D.BMP is left out, and sub/c.bmp appears
        // only when recursion is asked for.
        Assert.Equal(new[] { a, c }, bcs.getFileList(mDir, ".bmp", true));
        Assert.Equal(new[] { a }, bcs.getFileList(mDir, ".bmp"));
        Assert.Empty(bcs.getFileList(Path.Combine(mDir, "none"), ""));
    }

    [Fact]
    public void ProcessHelpersStartFindAndKillByName()
    {
        Assert.False(bcs.OpenProcess(Path.Combine(mDir, "missing")));
        string marker = Path.Combine(mDir, "ran");
        string script = Path.Combine(mDir, "touch.sh");
        File.WriteAllText(script, "#!/bin/sh\ntouch " + marker + "\n");
        Process.Start("chmod", "+x " + script).WaitForExit();
        Assert.True(bcs.OpenProcess(script));
        // The script runs asynchronously, so the marker is polled up to 100 times every 50 ms,
        // which is 5 seconds.
        for (int i = 0; i < 100 && !File.Exists(marker); i++) Thread.Sleep(50);
        Assert.True(File.Exists(marker));

        string exe = SleepCopy(out string name);
        // The copy sleeps for 30 seconds, long enough to be found by name before it is killed.
        Process.Start(exe, "30");
        Assert.True(bcs.IsProcessStarted(name));
        bcs.KillProcess(name);
        Assert.False(bcs.IsProcessStarted(name));
    }

    [Fact]
    public void CheckControlValueClampsIntoTheNumericRangeAndChecksTheComboCount()
    {
        var nud = new NumericUpDown { Minimum = 0, Maximum = 100 };
        // Values outside 0 to 100 are clamped to the nearest bound, and values inside pass through
        // unchanged.
        Assert.Equal(100m, bcs.CheckControlValue(150.0, nud));
        Assert.Equal(0m, bcs.CheckControlValue(-3.0, nud));
        Assert.Equal(42.5m, bcs.CheckControlValue(42.5, nud));
        var cb = new ComboBox();
        // With three items, 3 is expected to pass and 4 to fail; with no items, even 0 fails.
        Assert.False(bcs.CheckControlValue(0, cb));
        cb.Items.AddRange(new object[] { "a", "b", "c" });
        Assert.True(bcs.CheckControlValue(3, cb));
        Assert.False(bcs.CheckControlValue(4, cb));
    }

    [Fact]
    public void SetMouseWheelDisableMarksWheelEventsOfNestedValueControlsHandled()
    {
        var nud = new NumericUpDown();
        var cb = new ComboBox();
        var inner = new Panel();
        inner.Controls.Add(cb);
        var panel = new Panel();
        panel.Controls.Add(nud);
        panel.Controls.Add(inner);
        bcs.SetMouseWheelDisable(panel);
        // Under Mono UpDownBase never raises MouseWheel and real wheel events carry plain
        // MouseEventArgs, so the hooked handlers are called as .NET Framework calls them.
        var events = typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic);
        // The static key indexes the control's EventHandlerList; if nothing was hooked, the
        // indexer returns null and the call throws, so the test also fails in that case.
        object key = typeof(Control).GetField(Mono ? "MouseWheelEvent" : "EventMouseWheel",
            BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        // The combo box sits inside a nested panel, so it is hooked only if the helper walks child
        // controls recursively.
        foreach (Control c in new Control[] { nud, cb })
        {
            // A delta of 120 is one wheel notch.
            var e = new HandledMouseEventArgs(MouseButtons.None, 0, 0, 0, 120);
            ((MouseEventHandler)((EventHandlerList)events.GetValue(c))[key])(c, e);
            Assert.True(e.Handled);
        }
    }

    [Fact]
    public void CompressFilesAndFoldersZipsFilesAtTheRootAndFoldersUnderTheirName()
    {
        string f1 = Touch("f1.txt");
        Touch("dir/sub/x.txt");
        Touch("other/sub/x.txt");
        string zip = Path.Combine(mDir, "out.zip");
        bcs.compressFilesAndFolders(zip, new[] { Path.Combine(mDir, "dir"), Path.Combine(mDir, "other") }, new[] { f1 });
        // Entry names are normalised to forward slashes and sorted, so the check depends on
        // neither separator nor order: folders keep their own name as a prefix and loose files sit
        // at the root.
        using (var archive = ZipFile.OpenRead(zip))
            Assert.Equal(new[] { "dir/sub/x.txt", "f1.txt", "other/sub/x.txt" },
                archive.Entries.Select(e => e.FullName.Replace('\\', '/')).OrderBy(n => n));
        // tmpCompress is checked relative to the working directory and is expected to be gone
        // after zipping.
        Assert.False(Directory.Exists("tmpCompress"));
        // A call to the now existing zip path is expected to throw an IOException, and a .rar
        // target is expected to produce no file.
        Assert.ThrowsAny<IOException>(() => bcs.compressFilesAndFolders(zip, null, new[] { f1 }));
        bcs.compressFilesAndFolders(Path.Combine(mDir, "out.rar"), null, new[] { f1 });
        Assert.False(File.Exists(Path.Combine(mDir, "out.rar")));
    }

    [Fact]
    public void ClearEventsRemovesEveryHandlerOfTheNamedEvent()
    {
        // Mono keys Control's events with other private field names than .NET Framework.
        string field = Mono ? "ClickEvent" : "EventClick";
        var btn = new Button();
        int clicks = 0;
        btn.Click += (s, e) => clicks++;
        btn.Click += (s, e) => clicks++;
        bcs.clearEvents(btn, field);
        btn.PerformClick();
        Assert.Equal(0, clicks);
    }

    [Fact]
    public void ResizeBitmapGivesTheRequestedSizeWithTheScaledPicture()
    {
        using (var src = new Bitmap(100, 50))
        {
            using (var g = Graphics.FromImage(src)) g.Clear(Color.Red);
            // The whole source is red, so the centre pixel of the 20x10 result is expected to be
            // red as well.
            using (var dst = bcs.resizeBitmap(src, 20, 10))
            {
                Assert.Equal(new Size(20, 10), dst.Size);
                Assert.Equal(Color.Red.ToArgb(), dst.GetPixel(10, 5).ToArgb());
            }
        }
    }

    [Fact]
    public void IsInPolygonContourTellsInsideFromOutside()
    {
        var square = new List<PointF> { new PointF(0, 0), new PointF(10, 0), new PointF(10, 10), new PointF(0, 10) };
        var triangle = new List<PointF> { new PointF(0, 0), new PointF(10, 0), new PointF(0, 10) };
        Assert.True(bcs.isInPolygonContour(square, new PointF(5, 5)));
        Assert.False(bcs.isInPolygonContour(square, new PointF(15, 5)));
        // Inside this triangle x + y < 10 holds: (2,3) gives 5 and is inside, while (8,7) gives 15
        // and is outside. An empty contour contains no point.
        Assert.True(bcs.isInPolygonContour(triangle, new PointF(2, 3)));
        Assert.False(bcs.isInPolygonContour(triangle, new PointF(8, 7)));
        Assert.False(bcs.isInPolygonContour(new List<PointF>(), new PointF(5, 5)));
    }

    // Only the start is checked here: the embedding needs Windows' user32 window functions, and under
    // Mono Process.MainWindowHandle stays 0, so EmbedProcess never reaches them.
    [Fact]
    public void EmbeddedExeStartsTheProgramWithItsArguments()
    {
        string exe = SleepCopy(out string name);
        using (var form = new Form())
        {
            var panel = new Panel();
            form.Controls.Add(panel);
            form.Show();
            new bcs.TEmbeddedExe().LoadEXE(panel, exe, new[] { "30" });
            // Messages are pumped once before the process is looked up by name.
            Application.DoEvents();
            Assert.True(bcs.IsProcessStarted(name));
            bcs.KillProcess(name);
            Application.DoEvents();
        }
        // The check runs again after the form is disposed, so the killed process must stay gone.
        Assert.False(bcs.IsProcessStarted(name));
    }
}
