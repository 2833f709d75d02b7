/*
 * Builds the camera settings panel: camera brand, trigger mode, brand check, and each camera's
 * display frame rate, X mirroring and rotation. showForm copies the config into the controls and
 * into three per-camera arrays indexed by the camera selector. Edits go only into those arrays
 * until btnOK_Click writes them back, applies them per camera, pushes the config over TCP, saves
 * the file and reconnects the cameras when a connection setting changed. mLoading stops the change
 * handlers from writing into the arrays while controls are filled from code. The virtual image
 * choice is applied at once through setVirtualCamImg rather than waiting for save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PririRa
{
    /// <summary>
    /// 相机设置：相机品牌、触发取图、品牌检测、相机ID绑定，以及每个相机的显示帧率、镜像、旋转和虚拟相机图片。
    /// 修改先保存在本窗体中，点击保存后写入配置并应用到相机。
    /// </summary>
    public class frmCameraSet : UserControl
    {
        private ComboBox cbxCameraType;
        private CheckBox chkCheckCamType;
        private CheckBox chkUseTriggerMode;
        private RadioButton rbSoftTriggerMode;
        private RadioButton rbHardTriggerMode;
        private ComboBox cbxCamIdx;
        private NumericUpDown nudFrameRate;
        private CheckBox chkReverseX;
        private Label lblRotation;
        private Button btnPicture;
        /// <summary>
        /// Per-camera working copies, sized for the maximum camera count; showForm fills only the
        /// first currentCameraNum slots, and btnOK_Click writes back only those slots.
        /// </summary>
        private int[] mFrameRate = new int[Common.GMaxCameraCount];
        private bool[] mReverseX = new bool[Common.GMaxCameraCount];
        private int[] mRotation = new int[Common.GMaxCameraCount];
        /// <summary>
        /// True while controls are being filled from code, so the ValueChanged and CheckedChanged
        /// handlers do not overwrite the arrays with values that are only being displayed.
        /// </summary>
        private bool mLoading;

        public frmCameraSet()
        {
            int lang = Common.UserConfig.languageType;
            this.Dock = DockStyle.Fill;
            this.Width = 200;
            TableLayoutPanel panel = new TableLayoutPanel() { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, RowCount = 12 };
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));

            cbxCameraType = new ComboBox() { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
            // The list is filled in UI-index order: each of the seven UI indices is mapped to a
            // camera type and then to its display text, so SelectedIndex is a UI index and must go
            // through UIIdxToCamType before it is stored.
            for (int i = 0; i < 7; i++)
                cbxCameraType.Items.Add(camIdxConvert.CamTypeToString(camIdxConvert.UIIdxToCamType(i)));
            // The picture button is usable only when UI index 0 is selected; showForm repeats this
            // check because it sets the index while the form is loading.
            cbxCameraType.SelectedIndexChanged += new EventHandler((s, e) => btnPicture.Enabled = cbxCameraType.SelectedIndex == 0);
            addRow(panel, new Label() { Text = LanguageString.cameraSetLblCameraTypeText[lang], TextAlign = ContentAlignment.MiddleLeft }, cbxCameraType);
            chkCheckCamType = new CheckBox() { Text = LanguageString.cameraSetChkCheckCamTypeText[lang] };
            addRow(panel, chkCheckCamType, null);
            chkUseTriggerMode = new CheckBox() { Text = LanguageString.cameraSetChkUseTriggerModeText[lang] };
            // Unchecking trigger mode only disables the two radio buttons; their checked state is
            // kept and is still read on save.
            chkUseTriggerMode.CheckedChanged += new EventHandler((s, e) => rbSoftTriggerMode.Enabled = rbHardTriggerMode.Enabled = chkUseTriggerMode.Checked);
            addRow(panel, chkUseTriggerMode, null);
            rbSoftTriggerMode = new RadioButton() { Text = LanguageString.cameraSetRbSoftTriggerModeText[lang] };
            rbHardTriggerMode = new RadioButton() { Text = LanguageString.cameraSetRbHardTriggerModeText[lang] };
            addRow(panel, rbSoftTriggerMode, null);
            addRow(panel, rbHardTriggerMode, null);
            Button btnSortCamID = new Button() { Text = LanguageString.cameraSetBtnSortCamIDText[lang] };
            // Switches the main view to the camera ID screen through frmChange instead of opening
            // a dialog; unsaved edits in this panel stay in the arrays.
            btnSortCamID.Click += new EventHandler((s, e) => Common.frmChange.Invoke((int)TfrmType.eCameraIdSetView));
            addRow(panel, btnSortCamID, null);

            //单个相机参数
            cbxCamIdx = new ComboBox() { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
            cbxCamIdx.SelectedIndexChanged += new EventHandler((s, e) => showCameraPara());
            addRow(panel, new Label() { Text = LanguageString.statusBarLblCameraTypeText[lang], TextAlign = ContentAlignment.MiddleLeft }, cbxCamIdx);
            nudFrameRate = new NumericUpDown() { Dock = DockStyle.Fill, Minimum = 1, Maximum = 200 };
            // The value is stored into the slot of the camera currently selected in cbxCamIdx, so
            // changing the selector first and the rate second edits the new camera.
            nudFrameRate.ValueChanged += new EventHandler((s, e) => { if (!mLoading) mFrameRate[cbxCamIdx.SelectedIndex] = (int)nudFrameRate.Value; });
            addRow(panel, new Label() { Text = LanguageString.cameraParaLblFrameRateText[lang], TextAlign = ContentAlignment.MiddleLeft }, nudFrameRate);
            chkReverseX = new CheckBox() { Text = LanguageString.cameraParaChkReverseXText[lang] };
            chkReverseX.CheckedChanged += new EventHandler((s, e) => { if (!mLoading) mReverseX[cbxCamIdx.SelectedIndex] = chkReverseX.Checked; });
            addRow(panel, chkReverseX, null);
            Button btnRotation = new Button() { Text = LanguageString.cameraParaBtnRotationText[lang] };
            btnRotation.Click += new EventHandler(btnRotation_Click);
            lblRotation = new Label() { TextAlign = ContentAlignment.MiddleLeft };
            addRow(panel, btnRotation, lblRotation);
            btnPicture = new Button() { Text = LanguageString.cameraParaBtnPictureText[lang] };
            btnPicture.Click += new EventHandler(btnPicture_Click);
            addRow(panel, btnPicture, null);

            Button btnOK = new Button() { Text = LanguageString.cameraSetBtnOKText[lang] };
            btnOK.Click += new EventHandler(btnOK_Click);
            Button btnCancel = new Button() { Text = LanguageString.cameraSetbtnCancelText[lang] };
            btnCancel.Click += new EventHandler((s, e) => Common.frmChange.Invoke((int)TfrmType.eMainView));
            addRow(panel, btnOK, btnCancel);
            this.Controls.Add(panel);
        }

        private void addRow(TableLayoutPanel aPanel, Control aFirst, Control aSecond)
        {
            // The row is taken from the last added control plus one. Example: after a two-control
            // row at row 5, the last control sits in row 5, so the next row is 6. A single control
            // spans both columns.
            int row = aPanel.Controls.Count == 0 ? 0 : aPanel.GetRow(aPanel.Controls[aPanel.Controls.Count - 1]) + 1;
            aFirst.Dock = DockStyle.Fill;
            aPanel.Controls.Add(aFirst, 0, row);
            if (aSecond == null)
                aPanel.SetColumnSpan(aFirst, 2);
            else
                aPanel.Controls.Add(aSecond, 1, row);
        }

        /// <summary>
        /// 从配置载入界面
        /// </summary>
        public void showForm()
        {
            mLoading = true;
            TUserConfig cfg = Common.UserConfig;
            // The config holds a camera type value, so it is converted back to a UI index before
            // it is selected.
            cbxCameraType.SelectedIndex = camIdxConvert.CamTypeToUIIdx((TCamType)cfg.cameraType);
            btnPicture.Enabled = cbxCameraType.SelectedIndex == 0;
            chkCheckCamType.Checked = cfg.NeedCheckCameraType;
            chkUseTriggerMode.Checked = cfg.CamUseTriggerMode;
            rbSoftTriggerMode.Enabled = rbHardTriggerMode.Enabled = cfg.CamUseTriggerMode;
            // Any non-zero stored trigger type shows as hardware trigger; btnOK_Click writes back
            // only 0 (soft) or 1 (hard).
            rbSoftTriggerMode.Checked = cfg.CamUseTriggerType == 0;
            rbHardTriggerMode.Checked = cfg.CamUseTriggerType != 0;
            // The camera list is rebuilt on every showForm with 1-based labels, so list index i is
            // camera i.
            cbxCamIdx.Items.Clear();
            for (int i = 0; i < cfg.currentCameraNum; i++)
            {
                cbxCamIdx.Items.Add((i + 1).ToString());
                mFrameRate[i] = cfg.cameraConfig[i].cameraPara.showFrameRate;
                mReverseX[i] = cfg.cameraConfig[i].cameraPara.needReverseX;
                mRotation[i] = cfg.cameraConfig[i].cameraPara.rotation;
            }
            // Falls back to camera 0 when the saved current camera lies outside the configured
            // count. Setting the index while mLoading is true runs showCameraPara without touching
            // the arrays.
            cbxCamIdx.SelectedIndex = cfg.currentCamID < cfg.currentCameraNum ? cfg.currentCamID : 0;
            mLoading = false;
            // Called after mLoading is cleared so the controls always reflect the selected camera,
            // even if the selector's change event did not refresh them.
            showCameraPara();
        }

        private void showCameraPara()
        {
            int idx = cbxCamIdx.SelectedIndex;
            if (idx < 0) return;
            // Saves and restores the previous flag instead of clearing it, so a call made during
            // showForm leaves mLoading set to true for the rest of the load.
            bool loading = mLoading;
            mLoading = true;
            nudFrameRate.Value = Common.CheckControlValue(mFrameRate[idx], nudFrameRate);
            chkReverseX.Checked = mReverseX[idx];
            lblRotation.Text = LanguageString.cameraParaLblRotationText[Common.UserConfig.languageType] + ": " + mRotation[idx];
            mLoading = loading;
        }

        /// <summary>
        /// 每次旋转90°
        /// </summary>
        private void btnRotation_Click(object sender, EventArgs e)
        {
            int idx = cbxCamIdx.SelectedIndex;
            // Cycles the stored rotation 0 → 90 → 180 → 270 → 0; for example, 270 + 90 = 360, and
            // 360 % 360 = 0. It is only applied to the camera on save.
            mRotation[idx] = (mRotation[idx] + 90) % 360;
            showCameraPara();
        }

        /// <summary>
        /// 选择虚拟相机图片：与拖拽图片到相机画面相同，保存为该相机的模拟图片并重连该相机
        /// </summary>
        private void btnPicture_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog() { Filter = "Image|*.bmp;*.png;*.jpg;*.jpeg" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    setVirtualCamImg(cbxCamIdx.SelectedIndex, dlg.FileName);
            }
        }

        public void setVirtualCamImg(int aCamIdx, string aFileName)
        {
            // Written straight into the shared config object, not into the working arrays, so
            // Cancel does not undo it. btnOK_Click saves this same object.
            Common.UserConfig.cameraConfig[aCamIdx].virtualCamImgDir = aFileName;
            // Passes the file to the matching camera view's drag-and-drop handler; the
            // null-conditional skips the call when no handler is attached.
            CommonFrm.FfrmCameraView.FCameraViewList[aCamIdx].dragDropSignal?.Invoke(aFileName);
        }

        /// <summary>
        /// 保存：写入配置并应用；相机类型或触发方式改变时重连相机
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            TUserConfig cfg = Common.UserConfig;
            int camType = (int)camIdxConvert.UIIdxToCamType(cbxCameraType.SelectedIndex);
            int triggerType = rbHardTriggerMode.Checked ? 1 : 0;
            // Compared before the assignments below, because afterwards the stored and selected
            // values would always match. Frame rate, mirroring and rotation changes never force a
            // reconnect.
            bool isCamRestart = cfg.cameraType != camType || cfg.CamUseTriggerMode != chkUseTriggerMode.Checked
                || cfg.CamUseTriggerType != triggerType || cfg.NeedCheckCameraType != chkCheckCamType.Checked;
            cfg.cameraType = camType;
            cfg.CamUseTriggerMode = chkUseTriggerMode.Checked;
            cfg.CamUseTriggerType = triggerType;
            cfg.NeedCheckCameraType = chkCheckCamType.Checked;
            for (int i = 0; i < cfg.currentCameraNum; i++)
            {
                CyvoZo.TCameraPara para = cfg.cameraConfig[i].cameraPara;
                para.needReverseX = mReverseX[i];
                para.rotation = mRotation[i];
                // Mirroring and rotation are re-applied for every configured camera even when
                // unchanged; the frame rate is applied only when it differs.
                Common.VisionSystem.setFlip(para.needReverseX, i);
                Common.VisionSystem.setRotation(para.rotation, i);
                if (para.showFrameRate != mFrameRate[i])
                {
                    para.showFrameRate = mFrameRate[i];
                    CommonFrm.FfrmCameraView.setShowImgFrame(i);
                }
            }
            // The outgoing TCP config is built after all fields are updated, then the file is
            // saved. A reconnect happens only after both, so it uses the new settings.
            Common.VisionSystem.setUserConfigTCP(cfg.toTCPUserConfigPara());
            TUserConfig.saveToFile(cfg, Common.GAppConfigPath);
            CommonFrm.FfrmStatusBar.updateCamType();
            if (isCamRestart)
                Common.CameraOperator.reconnectCamera();
            Common.frmChange.Invoke((int)TfrmType.eMainView);
        }
    }
}
