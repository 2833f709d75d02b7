/*
 * Builds a modal parameter dialog in code. The constructor creates each control through addNud,
 * addChk and addGroup, then loadPara fills them from the shared UserConfig. Save and Exit runs
 * savePara and closes; Exit closes without writing anything. savePara copies the plain fields,
 * notifies the mark-detect or camera view only for settings that changed, applies the single
 * low-resolution setting to every camera slot, then sends the config over TCP and saves it to
 * file. The camera count is only stored here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PririRa
{
    /// <summary>
    /// 参数设置对话框：创建时载入 UserConfig，保存并退出时写回、应用并存入 config.json。
    /// 相机个数在下次启动时生效。
    /// </summary>
    public class frmParaSet : Form
    {
        private NumericUpDown nudSaveImgInternal, nudValidScore, nudCameraNum, nudLowScale, nudTestTimes, nudTestCamIdx;
        private CheckBox chkExpertRights, chkShowDetModel, chkExternalOpenShowControl, chkMarkWithLightPara, chkMultiCamShowOneView, chkShowLowPix, chkTestDetect;
        private RadioButton rdCamerasDetecteSameTime, rdCamerasDetecteOrder;
        /// <summary>
        /// The outer scrolling column; addGroup always adds its group box here.
        /// </summary>
        private FlowLayoutPanel mPanel;

        public frmParaSet()
        {
            int lang = Common.UserConfig.languageType;
            this.Text = LanguageString.paraSetText[lang];
            // Manual start position; no Location is set in the code shown here.
            this.StartPosition = FormStartPosition.Manual;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ClientSize = new Size(350, 680);
            mPanel = new FlowLayoutPanel() { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true, WrapContents = false };
            // Interval range is 0 to 1440 with one decimal place.
            nudSaveImgInternal = addNud(mPanel, LanguageString.paraSetLbSaveImgInternalText[lang], 0, 1440, 1);
            chkExpertRights = addChk(mPanel, LanguageString.paraSetChkExpertRightsText[lang]);
            chkShowDetModel = addChk(mPanel, LanguageString.paraSetChkShowDetModelText[lang]);
            chkExternalOpenShowControl = addChk(mPanel, LanguageString.paraSetChkExternalOpenShowControlText[lang]);
            chkMarkWithLightPara = addChk(mPanel, LanguageString.paraSetChkMarkWithLightParaText[lang]);
            chkMultiCamShowOneView = addChk(mPanel, LanguageString.paraSetChkMultiCamShowOneViewText[lang]);
            // The row count only sets the group box height.
            FlowLayoutPanel gb = addGroup(LanguageString.paraSetGbDetParaText[lang], 1);
            nudValidScore = addNud(gb, LanguageString.paraSetLblValidScoreText[lang], 0, 100, 0);
            gb = addGroup(LanguageString.paraSetGbMutiDetMethodText[lang], 2);
            rdCamerasDetecteSameTime = new RadioButton() { AutoSize = true, Text = LanguageString.paraSetRdCamerasDetecteSameTimeText[lang] };
            rdCamerasDetecteOrder = new RadioButton() { AutoSize = true, Text = LanguageString.paraSetRdCamerasDetecteOrderText[lang] };
            gb.Controls.Add(rdCamerasDetecteSameTime);
            gb.Controls.Add(rdCamerasDetecteOrder);
            gb = addGroup(LanguageString.paraSetGbCameraNumText[lang], 1);
            // The camera count is limited to 1 up to the maximum camera count, the same bound as
            // the arrays in the other camera forms.
            nudCameraNum = addNud(gb, LanguageString.paraSetLblCameraNumText[lang], 1, Common.GMaxCameraCount, 0);
            gb = addGroup(LanguageString.paraSetGbShowLowPixText[lang], 2);
            chkShowLowPix = addChk(gb, LanguageString.paraSetGbShowLowPixText[lang]);
            nudLowScale = addNud(gb, LanguageString.paraSetLblLowScaleText[lang], 1, 16, 0);
            gb = addGroup(LanguageString.paraSetGbTestDetectText[lang], 3);
            chkTestDetect = addChk(gb, LanguageString.paraSetGbTestDetectText[lang]);
            nudTestTimes = addNud(gb, LanguageString.paraSetLabelTimesText[lang], 1, 100000, 0);
            // The test camera is shown 1-based; loadPara and savePara convert to and from the
            // 0-based config value.
            nudTestCamIdx = addNud(gb, LanguageString.paraSetLblDetTestCamIdxText[lang], 1, Common.GMaxCameraCount, 0);
            // Right-to-left flow puts the first added button, Exit, at the right edge.
            FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button btnExit = new Button() { AutoSize = true, Text = LanguageString.paraSetBtnExitText[lang] };
            btnExit.Click += new EventHandler((s, e) => this.Close());
            Button btnSaveAndExit = new Button() { AutoSize = true, Text = LanguageString.paraSetBtnSaveAndExitText[lang] };
            btnSaveAndExit.Click += new EventHandler((s, e) => { savePara(); this.Close(); });
            buttons.Controls.Add(btnExit);
            buttons.Controls.Add(btnSaveAndExit);
            // The Fill panel is added before the bottom-docked bar, so the bar takes its strip
            // first and the panel fills the rest.
            this.Controls.Add(mPanel);
            this.Controls.Add(buttons);
            // Called last because it writes into controls that must already exist.
            loadPara();
        }

        private FlowLayoutPanel addGroup(string aText, int aRows)
        {
            // Example: 3 rows give a height of 24 + 90 = 114.
            GroupBox gb = new GroupBox() { Text = aText, Width = 310, Height = 24 + aRows * 30 };
            FlowLayoutPanel inner = new FlowLayoutPanel() { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            gb.Controls.Add(inner);
            mPanel.Controls.Add(gb);
            return inner;
        }

        private CheckBox addChk(Control aParent, string aText)
        {
            CheckBox chk = new CheckBox() { AutoSize = true, Text = aText };
            aParent.Controls.Add(chk);
            return chk;
        }

        private NumericUpDown addNud(Control aParent, string aText, int aMin, int aMax, int aDecimals)
        {
            // Each numeric field sits on its own line with a fixed-width label, so the spin boxes
            // line up.
            FlowLayoutPanel line = new FlowLayoutPanel() { AutoSize = true, WrapContents = false };
            NumericUpDown nud = new NumericUpDown() { Minimum = aMin, Maximum = aMax, DecimalPlaces = aDecimals, Width = 80 };
            line.Controls.Add(new Label() { Text = aText, Width = 180, TextAlign = ContentAlignment.MiddleLeft });
            line.Controls.Add(nud);
            aParent.Controls.Add(line);
            return nud;
        }

        private void loadPara()
        {
            TUserConfig cfg = Common.UserConfig;
            // The low-resolution settings are read from camera 0 only and shown as one value for
            // all cameras.
            CyvoZo.TCameraPara cam0 = cfg.cameraConfig[0].cameraPara;
            nudSaveImgInternal.Value = Common.CheckControlValue(cfg.saveImgInternal, nudSaveImgInternal);
            chkExpertRights.Checked = cfg.expertRights;
            chkShowDetModel.Checked = cfg.showDetModel;
            chkExternalOpenShowControl.Checked = cfg.openedByProcessShowControl;
            chkMarkWithLightPara.Checked = cfg.markWithLightPara;
            chkMultiCamShowOneView.Checked = cfg.multiCamShowOneView;
            nudValidScore.Value = Common.CheckControlValue(cfg.FValidScore, nudValidScore);
            rdCamerasDetecteSameTime.Checked = cfg.camerasDetecteMethod == 0;
            rdCamerasDetecteOrder.Checked = cfg.camerasDetecteMethod != 0;
            nudCameraNum.Value = Common.CheckControlValue(cfg.currentCameraNum, nudCameraNum);
            chkShowLowPix.Checked = cam0.needShowLowPixel;
            nudLowScale.Value = Common.CheckControlValue(cam0.lowPixelScale, nudLowScale);
            chkTestDetect.Checked = cfg.NeedDetectTest;
            nudTestTimes.Value = Common.CheckControlValue(cfg.DetectTestTimes, nudTestTimes);
            // The config index is 0-based and the control is 1-based; a stored 0 shows as 1.
            nudTestCamIdx.Value = Common.CheckControlValue(cfg.DetectTestCamIdx + 1, nudTestCamIdx);
        }

        /// <summary>
        /// 写回配置并应用到界面和视觉系统，与主机更新配置时的处理相同
        /// </summary>
        private void savePara()
        {
            TUserConfig cfg = Common.UserConfig;
            cfg.saveImgInternal = (double)nudSaveImgInternal.Value;
            cfg.openedByProcessShowControl = chkExternalOpenShowControl.Checked;
            cfg.markWithLightPara = chkMarkWithLightPara.Checked;
            cfg.FValidScore = (int)nudValidScore.Value;
            // Simultaneous detection is stored as 0, and anything else as 1.
            cfg.camerasDetecteMethod = rdCamerasDetecteSameTime.Checked ? 0 : 1;
            // Only stored here; nothing in this method resizes the camera views or arrays.
            cfg.currentCameraNum = (int)nudCameraNum.Value;
            cfg.NeedDetectTest = chkTestDetect.Checked;
            cfg.DetectTestTimes = (int)nudTestTimes.Value;
            cfg.DetectTestCamIdx = (int)nudTestCamIdx.Value - 1;
            // The follow-up calls in this and the next two blocks run only when the setting
            // actually changed, so saving unchanged values does not reapply them.
            if (cfg.expertRights != chkExpertRights.Checked)
            {
                cfg.expertRights = chkExpertRights.Checked;
                CommonFrm.FfrmMarkDetect.isEnterExpertRight();
            }
            if (cfg.showDetModel != chkShowDetModel.Checked)
            {
                cfg.showDetModel = chkShowDetModel.Checked;
                if (cfg.showDetModel) CommonFrm.FfrmCameraView.OpenShowDetModel(); else CommonFrm.FfrmCameraView.CloseShowDetModel();
            }
            if (cfg.multiCamShowOneView != chkMultiCamShowOneView.Checked)
            {
                cfg.multiCamShowOneView = chkMultiCamShowOneView.Checked;
                // Single-view mode shows the camera in currentCamID.
                if (cfg.multiCamShowOneView) CommonFrm.FfrmCameraView.ShowOneCameraView(cfg.currentCamID); else CommonFrm.FfrmCameraView.ShowAllCameraView();
            }
            // Loops over every camera slot, not only the configured count, so cameras added later
            // get the same setting. Unchanged slots are skipped. When the checkbox is off, the
            // vision system gets a scale of 1; for example, off with a scale of 4 sends 1.
            for (int i = 0; i < Common.GMaxCameraCount; i++)
            {
                CyvoZo.TCameraPara para = cfg.cameraConfig[i].cameraPara;
                if (para.needShowLowPixel == chkShowLowPix.Checked && para.lowPixelScale == (int)nudLowScale.Value) continue;
                para.needShowLowPixel = chkShowLowPix.Checked;
                para.lowPixelScale = (int)nudLowScale.Value;
                Common.VisionSystem.setLowPixelScale(para.needShowLowPixel ? para.lowPixelScale : 1, i, false);
            }
            // Sent only after every field above is updated, then saved to file.
            Common.VisionSystem.setUserConfigTCP(cfg.toTCPUserConfigPara());
            TUserConfig.saveToFile(cfg, Common.GAppConfigPath);
        }

        /// <summary>
        /// 显示对话框
        /// </summary>
        public void showFrm(int aOwnerIdx)
        {
            // Blocks the caller until the dialog closes.
            this.ShowDialog();
        }
    }
}
