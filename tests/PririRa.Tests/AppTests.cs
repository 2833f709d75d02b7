using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using CyvoZo;
using Newtonsoft.Json;
using PririRa;
using Xunit;

/// <summary>
/// Starts the program's forms with the steps of Program.Main for the given arguments (folders in
/// a temp dir; the single-instance check and Application.Run left out), with fresh shared panels.
/// </summary>
public sealed class App : IDisposable
{
    // Program.Main's host arguments: process type, opened by a host, window shown.
    static readonly Dictionary<string, (int, bool, bool)> Hosts = new Dictionary<string, (int, bool, bool)>
    {
        ["UltraCut"] = (1, true, true), ["UltraGalvo"] = (2, true, true), ["UltraMetal"] = (3, true, true),
        ["CypCutPro"] = (4, true, false), ["HypCut"] = (5, true, false), ["UltraOCT"] = (6, false, true),
    };
    public readonly string Dir = Path.Combine(Path.GetTempPath(), "pririra-app-" + Guid.NewGuid().ToString("N")) + "/";
    public frmMain Main;

    public App(params string[] aArgs)
    {
        PanelsFixture.Prepare(Dir);
        Common.CalibrateConfig = TCalibrateConfig.loadFromFile(Common.GAppConfigPath);
        if (aArgs.Contains("English")) Common.UserConfig.languageType = 1;
        Common.GPririRaStr.InitCLRStr(Common.UserConfig.languageType);
        (int type, bool opened, bool shown) host = (0, false, Common.UserConfig.showMainForm);
        foreach (string a in aArgs) if (Hosts.ContainsKey(a)) { host = Hosts[a]; break; }
        Common.IsOpenedByProcess = host.opened;
        Common.UserConfig.EXGProcessType = host.type;
        Common.UserConfig.showMainForm = host.shown;
        foreach (string a in aArgs) if (int.TryParse(a, out int n)) { Common.UserConfig.currentCameraNum = n; break; }
        Common.UserConfig.cpuUsage = 100; // 30 and 60 pin the whole test process to one or two cores
        Main = new frmMain();
        Main.Show();
        Pump(() => Common.frmChange != null && Common.mouseLocate != null);
        Pump(() => false, 300);
    }

    public void Dispose()
    {
        Main.Dispose();
        Common.IsOpenedByProcess = false;
        try { Directory.Delete(Dir, true); } catch (IOException) { }
    }

    public static bool Pump(Func<bool> aUntil, int aMs = 10000)
    {
        PanelsFixture.Pump(aUntil, aMs);
        return aUntil();
    }

    public static T F<T>(object aObj, string aName) => PanelsFixture.Field<T>(aObj, aName);

    public static void Raise(Control aControl, string aMethod, EventArgs e) =>
        typeof(Control).GetMethod(aMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(aControl, new object[] { e });

    public static void Drag(CameraView aView, Point aFrom, Point aTo)
    {
        PictureBox top = F<PictureBox>(aView, "pBDrawROI");
        Raise(top, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, aFrom.X, aFrom.Y, 0));
        Raise(top, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 1, aTo.X, aTo.Y, 0));
        Raise(top, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, aTo.X, aTo.Y, 0));
    }
}

/// <summary>One standalone start shared by the menu, status bar and camera view tests.</summary>
public sealed class StandaloneApp : IDisposable
{
    public readonly App App = new App();
    public void Dispose() => App.Dispose();
}

public class AppTests : IClassFixture<StandaloneApp>
{
    readonly App mApp;
    public AppTests(StandaloneApp aApp) { mApp = aApp.App; }

    static frmCameraViewInfo Info(int aIdx)
    {
        Control c = CommonFrm.FfrmCameraView.FCameraViewList[aIdx];
        while (!(c is frmCameraViewInfo)) c = c.Parent;
        return (frmCameraViewInfo)c;
    }

