/*
 * Shows up to nine camera views in a grid and paints detection results onto them. SetCameraView
 * builds the grid from the configured camera count and pairs each CameraView with a
 * frmCameraViewInfo panel, so that a panel's index in the grid equals its camera index; every
 * other method relies on this. Each detection update starts a worker thread. The thread reads the
 * latest results, scales them to the displayed resolution, turns them into mark shapes and text
 * lines, and stores these on the matching panel. The remaining public methods switch between one
 * view and all views, and toggle overlays, regions and mouse locating, keeping the matching flags
 * in Common.UserConfig.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

using CyvoZo;

namespace PririRa
{
    /// <summary>
    /// Keeps two parallel nine-slot arrays that SetCameraView fills lazily. The grid's child
    /// controls are rebuilt from these arrays, so a view created once is reused whenever the camera
    /// count changes.
    /// </summary>
    public class frmCameraView : UserControl
    {
        /// <summary>
        /// Outer fill panel that hosts the grid at start. ShowOneCameraView and ShowAllCameraView
        /// clear this control's children, which removes this panel, and ShowAllCameraView then adds
        /// the grid directly to this control.
        /// </summary>
        private Panel frmFunctionPanel;
        /// <summary>
        /// Starts as a 3 by 3 grid with 33.33 percent styles. SetCameraView changes only its row
        /// and column counts. Its child at index i is the panel for camera i.
        /// </summary>
        private TableLayoutPanel cameraViewLayout;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Indexed by camera index. Slots at or above the current camera count stay null until
        /// SetCameraView runs with a larger count. Slot 0's width is the base for every font size,
        /// so at least one camera must exist before any result text is built.
        /// </summary>
        public CameraView[] FCameraViewList;

        /// <summary>
        /// Holds the panel that wraps the view at the same index in FCameraViewList. Both arrays
        /// are filled together, so a non-null view implies a non-null panel.
        /// </summary>
        private frmCameraViewInfo[] FCameraViewInfoList = new frmCameraViewInfo[9];

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 504 by 474 control: a fill panel holding a fill grid whose rows and columns
        /// each take a third. SetCameraView later overwrites the grid's counts.
        /// </summary>
        private void InitializeComponent()
        {
            this.frmFunctionPanel = new System.Windows.Forms.Panel();
            this.cameraViewLayout = new System.Windows.Forms.TableLayoutPanel();
            this.frmFunctionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // frmFunctionPanel
            // 
            this.frmFunctionPanel.Controls.Add(this.cameraViewLayout);
            this.frmFunctionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmFunctionPanel.Location = new System.Drawing.Point(0, 0);
            this.frmFunctionPanel.Margin = new System.Windows.Forms.Padding(0);
            this.frmFunctionPanel.Name = "frmFunctionPanel";
            this.frmFunctionPanel.Size = new System.Drawing.Size(504, 474);
            this.frmFunctionPanel.TabIndex = 1;
            // 
            // cameraViewLayout
            // 
            this.cameraViewLayout.ColumnCount = 3;
            this.cameraViewLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.cameraViewLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.cameraViewLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.cameraViewLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cameraViewLayout.Location = new System.Drawing.Point(0, 0);
            this.cameraViewLayout.Name = "cameraViewLayout";
            this.cameraViewLayout.RowCount = 3;
            this.cameraViewLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.cameraViewLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.cameraViewLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.cameraViewLayout.Size = new System.Drawing.Size(504, 474);
            this.cameraViewLayout.TabIndex = 5;
            // 
            // frmCameraView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.frmFunctionPanel);
            this.Name = "frmCameraViewAndLog";
            this.Size = new System.Drawing.Size(504, 474);
            this.frmFunctionPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// InitializeComponent must run first, because SetCameraView clears and fills
        /// cameraViewLayout. The nine-slot array must also exist before SetCameraView, which tests
        /// its slots for null.
        /// </summary>
        public frmCameraView()
        {
            InitializeComponent();

            FCameraViewList = new CameraView[9];

            SetCameraView();
        }

        /// <summary>
        /// Can be called from any thread: BeginInvoke queues the panel lookup and update on the
        /// control's UI thread and returns without waiting. idx is a grid index, which is the
        /// camera index because SetCameraView adds panels in camera order.
        /// </summary>
        public void setShowImgFrame(int idx)
        {
            this.BeginInvoke(new Action(() =>
            {
                frmCameraViewInfo info = cameraViewLayout.Controls[idx] as frmCameraViewInfo;
                info.setUpdateImgFrame();
            }));
        }

        /// <summary>
        /// Returns at once. Each call starts a new, unjoined thread, so two quick calls can run
        /// drawDetectRes concurrently on the same panels.
        /// </summary>
        public void updateDetectTaskRes()
        {
            Thread t = new Thread(this.drawDetectRes);
            t.Start();
        }

        /// <summary>
        /// For each latest result, finds the panel by camera index and gets the model by mModelID.
        /// It then stores a drawable mark, text lines and a repaint count on that panel, and
        /// optionally the model's name and image. Results are handled in list order, so a second
        /// result for the same camera overwrites the first.
        /// </summary>
        void drawDetectRes()
        {
            List<TDetectResCSharp> detectResList = Common.DetectSystem.getLastestDetectRes();

            for (int i = 0; i < detectResList.Count; ++i)
            {
                int CameraIdx = detectResList[i].mCameraIdx;
                // The camera index is used directly as a grid position. It must be below the
                // current camera count, or the Controls indexer throws.
                frmCameraViewInfo info = cameraViewLayout.Controls[CameraIdx] as frmCameraViewInfo;
                TModelCSharp model = Common.ModelSystem.getModelPara(detectResList[i].mModelID);

                Size size = info.mImgSize;

                // Model IDs -2 to -5 force the model type to corner, line, cross or circle,
                // overriding whatever getModelPara returned for that ID. Any other ID keeps the
                // model's stored type.
                if (detectResList[i].mModelID == -2)
                {
                    model.mFPara.kModelType = TModelTypeCSharp.eCorner;
                }
                else if (detectResList[i].mModelID == -3)
                {
                    model.mFPara.kModelType = TModelTypeCSharp.eLine;
                }
                else if (detectResList[i].mModelID == -4)
                {
                    model.mFPara.kModelType = TModelTypeCSharp.eCross;
                }
                else if (detectResList[i].mModelID == -5)
                {
                    model.mFPara.kModelType = TModelTypeCSharp.eCircle;
                }

                if (detectResList[i].mDetectRes.mHaveRes)
                {
                    TDetectResCSharp res = detectResList[i];

                    // The mark is built before the centre shift below, so shapes are drawn in
                    // image coordinates. Only the text built afterwards shows coordinates relative
                    // to the image centre.
                    info.detectRes = getDrawMarkType(model, res);
                    //转坐标系
                    //mCamera和图片坐标系定义方式不一样
                    if (Common.UserConfig.cameraConfig[res.mCameraIdx].cameraPara.needShowLowPixel)
                    {
                        // In low-pixel mode the offset is half of the image size multiplied by the
                        // scale. For example, a width of 640 with scale 2 subtracts 640 from mX.
                        // Without low-pixel mode, a width of 1280 subtracts 640.
                        int scale = Common.UserConfig.cameraConfig[res.mCameraIdx].cameraPara.lowPixelScale;

                        res.mDetectRes.mX -= size.Width * scale / 2;
                        res.mDetectRes.mY -= size.Height * scale / 2;
                    }
                    else
                    {
                        res.mDetectRes.mX -= size.Width / 2;
                        res.mDetectRes.mY -= size.Height / 2;
                    }
                    info.drawResString = getDrawMarkText(model.mFPara.kModelType, res);
                }
                else
                {
                    // On a failed detection, the panel gets a single red "detecte failed" line and
                    // a mark whose drawType is -1. The font size is one thirtieth of camera 0's
                    // width, for example 20 for a width of 600.
                    TDrawString detDrawStr = new TDrawString("detecte failed", 0, Brushes.Red, FCameraViewList[0].Width / 30);
                    List<TDrawString> detDrawStrList = new List<TDrawString>();
                    detDrawStrList.Add(detDrawStr);
                    TDetectRes detDetectRes = new TDetectRes();
                    detDetectRes.drawType = -1;
                    info.detectRes = detDetectRes;
                    info.drawResString = detDrawStrList;
                }

                // Sets how many times the panel paints this result, taken from the camera's
                // configured frame rate.
                info.paintTimes = Common.UserConfig.cameraConfig[CameraIdx].cameraPara.showFrameRate;

                //识别显示的模板信息

                if (Common.UserConfig.showDetModel)
                {
                    info.updateModelInfo(model.mName, model.mImage);
                }
            }
        }

        /// <summary>
        /// Turns one result into a drawable TDetectRes. It first rescales the coordinates for
        /// low-pixel display, then folds type variants into a few base shapes, and then fills shape
        /// parameters and a drawType per shape. Mark sizes come from the first grid panel's width.
        /// </summary>
        TDetectRes getDrawMarkType(TModelCSharp model, TDetectResCSharp res)
        {
            TDetectRes result = new TDetectRes();
            //固定模板则不画特征的标记
            if (model.mCreateModelMode == 3)
            {
                List<PointF> points = new List<PointF>();

                result.setPointsPara(
                    points,
                    1,
                    new Pen(Color.Red, 1.0f));
                result.drawSize = 2;

                return result;
            }

            TModelTypeCSharp MarkType = model.mFPara.kModelType;

            // Divides centre, radius and rotated-rect corners by the scale, so that
            // full-resolution results land on the reduced image. For example, mX 1000 with scale 4
            // becomes 250. Each corner is read, changed and written back because PointF is a value
            // type.
            if (Common.UserConfig.cameraConfig[res.mCameraIdx].cameraPara.needShowLowPixel)
            {
                int scale = Common.UserConfig.cameraConfig[res.mCameraIdx].cameraPara.lowPixelScale;

                res.mDetectRes.mX = res.mDetectRes.mX / scale;
                res.mDetectRes.mY = res.mDetectRes.mY / scale;
                res.mDetectRes.mR = res.mDetectRes.mR / scale;
                for (int i = 0; i < res.mDetectRes.mRotateRectPoints.Count; ++i)
                {
                    PointF pT = (PointF)res.mDetectRes.mRotateRectPoints[i];
                    pT.X = pT.X / scale;
                    pT.Y = pT.Y / scale;
                    res.mDetectRes.mRotateRectPoints[i] = pT;
                }
            }

            // Maps variant types onto the shape that draws them: the circle variants to eCircle,
            // the cross-like variants (fast cross, circle-rect, rect, 12-line cross, T mark) to
            // eCross, and generic line to eLine. Universal, QR code, laser code and race track
            // keep their own type.
            if (MarkType == TModelTypeCSharp.eCircleFast)
                MarkType = TModelTypeCSharp.eCircle;

            if (MarkType == TModelTypeCSharp.eCircleRing)
                MarkType = TModelTypeCSharp.eCircle;

            if (MarkType == TModelTypeCSharp.eBigCircle)
                MarkType = TModelTypeCSharp.eCircle;

            if (MarkType == TModelTypeCSharp.eCrossFast)
                MarkType = TModelTypeCSharp.eCross;

            if (MarkType == TModelTypeCSharp.eCircleRect)
                MarkType = TModelTypeCSharp.eCross;

            if (MarkType == TModelTypeCSharp.eUniversal)
                MarkType = TModelTypeCSharp.eUniversal;

            if (MarkType == TModelTypeCSharp.eQRCode)
                MarkType = TModelTypeCSharp.eQRCode;

            if (MarkType == TModelTypeCSharp.eLaserCode)
                MarkType = TModelTypeCSharp.eLaserCode;

            if (MarkType == TModelTypeCSharp.eRaceTrack)
                MarkType = TModelTypeCSharp.eRaceTrack;

            if (MarkType == TModelTypeCSharp.eGenericLine)
                MarkType = TModelTypeCSharp.eLine;

            if (MarkType == TModelTypeCSharp.eRect)
                MarkType = TModelTypeCSharp.eCross;

            if (MarkType == TModelTypeCSharp.e12LinesCross)
                MarkType = TModelTypeCSharp.eCross;

            if (MarkType == TModelTypeCSharp.eTMark)
                MarkType = TModelTypeCSharp.eCross;

            // The angle's sign is flipped before any shape uses it, so every mark below is drawn
            // with the negated angle.
            res.mDetectRes.mAngle = -res.mDetectRes.mAngle;
            switch (MarkType)
            {
                case TModelTypeCSharp.eCircle:
                    result.setCirclePara(
                        (float)res.mDetectRes.mX,
                        (float)res.mDetectRes.mY,
                        (float)res.mDetectRes.mR,
                        new Pen(Color.Red, 2.5f),
                        null);
                break;

                case TModelTypeCSharp.eCrossCircle:
                    // The size here is the first column style's Width. For the percentage styles
                    // set in InitializeComponent that is 33.33, which gives a size of 4. The angle
                    // is truncated toward zero, so 0.7 becomes 0.
                    result.setCircleCrossPara(
                        (float)res.mDetectRes.mX,
                        (float)res.mDetectRes.mY,
                        (float)res.mDetectRes.mR,
                        (float)(int)res.mDetectRes.mAngle,
                        (int)(cameraViewLayout.ColumnStyles[0].Width / 8),
                        new Pen(Color.Red, 2.5f));
                break;

                case TModelTypeCSharp.eCross:
                    // The cross arm size is one eighth of the first panel's width, for example 25
                    // for a 200-pixel panel. The angle is passed unrounded.
                    result.setCrossPara(
                        (float)res.mDetectRes.mX,
                        (float)res.mDetectRes.mY,
                        (float)res.mDetectRes.mAngle,
                        cameraViewLayout.Controls[0].Width / 8,
                        new Pen(Color.Red, 2.5f));
                break;
                case TModelTypeCSharp.eCorner:
                    // Unlike eCross, the corner cases truncate the angle to a whole number before
                    // drawing it. For example, -1.4 becomes -1.
                    result.setCrossPara(
                        (float)res.mDetectRes.mX,
                        (float)res.mDetectRes.mY,
                        (float)(int)res.mDetectRes.mAngle,
                        cameraViewLayout.Controls[0].Width / 8,
                        new Pen(Color.Red, 2.5f));
                break;
                case TModelTypeCSharp.eGenericCorner:
                    result.setCrossPara(
                        (float)res.mDetectRes.mX,
                        (float)res.mDetectRes.mY,
                        (float)(int)res.mDetectRes.mAngle,
                        cameraViewLayout.Controls[0].Width / 8,
                        new Pen(Color.Red, 2.5f));
                break;

                case TModelTypeCSharp.eLine:
                    // In PI centre mode, the line result is drawn as the list of PI centre points
                    // instead of a line. In low-pixel mode those points are divided by the scale
                    // in place first, for example (800, 600) with scale 2 becomes (400, 300).
                    if (Common.DetectSystem.getCurPICenterEnableStatus())//是否开启了PI中心模式
                    {
                        if (Common.UserConfig.cameraConfig[res.mCameraIdx].cameraPara.needShowLowPixel)
                        {
                            int scale = Common.UserConfig.cameraConfig[res.mCameraIdx].cameraPara.lowPixelScale;

                            List<PointF> picenterPoints = res.mDetectRes.mPICenterPoints as List<PointF>;
                            if (picenterPoints != null)
                            {
                                for (int i = 0; i < picenterPoints.Count; ++i)
                                {
                                    PointF pT = picenterPoints[i];
                                    PointF pTNew = new PointF(pT.X / scale, pT.Y / scale);
                                    picenterPoints[i] = pTNew;
                                }
                            }

                            result.setPointsPara(
                                    res.mDetectRes.mPICenterPoints as List<PointF>,
                                    cameraViewLayout.Controls[0].Width / 8,
                                    new Pen(Color.Red, 2.5f));
                        }
                        else
                        {
                            result.setPointsPara(
                                    res.mDetectRes.mPICenterPoints as List<PointF>,
                                    cameraViewLayout.Controls[0].Width / 8,
                                    new Pen(Color.Red, 2.5f));
                        }
                        // Set after setPointsPara, so 9 is the final drawType for a PI centre
                        // result, whatever the setter assigned.
                        result.drawType = 9;
                    }
                    else
                    {
                        // Draws a fixed 600-pixel segment centred on the result along its angle.
                        // length / 2 is integer 300, so at angle 0 with mX 500 the ends fall at x
                        // 800 and x 200.
                        int length = 600;
                        TLine line = new TLine();
                        line.startPt.X = (float)(res.mDetectRes.mX + length / 2 * Math.Cos(res.mDetectRes.mAngle));
                        line.startPt.Y = (float)(res.mDetectRes.mY + length / 2 * Math.Sin(res.mDetectRes.mAngle));
                        line.endPt.X = (float)(res.mDetectRes.mX - length / 2 * Math.Cos(res.mDetectRes.mAngle));
                        line.endPt.Y = (float)(res.mDetectRes.mY - length / 2 * Math.Sin(res.mDetectRes.mAngle));

                        result.setLinePara(
                            line.startPt,
                            line.endPt,
                            new Pen(Color.Red, 2.5f));
                    }

                    break;

                case TModelTypeCSharp.eArc:
                    // Arc results get an empty point list with width 1 and drawSize 2.
                    List<PointF> arcPoints = new List<PointF>();

                    result.setPointsPara(
                        arcPoints,
                        1,
                        new Pen(Color.Red, 1.0f));
                    result.drawSize = 2;

                break;

                case TModelTypeCSharp.eCircles:
                    // Multi-circle results get a zero-sized circle with drawType 5; their count is
                    // shown only in the text.
                    result.setCirclePara(
                        (float)0,
                        (float)0,
                        (float)0,
                        new Pen(Color.Red, 2.5f),
                        null);
                    result.drawType = 5;
                break;

                // Universal, QR code and laser code share this shape: a cross at the centre plus
                // the rotated-rect corners. drawType 6 is assigned after both setters, so it is
                // the final value.
                case TModelTypeCSharp.eUniversal:
                    result.setCrossPara(
                    (float)res.mDetectRes.mX,
                    (float)res.mDetectRes.mY,
                    (float)res.mDetectRes.mAngle,
                    cameraViewLayout.Controls[0].Width / 8,
                    new Pen(Color.Red, 2.5f));

                    result.setPointsPara(
                        (List<PointF>)res.mDetectRes.mRotateRectPoints,
                        cameraViewLayout.Controls[0].Width / 8,
                        new Pen(Color.Red, 2.5f));
                    result.drawType = 6;
                break;

                case TModelTypeCSharp.eQRCode:
                    result.setCrossPara(
                        (float)res.mDetectRes.mX,
                        (float)res.mDetectRes.mY,
                        (float)res.mDetectRes.mAngle,
                        cameraViewLayout.Controls[0].Width / 8,
                        new Pen(Color.Red, 2.5f));

                    result.setPointsPara(
                        (List<PointF>)res.mDetectRes.mRotateRectPoints,
                        cameraViewLayout.Controls[0].Width / 8,
                        new Pen(Color.Red, 2.5f));
                    result.drawType = 6;
                    break;

                case TModelTypeCSharp.eLaserCode:
                    result.setCrossPara(
                       (float)res.mDetectRes.mX,
                       (float)res.mDetectRes.mY,
                       (float)res.mDetectRes.mAngle,
                       cameraViewLayout.Controls[0].Width / 8,
                       new Pen(Color.Red, 2.5f));

                    result.setPointsPara(
                        (List<PointF>)res.mDetectRes.mRotateRectPoints,
                        cameraViewLayout.Controls[0].Width / 8,
                        new Pen(Color.Red, 2.5f));
                    result.drawType = 6;
                    break;

                case TModelTypeCSharp.eRaceTrack:
                    // Race track results combine boundary points and a cross, both with size and
                    // pen width 1, and end with drawType 7.
                    result.setPointsPara(
                            (List<PointF>)res.mDetectRes.mBoundaryPoints,
                            1,
                            new Pen(Color.Red, 1.0f));
                    result.setCrossPara(
                        (float)res.mDetectRes.mX,
                        (float)res.mDetectRes.mY,
                        (float)res.mDetectRes.mAngle,
                        1,
                        new Pen(Color.Red, 1.0f));
                    result.drawType = 7;
                    break;
            }

            // A type that matches no case returns the TDetectRes built at the top, with only its
            // constructor's settings.
            return result;
        }

        /// <summary>
        /// Builds the text lines for one result. The caller passes the model's unfolded type, so
        /// variants keep their own label, for example "CircleFast". Only plain eCircle and eCircles
        /// get their own layouts, so a fast circle shows score and position with angle rather than
        /// the circle format.
        /// </summary>
        List<TDrawString> getDrawMarkText(TModelTypeCSharp MarkType, TDetectResCSharp res)
        {
            string Str = "";

            switch (MarkType)
            {
                case TModelTypeCSharp.eCircle:
                    Str = "Circle";
                    break;

                case TModelTypeCSharp.eCross:
                    Str = "Cross";
                    break;
                case TModelTypeCSharp.e12LinesCross:
                    Str = "Cross";
                    break;
                case TModelTypeCSharp.eTMark:
                    Str = "Cross";
                    break;

                case TModelTypeCSharp.eCrossCircle:
                    Str = "CrossCircle";
                    break;

                case TModelTypeCSharp.eCorner:
                    Str = "Corner";
                    break;

                case TModelTypeCSharp.eCircleRect:
                    Str = "CircleRect";
                    break;

                case TModelTypeCSharp.eUniversal:
                    Str = "Universal";
                    break;

                case TModelTypeCSharp.eQRCode:
                    Str = "QRCode";
                    break;

                case TModelTypeCSharp.eLaserCode:
                    Str = "LaserCode";
                    break;

                case TModelTypeCSharp.eRaceTrack:
                    Str = "RaceTrack";
                    break;

                case TModelTypeCSharp.eCrossFast:
                    Str = "CrossFast";
                    break;

                case TModelTypeCSharp.eCircleFast:
                    Str = "CircleFast";
                    break;

                case TModelTypeCSharp.eGenericLine:
                    Str = "GenericLine";
                    break;

                case TModelTypeCSharp.eGenericCorner:
                    Str = "GenericCorner";
                    break;

                case TModelTypeCSharp.eCircleRing:
                    Str = "CircleRing";
                    break;

                case TModelTypeCSharp.eBigCircle:
                    Str = "BigCircle";
                    break;

                case TModelTypeCSharp.eLine:
                    // In PI centre mode the line label is replaced by "Π Center".
                    Str = "Line";

                    if (Common.DetectSystem.getCurPICenterEnableStatus())
                    {
                        Str = "Π Center";
                    }
                    break;

                case TModelTypeCSharp.eRect:
                    Str = "Rect";
                    break;

                case TModelTypeCSharp.eArc:
                    Str = "Arc";
                    break;

                case TModelTypeCSharp.eCircles:
                    Str = "Circles";
                    break;
            }

            // Every line uses one thirtieth of camera 0's width, for example 16 for a width of
            // 480.
            int fontSize = FCameraViewList[0].Width / 30;

            List<TDrawString> result = new List<TDrawString>();

            // The circle layout shows the score (mN), then a localized line chosen by languageType
            // from circleDetResultStr, filled with mX, mY and mReserver.
            if (MarkType == TModelTypeCSharp.eCircle)
            {
                TDrawString scoreDrawStr = new TDrawString(Str + " Score: " + Convert.ToString(res.mDetectRes.mN), 0, Brushes.Red, fontSize);
                TDrawString resDrawStr = new TDrawString(string.Format(LanguageString.circleDetResultStr[Common.UserConfig.languageType], res.mDetectRes.mX, res.mDetectRes.mY, res.mDetectRes.mReserver), 0, Brushes.Red, fontSize);

                result.Add(scoreDrawStr);
                result.Add(resDrawStr);
            }
            else if (MarkType == TModelTypeCSharp.eCircles)
            {
                // For multi-circle results, mReserver is shown as the count after " Num: ".
                TDrawString drawStr = new TDrawString(Str + " Num: " + Convert.ToString(res.mDetectRes.mReserver), 0, Brushes.Red, fontSize);
                result.Add(drawStr);
            }
            else
            {
                TDrawString scoreDrawStr = new TDrawString(Str + " Score: " + Convert.ToString(res.mDetectRes.mN), 0, Brushes.Red, fontSize);
                TDrawString resDrawStr;
                // An angle under 2π in magnitude is treated as valid radians and shown in degrees,
                // for example 0.5 becomes 28.65. Larger values choose the format that shows no
                // angle. A type with no case leaves Str empty, so the score line starts with "
                // Score: ".
                if (Math.Abs(res.mDetectRes.mAngle) < 2 * 3.1415926535)
                    resDrawStr = new TDrawString(string.Format(LanguageString.detResultWithAngleStr[Common.UserConfig.languageType], res.mDetectRes.mX, res.mDetectRes.mY, res.mDetectRes.mAngle * 180 / 3.1415926535), 0, Brushes.Red, fontSize);
                else
                    resDrawStr = new TDrawString(string.Format(LanguageString.detResultWithoutAngleStr[Common.UserConfig.languageType], res.mDetectRes.mX, res.mDetectRes.mY), 0, Brushes.Red, fontSize);

                result.Add(scoreDrawStr);
                result.Add(resDrawStr);
            }
            
            return result;
        }

        /// <summary>
        /// Like updateDetectTaskRes, starts a new worker thread per call and returns without
        /// waiting.
        /// </summary>
        public void updateTargetDetectTaskRes()
        {
            Thread t = new Thread(this.drawTargetDetectRes);
            t.Start();
        }

        /// <summary>
        /// For each target result, converts the points to the displayed scale and builds text from
        /// the converted result. It then replaces the panel's mark with an empty TDetectRes of
        /// drawType 8 and sets the repaint count.
        /// </summary>
        void drawTargetDetectRes()
        {
            List<TTargetDetectResCSharp> targetDetectResList = Common.DetectSystem.getLastestTargetDetectRes();
            for (int i = 0; i < targetDetectResList.Count; ++i)
            {
                int CameraIdx = targetDetectResList[i].mCameraIdx;
                frmCameraViewInfo info = cameraViewLayout.Controls[CameraIdx] as frmCameraViewInfo;
                // The same target detection parameters are read for every camera in the list, so
                // all cameras are labelled with one detect type.
                TTargetDetectCSharp origTardetPara = Common.ModelSystem.getTargetDetectPara();

                Size size = info.mImgSize;

                info.targetDetectRes = getDrawTargetType(origTardetPara.mFPara.type, targetDetectResList[i], size);
                info.drawResString = getDrawTargetText(origTardetPara.mFPara.type, info.targetDetectRes);

                //detectRes赋值一个新的对象//把过去图片给指针置空
                TDetectRes result = new TDetectRes();
                result.drawType = 8;
                info.detectRes = result;

                info.paintTimes = Common.UserConfig.cameraConfig[CameraIdx].cameraPara.showFrameRate;
            }
        }

        /// <summary>
        /// In low-pixel mode, divides blob contour points and cell points by the scale using
        /// integer division, for example 101 with scale 2 becomes 50. Writing points[k].X changes
        /// the array element itself, because array elements are variables. Without low-pixel mode
        /// the result is returned as given.
        /// </summary>
        TTargetDetectResCSharp getDrawTargetType(TDetectTypeCSharp taskType, TTargetDetectResCSharp res, Size size)
        {
            if (Common.UserConfig.cameraConfig[res.mCameraIdx].cameraPara.needShowLowPixel)
            {
                TTargetDetectResCSharp lowRes = res;
                int scale = Common.UserConfig.cameraConfig[res.mCameraIdx].cameraPara.lowPixelScale;

                // Blob points are nested three levels deep: blob, contour, point array. A null
                // blob or cell list is skipped.
                if (lowRes.mTargetDetectRes.mBlobPoints != null)
                {
                    for (int i = 0; i < lowRes.mTargetDetectRes.mBlobPoints.Count; ++i)
                    {
                        for (int j = 0; j < lowRes.mTargetDetectRes.mBlobPoints[i].Count; ++j)
                        {
                            Point[] points = lowRes.mTargetDetectRes.mBlobPoints[i][j];
                            for (int k = 0; k < points.Length; ++k)
                            {
                                points[k].X = points[k].X / scale;
                                points[k].Y = points[k].Y / scale;
                            }
                        }
                    }
                }

                if (lowRes.mTargetDetectRes.mCellsPoints != null)
                {
                    for (int i = 0; i < lowRes.mTargetDetectRes.mCellsPoints.Count; ++i)
                    {
                            Point[] points = lowRes.mTargetDetectRes.mCellsPoints[i];
                            for (int k = 0; k < points.Length; ++k)
                            {
                                points[k].X = points[k].X / scale;
                                points[k].Y = points[k].Y / scale;
                            }
                        }
                }
                return lowRes;
            }
            else
            {
                return res;
            }
        }

        /// <summary>
        /// Returns a type line ("Blob", or empty for other types), followed for blobs by count
        /// lines. Any exception is logged, and the method then returns an empty list, so the panel
        /// shows no text.
        /// </summary>
        List<TDrawString> getDrawTargetText(TDetectTypeCSharp detectType, TTargetDetectResCSharp res)
        {
            string Str = "";

            switch (detectType)
            {
                case TDetectTypeCSharp.eBlob:
                    {
                        Str = "Blob";
                    }
                    break;

                default:
                    break;
            }

            try
            {
                int fontSize = FCameraViewList[0].Width / 30;

                TDrawString TypeDrawStr = new TDrawString(Str, 0, Brushes.Red, fontSize);

                List<TDrawString> result = new List<TDrawString>();
                result.Add(TypeDrawStr);

                if (detectType == TDetectTypeCSharp.eBlob)
                {
                    // With no counts, logs an error and adds a "NULL" line after the type line.
                    if (res.mTargetDetectRes.mCounts.Count <= 0)
                    {
                        valreVo.LogView.Log(valreVo.LogLevel.eError, "getDrawTargetText : Blob is null");
                        TDrawString errDrawStr = new TDrawString("NULL", 0, Brushes.Red, fontSize);
                        result.Add(errDrawStr);
                        return result;
                    }
                    else
                    {
                        // Exactly five counts use fixed labels in this order: C10, C01, C12, C21,
                        // C11.
                        if (res.mTargetDetectRes.mCounts.Count == 5)
                        {
                            TDrawString CountDrawStr = new TDrawString(" C10: " + Convert.ToString(res.mTargetDetectRes.mCounts[0]) + " C01: " + Convert.ToString(res.mTargetDetectRes.mCounts[1]) + " C12: " + Convert.ToString(res.mTargetDetectRes.mCounts[2]) + " C21: " + Convert.ToString(res.mTargetDetectRes.mCounts[3]) + " C11: " + Convert.ToString(res.mTargetDetectRes.mCounts[4]), 0, Brushes.Red, fontSize);
                            result.Add(CountDrawStr);
                        }
                        else
                        {
                            // Any other count is laid out as a grid with dim = floor(sqrt(count))
                            // columns. For example, 9 gives 3 by 3 and 6 gives 3 rows of 2.
                            int count = res.mTargetDetectRes.mCounts.Count;
                            int dim = (int)Math.Sqrt((double)count);
                            int rows = count / dim;

                            // A count that does not fill whole rows, such as 7 (dim 2, rows 3, 6 ≠
                            // 7), logs an error and returns an empty list, which also drops the
                            // type line.
                            if (rows * dim != count)
                            {
                                valreVo.LogView.Log(valreVo.LogLevel.eError, "getDrawTargetText 宫格行列数不匹配，总单元格数:" + count.ToString());
                                return new List<TDrawString>();
                            }

                            for (int r = 0; r < rows; r++)
                            {
                                string rowStr = "";
                                for (int c = 0; c < dim; c++)
                                {
                                    int index = r * dim + c;
                                    if (index >= count) break;
                                    
                                    // Labels are row then column digits with no separator, so the
                                    // first row of a 3 by 3 grid reads "C00:a  C01:b  C02:c  ".
                                    rowStr += $"C{r}{c}:{res.mTargetDetectRes.mCounts[index]}  ";
                                }
                                
                                if (!string.IsNullOrEmpty(rowStr))
                                {
                                    TDrawString rowDrawStr = new TDrawString(rowStr, 0, Brushes.Red, fontSize);
                                    result.Add(rowDrawStr);
                                }
                            }
                        }
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                valreVo.LogView.Log(valreVo.LogLevel.eError, "getDrawTargetText error:" + ex.Message);
                return new List<TDrawString>();
            }
        }

        #region share function

        /// <summary>
        /// Rebuilds the grid for currentCameraNum cameras. The count must be 0 to 9, because both
        /// arrays have nine slots. Panels are re-added in index order, which keeps grid index equal
        /// to camera index.
        /// </summary>
        public void SetCameraView()
        {
            int count = Common.UserConfig.currentCameraNum;

            cameraViewLayout.Controls.Clear();

            // Four cameras use 2 by 2. Other counts use min(count, 3) columns and ceil(count / 3)
            // rows: 1 gives 1x1, 2 gives 2x1, 5 gives 3x2, 9 gives 3x3. For 0, C# truncation gives
            // (−1) / 3 = 0, so RowCount becomes 1.
            if (count == 4)
            {
                cameraViewLayout.ColumnCount = 2;
                cameraViewLayout.RowCount = 2;
            }
            else
            {
                cameraViewLayout.ColumnCount = count >= 3 ? 3 : count;
                cameraViewLayout.RowCount = (count - 1) / 3 + 1;
            }

            for (int i = 0; i < count; ++i)
            {
                // Creates a view and panel only when the slot is empty. Existing pairs keep their
                // state across rebuilds.
                if (FCameraViewList[i] == null)
                {
                    frmCameraViewInfo cameraViewInfo = new frmCameraViewInfo()
                    {
                        Dock = DockStyle.Fill,
                        Margin = new Padding(2, 2, 2, 2)
                    };

                    if (Common.UserConfig.showDetModel)
                    {
                        cameraViewInfo.initShowDetModel();
                    }

                    // The view is sized to the new panel's width and to its height minus 35,
                    // before either is docked.
                    FCameraViewList[i] = new CameraView(cameraViewInfo.Width, cameraViewInfo.Height - 35)
                    {
                        CameraIdx = i,
                        Dock = DockStyle.Fill,
                        Margin = new Padding(0, 0, 0, 0)
                    };

                    cameraViewInfo.SetACameraView(FCameraViewList[i]);
                    FCameraViewInfoList[i] = cameraViewInfo;
                }
                cameraViewLayout.Controls.Add(FCameraViewInfoList[i]);
            }
        }

        /// <summary>
        /// Removes everything from this control, including the grid's host, and shows only the
        /// chosen camera's view docked to fill. Adding the view here moves it out of its panel.
        /// </summary>
        public void ShowOneCameraView(int aIdx)
        {
            cameraViewLayout.Visible = false;
            this.Controls.Clear();
            this.Controls.Add(FCameraViewList[aIdx]);
        }

        /// <summary>
        /// Puts each view back into its panel by grid index, then shows the grid directly in this
        /// control.
        /// </summary>
        public void ShowAllCameraView()
        {
            cameraViewLayout.Visible = true;
            this.Controls.Clear();

            for(int i = 0;i<cameraViewLayout.Controls.Count;i++)
            {
                frmCameraViewInfo cameraViewInfo = cameraViewLayout.Controls[i] as frmCameraViewInfo;
                cameraViewInfo.SetACameraView(FCameraViewList[i]);
            }

            this.Controls.Add(cameraViewLayout);
        }
        /// <summary>
        /// Loops over currentCameraNum instead of the grid's children, so the count must not exceed
        /// the panels present in the grid. The flag is saved after the loop.
        /// </summary>
        public void HideCameraInfoFrm()
        {
            for (int i = 0; i < Common.UserConfig.currentCameraNum; ++i)
            {
                frmCameraViewInfo cameraViewInfo = cameraViewLayout.Controls[i] as frmCameraViewInfo;
                cameraViewInfo.HideCameraInfoFrm();
            }
            Common.UserConfig.showCamMsgBar = false;
        }

        public void ShowCameraInfoFrm()
        {
            for (int i = 0; i < Common.UserConfig.currentCameraNum; ++i)
            {
                frmCameraViewInfo cameraViewInfo = cameraViewLayout.Controls[i] as frmCameraViewInfo;
                cameraViewInfo.ShowCameraInfoFrm();
            }
            Common.UserConfig.showCamMsgBar = true;
        }

        /// <summary>
        /// Loops over currentCameraNum, so every view up to that count must already exist. The flag
        /// is recorded in UserConfig after the loop.
        /// </summary>
        public void HideCrossLine()
        {
            for (int i = 0; i < Common.UserConfig.currentCameraNum; ++i)
            {
                FCameraViewList[i].CloseCrossLine();
            }
            Common.UserConfig.showCrossCenterLine = false;
        }

        public void ShowCrossLine()
        {
            for (int i = 0; i < Common.UserConfig.currentCameraNum; ++i)
            {
                FCameraViewList[i].OpenCrossLine();
            }
            Common.UserConfig.showCrossCenterLine = true;
        }

        /// <summary>
        /// Loops over the grid's actual children, so it works whatever the configured count is.
        /// </summary>
        public void OpenShowDetModel()
        {
            for (int i = 0; i < cameraViewLayout.Controls.Count; ++i)
            {
                frmCameraViewInfo cameraViewInfo = cameraViewLayout.Controls[i] as frmCameraViewInfo;
                cameraViewInfo.setShowDetModel();
            }
        }

        public void CloseShowDetModel()
        {
            for (int i = 0; i < cameraViewLayout.Controls.Count; ++i)
            {
                frmCameraViewInfo cameraViewInfo = cameraViewLayout.Controls[i] as frmCameraViewInfo;
                cameraViewInfo.clearShowDetModel();
            }
        }

        /// <summary>
        /// For each camera, shows the region frame and draws the configured detect ROI on the view.
        /// Low-pixel mode shrinks the ROI by integer division, for example (100, 50, 401, 301) with
        /// scale 2 becomes (50, 25, 200, 150). The full-resolution ROI, not the shrunk one, goes to
        /// VisionSystem.
        /// </summary>
        public void OpenDetRegion()
        {
            for (int i = 0; i < Common.UserConfig.currentCameraNum; ++i)
            {
                frmCameraViewInfo cameraViewInfo = cameraViewLayout.Controls[i] as frmCameraViewInfo;
                cameraViewInfo.ShowDetRegionFrm();

                Rectangle rect = Common.UserConfig.cameraConfig[i].ImgDetectROI.toRectangle();

                if (Common.UserConfig.cameraConfig[i].cameraPara.needShowLowPixel)
                {
                    rect.X /= Common.UserConfig.cameraConfig[i].cameraPara.lowPixelScale;
                    rect.Y /= Common.UserConfig.cameraConfig[i].cameraPara.lowPixelScale;
                    rect.Width /= Common.UserConfig.cameraConfig[i].cameraPara.lowPixelScale;
                    rect.Height /= Common.UserConfig.cameraConfig[i].cameraPara.lowPixelScale;
                }

                // The ROI is in image pixels; img2ScenePose converts it to the view's scene
                // coordinates for drawing.
                FCameraViewList[i].OpenDetectRegion(FCameraViewList[i].img2ScenePose(rect));

                Common.VisionSystem.setDetectRect(Common.UserConfig.cameraConfig[i].ImgDetectROI, i);
            }
        }

        /// <summary>
        /// Clears the drawn region and the frame, and sends an empty TRect to VisionSystem for each
        /// camera.
        /// </summary>
        public void CloseDetRegion()
        {
            for (int i = 0; i < Common.UserConfig.currentCameraNum; ++i)
            {
                FCameraViewList[i].CloseDetectRegion();
                frmCameraViewInfo cameraViewInfo = cameraViewLayout.Controls[i] as frmCameraViewInfo;
                cameraViewInfo.HideDetRegionFrm();

                Common.VisionSystem.setDetectRect(new TRect(), i);
            }
        }

        /// <summary>
        /// Same steps as OpenDetRegion, using the evaluation rectangle and setEvaluateRect.
        /// </summary>
        public void OpenEvaRegion()
        {
            for (int i = 0; i < Common.UserConfig.currentCameraNum; ++i)
            {
                frmCameraViewInfo cameraViewInfo = cameraViewLayout.Controls[i] as frmCameraViewInfo;
                cameraViewInfo.ShowEvaRegionFrm();

                Rectangle rect = Common.UserConfig.cameraConfig[i].ImgEvaRect.toRectangle();

                if (Common.UserConfig.cameraConfig[i].cameraPara.needShowLowPixel)
                {
                    rect.X /= Common.UserConfig.cameraConfig[i].cameraPara.lowPixelScale;
                    rect.Y /= Common.UserConfig.cameraConfig[i].cameraPara.lowPixelScale;
                    rect.Width /= Common.UserConfig.cameraConfig[i].cameraPara.lowPixelScale;
                    rect.Height /= Common.UserConfig.cameraConfig[i].cameraPara.lowPixelScale;
                }

                FCameraViewList[i].OpenEvaluateRegion(FCameraViewList[i].img2ScenePose(rect));

                Common.VisionSystem.setEvaluateRect(Common.UserConfig.cameraConfig[i].ImgEvaRect, i);
            }
        }

        /// <summary>
        /// Clears each evaluation region, hides its frame and sends an empty TRect to VisionSystem
        /// for each camera.
        /// </summary>
        public void CloseEvaRegion()
        {
            for (int i = 0; i < Common.UserConfig.currentCameraNum; ++i)
            {
                FCameraViewList[i].CloseEvaluateRegion();
                frmCameraViewInfo cameraViewInfo = cameraViewLayout.Controls[i] as frmCameraViewInfo;
                cameraViewInfo.HideEvaRegionFrm();

                Common.VisionSystem.setEvaluateRect(new TRect(), i);
            }
        }

        /// <summary>
        /// The view changes are queued on the UI thread. When Common.IsOpenedByProcess is set, the
        /// reply (1 for open, 0 for closed) is sent right away, before the queued change has
        /// necessarily run.
        /// </summary>
        public void OpenMouseLocate(bool isOpen)
        {
            if (isOpen)
            {
                this.BeginInvoke(new Action(() =>
                {
                    for (int i = 0; i < Common.UserConfig.currentCameraNum; ++i)
                    {
                        FCameraViewList[i].OpenMouseLocateMode();
                    }
                }));

                if (Common.IsOpenedByProcess)
                {
                    Common.VisionSystem.replyMouseLocateStatus(1);
                }
            }
            else
            {
                this.BeginInvoke(new Action(() =>
                {
                    for (int i = 0; i < Common.UserConfig.currentCameraNum; ++i)
                    {
                        FCameraViewList[i].CloseMouseLocateMode();
                    }
                }));

                if (Common.IsOpenedByProcess)
                {
                    Common.VisionSystem.replyMouseLocateStatus(0);
                }
            }
        }

        /// <summary>
        /// Runs on the caller's thread without BeginInvoke. camIdx is a grid index and so must be
        /// below the number of panels.
        /// </summary>
        public void updateDetectResAndTime(int camIdx, int time, double x, double y)
        {
            frmCameraViewInfo cameraViewInfo = cameraViewLayout.Controls[camIdx] as frmCameraViewInfo;

            cameraViewInfo.SetlblDetecteTime(time.ToString());
            // Positions are shown with one decimal, for example x 12.345 and y 7 give
            // "x:12.3,y:7.0".
            cameraViewInfo.SetlblDetecteRes(string.Format("x:{0:0.0},y:{1:0.0}", x, y));
        }
        #endregion
    }
}
