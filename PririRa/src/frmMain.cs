/*
 * Builds and runs the main window. The constructor localizes the menu and tab texts and docks the
 * shared child forms from CommonFrm into the designer's table panels. Load applies the saved view
 * flags and starts the vision system on a worker thread, and Shown wires the Common delegate
 * signals to handlers on this form and on the child forms. Handlers that change layout from those
 * signals queue their work with BeginInvoke. Common.UserConfig is the shared state: toggles read
 * flags such as showLogForm, write them back, and FormClosing saves the config to a file, while
 * Common.IsOpenedByProcess switches to a borderless, menu-less layout and a different camera start
 * path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using valreVo;
using CyvoZo;
using PeldaVio;

namespace PririRa
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            // InitializeComponent must run first, because every assignment below writes to a
            // control it creates.
            InitializeComponent();
            // Each text comes from a LanguageString array indexed by the configured language type,
            // so that value must be a valid index into every one of these arrays.
            菜单ToolStripMenuItem.Text = LanguageString.main菜单ToolStripMenuItemText[(int)Common.UserConfig.languageType];
            显示ToolStripMenuItem.Text = LanguageString.main显示ToolStripMenuItemText[(int)Common.UserConfig.languageType];
            日志ToolStripMenuItem.Text = LanguageString.main日志ToolStripMenuItemText[(int)Common.UserConfig.languageType];
            信息栏ToolStripMenuItem.Text = LanguageString.main信息栏ToolStripMenuItemText[(int)Common.UserConfig.languageType];
            十字线ToolStripMenuItem.Text = LanguageString.main十字线ToolStripMenuItemText[(int)Common.UserConfig.languageType];
            工具ToolStripMenuItem.Text = LanguageString.main工具ToolStripMenuItemText[(int)Common.UserConfig.languageType];
            配置工具ToolStripMenuItem.Text = LanguageString.main配置工具ToolStripMenuItemText[(int)Common.UserConfig.languageType];
            帮助ToolStripMenuItem.Text = LanguageString.main帮助ToolStripMenuItemText[(int)Common.UserConfig.languageType];
            关于ToolStripMenuItem.Text = LanguageString.main关于ToolStripMenuItemText[(int)Common.UserConfig.languageType];
            用户手册ToolStripMenuItem.Text = LanguageString.main用户手册ToolStripMenuItemText[(int)Common.UserConfig.languageType];
            语言ToolStripMenuItem.Text = LanguageString.main语言ToolStripMenuItemText[(int)Common.UserConfig.languageType];
            中文ToolStripMenuItem.Text = LanguageString.main中文ToolStripMenuItemText[(int)Common.UserConfig.languageType];
            英文ToolStripMenuItem.Text = LanguageString.main英文ToolStripMenuItemText[(int)Common.UserConfig.languageType];
            参数设置ToolStripMenuItem.Text = LanguageString.main参数设置ToolStripMenuItemText[(int)Common.UserConfig.languageType];
            tpgTempMatch.Text = LanguageString.tpgTempMatchText[(int)Common.UserConfig.languageType];
            tpgTargetDetect.Text = LanguageString.tpgTargetDetectText[(int)Common.UserConfig.languageType];

            // The vision system, each of the first currentCameraNum camera views and the
            // manual-detect view all get the same language, and the two language menu items are
            // checked to match; FCameraViewList needs at least currentCameraNum entries.
            Common.VisionSystem.setCamSystemLanguageType(Common.UserConfig.languageType);
            if (Common.UserConfig.languageType == (int)CyvoZo.CameraView.TLanguageType.eChinese)
            {
                for (int i = 0; i < Common.UserConfig.currentCameraNum; i++)
                {
                    CommonFrm.FfrmCameraView.FCameraViewList[i].LanguageType = CyvoZo.CameraView.TLanguageType.eChinese;
                }
                中文ToolStripMenuItem.Checked = true;
                英文ToolStripMenuItem.Checked = false;
                CommonFrm.FfrmManualDetect.mFCameraView.LanguageType = CyvoZo.CameraView.TLanguageType.eChinese;
            }
            else
            {
                for (int i = 0; i < Common.UserConfig.currentCameraNum; i++)
                {
                    CommonFrm.FfrmCameraView.FCameraViewList[i].LanguageType = CyvoZo.CameraView.TLanguageType.eEnglish;
                }

                中文ToolStripMenuItem.Checked = false;
                英文ToolStripMenuItem.Checked = true;
                CommonFrm.FfrmManualDetect.mFCameraView.LanguageType = CyvoZo.CameraView.TLanguageType.eEnglish;
            }

            // The null-conditional chain turns a missing name or version into an empty value in
            // the message instead of throwing; the next line logs the last write time of the
            // assembly file.
            LogView.Log(valreVo.LogLevel.eInfo, $@"pririra version：{System.Reflection.Assembly.GetExecutingAssembly()?.GetName()?.Version?.ToString()}");
            LogView.Log(valreVo.LogLevel.eInfo, $@"pririra create time：{File.GetLastWriteTime(GetType().Assembly.Location).ToString()}");
            // Runs in the constructor, before Load, so the camera view, log view, detect tabs,
            // camera control and status bar are docked before the form is first shown.
            InitMainView();
        }

        /// <summary>
        /// Applies the remaining views and display flags on the UI thread, then hands camera and
        /// server start-up to the thread pool.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            if (Common.UserConfig.EXGProcessType == 4)
            {
                // This BeginInvoke is queued before the one openMainFrm queues from
                // InitOtherViews, so when openMainFrm shows or hides the form the opacity goes
                // back to 1 afterwards; it stays 0 only when neither branch of openMainFrm runs.
                this.BeginInvoke(new Action(() => { this.Opacity = 0d;}));
            }

            InitOtherViews();
            InitControls();
            // InitVisionSystem is not awaited, so nothing after Load can assume the cameras are
            // open or the vision server is running.
            Task.Run(InitVisionSystem);
        }

        /// <summary>
        /// Checks each of the first currentCameraNum entries of CameraSortIdx, and one entry past
        /// the last valid camera index resets the whole array. Example: with 2 cameras and indexes
        /// [0, 2], 2 &gt; 1, so initCameraSortIdx is called once and the loop stops.
        /// </summary>
        private void UserConfigProtection()
        {
            //检查相机idx设置是否正确
            for (int i = 0; i < Common.UserConfig.currentCameraNum; i++)
            {
               if (Common.UserConfig.CameraSortIdx[i] > Common.UserConfig.currentCameraNum - 1)
               {
                   Common.UserConfig.initCameraSortIdx();
                   bcs.outputDebugString("相机ID号与相机数冲突，已将相机ID号初始化");
                   break;
               }
            }
        }

        /// <summary>
        /// Each pair subscribes a handler and then passes the signal to DelegateSignalBinding.
        /// Delegates are immutable, so the value passed is the one holding the handler at that
        /// moment, and swapping the two lines would bind a delegate without it. All of this runs on
        /// a worker thread.
        /// </summary>
        private void frmMain_FormShown(object sender, EventArgs e)
        {
            Task.Run(() =>
            {
                Common.controlPanel += new Common.signal_controlPanel(ControlPanel);
                // controlPanel and appCPULimit are raised once at once with the saved settings, so
                // the control column width and the CPU affinity match the config from the start.
                Common.controlPanel(Common.UserConfig.showModelsForm);

                Common.appCPULimit += new Common.signal_appCPULimit(AppCPULimit);
                Common.appCPULimit(Common.UserConfig.cpuUsage);

                Common.updateDetectResAndTime += new signal_updateDetectResAndTime(CommonFrm.FfrmCameraView.updateDetectResAndTime);
                Common.DelegateSignalBinding.connectUpdateDetectResAndTime(Common.updateDetectResAndTime);

                Common.updateUserConfig += new signal_updateUserConfig(Common.UserConfig.updateUserConfigPara);
                Common.DelegateSignalBinding.connectUpdateUserConfig(Common.updateUserConfig);

                Common.curCamIdxChange += new signal_CurCamIdxChange(CommonFrm.FfrmCameraControl.changeCurCamID);
                Common.DelegateSignalBinding.connectChangeCurCamIdx(Common.curCamIdxChange);

                Common.frmChange += new signal_frmChange(changeMainfrm);
                Common.DelegateSignalBinding.connectChangeView(Common.frmChange);

                Common.detetctTaskDone += new signal_detetctTaskDone(CommonFrm.FfrmCameraView.updateDetectTaskRes);
                Common.DelegateSignalBinding.connectDetetctTaskDone(Common.detetctTaskDone);

                Common.targetDetetctTaskDone += new signal_targetDetetctTaskDone(CommonFrm.FfrmCameraView.updateTargetDetectTaskRes);
                Common.DelegateSignalBinding.connectTargetDetetctTaskDone(Common.targetDetetctTaskDone);

                Common.closeExe += new signal_closeExe(closeMainFrm);
                Common.DelegateSignalBinding.connect_closeExe(Common.closeExe);

                // Both the camera view and the manual-detect view subscribe before the binding, so
                // one mouseLocate call reaches both.
                Common.mouseLocate += new signal_mouseLocate(CommonFrm.FfrmCameraView.OpenMouseLocate);
                Common.mouseLocate += new signal_mouseLocate(CommonFrm.FfrmManualDetect.OpenMouseLocate);
                Common.DelegateSignalBinding.connect_mouseLocate(Common.mouseLocate);

                Common.openDetectROI += new signal_setDetecteROI(CommonFrm.FfrmStatusBar.OpenDetRegion);
                Common.DelegateSignalBinding.connect_setDetecteROI(Common.openDetectROI);

                Common.openEvaluateROI += new signal_setEvaluateROI(CommonFrm.FfrmStatusBar.OpenEvaRegion);
                Common.DelegateSignalBinding.connect_setEvaluateROI(Common.openEvaluateROI);

                Common.openMainForm += new signal_setMainForm(openMainFrm); 
                Common.DelegateSignalBinding.connect_setMainForm(Common.openMainForm);

                Common.openLogFrm += new signal_setLogFrmVisible(openLogFrm);
                Common.DelegateSignalBinding.connect_setLogFrmVisible(Common.openLogFrm);

                Common.openCameraInfo += new signal_setCameraInfoVisible(openCameraInfo);
                Common.DelegateSignalBinding.connect_setCameraInfoVisible(Common.openCameraInfo);

                Common.openCrossLine += new signal_setCrossLineVisible(openCrossLine);
                Common.DelegateSignalBinding.connect_setCrossLineVisible(Common.openCrossLine);

                Common.getModel += new signal_getModel(CommonFrm.FfrmMarkDetect.getModel);
                Common.DelegateSignalBinding.connect_getModel(Common.getModel);

                Common.modifyModel += new signal_modifyModel(CommonFrm.FfrmMarkDetect.modifyModel);
                Common.DelegateSignalBinding.connect_modifyModel(Common.modifyModel);

                Common.deleteModel += new signal_deleteModel(CommonFrm.FfrmMarkDetect.deleteModel);
                Common.DelegateSignalBinding.connect_deleteModel(Common.deleteModel);

                Common.addMemoryModel += new signal_addMemoryModel(CommonFrm.FfrmMarkDetect.addMemoryModel);
                Common.DelegateSignalBinding.connect_addMemoryModel(Common.addMemoryModel);

                Common.reconnectCamera += new signal_reconnectCamera(Common.CameraOperator.reconnectCamera);
                Common.DelegateSignalBinding.connect_reconnectCamera(Common.reconnectCamera);

            });
        }

        /// <summary>
        /// Deletes the .bmp files in the model picture directory, then persists the model database
        /// and user config and trims the log folder before exiting.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Mono 的 Application.Exit 会再次引发本事件（.NET 不会），此时已保存，不再重入
            if (e.CloseReason == CloseReason.ApplicationExitCall) return;
            // The directory is created when missing so that GetFiles below always has a directory
            // to read.
            var aModelPictureDir = Common.GAppCommonPath + "EVVIZA\\PririRa\\model\\modelPicture";
            if (!Directory.Exists(aModelPictureDir))
            {
                Directory.CreateDirectory(aModelPictureDir);
            }
            var aDirInfo = new DirectoryInfo(aModelPictureDir);
            foreach (FileInfo aFileInfo in aDirInfo.GetFiles())
            {
                // Only files ending in .bmp are removed; other files in the directory stay.
                if (aFileInfo.Name.EndsWith(".bmp"))
                {
                    aFileInfo.Delete();
                }
            }

            // Skipped in process mode, so model data is only written back on exit when the app was
            // started on its own.
            if (!Common.IsOpenedByProcess) Common.ModelSystem.SaveModelDataBase();
            TUserConfig.saveToFile(Common.UserConfig, Common.GAppConfigPath);

            // Keeps the 20 log files that come first in descending path order and deletes the
            // rest.
            logStorageProtection(20);
            Application.Exit();
        }

        #region 键盘事件
        /// <summary>
        /// KeyPreview is on, so this sees keys before the focused child control. Control key down
        /// is forwarded to each of the first currentCameraNum camera views, paired with KeyUpOnView
        /// in KeyUpEvent.
        /// </summary>
        private void KeyDownEvent(object sender, KeyEventArgs e)
        {
            //我们包含Control键 + 鼠标滚动，处理和滚动鼠标轮不是一样的事件。
            if (e.KeyCode == Keys.ControlKey)
            {
                for (int i = 0; i < Common.UserConfig.currentCameraNum; i++)
                {
                    CyvoZo.CameraView mCameraview = CommonFrm.FfrmCameraView.FCameraViewList[i];
                    mCameraview.KeyDownOnView();
                }
            }
            //ESC键取消主界面中鼠标坐标转换状态
            if (e.KeyCode == Keys.Escape)
            {
                // Escape only leaves mouse-locate mode in process mode; otherwise this handler
                // ignores it.
                if (Common.IsOpenedByProcess)
                {
                    bcs.outputDebugString("退出鼠标定位");
                    CommonFrm.FfrmCameraView.OpenMouseLocate(false);
                }
            }
        }

        /// <summary>
        /// Mirror of KeyDownEvent for the Control key, so each camera view gets a key-up to match
        /// every key-down.
        /// </summary>
        private void KeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                for (int i = 0; i < Common.UserConfig.currentCameraNum; i++)
                {
                    CyvoZo.CameraView mCameraview = CommonFrm.FfrmCameraView.FCameraViewList[i];
                    mCameraview.KeyUpOnView();
                }
            }
        }
        #endregion

        #region 初始化
        /// <summary>
        /// 初始化主界面
        /// </summary>
        private void InitMainView()
        {
       
            // The camera view is added first, so it takes row 0 of cameraViewAndLogPanel and the
            // log view added next takes row 1, the 70-pixel row that ShowLogFrm, HideLogFrm and
            // the double-click toggle resize.
            frmMainPanel.ColumnStyles[0].Width = CommonFrm.FfrmCameraView.Width;//相机视野
            cameraViewAndLogPanel.Controls.Add(CommonFrm.FfrmCameraView);
       
            var aLogDir = Common.GAppConfigPath + "\\log";
            // Log saving is started in the log folder under GAppConfigPath before the log view
            // begins displaying.
            LogView.InitSaving(aLogDir);
            mLogView = new valreVo.LogView(true, 500) { Dock = DockStyle.Fill};//日志界面，刷新间隔改为500ms，避免出错
            // Double-clicking the log view calls richTextBox_LogDoubleClick, which toggles the log
            // row between 70 pixels and the full panel height.
            mLogView.DoubleClickSignal += new LogView.signalDoubleClick(richTextBox_LogDoubleClick);
            cameraViewAndLogPanel.Controls.Add(mLogView);
            mLogView.StartDisplay();

           
            // The template-match and target-detect forms fill the two tab pages; the camera
            // control form goes into the 160-pixel bottom row of the right-hand column.
            tpgTempMatch.Controls.Add(CommonFrm.FfrmMarkDetect);
            tpgTargetDetect.Controls.Add(CommonFrm.FfrmTargetDetect);
            tableLayoutPanel_CameraControl.ColumnStyles[0].Width = CommonFrm.FfrmCameraControl.Width;
            tableLayoutPanel_CameraControl.Controls.Add(CommonFrm.FfrmCameraControl);//相机控制窗体
         
            // Row 1 of frmMainPanel takes the status bar's height, and the status bar spans both
            // columns below the camera and control areas.
            frmMainPanel.RowStyles[1].Height = CommonFrm.FfrmStatusBar.Height;
            // A fixed cell: Mono's table layout throws when the host layout spans over an
            // auto-placed control.
            frmMainPanel.Controls.Add(CommonFrm.FfrmStatusBar, 0, 1);//状态信息更新窗体
            frmMainPanel.SetColumnSpan(CommonFrm.FfrmStatusBar, 2);//跨越两列
            // In process mode the window becomes a bare view: the menu is hidden, frmMasterPanel
            // moves up by the menu strip's 24 pixels and grows by the same amount, and the
            // camera/log panel spans both rows and columns over the control column and status bar.
            if (Common.IsOpenedByProcess)
            {
                菜单ToolStripMenuItem.Visible = false;
                frmMasterPanel.Location = new System.Drawing.Point(0, 0);
                frmMasterPanel.Height += 24;
                frmMasterPanel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
                frmMainPanel.SetRowSpan(cameraViewAndLogPanel, 2);//跨越两行
                frmMainPanel.SetColumnSpan(cameraViewAndLogPanel, 2);//跨越两列
                // Clearing both minimum sizes lets the window shrink below the designer's 980 by
                // 775.
                frmMainPanel.MinimumSize = new Size(0, 0);
                CommonFrm.FfrmMarkDetect.Hide();
                CommonFrm.FfrmStatusBar.Hide();
                this.FormBorderStyle = FormBorderStyle.None;
                this.MinimumSize = new Size(0, 0);
            }

        }

        /// <summary>
        /// 初始化状态显示界面
        /// </summary>
        private void InitOtherViews()
        {
            // Applies the saved main-form visibility first; see frmMain_Load for how its queued
            // opacity change follows the transparency set there.
            openMainFrm(Common.UserConfig.showMainForm);
            // The camera settings form sits in column 0 of frmMasterPanel, set to 0 pixels, the
            // state HideCameraSetFrm checks for. Model set, camera ID set and manual detect are
            // children of the form itself, not of the panel, so changeMainfrm can hide the panel
            // and leave one of them visible.
            frmMasterPanel.Controls.Add(CommonFrm.FfrmCameraSet, 0, 0);
            frmMasterPanel.ColumnStyles[0].SizeType = SizeType.Absolute;
            frmMasterPanel.ColumnStyles[0].Width = 0;
            CommonFrm.FfrmCameraSet.Hide();
            Controls.Add(CommonFrm.FfrmModelSet);
            CommonFrm.FfrmModelSet.Hide();
            Controls.Add(CommonFrm.FfrmCameraIdSet);
            CommonFrm.FfrmCameraIdSet.Hide();
            Controls.Add(CommonFrm.FfrmManualDetect);
            CommonFrm.FfrmManualDetect.Hide();
        }

        /// <summary>
        /// 初始化控制窗体
        /// </summary>
        private void InitControls()
        {
            // Applies the saved log, info-bar and cross-line flags, which also sets the matching
            // menu check marks.
            openLogFrm(Common.UserConfig.showLogForm);
            openCameraInfo(Common.UserConfig.showCamMsgBar);
            openCrossLine(Common.UserConfig.showCrossCenterLine);
            // With multiCamShowOneView set, only the current camera's view is shown.
            if(Common.UserConfig.multiCamShowOneView)
                CommonFrm.FfrmCameraView.ShowOneCameraView(Common.UserConfig.currentCamID);
        }

        /// <summary>
        /// 初始化视觉系统
        /// </summary>
        private void InitVisionSystem()
        {
            // Runs on a thread pool thread: loads the current model's parameters, starts the
            // cameras by one of two paths, then starts the vision server and checks the camera
            // sort indexes last.
            Common.ModelSystem.setCurrentModelPara(Common.UserConfig.currentModelID);

            //暂时用于确认模拟启动相机是使用模拟图片目录还是配置文件目录
            BCClrLib.bcclr2cs.csUse.APPaddOrSetParamString("SimulateCameraPictureDir", Common.GAppCommonPath + "EVVIZA\\PririRa");
            if(Common.IsOpenedByProcess)
            {
                // In process mode the devices are initialized here from the config's camera type,
                // count and trigger settings.
                IList aSnList = Common.VisionSystem.intCamDevice(Common.UserConfig.cameraType, Common.UserConfig.currentCameraNum,
                    Common.UserConfig.CamUseTriggerMode,Common.UserConfig.CamUseTriggerType,Common.UserConfig.NeedCheckCameraType);

                for (int i = 0; i < aSnList.Count; i++)
                {
                    // Each returned serial is stored as a long at the same index in CameraSnInfo,
                    // so that array needs at least as many slots as serials returned.
                    Common.CameraOperator.CameraSnInfo[i] = (long)aSnList[i];
                }
                // The sort order is applied before the camera operator starts.
                Common.VisionSystem.setSortedCamId(Common.UserConfig.CameraSortIdx);
                Common.CameraOperator.start();
            }
            else
            {
                Common.CameraOperator.openCamera();
            }

            // The TCP config and vision server start after either camera path has run.
            Common.VisionSystem.setUserConfigTCP(Common.UserConfig.toTCPUserConfigPara());
            Common.VisionSystem.startVisonServer();
            UserConfigProtection();
        }
        /// <summary>
        /// Makes two passes over the files in the log folder. Empty files are deleted first, then
        /// the rest are ordered by descending path string and every file from index aCount on is
        /// deleted on the thread pool, one at a time. Example: aCount 20 and 25 non-empty files
        /// delete indexes 20 to 24, the five paths that sort first. Deletion errors are ignored, so
        /// a file that cannot be deleted stays.
        /// </summary>
        private async void logStorageProtection(int aCount)
        {
            //同步获取文件名列表
            string[] folders = Directory.GetFiles(Common.GAppConfigPath + "log\\");
            //检测是否存在空文件
            for (int i = 0; i < folders.Length; i++)
            {
                FileInfo file = new FileInfo(folders[i]);
                if (file.Length == 0)
                {
                    // Nulling the slot lets the Where below drop it, so a deleted empty file is
                    // never counted among the files kept.
                    folders[i] = null;
                    try
                    {
                        file.Delete();//删除空文件
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }

            folders= folders.Where(folder => !string.IsNullOrEmpty(folder)).ToArray();
            Array.Sort(folders);//排序（从老到新排序）
            Array.Reverse(folders);//逆序（从新到老排序）
            for (int i = 0; i < folders.Length; i++)
            {
                FileInfo file = new FileInfo(folders[i]);
                if (i >= aCount)
                {
                    try
                    {
                        await Task.Run((Action)(() => file.Delete()));
                    }
                    catch (System.Exception)
                    {
                    }
                }

            }
        }
        #endregion

        #region 事件控制函数

        /// <summary>
        /// 根据选择切换主界面窗体内容（可调试：TfrmType.eManualDetectView），根据工具或菜单项进行窗体显示，同时隐藏主窗体上其余的窗体。
        /// </summary>
        /// <param name="afrm"></param>
        private void changeMainfrm(int afrm)
        {
            // The int from the signal is cast to TfrmType, and all the work is queued with
            // BeginInvoke so it runs on the UI thread whichever thread raises frmChange.
            TfrmType aTargetFrm = (TfrmType)afrm;
            this.BeginInvoke(new Action(() => {
                // Every branch that changes views leaves at most one of model set, manual detect,
                // camera ID set and camera settings visible. The menu and frmMasterPanel are shown
                // for the main and camera-settings views and hidden by the other view branches;
                // the about and log branches leave them as they are.
                if (aTargetFrm == TfrmType.eMainView)
                {
                    menuStrip.Show();
                    frmMasterPanel.Show();
                    // 模板编辑器保存时模板库列表不可见而未刷新，回到主界面时刷新并选中当前模板
                    CommonFrm.FfrmMarkDetect.UpdateModelListView();
                    CommonFrm.FfrmMarkDetect.foreachListView(Common.mFCurrentModel.mID);
                    HideCameraSetFrm();
                    CommonFrm.FfrmModelSet.Hide();
                    CommonFrm.FfrmManualDetect.Hide();
                    CommonFrm.FfrmCameraIdSet.Hide();
                }
                else if (aTargetFrm == TfrmType.eModelSetView)
                {
                    CommonFrm.FfrmModelSet.Show();
                    CommonFrm.FfrmManualDetect.Hide();
                    CommonFrm.FfrmCameraIdSet.Hide();
                    HideCameraSetFrm();
                    frmMasterPanel.Hide();
                    menuStrip.Hide();
                }
                else if (aTargetFrm == TfrmType.eCameraSetView)
                {
                    menuStrip.Show();
                    frmMasterPanel.Show();
                    ShowCameraSetFrm();
                    CommonFrm.FfrmModelSet.Hide();
                    CommonFrm.FfrmManualDetect.Hide();
                    CommonFrm.FfrmCameraIdSet.Hide();
                }
                else if (aTargetFrm == TfrmType.eManualDetectView)
                {
                    CommonFrm.FfrmManualDetect.showForm(Common.UserConfig.currentCamID);
                    CommonFrm.FfrmModelSet.Hide();
                    CommonFrm.FfrmCameraIdSet.Hide();
                    HideCameraSetFrm();
                    frmMasterPanel.Hide();
                    menuStrip.Hide();
                }
                else if (aTargetFrm == TfrmType.eCameraIdSetView)
                {
                    CommonFrm.FfrmCameraIdSet.ShowFrm();
                    CommonFrm.FfrmManualDetect.Hide();
                    CommonFrm.FfrmModelSet.Hide();
                    HideCameraSetFrm();
                    frmMasterPanel.Hide();
                    menuStrip.Hide();
                }
                else if (aTargetFrm == TfrmType.eAboutView)
                {
                    // The about dialog is modal on this form and does not change which view is
                    // shown.
                    frmAbout aboutFrm = new frmAbout();
                    aboutFrm.ShowDialog(this);
                }
                else if (aTargetFrm == TfrmType.eLogView)
                {
                    //暂时用panel，可改为浮动窗口
                }
                else if (aTargetFrm == TfrmType.eCameraCalibrateView)
                {
                    CommonFrm.FfrmModelSet.Hide();
                    CommonFrm.FfrmManualDetect.Hide();
                    CommonFrm.FfrmCameraIdSet.Hide();
                    HideCameraSetFrm();
                    frmMasterPanel.Hide();
                    menuStrip.Hide();
                }
                else if (aTargetFrm == TfrmType.e4CameraCalibrateView)
                {
                    CommonFrm.FfrmModelSet.Hide();
                    CommonFrm.FfrmManualDetect.Hide();
                    CommonFrm.FfrmCameraIdSet.Hide();
                    HideCameraSetFrm();
                    frmMasterPanel.Hide();
                    menuStrip.Hide();
                }
            }));
        }

        /// <summary>
        /// Guarded by the column width, so repeated calls change nothing. Collapsing column 0 from
        /// 200 to 0 also shrinks the form by 200 pixels, so the main panel keeps its width.
        /// </summary>
        private void HideCameraSetFrm()
        {
            if (frmMasterPanel.ColumnStyles[0].Width != 0)
            {
                CommonFrm.FfrmCameraSet.Hide();
                frmMasterPanel.ColumnStyles[0].SizeType = SizeType.Absolute;
                frmMasterPanel.ColumnStyles[0].Width = 0;
                this.Width -= 200;
            }
        }
        /// <summary>
        /// Reverse of HideCameraSetFrm: any column width other than 200 becomes 200 and the form
        /// grows by 200 pixels once; a second call sees 200 and does nothing.
        /// </summary>
        private void ShowCameraSetFrm()
        {
            if (frmMasterPanel.ColumnStyles[0].Width != 200)
            {
                frmMasterPanel.ColumnStyles[0].SizeType = SizeType.Absolute;
                frmMasterPanel.ColumnStyles[0].Width = 200;
                this.Width += 200;
                CommonFrm.FfrmCameraSet.Show();
                CommonFrm.FfrmCameraSet.showForm();
            }
        }
        /// <summary>
        /// 双击底层显示框的操作
        /// </summary>
        private void richTextBox_LogDoubleClick()
        {
            // Toggles on the exact value 70: from 70 the log row takes the whole panel height,
            // leaving no space for the camera view's percent row, and any other height sets it
            // back to 70.
            if (cameraViewAndLogPanel.RowStyles[1].Height == 70)
            {
                cameraViewAndLogPanel.RowStyles[1].Height = this.cameraViewAndLogPanel.Height;
            }
            else
            {
                cameraViewAndLogPanel.RowStyles[1].Height = 70;
            }
        }

        private void HideLogFrm()
        {
            // Collapses the log row to 0 and records the choice in showLogForm, which the Log menu
            // handler reads for its next toggle and which is saved to the config file on close.
            cameraViewAndLogPanel.RowStyles[1].SizeType = SizeType.Absolute;
            cameraViewAndLogPanel.RowStyles[1].Height = 0;
            Common.UserConfig.showLogForm = false;
        }

        private void ShowLogFrm()
        {
            // Restores the 70-pixel log row that richTextBox_LogDoubleClick compares against, and
            // records the choice in showLogForm.
            cameraViewAndLogPanel.RowStyles[1].SizeType = SizeType.Absolute;
            cameraViewAndLogPanel.RowStyles[1].Height = 70;
            Common.UserConfig.showLogForm = true;
        }

        #endregion

        #region 菜单工具条

        private void 日志ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The toggle reads the saved flag rather than the menu check state; ShowLogFrm and
            // HideLogFrm update the flag.
            if (Common.UserConfig.showLogForm)
            {
                HideLogFrm();
                日志ToolStripMenuItem.Checked = false;
            } 
            else
            {
                ShowLogFrm();
                日志ToolStripMenuItem.Checked = true;
            }
        }

        private void 信息栏ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles on the saved showCamMsgBar flag and sets the check mark to the new state.
            if (Common.UserConfig.showCamMsgBar)
            {
                CommonFrm.FfrmCameraView.HideCameraInfoFrm();
                信息栏ToolStripMenuItem.Checked = false;
            } 
            else
            {
                CommonFrm.FfrmCameraView.ShowCameraInfoFrm();
                信息栏ToolStripMenuItem.Checked = true;
            }
        }

        private void 十字线ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles on the saved showCrossCenterLine flag and sets the check mark to the new
            // state.
            if (Common.UserConfig.showCrossCenterLine)
            {
                CommonFrm.FfrmCameraView.HideCrossLine();
                十字线ToolStripMenuItem.Checked = false;
            }
            else
            {
                CommonFrm.FfrmCameraView.ShowCrossLine();
                十字线ToolStripMenuItem.Checked = true;
            }
        }

        private void 配置工具ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 算法测试ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Goes through the Common.frmChange signal, which holds changeMainfrm once
            // frmMain_FormShown has subscribed it.
            Common.frmChange((int)TfrmType.eAboutView);
        }

        private void 用户手册ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        private void 中文ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets the config value saved on close, then the vision system and each of the first
            // currentCameraNum camera views, then swaps the check marks; the English handler below
            // does the same for English.
            Common.UserConfig.languageType = (int)CyvoZo.CameraView.TLanguageType.eChinese;

            Common.VisionSystem.setCamSystemLanguageType(Common.UserConfig.languageType);
            for (int i = 0; i < Common.UserConfig.currentCameraNum; i++)
            {
                CommonFrm.FfrmCameraView.FCameraViewList[i].LanguageType = CyvoZo.CameraView.TLanguageType.eChinese;
            }
            中文ToolStripMenuItem.Checked = true;
            英文ToolStripMenuItem.Checked = false;
        }

        private void 英文ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Common.UserConfig.languageType = (int)CyvoZo.CameraView.TLanguageType.eEnglish;

            Common.VisionSystem.setCamSystemLanguageType(Common.UserConfig.languageType);
            for (int i = 0; i < Common.UserConfig.currentCameraNum; i++)
            {
                CommonFrm.FfrmCameraView.FCameraViewList[i].LanguageType = CyvoZo.CameraView.TLanguageType.eEnglish;
            }
            中文ToolStripMenuItem.Checked = false; 
            英文ToolStripMenuItem.Checked = true;
        }


        private void 参数设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Centres the dialog on this form: x is left edge plus half the form width minus half
            // the dialog width. For example, left 100, form 980 and dialog 400 give 100 + 490 -
            // 200 = 390, and y is worked out the same way.
            frmParaSet para = new frmParaSet();
            int x1 = this.Location.X + this.Width / 2 - para.Width / 2;
            int y1 = this.Location.Y + this.Height / 2 - para.Height / 2;
            para.Location = new System.Drawing.Point(x1, y1);
            para.showFrm(0);
        }

        private void 相机标定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Common.frmChange((int)TfrmType.eCameraCalibrateView);
        }

        #endregion

        private void openLogFrm(bool isShow)
        {
            // Reposts itself with BeginInvoke when called off the UI thread, so it serves both as
            // a signal handler and as a direct call from InitControls.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((Action)(() => openLogFrm(isShow)));
                return;
            }
            if (isShow)
            {
                ShowLogFrm();
                this.日志ToolStripMenuItem.Checked = true;
            }
            else
            { 
                HideLogFrm();
                this.日志ToolStripMenuItem.Checked = false;
            }
        }

        private void openMainFrm(bool isShow)
        {
            // True always queues a show and sets opacity back to 1 if it was 0. False hides the
            // form only in process mode, and otherwise does nothing and leaves showMainForm
            // unchanged. The show or hide is queued, but the flag is written at once.
            if (isShow)
            {
                this.BeginInvoke((Action)(() =>
                {
                    this.Show();
                    if (Opacity == 0)
                        Opacity = 1;
                }));
                Common.UserConfig.showMainForm = true;
            }
            else if(Common.IsOpenedByProcess)
            {
                this.BeginInvoke((Action)(() =>
                {
                    this.Hide();
                    if (Opacity == 0)
                        Opacity = 1;
                }));
                Common.UserConfig.showMainForm = false;
            }
        }

        private void openCameraInfo(bool isShow)
        {
            // Applies the flag to the camera view's info bar and sets the menu check mark to
            // match.
            if (isShow)
            {
                CommonFrm.FfrmCameraView.ShowCameraInfoFrm();
                this.信息栏ToolStripMenuItem.Checked = true;
            }
            else
            {
                CommonFrm.FfrmCameraView.HideCameraInfoFrm();
                this.信息栏ToolStripMenuItem.Checked = false;
            }
        }

        private void openCrossLine(bool isShow)
        {
            // Applies the flag to the camera view's cross line and sets the menu check mark to
            // match.
            if (isShow)
            {
                CommonFrm.FfrmCameraView.ShowCrossLine();
                this.十字线ToolStripMenuItem.Checked = true;
            }
            else
            {
                CommonFrm.FfrmCameraView.HideCrossLine();
                this.十字线ToolStripMenuItem.Checked = false;
            }
        }

        private void ControlPanel(bool isShow)
        {
            // Sets frmMainPanel's right-hand column to 220 pixels or 0. The designer starts it at
            // 240, and frmMain_FormShown raises this once with showModelsForm, so the 240 only
            // lasts until then.
            this.BeginInvoke((Action)(() => 
            {
                if (isShow)
                    this.frmMainPanel.ColumnStyles[1].Width = 220;
                else
                    this.frmMainPanel.ColumnStyles[1].Width = 0;
            }));
        }

        private void closeMainFrm()
        {
            // Queued so Close runs on the UI thread; it raises FormClosing, which saves state and
            // exits the application.
            this.BeginInvoke((Action)(() =>
            {
                this.Close();
            }));
        }

        /// <summary>
        /// Runs on the UI thread, since it is a Windows Forms timer, so each tick blocks the window
        /// until the collection and pending finalizers finish.
        /// </summary>
        private void timerLog_Tick(object sender, EventArgs e)
        {
            // 强制执行垃圾回收
            GC.Collect();

            // 等待终结器执行完成
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Pins the process to the lowest cores with a bit mask, one bit per core: 1 is core 0, 3
        /// is cores 0 and 1, 7 is cores 0 to 2, 15 is cores 0 to 3. Usage 30 and 60 pin 3 to 8
        /// processors by the table below and more than 8 to that share of the cores; any other
        /// usage frees all cores again. On a 1- or 2-core machine 30 and 60 change nothing.
        /// </summary>
        private static void SetProcessorAffinity(Process process, int processorCount,int aUsage)
        {
            if (aUsage==30)
            {
                if (processorCount == 3 || processorCount == 4)
                {
                    process.ProcessorAffinity = (IntPtr)1; //core 0
                }
                else if (processorCount == 5 || processorCount == 6)
                {
                    process.ProcessorAffinity = (IntPtr)3; //core 0+1
                }
                else if (processorCount == 7 || processorCount == 8)
                {
                    process.ProcessorAffinity = (IntPtr)7; //core 0+1+2
                }
                else if (processorCount > 8)
                {
                    // The share is rounded down by integer division before the shift. For example,
                    // 10 cores at 30 give 10 * 30 / 100 = 3 and mask (1 << 3) - 1 = 7, cores 0 to
                    // 2; 16 cores at 60 give 9 and mask 511.
                    process.ProcessorAffinity = (IntPtr)((1L << (processorCount * 30 / 100)) - 1); //the lowest 30% of the cores
                }
            }
            else if(aUsage == 60)
            {
                if (processorCount == 3 || processorCount == 4)
                {
                    process.ProcessorAffinity = (IntPtr)3; //core 0+1
                }
                else if (processorCount == 5 || processorCount == 6)
                {
                    process.ProcessorAffinity = (IntPtr)7; //core 0+1+2
                }
                else if (processorCount == 7 || processorCount == 8)
                {
                    process.ProcessorAffinity = (IntPtr)15; //core 0+1+2+3
                }
                else if (processorCount > 8)
                {
                    process.ProcessorAffinity = (IntPtr)((1L << (processorCount * 60 / 100)) - 1); //the lowest 60% of the cores
                }
            }
            else
            {
                // One bit per reported processor, so 4 processors give (1 << 4) - 1 = 15.
                process.ProcessorAffinity = (IntPtr)((1L << processorCount) - 1); //all cores
            }
        }

        /// <summary>
        /// Shows the low-limit message only for 30 and the high-limit message for every other
        /// value; SetProcessorAffinity limits the cores for 30 and 60 and frees them for any other.
        /// </summary>
        private void AppCPULimit(int cpuStatus)
        {
            if (cpuStatus == 30)
            {
                CyvoZo.bcs.appShowMessage(LanguageString.setCpuLowLimitText[(int)Common.UserConfig.languageType], 1);
            }
            else
            {
                CyvoZo.bcs.appShowMessage(LanguageString.setCpuHighLimitText[(int)Common.UserConfig.languageType], 1);
            }

            // The affinity is applied to the current process using the processor count the runtime
            // reports.
            int processorCount = Environment.ProcessorCount;
            Process process = Process.GetCurrentProcess();
            SetProcessorAffinity(process, processorCount, cpuStatus);
        }
    }
}