    [Fact]
    public void StartWithoutArgumentsShowsTheMainWindowAndClosingWritesTheConfig()
    {
        using (App app = new App())
        {
            frmMain main = app.Main;
            Assert.True(App.F<MenuStrip>(main, "menuStrip").Visible);
            Assert.Equal(Common.UserConfig.currentCameraNum, CommonFrm.FfrmCameraView.FCameraViewList.Count(v => v != null && v.Visible));
            Assert.True(App.Pump(() => App.F<PictureBox>(CommonFrm.FfrmCameraView.FCameraViewList[0], "pBShowImage").Image != null));
            Assert.True(App.Pump(() => App.F<Label>(Info(0), "lblImageSize").Text.EndsWith("640*480")));
            Assert.True(App.Pump(() => App.F<Label>(Info(0), "lblFrameRate").Text.Any(char.IsDigit)));
            Assert.True(App.Pump(() => App.F<valreVo.LogView>(main, "mLogView").Controls[0].Text.Contains("pririra version")));
            Assert.True(CommonFrm.FfrmStatusBar.Visible);
            Assert.Same(App.F<TabPage>(main, "tpgTempMatch"), CommonFrm.FfrmMarkDetect.Parent);
            Assert.Same(App.F<TabPage>(main, "tpgTargetDetect"), CommonFrm.FfrmTargetDetect.Parent);
            Assert.Same(App.F<TableLayoutPanel>(main, "tableLayoutPanel_CameraControl"), CommonFrm.FfrmCameraControl.Parent);
            Common.UserConfig.FValidScore = 61;
            main.Close();
            TUserConfig saved = JsonConvert.DeserializeObject<TUserConfig>(File.ReadAllText(Common.GAppConfigPath + "config.json"));
            Assert.Equal(61, saved.FValidScore);
        }
    }

    [Theory]
    [InlineData("HypCut", 5, false)]
    public void HostArgumentsGiveTheHostLayoutProcessTypeAndVisibility(string aHost, int aType, bool aShown)
    {
        using (App app = new App(aHost, "2"))
        {
            bool host = aType != 6;
            Assert.Equal(aType, Common.UserConfig.EXGProcessType);
            Assert.Equal(!host, App.F<ToolStripMenuItem>(app.Main, "菜单ToolStripMenuItem").Visible);
            Assert.Equal(host ? FormBorderStyle.None : FormBorderStyle.Sizable, app.Main.FormBorderStyle);
            Assert.Equal(!host, CommonFrm.FfrmStatusBar.Visible);
            Assert.Equal(aShown, app.Main.Visible);
            Assert.Equal(2, CommonFrm.FfrmCameraView.FCameraViewList.Count(v => v != null));
        }
    }

    [Fact]
    public void MenuTogglesPanelsSwitchesLanguageAndShowsAbout()
    {
        App app = mApp;
        frmMain main = app.Main;
        CameraView view = CommonFrm.FfrmCameraView.FCameraViewList[0];
        TableLayoutPanel panel = App.F<TableLayoutPanel>(main, "cameraViewAndLogPanel");
        App.F<ToolStripMenuItem>(main, "日志ToolStripMenuItem").PerformClick();
        Assert.Equal(Common.UserConfig.showLogForm ? 70 : 0, panel.RowStyles[1].Height);
        bool bar = Common.UserConfig.showCamMsgBar, cross = Common.UserConfig.showCrossCenterLine;
        App.F<ToolStripMenuItem>(main, "信息栏ToolStripMenuItem").PerformClick();
        App.F<ToolStripMenuItem>(main, "十字线ToolStripMenuItem").PerformClick();
        Assert.Equal(!bar, Common.UserConfig.showCamMsgBar);
        Assert.Equal(!cross, App.F<bool>(view, "_isPaintCrossLine"));
        App.F<ToolStripMenuItem>(main, "英文ToolStripMenuItem").PerformClick();
        Assert.Equal(1, Common.UserConfig.languageType);
        Assert.Equal(CameraView.TLanguageType.eEnglish, view.LanguageType);
        App.F<ToolStripMenuItem>(main, "中文ToolStripMenuItem").PerformClick();
        Assert.Equal(CameraView.TLanguageType.eChinese, view.LanguageType);
        string about = null;
        PanelsFixture.OnDialog(dlg => { about = string.Join(" ", dlg.Controls.Cast<Control>().Select(c => c.Text)); dlg.Close(); });
        App.F<ToolStripMenuItem>(main, "关于ToolStripMenuItem").PerformClick();
        Assert.True(App.Pump(() => about != null));
        Assert.Contains("PririRa", about);

    }

