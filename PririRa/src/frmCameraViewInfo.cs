/*
 * Hosts one CyvoZo camera view in this control, refreshes its image on a per-camera WinForms
 * timer, and draws detection results over it. SetACameraView must run first. It stores the view
 * whose CameraIdx every other member uses to index Common.UserConfig.cameraConfig and the
 * VisionSystem calls, wires the view's callbacks to the handlers here, and starts the timer. Each
 * tick pulls a bitmap, updates the frame-rate and size labels, and counts down paintTimes.
 * paintTimes, together with the public detectRes, drawResString and targetDetectRes, decides what
 * drawDetectRes overlays. Rectangles and points move between the downscaled display image and full
 * resolution by multiplying or dividing by lowPixelScale whenever needShowLowPixel is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace PririRa
{
    public partial class frmCameraViewInfo : UserControl
    {
        /// <summary>
        /// Number of new frames for which the current result overlay stays on screen. drawDetectRes
        /// draws only while it is above zero. UpdateImgTimer_Tick decrements it once per new frame
        /// that had the overlay painted, and clears the result when it reaches zero.
        /// </summary>
        public int paintTimes = 0;
        /// <summary>
        /// Set by drawDetectRes after it draws an overlay, then read and reset by the next tick. A
        /// frame that is repainted many times therefore uses up only one unit of paintTimes.
        /// </summary>
        private bool mResPainted = false;

        /// <summary>
        /// InitializeComponent must come first, because the label and button fields it creates are
        /// assigned their localized texts next. Each text is picked by indexing the LanguageString
        /// arrays with the configured languageType.
        /// </summary>
        public frmCameraViewInfo()
        {
            InitializeComponent();

            btnGetEvaRegion.Text = LanguageString.btnGetEvaRegionText[Common.UserConfig.languageType];
            btnGetDetRegion.Text = LanguageString.btnGetDetRegionText[Common.UserConfig.languageType];
            lblFrameRate.Text = LanguageString.lblFrameRateText[Common.UserConfig.languageType];
            lblImageSize.Text = LanguageString.lblImageSizeText[Common.UserConfig.languageType];
            lblDetecteRes.Text = LanguageString.lblDetecteResText[Common.UserConfig.languageType];
            lblDetecteTime.Text = LanguageString.lblDetecteTimeText[Common.UserConfig.languageType];
            // -1 matches none of the drawType branches (0 to 9) in drawDetectRes, so no shape is
            // drawn until a result sets a real type. Text strings are still drawn whenever
            // paintTimes is positive.
            detectRes.drawType = -1;
        }

        //创建相机窗口
        public void SetACameraView(CyvoZo.CameraView aCameraView)
        {
            // Every other method reads mFCameraView.CameraIdx, so the config lookups, the timer
            // tick and the click handlers all depend on this assignment having happened.
            mFCameraView = aCameraView;
            // Clearing first leaves the view panel holding only the newly given view, even when
            // this method is called again.
            CameraViewPanel.Controls.Clear();
            CameraViewPanel.Controls.Add(aCameraView);

            //update img timer
            CommonFrm.FUpdateImgTimerList[mFCameraView.CameraIdx] = new Timer(this.components);
            // The timer is created in this.components, so the Dispose override in the designer
            // part disposes it with the control. It is also stored in the shared per-camera list,
            // where setUpdateImgFrame later finds it by the same index.
            CommonFrm.FUpdateImgTimerList[mFCameraView.CameraIdx].Enabled = true;
            CommonFrm.FUpdateImgTimerList[mFCameraView.CameraIdx].Tick += new EventHandler(this.UpdateImgTimer_Tick);
            // Sets the interval from the configured display frame rate before Start, so the first
            // ticks already use that rate.
            setUpdateImgFrame();
            CommonFrm.FUpdateImgTimerList[mFCameraView.CameraIdx].Start();

            //检测模板
            aCameraView.SetModelSlotFunc(new CyvoZo.CameraView.signal_AddModel(CommonFrm.FfrmMarkDetect.doAddModel));
            //检测区
            aCameraView.SetDetRegionSlotFunc(this.addDetRegion);
            //评估区
            aCameraView.SetEvaRegionSlotFunc(this.addEvaRegion);
            //拖拽
            aCameraView.SetDragDropSlotFunc(this.setSimulateCamImg);
            //鼠标定位
            aCameraView.SetMouseLocateSlotFunc(this.mouseLocate); 
            // Fires when the view's function status command changes. updateCommond then reports to
            // VisionSystem whether any camera is in mouse-locate mode.
            aCameraView.SetStatusCmdChangedSlotFunc(this.updateCommond);
            //识别结果显示到图像上
            aCameraView.SetDrawDetectResSlotFunc(this.drawDetectRes);
            //区域功能选择按钮显隐
            isShowFuncPanel();
        }

        //刷新图像频率
        public void setUpdateImgFrame()
        {
            // The configured rate is clamped to at least 1, which keeps the division below from
            // dividing by zero. The interval is 1000 / rate, floored at 5 ms. Examples: 25 gives
            // 40 ms, 0 gives 1000 ms, and 300 gives 3, raised to 5 ms. The same clamped rate is
            // also passed to VisionSystem.setImgFps.
            mUpdateFrame = Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.showFrameRate < 1 ? 1 : Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.showFrameRate;
            Common.VisionSystem.setImgFps(mUpdateFrame, mFCameraView.CameraIdx);
            int InterVal = 1000 / mUpdateFrame;
            CommonFrm.FUpdateImgTimerList[mFCameraView.CameraIdx].Interval = InterVal < 5 ? 5 : InterVal;
        }

        
       

        //显示识别的模型名称及模型图像
        public void initShowDetModel()
        {
            // The picture box and label are added straight to this control rather than into the
            // layout panels. BringToFront puts them above the camera view, so they float over its
            // top-left corner. Every call creates a new pair and replaces the field references.
            detModelPic = new PictureBox();
            detModelName = new Label();
            this.Controls.Add(detModelName);
            this.Controls.Add(detModelPic);

            detModelPic.Location = new Point(5, 15);
            detModelPic.Size = new Size(100, 100);
            detModelPic.SizeMode = PictureBoxSizeMode.StretchImage;
            detModelPic.BackColor = Color.Transparent;
            detModelPic.BringToFront();
            
            detModelName.AutoSize = true;
            detModelName.BackColor = Color.Transparent;
            detModelName.Dock = DockStyle.Left;
            detModelName.Location = new Point(5, 0);
            detModelName.Text = LanguageString.detModelNameText[Common.UserConfig.languageType];
            detModelName.BringToFront();
        }

        /// <summary>
        /// Queued onto the UI thread with BeginInvoke, so it may be called from another thread. It
        /// returns before the controls exist.
        /// </summary>
        public void setShowDetModel() 
        {
            this.BeginInvoke(new Action(() =>
            {
                initShowDetModel();
            }));
        }

        /// <summary>
        /// Runs on the UI thread. It removes both overlay controls from this control and then
        /// disposes them.
        /// </summary>
        public void clearShowDetModel()
        {
            this.BeginInvoke(new Action(() =>
            {
                this.Controls.Remove(detModelName);
                this.Controls.Remove(detModelPic);
                detModelName.Dispose();
                detModelPic.Dispose();
            }));
        }

        //更新识别模型的名称和图像
        public void updateModelInfo(string modelName, Bitmap modelPic)
        {
            //在UI线程中执行
            this.BeginInvoke(new Action(() =>
            {
                // Skips the update when initShowDetModel has not created the controls yet.
                if (detModelPic != null && detModelName != null)
                {
                    detModelPic.Image = modelPic;
                    detModelName.Text = modelName;
                }
                
            }));
        }

        /// <summary>
        /// Row 2 of CameraViewInfoPanel holds InfoPanel, the four status labels. Setting it to an
        /// absolute height of 0 collapses it, and the camera view's percent row takes the space.
        /// </summary>
        public void HideCameraInfoFrm()
        {
            CameraViewInfoPanel.RowStyles[2].SizeType = SizeType.Absolute;
            CameraViewInfoPanel.RowStyles[2].Height = 0;
        }

        public void ShowCameraInfoFrm()
        {
            // Only the height is restored. The row is already absolute, both from the designer and
            // from HideCameraInfoFrm.
            CameraViewInfoPanel.RowStyles[2].Height = 35;
        }

        //异步设置检测时间
        public void SetlblDetecteTime(string aDetTime = "")
        {
            //在UI线程中执行
            this.BeginInvoke(new Action(() => {
                // Runs through BeginInvoke so worker threads can call it. The text is the
                // localized prefix followed by the given value, and an empty value leaves just the
                // prefix.
                lblDetecteTime.Text = LanguageString.lblDetecteTimeText[Common.UserConfig.languageType] + aDetTime;
            }));
        }

        //异步设置识别结果
        public void SetlblDetecteRes(string aDetRes = "")
        {
            //在UI线程中执行
            this.BeginInvoke(new Action(() => {
                lblDetecteRes.Text = LanguageString.lblDetecteResText[Common.UserConfig.languageType] + aDetRes;
            }));
        }

        //设置帧率
        private void SetlblFrameRate(string aFrameRate = "")
        {
            // Private and not marshalled, because its only caller is reached from the timer tick,
            // which runs on the UI thread.
            lblFrameRate.Text = LanguageString.lblFrameRateText[Common.UserConfig.languageType] +aFrameRate;
        }

        //设置图像尺寸
        private void SetlblImageSize(Size aSize)
        {
            // Everything here runs only when the bitmap size differs from the last one seen. The
            // pixel-count check and the reopening of the ROI overlays therefore happen once per
            // size change, not on every tick.
            if (aSize != mImgSize)
            {
                int lowPixelScale = 1;
                if (Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.needShowLowPixel)
                {
                    lowPixelScale = Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale;
                }

                // Rebuilds the full-resolution pixel count by scaling each side back up when
                // low-pixel display is already on. Example: a 2500×2000 display image at scale 2
                // gives 5000×4000 = 20,000,000.
                int imgPixel = aSize.Height * lowPixelScale * (aSize.Width * lowPixelScale);

                //大于1200万
                if (imgPixel > 12000000)
                {
                    // Above 12,000,000 pixels the shared config switches to low-pixel display. The
                    // scale is forced to 2 when the local scale is 1, meaning the flag was off or
                    // the stored scale was 1. The resulting scale is then sent to VisionSystem.
                    // Example: 4000×3000 = 12,000,000 is not above the limit and leaves the config
                    // unchanged.
                    Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.needShowLowPixel = true;

                    if (lowPixelScale == 1)
                    {
                        Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale = 2;
                    }

                    Common.VisionSystem.setLowPixelScale(Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale, mFCameraView.CameraIdx, true);
                }

                // Shows the size of the bitmap actually received, which is the downscaled size
                // when low-pixel display is on.
                String Size = aSize.Width.ToString() + "*" + aSize.Height.ToString();
                lblImageSize.Text = LanguageString.lblImageSizeText[Common.UserConfig.languageType] + Size;
                mImgSize = aSize;

                if (Common.UserConfig.showDetecteROI)
                {
                    // Configured ROIs are kept in full-resolution image coordinates. They are
                    // divided by the scale to fit the display image and then mapped into view
                    // coordinates by img2ScenePose. Integer division truncates: X = 1001 at scale
                    // 2 becomes 500.
                    Rectangle DetRect = (Rectangle)Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].ImgDetectROI.toRectangle();
                    if (Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.needShowLowPixel)
                    {
                        DetRect.X /= Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale;
                        DetRect.Y /= Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale;
                        DetRect.Width /= Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale;
                        DetRect.Height /= Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale;
                    }
                    mFCameraView.OpenDetectRegion(mFCameraView.img2ScenePose(DetRect));
                    // Making the button visible raises its VisibleChanged event, which recomputes
                    // the function-row height.
                    ShowDetRegionFrm();
                }
                if (Common.UserConfig.showEvaROI)
                {
                    Rectangle EvaRect = (Rectangle)Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].ImgEvaRect.toRectangle();
                    if (Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.needShowLowPixel)
                    {
                        EvaRect.X /= Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale;
                        EvaRect.Y /= Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale;
                        EvaRect.Width /= Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale;
                        EvaRect.Height /= Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale;
                    }
                    mFCameraView.OpenEvaluateRegion(mFCameraView.img2ScenePose(EvaRect));
                    ShowEvaRegionFrm();
                }
            }
        }

        /// <summary>
        /// These four methods only toggle button visibility. Each change reaches isShowFuncPanel
        /// through the VisibleChanged handlers wired in the designer.
        /// </summary>
        public void HideDetRegionFrm()
        {
            btnGetDetRegion.Visible = false;
        }

        public void ShowDetRegionFrm()
        {
            btnGetDetRegion.Visible = true;
        }

        public void HideEvaRegionFrm()
        {
            btnGetEvaRegion.Visible = false;
        }

        public void ShowEvaRegionFrm()
        {
            btnGetEvaRegion.Visible = true;
        }

        private void btnGetDetRegionVisibleChange(object sender, EventArgs e)
        {
            isShowFuncPanel();
        }

        private void btnGetEvaRegionVisibleChange(object sender, EventArgs e)
        {
            isShowFuncPanel();
        }

        /// <summary>
        /// Row 1 of CameraViewInfoPanel holds FuncPanel with the two region buttons. It is 28 px
        /// when either ROI display flag is set and 0 otherwise. The height follows those config
        /// flags, not the buttons' own visibility.
        /// </summary>
        private void isShowFuncPanel()
        {
            if (Common.UserConfig.showDetecteROI || Common.UserConfig.showEvaROI)
            {
                CameraViewInfoPanel.RowStyles[1].SizeType = SizeType.Absolute;
                CameraViewInfoPanel.RowStyles[1].Height = 28;
            }
            else
            {
                CameraViewInfoPanel.RowStyles[1].SizeType = SizeType.Absolute;
                CameraViewInfoPanel.RowStyles[1].Height = 0;
            }
        }

        private void btnGetDetRegion_Click(object sender, EventArgs e)
        {
            // Guards against a click arriving before SetACameraView has supplied a view.
            if (mFCameraView == null) return;
            mFCameraView.GetDetectRegion();
        }

        private void btnGetEvaRegion_Click(object sender, EventArgs e)
        {
            if (mFCameraView == null) return;

            mFCameraView.GetEvaluateRegion();
        }

       

        /// <summary>
        /// Drag-drop callback. It acts only when the configured camera type maps to
        /// DEV_Simulate_Multi. The dropped file is re-saved as a BMP in the simulation folder under
        /// a name tied to this camera, and then VisionSystem is asked to reconnect this camera
        /// index.
        /// </summary>
        private void setSimulateCamImg(string aFileName)
        {
            if (camIdxConvert.UIIdxToCamType(Common.UserConfig.cameraType) == TCamType.DEV_Simulate_Multi)
            {
                Bitmap img = (Bitmap)Bitmap.FromFile(aFileName);

                String simulatePath = Common.GAppCommonPath + "EVVIZA\\PririRa";
                if (!System.IO.Directory.Exists(simulatePath)) System.IO.Directory.CreateDirectory(simulatePath);

                // The name number is the camera's sort index plus one, and "d1" only sets a
                // minimum of one digit. Sort index 0 gives test1.bmp, and sort index 10 gives
                // test11.bmp.
                int idx = Common.UserConfig.CameraSortIdx[mFCameraView.CameraIdx] + 1;
                string sName = idx.ToString("d1");
                
                // Saved through a stream: libgdiplus writes a file name itself, without Mono's path mapping.
                using (System.IO.FileStream aFile = System.IO.File.Create(simulatePath + "\\test" + sName + ".bmp"))
                    img.Save(aFile, System.Drawing.Imaging.ImageFormat.Bmp);
                Common.VisionSystem.reConnectCamra(mFCameraView.CameraIdx);
            }
        }

        /// <summary>
        /// Runs only when Common.IsOpenedByProcess is set. It scans every current camera's status,
        /// not just the one that raised the event, and replies 1 at the first camera found in
        /// mouse-locate mode, or 0 if none is.
        /// </summary>
        private void updateCommond(CyvoZo.CameraView.TFuncStatusCommand aCommand)
        {
            if (Common.IsOpenedByProcess)
            {
                for (int i = 0; i < Common.UserConfig.currentCameraNum; i++)
                {
                    CyvoZo.CameraView.TFuncStatusCommand cameraStatus = CommonFrm.FfrmCameraView.FCameraViewList[i].CurStatusCommand;
                    if (cameraStatus == CyvoZo.CameraView.TFuncStatusCommand.cmd_MouseLocate)
                    {
                        //1-当前有相机处于鼠标定位功能，0-取消鼠标定位功能
                        Common.VisionSystem.replyMouseLocateStatus(1);
                        CyvoZo.bcs.outputDebugString("当前有相机处于鼠标定位");
                        return;
                    }
                }
                CyvoZo.bcs.outputDebugString("当前没有相机处于鼠标定位");
                Common.VisionSystem.replyMouseLocateStatus(0);
            }
        }

        /// <summary>
        /// Multiplies the clicked point by lowPixelScale when low-pixel display is on, then
        /// truncates it to int. Example: (100.6, 50.2) at scale 2 becomes (201.2, 100.4) and is
        /// sent as (201, 100). Nothing is sent when pixelLength is 0.
        /// </summary>
        private void mouseLocate(System.Drawing.PointF aPoint)
        {
            if (Common.IsOpenedByProcess)
            {
                //aPoint - 原分辨率下的图像坐标
                if (Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.needShowLowPixel)
                {
                    int lowPixelScale = Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale;

                    aPoint.X = aPoint.X*lowPixelScale;
                    aPoint.Y = aPoint.Y*lowPixelScale;
                }

                if (Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.pixelLength != 0)
                {
                    //这里要传出去使用图像系统坐标系，不是界面坐标系
                    Common.VisionSystem.replyMouseLocateCoordinate(mFCameraView.CameraIdx, (int)aPoint.X, (int)aPoint.Y);
                }
            }
        }

        //添加评价区域(UI-增加共享)
        private void addEvaRegion(System.Drawing.Rectangle aRect)
        {
            // The rectangle arrives in display-image coordinates. Multiplying by the scale undoes
            // the division in SetlblImageSize, but a truncated remainder is lost: 1001 shown as
            // 500 comes back as 1000. The full-resolution rectangle is stored in the shared config
            // and then handed to VisionSystem.
            if (Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.needShowLowPixel)
            {
                aRect.X *= Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale;
                aRect.Y *= Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale;
                aRect.Width *= Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale;
                aRect.Height *= Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale;
            }
            Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].ImgEvaRect.fromRectangle(aRect);
            Common.VisionSystem.setEvaluateRect(Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].ImgEvaRect, mFCameraView.CameraIdx);
        }
        //添加检测区域(UI-增加共享)
        private void addDetRegion(System.Drawing.Rectangle aRect)
        {
            // Same conversion as addEvaRegion, applied to the detection ROI. The result goes to
            // ImgDetectROI and VisionSystem.setDetectRect.
            if (Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.needShowLowPixel)
            {
                aRect.X *= Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale;
                aRect.Y *= Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale;
                aRect.Width *= Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale;
                aRect.Height *= Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale;
            }
            Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].ImgDetectROI.fromRectangle(aRect);
            Common.VisionSystem.setDetectRect(Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].ImgDetectROI, mFCameraView.CameraIdx);
        }

        //计算帧率
        private void calculateAverageFrame(int frame)
        {
            // Negative rates are logged and dropped. The list collects ten samples. The call that
            // finds ten samples already stored shows their mean and clears the list, without
            // storing its own sample.
            if (frame < 0)
            {
                CyvoZo.bcs.outputDebugString("calculateAverageFrame传入" + frame.ToString());
                return;
            }

            if (frameList.Count < 10)
                frameList.Add(frame);
            else
            {
                // Integer mean of the ten samples. Example: samples summing to 245 show 24.
                int sum = frameList.Sum() / 10;
                this.SetlblFrameRate(sum.ToString());
                frameList.Clear();
            }
        }

        //刷新图像显示
		private void UpdateImgTimer_Tick(object sender, EventArgs e)
        {
            // When VisionSystem reports image acquisition off, one frame is shown and
            // tipImgShowflag stops further refreshes. When acquisition is on, the flag is reset,
            // so the next switch to off shows one frame again.
            if (!Common.VisionSystem.getGetImgEnable(mFCameraView.CameraIdx)) //在获图线程中会进行刷图
            {
                if (!tipImgShowflag)
                {
                    mFCameraView.ShowImage(Common.VisionSystem.GetOneBitMapImage(mFCameraView.CameraIdx));
                    tipImgShowflag = true;
                }
            }
            else
            {
                tipImgShowflag = false;
                Bitmap bitmap = Common.VisionSystem.GetOneBitMapImage(mFCameraView.CameraIdx);
                if (bitmap == null)
                {
                    // A missing frame returns early, so the paintTimes countdown and the labels
                    // wait for a real frame.
                    return;
                }            
                // The && short-circuits, so paintTimes is decremented only if the overlay was
                // painted since the last frame. Example: paintTimes 3 reaches 2, 1, then 0 on the
                // third painted frame. At 0 the strings are cleared and drawType is reset to -1.
                if (mResPainted && --paintTimes == 0)
                {
                    drawResString.Clear();
                    detectRes.drawType = -1;
                }
                mResPainted = false;
                // The actual fps comes from VisionSystem, not from this timer, and is fed into the
                // ten-sample average.
                mShowFrame = Common.VisionSystem.getActualImgFps(mFCameraView.CameraIdx);
                calculateAverageFrame(mShowFrame);
                mFCameraView.ShowImage(bitmap);
                // Runs after ShowImage, because a size change reopens the ROI overlays on the
                // view.
                SetlblImageSize(bitmap.Size);
                if (Common.UserConfig.showEvaROI) mFCameraView.SetEvaluateRegionScore(Common.VisionSystem.GetImageEvaScore(mFCameraView.CameraIdx));
            }
        }

        //得到指定长度角度的线
        private CyvoZo.TLine drawRotateLine(CyvoZo.TDetectRes detectRes, System.Drawing.PointF tmpCross,int len, double angle)
        {
            // Builds a line centred on tmpCross, in view coordinates, at angle detectRes.angle +
            // angle radians. len / 2 is integer division, so len 21 gives half-lengths of 10.
            // Callers pass 0 and then 1.57075, about a quarter turn, so the two lines form a
            // rotated cross.
            CyvoZo.TLine line = new CyvoZo.TLine();
            line.startPt.X = (float)(tmpCross.X + len / 2 * Math.Cos(detectRes.angle + angle));
            line.startPt.Y = (float)(tmpCross.Y + len / 2 * Math.Sin(detectRes.angle + angle));
            line.endPt.X = (float)(tmpCross.X - len / 2 * Math.Cos(detectRes.angle + angle));
            line.endPt.Y = (float)(tmpCross.Y - len / 2 * Math.Sin(detectRes.angle + angle));
            return line;
        }

        
        //识别结果显示到图像上
        private void drawDetectRes(PaintEventArgs e)
        {
            try
            {
                // All drawing runs while the mutex is held. Both the normal path and the catch
                // release it, so it is released exactly once per call.
                mutex.WaitOne();
                if (paintTimes > 0)
                {
                    int i = 0;
                    // Each string is right-aligned 10 px from the clip rectangle's right edge.
                    // Strings stack downward with a 5 px gap: heights of 20 put them at y = 0, 25,
                    // 50.
                    int width = e.ClipRectangle.Width;
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Far;
                    if (drawResString.Count == 1)
                    {
                        Font tFont = new Font(this.Font.Name, (float)drawResString[0].textSize);
                        SizeF tSizeF = e.Graphics.MeasureString(drawResString[0].textStr, tFont);
                        var x = width - tSizeF.Width - 10; var y = 0;
                        RectangleF tR = new RectangleF(x, y, tSizeF.Width, tSizeF.Height);
                        e.Graphics.DrawString(drawResString[0].textStr, tFont, drawResString[0].textColor, tR, sf);
                    }
                    else
                    {
                        for (int dex = 0; dex < drawResString.Count; dex++)
                        {
                            Font tFont = new Font(this.Font.Name, (float)drawResString[dex].textSize);
                            SizeF tSizeF = e.Graphics.MeasureString(drawResString[dex].textStr, tFont);
                            var x = width - tSizeF.Width - 10;
                            var y = (tSizeF.Height + 5) * i;
                            i++;
                            RectangleF tR = new RectangleF(x, y, tSizeF.Width, tSizeF.Height);
                            e.Graphics.DrawString(drawResString[dex].textStr, tFont, drawResString[dex].textColor, tR, sf);
                        }
                    }
                    //十字叉丝
                    if (detectRes.drawType == 0)
                    {
                        // drawType 0 draws a cross rotated by detectRes.angle at the result point.
                        // drawSize is its full arm length in view pixels.
                        int len = detectRes.drawSize;
                        PointF tmpCross = mFCameraView.img2ScenePose(new PointF(detectRes.x, detectRes.y));
                        CyvoZo.TLine line1 = new CyvoZo.TLine();
                        CyvoZo.TLine line2 = new CyvoZo.TLine();
                        line1 = drawRotateLine(detectRes, tmpCross, len, 0);
                        line2 = drawRotateLine(detectRes, tmpCross, len, 1.57075);
                        e.Graphics.DrawLine(detectRes.textColor, line1.startPt.X, line1.startPt.Y, line1.endPt.X, line1.endPt.Y);
                        e.Graphics.DrawLine(detectRes.textColor, line2.startPt.X, line2.startPt.Y, line2.endPt.X, line2.endPt.Y);
                    }

                    //圆圈
                    if (detectRes.drawType == 1)
                    {
                        // drawType 1 draws a circle of radius r around the result point. The
                        // bounding square is built in image coordinates and then mapped, so the
                        // radius scales with the view zoom.
                        float r = detectRes.r;
                        RectangleF rt = new RectangleF((float)detectRes.x - r, (float)detectRes.y - r, r * 2, r * 2);
                        e.Graphics.DrawEllipse(detectRes.textColor, mFCameraView.img2ScenePose(rt));
                    }

                    //十字叉丝加圆
                    if (detectRes.drawType == 2)
                    {
                        // drawType 2 draws an axis-aligned cross whose arms extend drawSize view
                        // pixels on each side, plus a circle of radius drawSize built in image
                        // coordinates.
                        PointF tmpCross = mFCameraView.img2ScenePose(new PointF(detectRes.x, detectRes.y));
                        int len = detectRes.drawSize;
                        e.Graphics.DrawLine(detectRes.textColor, tmpCross.X - len, tmpCross.Y, tmpCross.X + len, tmpCross.Y);
                        e.Graphics.DrawLine(detectRes.textColor, tmpCross.X, tmpCross.Y - len, tmpCross.X, tmpCross.Y + len);
                        float r = detectRes.r;
                        RectangleF rt = new RectangleF((float)detectRes.x - len, (float)detectRes.y - len, (float)len * 2, (float)len * 2);
                        e.Graphics.DrawEllipse(detectRes.textColor, mFCameraView.img2ScenePose(rt));
                    }

                    //线
                    if (detectRes.drawType == 3)
                    {
                        // drawType 3 draws a line only when exactly two points are present.
                        if (detectRes.pointsList.Count == 2)
                        {
                            PointF tmpCross1 = mFCameraView.img2ScenePose(new PointF(detectRes.pointsList[0].X, detectRes.pointsList[0].Y));
                            PointF tmpCross2 = mFCameraView.img2ScenePose(new PointF(detectRes.pointsList[1].X, detectRes.pointsList[1].Y));
                            e.Graphics.DrawLine(detectRes.textColor, tmpCross1.X, tmpCross1.Y, tmpCross2.X, tmpCross2.Y);
                        }
                    }

                    //多个目标中心十字
                    if (detectRes.drawType == 4)
                    {
                        // drawType 4 takes its points from the detection system's latest
                        // extraction, which are divided by lowPixelScale to reach display
                        // coordinates. The loop steps by two, so only the even-indexed points get
                        // a cross. Example: (800, 600) at scale 2 maps from (400, 300).
                        int lowPixelScale = 1;
                        if (Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.needShowLowPixel)
                        {
                            lowPixelScale = Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale;
                        }

                        List<PointF> pt = Common.DetectSystem.getLastestDetectExtractPointsRes(mFCameraView.CameraIdx);
                        for (int dex = 0; dex < pt.Count; dex+=2)
                        {
                            int len = detectRes.drawSize;
                            PointF point = pt[dex];
                            point.X /= lowPixelScale;
                            point.Y /= lowPixelScale;
                            PointF tmpCross = mFCameraView.img2ScenePose(point);
                            e.Graphics.DrawLine(detectRes.textColor, tmpCross.X - len, tmpCross.Y, tmpCross.X + len, tmpCross.Y);
                            e.Graphics.DrawLine(detectRes.textColor, tmpCross.X, tmpCross.Y - len, tmpCross.X, tmpCross.Y + len);
                        }
                    }

                    //多个目标外接矩形
                    if (detectRes.drawType == 5)
                    {
                        // drawType 5 draws each detected circle from its bounding square (x - r, y
                        // - r, 2r, 2r). The square is divided by lowPixelScale before mapping to
                        // the view.
                        int lowPixelScale = 1;
                        if (Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.needShowLowPixel)
                        {
                            lowPixelScale = Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale;
                        }

                        List<TCircleParaCSharp> pt = Common.DetectSystem.getLastestCirclesDetectRes(mFCameraView.CameraIdx);
                        for (int dex = 0; dex < pt.Count; dex++)
                        {
                            RectangleF rt = new RectangleF((float)(pt[dex].x - pt[dex].r), (float)(pt[dex].y - pt[dex].r), (float)pt[dex].r * 2, (float)pt[dex].r * 2);
                            rt.X /= lowPixelScale;
                            rt.Y /= lowPixelScale;
                            rt.Width /= lowPixelScale;
                            rt.Height /= lowPixelScale;
                            e.Graphics.DrawEllipse(detectRes.textColor, mFCameraView.img2ScenePose(rt));
                        }
                    }

                    //十字叉丝加矩形，加线段，加圆
                    if (detectRes.drawType == 6)
                    {
                        // drawType 6 draws a rotated cross 20 px shorter than drawSize, plus a
                        // closed quadrilateral through the first four points in the order
                        // 1-2-3-4-1.
                        PointF tmpCross = mFCameraView.img2ScenePose(new PointF(detectRes.x, detectRes.y));
                        int len = detectRes.drawSize-20;
                        CyvoZo.TLine line1 = new CyvoZo.TLine();
                        CyvoZo.TLine line2 = new CyvoZo.TLine();
                        line1 = drawRotateLine(detectRes, tmpCross, len, 0);
                        line2 = drawRotateLine(detectRes, tmpCross, len, 1.57075);
                        e.Graphics.DrawLine(detectRes.textColor, line1.startPt.X, line1.startPt.Y, line1.endPt.X, line1.endPt.Y);
                        e.Graphics.DrawLine(detectRes.textColor, line2.startPt.X, line2.startPt.Y, line2.endPt.X, line2.endPt.Y);

                        if (detectRes.pointsList.Count() != 0)
                        {
                            var pts = detectRes.pointsList;                          
                            PointF tmpCross1 = mFCameraView.img2ScenePose(new PointF(pts[0].X, pts[0].Y));
                            PointF tmpCross2 = mFCameraView.img2ScenePose(new PointF(pts[1].X, pts[1].Y));
                            PointF tmpCross3 = mFCameraView.img2ScenePose(new PointF(pts[2].X, pts[2].Y));
                            PointF tmpCross4 = mFCameraView.img2ScenePose(new PointF(pts[3].X, pts[3].Y));
                            e.Graphics.DrawLine(detectRes.textColor, tmpCross1.X, tmpCross1.Y, tmpCross2.X, tmpCross2.Y);
                            e.Graphics.DrawLine(detectRes.textColor, tmpCross2.X, tmpCross2.Y, tmpCross3.X, tmpCross3.Y);
                            e.Graphics.DrawLine(detectRes.textColor, tmpCross3.X, tmpCross3.Y, tmpCross4.X, tmpCross4.Y);
                            e.Graphics.DrawLine(detectRes.textColor, tmpCross4.X, tmpCross4.Y, tmpCross1.X, tmpCross1.Y);
                        }
                    }
                    //多个十字叉丝，加中心十字
                    if (detectRes.drawType == 7)
                    {
                        // drawType 7 draws an axis-aligned cross at every point after dividing it
                        // by lowPixelScale. It then adds a rotated cross at the result point, 20
                        // px shorter than drawSize.
                        int lowPixelScale = 1;
                        if (Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.needShowLowPixel)
                        {
                            lowPixelScale = Common.UserConfig.cameraConfig[mFCameraView.CameraIdx].cameraPara.lowPixelScale;
                        }

                        List<PointF> pt = detectRes.pointsList;
                        for (int dex = 0; dex < pt.Count; dex ++)
                        {
                            int len = detectRes.drawSize;
                            PointF point = pt[dex];
                            point.X /= lowPixelScale;
                            point.Y /= lowPixelScale;
                            PointF tmpCross = mFCameraView.img2ScenePose(point);
                            e.Graphics.DrawLine(detectRes.textColor, tmpCross.X - len, tmpCross.Y, tmpCross.X + len, tmpCross.Y);
                            e.Graphics.DrawLine(detectRes.textColor, tmpCross.X, tmpCross.Y - len, tmpCross.X, tmpCross.Y + len);
                        }
                        PointF tmpCross1 = mFCameraView.img2ScenePose(new PointF(detectRes.x, detectRes.y));
                        int len1 = detectRes.drawSize - 20;
                        CyvoZo.TLine line1 = new CyvoZo.TLine();
                        CyvoZo.TLine line2 = new CyvoZo.TLine();
                        line1 = drawRotateLine(detectRes, tmpCross1, len1, 0);
                        line2 = drawRotateLine(detectRes, tmpCross1, len1, 1.57075);
                        e.Graphics.DrawLine(detectRes.textColor, line1.startPt.X, line1.startPt.Y, line1.endPt.X, line1.endPt.Y);
                        e.Graphics.DrawLine(detectRes.textColor, line2.startPt.X, line2.startPt.Y, line2.endPt.X, line2.endPt.Y);
                    }

                    //目标检测结果绘制
                    if (detectRes.drawType == 8)
                    {
                        // 创建画笔
                        Pen contourPen = new Pen(Color.Red, 2);
                        // drawType 8 hands blob results to drawBlobDetectionResults, with red for
                        // contours and green for work-cell outlines.
                        Pen cellPen = new Pen(Color.Green, 2);

                        // 实现绘制逻辑
                        drawBlobDetectionResults(e.Graphics, targetDetectRes, contourPen, cellPen);
                    }

                    //路径规划边缘检测背景线
                    if (detectRes.drawType == 9)
                    {
                        // drawType 9 needs exactly three points. It draws a line from point 1 to
                        // point 2, a circled cross of radius 5 view pixels at point 0 in the
                        // result colour, and blue circled crosses at points 1 and 2.
                        if (detectRes.pointsList.Count == 3)
                        {
                            PointF tmpCross0 = mFCameraView.img2ScenePose(new PointF(detectRes.pointsList[1].X, detectRes.pointsList[1].Y));
                            PointF tmpCross1 = mFCameraView.img2ScenePose(new PointF(detectRes.pointsList[2].X, detectRes.pointsList[2].Y));
                            e.Graphics.DrawLine(detectRes.textColor, tmpCross0.X, tmpCross0.Y, tmpCross1.X, tmpCross1.Y);
                            // 绘制第一个点（小红圆加十字形标志）
                            PointF tmpCross2 = mFCameraView.img2ScenePose(new PointF(detectRes.pointsList[0].X, detectRes.pointsList[0].Y));
                            PointF tmpCross2_1 = new PointF(tmpCross2.X, tmpCross2.Y - 5);
                            PointF tmpCross2_2 = new PointF(tmpCross2.X, tmpCross2.Y + 5);
                            PointF tmpCross2_3 = new PointF(tmpCross2.X - 5, tmpCross2.Y);
                            PointF tmpCross2_4 = new PointF(tmpCross2.X + 5, tmpCross2.Y);
                            //“十”字标志
                            e.Graphics.DrawArc(detectRes.textColor, tmpCross2.X - 5, tmpCross2.Y - 5, 10, 10, 0, 360);
                            e.Graphics.DrawLine(detectRes.textColor, tmpCross2_1.X, tmpCross2_1.Y, tmpCross2_2.X, tmpCross2_2.Y);
                            e.Graphics.DrawLine(detectRes.textColor, tmpCross2_3.X, tmpCross2_3.Y, tmpCross2_4.X, tmpCross2_4.Y);

                            // 绘制第二个点（小蓝圆加十字形标志）
                            Pen bluePen = new Pen(Color.Blue, 2);
                            PointF bluePoint0 = tmpCross0;
                            PointF bluePoint0_1 = new PointF(bluePoint0.X, bluePoint0.Y - 5);
                            PointF bluePoint0_2 = new PointF(bluePoint0.X, bluePoint0.Y + 5);
                            PointF bluePoint0_3 = new PointF(bluePoint0.X - 5, bluePoint0.Y);
                            PointF bluePoint0_4 = new PointF(bluePoint0.X + 5, bluePoint0.Y);
                            e.Graphics.DrawArc(bluePen, bluePoint0.X - 5, bluePoint0.Y - 5, 10, 10, 0, 360);
                            e.Graphics.DrawLine(bluePen, bluePoint0_1.X, bluePoint0_1.Y, bluePoint0_2.X, bluePoint0_2.Y);
                            e.Graphics.DrawLine(bluePen, bluePoint0_3.X, bluePoint0_3.Y, bluePoint0_4.X, bluePoint0_4.Y);

                            // 绘制第三个点（小蓝圆加十字形标志）
                            PointF bluePoint1 = tmpCross1;
                            PointF bluePoint1_1 = new PointF(bluePoint1.X, bluePoint1.Y - 5);
                            PointF bluePoint1_2 = new PointF(bluePoint1.X, bluePoint1.Y + 5);
                            PointF bluePoint1_3 = new PointF(bluePoint1.X - 5, bluePoint1.Y);
                            PointF bluePoint1_4 = new PointF(bluePoint1.X + 5, bluePoint1.Y);
                            e.Graphics.DrawArc(bluePen, bluePoint1.X - 5, bluePoint1.Y - 5, 10, 10, 0, 360);
                            e.Graphics.DrawLine(bluePen, bluePoint1_1.X, bluePoint1_1.Y, bluePoint1_2.X, bluePoint1_2.Y);
                            e.Graphics.DrawLine(bluePen, bluePoint1_3.X, bluePoint1_3.Y, bluePoint1_4.X, bluePoint1_4.Y);
                        }

                    }

                    // 一帧会经多层透明图框重绘多次，结果的显示次数在新帧到来时计（UpdateImgTimer_Tick）
                    mResPainted = true;
                }
                // The mutex is released here on the normal path; an exception inside the drawing
                // skips this line and the catch releases it instead.
                mutex.ReleaseMutex();
            }
            catch (Exception exception)
            {
                // Any drawing exception is logged instead of being thrown out of the paint
                // callback.
                CyvoZo.bcs.outputDebugString("catch drawDetectRes exception-" + exception.Message);
                mutex.ReleaseMutex();
            }
        }

        public void drawBlobDetectionResults(System.Drawing.Graphics g, TTargetDetectResCSharp detectRes, Pen contourPen, Pen cellPen)
        {
            // Only eBlob results are drawn; every other detection type returns without drawing.
            if (detectRes.mDetType != TDetectTypeCSharp.eBlob) return;
            // 绘制轮廓（blobPoints）
            if (detectRes.mTargetDetectRes.mBlobPoints != null)
            {
                // mBlobPoints is a list of contour sets. Each contour with at least two points is
                // mapped point by point into view coordinates, rounded to whole pixels and drawn
                // as a closed polygon.
                foreach (var setList in detectRes.mTargetDetectRes.mBlobPoints)
                {
                    foreach (var contour in setList)
                    {
                        // 确保轮廓至少有两个点才绘制
                        if (contour.Length < 2) continue;

                        // 逐点进行坐标转换（适配缩放显示）
                        var points = new Point[contour.Length];
                        for (int i = 0; i < contour.Length; i++)
                        {
                            var converted = mFCameraView.img2ScenePose(
                                new PointF(contour[i].X, contour[i].Y));
                            points[i] = new Point(
                                (int)Math.Round(converted.X),
                                (int)Math.Round(converted.Y)
                            );
                        }

                        // 绘制轮廓（闭合多边形，自动连接首尾点）
                        g.DrawPolygon(contourPen, points);
                    }
                }
            }

            // 绘制四个工位区域（cellsPoints）
            if (detectRes.mTargetDetectRes.mCellsPoints != null)
            {
                // With exactly five cell quads, only the first four are read. The left quad takes
                // its top corners from cell 0 and its bottom corners from cell 2. The right quad
                // takes corners 0 and 3 from cell 3 and corners 1 and 2 from cell 1.
                if (detectRes.mTargetDetectRes.mCellsPoints.Count == 5)
                {

                
                    Point[] t1 = detectRes.mTargetDetectRes.mCellsPoints[0];
                    Point[] t2 = detectRes.mTargetDetectRes.mCellsPoints[1];
                    Point[] t3 = detectRes.mTargetDetectRes.mCellsPoints[2];
                    Point[] t4 = detectRes.mTargetDetectRes.mCellsPoints[3];

                    // 构建左右面四边形（各4个点）
                    Point[] leftQuad = new Point[4];
                    leftQuad[0] = t1[0];    // 上左角
                    leftQuad[1] = t1[1];    // 上右角
                    leftQuad[2] = t3[2];    // 下右角
                    leftQuad[3] = t3[3];    // 下左角

                    Point[] rightQuad = new Point[4];
                    rightQuad[0] = t4[0];   // 上左角
                    rightQuad[1] = t2[1];   // 上右角
                    rightQuad[2] = t2[2];   // 下右角
                    rightQuad[3] = t4[3];   // 下左角

                    // 转换并绘制左面四边形
                    Point[] leftQuadTransformed = new Point[4];
                    Point[] rightQuadTransformed = new Point[4];
                    for (int i = 0; i < 4; i++)
                    {
                        var converted = mFCameraView.img2ScenePose(new PointF(leftQuad[i].X, leftQuad[i].Y));
                        leftQuadTransformed[i] = new Point((int)Math.Round(converted.X), (int)Math.Round(converted.Y));

                        converted = mFCameraView.img2ScenePose(new PointF(rightQuad[i].X, rightQuad[i].Y));
                        rightQuadTransformed[i] = new Point((int)Math.Round(converted.X), (int)Math.Round(converted.Y));
                    }
                    g.DrawPolygon(cellPen, leftQuadTransformed);
                    g.DrawPolygon(cellPen, rightQuadTransformed);
                }
                else if(detectRes.mTargetDetectRes.mCellsPoints.Count > 0)
                {
                    // Otherwise the cells are laid out as a grid with columns = floor(sqrt(n)) and
                    // rows = n / columns. n is at least 1, so columns is never 0. Examples: n = 6
                    // gives 2 columns and 3 rows, and n = 7 also gives 2×3, so the seventh cell is
                    // not placed.
                    int n = detectRes.mTargetDetectRes.mCellsPoints.Count;  // 总四边形数量
                    int rows = 0;      // bu里面的行数
                    int columns = 0;   // bu里面的列数

                    // 自动计算最接近平方根的行列数
                    columns = (int)Math.Sqrt(n);
                    rows = n / columns;

                    

                    // 二维数组存储四边形
                    Point[,][] quadMatrix = new Point[rows, columns][];
                    for (int i = 0; i < rows; i++)
                    {
                        for (int j = 0; j < columns; j++)
                        {
                            int index = i * columns + j;
                            if (index < n)
                            {
                                quadMatrix[i, j] = detectRes.mTargetDetectRes.mCellsPoints[index];
                            }
                        }
                    }

                    // 绘制横线（垂直对齐不同行的顶部和底部）
                    for (int row = 0; row <= rows; row++)
                    {
                        // Each row draws a line from corner 1 of its first cell to corner 2 of its
                        // last cell. One more line joins corner 0 of the last row's first cell to
                        // corner 3 of its last cell, giving rows + 1 lines. Example: a 2×2 grid
                        // draws 3 horizontal lines.
                        if (row < rows)
                        {
                            // 横线A：第row行顶部（第row列的索引1）到第(rows-1)行底部（第columns-1列的索引2）
                            PointF ptA = mFCameraView.img2ScenePose(
                                new PointF(quadMatrix[row, 0][1].X, quadMatrix[row, 0][1].Y));
                            PointF ptB = mFCameraView.img2ScenePose(
                                new PointF(quadMatrix[row, columns - 1][2].X, quadMatrix[row, columns - 1][2].Y));
                            g.DrawLine(cellPen,
                                new Point((int)Math.Round(ptA.X), (int)Math.Round(ptA.Y)),
                                new Point((int)Math.Round(ptB.X), (int)Math.Round(ptB.Y)));
                        }
                        else if (row == rows)
                        {
                            // 底部横线：基于前一行的底部顶点
                            PointF ptA = mFCameraView.img2ScenePose(
                                new PointF(quadMatrix[rows - 1, 0][0].X, quadMatrix[rows - 1, 0][0].Y));
                            PointF ptB = mFCameraView.img2ScenePose(
                                new PointF(quadMatrix[rows - 1, columns - 1][3].X, quadMatrix[rows - 1, columns - 1][3].Y));
                            g.DrawLine(cellPen,
                                new Point((int)Math.Round(ptA.X), (int)Math.Round(ptA.Y)),
                                new Point((int)Math.Round(ptB.X), (int)Math.Round(ptB.Y)));
                        }
                    }

                    // 绘制竖线（水平对齐不同列的左侧和右侧）
                    for (int col = 0; col <= columns; col++)
                    {
                        // Each column draws a line from corner 1 of its top cell to corner 0 of
                        // its bottom cell. A final line joins corner 2 of the top-right cell to
                        // corner 3 of the bottom-right cell, giving columns + 1 lines.
                        if (col < columns)
                        {
                            // 竖线A：第col列左侧（第col列的索引0）到第(rows-1)行左侧（第col列的索引1）
                            PointF ptA = mFCameraView.img2ScenePose(
                                new PointF(quadMatrix[0, col][1].X, quadMatrix[0, col][1].Y));
                            PointF ptB = mFCameraView.img2ScenePose(
                                new PointF(quadMatrix[rows - 1, col][0].X, quadMatrix[rows - 1, col][0].Y));
                            g.DrawLine(cellPen,
                                new Point((int)Math.Round(ptA.X), (int)Math.Round(ptA.Y)),
                                new Point((int)Math.Round(ptB.X), (int)Math.Round(ptB.Y)));
                        }
                        else if (col == columns && columns != 0)
                        {
                            // 右侧竖线：基于前一列的右侧顶点
                            PointF ptA = mFCameraView.img2ScenePose(
                                new PointF(quadMatrix[0, columns - 1][2].X, quadMatrix[0, columns - 1][2].Y));
                            PointF ptB = mFCameraView.img2ScenePose(
                                new PointF(quadMatrix[rows - 1, columns - 1][3].X, quadMatrix[rows - 1, columns - 1][3].Y));
                            g.DrawLine(cellPen,
                                new Point((int)Math.Round(ptA.X), (int)Math.Round(ptA.Y)),
                                new Point((int)Math.Round(ptB.X), (int)Math.Round(ptB.Y)));
                        }
                    }
                }
            }
        }
    }
}    
