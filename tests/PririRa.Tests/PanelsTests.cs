/*
 * Drives the PririRa main window and its panels through one shared program start. PanelsFixture
 * prepares the folders and configs, shows frmMain and waits until Common.frmChange and
 * Common.mouseLocate are set, and every class in the Program collection reuses that instance.
 * Tests reach private controls by reflection (Field) or by their text in the current language
 * (Find), change values and click buttons. They then check both the in-memory Common.UserConfig
 * and the config.json read back from disk. Host commands go over HTTP to the loopback port in
 * PRIRIRA_VISION_PORT, while Pump keeps the UI thread running its message loop because the
 * handlers invoke back onto it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using PririRa;
using PririRa.BlobDetect;
using Xunit;

/// <summary>
/// Starts the program as Program.Main does (its folders in a temp folder, frmMain shown); the test
/// process holds this one start, as one PririRa process serves its user.
/// </summary>
public sealed class PanelsFixture : IDisposable
{
    /// <summary>
    /// The one main window, kept for the whole collection; tests reach its menu items through it.
    /// </summary>
    public frmMain Main;
    /// <summary>
    /// Unique per run so runs do not share folders; the trailing slash is needed because
    /// ProgramStart.Prepare builds subfolders by plain string concatenation onto it.
    /// </summary>
    public string Dir = Path.Combine(Path.GetTempPath(), "pririra-panels-" + Guid.NewGuid().ToString("N")) + "/";

    public PanelsFixture()
    {
        ProgramStart.Prepare(Dir);
        Main = new frmMain();
        Main.Show();
        // Tests open panels through Common.frmChange, so construction waits, up to Pump's default
        // of 10 s, until both values are non-null.
        Pump(() => Common.frmChange != null && Common.mouseLocate != null);
    }

    public void Dispose()
    {
        Main.Dispose();
        // An IOException while deleting is swallowed so a leftover temp folder does not fail
        // teardown.
        try { Directory.Delete(Dir, true); } catch (IOException) { }
    }

    /// <summary>
    /// Runs the program's message loop until aUntil holds or aMs pass. Application.DoEvents would
    /// not do: it returns only on an empty queue, and each camera view's 10 ms forced collection
    /// can keep the queue from emptying.
    /// </summary>
    public static bool Pump(Func<bool> aUntil, int aMs = 10000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(aMs);
        using (ApplicationContext loop = new ApplicationContext())
        using (System.Windows.Forms.Timer check = new System.Windows.Forms.Timer() { Interval = 10 })
        {
            // Checked every 10 ms from inside the nested loop; ExitThread ends only this
            // ApplicationContext's Application.Run and so returns control to Pump.
            check.Tick += (s, e) => { if (aUntil() || DateTime.Now >= end) { check.Stop(); loop.ExitThread(); } };
            check.Start();
            // A nested message loop on the calling UI thread, so timers, invokes and dialogs keep
            // running until the tick exits it.
            Application.Run(loop);
        }
        // Returns aUntil's final value, so false means the deadline came first; callers passing ()
        // => false use Pump purely as a timed wait.
        return aUntil();
    }

    public static T Find<T>(Control aRoot, Func<T, bool> aMatch) where T : Control
    {
        foreach (Control c in aRoot.Controls)
        {
            // Depth-first and pre-order: a matching parent wins over its children, the first match
            // in Controls order is returned, and null is returned when nothing matches.
            if (c is T t && aMatch(t)) return t;
            T found = Find(c, aMatch);
            if (found != null) return found;
        }
        return null;
    }

    /// <summary>
    /// Reads a private instance field by name; a wrong name makes GetField return null and the call
    /// throw, and a wrong T throws InvalidCastException.
    /// </summary>
    public static T Field<T>(object aObj, string aName) => (T)aObj.GetType().GetField(aName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(aObj);

    /// <summary>
    /// Picks the string for the configured language, so lookups by button text work whatever
    /// languageType is set.
    /// </summary>
    public static string Text(string[] aTexts) => aTexts[Common.UserConfig.languageType];

    /// <summary>
    /// Runs aAction on the first modal dialog that opens (message boxes and dialogs block the caller).
    /// </summary>
    public static void OnDialog(Action<Form> aAction)
    {
        // Must be armed before the call that opens the dialog, because that call blocks until the
        // dialog closes; the timer still ticks inside the dialog's modal loop.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
            if (dlg == null) return;
            // Stopped before the action runs, so the action fires at most once even if it opens
            // another modal form.
            timer.Stop();
            aAction(dlg);
        };
        timer.Start();
    }

    /// <summary>
    /// Sends a host command while this (the UI) thread goes on pumping: the program's handlers
    /// invoke onto it.
    /// </summary>
    public static string Post(string aCommand)
    {
        // The HTTP call runs on a pool thread; waiting for it directly on the UI thread would
        // stall the host handlers, which invoke onto that thread.
        Task<string> post = Task.Run(() =>
        {
            using (WebClient client = new WebClient() { Proxy = null })
                return client.UploadString("http://127.0.0.1:" + Environment.GetEnvironmentVariable("PRIRIRA_VISION_PORT") + "/", aCommand);
        });
        // If 30 s are not enough, Result then blocks until the response arrives.
        Pump(() => post.IsCompleted, 30000);
        return post.Result;
    }
}

/// <summary>
/// One program start serves the window, panel and template tests.
/// </summary>
[CollectionDefinition("Program")]
public class ProgramCollection : ICollectionFixture<PanelsFixture> { }

/// <summary>
/// xUnit passes the single shared PanelsFixture to the constructor instead of starting the program
/// again.
/// </summary>
[Collection("Program")]
public class PanelsTests
{
    private readonly PanelsFixture mFix;

    public PanelsTests(PanelsFixture aFix)
    {
        mFix = aFix;
    }

    /// <summary>
    /// Reads config.json back from disk, so an assertion proves a value was saved and not only
    /// changed in memory.
    /// </summary>
    private TUserConfig SavedConfig() => JsonConvert.DeserializeObject<TUserConfig>(File.ReadAllText(Common.GAppConfigPath + "config.json"));

    [Fact]
    public void CameraControlSetsTheCurrentCameraAndFollowsTheHostsCameraChange()
    {
        frmCameraControl control = CommonFrm.FfrmCameraControl;
        control.changeCurCamID(0);
        // Gives the UI work queued by the camera change 100 ms to run before the fields are
        // edited.
        PanelsFixture.Pump(() => false, 100);
        // Setting Value raises the control's change handler; the asserts expect it to write
        // straight into cameraConfig[0].cameraPara.
        PanelsFixture.Field<NumericUpDown>(control, "nudGain").Value = 40;
        PanelsFixture.Field<NumericUpDown>(control, "nudExposureTime").Value = 20000;
        Assert.Equal(40, Common.UserConfig.cameraConfig[0].cameraPara.gain);
        Assert.Equal(20000, Common.UserConfig.cameraConfig[0].cameraPara.exploreTime);
        // Changes memory behind the panel; the host command must make the panel reload, so nudGain
        // is expected to show 7.
        Common.UserConfig.cameraConfig[0].cameraPara.gain = 7;
        PanelsFixture.Post("CurCamIdxChange 0");
        PanelsFixture.Pump(() => PanelsFixture.Field<NumericUpDown>(control, "nudGain").Value == 7, 3000);
        Assert.Equal(7, PanelsFixture.Field<NumericUpDown>(control, "nudGain").Value);
        Common.UserConfig.cameraConfig[0].cameraPara = new CyvoZo.TCameraPara();
    }

    [Fact]
    public void CameraSetSavesMirrorRotationAndFrameRate()
    {
        Common.frmChange((int)TfrmType.eCameraSetView);
        frmCameraSet set = CommonFrm.FfrmCameraSet;
        PanelsFixture.Pump(() => set.Visible);
        PanelsFixture.Field<CheckBox>(set, "chkReverseX").Checked = true;
        PanelsFixture.Field<NumericUpDown>(set, "nudFrameRate").Value = 2;
        // A single rotation click; the saved rotation is then expected to be 90.
        PanelsFixture.Find<Button>(set, b => b.Text == PanelsFixture.Text(LanguageString.cameraParaBtnRotationText)).PerformClick();
        PanelsFixture.Find<Button>(set, b => b.Text == PanelsFixture.Text(LanguageString.cameraSetBtnOKText)).PerformClick();
        PanelsFixture.Pump(() => !set.Visible);
        // Read from disk after the panel hides, so OK must both close the panel and save.
        CyvoZo.TCameraPara saved = SavedConfig().cameraConfig[0].cameraPara;
        Assert.False(set.Visible);
        Assert.True(saved.needReverseX && Common.UserConfig.cameraConfig[0].cameraPara.needReverseX);
        Assert.Equal(90, saved.rotation);
        Assert.Equal(2, saved.showFrameRate);
        Common.UserConfig.cameraConfig[0].cameraPara = new CyvoZo.TCameraPara();
    }

    [Fact]
    public void CameraIdSetRejectsDuplicateIdsAndSavesDistinctOnes()
    {
        // Two cameras give two id boxes; the count is set back to 1 at the end.
        Common.UserConfig.currentCameraNum = 2;
        frmCameraIdSet idSet = CommonFrm.FfrmCameraIdSet;
        idSet.ShowFrm();
        NumericUpDown[] ids = PanelsFixture.Field<NumericUpDown[]>(idSet, "mCamIds");
        Button save = PanelsFixture.Find<Button>(idSet, b => b.Text == PanelsFixture.Text(LanguageString.cameraIdSetBtnSaveAndExitText));
        ids[0].Value = 1;
        ids[1].Value = 1;
        bool warned = false;
        // Armed before the click because the duplicate-id warning is modal and blocks PerformClick
        // until it is closed.
        PanelsFixture.OnDialog(dlg => { warned = true; dlg.Close(); });
        save.PerformClick();
        Assert.True(warned);
        // After the rejected save the order must still be 0,1 and the window must stay open.
        Assert.Equal(new[] { 0, 1 }, Common.UserConfig.CameraSortIdx.Take(2));
        Assert.True(idSet.Visible);
        // With ids 2 and 1 the expected sort order becomes 1,0, in memory and in the saved file.
        ids[0].Value = 2;
        save.PerformClick();
        Assert.Equal(new[] { 1, 0 }, Common.UserConfig.CameraSortIdx.Take(2));
        Assert.True(Common.UserConfig.SetCameraIdFlag);
        Assert.Equal(new[] { 1, 0 }, SavedConfig().CameraSortIdx.Take(2));
        Common.UserConfig.initCameraSortIdx();
        Common.UserConfig.currentCameraNum = 1;
        PanelsFixture.Pump(() => !idSet.Visible);
    }

    [Fact]
    public void ManualDetectOkRepliesTheMovedMarkToTheHost()
    {
        // Polls until the host server answers at all before sending the real commands.
        PanelsFixture.Pump(() => { try { PanelsFixture.Post("getReplies"); return true; } catch (WebException) { return false; } });
        PanelsFixture.Post("frmChange " + (int)TfrmType.eManualDetectView);
        frmManualDetect manual = CommonFrm.FfrmManualDetect;
        PanelsFixture.Pump(() => manual.Visible);
        // With manualDetecteX at 100, one click on → is expected to move x to 105, as the reply
        // below shows.
        PanelsFixture.Find<Button>(manual, b => b.Text == "→").PerformClick();
        PanelsFixture.Find<Button>(manual, b => b.Text == PanelsFixture.Text(LanguageString.manualBtnOKText)).PerformClick();
        Assert.Contains("replyManualDetectRes true 105 100 0 0", PanelsFixture.Post("getReplies"));
        PanelsFixture.Pump(() => !manual.Visible);
        Assert.False(manual.Visible);
        Assert.Equal(105, Common.UserConfig.manualDetecteX);
        Common.UserConfig.manualDetecteX = 100;
    }

    [Fact]
    public void ParaSetMenuDialogSavesWhatItShows()
    {
        // Armed first: the menu item opens the parameter dialog modally, so the PerformClick below
        // returns only after this handler has saved and closed it.
        PanelsFixture.OnDialog(dlg =>
        {
            PanelsFixture.Field<NumericUpDown>(dlg, "nudValidScore").Value = 77;
            PanelsFixture.Field<RadioButton>(dlg, "rdCamerasDetecteOrder").Checked = true;
            PanelsFixture.Field<NumericUpDown>(dlg, "nudTestTimes").Value = 9;
            PanelsFixture.Find<Button>(dlg, b => b.Text == PanelsFixture.Text(LanguageString.paraSetBtnSaveAndExitText)).PerformClick();
        });
        PanelsFixture.Field<ToolStripMenuItem>(mFix.Main, "参数设置ToolStripMenuItem").PerformClick();
        TUserConfig saved = SavedConfig();
        // Checking rdCamerasDetecteOrder is expected to set camerasDetecteMethod to 1.
        Assert.Equal(new[] { 77, 1, 9 }, new[] { Common.UserConfig.FValidScore, Common.UserConfig.camerasDetecteMethod, Common.UserConfig.DetectTestTimes });
        Assert.Equal(new[] { 77, 1, 9 }, new[] { saved.FValidScore, saved.camerasDetecteMethod, saved.DetectTestTimes });
        // Replaces the shared config with defaults; the file on disk keeps the test's values.
        Common.UserConfig = new TUserConfig();
    }

    [Fact]
    public void BlobOptionsReachTheEngineAndSaveAndLoad()
    {
        // The blob editor is the TableLayoutPanel holding the cell-width label; the value box is
        // in column 1 of that label's row.
        Control editor = PanelsFixture.Find<TableLayoutPanel>(CommonFrm.FfrmTargetDetect, p => p.Controls.OfType<Label>().Any(l => l.Text == PanelsFixture.Text(LanguageString.targetDetectCellWidthText)));
        Label label = PanelsFixture.Find<Label>(editor, l => l.Text == PanelsFixture.Text(LanguageString.targetDetectCellWidthText));
        ((NumericUpDown)((TableLayoutPanel)editor).GetControlFromPosition(1, ((TableLayoutPanel)editor).GetRow(label))).Value = 123;
        Assert.Equal(123, Common.ModelSystem.getTargetDetectPara().mFPara.blobDetectOptions.cellWidth);
        PanelsFixture.Find<Button>(CommonFrm.FfrmTargetDetect, b => b.Text == PanelsFixture.Text(LanguageString.targetDetectbtnSaveOptionsText)).PerformClick();
        // Clears the in-memory options, so LoadConfig must bring back 123 from the file written by
        // the save button.
        Common.mFCurrentDetectConfig = new TTargetDetectCSharp();
        new BlobDetectUIBuilder().LoadConfig();
        Assert.Equal(123, Common.mFCurrentDetectConfig.mFPara.blobDetectOptions.cellWidth);
        // Removed so the saved options do not carry over into later runs.
        File.Delete(BlobDetectUIBuilder.ConfigFile);
    }
}
