/*
 * Shows a camera bitmap letterboxed in a zoomable, pannable picture box. The user can draw and
 * edit a rectangle, circle or four-point ROI, a detection region and an evaluation region, measure
 * lines while Ctrl is held, pick points, and see text and detection results supplied by the host.
 * Each region is kept both in scene coordinates (the pixels of pBShowImage) and in image pixels,
 * and calcActualArea recomputes the offsets and scales that link the two. Public Open, Get, Modify
 * and Close calls choose a mode through FuncStatusSwitch, the mouse handlers act on the resulting
 * flags, and results leave through the signal delegates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using CyvoZo;
using System.IO;

namespace CyvoZo
{
    /// <summary>
    /// Four picture boxes are stacked as layers. After Load, pBShowImage is the parent of
    /// pBDrawDetRegion, which is the parent of pBDrawEvaRegion, which is the parent of pBDrawROI.
    /// pBDrawROI sits on top and is the only layer wired to mouse press, move and release, so all
    /// drawing input arrives in its coordinates. Because every layer is docked to fill its parent,
    /// those coordinates are treated as pBShowImage (scene) coordinates throughout.
    /// </summary>
    public class CameraView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Modes passed to FuncStatusSwitch. The current mode is exposed by CurStatusCommand and
        /// reported through statusCmdChangedSignal when it changes. cmd_Magic and cmd_Calibrate2
        /// have no case in that switch, and the cmd_LineMeasure case changes no flags; line
        /// measuring works through the Ctrl flag instead.
        /// </summary>
        public enum TFuncStatusCommand
        {
            cmd_None = 0,
            cmd_Magic = 1,
            cmd_Calibrate2 = 2,
            cmd_GetROI = 3,
            cmd_ModifyROI = 4,
            cmd_GetDetRegion = 5,
            cmd_ModifyDetRegion = 6,
            cmd_GetEvaRegion = 7,
            cmd_LineMeasure = 8,
            cmd_MouseLocate = 9,
            cmd_ModifyIrregularROI =10,
        }

        /// <summary>
        /// The underlying value (eChinese 0, eEnglish 1) is cast to int and used directly as the
        /// index into every LanguageString array, so those arrays hold their entries in this order.
        /// </summary>
        public enum TLanguageType
        {
            eChinese,   //中文
            eEnglish    //English
        }

        // 委托函数，用于将检测框选择的区域作为新模板
        public delegate void signal_AddModel(int camIdx, Rectangle aModelRect);

        /// <summary>
        /// Receives the drawn detection region in image pixels, truncated to integers, when a left
        /// drag is released in cmd_GetDetRegion or cmd_ModifyDetRegion. Both modes leave
        /// _isPaintDetectRegion set.
        /// </summary>
        public delegate void signal_GetDetRegion(Rectangle aModelRect);
        /// <summary>
        /// Receives the drawn evaluation region in image pixels, truncated to integers, when a left
        /// drag is released in cmd_GetEvaRegion.
        /// </summary>
        public delegate void signal_GetEvaRegion(Rectangle aModelRect);

        // 委托函数，用于执行鼠标点击事件的信号
        public delegate void signal_MouseLocate(PointF aPos);
        // 委托函数，用于拖拽事件的信号，传递文件路径
        public delegate void signal_DragDrop(string fileName);
        // 委托函数，用于绘制文字的信号
        public delegate void signal_DrawText(PaintEventArgs e);
        // 委托函数，用于绘制检测结果的信号
        public delegate void signal_DrawDetRes(PaintEventArgs e);
        // 委托函数，状态命令改变后执行的操作
        public delegate void signal_StatusCmdChanged(TFuncStatusCommand aStatusCommond);
        

        /// <summary>
        /// Chooses which ROI pair the drawing, static redraw, layer clearing and right-click logic
        /// use: _rectROI with _rectROIOnPic, or _circleROI with _circleROIOnPic.
        /// </summary>
        private enum TPaintShape
        {
            rectangle,  // 矩形ROI
            circle,  // 圆形ROI
        }
        #region 成员变量

        private int _cameraIdx;                           //相机的索引
        /// <summary>
        /// Kept in pBDrawROI coordinates. A Ctrl wheel step rescales it by the zoom ratio, and a
        /// left release sets it equal to _end so that no pending measurement line is painted.
        /// </summary>
        private Point _start;                             //绘图的起点（点击时确定）
        private Point _end;                               //绘图的终点（松开鼠标左键时确定）
        private TPaintShape _paintShape = TPaintShape.rectangle;                   //绘图形状
        private TFuncStatusCommand _curCommand = TFuncStatusCommand.cmd_None;   //当前功能命令
        private TLanguageType _languageType = TLanguageType.eChinese;           //语言类型
        /// <summary>
        /// Cursor position relative to this control, refreshed at the end of each MouseMove. The
        /// wheel zoom anchors on it, and panning moves the image by the difference between this
        /// value and the new cursor position.
        /// </summary>
        private Point _mousePosInCameraView;                    //鼠标的位置（视图中位置）
        /// <summary>
        /// Last e.Location seen by pBDrawROI's MouseMove. Cursor selection and circle moving read
        /// it before it is refreshed, so they see the position from the previous move event.
        /// </summary>
        private Point _mousePosInPictureBox;                    //鼠标的位置（图片中位置,以显示时传入的图片为参考）
        /// <summary>
        /// Assigned only in CameraViewSizeChangeEvent, as the centre of the control.
        /// </summary>
        private Point _origin;                                  //视图的中心点

        #endregion


        #region 成员变量_图像ROI

        private RectangleF _rectROI;                             //假想场景中采集到的矩形ROI，用于拖动矩形框位置和大小
        private RectangleF _rectROIOnPic;                        //实际图像中采集到的矩形ROI，用于确定算法检测区域
        private RectangleF _circleROI;                           //假想场景中采集到的圆形ROI，用于拖动圆形框位置和大小
        private RectangleF _circleROIOnPic;                      //实际图像中采集到的圆形ROI，用于确定算法检测区域

        #endregion


        #region 成员变量_检测区域

        /// <summary>
        /// Scene rectangle that ModifyPaintDetectRegionOnDrawLayer reshapes and that drawDetRect
        /// clamps and converts into _detectRegionOnPic. The Paint*OnDrawLayer methods also
        /// overwrite it whenever the region is repositioned.
        /// </summary>
        private RectangleF _detectRegion;                        //假想场景中采集到的检测区域，用于拖动矩形框位置和大小
        private RectangleF _detectRegionOnPic;                   //实际图像中采集到的检测区域，用于确定算法检测区域
        private RectangleF _evaluateRegion;                      //假想场景中采集到的评估区域，用于拖动矩形框位置和大小
        private RectangleF _evaluateRegionOnPic;                 //实际图像中采集到的评估区域，用于确定算法检测区域
        /// <summary>
        /// On-screen frames whose Size and Location mirror the scene regions. Setting LineVisible
        /// shows or hides each frame. Size 0 by 0 is used to blank a frame before a new drag.
        /// </summary>
        ResizableRectangle detRegionRectangle = null;
        ResizableRectangle evaRegionRectangle = null;
        ResizableRectangle roiRectangle = null;
        ResizableArc roiArc = null;

        #endregion

        #region 成员变量_绘图
       
        #region 成员变量_绘图标志位

        /// <summary>
        /// Set by a left press that is not a mouse-locate click, and cleared on left release.
        /// MouseMove updates shapes only while this flag is set and the left button is down.
        /// </summary>
        private bool _isInDraw = false;                   //是否可绘图
        private bool _isInMove = false;                   //是否可移动
        /// <summary>
        /// Set by a wheel zoom made without Ctrl. While it is set, drawDetRect, drawEvaRect and
        /// drawRoiRect return without changing anything. A left press or release clears it.
        /// </summary>
        private bool _isInScale = false;                  //是否缩放图片状态
        /// <summary>
        /// Changed only through KeyDownOnView and KeyUpOnView. While it is set, a left drag draws a
        /// measurement line and a right click removes the last stored line.
        /// </summary>
        private bool _isCrtlDown = false;                 //是否按下Ctrl键
        private bool _isPaintROI = false;                 //是否绘制ROI
        private bool _isModifyROI = false;                //是否修改ROI
        /// <summary>
        /// When set, a finished rectangle ROI drag enters cmd_ModifyIrregularROI instead of calling
        /// addModelSignal, the red frame is replaced by dashed outline lines, and measurement
        /// labels are not drawn. Switching to cmd_None clears it.
        /// </summary>
        private bool _isIrregularROI = false;             //修改ROI过程中的不规则ROI
        private bool _isPaintDetectRegion = false;        //是否绘制查找区域
        private bool _isModifyDetectRegion = false;       //是否修改查找区域
        private bool _isPaintEvaluateRegion = false;      //是否绘制评估区域
        private bool _isMouseLocate = false;              //是否鼠标选点
        private bool _isPaintCrossLine = false;           //是否显示十字线
        /// <summary>
        /// PaintROIOnDrawLayer returns at once while this flag is false, as do the detection and
        /// evaluation painters for the two flags below. Any Open call must therefore set its flag
        /// before painting.
        /// </summary>
        private bool _isOpenROI = false;                  //是否开启ROI
        private bool _isOpenDetRegion = false;            //是否开启检测区域
        private bool _isOpenEvaRegion = false;            //是否开启评估区域

        #endregion 成员变量_绘图标志位

        #region 成员变量_绘图事件
        /// <summary>
        /// 添加模板的信号事件
        /// </summary>
        public signal_AddModel addModelSignal = null;
        /// <summary>
        /// 获取检测区域的信号事件
        /// </summary>
        public signal_GetDetRegion getDetRegionSignal = null;
        /// <summary>
        /// 获取评估区域的信号事件
        /// </summary>
        public signal_GetEvaRegion getEvaRegionSignal = null;
        /// <summary>
        /// 鼠标位置的信号事件
        /// </summary>
        public signal_MouseLocate mouseLocateSignal = null;
        /// <summary>
        /// 拖拽的信号
        /// </summary>
        public signal_DragDrop dragDropSignal = null;
        /// <summary>
        /// 绘制文字信号事件
        /// </summary>
        public signal_DrawText drawTextSignal=null;
        /// <summary>
        /// 绘制检测结果信号事件
        /// </summary>
        public signal_DrawDetRes drawDetResSignal=null;
        /// <summary>
        /// 状态命令改变后执行的操作
        /// </summary>
        public signal_StatusCmdChanged statusCmdChangedSignal = null;

        #endregion 成员变量_绘图事件

        #endregion 成员变量_绘图

        /// <summary>
        /// Image pixels per displayed pixel horizontally, recomputed by calcActualArea. Scene x =
        /// image x / scaleX + offsetX. Example: a 1000-pixel-wide image shown 300 pixels wide gives
        /// about 3.33.
        /// </summary>
        private float scaleX = 1;     //图片坐标到假想场景的比例（图片宽度转为假想场景宽度的比例）
        private float scaleY = 1;     //图片坐标到假想场景的比例（图片高度转为假想场景高度的比例）
        /// <summary>
        /// Width in scene pixels of the empty band left of the letterboxed image inside
        /// pBShowImage. It is zero when the image fills the width; offsetY is the same for the band
        /// above.
        /// </summary>
        private int offsetX = 0;      //图片坐标到假想场景的偏移（图片X轴起点转为假想场景X轴起点的偏移量）
        private int offsetY = 0;      //图片坐标到假想场景的偏移（图片Y轴起点转为假想场景Y轴起点的偏移量）
        /// <summary>
        /// Size of the current image, read by calcActualArea, by the clamping in scene2ImgPose and
        /// by CheckRect. The constructor seeds it with the scene size, and ShowImage and
        /// timerUpdate replace it with the real bitmap size.
        /// </summary>
        private int ShowImgWidth = 0, ShowImgHeight = 0;        //写入图像的宽高

        /// <summary>
        /// Measurement lines stored in image coordinates, so drawALine can reproject them after any
        /// zoom or pan.
        /// </summary>
        private List<TLine> drawLinesList = new List<TLine>();  //绘图直线链表
        /// <summary>
        /// The four dashed sides of roiRectangle built by ModifyIrregularROI, stored in image
        /// coordinates.
        /// </summary>
        private List<TLine> drawRecROILinesList = new List<TLine>();//绘制不规则ROI的矩形框框
        /// <summary>
        /// Up to four blue edges joining neighbouring known IrregularROIPoints. The list is rebuilt
        /// on every left press in irregular edit mode.
        /// </summary>
        private List<TLine> drawIrregularROILinesList = new List<TLine>();
        /// <summary>
        /// Fractions along the top, left, bottom and right sides of roiRectangle, in index order 0
        /// to 3; -1 means no point has been placed on that side. Example: 0.25 at index 0 lies a
        /// quarter of the width from the left end of the top side.
        /// </summary>
        private double[] IrregularROIPoints = new double[4] { -1, -1, -1, -1 };//不规则ROI的四个顶点

        /// <summary>
        /// Text painted by drawText when no drawTextSignal is bound. Each item's pos chooses a
        /// corner or the centre.
        /// </summary>
        private List<TDrawString> drawTextList = new List<TDrawString>();
        /// <summary>
        /// Results painted by drawDetectRes when no drawDetResSignal is bound. Coordinates are in
        /// image pixels and are converted with img2ScenePose at paint time.
        /// </summary>
        private List<TDetectRes> drawDetResList = new List<TDetectRes>();



        /// <summary>
        /// 定时器，用于刷新界面
        /// </summary>
        Timer tmrUpdate = new Timer();

        int times = 3;

        /// <summary>
        /// 认为绘制不规则ROI
        /// </summary>
        /// <param name="aIrregularROI"></param>
        public void OpenIrregularROI(bool aIrregularROI)
        {
            // Takes effect on later ROI drags and paints. A switch to cmd_None resets it to false,
            // so it has to be set again after each close.
            this._isIrregularROI = aIrregularROI;
        }

        #region 构造和释放函数

        /// <summary>
        /// CameraView构造函数
        /// </summary>
        /// <param name="aSceneWith"></param>
        public CameraView(int aSceneWith = 100, int aSceneHeight = 100)
        {
            // InitializeComponent runs first because the lines below size, subscribe to and
            // configure the picture boxes it creates.
            InitializeComponent();
            #region 初始化界面
            this.SetStyle(ControlStyles.UserPaint, true);//使控件开始支持用户自己重绘;  
            this.SetStyle(ControlStyles.ResizeRedraw, true); //调整控件大小时重绘控件  
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); //控件忽略窗口消息WM_ERASEBKGND,减少控件闪烁  
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);  //打开双缓冲
            this.SetStyle(ControlStyles.Selectable, true);  //控件可以获取焦点的关键
            // 设置控件的初始大小
            this.Width = aSceneWith;
            this.Height = aSceneHeight;
            // ShowImg sizes start as the scene size so calcActualArea divides by non-zero values
            // before ShowImage supplies a real bitmap. With the default 100 by 100 the aspect
            // ratio is 1.
            ShowImgWidth = aSceneWith;
            ShowImgHeight = aSceneHeight;

            _isIrregularROI = false;
          
            // 计算缩放比例+计算偏移量=计算出实际显示窗口大小
            calcActualArea();
            // Lets CameraView_DragEnter and CameraView_DragDrop receive files dropped on the
            // control.
            this.AllowDrop = true;

            // Every 10 ms, timerUpdate runs on the UI thread, forces a garbage collection and
            // copies the current image size into ShowImgWidth and ShowImgHeight.
            tmrUpdate.Tick += new EventHandler(timerUpdate);
            tmrUpdate.Interval = 10;
            tmrUpdate.Enabled = true;
            // These handlers are added after the ones from InitializeComponent. On pBShowImage
            // that means pBShowImage_Paint draws the image first, then drawLines, drawText and
            // drawDetectRes paint over it in that order.
            pBDrawDetRegion.Paint += new PaintEventHandler(drawDetRect);
            pBDrawEvaRegion.Paint += new PaintEventHandler(drawEvaRect);
            pBDrawROI.Paint += new PaintEventHandler(drawRoiRect);
            pBShowImage.Paint += new PaintEventHandler(drawLines);
            pBShowImage.Paint += new PaintEventHandler(drawText);
            pBShowImage.Paint += new PaintEventHandler(drawDetectRes);

            // 定义矩形检测区域控件
            detRegionRectangle = new ResizableRectangle(pBShowImage, LanguageString.detectionAreaStr[(int)_languageType], "")
            {
                Location = new System.Drawing.Point(0, 0),
                Size = new System.Drawing.Size(200, 200), 
                LineColor = System.Drawing.Color.LimeGreen,
                LineVisible = false,
                LineWidth = 3,
               
            };
            // 定义矩形评估区域控件
            evaRegionRectangle = new ResizableRectangle(pBDrawDetRegion, LanguageString.evaluationAreaStr[(int)_languageType], LanguageString.definitionStr[(int)_languageType] + "：")
            {
                Location = new System.Drawing.Point(0, 0),
                Size = new System.Drawing.Size(200, 200),
                LineColor = System.Drawing.Color.Blue,
                LineVisible = false,
                LineWidth = 3,
         
            };

            // 定义矩形ROI控件
            roiRectangle = new ResizableRectangle(pBDrawEvaRegion, "", "")
            {
                Location = new System.Drawing.Point(0, 0),
                Size = new System.Drawing.Size(0, 0),
                LineColor = System.Drawing.Color.Red,
                LineVisible = false,
                LineWidth = 3,
   
            };
            // 定义弧形ROI控件
            roiArc = new ResizableArc(pBDrawEvaRegion)
            {
                ArcColor = System.Drawing.Color.Red,
                LineWidth = 3,
                Location = new System.Drawing.Point(200, 200),
                Size = new Size(100, 100),
                LineVisible = false,
     
            };
            //解决ROI控件无法拖放等问题，需要进行图层管理
            detRegionRectangle.bringToFront();
            evaRegionRectangle.bringToFront();
            roiRectangle.bringToFront();
            roiArc.bringToFront();

            #endregion 初始化界面
        }

        /// <summary>
        /// 释放CameraView资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            if (disposing) {
                // The timer is not added to components, so it needs its own Dispose call. This
                // call also stops further ticks.
                tmrUpdate.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // The extended style is combined with whatever the base class sets and takes
                // effect when the window handle is created.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;      // turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        #endregion 构造和释放函数

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// All four picture boxes start docked to fill the control, with the designer's add order.
        /// CameraViewLoadEvent later reparents them into a chain, so only pBDrawROI gets the mouse
        /// handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pBShowImage = new System.Windows.Forms.PictureBox();
            this.pBDrawDetRegion = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pBDrawROI = new System.Windows.Forms.PictureBox();
            this.pBDrawEvaRegion = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pBShowImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBDrawDetRegion)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBDrawROI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBDrawEvaRegion)).BeginInit();
            this.SuspendLayout();
            // 
            // pBShowImage
            // 
            this.pBShowImage.BackColor = System.Drawing.Color.White;
            this.pBShowImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBShowImage.Location = new System.Drawing.Point(0, 0);
            this.pBShowImage.Margin = new System.Windows.Forms.Padding(0);
            this.pBShowImage.Name = "pBShowImage";
            this.pBShowImage.Size = new System.Drawing.Size(300, 300);
            this.pBShowImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBShowImage.TabIndex = 0;
            this.pBShowImage.TabStop = false;
            this.pBShowImage.Paint += new System.Windows.Forms.PaintEventHandler(this.pBShowImage_Paint);
            // 
            // pBDrawDetRegion
            // 
            this.pBDrawDetRegion.BackColor = System.Drawing.SystemColors.Control;
            this.pBDrawDetRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBDrawDetRegion.Location = new System.Drawing.Point(0, 0);
            this.pBDrawDetRegion.Margin = new System.Windows.Forms.Padding(0);
            this.pBDrawDetRegion.Name = "pBDrawDetRegion";
            this.pBDrawDetRegion.Size = new System.Drawing.Size(300, 300);
            this.pBDrawDetRegion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBDrawDetRegion.TabIndex = 1;
            this.pBDrawDetRegion.TabStop = false;
            this.pBDrawDetRegion.Paint += new System.Windows.Forms.PaintEventHandler(this.pBDrawDetRegion_Paint);
            this.pBDrawDetRegion.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.MouseWheelOnAllViewEvent);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveImageToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(125, 26);
            // 
            // saveImageToolStripMenuItem
            // 
            this.saveImageToolStripMenuItem.Name = "saveImageToolStripMenuItem";
            this.saveImageToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.saveImageToolStripMenuItem.Text = "保存图片";
            this.saveImageToolStripMenuItem.Click += new System.EventHandler(this.SaveShowPicture);
            // 
            // pBDrawROI
            // 
            this.pBDrawROI.BackColor = System.Drawing.SystemColors.Control;
            this.pBDrawROI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBDrawROI.Location = new System.Drawing.Point(0, 0);
            this.pBDrawROI.Margin = new System.Windows.Forms.Padding(0);
            this.pBDrawROI.Name = "pBDrawROI";
            this.pBDrawROI.Size = new System.Drawing.Size(300, 300);
            this.pBDrawROI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBDrawROI.TabIndex = 2;
            this.pBDrawROI.TabStop = false;
            this.pBDrawROI.Paint += new System.Windows.Forms.PaintEventHandler(this.pBDrawROI_Paint);
            this.pBDrawROI.DoubleClick += new System.EventHandler(this.MouseDoubleClickOnPictureBoxDrawEvent);
            this.pBDrawROI.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDownOnPictureBoxDrawEvent);
            this.pBDrawROI.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMoveOnPictureBoxDrawEvent);
            this.pBDrawROI.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MouseUpOnPictureBoxDrawEvent);
            // 
            // pBDrawEvaRegion
            // 
            this.pBDrawEvaRegion.BackColor = System.Drawing.SystemColors.Control;
            this.pBDrawEvaRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBDrawEvaRegion.Location = new System.Drawing.Point(0, 0);
            this.pBDrawEvaRegion.Margin = new System.Windows.Forms.Padding(0);
            this.pBDrawEvaRegion.Name = "pBDrawEvaRegion";
            this.pBDrawEvaRegion.Size = new System.Drawing.Size(300, 300);
            this.pBDrawEvaRegion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBDrawEvaRegion.TabIndex = 3;
            this.pBDrawEvaRegion.TabStop = false;
            this.pBDrawEvaRegion.Paint += new System.Windows.Forms.PaintEventHandler(this.pBDrawEvaRegion_Paint);
            // 
            // CameraView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(70)))));
            this.Controls.Add(this.pBDrawROI);
            this.Controls.Add(this.pBDrawEvaRegion);
            this.Controls.Add(this.pBShowImage);
            this.Controls.Add(this.pBDrawDetRegion);
            this.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CameraView";
            this.Size = new System.Drawing.Size(300, 300);
            this.Load += new System.EventHandler(this.CameraViewLoadEvent);
            this.SizeChanged += new System.EventHandler(this.CameraViewSizeChangeEvent);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.CameraView_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.CameraView_DragEnter);
            this.DoubleClick += new System.EventHandler(this.MouseDoubleClickOnPictureBoxDrawEvent);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.MouseWheelOnAllViewEvent);
            ((System.ComponentModel.ISupportInitialize)(this.pBShowImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBDrawDetRegion)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBDrawROI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBDrawEvaRegion)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox pBShowImage;
        private System.Windows.Forms.PictureBox pBDrawDetRegion;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem saveImageToolStripMenuItem;
        /// <summary>
        /// Topmost layer after Load. Its MouseDown, MouseMove and MouseUp drive every drawing mode,
        /// and its double-click resets the zoom.
        /// </summary>
        private System.Windows.Forms.PictureBox pBDrawROI;
        private System.Windows.Forms.PictureBox pBDrawEvaRegion;

        #endregion 组件设计器生成的代码

        #region 公有事件

        //获取和设置相机的索引
        public int CameraIdx
        {
            get
            {
                return _cameraIdx;
            }
            set
            {
                _cameraIdx = value;
            }
        }

        //设置语言类型
        public TLanguageType LanguageType
        {
            get
            {
                return _languageType;
            }
            set
            {
                try
                {
                    // The value is stored before the lookups so the new index is used. If a lookup
                    // throws, the value stays changed while later labels keep their old text, and
                    // the message is shown through bcs.appShowMessage.
                    _languageType = value;
                    detRegionRectangle.labelName.Text = LanguageString.detectionAreaStr[(int)_languageType];
                    evaRegionRectangle.labelName.Text = LanguageString.evaluationAreaStr[(int)_languageType];
                    evaRegionRectangle.LabelDefinition.Text = LanguageString.definitionStr[(int)_languageType] + "：";
                    saveImageToolStripMenuItem.Text = LanguageString.saveImageStr[(int)_languageType];
                }
                catch(Exception ex)
                {
                    bcs.appShowMessage(ex.Message);
                }
            }
        }
       
        /// <summary>
        /// 状态命令改变后执行的操作
        /// </summary>
        public TFuncStatusCommand CurStatusCommand
        {
            get { return _curCommand; }
        }

        public List<TDrawString> DrawTextList
        {
            get
            {
                return drawTextList;
            }
            set
            {
                // Replaces the list reference. drawText reads whichever list is current when
                // pBShowImage paints; setting this does not itself trigger a repaint.
                this.drawTextList = value;
            }
        }

        public List<TDetectRes> DrawDetResList
        {
            get
            {
                return this.drawDetResList;
            }
            set
            {
                this.drawDetResList = value;
            }
        }


        //图片坐标转场景坐标（传入图片坐标）
        public PointF img2ScenePose(PointF aImgPos)
        {
            // Reverses the fitting done by calcActualArea: divide by the scale, then add the
            // letterbox offset. Example: with both scales about 3.33 and offsetY 75, image point
            // (500, 250) maps to about (150, 150). It uses the last computed scale and offsets
            // without refreshing them.
            return new PointF((aImgPos.X / scaleX) + offsetX, (aImgPos.Y / scaleY) + offsetY);
        }

        //场景坐标转图像坐标（传入场景位置）
        public PointF scene2ImgPose(PointF aScenePos)
        {
            // Subtracts the offset, multiplies by the scale, then clamps each axis to
            // 0..ShowImgWidth-1 and 0..ShowImgHeight-1, so points in the empty bands land on the
            // image edge. Example: with offsetY 75, scene y 20 gives a negative value and becomes
            // 0.
            PointF imgPos = new PointF((aScenePos.X - offsetX) * scaleX, (aScenePos.Y - offsetY) * scaleY);
            imgPos.X= Math.Min(imgPos.X, ShowImgWidth - 1);
            imgPos.X= Math.Max(imgPos.X, 0);
            imgPos.Y= Math.Min(imgPos.Y, ShowImgHeight - 1);
            imgPos.Y= Math.Max(imgPos.Y, 0);
            return imgPos;
        }
        public Rectangle scene2ImgPose(Rectangle aSceneRect)
        {
            // Only the top-left corner is clamped. Width and height are scaled without clamping,
            // so a rectangle reaching past the image keeps its full scaled size. All values are
            // truncated toward zero.
            Rectangle imgRect = new Rectangle();
            PointF tLocation = scene2ImgPose(new PointF(aSceneRect.X, aSceneRect.Y));
            imgRect.X = (int)tLocation.X;
            imgRect.Y = (int)tLocation.Y;
            imgRect.Width = (int)(aSceneRect.Width * scaleX);
            imgRect.Height = (int)(aSceneRect.Height * scaleY);
            return imgRect;
        }
        public RectangleF scene2ImgPose(RectangleF aSceneRect)
        {
            // Same as the integer overload but keeps fractional values: the corner is clamped, the
            // size is scaled as it is.
            RectangleF imgRect = new RectangleF();
            PointF tLocation = scene2ImgPose(new PointF(aSceneRect.X, aSceneRect.Y));
            imgRect.X = tLocation.X;
            imgRect.Y = tLocation.Y;
            imgRect.Width = aSceneRect.Width * scaleX;
            imgRect.Height = aSceneRect.Height * scaleY;
            return imgRect;
        }

        //图片矩形框转场景矩形框（传入图片矩形框）
        public Rectangle img2ScenePose(Rectangle aImgRect)
        {
            // Unlike the point and RectangleF overloads, this overload refreshes the offsets and
            // scales before converting.
            calcActualArea();//图片显示时需要实时监控图片的偏移量、缩放倍数等
            Rectangle sceneRect = new Rectangle();
            PointF tImgLocation = img2ScenePose(new PointF(aImgRect.X, aImgRect.Y));
            sceneRect.X = (int)tImgLocation.X;
            sceneRect.Y = (int)tImgLocation.Y;
            sceneRect.Width = (int)(aImgRect.Width / scaleX);
            sceneRect.Height = (int)(aImgRect.Height / scaleY);
            return sceneRect;
        }
        public RectangleF img2ScenePose(RectangleF aImgRect)
        {
            // Truncates every field to a whole number even though the type is floating point, and
            // does not call calcActualArea; StaticDraw calls calcActualArea beforehand.
            RectangleF sceneRect = new RectangleF();
            PointF tImgLocation = img2ScenePose(new PointF(aImgRect.X, aImgRect.Y));
            sceneRect.X = (int)tImgLocation.X;
            sceneRect.Y = (int)tImgLocation.Y;
            sceneRect.Width = (int)(aImgRect.Width / scaleX);
            sceneRect.Height = (int)(aImgRect.Height / scaleY);
            return sceneRect;
        }

        #endregion 公有事件

        #region Get和Set操作

        /// <summary>
        /// 获取矩形ROI
        /// </summary>
        public Rectangle RectROIOnPic
        {
            get
            {
                // Truncate drops the fractional part of position and size. The stored value is the
                // one last computed by drawRoiRect.
                return Rectangle.Truncate(_rectROIOnPic);
            }
        }

        /// <summary>
        /// 获取圆形ROI
        /// </summary>
        public Rectangle CircleROIOnPic
        {
            get
            {
                return Rectangle.Truncate(_circleROIOnPic);
            }
        }

        /// <summary>
        /// 获取矩形检测区域
        /// </summary>
        public Rectangle DetectRegionOnPic
        {
            get
            {
                // Holds the value last written by OpenDetectRegion or by drawDetRect during a
                // drag.
                return Rectangle.Truncate(_detectRegionOnPic);
            }
        }

        /// <summary>
        /// 获取矩形评估区域
        /// </summary>
        public Rectangle EvaluateRegionOnPic
        {
            get
            {
                // Holds the value last written by OpenEvaluateRegion or by drawEvaRect during a
                // drag.
                return Rectangle.Truncate(_evaluateRegionOnPic);
            }
        }

        #endregion Get和Set操作

        #region 公有功能性函数

        /// <summary>
        /// 手动恢复界面缩放到初始状态
        /// </summary>
        public void SetPictureBoxInitPos()
        {
            // Docking is turned off so zoom and pan can set pBShowImage's size and location
            // directly. Here they are reset to the whole control, and StaticDraw then repositions
            // the overlays for the resulting scale.
            pBShowImage.Dock = DockStyle.None;
            pBShowImage.Width = this.Width;
            pBShowImage.Height = this.Height;
            pBShowImage.Location = new System.Drawing.Point(0, 0);
            _isInScale = false;
            StaticDraw();
        }

        /// <summary>
        /// 开启十字线显示
        /// </summary>
        public void OpenCrossLine()
        {
            _isPaintCrossLine = true;
            // The cross is drawn by pBShowImage_Paint, so invalidating pBShowImage makes the
            // change appear on the next paint.
            pBShowImage.Invalidate();
        }

        /// <summary>
        /// 关闭十字线显示
        /// </summary>
        public void CloseCrossLine()
        {
            _isPaintCrossLine = false;
            pBShowImage.Invalidate();
        }

        /// <summary>
        /// 获取矩形ROI，实现绘制矩形
        /// </summary>
        public void GetRectROI()
        {
            // Arms cmd_GetROI for a rectangle: the frame is shrunk to nothing, the circle is
            // hidden and pBDrawROI gets a new blank bitmap sized to the layer. The next left drag
            // builds _rectROI in drawRoiRect. Its release either calls addModelSignal or, in
            // irregular mode, moves into ModifyIrregularROI.
            bcs.appShowMessage(LanguageString.getRectROIStr[(int)_languageType]);
            _isOpenROI = true;
            roiRectangle.LineVisible = _isOpenROI;
            roiRectangle.Size = new System.Drawing.Size(0, 0);
            roiArc.LineVisible =false;
            pBDrawROI.Image = new Bitmap(pBDrawROI.Width, pBDrawROI.Height);
            FuncStatusSwitch(TFuncStatusCommand.cmd_GetROI);
            this._paintShape = TPaintShape.rectangle;
        }

        /// <summary>
        /// 将不规则ROI的点设置为未知
        /// </summary>
        public void ModifyIrregularROI()
        {
            // Reached after a rectangle drag in irregular mode. It hides both frames and stores
            // the rectangle's four sides, converted to image coordinates by twoPts2Line, as the
            // dashed outline drawn by drawLines. cmd_ModifyIrregularROI sets _isModifyROI, so
            // later left presses place IrregularROIPoints and a right click finishes through
            // CloseIrregularROI.
            bcs.appShowMessage(LanguageString.modifyIrregularROIStr[(int)_languageType]);
           
            drawRecROILinesList.Clear();
            _isOpenROI = true;
            roiArc.LineVisible = false;
            roiRectangle.LineVisible = false;
            this._paintShape = TPaintShape.rectangle;

            // Sides are added in the order top, left, bottom, right, taken from roiRectangle's
            // current scene location and size.
            TLine tran = twoPts2Line(roiRectangle.Location, new Point(roiRectangle.Location.X + roiRectangle.Size.Width, roiRectangle.Location.Y));
            TLine tlef = twoPts2Line(roiRectangle.Location, new Point(roiRectangle.Location.X, roiRectangle.Location.Y + roiRectangle.Size.Height));
            TLine tbot = twoPts2Line(new Point(roiRectangle.Location.X, roiRectangle.Location.Y + roiRectangle.Size.Height), new Point(roiRectangle.Location.X + roiRectangle.Size.Width, roiRectangle.Location.Y + roiRectangle.Size.Height));
            TLine trig = twoPts2Line(new Point(roiRectangle.Location.X + roiRectangle.Size.Width, roiRectangle.Location.Y), new Point(roiRectangle.Location.X + roiRectangle.Size.Width, roiRectangle.Location.Y + roiRectangle.Size.Height));
            drawRecROILinesList.Add(tran);
            drawRecROILinesList.Add(tlef);
            drawRecROILinesList.Add(tbot);
            drawRecROILinesList.Add(trig);

            FuncStatusSwitch(TFuncStatusCommand.cmd_ModifyIrregularROI);
        }

        /// <summary>
        /// 获取圆形ROI，实现绘制圆形
        /// </summary>
        public void GetCircleROI()
        {
            // Mirrors GetRectROI for the circle: the arc is shrunk to nothing and shown, the
            // rectangle is hidden, and the drag radius is measured in drawRoiRect. Releasing the
            // drag switches into ModifyCircleROI.
            bcs.appShowMessage(LanguageString.getCircleROIStr[(int)_languageType]);
            _isOpenROI = true;
            roiArc.LineVisible =_isOpenROI;
            roiArc.Size = new Size(0, 0);
            roiRectangle.LineVisible =false;
            pBDrawROI.Image = new Bitmap(pBDrawROI.Width, pBDrawROI.Height);
            FuncStatusSwitch(TFuncStatusCommand.cmd_GetROI);
            this._paintShape = TPaintShape.circle;
        }

        /// <summary>
        /// 修改圆形ROI
        /// </summary>
        public void ModifyCircleROI()
        {
            // Entered automatically after a circle drag. In cmd_ModifyROI, pressing near the rim
            // resizes the circle and pressing inside it moves it, as chosen by
            // setModifyPaintROIType. A right click ends the mode with CloseCircleROI.
            bcs.appShowMessage(LanguageString.modifyCircleROIStr[(int)_languageType]);
            _isOpenROI = true;
            roiRectangle.LineVisible = false;
            roiArc.LineVisible =_isOpenROI;
            this._paintShape = TPaintShape.circle;
            FuncStatusSwitch(TFuncStatusCommand.cmd_ModifyROI);
        }

        /// <summary>
        /// 关闭圆形ROI
        /// </summary>
        public void CloseCircleROI()
        {
            // _paintShape is reset to rectangle before ClearDrawLayer, so the ROI layer bitmap
            // really is cleared; for a circle that method skips the clearing. The stored circle
            // bounds in image pixels then go to addModelSignal, before the mode returns to
            // cmd_None.
            bcs.appShowMessage(LanguageString.closeCircleROIStr[(int)_languageType]);
            _isOpenROI = false;
            roiRectangle.LineVisible = _isOpenROI;
            roiArc.LineVisible = _isOpenROI;
            this._paintShape = TPaintShape.rectangle;
            ClearDrawLayer(pBDrawROI);
            if (addModelSignal != null)
            {
                addModelSignal(this.CameraIdx, Rectangle.Truncate(_circleROIOnPic));
            }
            FuncStatusSwitch(TFuncStatusCommand.cmd_None);
        }

        /// <summary>
        /// 关闭矩形ROI状态
        /// </summary>
        public void CloseIrregularROI()
        {
            // Sends _rectROIOnPic, the bounding rectangle, through addModelSignal. The point
            // fractions are read separately through GetIrregularROIPoints. The switch to cmd_None
            // also clears _isIrregularROI.
            bcs.appShowMessage(LanguageString.closeIrregularROIStr[(int)_languageType]);
            _isOpenROI = false;
            roiRectangle.LineVisible = _isOpenROI;
            roiArc.LineVisible = _isOpenROI;
            this._paintShape = TPaintShape.rectangle;
            drawRecROILinesList.Clear();
            drawIrregularROILinesList.Clear();
            ClearDrawLayer(pBDrawROI);
            if (addModelSignal != null)
            {
                addModelSignal(this.CameraIdx, Rectangle.Truncate(_rectROIOnPic));
            }
            FuncStatusSwitch(TFuncStatusCommand.cmd_None);
        }

        /// <summary>
        /// 关闭ROI获取
        /// </summary>
        public void CloseGetROI()
        {
            // Ends ROI work without calling addModelSignal and without clearing the layer bitmap
            // or the stored ROI rectangles.
            bcs.appShowMessage(LanguageString.closeGetROIStr[(int)_languageType]);
            _isOpenROI = false;
            roiRectangle.LineVisible = _isOpenROI;
            roiArc.LineVisible = _isOpenROI;
            FuncStatusSwitch(TFuncStatusCommand.cmd_None);
        }

        /// <summary>
        /// 获取评估区域，实现绘制矩形
        /// </summary>
        public void GetEvaluateRegion()
        {
            // Arms cmd_GetEvaRegion, which hides the frame's labels, and shrinks the frame so the
            // previous region vanishes until the next drag. _isOpenEvaRegion is not changed, so on
            // release the labels reappear only if the region was already open.
            bcs.appShowMessage(LanguageString.getEvaluateRegionStr[(int)_languageType]);
            FuncStatusSwitch(TFuncStatusCommand.cmd_GetEvaRegion);
            evaRegionRectangle.Size = new System.Drawing.Size(0, 0);
        }

        /// <summary>
        /// 开启评估区域
        /// </summary>
        /// <param aModelRect="检测区域"></param>
        public void OpenEvaluateRegion(Rectangle detectRect)
        {
            bcs.appShowMessage(LanguageString.openEvaluateRegionStr[(int)_languageType]);
            // detectRect is taken as scene coordinates and converted to image pixels for storage.
            // An empty rectangle becomes 100 by 100 at the scene origin. The open flag is set
            // first because PaintEvaluateRegionOnDrawLayer returns immediately while it is false.
            if (detectRect.IsEmpty) detectRect = new Rectangle(0, 0, 100, 100);
            _isOpenEvaRegion = true;
            _evaluateRegionOnPic = scene2ImgPose(detectRect);
            PaintEvaluateRegionOnDrawLayer(detectRect, false);
            FuncStatusSwitch(TFuncStatusCommand.cmd_None);
            evaRegionRectangle.LineVisible = _isOpenEvaRegion;
        }

        /// <summary>
        /// 设置评估区域判定数值
        /// </summary>
        /// <param aModelRect="检测区域"></param>
        public void SetEvaluateRegionScore(int score)
        {
            // Ignored for negative scores, while an evaluation drag is armed, or while the region
            // is closed. Otherwise the label shows the definition text followed by the number.
            if (score < 0) return;
            if (_isPaintEvaluateRegion || !_isOpenEvaRegion)  return; 
            evaRegionRectangle.LabelDefinition.Text = LanguageString.definitionStr[(int)_languageType] + score.ToString();
        }

        /// <summary>
        /// 关闭评估区域
        /// </summary>
        public void CloseEvaluateRegion()
        {
            // ClearDrawLayer hides the frame and blanks the layer bitmap. _evaluateRegionOnPic is
            // kept, but StaticDraw skips it while the flag is false.
            bcs.appShowMessage(LanguageString.closeEvaluateRegionStr[(int)_languageType]);
            _isOpenEvaRegion = false;
            evaRegionRectangle.LineVisible = _isOpenEvaRegion;
            ClearDrawLayer(pBDrawEvaRegion);
            FuncStatusSwitch(TFuncStatusCommand.cmd_None);
        }

        /// <summary>
        /// 获取检测区域，实现绘制矩形
        /// </summary>
        public void GetDetectRegion()
        {
            // Same pattern as GetEvaluateRegion for the green detection frame: cmd_GetDetRegion
            // hides its labels and the frame is emptied until the next drag.
            bcs.appShowMessage(LanguageString.getDetectRegionStr[(int)_languageType]);
            FuncStatusSwitch(TFuncStatusCommand.cmd_GetDetRegion);
            detRegionRectangle.Size = new System.Drawing.Size(0, 0);
        }

        /// <summary>
        /// 开启检测区域
        /// </summary>
        /// <param aModelRect="检测区域"></param>
        public void OpenDetectRegion(Rectangle detectRect)
        {
            bcs.appShowMessage(LanguageString.openDetectRegionStr[(int)_languageType]);
            // As with the evaluation region, the argument is in scene coordinates and an empty one
            // becomes 100 by 100 at the origin. The flag is set before painting so
            // PaintDetectRegionOnDrawLayer does not return early.
            if (detectRect.IsEmpty) detectRect = new Rectangle(0, 0, 100, 100);

            _isOpenDetRegion = true;
            detRegionRectangle.LineVisible = _isOpenDetRegion;
            _detectRegionOnPic = scene2ImgPose(detectRect);
            PaintDetectRegionOnDrawLayer(detectRect);
            FuncStatusSwitch(TFuncStatusCommand.cmd_None);
            
        }

        /// <summary>
        /// 关闭检测区域
        /// </summary>
        public void CloseDetectRegion()
        {
            bcs.appShowMessage(LanguageString.closeDetectRegionStr[(int)_languageType]);
            _isOpenDetRegion = false;
            detRegionRectangle.LineVisible = _isOpenDetRegion;
            ClearDrawLayer(pBDrawDetRegion);
            FuncStatusSwitch(TFuncStatusCommand.cmd_None);
        }

        /// <summary>
        /// 修改检测区域
        /// </summary>
        public void ModifyDetectRegion()
        {
            // cmd_ModifyDetRegion sets both _isModifyDetectRegion and _isPaintDetectRegion.
            // MouseMove then picks a cursor from the handle under the mouse, and a left drag
            // reshapes _detectRegion. The first left release or a resize clears
            // _isModifyDetectRegion.
            bcs.appShowMessage(LanguageString.modifyDetectRegionStr[(int)_languageType]);
            FuncStatusSwitch(TFuncStatusCommand.cmd_ModifyDetRegion);
 
        }

        /// <summary>
        /// 关闭修改检测区域
        /// </summary>
        public void CloseModifyDetectRegion()
        {
            // Restores the frame's style and snaps it to _detectRegion in scene coordinates.
            // _detectRegionOnPic is not recomputed here.
            bcs.appShowMessage(LanguageString.closeModifyDetectRegionStr[(int)_languageType]);
            detRegionRectangle.LineColor = Color.LimeGreen;
            detRegionRectangle.LineWidth = 3;

            detRegionRectangle.Size = new Size(Rectangle.Truncate(_detectRegion).Width, Rectangle.Truncate(_detectRegion).Height);
            detRegionRectangle.Location = Rectangle.Truncate(_detectRegion).Location;
            FuncStatusSwitch(TFuncStatusCommand.cmd_None);
        }

        /// <summary>
        /// 开启鼠标选点功能
        /// </summary>
        public void OpenMouseLocateMode()
        {
            bcs.appShowMessage(LanguageString.openMouseLocateModeStr[(int)_languageType]);
            // In cmd_MouseLocate a left press sends the clicked point, converted to clamped image
            // pixels, through mouseLocateSignal instead of starting a drag. The cross cursor
            // survives because MouseDown and checkMouseType reset the cursor only when not
            // locating.
            pBShowImage.Cursor = Cursors.Cross;
            FuncStatusSwitch(TFuncStatusCommand.cmd_MouseLocate);
        }

        /// <summary>
        /// 关闭鼠标选点功能
        /// </summary>
        public void CloseMouseLocateMode()
        {
            bcs.appShowMessage(LanguageString.closeMouseLocateModeStr[(int)_languageType]);
            pBShowImage.Cursor = Cursors.Default;
            FuncStatusSwitch(TFuncStatusCommand.cmd_None);
        }

        /// <summary>
        /// 设置添加模板的信号
        /// </summary>
        /// <param aModelRect="aFunc"></param>
        public void SetModelSlotFunc(signal_AddModel aFunc)
        {
            // Binds aFunc only while no handler is set, so later calls are ignored. The public
            // field can still be assigned directly. The other Set*SlotFunc methods below follow
            // the same rule.
            if (addModelSignal == null)
            {
                addModelSignal = aFunc;
            }
        }

        /// <summary>
        /// 设置获取检测区域信号
        /// </summary>
        /// <param aModelRect="aFunc"></param>
        public void SetDetRegionSlotFunc(signal_GetDetRegion aFunc)
        {
            if (getDetRegionSignal == null)
            {
                getDetRegionSignal = aFunc;
            }
        }
        /// <summary>
        /// 设置获取评估区域信号
        /// </summary>
        /// <param aModelRect="aFunc"></param>
        public void SetEvaRegionSlotFunc(signal_GetEvaRegion aFunc)
        {
            if (getEvaRegionSignal == null)
            {
                getEvaRegionSignal = aFunc;
            }
        }

        /// <summary>
        /// 设置鼠标选点模式信号
        /// </summary>
        /// <param aModelRect="aFunc"></param>
        public void SetMouseLocateSlotFunc(signal_MouseLocate aFunc)
        {
            if (mouseLocateSignal == null)
            {
                mouseLocateSignal = aFunc;
            }
        }

        /// <summary>
        /// 设置拖拽的信号
        /// </summary>
        /// <param aModelRect="aFunc"></param>
        public void SetDragDropSlotFunc(signal_DragDrop aFunc)
        {
            if(dragDropSignal==null)
            {
                dragDropSignal = aFunc;
            }
        }

        /// <summary>
        /// 设置绘制文字信号
        /// </summary>
        /// <param aModelRect="aFunc"></param>
        public void SetDrawTextSlotFunc(signal_DrawText aFunc)
        {
            if (drawTextSignal == null)
            {
                drawTextSignal = aFunc;
            }
        }

        /// <summary>
        /// 设置绘制检测结果信号
        /// </summary>
        /// <param aModelRect="aFunc"></param>
        public void SetDrawDetectResSlotFunc(signal_DrawDetRes aFunc)
        {
            if (drawDetResSignal == null)
            {
                drawDetResSignal = aFunc;
            }
        }

        /// <summary>
        /// 设置状态命令改变后执行的操作
        /// </summary>
        /// <param aModelRect="aFunc"></param>
        public void SetStatusCmdChangedSlotFunc(signal_StatusCmdChanged aFunc)
        {
            if (statusCmdChangedSignal == null)
            {
                statusCmdChangedSignal = aFunc;
            }
        }
        /// <summary>
        /// 被曝光后进行图片缓存以及缩放等操作
        /// </summary>
        /// <param name="aImg">相机的图像缓冲区指针</param>
        public void ShowImage(Bitmap aImg)
        {
            // A null image is ignored and the previous image stays shown. The bitmap reference is
            // stored as given, and its size feeds the next calcActualArea. Overlays are not
            // repositioned here; that happens at the next StaticDraw on zoom, resize or release.
            if (aImg == null)
            {
                return;
            }

            
            //写入图像并显示到界面上
            pBShowImage.Image = aImg;
            ShowImgWidth = aImg.Width;
            ShowImgHeight = aImg.Height;

        }

        /// <summary>
        /// 重绘界面上的控件
        /// </summary>
        public void ImgInvalidate()
        {
            this.Invalidate();
        }

        /// <summary>
        /// 按下处理函数
        /// </summary>
        public void KeyDownOnView()
        {
            // The view reads no keyboard state itself; any call sets the Ctrl flag, so the host
            // decides which key counts.
            this._isCrtlDown = true;
        }
        /// <summary>
        /// 弹起处理函数
        /// </summary>
        public void KeyUpOnView()
        {
            _isCrtlDown = false;
        }
        /// <summary>
        /// 弹出菜单
        /// </summary>
        public void SetMenuStrip(ContextMenuStrip aContextMenuStrip)
        {
            // Replaces the menu shown on a plain right click. The built-in save item stays on the
            // old strip, though the LanguageType setter still retitles it.
            this.contextMenuStrip = aContextMenuStrip;
        }

        /// <summary>
        /// 返回不规则ROI四个点的比例
        /// </summary>
        /// <param name="aIrregularROIPoints">四个顶点的比例,00、11、&、22、33、00</param>
        public void GetIrregularROIPoints(ref double[] aIrregularROIPoints)
        {
            // The caller's variable ends up referring to the same array as IrregularROIPoints, so
            // later changes by either side are seen by both.
            aIrregularROIPoints = IrregularROIPoints;
        }
        #endregion 公有功能函数        


        #region 私有函数

        /// <summary>
        /// 获取最近矩形边
        /// </summary>
        /// <param name="point"></param>
        /// <param name="rectangle"></param>
        private void ClosestEdgeToRectangle(Point point, Rectangle rectangle)
        {
            // Picks the side nearest to point. Index 0 is the top (distance in y to rectangle.Y),
            // 2 the bottom, 1 the left, 3 the right. Ties go to the side checked first, in the
            // order top, bottom, left, right. Example: rectangle (100,100,200,100) and point
            // (150,105) give distances 5, 95, 50 and 150, so side 0 is chosen.
            float minDistance = float.MaxValue;
            int closestEdge = 0;
            float distanceToLeft=Math.Abs(point.Y - rectangle.Y);
            if (distanceToLeft < minDistance)
            {
                minDistance = distanceToLeft;
                closestEdge = 0;
            }
            float distanceToRight = Math.Abs(point.Y - (rectangle.Y + rectangle.Height));
            if (distanceToRight < minDistance)
            {
                minDistance = distanceToRight;
                closestEdge = 2;
            }
            float distanceToTop = Math.Abs(point.X - rectangle.X);
            if (distanceToTop < minDistance)
            {
                minDistance = distanceToTop;
                closestEdge = 1;
            }
            float distanceToBottom = Math.Abs(point.X - (rectangle.X + rectangle.Width));
            if (distanceToBottom < minDistance)
            {
                closestEdge = 3;
            }
            if(closestEdge==0||closestEdge==2)//上下边
            {
                // The fraction is measured along the chosen side. Continuing the example,
                // (150-100)/200 = 0.25 is stored at index 0.
                if(point.X > rectangle.X && point.X < rectangle.X + rectangle.Width)
                {
                    IrregularROIPoints[closestEdge] = (double)(point.X - rectangle.X) / (double)rectangle.Width;
                }
                else
                {
                    IrregularROIPoints[closestEdge] = -1;
                }
            }
            if(closestEdge==1||closestEdge==3)//左右边
            {
                // Only points strictly between the corners give a fraction inside (0,1); a press
                // at or beyond a corner's coordinate marks that side -1.
                if (point.Y > rectangle.Y && point.Y < rectangle.Y + rectangle.Height)
                {
                    IrregularROIPoints[closestEdge] = (double)(point.Y - rectangle.Y) / (double)rectangle.Height;
                }
                else
                {
                    IrregularROIPoints[closestEdge] = -1;
                }
            }
        }
        /// <summary>
        /// With a transparent BackColor a Windows Forms control shows its parent behind it, so each
        /// layer is made the child of the one below. Only then do the overlays let the image show
        /// through.
        /// </summary>
        void CameraViewLoadEvent(object sender, EventArgs e)
        {
            pBDrawDetRegion.BackColor = Color.Transparent;

            pBDrawDetRegion.Parent = pBShowImage;
            pBDrawEvaRegion.BackColor = Color.Transparent;
            pBDrawEvaRegion.Parent = pBDrawDetRegion;
            pBDrawROI.BackColor = Color.Transparent;
            pBDrawROI.Parent = pBDrawEvaRegion;
            //先设置好各个图层，再调用此函数，否则画图会错误
            SetPictureBoxInitPos();
        }

        /// <summary>
        /// 将pictureBox设置为相机窗口大小
        /// </summary>
        void CameraViewSizeChangeEvent(object sender, EventArgs e)
        {
            // Every resize drops any zoom or pan. Very small sizes skip the rest so the centre and
            // the overlay redraw are not computed for a degenerate view.
            SetPictureBoxInitPos();
     
            if (this.Width < 2 || this.Height < 2) return;
            _origin = new System.Drawing.Point(this.Width / 2, this.Height / 2);
            //图像固定不动
            StaticDraw();
            // Ends any detection-region edit on resize. _isPaintDetectRegion keeps its current
            // value.
            _isModifyDetectRegion = false;
        }

        /// <summary>
        /// 在视图内滚轮缩放
        /// </summary>
        void MouseWheelOnAllViewEvent(object sender, MouseEventArgs e)
        {
            // Zooms around the last known cursor position by keeping its relative position inside
            // pBShowImage fixed. Example: pBShowImage at x 0, width 300, cursor at 150 gives ratio
            // 0.5. One step up makes the width 360 and moves the box to 150 - 0.5*360 = -30.
            if (e.Delta != 0)
            {
                //获取视图坐标系中显示图像的左上角坐标
                double tPicLocX = pBShowImage.Location.X;
                double tPicLocY = pBShowImage.Location.Y;
                //计算当前位置的相对坐标(pictureBox界面中)
                double tRatioX = ((double)_mousePosInCameraView.X - tPicLocX) / (double)pBShowImage.Width;
                double tRatioY = ((double)_mousePosInCameraView.Y - tPicLocY) / (double)pBShowImage.Height;

                double tRatio = 1.20;
                int tWidth = pBShowImage.Width;
                int tHeight = pBShowImage.Height;
                if (e.Delta > 0)
                {
                    // Zooming in stops once either side reaches ten times the control's size.
                    if (tHeight >= (this.Height * 10) || tWidth >= (this.Width * 10))
                    {
                        return;
                    }
                    pBShowImage.Width = (int)((double)tWidth * tRatio);
                    pBShowImage.Height = (int)((double)tHeight * tRatio);
                    double tNewX = (_mousePosInCameraView.X - tRatioX * pBShowImage.Width);
                    double tNewY = (_mousePosInCameraView.Y - tRatioY * pBShowImage.Height);
                    pBShowImage.Location = new Point((int)tNewX, (int)tNewY);
                    if (_isCrtlDown)
                    {
                        // With Ctrl held, the measurement start point is scaled by the same ratio
                        // and the end point jumps to the wheel position.
                        _start = new Point((int)(_start.X * tRatio), (int)(_start.Y * tRatio));
                        _end = e.Location;
                    }
                    else
                        _isInScale = true;
                }
                else
                {
                    // Zooming out resets the view completely once either side is at or below the
                    // control's size or at most 50 pixels, so the image never becomes smaller than
                    // the view.
                    if (tHeight <= this.Height || tWidth <= this.Width || tHeight <= 50 || tWidth <= 50)
                    {
                        SetPictureBoxInitPos();
                        return;
                    }
                    pBShowImage.Width = (int)((double)tWidth / tRatio);
                    pBShowImage.Height = (int)((double)tHeight / tRatio);
                    double tNewX = (_mousePosInCameraView.X - tRatioX * pBShowImage.Width);
                    double tNewY = (_mousePosInCameraView.Y - tRatioY * pBShowImage.Height);
                    pBShowImage.Location = new Point((int)tNewX, (int)tNewY);
                    if (_isCrtlDown)
                    {
                        _start = new Point((int)(_start.X / tRatio), (int)(_start.Y / tRatio));
                        _end = e.Location;
                    }
                    else
                        _isInScale = true;
                }
                // Overlays are stored in image pixels, so they are re-projected after every zoom
                // step.
                StaticDraw();
            }
        }

        /// <summary>
        /// 静止ROI框
        /// </summary>
        void StaticDraw()
        {
            // Refreshes the scales and offsets first, then rebuilds each open overlay's scene
            // rectangle from its stored image rectangle. Closed regions are skipped inside the
            // painters. Only the ROI shape currently selected by _paintShape is repositioned.
            calcActualArea();
            //使图像内的检测框框跟随图像一起缩放
            PaintDetectRegionOnDrawLayer(img2ScenePose(_detectRegionOnPic), true);
            //使图像内的检测框框跟随图像一起缩放
            PaintEvaluateRegionOnDrawLayer(img2ScenePose(_evaluateRegionOnPic), true);
            //使图像内的ROI框跟随图像一起缩放,先绘制红色矩形框
            if (_paintShape == TPaintShape.rectangle)
                PaintROIOnDrawLayer(img2ScenePose(_rectROIOnPic), true);
            else
                PaintROIOnDrawLayer(img2ScenePose(_circleROIOnPic), true);
        }

        /// <summary>
        /// 点击界面事件（画画线的起点）
        /// </summary>
        void MouseDownOnPictureBoxDrawEvent(object sender, MouseEventArgs e)
        {
            if (!_isMouseLocate)
                pBShowImage.Cursor = Cursors.Default;
            // The middle button starts a pan, which MouseMove carries out and MouseUp ends.
            if (e.Button == MouseButtons.Middle)
            {
                pBShowImage.Cursor = Cursors.SizeAll;
                _isInMove = true;
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (_isMouseLocate&&mouseLocateSignal!=null)
                {
                    // The location is clamped into the image by scene2ImgPose, so clicks in the
                    // letterbox bands report an edge pixel.
                    mouseLocateSignal(scene2ImgPose(e.Location));
                }
                else
                {
                    // Starting a drag also cancels the scale state so the draw methods run again.
                    _start = e.Location;
                    _end = _start;
                    _isInDraw = true;
                    _isInScale = false;

                    // Each press in irregular edit mode records one side's fraction and then
                    // redraws the edges between neighbouring sides that both have a point. Each
                    // blue edge is stored in image coordinates through twoPts2Line.
                    if (_isModifyROI&&_isIrregularROI)
                    {
                        
                        drawIrregularROILinesList.Clear();
                        ClosestEdgeToRectangle(_start, new Rectangle(roiRectangle.Location,roiRectangle.Size));
                        // Edges join top to left, left to bottom, bottom to right, and right to
                        // top, so four known points form a closed quadrilateral.
                        if(IrregularROIPoints[0] != -1 && IrregularROIPoints[1] != -1)
                        {
                            TLine t0 = twoPts2Line(new Point(this.roiRectangle.Location.X + (int)(IrregularROIPoints[0] * this.roiRectangle.Size.Width), this.roiRectangle.Location.Y), new Point(this.roiRectangle.Location.X, this.roiRectangle.Location.Y + (int)(this.IrregularROIPoints[1] * this.roiRectangle.Size.Height)));
                            drawIrregularROILinesList.Add(t0);
                        }
                        if (IrregularROIPoints[1] != -1 && IrregularROIPoints[2] != -1)
                        {
                            TLine t1 = twoPts2Line(new Point(this.roiRectangle.Location.X + (int)(IrregularROIPoints[2] * this.roiRectangle.Size.Width), this.roiRectangle.Location.Y + this.roiRectangle.Size.Height), new Point(this.roiRectangle.Location.X, this.roiRectangle.Location.Y + (int)(this.IrregularROIPoints[1] * this.roiRectangle.Size.Height)));
                            drawIrregularROILinesList.Add(t1);
                        }
                        if (IrregularROIPoints[2] != -1 && IrregularROIPoints[3] != -1)
                        {
                            TLine t2 = twoPts2Line(new Point(this.roiRectangle.Location.X + (int)(IrregularROIPoints[2] * this.roiRectangle.Size.Width), this.roiRectangle.Location.Y + this.roiRectangle.Size.Height), new Point(this.roiRectangle.Location.X + this.roiRectangle.Size.Width, this.roiRectangle.Location.Y + (int)(this.IrregularROIPoints[3] * this.roiRectangle.Size.Height)));
                            drawIrregularROILinesList.Add(t2);
                        }
                        if (IrregularROIPoints[3] != -1 && IrregularROIPoints[0] != -1)
                        {
                            TLine t3 = twoPts2Line(new Point(this.roiRectangle.Location.X + (int)(IrregularROIPoints[0] * this.roiRectangle.Size.Width), this.roiRectangle.Location.Y), new Point(this.roiRectangle.Location.X + this.roiRectangle.Size.Width, this.roiRectangle.Location.Y + (int)(this.IrregularROIPoints[3] * this.roiRectangle.Size.Height)));
                            drawIrregularROILinesList.Add(t3);
                        }                   
                    }

                }

            }
            else if (e.Button == MouseButtons.Right)
            {
                // Right-click priority: with Ctrl, remove the last measurement; then finish a
                // circle edit; then finish an irregular ROI; otherwise show the context menu at
                // the cursor.
                if (_isCrtlDown)
                {
                    if (drawLinesList.Count > 0)
                    {
                        drawLinesList.RemoveAt(drawLinesList.Count - 1);
                    }
                }
                else if (_isModifyROI && _paintShape == TPaintShape.circle)
                {
                    CloseCircleROI();
                }
                else if (_isModifyROI && _paintShape == TPaintShape.rectangle && _isIrregularROI)
                {
                    CloseIrregularROI();
                }
                else
                {
                    contextMenuStrip.Show(Cursor.Position);
                }
            }
        }

        /// <summary>
        /// 滑动界面过程中（画轮廓）
        /// </summary>
        void MouseMoveOnPictureBoxDrawEvent(object sender, MouseEventArgs e)
        {
            // The cursor is updated first, because ModifyPaintROIOnDrawLayer and
            // ModifyPaintDetectRegionOnDrawLayer decide what to do from pBShowImage.Cursor.
            checkMouseType();

            // Draw-time updates run only while the left button is held; other moves still reach
            // the pan and the position update below.
            if (_isInDraw && e.Button == MouseButtons.Left)
            {
                _end = e.Location;
                if (_isModifyROI)
                {
                    // In ROI edit mode a Hand or SizeAll cursor also sets _isPaintROI, so
                    // drawRoiRect runs here and again in the block below.
                    ModifyPaintROIOnDrawLayer(e.Location);
                    if (_start != _end)
                    {
                        drawRoiRect(null, null);
                    }
                }
                if (_isPaintROI)
                {
                    if (_start != _end)
                    {
                        drawRoiRect(null, null);
                    }
                }
                if (_isModifyDetectRegion)
                {
                    ModifyPaintDetectRegionOnDrawLayer(e.Location);
                    if (_start != _end)
                    {
                        drawDetRect(null, null);
                    }
                }
                if (_isPaintDetectRegion)
                {

                    if (_start != _end)
                    {
                        drawDetRect(null, null);
                    }
                }

                if (_isPaintEvaluateRegion)
                {

                    if (_start != _end)
                    {
                        drawEvaRect(null, null);
                    }
                }

                // The live measurement line is drawn by drawLines during pBShowImage's paint, so
                // only an invalidate is needed.
                if (_isCrtlDown)
                {
                    if (_start != _end)
                    {
                        pBShowImage.Invalidate();
                    }
                }
            }
            // Panning works in control coordinates because pBDrawROI's own coordinates move with
            // the image. Example: previous cursor (100,100), new (110,95), box at (0,0) moves to
            // (10,-5).
            Rectangle tViewRect = this.RectangleToScreen(this.ClientRectangle);
            Point tViewPos = new Point(Cursor.Position.X - tViewRect.X, Cursor.Position.Y - tViewRect.Y);
            if (_isInMove)
            {
                // While panning, moves made without the middle button return before the stored
                // positions are updated.
                if (e.Button != MouseButtons.Middle)
                    return;

                pBShowImage.Location = new Point(tViewPos.X - _mousePosInCameraView.X + pBShowImage.Location.X, tViewPos.Y - _mousePosInCameraView.Y + pBShowImage.Location.Y);
            }
            _mousePosInCameraView = tViewPos;
            _mousePosInPictureBox = e.Location;
        }

        /// <summary>
        /// 鼠标松开界面后（完成绘图）
        /// </summary>
        void MouseUpOnPictureBoxDrawEvent(object sender, MouseEventArgs e)
        {
            // Releasing the middle button ends the pan; the left button finishes whatever the
            // active mode drew.
            if (e.Button == MouseButtons.Middle)
            {
                pBShowImage.Cursor = Cursors.Default;
                _isInMove = false;
            }
            else if (e.Button == MouseButtons.Left)
            {
                // Labels hidden when a Get mode was armed come back here only for regions that are
                // open.
                detRegionRectangle.labelName.Visible = _isOpenDetRegion;
                detRegionRectangle.LabelDefinition.Visible = _isOpenDetRegion;
                evaRegionRectangle.labelName.Visible = _isOpenEvaRegion;
                evaRegionRectangle.LabelDefinition.Visible = _isOpenEvaRegion;
                _end = e.Location;
                if (_isPaintROI)
                {
                    // A click without movement returns before the reset at the end, so _isInDraw
                    // and the mode flags stay set and the mode remains armed.
                    if (_start == _end) { return;}
                    pBDrawROI.Invalidate();
                    if (_paintShape == TPaintShape.rectangle)
                    {
                        // A plain rectangle is reported at once. In irregular mode the rectangle
                        // becomes the outline for point picking instead. A circle, including one
                        // just edited, enters or stays in ModifyCircleROI.
                        if (!_isIrregularROI)
                        {
                            if (addModelSignal != null)
                                addModelSignal(this.CameraIdx, Rectangle.Truncate(_rectROIOnPic));
                        }
                        else
                        {
                            ModifyIrregularROI();
                        }
                    }
                    else
                        ModifyCircleROI();
                }
                if (_isModifyDetectRegion)
                {
                    bcs.appShowMessage(LanguageString.modifyDetectRegionDoneStr[(int)_languageType]);
                }
                if (_isPaintDetectRegion)
                {
                    if (_start == _end) { return;}
                    pBDrawDetRegion.Invalidate();
                    if (getDetRegionSignal != null)
                        getDetRegionSignal(Rectangle.Truncate(_detectRegionOnPic));
                }

                if (_isPaintEvaluateRegion)
                {
                    if (_start == _end) {  return; }
                    pBDrawEvaRegion.Invalidate();
                    if (getEvaRegionSignal != null)
                        getEvaRegionSignal(Rectangle.Truncate(_evaluateRegionOnPic));
                }

                // A Ctrl drag is stored as a measurement line in image coordinates; a click
                // without movement returns early like the other modes.
                if (_isCrtlDown)
                {
                    if (_start == _end) { return;}
                    TLine tLine = twoPts2Line(_start, _end);
                    drawLinesList.Add(tLine);
                }
                // Clearing every drawing flag here ends one-shot modes after a single drag.
                // Ongoing edit modes rely on _isModifyROI, which is left set.
                _end = e.Location;
                _start = _end;
                _isInDraw = false;
                _isInScale = false; 
                _isPaintROI = false;
                _isPaintDetectRegion = false;
                _isModifyDetectRegion = false;
                _isPaintEvaluateRegion = false;

                // StaticDraw snaps the frames to the stored image regions. The ROI layer bitmap is
                // then cleared, and that clearing is skipped while the shape is a circle.
                StaticDraw();
                ClearDrawLayer(pBDrawROI);
            }
        }

        /// <summary>
        /// 双击界面事件（变回初始大小）
        /// </summary>
        void MouseDoubleClickOnPictureBoxDrawEvent(object sender, EventArgs e)
        {
            SetPictureBoxInitPos();
        }

        /// <summary>
        /// 检查鼠标位置从而切换图标
        /// </summary>
        private void checkMouseType()
        {
            // Edit modes set their own cursors. Otherwise the cursor returns to the default unless
            // point picking keeps the cross.
            if (_isModifyDetectRegion)
            {
                setModifyPaintDetectRegionType();
            }
            else if (_isModifyROI)
            {
                setModifyPaintROIType();
            }
            else
            {
                if (!_isMouseLocate)
                    pBShowImage.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 在绘图层上修改ROI框
        /// </summary>
        private void ModifyPaintROIOnDrawLayer(Point mousePos)
        {
            // Hand resizes the circle about its centre so that the rim passes through the mouse;
            // SizeAll moves it. Any other cursor leaves _circleROI unchanged.
            if (pBShowImage.Cursor == Cursors.Hand)
            {
                PointF tCenterPoint = new PointF(_circleROI.X + _circleROI.Width / 2, _circleROI.Y + _circleROI.Height / 2);
                PointF mousePointF = (PointF)mousePos;
                float tRadius = PointDistance(mousePointF, tCenterPoint);
                _circleROI = new RectangleF(tCenterPoint.X - tRadius, tCenterPoint.Y - tRadius, tRadius * 2, tRadius * 2);
                _isPaintROI = true;
            }
            else if (pBShowImage.Cursor == Cursors.SizeAll)
            {
                // Moves by the mouse movement since the previous event. Example: previous
                // (100,100) and current (105,98) shift the circle by +5 in x and -2 in y.
                _circleROI.X = mousePos.X - _mousePosInPictureBox.X + _circleROI.X;
                _circleROI.Y = mousePos.Y - _mousePosInPictureBox.Y + _circleROI.Y;
                _isPaintROI = true;
            }

            // The rectangle frame is always hidden here. The arc is shown only when this move
            // changed the circle.
            roiRectangle.LineVisible = false;
            roiArc.LineVisible =_isPaintROI;
        }

        /// <summary>
        /// 修改检测区域的鼠标选择类型
        /// </summary>
        private void setModifyPaintROIType()
        {
            // The circle's radius is taken as the average of half width and half height. With a
            // 10-pixel band, a 200 by 200 circle has radius 100: distances strictly between 90 and
            // 110 give Hand (resize), below 90 give SizeAll (move), and exactly 90 or anything
            // farther gives Default.
            Point centerPoint = new Point((int)(_circleROI.X + _circleROI.Width / 2), (int)(_circleROI.Y + _circleROI.Height / 2));
            float distance = PointDistance(_mousePosInPictureBox, centerPoint);
            float pointWidth = 10;
            if (distance < (_circleROI.Width + _circleROI.Height) / 4 + pointWidth && distance > (_circleROI.Width + _circleROI.Height) / 4 - pointWidth)
            {
                pBShowImage.Cursor = Cursors.Hand;
            }
            else if (distance < (_circleROI.Width + _circleROI.Height) / 4 - pointWidth)
            {
                pBShowImage.Cursor = Cursors.SizeAll;
            }
            else
            {
                pBShowImage.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 在绘图层上修改检测区域
        /// </summary>
        private void ModifyPaintDetectRegionOnDrawLayer(Point mousePos)
        {
            // Resizes by the handle whose cursor checkMouseType chose. Within each cursor type,
            // the nearer of the two matching handles follows the mouse and the opposite side stays
            // fixed. Min and Abs normalise the result, so dragging past the opposite side flips
            // the rectangle instead of producing a negative size. Other cursors leave
            // _detectRegion unchanged.
            if (pBShowImage.Cursor == Cursors.SizeNWSE)
            {

                if (PointDistance(mousePos, new PointF(_detectRegion.X, _detectRegion.Y)) < PointDistance(mousePos, new PointF(_detectRegion.X + _detectRegion.Width, _detectRegion.Y + _detectRegion.Height)))
                {
                    PointF point1 = (PointF)mousePos;
                    PointF point2 = new PointF(_detectRegion.X + _detectRegion.Width, _detectRegion.Y + _detectRegion.Height);
                    _detectRegion = new RectangleF(Math.Min(point1.X, point2.X), Math.Min(point1.Y, point2.Y), Math.Abs(point1.X - point2.X), Math.Abs((point1.Y - point2.Y)));
                }
                else
                {
                    PointF point1 = new PointF(_detectRegion.X, _detectRegion.Y);
                    PointF point2 = (PointF)mousePos;
                    _detectRegion = new RectangleF(Math.Min(point1.X, point2.X), Math.Min(point1.Y, point2.Y), Math.Abs(point1.X - point2.X), Math.Abs((point1.Y - point2.Y)));
                }
 

            }
            else if (pBShowImage.Cursor == Cursors.SizeNS)
            {
                // Near the top-middle handle the top side follows mouse y; otherwise the bottom
                // side does.
                if (PointDistance(mousePos, new PointF(_detectRegion.X + _detectRegion.Width / 2, _detectRegion.Y)) < PointDistance(mousePos, new PointF(_detectRegion.X + _detectRegion.Width / 2, _detectRegion.Y + _detectRegion.Height)))
                {
                    PointF point1 = new PointF(_detectRegion.X, mousePos.Y);
                    PointF point2 = new PointF(_detectRegion.X + _detectRegion.Width, _detectRegion.Y + _detectRegion.Height);
                    _detectRegion = new RectangleF(Math.Min(point1.X, point2.X), Math.Min(point1.Y, point2.Y), Math.Abs(point1.X - point2.X), Math.Abs((point1.Y - point2.Y)));
                }
                else
                {
                    PointF point1 = new PointF(_detectRegion.X, _detectRegion.Y);
                    PointF point2 = new PointF(_detectRegion.X + _detectRegion.Width, mousePos.Y);
                    _detectRegion = new RectangleF(Math.Min(point1.X, point2.X), Math.Min(point1.Y, point2.Y), Math.Abs(point1.X - point2.X), Math.Abs((point1.Y - point2.Y)));
                }

            }
            else if (pBShowImage.Cursor == Cursors.SizeNESW)
            {
                // Near the top-right corner the top and right sides follow the mouse. Otherwise
                // the else branch makes the left and bottom sides follow, which moves the
                // bottom-left corner.
                if (PointDistance(mousePos, new PointF(_detectRegion.X + _detectRegion.Width, _detectRegion.Y)) < PointDistance(mousePos, new PointF(_detectRegion.X, _detectRegion.Y + _detectRegion.Height)))
                {
                    PointF point1 = new PointF(_detectRegion.X, mousePos.Y);
                    PointF point2 = new PointF(mousePos.X, _detectRegion.Y + _detectRegion.Height);
                    _detectRegion = new RectangleF(Math.Min(point1.X, point2.X), Math.Min(point1.Y, point2.Y), Math.Abs(point1.X - point2.X), Math.Abs((point1.Y - point2.Y)));
                }
                else
                {
                    PointF point1 = new PointF(mousePos.X, _detectRegion.Y);
                    PointF point2 = new PointF(_detectRegion.X + _detectRegion.Width, mousePos.Y);
                    _detectRegion = new RectangleF(Math.Min(point1.X, point2.X), Math.Min(point1.Y, point2.Y), Math.Abs(point1.X - point2.X), Math.Abs((point1.Y - point2.Y)));
                }

            }
            else if (pBShowImage.Cursor == Cursors.SizeWE)
            {
                // Near the left-middle handle the left side follows mouse x; otherwise the right
                // side does.
                if (PointDistance(mousePos, new PointF(_detectRegion.X, _detectRegion.Y + _detectRegion.Height / 2)) < PointDistance(mousePos, new PointF(_detectRegion.X + _detectRegion.Width, _detectRegion.Y + _detectRegion.Height / 2)))
                {
                    PointF point1 = new PointF(mousePos.X, _detectRegion.Y);
                    PointF point2 = new PointF(_detectRegion.X + _detectRegion.Width, _detectRegion.Y + _detectRegion.Height);
                    _detectRegion = new RectangleF(Math.Min(point1.X, point2.X), Math.Min(point1.Y, point2.Y), Math.Abs(point1.X - point2.X), Math.Abs((point1.Y - point2.Y)));
                }
                else
                {
                    PointF point1 = new PointF(_detectRegion.X, _detectRegion.Y);
                    PointF point2 = new PointF(mousePos.X, _detectRegion.Y + _detectRegion.Height);
                    _detectRegion = new RectangleF(Math.Min(point1.X, point2.X), Math.Min(point1.Y, point2.Y), Math.Abs(point1.X - point2.X), Math.Abs((point1.Y - point2.Y)));
                }

            }


        }

        /// <summary>
        /// 修改检测区域的鼠标选择类型
        /// </summary>
        private void setModifyPaintDetectRegionType()
        {
            // Eight handles, at the corners and side midpoints, are tested in order and the first
            // one within delta wins. Corners get diagonal cursors and mid-sides get straight ones.
            PointF point1 = new PointF(_detectRegion.X, _detectRegion.Y);
            PointF point2 = new PointF(_detectRegion.X + _detectRegion.Width / 2, _detectRegion.Y);
            PointF point3 = new PointF(_detectRegion.X + _detectRegion.Width, _detectRegion.Y);
            PointF point4 = new PointF(_detectRegion.X, _detectRegion.Y + _detectRegion.Height / 2);
            PointF point5 = new PointF(_detectRegion.X + _detectRegion.Width, _detectRegion.Y + _detectRegion.Height / 2);
            PointF point6 = new PointF(_detectRegion.X, _detectRegion.Y + _detectRegion.Height);
            PointF point7 = new PointF(_detectRegion.X + _detectRegion.Width / 2, _detectRegion.Y + _detectRegion.Height);
            PointF point8 = new PointF(_detectRegion.X + _detectRegion.Width, _detectRegion.Y + _detectRegion.Height);
            // delta is a tenth of the larger side. Example: for a 200 by 100 region at (50,50),
            // delta is 20. The middle rectangle is then (30,30,180,80), and a point inside it that
            // is not near a handle gets SizeAll.
            double delta = _detectRegion.Width > _detectRegion.Height ? _detectRegion.Width : _detectRegion.Height;
            delta /= 10;
            RectangleF middleRectangleF = new RectangleF(_detectRegion.X - (int)delta, _detectRegion.Y - (int)delta, _detectRegion.Width - (int)delta, _detectRegion.Height - (int)delta);
            if (PointDistance(point1, _mousePosInPictureBox) < delta) pBShowImage.Cursor = Cursors.SizeNWSE;
            else if (PointDistance(point2, _mousePosInPictureBox) < delta) pBShowImage.Cursor = Cursors.SizeNS;
            else if (PointDistance(point3, _mousePosInPictureBox) < delta) pBShowImage.Cursor = Cursors.SizeNESW;
            else if (PointDistance(point4, _mousePosInPictureBox) < delta) pBShowImage.Cursor = Cursors.SizeWE;
            else if (PointDistance(point5, _mousePosInPictureBox) < delta) pBShowImage.Cursor = Cursors.SizeWE;
            else if (PointDistance(point6, _mousePosInPictureBox) < delta) pBShowImage.Cursor = Cursors.SizeNESW;
            else if (PointDistance(point7, _mousePosInPictureBox) < delta) pBShowImage.Cursor = Cursors.SizeNS;
            else if (PointDistance(point8, _mousePosInPictureBox) < delta) pBShowImage.Cursor = Cursors.SizeNWSE;
            else if (middleRectangleF.Contains(_mousePosInPictureBox)) pBShowImage.Cursor = Cursors.SizeAll;
            else pBShowImage.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 清空绘图层
        /// </summary>
        void ClearDrawLayer(PictureBox aPBDraw)
        {
            // Hides the frame that belongs to the given layer. For the ROI layer only the
            // rectangle frame is hidden, and only when the shape is a rectangle.
            if (aPBDraw == pBDrawDetRegion)
            {
                detRegionRectangle.LineVisible = false;
            }
            else if (aPBDraw == pBDrawEvaRegion)
            {
                evaRegionRectangle.LineVisible = false;
            }
            else if (aPBDraw == pBDrawROI&& _paintShape == TPaintShape.rectangle)
            {
                roiRectangle.LineVisible = false;
            }
        
            // With a circle ROI the ROI layer bitmap is left as is. Every other layer that has a
            // bitmap is cleared to transparent.
            if (aPBDraw == pBDrawROI && _paintShape == TPaintShape.circle)
            {
               
            }
           else if (aPBDraw.Image != null)
            {
                Graphics g = Graphics.FromImage(aPBDraw.Image);
                g.Clear(Color.Transparent);
            }
        }

        /// <summary>
        /// 绘制前景检测ROI
        /// </summary>
        void PaintROIOnDrawLayer(RectangleF detectRoi, bool isStaticDraw)
        {
            // For a circle the given rectangle is stored as _circleROI before any size check, so
            // circle edits start from the latest static position.
            if (!_isOpenROI) return;
            if (_paintShape == TPaintShape.circle) this._circleROI = detectRoi;
            if (pBDrawROI.Width <= 0 || pBDrawROI.Height <= 0) return;
            // A redraw that is not static, such as an Open call, replaces the layer with a new
            // bitmap of the layer's size.
            if (!isStaticDraw)
            {
                Bitmap img = new Bitmap(pBDrawROI.Width, pBDrawROI.Height);
                this.pBDrawROI.Image = img;
            }

            roiRectangle.LineColor = Color.Red;
            roiRectangle.LineWidth = 3;
            roiArc.ArcColor = Color.Red;
            roiArc.LineWidth = 3;
            // Only a rectangle with some positive size moves the frames, so an empty stored ROI
            // leaves them where they are.
            if (detectRoi.Width > 0 || detectRoi.Height > 0)
            {

                if (_paintShape == TPaintShape.rectangle)
                {
                    // In irregular mode the red frame stays hidden and the dashed lines from
                    // drawLines stand in for it.
                    if (_isOpenROI && _isIrregularROI)
                    {
                        roiRectangle.LineVisible = false;
                    }
                    else
                    {
                        roiRectangle.LineVisible = _isOpenROI;
                    }

                    roiArc.LineVisible = false;

                    roiRectangle.Size = new Size(Rectangle.Truncate(detectRoi).Width, Rectangle.Truncate(detectRoi).Height);
                    roiRectangle.Location = Rectangle.Truncate(detectRoi).Location;
                }
                else if (_paintShape == TPaintShape.circle)
                {
                    roiArc.LineVisible =_isOpenROI;
                    roiRectangle.LineVisible = false;

                    roiArc.Size = new Size(Rectangle.Truncate(detectRoi).Width, Rectangle.Truncate(detectRoi).Height);
                    roiArc.Location = Rectangle.Truncate(detectRoi).Location;
                }
            }
        }

        /// <summary>
        ///绘制前景检测区域
        /// </summary>
        void PaintDetectRegionOnDrawLayer(RectangleF detectRoi, bool isStaticDraw = false)
        {


            if (!_isOpenDetRegion) return;
            // Stored before the size check, so _detectRegion tracks the latest static position
            // even when the layer has no area yet.
            this._detectRegion = detectRoi;

            
            if (pBDrawDetRegion.Width <= 0 || pBDrawDetRegion.Height <= 0) return;
           
            
            if (!isStaticDraw)
            {
                Bitmap img = new Bitmap(pBDrawDetRegion.Width, pBDrawDetRegion.Height);
                this.pBDrawDetRegion.Image = img;
            }

            detRegionRectangle.LineColor = Color.LimeGreen;
            detRegionRectangle.LineWidth = 3;
            // An empty stored region moves nothing, which keeps a frame that was shrunk by a Get
            // call at zero size.
            if (detectRoi.Width > 0 || detectRoi.Height > 0)
            {
                detRegionRectangle.Size = new Size(Rectangle.Truncate(detectRoi).Width, Rectangle.Truncate(detectRoi).Height);
                detRegionRectangle.Location = Rectangle.Truncate(detectRoi).Location;

            }
            
        }

        /// <summary>
        /// 绘制前景评估区域
        /// </summary>
        void PaintEvaluateRegionOnDrawLayer(RectangleF detectRoi, bool isStaticDraw = false)
        {
            if (!_isOpenEvaRegion) return; 
            // Same flow as PaintDetectRegionOnDrawLayer, applied to the blue evaluation frame.
            this._evaluateRegion = detectRoi;
            if (pBDrawEvaRegion.Width <= 0 || pBDrawEvaRegion.Height <= 0) return;
            if (!isStaticDraw)
            {
                Bitmap img = new Bitmap(pBDrawEvaRegion.Width, pBDrawEvaRegion.Height);
                this.pBDrawEvaRegion.Image = img;
            }

            evaRegionRectangle.LineColor = Color.Blue;
            evaRegionRectangle.LineWidth = 3;
            if (detectRoi.Width > 0 || detectRoi.Height > 0)
            {
                evaRegionRectangle.Size = new Size(Rectangle.Truncate(detectRoi).Width, Rectangle.Truncate(detectRoi).Height);
                evaRegionRectangle.Location = Rectangle.Truncate(detectRoi).Location;

            }
            
        }

        /// <summary>
        /// 绘制某一条线段
        /// </summary>
        /// <param name="aLine"></param>
        void drawALine(TLine aLine, Pen aPen, PaintEventArgs e)
        {
            //转换坐标
            PointF s = img2ScenePose(aLine.startPt);
            // Lines are stored in image pixels, so they are converted here using the current scale
            // and offsets. Measurement lines therefore follow zoom and pan.
            PointF ee = img2ScenePose(aLine.endPt);

            e.Graphics.DrawLine(aPen, s.X, s.Y, ee.X, ee.Y);
            // The label gives the length in image pixels and the angle from CalculateLineAngle,
            // each with two decimals.
            if (!_isIrregularROI)
            {
                //在右下角绘制数据
                string tInfo = aLine.distance.ToString("f2") + LanguageString.pixelStr[(int)_languageType] + aLine.angle.ToString("f2") + LanguageString.angleStr[(int)_languageType];
                SizeF tStrSize = e.Graphics.MeasureString(tInfo, this.Font);
                // The label is placed near the end point and kept inside pBShowImage. In x it is
                // pinned to the right or left edge when half its width would cross it; otherwise
                // it ends at the end point. In y it is pinned to the edges; otherwise it sits half
                // its height below a downward line's end, or its full height above an upward
                // line's end.
                e.Graphics.DrawString(tInfo, this.Font, new SolidBrush(Color.Red), new PointF(
                    ee.X - (int)tStrSize.Width / 2 >= pBShowImage.Width ? pBShowImage.Width - (int)tStrSize.Width : ee.X - (int)tStrSize.Width / 2 <= 0 ? 0 : ee.X - (int)tStrSize.Width,
                    ee.Y >= pBShowImage.Height ? pBShowImage.Height - (int)tStrSize.Height : ee.Y <= 0 ? 0 : ee.Y > s.Y ? ee.Y + (int)tStrSize.Height / 2 : ee.Y - (int)tStrSize.Height));
            }
        }

        /// <summary>
        /// 绘制检测框
        /// </summary>
        void drawDetRect(object sender, PaintEventArgs e)
        {
            // Also called directly from MouseMove with null arguments; neither argument is read.
            if (_isPaintDetectRegion)
            {
                if (_isInScale)
                    return;
                if (pBDrawDetRegion.Image == null)
                    pBDrawDetRegion.Image = new Bitmap(pBDrawDetRegion.Width, pBDrawDetRegion.Height);

                Graphics g = Graphics.FromImage(pBDrawDetRegion.Image);
                g.Clear(Color.Transparent);

                detRegionRectangle.LineColor = Color.LimeGreen;
                detRegionRectangle.LineWidth = 3;
                // In edit mode the rectangle already reshaped by
                // ModifyPaintDetectRegionOnDrawLayer is only clamped. In draw mode it is rebuilt
                // from the drag's two corners, in either drag direction.
                if (_isModifyDetectRegion)
                {
                    _detectRegion = CheckRect(_detectRegion);
                    detRegionRectangle.Size = new Size(Rectangle.Truncate(_detectRegion).Width, Rectangle.Truncate(_detectRegion).Height);
                    detRegionRectangle.Location = Rectangle.Truncate(_detectRegion).Location;
                }
                else
                {
                    _detectRegion = new RectangleF(Math.Min(_start.X, _end.X), Math.Min(_start.Y, _end.Y), Math.Abs(_start.X - _end.X), Math.Abs(_start.Y - _end.Y));
                    _detectRegion = CheckRect(_detectRegion);
                    detRegionRectangle.Size = new Size(Rectangle.Truncate(_detectRegion).Width, Rectangle.Truncate(_detectRegion).Height);
                    detRegionRectangle.Location = Rectangle.Truncate(_detectRegion).Location;
                }
                // The image-pixel copy is refreshed on every move, so MouseUp can report it
                // without another conversion.
                _detectRegionOnPic = scene2ImgPose(_detectRegion);
            }
        }

        /// <summary>
        /// 绘制评估框
        /// </summary>
        void drawEvaRect(object sender, PaintEventArgs e)
        {
            // Same pattern as drawDetRect, without an edit mode.
            if (_isPaintEvaluateRegion)
            {
                if (_isInScale)
                    return;
                // This bitmap is sized from the whole control, while drawDetRect sizes its own
                // from the layer.
                if (pBDrawEvaRegion.Image == null)
                    pBDrawEvaRegion.Image = new Bitmap(this.Width, this.Height);

                Graphics g = Graphics.FromImage(pBDrawEvaRegion.Image);
                g.Clear(Color.Transparent);

                evaRegionRectangle.LineColor = Color.Blue;
                evaRegionRectangle.LineWidth = 3;
                _evaluateRegion = new RectangleF(Math.Min(_start.X, _end.X), Math.Min(_start.Y, _end.Y), Math.Abs(_start.X - _end.X), Math.Abs(_start.Y - _end.Y));
                _evaluateRegion = CheckRect(_evaluateRegion);
                evaRegionRectangle.Size = new Size(Rectangle.Truncate(_evaluateRegion).Width, Rectangle.Truncate(_evaluateRegion).Height);
                evaRegionRectangle.Location = Rectangle.Truncate(_evaluateRegion).Location;
                _evaluateRegionOnPic = scene2ImgPose(_evaluateRegion);
            }
        }

        /// <summary>
        /// 绘制ROI框
        /// </summary>
        void drawRoiRect(object sender, PaintEventArgs e)
        {
            if (_isPaintROI)
            {
                if (_isInScale)
                    return;
                if (pBDrawROI.Image == null)
                    pBDrawROI.Image = new Bitmap(this.Width, this.Height);

                Graphics g = Graphics.FromImage(pBDrawROI.Image);
                g.Clear(Color.Transparent);

                roiRectangle.LineColor = Color.Red;
                roiRectangle.LineWidth = 3;
                roiArc.ArcColor = Color.Red;
                roiArc.LineWidth = 3;
                if (_paintShape == TPaintShape.rectangle)
                {
                    // Built from the drag's two corners, clamped to the visible image by
                    // CheckRect, then mirrored into roiRectangle and into image pixels.
                    _rectROI = new RectangleF(Math.Min(_start.X, _end.X), Math.Min(_start.Y, _end.Y), Math.Abs(_start.X - _end.X), Math.Abs(_start.Y - _end.Y));
                    _rectROI = CheckRect(_rectROI);
                    roiRectangle.Size = new Size(Rectangle.Truncate(_rectROI).Width, Rectangle.Truncate(_rectROI).Height);
                    roiRectangle.Location = Rectangle.Truncate(_rectROI).Location;
                    _rectROIOnPic = scene2ImgPose(_rectROI);
                }
                else if (_paintShape == TPaintShape.circle)
                {
                    // In edit mode the circle moved or resized by ModifyPaintROIOnDrawLayer is
                    // only clamped.
                    if (_isModifyROI)
                    {
                        _circleROI = CheckRect(_circleROI);
                    }
                    else
                    {
                        // The radius is the drag length, truncated to an integer. Example: start
                        // (100,100) and end (130,140) give 50, so the bounding box is 100 by 100
                        // starting at (50,60) before clamping.
                        int tRadius = (int)Math.Pow(Math.Pow(Math.Abs(_start.X - _end.X), 2) + Math.Pow(Math.Abs(_start.Y - _end.Y), 2), 0.5);
                        _circleROI = new RectangleF(Math.Min(_start.X - tRadius, _end.X), Math.Min(_start.Y - tRadius, _end.Y), tRadius * 2, tRadius * 2);
                        _circleROI = CheckRect(_circleROI);
                    }
              
                    roiArc.Size = new Size(Rectangle.Truncate(_circleROI).Width, Rectangle.Truncate(_circleROI).Height);
                    roiArc.Location = Rectangle.Truncate(_circleROI).Location;
                    _circleROIOnPic = scene2ImgPose(_circleROI);
                }
            }
        }

        /// <summary>
        /// 绘制直线
        /// </summary>
        void drawLines(System.Object sender, PaintEventArgs e)
        {
            // Red 1-pixel solid lines draw measurements, the same pen dashed draws the irregular
            // outline, and a blue 2-pixel pen draws the irregular edges.
            Pen tLinePen = new Pen(Color.Red, 1);
            tLinePen.DashStyle = DashStyle.Solid;

            Pen tLinePenIrrQ = new Pen(Color.Blue, 2);
            tLinePenIrrQ.DashStyle = DashStyle.Solid;

            // The measurement in progress is drawn from _start and _end on every paint while Ctrl
            // is held, before the stored lines.
            if (_isCrtlDown)
            {
                if (_start != _end)
                {
                    TLine tLine = twoPts2Line(_start, _end);
                    //两点坐标转换成一条直线
                    drawALine(tLine, tLinePen, e);
                }
            }
            for (int i = 0; i < drawLinesList.Count; i++)
            {
                drawALine(drawLinesList[i], tLinePen, e);
            }
            tLinePen.DashStyle = DashStyle.Dash;

            if (_isIrregularROI)
            {
                for (int i = 0; i < drawRecROILinesList.Count; i++)
                {
                    drawALine(drawRecROILinesList[i], tLinePen, e);
                }
            }
            tLinePen.Dispose();

            if (_isIrregularROI)
            {
                for (int i = 0; i < drawIrregularROILinesList.Count; i++)
                {
                    drawALine(drawIrregularROILinesList[i], tLinePenIrrQ, e);
                }
            }
            tLinePenIrrQ.Dispose();
        }

        /// <summary>
        /// 绘制文字（在界面任意位置）
        /// </summary>
        void drawText(System.Object sender, PaintEventArgs e)
        {

            if (pBShowImage == null)
            { return; }

            // When a drawTextSignal is bound, the host paints all text itself and drawTextList is
            // ignored.
            if (drawTextSignal == null) //没有委托函数时，使用本函数内部的绘图方式绘制文字
            {
                StringFormat format2 = new StringFormat();
                StringFormat format3 = new StringFormat();
                format2.Alignment = StringAlignment.Near;
                format3.Alignment = StringAlignment.Far;
                int i = 0;  int j = 0; int k = 0; int n = 0; int m = 0;//不同位置的行数累计（防止被遮挡，i是右上角，j是左上角，n是中间，m是左下角，k是右下角）
                for (int s = 0; s < drawTextList.Count; s++)
                {
                    float textSize = drawTextList[s].textSize;
                    // A size of 0 means automatic: a fortieth of pBShowImage's width, for example
                    // 20 points for an 800-pixel-wide view.
                    if (textSize == 0)
                    {
                        textSize = pBShowImage.Width / 40f;
                    }
                    Font textFont = new Font(this.Font.Name, textSize);
                    // pos 0 stacks lines downward from the top right, 1 from the top left, 2
                    // downward from the vertical centre, 3 upward from the bottom left and 4
                    // upward from the bottom right. Each position has its own counter. Other
                    // values are not drawn.
                    if (drawTextList[s].pos == 0)
                    {
                        SizeF tStrSize = e.Graphics.MeasureString(drawTextList[s].textStr, textFont);
                        float tX = pBShowImage.Width - tStrSize.Width - 10;
                        float tY = (tStrSize.Height + 5) * i;
                        i++;
                        RectangleF tDrawrect = new RectangleF(tX, tY, tStrSize.Width, tStrSize.Height);
                        e.Graphics.DrawString(drawTextList[s].textStr, textFont, drawTextList[s].textColor, tDrawrect, format3);
                    }
                    else if (drawTextList[s].pos == 1)
                    {
                        SizeF tStrSize = e.Graphics.MeasureString(drawTextList[s].textStr, textFont);
                        float tX = 10;
                        float tY = (tStrSize.Height + 5) * j;
                        j++;
                        RectangleF tDrawrect = new RectangleF(tX, tY, tStrSize.Width, tStrSize.Height);
                        e.Graphics.DrawString(drawTextList[s].textStr, textFont, drawTextList[s].textColor, tDrawrect, format2);
                    }
                    else if (drawTextList[s].pos == 2)
                    {
                        SizeF tStrSize = e.Graphics.MeasureString(drawTextList[s].textStr, textFont);
                        float tX = pBShowImage.Width / 2 - tStrSize.Width / 2;
                        float tY = pBShowImage.Height / 2 + (tStrSize.Height + 5) * n;
                        n++;
                        RectangleF tDrawrect = new RectangleF(tX, tY, tStrSize.Width, tStrSize.Height);
                        e.Graphics.DrawString(drawTextList[s].textStr, textFont, drawTextList[s].textColor, tDrawrect, format2);
                    }
                    else if (drawTextList[s].pos == 3)
                    {
                        SizeF tStrSize = e.Graphics.MeasureString(drawTextList[s].textStr, textFont);
                        float tX = 10;
                        // Bottom-anchored rows count up from the lower edge: row m sits (m+1) line
                        // heights, each with 5 pixels of spacing, above it.
                        float tY = pBShowImage.Height - (tStrSize.Height + 5) * (m + 1);
                        m++;
                        RectangleF tDrawrect = new RectangleF(tX, tY, tStrSize.Width, tStrSize.Height);
                        e.Graphics.DrawString(drawTextList[s].textStr, textFont, drawTextList[s].textColor, tDrawrect, format2);
                    }
                    else if (drawTextList[s].pos == 4)
                    {
                        SizeF tStrSize = e.Graphics.MeasureString(drawTextList[s].textStr, textFont);
                        float tX = pBShowImage.Width - tStrSize.Width-10;
                        float tY = pBShowImage.Height - (tStrSize.Height + 5) * (k + 1);
                        k++;
                        RectangleF tDrawrect = new RectangleF(tX, tY, tStrSize.Width, tStrSize.Height);
                        e.Graphics.DrawString(drawTextList[s].textStr, textFont, drawTextList[s].textColor, tDrawrect, format3);
                    }
                }
            }
            else//当有委托函数时，使用委托函数（本类外部）进行绘图
            {
                this.drawTextSignal(e);
            }
        }

        /// <summary>
        /// 绘制检测结果线段
        /// </summary>
        void drawDetectRes(System.Object sender, PaintEventArgs e)
        {

            if (pBShowImage == null)
                return;

            // When a drawDetResSignal is bound, the host paints all results itself and
            // drawDetResList is ignored.
            if (drawDetResSignal == null)//没有外来委托函数时，使用本函数内的方式绘制检测结果
            {
                //绘制检测结果
                for (int i = 0; i < drawDetResList.Count; i++)
                {
                    if (drawDetResList[i].drawType == 0)
                    {

                        // drawType 0 draws two crossing lines centred on the converted point. One
                        // line is at the item's angle in radians and the other at the angle
                        // shifted by the constant offset. The arm length uses integer division:
                        // drawSize 21 gives 10 pixels each side, in scene pixels that do not
                        // follow zoom.
                        int measureHalfSize = drawDetResList[i].drawSize;
                        PointF measureResPoint = img2ScenePose(new PointF(drawDetResList[i].x, drawDetResList[i].y));
                        TLine vLine = default(TLine), hLine = default(TLine);
                        vLine.startPt.X = (float)(measureResPoint.X + measureHalfSize / 2 * Math.Cos(drawDetResList[i].angle));
                        vLine.startPt.Y = (float)(measureResPoint.Y + measureHalfSize / 2 * Math.Sin(drawDetResList[i].angle));
                        vLine.endPt.X = (float)(measureResPoint.X - measureHalfSize / 2 * Math.Cos(drawDetResList[i].angle));
                        vLine.endPt.Y = (float)(measureResPoint.Y - measureHalfSize / 2 * Math.Sin(drawDetResList[i].angle));

                        hLine.startPt.X = (float)(measureResPoint.X + measureHalfSize / 2 * Math.Cos(drawDetResList[i].angle + 1.57075));
                        hLine.startPt.Y = (float)(measureResPoint.Y + measureHalfSize / 2 * Math.Sin(drawDetResList[i].angle + 1.57075));
                        hLine.endPt.X = (float)(measureResPoint.X - measureHalfSize / 2 * Math.Cos(drawDetResList[i].angle + 1.57075));
                        hLine.endPt.Y = (float)(measureResPoint.Y - measureHalfSize / 2 * Math.Sin(drawDetResList[i].angle + 1.57075));

                        //1、绘制卡尺测量线
                        e.Graphics.DrawLine(drawDetResList[i].textColor, vLine.startPt.X, vLine.startPt.Y, vLine.endPt.X, vLine.endPt.Y);
                        e.Graphics.DrawLine(drawDetResList[i].textColor, hLine.startPt.X, hLine.startPt.Y, hLine.endPt.X, hLine.endPt.Y);
                    }
                    else if (drawDetResList[i].drawType == 1)
                    {
                        float measureR = drawDetResList[i].r;
                        // drawType 1 builds the circle's box in image pixels and converts it, so
                        // the circle scales with zoom. The circle is filled when a brush is given
                        // and outlined otherwise.
                        RectangleF measureCircleRoiRect = new RectangleF(drawDetResList[i].x - measureR, drawDetResList[i].y - measureR, measureR * 2, measureR * 2);
                        //2、绘制圆形检测结果
                        if (drawDetResList[i].brush != null)
                        {
                            e.Graphics.FillEllipse(drawDetResList[i].brush, img2ScenePose(measureCircleRoiRect));
                        }
                        else
                        {
                            e.Graphics.DrawEllipse(drawDetResList[i].textColor, img2ScenePose(measureCircleRoiRect));
                        }
                    }
                    else if (drawDetResList[i].drawType == 2)
                    {
                        //绘制中心为原点的十字参考线
                        PointF center = img2ScenePose(new PointF(drawDetResList[i].x, drawDetResList[i].y));
                        // drawType 2: the cross arms are drawSize scene pixels and stay fixed on
                        // screen. The circle of radius drawSize is built in image pixels and
                        // converted, so it scales with zoom.
                        int mSize = drawDetResList[i].drawSize;
                        e.Graphics.DrawLine(drawDetResList[i].textColor, center.X - mSize, center.Y, center.X + mSize, center.Y);
                        e.Graphics.DrawLine(drawDetResList[i].textColor, center.X, center.Y - mSize, center.X, center.Y + mSize);

                        float measureResCenterR = drawDetResList[i].r;
                        RectangleF measureResCenterRect = new RectangleF(drawDetResList[i].x - mSize, drawDetResList[i].y - mSize, mSize * 2, mSize * 2);
                        e.Graphics.DrawEllipse(drawDetResList[i].textColor, img2ScenePose(measureResCenterRect));
                    }
                    else if (drawDetResList[i].drawType == 3)//绘制直线
                    {
                        // drawType 3 draws a segment only when exactly two points are given.
                        if (drawDetResList[i].pointsList.Count == 2)
                        {
                            PointF startPt = img2ScenePose(new PointF(drawDetResList[i].pointsList[0].X, drawDetResList[i].pointsList[0].Y));
                            PointF endPt = img2ScenePose(new PointF(drawDetResList[i].pointsList[1].X, drawDetResList[i].pointsList[1].Y));
                            e.Graphics.DrawLine(drawDetResList[i].textColor, startPt.X, startPt.Y, endPt.X, endPt.Y);
                        }
                    }
                    else if (drawDetResList[i].drawType == 4)//绘制孤立点
                    {
                        // drawType 4 marks every other point, starting at index 0, with a small
                        // fixed-size cross.
                        for (int j = 0; j < drawDetResList[i].pointsList.Count; j += 2)
                        {
                            int mSize = drawDetResList[i].drawSize;
                            PointF recenterPt = img2ScenePose(drawDetResList[i].pointsList[j]);
                            e.Graphics.DrawLine(drawDetResList[i].textColor, recenterPt.X - mSize, recenterPt.Y, recenterPt.X + mSize, recenterPt.Y);
                            e.Graphics.DrawLine(drawDetResList[i].textColor, recenterPt.X, recenterPt.Y - mSize, recenterPt.X, recenterPt.Y + mSize);
                        }
                    }
                }
            }
            else    //！=null,调用本类外部的委托函数实现绘制检测结果
            {
                this.drawDetResSignal(e);
            }
        }

        /// <summary>
        /// 在界面上实时刷新进行内存清理
        /// </summary>
        void timerUpdate(object sender, EventArgs e)
        {
            // Forces a full collection and waits for finalizers on each tick. It also keeps
            // ShowImgWidth and ShowImgHeight in step with the image even when it is replaced
            // without ShowImage.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (pBShowImage.Image != null)
            {
                ShowImgWidth = pBShowImage.Image.Width; 
                ShowImgHeight = pBShowImage.Image.Height;
            }
        }

        /// <summary>
        /// 保存上一次显示的图像
        /// </summary>
        void SaveShowPicture(object sender, EventArgs e)
        {
            // The image is captured before the dialog opens, so the bitmap that was showing when
            // the menu was used is the one saved.
            Image image = pBShowImage.Image;
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            string strInitPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);  //桌面
            saveFileDialog.InitialDirectory = strInitPath;
            saveFileDialog.Title = LanguageString.saveImageStr[(int)_languageType];
            saveFileDialog.Filter = "Images (*.bmp)|*.bmp|Images (*.png)|*.png|Images (*.jpeg)|*.jpeg|All Files (*.*)|*.*";
            // The default name is the current time as text with ':', spaces and '/' replaced by
            // '-', so it contains no characters that are invalid in a file name.
            saveFileDialog.FileName = DateTime.Now.ToString().Replace(":", "-").Replace(" ", "-").Replace("/", "-");
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                if (image != null)
                    image.Save(saveFileDialog.FileName);
            }
        }

        private void pBShowImage_Paint(object sender, PaintEventArgs e)
        {
            if (pBShowImage.Image == null)
                return;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;//使图像不失真
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            e.Graphics.Clear(this.BackColor);
            // The image is drawn into the letterboxed rectangle, and calcActualArea refreshes the
            // shared offsets and scales on every paint. NearestNeighbor keeps pixels sharp at high
            // zoom.
            e.Graphics.DrawImage(pBShowImage.Image, calcActualArea(), 0, 0, pBShowImage.Image.Width, pBShowImage.Image.Height, GraphicsUnit.Pixel);
            if (_isPaintCrossLine)
            {
                Pen tCrossPen = new Pen(Color.Blue, 1);
                // Both lines span the image area between the letterbox bands; on the axis without
                // a band the offset is zero, so that line covers the full view.
                e.Graphics.DrawLine(tCrossPen, pBShowImage.Width / 2, this.offsetY, pBShowImage.Width / 2, pBShowImage.Height - this.offsetY);
                e.Graphics.DrawLine(tCrossPen, this.offsetX, pBShowImage.Height / 2, pBShowImage.Width - this.offsetX, pBShowImage.Height / 2);
                tCrossPen.Dispose();
            }
        }

        private void pBDrawDetRegion_Paint(object sender, PaintEventArgs e)
        {
            if (pBDrawDetRegion.Image == null)
                return;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;//使图像不失真
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            // Each layer paints its own bitmap, stretched to the layer's size.
            e.Graphics.DrawImage(pBDrawDetRegion.Image, new Rectangle(pBDrawDetRegion.Location.X, pBDrawDetRegion.Location.Y, pBDrawDetRegion.Width, pBDrawDetRegion.Height), 0, 0, pBDrawDetRegion.Image.Width, pBDrawDetRegion.Image.Height, GraphicsUnit.Pixel);
        }

        private void pBDrawEvaRegion_Paint(object sender, PaintEventArgs e)
        {
            if (pBDrawEvaRegion.Image == null)
                return;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;//使图像不失真
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            e.Graphics.DrawImage(pBDrawEvaRegion.Image, new Rectangle(pBDrawEvaRegion.Location.X, pBDrawEvaRegion.Location.Y, pBDrawEvaRegion.Width, pBDrawEvaRegion.Height), 0, 0, pBDrawEvaRegion.Image.Width, pBDrawEvaRegion.Image.Height, GraphicsUnit.Pixel);
        }

        private void pBDrawROI_Paint(object sender, PaintEventArgs e)
        {
            if (pBDrawROI.Image == null)
                return;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;//使图像不失真
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            e.Graphics.DrawImage(pBDrawROI.Image, new Rectangle(pBDrawROI.Location.X, pBDrawROI.Location.Y, pBDrawROI.Width, pBDrawROI.Height), 0, 0, pBDrawROI.Image.Width, pBDrawROI.Image.Height, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 利用RectangleF作为函数可重载传递数据
        /// </summary>
        /// <param name="aRect"></param>
        /// <returns></returns>
        private RectangleF CheckRect(RectangleF aRect)
        {
            // Returns the part of aRect that overlaps the displayed image, in scene coordinates.
            // When the two do not overlap, the resulting width or height is zero or negative.
            PointF tStartPt = (PointF)new Point();
            PointF tEndPt = (PointF)new Point();

            // The visible image area is the letterbox rectangle. Example: with offsetY 75, a 1000
            // by 500 image and scales of about 3.33, it spans about (0,75) to (300,225).
            RectangleF tValidRect = new RectangleF(offsetX, offsetY, (int)(ShowImgWidth / scaleX), (int)(ShowImgHeight / scaleY));
            tStartPt.X = Math.Max(tValidRect.X, aRect.X);
            tStartPt.Y = Math.Max(tValidRect.Y, aRect.Y);

            tEndPt.X = Math.Min(tValidRect.X + tValidRect.Width, aRect.X + aRect.Width);
            tEndPt.Y = Math.Min(tValidRect.Y + tValidRect.Height, aRect.Y + aRect.Height);

            return new RectangleF(tStartPt, new SizeF(tEndPt.X - tStartPt.X, tEndPt.Y - tStartPt.Y));
        }
        /// <summary>
        /// 利用Rectangle作为函数可重载传递数据
        /// </summary>
        /// <param name="aRect"></param>
        /// <returns></returns>
        private Rectangle CheckRect(Rectangle aRect)
        {
            Point tStartPt = new Point();
            Point tEndPt = new Point();

            // Integer version of the same clamp.
            Rectangle tValidRect = new Rectangle(offsetX, offsetY, (int)(ShowImgWidth / scaleX), (int)(ShowImgHeight / scaleY));
            tStartPt.X = Math.Max(tValidRect.X, aRect.X);
            tStartPt.Y = Math.Max(tValidRect.Y, aRect.Y);

            tEndPt.X = Math.Min(tValidRect.X + tValidRect.Width, aRect.X + aRect.Width);
            tEndPt.Y = Math.Min(tValidRect.Y + tValidRect.Height, aRect.Y + aRect.Height);

            return new Rectangle(tStartPt, new Size(tEndPt.X - tStartPt.X, tEndPt.Y - tStartPt.Y));
        }

        /// <summary>
        /// 计算图像的实际绘制范围（实时监控偏移量和缩放倍数）
        /// </summary>
        private Rectangle calcActualArea()
        {
            //取相机实际宽高比进行固定比例缩放
            int nAcutalWidth = ShowImgWidth;
            // Fits the image inside pBShowImage while keeping its aspect ratio, and stores the
            // letterbox offsets and the image-per-display scales.
            int nAcutalHeight = ShowImgHeight;

            float tRateImage = (float)nAcutalWidth / (float)nAcutalHeight;    //图片宽高比
            float tRateView = (float)pBShowImage.Width / (float)pBShowImage.Height;  //视图宽高比

            int nShowWidth = pBShowImage.Width;
            int nShowHeight = pBShowImage.Height;
            this.offsetX = 0;
            this.offsetY = 0;
            // The wider ratio decides which axis gets bands. Example: a 1000 by 500 image in a 300
            // by 300 box has image ratio 2 and view ratio 1. The width fills at 300, the height is
            // 150, offsetY is 75, and both scales are about 3.33.
            if (tRateView > tRateImage)
            {
                //宽度有多余的空间
                nShowWidth = (int)(pBShowImage.Height * tRateImage);
                nShowHeight = pBShowImage.Height;
                //计算偏移量
                this.offsetX = (pBShowImage.Width - nShowWidth) / 2;
            }
            else
            {
                nShowWidth = pBShowImage.Width;
                nShowHeight = (int)(pBShowImage.Width / tRateImage);
                //计算偏移量
                this.offsetY = (pBShowImage.Height - nShowHeight) / 2;
            }

            //计算放缩比例
            scaleX = (float)nAcutalWidth / (float)nShowWidth;
            scaleY = (float)nAcutalHeight / (float)nShowHeight;

            //计算可显示的矩形大小
            return new Rectangle(this.offsetX, this.offsetY, nShowWidth, nShowHeight);
        }

        /// <summary>
        /// 两个点坐标转换成一条假想场景坐标中的直线
        /// </summary>
        /// <param name="aScenStartPos">起始位置坐标</param>
        /// <param name="aScenEndPos">终止位置坐标</param>
        private TLine twoPts2Line(Point aScenStartPos, Point aScenEndPos)
        {
            // Takes two scene points, clamps and converts them to image pixels, and stores the
            // length and angle in image pixels. The returned line therefore follows later zoom and
            // pan.
            TLine tLine;
            tLine.startPt = scene2ImgPose(aScenStartPos);
            tLine.endPt = scene2ImgPose(aScenEndPos);
            double dist = Math.Pow(tLine.startPt.X - tLine.endPt.X, 2) + Math.Pow(tLine.startPt.Y - tLine.endPt.Y, 2);
            tLine.distance = (float)Math.Sqrt(dist);
            tLine.angle = CalculateLineAngle(tLine.startPt, tLine.endPt);
            return tLine;
        }

        /// <summary>
        /// 计算两点的距离
        /// </summary>
        private float PointDistance(Point a, Point b)
        {
            return (float)Math.Pow(Math.Pow(a.X - b.X, 2) + Math.Pow(a.Y - b.Y, 2), 0.5);
        }

        /// <summary>
        /// 计算两点的距离
        /// </summary>
        private float PointDistance(PointF a, PointF b)
        {
            return (float)Math.Pow(Math.Pow(a.X - b.X, 2) + Math.Pow(a.Y - b.Y, 2), 0.5);
        }
        /// <summary>
        /// Angle in degrees, with up on screen counted positive. Example: start (0,0) to end
        /// (10,-10) gives 45, to (-10,-10) gives 135, and to (-10,10) gives -135. A vertical line
        /// downward returns -90 and upward returns 90. Any horizontal line returns 0, including one
        /// drawn right to left.
        /// </summary>
        private float CalculateLineAngle(PointF start, PointF end)
        {
            //计算两个点的角度,这个角度是直接看到的角度,从y轴开始旋逆时针
            if (start.X - end.X == 0 && end.Y - start.Y > 0)
            {
                return -90f;
            }
            else if (start.X - end.X == 0 && end.Y - start.Y < 0)
                return 90f;
            else
            {
                start.X += pBShowImage.Width / 2;
                start.Y += pBShowImage.Height / 2;
                end.X += pBShowImage.Width / 2;
                end.Y += pBShowImage.Height / 2;
                float dy = start.Y - end.Y;//这是我自己的制定规则,从左往右看,正数为y轴方向,负数为y轴负方向
                float dx = end.X - start.X;
                float f = dy / dx;
                if (dy > 0 && dx > 0)
                    return (float)(Math.Atan(f) / Math.PI * 180);
                else if (dy > 0 && dx < 0)
                    return (float)(Math.Atan(f) / Math.PI * 180 + 180);
                else if (dy < 0 && dx > 0)
                    return (float)(Math.Atan(f) / Math.PI * 180);
                else if (dy < 0 && dx < 0)
                    return (float)(Math.Atan(f) / Math.PI * 180 - 180);
                else
                    return 0;
            }
        }

        //拖拽进入的判断
        private void CameraView_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Only file drops are accepted; anything else shows the no-drop effect.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Link;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        //拖拽释放时的操作
        private void CameraView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            //判断是否拖拽了文件 
            string path = ((System.Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
            // Only the first dropped path is used. A directory is rejected with a message, and a
            // file is passed to dragDropSignal when one is bound.
            FileInfo fileInfo = new FileInfo(path);
            if ((fileInfo.Attributes & FileAttributes.Directory) != 0)
                bcs.appShowMessage(LanguageString.dragDropNoImageStr[(int)_languageType], 1);
            else
            {
                if (dragDropSignal != null)
                    dragDropSignal(path);
                else
                    bcs.appShowMessage(LanguageString.dragDropUnbindStr[(int)_languageType], 1);
            }
        }

        /// <summary>
        /// 相机状态机
        /// </summary>
        private void FuncStatusSwitch(TFuncStatusCommand aCommand)
        {
            // Each command sets its own flags and clears the ones that would conflict. It is the
            // only place that changes _isModifyROI and _isMouseLocate, and the only place besides
            // MouseUp and the resize handler that changes the other mode flags.
            switch (aCommand)
            {
                // Sets the same flags as cmd_ModifyROI, but remains a separate command value for
                // CurStatusCommand and statusCmdChangedSignal.
                case TFuncStatusCommand.cmd_ModifyIrregularROI:
                    _isMouseLocate = false;
                    _isPaintDetectRegion = false;
                    _isPaintEvaluateRegion = false;
                    _isModifyDetectRegion = false;
                    _isPaintROI = false;
                    _isModifyROI = true;
                    break;//绘制不规则ROI
                case TFuncStatusCommand.cmd_GetROI:
                    _isMouseLocate = false;
                    _isPaintDetectRegion = false;
                    _isPaintEvaluateRegion = false;
                    _isModifyDetectRegion = false;
                    _isModifyROI = false;
                    _isPaintROI = true;
                    break;
                case TFuncStatusCommand.cmd_ModifyROI:
                    _isMouseLocate = false;
                    _isPaintDetectRegion = false;
                    _isPaintEvaluateRegion = false;
                    _isModifyDetectRegion = false;
                    _isPaintROI = false;
                    _isModifyROI = true;
                    break;
                case TFuncStatusCommand.cmd_GetDetRegion:
                    _isMouseLocate = false;
                    _isPaintEvaluateRegion = false;
                    _isModifyDetectRegion = false;
                    _isPaintROI = false;
                    _isModifyROI = false;
                    // Shrinking the frame and hiding its labels clears the previous region from
                    // view until the new drag.
                    _isPaintDetectRegion = true;//允许绘制

                    //绘制检测框，取消之前的十字
                    this.detRegionRectangle.Size = new Size(0, 0);
                    this.detRegionRectangle.labelName.Visible =false;
                    this.detRegionRectangle.LabelDefinition.Visible = false;
                    break;
                case TFuncStatusCommand.cmd_ModifyDetRegion:
                    _isMouseLocate = false;
                    _isPaintEvaluateRegion = false;
                    _isPaintROI = false;
                    _isModifyROI = false;
                    _isModifyDetectRegion = true;
                    // Edit mode keeps the paint flag set as well, so drawDetRect and MouseUp treat
                    // the edit like a drag and report the new region.
                    _isPaintDetectRegion = true;
                    break;
                case TFuncStatusCommand.cmd_GetEvaRegion:
                    _isMouseLocate = false;
                    _isPaintDetectRegion = false;
                    _isModifyDetectRegion = false;
                    _isPaintROI = false;
                    _isModifyROI = false;
                    _isPaintEvaluateRegion = true;//允许绘制

                    //绘制检测框，取消之前的十字
                    this.evaRegionRectangle.Size = new Size(0, 0);
                    this.evaRegionRectangle.labelName.Visible = false;
                    this.evaRegionRectangle.LabelDefinition.Visible = false;
                    break;
                // Changes no flags; measuring is driven by the Ctrl flag instead.
                case TFuncStatusCommand.cmd_LineMeasure:
                    break;
                case TFuncStatusCommand.cmd_MouseLocate:
                    _isPaintDetectRegion = false;
                    _isModifyDetectRegion = false;
                    _isPaintEvaluateRegion = false;
                    _isPaintROI = false;
                    _isModifyROI = false;
                    _isMouseLocate = true;
                    break;
                case TFuncStatusCommand.cmd_None:
                    _isMouseLocate = false;
                    _isPaintDetectRegion = false;
                    _isModifyDetectRegion = false;
                    _isPaintEvaluateRegion = false;
                    _isPaintROI = false;
                    _isModifyROI = false;
                    // Only a switch to cmd_None clears the irregular ROI flag.
                    _isIrregularROI = false;
                    break;
                default:
                    break;
            }

            //发送信号指示当前状态
            if (_curCommand != aCommand)
            {
                // The signal fires only when the command actually changes, so repeating the same
                // command is not reported.
                _curCommand = aCommand;
                if (statusCmdChangedSignal != null)
                    statusCmdChangedSignal(_curCommand);
            }
        }
        #endregion 私有函数
    }
}
