/*
 * Runs the whole program in-process as a host-controlled instance and checks each host command end
 * to end. HostedPririRa is the class fixture. It prepares a temporary config directory and writes
 * two identical 640x480 pictures for the two simulated cameras. It then sets host-mode flags and
 * runs frmMain on its own STA thread, returning only once the window is shown, the server answers
 * and the cameras report connected. Tests post commands, drain "getReplies" to collect replies
 * that arrive later, and read UI state through Form.Invoke. CloseExeLast puts the closing test at
 * the end because it stops the shared program.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CyvoZo;
using Newtonsoft.Json.Linq;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace PririRa.Tests
{
    /// <summary>
    /// PririRa started as Program.Main does for "UltraCut 2" (host mode, two simulated cameras),
    /// its frmMain running on its own UI thread, the cameras opened by the host's reconnectCamera.
    /// </summary>
    public sealed class HostedPririRa : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "pririra-host-" + Guid.NewGuid().ToString("N")) + "/";
        public readonly int Port;
        public frmMain Form;
        public readonly Thread Ui;

        public HostedPririRa()
        {
            ProgramStart.Prepare(Dir);
            // int.Parse throws if the variable is missing, so Prepare has to leave it set.
            Port = int.Parse(Environment.GetEnvironmentVariable("PRIRIRA_VISION_PORT"));
            // A grey picture with a white 40x60 block at (300,200) and a black 20x20 square at
            // (310,210) inside it, used as a template source.
            using (Bitmap bmp = new Bitmap(640, 480, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.FromArgb(70, 70, 70));
                    g.FillRectangle(Brushes.White, 300, 200, 40, 60);
                    g.FillRectangle(Brushes.Black, 310, 210, 20, 20);
                }
                bmp.Save(Common.GAppConfigPath + "test1.bmp", ImageFormat.Bmp);
                bmp.Save(Common.GAppConfigPath + "test2.bmp", ImageFormat.Bmp);
            }
            // All of these are set before the UI thread starts, so frmMain is constructed with
            // host mode and two cameras.
            Common.IsOpenedByProcess = true;
            Common.UserConfig.EXGProcessType = 1;
            Common.UserConfig.showMainForm = true;
            BCClrLib.bcclr2cs.csUse.APPaddOrSetParamBool("FixModelDataBase", false);
            Common.UserConfig.currentCameraNum = 2;

            ManualResetEvent shown = new ManualResetEvent(false);
            Ui = new Thread(() =>
            {
                Form = new frmMain();
                Form.Shown += (s, e) => shown.Set();
                Application.Run(Form);
            });
            // Windows Forms needs a single-threaded apartment for its UI thread.
            Ui.SetApartmentState(ApartmentState.STA);
            Ui.Start();
            Assert.True(shown.WaitOne(30000));
            // Waits until the program has assigned Common.reconnectCamera. It then waits until the
            // server accepts a POST, since a WebException means it is not listening yet.
            Until(() => Common.reconnectCamera != null);
            Until(() => { try { Post("getReplies"); return true; } catch (WebException) { return false; } });
            // Asks the host side to connect the cameras and waits until they report true before
            // any test runs.
            Assert.Contains("replyCameraStatus true", Send("reconnectCamera", "replyCameraStatus true"));
        }

        public string Post(string aCommand)
        {
            using (WebClient client = new WebClient { Proxy = null })
                return client.UploadString("http://127.0.0.1:" + Port + "/", "POST", aCommand);
        }

        /// <summary>
        /// Sends a host command; with aExpect, collects replies until one contains it.
        /// </summary>
        public string Send(string aCommand, string aExpect = null)
        {
            // Drains replies left by earlier commands, so they cannot be mistaken for this
            // command's replies.
            Post("getReplies");
            string text = Post(aCommand);
            // Appends every drained batch to the direct response until aExpect appears, then
            // returns the whole text.
            if (aExpect != null) Until(() => (text += Post("getReplies")).Contains(aExpect));
            return text;
        }

        /// <summary>
        /// Invoke runs aFunc on the UI thread and blocks until it returns, so controls are never
        /// touched from the test thread.
        /// </summary>
        public T OnUi<T>(Func<T> aFunc) => (T)Form.Invoke(aFunc);

        public static void Until(Func<bool> aCondition)
        {
            // Up to 500 tries 20 ms apart, about 10 s. The final assert evaluates the condition
            // once more, which for accumulating lambdas posts one extra getReplies.
            for (int i = 0; i < 500 && !aCondition(); i++) Thread.Sleep(20);
            Assert.True(aCondition());
        }

        /// <summary>
        /// Only finds private fields declared on the object's runtime type, not on its base
        /// classes. A missing name gives null and then a NullReferenceException.
        /// </summary>
        public static T Field<T>(object aObject, string aName) =>
            (T)aObject.GetType().GetField(aName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(aObject);

        public void Dispose()
        {
            // Skipped when CloseExeSavesAndEnds has already ended the UI thread.
            if (Ui.IsAlive)
            {
                Post("closeExe");
                Ui.Join(10000);
            }
            Directory.Delete(Dir, true);
        }
    }

    public class CloseExeLast : ITestCaseOrderer
    {
        /// <summary>
        /// OrderBy on a bool puts false before true and is stable, so every other test keeps its
        /// order and the closing test runs last.
        /// </summary>
        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> aCases) where T : ITestCase =>
            aCases.OrderBy(c => c.TestMethod.Method.Name == nameof(HostLinkTests.CloseExeSavesAndEnds));
    }

    /// <summary>
    /// One test per host command: HTTP POST to the vision server, the signal bound in
    /// frmMain_FormShown, the program's action and its replies.
    /// </summary>
    [TestCaseOrderer("PririRa.Tests.CloseExeLast", "PririRa.HostTests")]
    public class HostLinkTests : IClassFixture<HostedPririRa>
    {
        readonly HostedPririRa P;

        public HostLinkTests(HostedPririRa aPririRa)
        {
            P = aPririRa;
        }

        static void Until(Func<bool> aCondition) => HostedPririRa.Until(aCondition);

        /// <summary>
        /// Reads the camera info control at aIdx from the private cameraViewLayout of the camera
        /// view screen.
        /// </summary>
        frmCameraViewInfo Info(int aIdx) =>
            (frmCameraViewInfo)HostedPririRa.Field<TableLayoutPanel>(CommonFrm.FfrmCameraView, "cameraViewLayout").Controls[aIdx];

        int AddTemplate()
        {
            P.Post("getReplies");
            // The area (290,190,60,80) reaches from 290 to 350 and from 190 to 270. It encloses
            // the white block (300 to 340, 200 to 260) with a 10-pixel margin on each side.
            P.OnUi(() => { CommonFrm.FfrmMarkDetect.doAddModel(1, new Rectangle(290, 190, 60, 80)); return 0; });
            string text = "";
            Until(() => (text += P.Post("getReplies")).Contains("replyGetModelDone "));
            // 18 is the length of "replyGetModelDone ", so the rest of the first matching line is
            // the new template id.
            return int.Parse(text.Split('\n').First(l => l.StartsWith("replyGetModelDone ")).Substring(18));
        }

        [Fact]
        public void HostStartHasTheHostLayoutAndOneViewPerCamera()
        {
            // In host mode the menu item is hidden, the window has no border, the status bar is
            // hidden and exactly two views exist.
            Assert.False(P.OnUi(() => HostedPririRa.Field<ToolStripMenuItem>(P.Form, "菜单ToolStripMenuItem").Visible));
            Assert.Equal(FormBorderStyle.None, P.OnUi(() => P.Form.FormBorderStyle));
            Assert.False(P.OnUi(() => CommonFrm.FfrmStatusBar.Visible));
            Assert.Equal(2, CommonFrm.FfrmCameraView.FCameraViewList.Count(v => v != null));
        }

        [Fact]
        public void SetMainFormHidesAndShowsTheWindow()
        {
            P.Send("setMainForm false");
            Until(() => !P.OnUi(() => P.Form.Visible));
            P.Send("setMainForm true");
            Until(() => P.OnUi(() => P.Form.Visible));
        }

        [Fact]
        public void SetLogFrmVisibleCollapsesAndRestoresTheLogRow()
        {
            TableLayoutPanel panel = HostedPririRa.Field<TableLayoutPanel>(P.Form, "cameraViewAndLogPanel");
            P.Send("setLogFrmVisible false");
            // Row 1 is the log row: height 0 collapses it and 70 restores it.
            Until(() => P.OnUi(() => panel.RowStyles[1].Height) == 0);
            P.Send("setLogFrmVisible true");
            Until(() => P.OnUi(() => panel.RowStyles[1].Height) == 70);
        }

        [Fact]
        public void SetCameraInfoVisibleCollapsesAndRestoresTheInfoBar()
        {
            TableLayoutPanel panel = HostedPririRa.Field<TableLayoutPanel>(Info(1), "CameraViewInfoPanel");
            P.Send("setCameraInfoVisible false");
            Until(() => P.OnUi(() => panel.RowStyles[2].Height) == 0);
            P.Send("setCameraInfoVisible true");
            Until(() => P.OnUi(() => panel.RowStyles[2].Height) == 35);
        }

        [Fact]
        public void SetCrossLineVisibleTogglesTheCrossOnEveryView()
        {
            // Only the first two views are checked, matching the two configured cameras.
            Func<bool> crossShown = () => CommonFrm.FfrmCameraView.FCameraViewList.Take(2).All(v => HostedPririRa.Field<bool>(v, "_isPaintCrossLine"));
            P.Send("setCrossLineVisible false");
            Until(() => !CommonFrm.FfrmCameraView.FCameraViewList.Take(2).Any(v => HostedPririRa.Field<bool>(v, "_isPaintCrossLine")));
            P.Send("setCrossLineVisible true");
            Until(crossShown);
        }

        [Fact]
        public void SetDetecteROITurnsTheDetectionAreaOnAndOff()
        {
            P.Send("setDetecteROI true");
            // Both the program's own config and the engine's copy must follow the command.
            Until(() => Common.UserConfig.showDetecteROI && Common.VisionSystem.getUserConfigTCP().mShowDetecteROI);
            P.Send("setDetecteROI false");
            Until(() => !Common.UserConfig.showDetecteROI && !Common.VisionSystem.getUserConfigTCP().mShowDetecteROI);
        }

        [Fact]
        public void SetEvaluateROIGivesTheEngineAnAreaToScore()
        {
            P.Send("setEvaluateROI true");
            // The engine scores (0 or more) only while the evaluation area is on, and returns -1
            // once it is off.
            Until(() => Common.VisionSystem.getUserConfigTCP().mShowEvaROI && Common.VisionSystem.GetImageEvaScore(0) >= 0);
            P.Send("setEvaluateROI false");
            Until(() => !Common.VisionSystem.getUserConfigTCP().mShowEvaROI && Common.VisionSystem.GetImageEvaScore(0) == -1);
        }

        [Fact]
        public void MouseLocateRepliesStatusAndTheClickedPixelAndEscLeaves()
        {
            CameraView view = CommonFrm.FfrmCameraView.FCameraViewList[0];
            // Camera 0 gets a pixel length first, and the test waits until the program has applied
            // it before locating.
            P.Send("updateUserConfig cameraConfig[0].pixelLength=0.01");
            Until(() => Common.UserConfig.cameraConfig[0].cameraPara.pixelLength == 0.01);
            Assert.Contains("replyMouseLocateStatus 1", P.Send("mouseLocate true", "replyMouseLocateStatus 1"));
            Until(() => view.CurStatusCommand == CameraView.TFuncStatusCommand.cmd_MouseLocate);

            P.Post("getReplies");
            MethodInfo down = typeof(CameraView).GetMethod("MouseDownOnPictureBoxDrawEvent", BindingFlags.Instance | BindingFlags.NonPublic);
            // Calls the private mouse-down handler directly with a left click at the view's
            // centre; the sender argument is null.
            P.OnUi(() => down.Invoke(view, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, view.Width / 2, view.Height / 2, 0) }));
            string text = "";
            // The reply names camera 0 followed by the clicked coordinate.
            Until(() => (text += P.Post("getReplies")).Contains("replyMouseLocateCoordinate 0 "));

            MethodInfo key = typeof(frmMain).GetMethod("KeyDownEvent", BindingFlags.Instance | BindingFlags.NonPublic);
            // Escape, passed through the private key handler, leaves locate mode and replies
            // status 0.
            P.OnUi(() => key.Invoke(P.Form, new object[] { null, new KeyEventArgs(Keys.Escape) }));
            Until(() => (text += P.Post("getReplies")).Contains("replyMouseLocateStatus 0"));
            Until(() => view.CurStatusCommand != CameraView.TFuncStatusCommand.cmd_MouseLocate);
        }

        [Fact]
        public void FrmChangeSwitchesScreens()
        {
            TableLayoutPanel master = HostedPririRa.Field<TableLayoutPanel>(P.Form, "frmMasterPanel");
            // Screen 3 shows the manual detection form and hides the master panel; screen 0 brings
            // the master panel back.
            P.Send("frmChange 3");
            Until(() => P.OnUi(() => CommonFrm.FfrmManualDetect.Visible && !master.Visible));
            P.Send("frmChange 0");
            Until(() => P.OnUi(() => !CommonFrm.FfrmManualDetect.Visible && master.Visible));
        }

        [Fact]
        public void CurCamIdxChangeMakesThatCameraCurrent()
        {
            P.Send("CurCamIdxChange 1");
            Until(() => Common.UserConfig.currentCamID == 1);
            P.Send("CurCamIdxChange 0");
            Until(() => Common.UserConfig.currentCamID == 0);
        }

        [Fact]
        public void GetModelStartsACaptureAndTheNewTemplateIdComesBack()
        {
            P.Send("getModel");
            // Both views must enter area-capture mode before a template is added; afterwards view
            // 1 leaves that mode.
            Until(() => CommonFrm.FfrmCameraView.FCameraViewList.Take(2).All(v => v.CurStatusCommand == CameraView.TFuncStatusCommand.cmd_GetROI));
            int id = AddTemplate();
            Assert.Contains(Common.ModelSystem.getAllModelPara(), m => m.mID == id);
            Until(() => CommonFrm.FfrmCameraView.FCameraViewList[1].CurStatusCommand != CameraView.TFuncStatusCommand.cmd_GetROI);
        }

        [Fact]
        public void ModifyModelOpensTheEditorOnThatTemplate()
        {
            int id = AddTemplate();
            // A second template is added after it, so the template asked for is not the newest
            // one.
            AddTemplate();
            Assert.Contains("replyEditModelStatu 1", P.Send("modifyModel " + id, "replyEditModelStatu 1"));
            Until(() => P.OnUi(() => CommonFrm.FfrmModelSet.Visible));
            Assert.Equal(id, HostedPririRa.Field<TModelCSharp>(CommonFrm.FfrmModelSet, "mFModel").mID);
            P.Send("frmChange 0");
            Until(() => P.OnUi(() => !CommonFrm.FfrmModelSet.Visible));
        }

        [Fact]
        public void DeleteModelDeletesThatTemplate()
        {
            // The other template must survive, so only the named id is removed.
            int id = AddTemplate(), other = AddTemplate();
            P.Send("deleteModel " + id);
            Until(() => !Common.ModelSystem.getAllModelPara().Any(m => m.mID == id));
            Assert.Contains(Common.ModelSystem.getAllModelPara(), m => m.mID == other);
        }

        [Fact]
        public void AddMemoryModelMakesThatTemplateCurrent()
        {
            int id = AddTemplate();
            AddTemplate();
            P.Send("addMemoryModel " + id);
            Until(() => Common.UserConfig.currentModelID == id && Common.mFCurrentModel.mID == id);
        }

        [Fact]
        public void ReconnectCameraRepliesTheCameraStatus()
        {
            Assert.Contains("replyCameraStatus true", P.Send("reconnectCamera", "replyCameraStatus true"));
            Assert.True(Common.VisionSystem.getCameraStatus(0) && Common.VisionSystem.getCameraStatus(1));
        }

        [Fact]
        public void UpdateUserConfigAppliesAndSavesTheSettings()
        {
            P.Send("updateUserConfig mValidScore=75 cameraConfig[1].mGain=9");
            Until(() => Common.UserConfig.FValidScore == 75 && Common.UserConfig.cameraConfig[1].cameraPara.gain == 9);
            // Reloads the file from disk, so the test checks what was saved and not just the
            // values in memory.
            TUserConfig saved = TUserConfig.loadFromFile(Common.GAppConfigPath);
            Assert.Equal(75, saved.FValidScore);
            Assert.Equal(9, saved.cameraConfig[1].cameraPara.gain);
        }

        [Fact]
        public void DetectReturnsTheResultAndShowsItInTheProgram()
        {
            int id = AddTemplate();
            P.Send("addMemoryModel " + id);
            Until(() => Common.mFCurrentModel.mID == id);
            // The response's second line is a JSON array of results, and the first element is
            // taken.
            JObject res = (JObject)JArray.Parse(P.Send("detect 1").Split('\n')[1])[0];
            Assert.Equal(id, (int)res["modelId"]);
            Assert.True((bool)res["haveRes"]);
            // Both cameras show the same picture the template was cut from, and a score of 100 is
            // expected.
            Assert.Equal(100, (int)res["score"]);
            Label label = HostedPririRa.Field<Label>(Info(1), "lblDetecteRes");
            // The info label must end with the result's x and y, each formatted to one decimal.
            Until(() => P.OnUi(() => label.Text).EndsWith(string.Format("x:{0:0.0},y:{1:0.0}", (double)res["x"], (double)res["y"])));
        }

        [Fact]
        public void CloseExeSavesAndEnds()
        {
            string config = Path.Combine(Common.GAppConfigPath, "config.json");
            // The config file is deleted first, so its presence afterwards shows that closeExe
            // saved it.
            File.Delete(config);
            P.Send("closeExe");
            Assert.True(P.Ui.Join(10000));
            Assert.True(File.Exists(config));
        }
    }
}
