/*
 * Shows and edits exposure, gain and gamma for one camera. loadPara copies the current camera's
 * stored values into the spinners with mLoading raised. nud_ValueChanged sends each user edit to
 * the vision system for the camera last loaded. The current camera can change from outside,
 * through changeCurCamID or on entering the panel, and both reload the display. The buttons switch
 * to the camera settings view or reconnect the cameras.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PririRa
{
    /// <summary>
    /// 相机控制：当前相机的曝光时间、增益、伽马值，相机设置与重连相机
    /// </summary>
    public class frmCameraControl : UserControl
    {
        private Label lblCamera;
        private NumericUpDown nudExposureTime;
        private NumericUpDown nudGain;
        private NumericUpDown nudGamma;
        private Button btnCameraSet;
        private Button btnReconnectCam;
        /// <summary>
        /// Raised while loadPara fills the spinners, so those assignments are not sent back to the
        /// camera.
        /// </summary>
        private bool mLoading;
        /// <summary>
        /// The camera whose values are shown; edits go to this index even if currentCamID has moved
        /// on since.
        /// </summary>
        private int mCamIdx;

        public frmCameraControl()
        {
            int lang = Common.UserConfig.languageType;
            this.Size = new Size(220, 160);
            this.Dock = DockStyle.Fill;
            TableLayoutPanel panel = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 5 };
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            lblCamera = new Label() { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            panel.Controls.Add(lblCamera, 0, 0);
            panel.SetColumnSpan(lblCamera, 2);
            // The spinners keep the default minimum of 0 and no decimals, so values are whole
            // numbers; only the maximum differs per row.
            nudExposureTime = addRow(panel, 1, LanguageString.markDetectLabel_ExposureTimeText[lang], 10000000);
            nudGain = addRow(panel, 2, LanguageString.markDetectLabel_GainText[lang], 1000);
            nudGamma = addRow(panel, 3, LanguageString.markDetectLabel_GamaText[lang], 1000);
            btnCameraSet = new Button() { Dock = DockStyle.Fill, Text = LanguageString.markDetectBtnCameraSetText[lang] };
            btnReconnectCam = new Button() { Dock = DockStyle.Fill, Text = LanguageString.markDetectBtnReconnectCamText[lang] };
            btnCameraSet.Click += new EventHandler(btnCameraSet_Click);
            btnReconnectCam.Click += new EventHandler(btnReconnectCam_Click);
            panel.Controls.Add(btnCameraSet, 0, 4);
            panel.Controls.Add(btnReconnectCam, 1, 4);
            this.Controls.Add(panel);
            // 截取模板等操作会改变当前相机，进入面板时重新显示
            this.Enter += new EventHandler((s, e) => { if (mCamIdx != Common.UserConfig.currentCamID) loadPara(); });
            // The constructor reads Common.UserConfig at once, so the config must be loaded before
            // the panel is first built.
            loadPara();
        }

        private NumericUpDown addRow(TableLayoutPanel aPanel, int aRow, string aText, int aMax)
        {
            NumericUpDown nud = new NumericUpDown() { Dock = DockStyle.Fill, Maximum = aMax };
            nud.ValueChanged += new EventHandler(nud_ValueChanged);
            aPanel.Controls.Add(new Label() { Text = aText, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft }, 0, aRow);
            aPanel.Controls.Add(nud, 1, aRow);
            return nud;
        }

        /// <summary>
        /// 显示当前相机的参数
        /// </summary>
        private void loadPara()
        {
            mLoading = true;
            mCamIdx = Common.UserConfig.currentCamID;
            CyvoZo.TCameraPara para = Common.UserConfig.cameraConfig[mCamIdx].cameraPara;
            // Camera numbers are shown from 1: index 0 is labelled 1.
            lblCamera.Text = LanguageString.statusBarLblCameraTypeText[Common.UserConfig.languageType] + (mCamIdx + 1);
            nudExposureTime.Value = Common.CheckControlValue(para.exploreTime, nudExposureTime);
            nudGain.Value = Common.CheckControlValue(para.gain, nudGain);
            nudGamma.Value = Common.CheckControlValue(para.gamma, nudGamma);
            mLoading = false;
        }

        private void nud_ValueChanged(object sender, EventArgs e)
        {
            if (mLoading) return;
            int camIdx = mCamIdx;
            CyvoZo.TCameraPara para = Common.UserConfig.cameraConfig[camIdx].cameraPara;
            if (sender == nudExposureTime)
            {
                para.exploreTime = (int)nudExposureTime.Value;
                Common.VisionSystem.setExposureTime(para.exploreTime, camIdx);
            }
            else if (sender == nudGain)
            {
                para.gain = (int)nudGain.Value;
                Common.VisionSystem.setGain(para.gain, camIdx);
            }
            else
            {
                para.gamma = (int)nudGamma.Value;
                Common.VisionSystem.setGamma(para.gamma, camIdx);
            }
        }

        /// <summary>
        /// 切换当前相机（主机信号线程调用）
        /// </summary>
        public void changeCurCamID(int aCamIdx)
        {
            // Indexes outside the current camera count are ignored; with two cameras, 2 is
            // dropped.
            if (aCamIdx < 0 || aCamIdx >= Common.UserConfig.currentCameraNum) return;
            Common.UserConfig.currentCamID = aCamIdx;
            // Called off the UI thread. Once the control has a handle, the reload is posted to its
            // thread without waiting; before that it runs directly.
            if (this.IsHandleCreated)
                this.BeginInvoke(new Action(loadPara));
            else
                loadPara();
        }

        private void btnCameraSet_Click(object sender, EventArgs e)
        {
            // Sends 2, the camera settings view.
            Common.frmChange.Invoke((int)TfrmType.eCameraSetView);
        }

        private void btnReconnectCam_Click(object sender, EventArgs e)
        {
            Common.CameraOperator.reconnectCamera();
        }
    }
}
