/*
 * Checks the main window of a normally started program through PanelsFixture, which the "Program"
 * collection shares with the panel and template tests. Controls are driven by PerformClick, by
 * setting Checked, or by raising protected Control event methods through reflection. Pump waits
 * for state that changes asynchronously. Because the window is shared, tests flip their toggles
 * back at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CyvoZo;
using PririRa;
using Xunit;

/// <summary>
/// The main window, its menu, status bar and camera views, on the program start that the panel and
/// template tests share.
/// </summary>
[Collection("Program")]
public class AppTests
{
    readonly frmMain mMain;
    public AppTests(PanelsFixture aFix) { mMain = aFix.Main; }

    static T F<T>(object aObj, string aName) => PanelsFixture.Field<T>(aObj, aName);

    static bool Pump(Func<bool> aUntil) => PanelsFixture.Pump(aUntil);

    /// <summary>
    /// Looks up the protected OnXxx method on Control that takes exactly the event argument's type.
    /// Invoking it dispatches virtually to the control's own override.
    /// </summary>
    static void Raise(Control aControl, string aMethod, EventArgs e) =>
        typeof(Control).GetMethod(aMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(aControl, new object[] { e });

    /// <summary>
    /// The drag goes to the top drawing box pBDrawROI: one mouse-down, one move and one mouse-up,
    /// all with the left button.
    /// </summary>
    static void Drag(CameraView aView, Point aFrom, Point aTo)
    {
        PictureBox top = F<PictureBox>(aView, "pBDrawROI");
        Raise(top, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, aFrom.X, aFrom.Y, 0));
        Raise(top, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 1, aTo.X, aTo.Y, 0));
        Raise(top, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, aTo.X, aTo.Y, 0));
    }

    // A view keeps an area in its own (display) pixels, so it comes back within a few picture pixels.
    static void Near(Rectangle aExpected, Rectangle aShown) =>
        Assert.True(new[] { aExpected.X - aShown.X, aExpected.Y - aShown.Y, aExpected.Right - aShown.Right, aExpected.Bottom - aShown.Bottom }.All(d => Math.Abs(d) <= 3), aShown.ToString());

    static frmCameraViewInfo Info(int aIdx)
    {
        Control c = CommonFrm.FfrmCameraView.FCameraViewList[aIdx];
        while (!(c is frmCameraViewInfo)) c = c.Parent;
        return (frmCameraViewInfo)c;
    }

    [Fact]
    public void StartWithoutArgumentsShowsTheMainWindow()
    {
        Assert.True(F<MenuStrip>(mMain, "menuStrip").Visible);
        Assert.Equal(Common.UserConfig.currentCameraNum, CommonFrm.FfrmCameraView.FCameraViewList.Count(v => v != null && v.Visible));
        Assert.True(Pump(() => F<PictureBox>(CommonFrm.FfrmCameraView.FCameraViewList[0], "pBShowImage").Image != null));
        // The size label must end in digits*digits, such as 640*480.
        Assert.True(Pump(() => Regex.IsMatch(F<Label>(Info(0), "lblImageSize").Text, @"\d+\*\d+$")));
        Assert.True(Pump(() => F<Label>(Info(0), "lblFrameRate").Text.Any(char.IsDigit)));
        Assert.True(Pump(() => F<valreVo.LogView>(mMain, "mLogView").Controls[0].Text.Contains("pririra version")));
        Assert.True(CommonFrm.FfrmStatusBar.Visible);
        Assert.Same(F<TabPage>(mMain, "tpgTempMatch"), CommonFrm.FfrmMarkDetect.Parent);
        Assert.Same(F<TabPage>(mMain, "tpgTargetDetect"), CommonFrm.FfrmTargetDetect.Parent);
        Assert.Same(F<TableLayoutPanel>(mMain, "tableLayoutPanel_CameraControl"), CommonFrm.FfrmCameraControl.Parent);
    }

    [Fact]
    public void MenuTogglesPanelsSwitchesLanguageAndShowsAbout()
    {
        CameraView view = CommonFrm.FfrmCameraView.FCameraViewList[0];
        TableLayoutPanel panel = F<TableLayoutPanel>(mMain, "cameraViewAndLogPanel");
        F<ToolStripMenuItem>(mMain, "日志ToolStripMenuItem").PerformClick();
        // The click toggles showLogForm, and the log row follows it: 70 when shown, 0 when hidden.
        Assert.Equal(Common.UserConfig.showLogForm ? 70 : 0, panel.RowStyles[1].Height);
        bool bar = Common.UserConfig.showCamMsgBar, cross = Common.UserConfig.showCrossCenterLine;
        F<ToolStripMenuItem>(mMain, "信息栏ToolStripMenuItem").PerformClick();
        F<ToolStripMenuItem>(mMain, "十字线ToolStripMenuItem").PerformClick();
        Assert.Equal(!bar, Common.UserConfig.showCamMsgBar);
        Assert.Equal(!cross, F<bool>(view, "_isPaintCrossLine"));
        F<ToolStripMenuItem>(mMain, "英文ToolStripMenuItem").PerformClick();
        Assert.Equal(1, Common.UserConfig.languageType);
        Assert.Equal(CameraView.TLanguageType.eEnglish, view.LanguageType);
        F<ToolStripMenuItem>(mMain, "中文ToolStripMenuItem").PerformClick();
        Assert.Equal(CameraView.TLanguageType.eChinese, view.LanguageType);
        string about = null;
        // The handler is registered before the click that opens the about box; it collects the
        // box's texts and closes it.
        PanelsFixture.OnDialog(dlg => { about = string.Join(" ", dlg.Controls.Cast<Control>().Select(c => c.Text)); dlg.Close(); });
        F<ToolStripMenuItem>(mMain, "关于ToolStripMenuItem").PerformClick();
        Assert.True(Pump(() => about != null));
        Assert.Contains("PririRa", about);
        // Clicks the three toggles again so the shared window goes back to its earlier state; the
        // language stays Chinese.
        foreach (string item in new[] { "日志", "信息栏", "十字线" }) F<ToolStripMenuItem>(mMain, item + "ToolStripMenuItem").PerformClick();
    }

    [Fact]
    public void StatusBarSwitchesDrawRegionsScoreSharpnessLocateAndHidePanels()
    {
        frmStatusBar bar = CommonFrm.FfrmStatusBar;
        CameraView view = CommonFrm.FfrmCameraView.FCameraViewList[0];
        // The areas are in picture pixels. Near lets them come back up to 3 pixels off because a
        // view stores them in display pixels.
        Common.UserConfig.cameraConfig[0].ImgDetectROI.init(100, 100, 200, 150);
        Common.UserConfig.cameraConfig[0].ImgEvaRect.init(0, 0, 320, 240);
        F<CheckBox>(bar, "chkDetRegion").Checked = true;
        F<CheckBox>(bar, "chkEvaRegion").Checked = true;
        Near(new Rectangle(100, 100, 200, 150), view.DetectRegionOnPic);
        Near(new Rectangle(0, 0, 320, 240), view.EvaluateRegionOnPic);
        Assert.True(Pump(() => F<ResizableRectangle>(view, "evaRegionRectangle").LabelDefinition.Text.Any(char.IsDigit)));
        F<CheckBox>(bar, "chkAIseg").Checked = !Common.UserConfig.aiSegEnable;
        Assert.True(Common.UserConfig.aiSegEnable);
        F<Button>(bar, "btnMouseLocate").PerformClick();
        Assert.True(Pump(() => view.CurStatusCommand == CameraView.TFuncStatusCommand.cmd_MouseLocate));
        F<CheckBox>(bar, "chkControlPanel").Checked = false;
        TableLayoutPanel mainPanel = F<TableLayoutPanel>(mMain, "frmMainPanel");
        Assert.True(Pump(() => mainPanel.ColumnStyles[1].Width == 0));
        // XOR flips each checkbox back, and OpenMouseLocate(false) then leaves locate mode.
        foreach (string chk in new[] { "chkDetRegion", "chkEvaRegion", "chkAIseg", "chkControlPanel" }) F<CheckBox>(bar, chk).Checked ^= true;
        CommonFrm.FfrmCameraView.OpenMouseLocate(false);
    }

    [Fact]
    public void CameraViewsDrawRegionsTakeADroppedPictureZoomAndMeasure()
    {
        CameraView view = CommonFrm.FfrmCameraView.FCameraViewList[0];
        frmCameraViewInfo info = Info(0);
        Pump(() => F<PictureBox>(view, "pBShowImage").Image != null);
        F<Button>(info, "btnGetDetRegion").PerformClick();
        // A drag from (50,50) to (150,120) in view pixels must leave a non-empty detection area in
        // camera 0's config.
        Drag(view, new Point(50, 50), new Point(150, 120));
        Assert.False(Common.UserConfig.cameraConfig[0].ImgDetectROI.toRectangle().IsEmpty);

        string picture = Path.Combine(Common.GAppCommonPath, "drop.bmp");
        using (Bitmap red = new Bitmap(320, 200))
        {
            using (Graphics g = Graphics.FromImage(red)) g.Clear(Color.Red);
            red.Save(picture);
        }
        // The dropped 320x200 red picture is stored as test1.bmp, and the size label must end with
        // "320*200".
        view.dragDropSignal(picture);
        Assert.True(File.Exists(Common.GAppCommonPath + "EVVIZA\\PririRa\\test1.bmp"), "saved");
        Assert.True(Pump(() => F<Label>(info, "lblImageSize").Text.EndsWith("320*200")), F<Label>(info, "lblImageSize").Text);

        PictureBox shown = F<PictureBox>(view, "pBShowImage");
        int width = shown.Width;
        // A wheel delta of 120 is one notch and zooms by 1.2, truncated: a width of 500 becomes
        // 600.
        typeof(CameraView).GetMethod("MouseWheelOnAllViewEvent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { view, new MouseEventArgs(MouseButtons.None, 0, 100, 100, 120) });
        Assert.Equal((int)(width * 1.2), shown.Width);

        // Holding Ctrl turns the drag into a measuring line, so exactly one line must end up in
        // drawLinesList.
        Raise(mMain, "OnKeyDown", new KeyEventArgs(Keys.ControlKey | Keys.Control));
        Drag(view, new Point(60, 60), new Point(120, 60));
        Raise(mMain, "OnKeyUp", new KeyEventArgs(Keys.ControlKey));
        Assert.Single(F<List<TLine>>(view, "drawLinesList"));
    }
}
