/*
 * Manual positioning view: the mark position (mX, mY, in pixels of the displayed image), radius mR
 * and angle mAngle in degrees are changed by the arrow buttons, by mouse clicks, or by fitting a
 * circle through three arc points. After each change updateMark redraws the cross, the circle and
 * any pending arc points on the embedded CameraView. showForm loads the state from config, stops
 * the main screen's refresh timer for that camera and starts this view's own 50 ms timer. closeFrm
 * stores the result on OK, always replies to the vision system with coordinates scaled to full
 * resolution, and then restarts the main timer. It must follow a showForm for the same camera.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CyvoZo;

namespace PririRa
{
    /// <summary>
    /// 手动定位：在相机画面上用粗调整/精调整的步进值和旋转值移动、旋转Mark（手动定位时鼠标点击直接放置），
    /// 三个圆弧点可确定圆心和半径；确定后把位置（原分辨率像素）和角度（度）回复给主机。
    /// 显示期间由本窗体取该相机的图像，主界面该相机的刷图定时器暂停。
    /// </summary>
    public class frmManualDetect : UserControl
    {
        public CameraView mFCameraView;
        private CheckBox chkMouseLocate;
        private NumericUpDown nudRoughStep, nudRoughAngle, nudPreciseStep, nudPreciseAngle;
        private Label lblArcPos;
        /// <summary>
        /// Fetches one frame of mCamIdx every 50 ms while the view is shown.
        /// </summary>
        private Timer mUpdateImgTimer = new Timer() { Interval = 50 };
        /// <summary>
        /// Arc points waiting for a circle fit; at most two stay here between clicks, because the
        /// third triggers the fit and clears the list.
        /// </summary>
        private List<PointF> mArcPoints = new List<PointF>();
        private int mCamIdx;
        /// <summary>
        /// mAngle is kept in degrees and converted to radians only for drawing; mR stays unchanged
        /// until a circle fit succeeds.
        /// </summary>
        private double mX, mY, mR, mAngle;

        public frmManualDetect()
        {
            int lang = Common.UserConfig.languageType;
            this.Dock = DockStyle.Fill;
            mFCameraView = new CameraView() { Dock = DockStyle.Fill };
            // A mouse click replaces only the position; the angle and radius are kept.
            mFCameraView.SetMouseLocateSlotFunc(new CameraView.signal_MouseLocate(p => { mX = p.X; mY = p.Y; updateMark(); }));
            FlowLayoutPanel side = new FlowLayoutPanel() { Dock = DockStyle.Right, Width = 220, FlowDirection = FlowDirection.TopDown };
            chkMouseLocate = new CheckBox() { AutoSize = true, Text = LanguageString.manualChkMouseLocateText[lang] };
            chkMouseLocate.CheckedChanged += new EventHandler((s, e) =>
            {
                // The view's mouse-locate mode follows the checkbox, so anything that sets
                // Checked, including OpenMouseLocate and closeFrm, also switches the mode.
                if (chkMouseLocate.Checked) mFCameraView.OpenMouseLocateMode(); else mFCameraView.CloseMouseLocateMode();
            });
            side.Controls.Add(chkMouseLocate);
            side.Controls.Add(createStepGroup(LanguageString.manualDetectGbRoughText[lang], LanguageString.manualDetectLabel2Text[lang],
                LanguageString.manualDetectLabel1Text[lang], out nudRoughStep, out nudRoughAngle));
            side.Controls.Add(createStepGroup(LanguageString.manualDetectGbPreciseText[lang], LanguageString.manualDetectLabel3Text[lang],
                LanguageString.manualDetectLabel4Text[lang], out nudPreciseStep, out nudPreciseAngle));
            Button btnAddArcPoint = new Button() { AutoSize = true, Text = LanguageString.manualBtnAddArcPointText[lang] };
            btnAddArcPoint.Click += new EventHandler((s, e) => addArcPoint());
            lblArcPos = new Label() { AutoSize = true };
            side.Controls.Add(btnAddArcPoint);
            side.Controls.Add(lblArcPos);
            Button btnOK = new Button() { AutoSize = true, Text = LanguageString.manualBtnOKText[lang] };
            btnOK.Click += new EventHandler((s, e) => closeFrm(true));
            Button btnCancel = new Button() { AutoSize = true, Text = LanguageString.manualBtnCancelText[lang] };
            btnCancel.Click += new EventHandler((s, e) => closeFrm(false));
            side.Controls.Add(btnOK);
            side.Controls.Add(btnCancel);
            this.Controls.Add(mFCameraView);
            this.Controls.Add(side);
            mUpdateImgTimer.Tick += new EventHandler((s, e) =>
            {
                // A null frame is skipped, so the last shown image stays on screen.
                Bitmap img = Common.VisionSystem.GetOneBitMapImage(mCamIdx);
                if (img != null) mFCameraView.ShowImage(img);
            });
        }

        /// <summary>
        /// 一组步进值、旋转值和移动、旋转按钮
        /// </summary>
        private GroupBox createStepGroup(string aTitle, string aStepText, string aAngleText, out NumericUpDown aStep, out NumericUpDown aAngle)
        {
            GroupBox gb = new GroupBox() { Text = aTitle, Width = 210, Height = 120 };
            // The step is a whole number from 0 to 10000 pixels; the angle ranges from 0 to 360
            // with three decimals.
            NumericUpDown step = new NumericUpDown() { Location = new Point(80, 16), Width = 120, Maximum = 10000 };
            NumericUpDown angle = new NumericUpDown() { Location = new Point(80, 42), Width = 120, Maximum = 360, DecimalPlaces = 3 };
            gb.Controls.Add(new Label() { Text = aStepText, Location = new Point(6, 18), AutoSize = true });
            gb.Controls.Add(new Label() { Text = aAngleText, Location = new Point(6, 44), AutoSize = true });
            gb.Controls.Add(step);
            gb.Controls.Add(angle);
            string[] arrows = { "←", "→", "↑", "↓", "↺", "↻" };
            for (int i = 0; i < arrows.Length; i++)
            {
                // Copies the loop variable so each button keeps its own direction. The lambda
                // reads step.Value and angle.Value when clicked, so it always uses the current
                // values.
                int dir = i;
                Button btn = new Button() { Text = arrows[i], Location = new Point(6 + i * 33, 72), Size = new Size(31, 36) };
                btn.Click += new EventHandler((s, e) => moveMark(dir, (double)step.Value, (double)angle.Value));
                gb.Controls.Add(btn);
            }
            aStep = step;
            aAngle = angle;
            return gb;
        }

        /// <summary>
        /// 0左 1右 2上 3下 4逆时针 5顺时针
        /// </summary>
        public void moveMark(int aDir, double aStep, double aAngle)
        {
            // Up (2) decreases Y and down (3) increases it. Any direction other than 0–4 rotates
            // clockwise. The angle is not wrapped, so it can go below 0 or above 360.
            if (aDir == 0) mX -= aStep;
            else if (aDir == 1) mX += aStep;
            else if (aDir == 2) mY -= aStep;
            else if (aDir == 3) mY += aStep;
            else if (aDir == 4) mAngle -= aAngle;
            else mAngle += aAngle;
            updateMark();
        }

        /// <summary>
        /// 以当前Mark位置添加圆弧点，满三点时以三点所在圆作为Mark的圆心和半径
        /// </summary>
        private void addArcPoint()
        {
            mArcPoints.Add(new PointF((float)mX, (float)mY));
            // On the third point, the center is solved as the circumcircle of the three points.
            // Example: (0,0), (2,0), (0,2) give d = 8, center (1,1) and radius √2.
            if (mArcPoints.Count == 3)
            {
                PointF a = mArcPoints[0], b = mArcPoints[1], c = mArcPoints[2];
                double d = 2 * (a.X * (b.Y - c.Y) + b.X * (c.Y - a.Y) + c.X * (a.Y - b.Y));
                // d is zero when the points are collinear or repeated; then the center and radius
                // are kept, but the points are still discarded.
                if (Math.Abs(d) > 1e-6)
                {
                    double aa = a.X * a.X + a.Y * a.Y, bb = b.X * b.X + b.Y * b.Y, cc = c.X * c.X + c.Y * c.Y;
                    mX = (aa * (b.Y - c.Y) + bb * (c.Y - a.Y) + cc * (a.Y - b.Y)) / d;
                    mY = (aa * (c.X - b.X) + bb * (a.X - c.X) + cc * (b.X - a.X)) / d;
                    mR = Math.Sqrt((a.X - mX) * (a.X - mX) + (a.Y - mY) * (a.Y - mY));
                }
                mArcPoints.Clear();
            }
            updateMark();
        }

        private void updateMark()
        {
            // Shows how many arc points are pending out of three and the position truncated to
            // whole pixels.
            lblArcPos.Text = LanguageString.manualLblArcPosText[Common.UserConfig.languageType] + ": " + mArcPoints.Count + "/3  (" + (int)mX + ", " + (int)mY + ")";
            List<TDetectRes> marks = new List<TDetectRes>();
            TDetectRes res = new TDetectRes();
            // The cross is 80 units long and drawn at the mark angle; the circle uses mR, so a
            // radius of zero draws nothing visible.
            res.setCrossPara((float)mX, (float)mY, (float)(mAngle * Math.PI / 180), 80);
            marks.Add(res);
            res = new TDetectRes();
            res.setCirclePara((float)mX, (float)mY, (float)mR);
            marks.Add(res);
            foreach (PointF pt in mArcPoints)
            {
                res = new TDetectRes();
                res.setCrossPara(pt.X, pt.Y, 0, 16, new Pen(Color.Orange, 2));
                marks.Add(res);
            }
            // The draw list is replaced as a whole each time, then the view is repainted.
            mFCameraView.DrawDetResList = marks;
            mFCameraView.ImgInvalidate();
        }

        /// <summary>
        /// 显示手动定位界面（主界面切换时调用）
        /// </summary>
        public void showForm(int aCamIdx)
        {
            TUserConfig cfg = Common.UserConfig;
            mCamIdx = aCamIdx;
            mX = cfg.manualDetecteX;
            mY = cfg.manualDetecteY;
            mR = cfg.manualDetecteR;
            mAngle = cfg.manualDetecteAngle;
            nudRoughStep.Value = Common.CheckControlValue(cfg.manualDetecteRoughStep, nudRoughStep);
            nudRoughAngle.Value = Common.CheckControlValue(cfg.manualDetecteRoughAngle, nudRoughAngle);
            nudPreciseStep.Value = Common.CheckControlValue(cfg.manualDetectePreciseStep, nudPreciseStep);
            nudPreciseAngle.Value = Common.CheckControlValue(cfg.manualDetectePreciseAngle, nudPreciseAngle);
            // Drops arc points left over from an earlier session, so a new fit always starts from
            // zero.
            mArcPoints.Clear();
            // Stops the main screen's refresh timer for this camera so that only this view fetches
            // its frames; a null timer entry is tolerated.
            CommonFrm.FUpdateImgTimerList[mCamIdx]?.Stop();
            mUpdateImgTimer.Start();
            updateMark();
            this.Show();
            this.BringToFront();
        }

        /// <summary>
        /// 主机的鼠标定位开关（信号线程调用）
        /// </summary>
        public void OpenMouseLocate(bool isOpen)
        {
            // When the handle exists, the change is marshalled to the UI thread with BeginInvoke,
            // because the caller runs on the signal thread. Otherwise the checkbox is set
            // directly.
            if (this.IsHandleCreated)
                this.BeginInvoke(new Action(() => chkMouseLocate.Checked = isOpen));
            else
                chkMouseLocate.Checked = isOpen;
        }

        private void closeFrm(bool aRes)
        {
            TUserConfig cfg = Common.UserConfig;
            if (aRes)
            {
                // Position and radius are stored rounded in displayed-image pixels, without the
                // low-resolution scale; the angle is stored unrounded.
                cfg.manualDetecteX = (int)Math.Round(mX);
                cfg.manualDetecteY = (int)Math.Round(mY);
                cfg.manualDetecteR = (int)Math.Round(mR);
                cfg.manualDetecteAngle = mAngle;
            }
            // The step and angle values are saved on both OK and Cancel.
            cfg.manualDetecteRoughStep = (int)nudRoughStep.Value;
            cfg.manualDetecteRoughAngle = (double)nudRoughAngle.Value;
            cfg.manualDetectePreciseStep = (int)nudPreciseStep.Value;
            cfg.manualDetectePreciseAngle = (double)nudPreciseAngle.Value;
            //显示的是降低分辨率的图像时，换算到原分辨率
            int scale = cfg.cameraConfig[mCamIdx].cameraPara.needShowLowPixel ? cfg.cameraConfig[mCamIdx].cameraPara.lowPixelScale : 1;
            Common.VisionSystem.replyManualDetectRes(aRes, mX * scale, mY * scale, mAngle, mCamIdx);
            mUpdateImgTimer.Stop();
            // Unchecking also fires CheckedChanged, which closes mouse-locate mode in the view.
            chkMouseLocate.Checked = false;
            CommonFrm.FUpdateImgTimerList[mCamIdx]?.Start();
            Common.frmChange.Invoke((int)TfrmType.eMainView);
        }
    }
}
