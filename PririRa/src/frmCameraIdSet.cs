/*
 * Lets the user assign a camera to each display position, preview the result and save the order.
 * ShowFrm rebuilds one cell per camera with a picture and a 1-based number, taking the numbers
 * from CameraSortIdx and stopping the refresh timers. Capturing applies the edited order to the
 * vision system at once and grabs a frame for each position. Saving checks for duplicates before
 * storing. Whichever of these changed the order sets mOrderChanged, and exitFrm then reconnects
 * before restarting the timers.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace PririRa
{
    /// <summary>
    /// 相机画面顺序调整与ID绑定：为每个显示位置设置相机序号，抓图确认后保存到 CameraSortIdx。
    /// 显示期间停止主界面的刷图定时器，退出时恢复，并把相机顺序恢复为已保存的顺序。
    /// </summary>
    public class frmCameraIdSet : UserControl
    {
        private static readonly string[][] mPosTexts = { LanguageString.cameraIdSetLabel9Text, LanguageString.cameraIdSetLabel10Text,
            LanguageString.cameraIdSetLabel11Text, LanguageString.cameraIdSetLabel12Text, LanguageString.cameraIdSetLabel13Text,
            LanguageString.cameraIdSetLabel14Text, LanguageString.cameraIdSetLabel15Text, LanguageString.cameraIdSetLabel16Text };
        private TableLayoutPanel mPosPanel;
        /// <summary>
        /// Sized for the maximum camera count; ShowFrm fills only the first currentCameraNum
        /// entries.
        /// </summary>
        private PictureBox[] mPictures = new PictureBox[Common.GMaxCameraCount];
        private NumericUpDown[] mCamIds = new NumericUpDown[Common.GMaxCameraCount];
        /// <summary>
        /// Set once capture or save has altered the camera order, so leaving the panel reconnects
        /// the cameras.
        /// </summary>
        private bool mOrderChanged;

        public frmCameraIdSet()
        {
            int lang = Common.UserConfig.languageType;
            this.Dock = DockStyle.Fill;
            GroupBox groupBox = new GroupBox() { Dock = DockStyle.Fill, Text = LanguageString.cameraIdSetGroupBoxText[lang] };
            mPosPanel = new TableLayoutPanel() { Dock = DockStyle.Fill };
            groupBox.Controls.Add(mPosPanel);
            // Right-to-left flow puts the first added button, exit, at the far right.
            FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button btnExit = new Button() { AutoSize = true, Text = LanguageString.cameraIdSetBtnExitText[lang] };
            btnExit.Click += new EventHandler((s, e) => exitFrm());
            Button btnSaveAndExit = new Button() { AutoSize = true, Text = LanguageString.cameraIdSetBtnSaveAndExitText[lang] };
            btnSaveAndExit.Click += new EventHandler((s, e) => { if (saveCameraId()) exitFrm(); });
            Button btnCapture = new Button() { AutoSize = true, Text = LanguageString.cameraIdSetButtonText[lang] };
            btnCapture.Click += new EventHandler((s, e) => captureImages());
            buttons.Controls.AddRange(new Control[] { btnExit, btnSaveAndExit, btnCapture });
            this.Controls.Add(groupBox);
            this.Controls.Add(buttons);
        }

        /// <summary>
        /// 按当前相机数建立显示位置并载入已保存的相机序号
        /// </summary>
        public void ShowFrm()
        {
            int lang = Common.UserConfig.languageType;
            int count = Common.UserConfig.currentCameraNum;
            mPosPanel.Controls.Clear();
            mPosPanel.ColumnCount = count >= 3 ? 3 : count;
            // Three positions per row: five cameras give 3 columns and (5-1)/3+1 = 2 rows; two
            // cameras give 2 columns and 1 row.
            mPosPanel.RowCount = (count - 1) / 3 + 1;
            mPosPanel.ColumnStyles.Clear();
            mPosPanel.RowStyles.Clear();
            for (int i = 0; i < mPosPanel.ColumnCount; i++) mPosPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / mPosPanel.ColumnCount));
            for (int i = 0; i < mPosPanel.RowCount; i++) mPosPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / mPosPanel.RowCount));
            for (int i = 0; i < count; i++)
            {
                // Beyond the eight fixed labels, the first label is reused with its 1 replaced:
                // the ninth position gets that label with 9.
                string posText = i < mPosTexts.Length ? mPosTexts[i][lang] : mPosTexts[0][lang].Replace("1", (i + 1).ToString());
                mPictures[i] = new PictureBox() { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Black };
                // Stored indexes are 0-based and shown 1-based. Minimum and Maximum are set before
                // Value, so the saved index plus one must lie within 1 to count.
                mCamIds[i] = new NumericUpDown() { Minimum = 1, Maximum = count, Value = Common.UserConfig.CameraSortIdx[i] + 1, Width = 50 };
                FlowLayoutPanel line = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 28 };
                line.Controls.Add(new Label() { AutoSize = true, Text = posText + "  " + LanguageString.cameraIdSetLabelText[lang] });
                line.Controls.Add(mCamIds[i]);
                Panel cell = new Panel() { Dock = DockStyle.Fill };
                cell.Controls.Add(mPictures[i]);
                cell.Controls.Add(line);
                mPosPanel.Controls.Add(cell, i % 3, i / 3);
            }
            // The null check skips cameras that have no timer.
            for (int i = 0; i < count; i++) CommonFrm.FUpdateImgTimerList[i]?.Stop();
            mOrderChanged = false;
            this.Show();
        }

        private int[] editedSortIdx()
        {
            // Cloned so entries past the camera count keep their saved values and the stored order
            // stays untouched until save.
            int[] order = (int[])Common.UserConfig.CameraSortIdx.Clone();
            for (int i = 0; i < Common.UserConfig.currentCameraNum; i++) order[i] = (int)mCamIds[i].Value - 1;
            return order;
        }

        /// <summary>
        /// 相机抓图：按界面上的序号排列并重连相机，每个显示位置取一帧图像
        /// </summary>
        private void captureImages()
        {
            Common.VisionSystem.setSortedCamId(editedSortIdx());
            mOrderChanged = true;
            for (int i = 0; i < Common.UserConfig.currentCameraNum; i++)
            {
                Common.VisionSystem.reConnectCamra(i);
                Bitmap img = null;
                // Polls up to 50 times with 20 ms pauses, about one second per camera, on the UI
                // thread.
                for (int n = 0; n < 50 && img == null; n++)
                {
                    img = Common.VisionSystem.GetOneBitMapImage(i);
                    if (img == null) Thread.Sleep(20);
                }
                // When no frame arrives, the position keeps its previous picture.
                if (img != null) mPictures[i].Image = img;
            }
        }

        /// <summary>
        /// 序号重复时提示并不保存
        /// </summary>
        private bool saveCameraId()
        {
            int[] order = editedSortIdx();
            int count = Common.UserConfig.currentCameraNum;
            // Duplicate numbers shrink the distinct count: with three cameras, the order 0,0,2 has
            // two distinct values and is refused.
            if (order.Take(count).Distinct().Count() != count)
            {
                MessageBox.Show(LanguageString.cameraIdSetMessageBox[Common.UserConfig.languageType]);
                return false;
            }
            Common.UserConfig.CameraSortIdx = order;
            Common.UserConfig.SetCameraIdFlag = true;
            TUserConfig.saveToFile(Common.UserConfig, Common.GAppConfigPath);
            mOrderChanged = true;
            return true;
        }

        /// <summary>
        /// 相机顺序改变过时按已保存的顺序重连相机
        /// </summary>
        private void exitFrm()
        {
            // Reconnecting before the timers restart means refreshing resumes on the reconnected
            // cameras.
            if (mOrderChanged) Common.CameraOperator.reconnectCamera();
            for (int i = 0; i < Common.UserConfig.currentCameraNum; i++) CommonFrm.FUpdateImgTimerList[i]?.Start();
            // Value 0 returns to the main view.
            Common.frmChange.Invoke((int)TfrmType.eMainView);
        }
    }
}