    [Fact]
    public void StatusBarSwitchesDrawRegionsScoreSharpnessLocateAndHidePanels()
    {
        App app = mApp;
        frmStatusBar bar = CommonFrm.FfrmStatusBar;
        CameraView view = CommonFrm.FfrmCameraView.FCameraViewList[0];
        Common.UserConfig.cameraConfig[0].ImgDetectROI.init(100, 100, 200, 150);
        Common.UserConfig.cameraConfig[0].ImgEvaRect.init(0, 0, 320, 240);
        App.F<CheckBox>(bar, "chkDetRegion").Checked = true;
        App.F<CheckBox>(bar, "chkEvaRegion").Checked = true;
        Assert.Equal(new Rectangle(100, 100, 200, 150), view.DetectRegionOnPic);
        Assert.Equal(new Rectangle(0, 0, 320, 240), view.EvaluateRegionOnPic);
        Assert.True(App.Pump(() => App.F<ResizableRectangle>(view, "evaRegionRectangle").LabelDefinition.Text.Any(char.IsDigit)));
        App.F<CheckBox>(bar, "chkAIseg").Checked = !Common.UserConfig.aiSegEnable;
        Assert.True(Common.UserConfig.aiSegEnable);
        App.F<Button>(bar, "btnMouseLocate").PerformClick();
        Assert.Equal(CameraView.TFuncStatusCommand.cmd_MouseLocate, view.CurStatusCommand);
        App.F<CheckBox>(bar, "chkControlPanel").Checked = false;
        TableLayoutPanel mainPanel = App.F<TableLayoutPanel>(app.Main, "frmMainPanel");
        Assert.True(App.Pump(() => mainPanel.ColumnStyles[1].Width == 0));

    }

    [Fact]
    public void CameraViewsDrawRegionsTakeADroppedPictureZoomAndMeasure()
    {
        App app = mApp;
        CameraView view = CommonFrm.FfrmCameraView.FCameraViewList[0];
        frmCameraViewInfo info = Info(0);
        App.Pump(() => App.F<PictureBox>(view, "pBShowImage").Image != null);
        App.F<Button>(info, "btnGetDetRegion").PerformClick();
        App.Drag(view, new Point(50, 50), new Point(150, 120));
        Assert.False(Common.UserConfig.cameraConfig[0].ImgDetectROI.toRectangle().IsEmpty);

        string picture = Path.Combine(app.Dir, "drop.bmp");
        using (Bitmap red = new Bitmap(320, 200))
        {
            using (Graphics g = Graphics.FromImage(red)) g.Clear(Color.Red);
            red.Save(picture);
        }
        view.dragDropSignal(picture);
        Assert.True(File.Exists(Common.GAppCommonPath + "EVVIZA\\PririRa\\test1.bmp"), "saved");
        Assert.True(App.Pump(() => App.F<Label>(info, "lblImageSize").Text.EndsWith("320*200")), App.F<Label>(info, "lblImageSize").Text);

        PictureBox shown = App.F<PictureBox>(view, "pBShowImage");
        int width = shown.Width;
        typeof(CameraView).GetMethod("MouseWheelOnAllViewEvent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { view, new MouseEventArgs(MouseButtons.None, 0, 100, 100, 120) });
        Assert.Equal((int)(width * 1.2), shown.Width);

        App.Raise(app.Main, "OnKeyDown", new KeyEventArgs(Keys.ControlKey | Keys.Control));
        App.Drag(view, new Point(60, 60), new Point(120, 60));
        App.Raise(app.Main, "OnKeyUp", new KeyEventArgs(Keys.ControlKey));
        Assert.Single(App.F<List<TLine>>(view, "drawLinesList"));

    }
}
