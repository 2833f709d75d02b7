/*
 * Shows several channels as a scrolling real-time chart in a WinForms user control, using
 * ScottPlot signal plots that draw from preallocated arrays. A caller first calls setPlotData,
 * which sizes one buffer per channel and applies labels, style and palette. It then calls
 * createSignalConst, which attaches the plots and draws a separate legend bitmap. UpdateData
 * writes incoming batches into the buffers, narrows each plot's render range and moves the X
 * limits, and the timer redraws once enough samples have arrived. When a buffer nears its end,
 * WindowSwitch shifts it left and TickLabels puts the true time back on the axis.
 */
using ScottPlot;
using ScottPlot.Plottable;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CyvoZo
{

    /// <summary>
    /// Hosts the plot control, the legend picture box and a refresh timer. Every handler below
    /// reads and writes the one TPlotParameters instance, so setPlotData, createSignalConst and
    /// UpdateData must be called in that order.
    /// </summary>
    public class TFrmScottPlotDynamic : UserControl
    {
        #region 数据结构体
        /// <summary>
        /// 定义了传输的数据
        /// </summary>
        public class TPointTransmission
        {
            /// <summary>
            /// Backing field for mChannelID. UpdateData takes this value modulo the channel count
            /// to choose the target buffer, so an ID of 4 with 3 channels lands in channel 1.
            /// </summary>
            private int _ChannelID;

            /// <summary>
            /// 通道ID，也是写入的通道号；
            /// </summary>
            public int mChannelID
            {
                get { return _ChannelID; }
                set
                {
                    _ChannelID = value;
                }
            }

            /// <summary>
            /// 生成的x向量
            /// </summary>
            public double[] mXVector { get; set; }

            /// <summary>
            /// 生成的Y向量
            /// </summary>
            public double[] mYVector { get; set; }

        }

        /// <summary>
        /// 自定义一个绘图类
        /// </summary>
        public class TPlotParameters
        {
            /// <summary>
            /// 绘图样式
            /// </summary>
            public string mStyle;

            /// <summary>
            /// X轴名称
            /// </summary>
            public string mXLabel;

            /// <summary>
            /// Y轴名称
            /// </summary>
            public string mYLabel;

            /// <summary>
            /// 标题名称
            /// </summary>
            public string mTitle;

            /// <summary>
            /// 通道名称
            /// </summary>
            public List<string> mChannelNames;

            /// <summary>
            /// 绘图调色板
            /// </summary>
            public string mPalette;

            /// <summary>
            /// 记录某个通道数据的向量
            /// </summary>
            public List<double[]> mSignalConstY;

            /// <summary>
            /// 采样率
            /// </summary>
            public int mSampleRate;

            /// <summary>
            /// 绘图容器
            /// </summary>
            public List<SignalPlotConst<double>> mSignalConstPlots;

            /// <summary>
            /// 每个通道的数据量
            /// </summary>
            public List<int> mPointNum;

            /// <summary>
            /// 保存一段时间的描点懒加载容器
            /// </summary>
            public List<TPointTransmission> mChannelDatas;

            /// <summary>
            /// 标记目标点
            /// </summary>
            public MarkerPlot mMarker;

            /// <summary>
            /// 鼠标选中的前一个索引
            /// </summary>
            public int mLastHighlightedindex;

            /// <summary>
            /// 监测鼠标是否有启动过
            /// </summary>
            public bool mMouseMoveEnabled;

            /// <summary>
            /// 添加十字线
            /// </summary>
            public Crosshair mCrosshair;

            /// <summary>
            /// 通道号
            /// </summary>
            public int mChannelIdx;


            /// <summary>
            /// 决定显示不掩藏动态可视化图像的通道
            /// </summary>
            public bool mChannelsVisable;

            // 创建一个右键菜单，对ScottPlot进行额外操作的入口
            /// <summary>
            /// 自定义菜单
            /// </summary>
            public ContextMenuStrip mcustomMenu;

            // 创建一个额外在新窗口打开的入口
            /// <summary>
            /// 创建在新窗口打开方法
            /// </summary>
            public FormsPlotViewer[] mOpenInNewWindowFrm;

            // 创建一个控制通道Y轴显示图表
            /// <summary>
            /// 创建通道编辑器
            /// </summary>
            public PlotObjectEditor[] mPlotObjectEditorFrm;

            /// <summary>
            /// 保留时间
            /// </summary>
            public int mRetentionTime;

            /// <summary>
            /// 动态可视化窗口所能容纳点的个数
            /// </summary>
            public int mMaxNum;

            /// <summary>
            /// 窗口切换总次数
            /// </summary>
            public int mWindowsSwitchNum;

            /// <summary>
            /// 可视化窗口中显示数据的持续时间
            /// </summary>
            public int mWindowsTime;

            /// <summary>
            /// 可视化图像刷新的单倍间隔数据量
            /// </summary>
            public int mRefreshCountdown;

            /// <summary>
            /// 可视化图像单间隔刷新已经接收到的记数
            /// </summary>
            public int mRefreshCount;

            /// <summary>
            /// 每次绘制最大Index
            /// </summary>
            public int mMaxRenderIndex;

            /// <summary>
            /// 最小RenderIndex
            /// </summary>
            public int mMinRenderIndex;   
        }
        #endregion
        #region 全局变量
        /// <summary>
        /// The constructor leaves this null, so with the code shown the disposal branch in Dispose
        /// does nothing for it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Fills the whole control. The plot control is added to it later by setPlotData, not by
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Panel panelScottPlot;

        /// <summary>
        /// Anchored top-right and auto-sized so it grows to fit the legend bitmap that
        /// createSignalConst places in it.
        /// </summary>
        private System.Windows.Forms.Panel panelmPbLegend;

        /// <summary>
        /// 记录一个TScottPlot数据结构
        /// </summary>
        public TPlotParameters mScottPlotDynamicData = new TPlotParameters();

        /// <summary>
        /// 描图的控件
        /// </summary>
        public ScottPlot.FormsPlot mFormsPlotDynamic = new FormsPlot();

        /// <summary>
        /// 画图例搞得控件
        /// </summary>
        public PictureBox mPbLegend = new PictureBox();

        /// <summary>
        /// 可视化窗口刷新的时间器
        /// </summary>
        public Timer mTimePlotRefresh = new Timer();
 
        /// <summary>
        /// 设置打开窗口容纳度
        /// </summary>
        private const int kNewWindowsNum = 10;
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds only the two nested panels; the plot, the legend picture box and all handlers are
        /// set up in the constructor instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelScottPlot = new System.Windows.Forms.Panel();
            this.panelmPbLegend = new System.Windows.Forms.Panel();
            this.panelScottPlot.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelScottPlot
            // 
            this.panelScottPlot.Controls.Add(this.panelmPbLegend);
            this.panelScottPlot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScottPlot.Location = new System.Drawing.Point(0, 0);
            this.panelScottPlot.Name = "panelScottPlot";
            this.panelScottPlot.Size = new System.Drawing.Size(550, 391);
            this.panelScottPlot.TabIndex = 3;
            // 
            // panelmPbLegend
            // 
            this.panelmPbLegend.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.panelmPbLegend.AutoSize = true;
            this.panelmPbLegend.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelmPbLegend.Location = new System.Drawing.Point(547, 0);
            this.panelmPbLegend.Name = "panelmPbLegend";
            this.panelmPbLegend.Size = new System.Drawing.Size(0, 0);
            this.panelmPbLegend.TabIndex = 0;
            // 
            // frmScottPlotStatic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelScottPlot);
            this.Name = "frmScottPlotStatic";
            this.Size = new System.Drawing.Size(550, 391);
            this.panelScottPlot.ResumeLayout(false);
            this.panelScottPlot.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 动态可视化窗口构造函数
        /// </summary>
        public TFrmScottPlotDynamic()
        {
            components = null;
            InitializeComponent();
            // The Tick handler is wired here with a 5 ms interval, but this class never starts the
            // timer. mTimePlotRefresh is public, so a caller has to call Start before
            // mTimePlotRefresh_Tick will redraw anything.
            mTimePlotRefresh.Interval = 5;
            mTimePlotRefresh.Tick += mTimePlotRefresh_Tick;

            // These two objects are placeholders. They are replaced further down by the instances
            // that AddPoint and AddCrosshair return, which are the ones actually on the plot.
            mScottPlotDynamicData.mCrosshair = new Crosshair();
            mScottPlotDynamicData.mMarker = new MarkerPlot();
            // Ten slots for pop-out viewer windows and one slot for the editor. initializeTPlot
            // swaps in fresh empty arrays each time createSignalConst runs.
            mScottPlotDynamicData.mOpenInNewWindowFrm = new FormsPlotViewer[kNewWindowsNum];
            mScottPlotDynamicData.mPlotObjectEditorFrm = new PlotObjectEditor[1];
            mScottPlotDynamicData.mMouseMoveEnabled = false;
            // -1 means no channel is selected. mouseMove and openOrCloseMouseMove keep the
            // crosshair idle until a legend or plot click sets a real index.
            mScottPlotDynamicData.mChannelIdx = -1;
            mScottPlotDynamicData.mWindowsSwitchNum = 0;
            mScottPlotDynamicData.mRefreshCount = 0;

            // These start empty. createSignalConst refuses to run until setPlotData has filled
            // mSignalConstPlots.
            mScottPlotDynamicData.mChannelNames = new List<string>();
            mScottPlotDynamicData.mSignalConstY = new List<double[]>();
            mScottPlotDynamicData.mPointNum = new List<int>();
            mScottPlotDynamicData.mSignalConstPlots = new List<SignalPlotConst<double>>();

            // Holds pending batches. UpdateData appends to it and consumes it one group of
            // mChannelNames.Count entries at a time.
            mScottPlotDynamicData.mChannelDatas = new List<TPointTransmission>();

            ///覆盖之前的右键绘图触发
            mFormsPlotDynamic.RightClicked -= mFormsPlotDynamic.DefaultRightClickEvent;
            // Removing the library's default handler before attaching CustomRightClickEvent makes
            // a right click show only this control's own menu.
            mFormsPlotDynamic.RightClicked += CustomRightClickEvent;

            mScottPlotDynamicData.mcustomMenu = new ContextMenuStrip();
            // The plot control is configured here but only becomes visible once setPlotData adds
            // it to panelScottPlot.
            mFormsPlotDynamic.AutoSize = true;
            mFormsPlotDynamic.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            mFormsPlotDynamic.Dock = DockStyle.Fill;
            mFormsPlotDynamic.Location = new System.Drawing.Point(1, 1);
            mFormsPlotDynamic.Margin = new Padding(3, 2, 3, 2);
            mFormsPlotDynamic.Name = "mFormsPlotStatic";
            mFormsPlotDynamic.TabIndex = 0;
            // Sets the initial look only; setPlotData and initializePlot later apply the style and
            // palette chosen by name.
            mFormsPlotDynamic.Plot.Style(Style.Default);
            mFormsPlotDynamic.Plot.Palette = Palette.Category10;

            // AutoSize makes the picture box take the bitmap's size, which pbLegendMouseClick
            // relies on when it maps a click's Y pixel to a legend row.
            mPbLegend.Name = "mPbLegend";
            mPbLegend.SizeMode = PictureBoxSizeMode.AutoSize;
            mPbLegend.TabIndex = 1;
            mPbLegend.TabStop = false;

            mPbLegend.Dock = DockStyle.Fill;
            // The plot's MouseUp goes to leftMouseClick, which does not check e.Button, so
            // releasing any mouse button over the plot can change the selected channel.
            mPbLegend.MouseClick += pbLegendMouseClick;
            mFormsPlotDynamic.MouseUp += leftMouseClick;

            // The top axis label serves as the title. mTitle, mXLabel and mYLabel are still null
            // here and only get real text in setPlotData.
            mFormsPlotDynamic.Plot.XAxis2.Label(mScottPlotDynamicData.mTitle);
            mFormsPlotDynamic.Plot.XLabel(mScottPlotDynamicData.mXLabel);
            mFormsPlotDynamic.Plot.YLabel(mScottPlotDynamicData.mYLabel);

            // Dashed grey grid with major lines at alpha 80 and minor lines at alpha 40.
            // initializePlot repeats the same settings after Plot.Clear.
            mFormsPlotDynamic.Plot.XAxis.MajorGrid(true, Color.FromArgb(80, Color.Gray), lineStyle: LineStyle.Dash);
            mFormsPlotDynamic.Plot.YAxis.MajorGrid(true, Color.FromArgb(80, Color.Gray), lineStyle: LineStyle.Dash);
            mFormsPlotDynamic.Plot.XAxis.MinorGrid(true, Color.FromArgb(40, Color.Gray), lineStyle: LineStyle.Dash);
            mFormsPlotDynamic.Plot.YAxis.MinorGrid(true, Color.FromArgb(40, Color.Gray), lineStyle: LineStyle.Dash);

            // Both objects must come from the plot itself so that changes to their X, Y and
            // IsVisible show on screen. createSignalConst creates them again after clearing the
            // plot.
            mScottPlotDynamicData.mMarker = mFormsPlotDynamic.Plot.AddPoint(0, 0);
            mScottPlotDynamicData.mCrosshair = mFormsPlotDynamic.Plot.AddCrosshair(0, 0);
            mScottPlotDynamicData.mChannelsVisable = false;
            mScottPlotDynamicData.mMouseMoveEnabled = false;

            // Uses clearEvents to remove every DoubleClick handler from the FormsPlot's second
            // child control; indexing Controls[1] needs that control to have at least two
            // children.
            clearEvents(mFormsPlotDynamic.Controls[1], "EventDoubleClick");

            //右键自定义菜单
            mScottPlotDynamicData.mcustomMenu.Items.Add("保存图片", null, rightClickMenuSaveImage_Click);
            // With the save entry, the menu order is save, copy, new window, channel editor;
            // addCustomMenuItem appends any further entries after these four.
            mScottPlotDynamicData.mcustomMenu.Items.Add("复制图片", null, rightClickMenuCopy_Click);
            mScottPlotDynamicData.mcustomMenu.Items.Add("新建窗口", null, rightClickMenuOpenInNewWindow_Click);
            mScottPlotDynamicData.mcustomMenu.Items.Add("通道编辑器", null, rightClickMenuPlotObjectEditor_Click);
        }

        /// <summary>
        /// 创建自定义右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CustomRightClickEvent(object sender, EventArgs e)
        {
            // Control.MousePosition is in screen coordinates, which is what
            // ContextMenuStrip.Show(Point) expects, so the menu opens at the cursor wherever the
            // control sits.
            mScottPlotDynamicData.mcustomMenu.Show(System.Windows.Forms.Control.MousePosition);
        }
      



        /// <summary>
        /// 菜单栏保存图片方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rightClickMenuSaveImage_Click(object sender, EventArgs e)
        {
            // Suggests a PNG file name. The chosen path goes straight to SaveFig, and a cancelled
            // dialog saves nothing.
            SaveFileDialog sfd = new SaveFileDialog()
            {
                FileName = "ScottPlot.png",
                Filter = "PNG Files (*.png)|*.png;*.png|" +
                "JPG Files (*.jpg, *.jpeg)|*.jpg;*.jpeg|" +
                "BMP Files (*.bmp)|*.bmp;*.bmp|" +
                "All files (*.*)|*.*"
            };

            if (sfd.ShowDialog() == DialogResult.OK)
                mFormsPlotDynamic.Plot.SaveFig(sfd.FileName);
        }



        /// <summary>
        /// 菜单栏复制图片方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rightClickMenuCopy_Click(object sender, EventArgs e)
        {
            // Render draws a new bitmap of the current plot, which is then placed on the
            // clipboard.
            System.Windows.Forms.Clipboard.SetImage(mFormsPlotDynamic.Plot.Render());
        }



        /// <summary>
        /// 菜单栏在新窗口打开方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rightClickMenuOpenInNewWindow_Click(object sender, EventArgs e)
        {
            int i;

            // Walks the ten slots in order. A slot whose window is no longer visible is closed,
            // disposed and cleared, and the first empty slot gets a new viewer, after which the
            // loop stops. For example, if slots 0–2 hold visible windows and slot 3 holds a hidden
            // one, slot 3 is reused. The error box appears only on the last pass, when all ten
            // slots hold visible windows.
            for (i = 0; i < kNewWindowsNum; i++)
            {
                if (mScottPlotDynamicData.mOpenInNewWindowFrm[i] != null)
                {
                    if (mScottPlotDynamicData.mOpenInNewWindowFrm[i].Visible == false)
                    {
                        mScottPlotDynamicData.mOpenInNewWindowFrm[i].Close();
                        mScottPlotDynamicData.mOpenInNewWindowFrm[i].Dispose();
                        mScottPlotDynamicData.mOpenInNewWindowFrm[i] = null;
                    }
                }
                if (mScottPlotDynamicData.mOpenInNewWindowFrm[i] == null)
                {
                    // The viewer is built from mFormsPlotDynamic.Plot, so it shows this control's
                    // plottables.
                    mScottPlotDynamicData.mOpenInNewWindowFrm[i] = new FormsPlotViewer(mFormsPlotDynamic.Plot);
                    mScottPlotDynamicData.mOpenInNewWindowFrm[i].Show();
                    break;
                }
                else
                {
                    if (i == kNewWindowsNum - 1)
                    {
                        MessageBox.Show("您开启窗口过多", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }


        /// <summary>
        /// 菜单栏打开通道编辑器方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rightClickMenuPlotObjectEditor_Click(object sender, EventArgs e)
        {
            // The editor is created on first use and reused afterwards, and ShowDialog makes it
            // modal. initializeTPlot empties the slot, so the first open after createSignalConst
            // builds a fresh editor bound to the cleared plot.
            if (mScottPlotDynamicData.mPlotObjectEditorFrm[0] == null)
            {
                mScottPlotDynamicData.mPlotObjectEditorFrm[0] = new PlotObjectEditor(mFormsPlotDynamic);
                mScottPlotDynamicData.mPlotObjectEditorFrm[0].ShowDialog();
            }
            else
            {
                mScottPlotDynamicData.mPlotObjectEditorFrm[0].ShowDialog();
            }
        }


        /// <summary>
        /// 初始化绘图样式、调色板、坐标轴名称和网格
        /// </summary>
        public void initializePlot()
        {
            // Re-applies style, palette, labels and grid from the names stored in
            // mScottPlotDynamicData, converting them through TGetType. createSignalConst calls
            // this right after Plot.Clear so the cleared plot keeps its configured look.
            mFormsPlotDynamic.Plot.Style(TGetType.getStyle(mScottPlotDynamicData.mStyle));
            mFormsPlotDynamic.Plot.Palette = TGetType.getPalette(mScottPlotDynamicData.mPalette);
            mFormsPlotDynamic.Plot.XAxis2.Label(mScottPlotDynamicData.mTitle);
            mFormsPlotDynamic.Plot.XLabel(mScottPlotDynamicData.mXLabel);
            mFormsPlotDynamic.Plot.YLabel(mScottPlotDynamicData.mYLabel);

            mFormsPlotDynamic.Plot.XAxis.MajorGrid(true, Color.FromArgb(80, Color.Gray), lineStyle: LineStyle.Dash);
            mFormsPlotDynamic.Plot.YAxis.MajorGrid(true, Color.FromArgb(80, Color.Gray), lineStyle: LineStyle.Dash);
            mFormsPlotDynamic.Plot.XAxis.MinorGrid(true, Color.FromArgb(40, Color.Gray), lineStyle: LineStyle.Dash);
            mFormsPlotDynamic.Plot.YAxis.MinorGrid(true, Color.FromArgb(40, Color.Gray), lineStyle: LineStyle.Dash);
        }


        /// <summary>
        /// 初始化交互相关的状态
        /// </summary>
        private void initializeTPlot()
        {
            // Resets interaction state for a freshly built plot: channel hiding off, the
            // mouse-move handler detached with its flag cleared, and no channel or highlighted
            // point selected.
            mScottPlotDynamicData.mChannelsVisable = false;
            mFormsPlotDynamic.MouseMove -= mouseMove;
            mScottPlotDynamicData.mMouseMoveEnabled = false;
            if (mPbLegend.Image != null)
            {
                // The old legend bitmap is disposed here, and createSignalConst assigns a new one
                // to mPbLegend.Image right after calling this method.
                mPbLegend.Image.Dispose();
            }
            mScottPlotDynamicData.mOpenInNewWindowFrm = new FormsPlotViewer[kNewWindowsNum];
            mScottPlotDynamicData.mPlotObjectEditorFrm = new PlotObjectEditor[1];
            mScottPlotDynamicData.mLastHighlightedindex = -1;
            mScottPlotDynamicData.mChannelIdx = -1;
        }


        /// <summary>
        /// 鼠标选中图片后触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void leftMouseClick(object sender, MouseEventArgs e)
        {
            // Without a legend image, createSignalConst has not built the plots yet, so there is
            // nothing to select.
            if (mPbLegend.Image == null)
            {
                return;
            }
            else
            {
                int lChannelIdx = -1;
                // Starts at a large value so the first visible channel always becomes the
                // candidate.
                double lYLocation = 1e5;

                // For each visible channel, the Y value at the sample nearest the mouse X is
                // compared with the mouse Y. The gap is divided by the visible Y span, and the
                // smallest gap wins.
                for (int i = 0; i < mScottPlotDynamicData.mSignalConstPlots.Count; i++)
                {
                    if (mScottPlotDynamicData.mSignalConstPlots[i].IsVisible)
                    {
                        double MouseXcoord, MouseYcoord;
                        (MouseXcoord, MouseYcoord) = mFormsPlotDynamic.GetMouseCoordinates();
                        double lItemY, lNormalizedItem;
                        lItemY = mScottPlotDynamicData.mSignalConstPlots[i].GetPointNearestX(MouseXcoord).Item2;
                        // Despite its name, this is the height of the visible Y range, which makes
                        // the gap independent of zoom.
                        double lNormalizedMouseY = mFormsPlotDynamic.Plot.YAxis.Dims.Max - mFormsPlotDynamic.Plot.YAxis.Dims.Min;
                        lNormalizedItem = Math.Abs(lItemY - MouseYcoord) / lNormalizedMouseY;
                        if (lNormalizedItem < lYLocation)
                        {
                            lYLocation = lNormalizedItem;
                            lChannelIdx = i;
                        }
                    }
                }
                // A channel is taken only if it lies within 3% of that span. For example, with a Y
                // axis from −1 to 1 (span 2), a line at 0.50 and the mouse at 0.54, the gap is
                // 0.04/2 = 0.02 < 0.03, so the channel is selected; otherwise the previous
                // selection is kept.
                if (lYLocation < 0.03)
                {
                    mScottPlotDynamicData.mChannelIdx = lChannelIdx;
                }
            }
        }



        /// <summary>
        /// 鼠标点击图例所发生的事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbLegendMouseClick(object sender, MouseEventArgs e)
        {

            // The click's Y pixel picks a channel. The legend bitmap is treated as one
            // equal-height row per channel in plot order, so the index is floor(e.Y / (image
            // height / channel count)). For example, a 100-pixel image with 4 channels gives
            // 25-pixel rows, and a click at Y = 60 selects index 2.
            int channelCount = mScottPlotDynamicData.mSignalConstPlots.Count;
            if (channelCount == 0)
            {
                MessageBox.Show("请保证输入的数据集中有数据", "报错", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                //点击的y坐标来定位对应通道，进行显示和不显示，以及判断是否进入移动函数中
                double pbYCoordinatesPix = mPbLegend.Image.Height / (double)channelCount;

                //依据点击Y坐标来确定对应通道号
                mScottPlotDynamicData.mChannelIdx = (int)Math.Floor(e.Y / pbYCoordinatesPix);
                //空出位置做标识
                var leg = mFormsPlotDynamic.Plot.Legend();
                // The in-plot legend stays hidden because the separate bitmap in mPbLegend takes
                // its place.
                leg.IsVisible = false;
                // Visibility is toggled only after hideAndShowChannels(true). The selected index
                // is set either way, so a legend click also chooses the crosshair channel.
                if (mScottPlotDynamicData.mChannelsVisable == true)
                {
                    mScottPlotDynamicData.mSignalConstPlots[mScottPlotDynamicData.mChannelIdx].IsVisible = !mScottPlotDynamicData.mSignalConstPlots[mScottPlotDynamicData.mChannelIdx].IsVisible;
                }

                //自动调整图像
                mFormsPlotDynamic.Refresh(lowQuality: false, skipIfCurrentlyRendering: false);

            }
        }



        /// <summary>
        /// 设置一些绘图数据的必要数据
        /// </summary>
        /// <param name="aLabel">线性集合的名称，横纵坐标轴的名称</param>
        /// <param name="aSampleRate">采样率，决定X轴的数据</param>
        /// <param name="aPaletteString">可选参数，用于绘图调色板名称</param>
        /// <param name="aStyleString">可选参数，绘图样式名称</param>

        public void setPlotData(List<string> aLabel, int aSampleRate, int aRetentionTime, int aWindowsTime, int aRefreshCountdown, List<string> aChannelName, string aPaletteString = "Category20", string aStyleString = "Default", Color aMarkerAndCrosshairColor = default, float aMarkerSize = 10, ScottPlot.MarkerShape aMarkerShape = ScottPlot.MarkerShape.none)
        {

            IPalette lScottPlotPalette = TGetType.getPalette(aPaletteString);
            //调值颜色设置
            ScottPlot.Styles.IStyle lScottPlotStyle = TGetType.getStyle(aStyleString);

            // aLabel must hold at least three entries, read as title, X label and Y label in that
            // order.
            mScottPlotDynamicData.mTitle = aLabel[0];
            mScottPlotDynamicData.mXLabel = aLabel[1];
            mScottPlotDynamicData.mYLabel = aLabel[2];
            mFormsPlotDynamic.Plot.XAxis2.Label(mScottPlotDynamicData.mTitle);
            mFormsPlotDynamic.Plot.XLabel(mScottPlotDynamicData.mXLabel);
            mFormsPlotDynamic.Plot.YLabel(mScottPlotDynamicData.mYLabel);

            //根据输入定采样率，保留时间，前端窗口刷新时间来计算中央容器能容纳的数据量
            mScottPlotDynamicData.mSampleRate = aSampleRate;
            mScottPlotDynamicData.mRetentionTime = aRetentionTime;
            mScottPlotDynamicData.mWindowsTime = aWindowsTime;
            mScottPlotDynamicData.mRefreshCountdown = aRefreshCountdown;
            mScottPlotDynamicData.mChannelNames = aChannelName;
            // The buffer unit always covers at least one minute: mMaxNum = max(60, aRetentionTime)
            // × aSampleRate. For example, 1000 Hz with 30 s retention gives 60000, and with 120 s
            // retention gives 120000.
            if (aRetentionTime < 60)
            {
                //如果保留时间小于1分钟,可视化窗口区域要留出1分钟的容纳量
                mScottPlotDynamicData.mMaxNum = 60 * aSampleRate;

            }
            else
            {
                mScottPlotDynamicData.mMaxNum = aRetentionTime * aSampleRate;
            }

            //清除之前设置的数，重新添加初始化
            mScottPlotDynamicData.mSignalConstY.Clear();
            // The lists are cleared before the channel-name check, so an empty name list leaves
            // the control with no buffers, and createSignalConst then refuses to draw.
            mScottPlotDynamicData.mPointNum.Clear();

            mScottPlotDynamicData.mSignalConstPlots.Clear();

            if (aChannelName == null || aChannelName.Count == 0)
            {
                // 显示提示信息
                MessageBox.Show("请输入正确的通道名", "报错", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                for (int i = 0; i < aChannelName.Count; i++)
                {

                    // Each channel gets 2 × mMaxNum samples. UpdateData fills up to near the end,
                    // and WindowSwitch then moves the second half to the front. The
                    // SignalPlotConst added here is a placeholder that createSignalConst replaces.
                    mScottPlotDynamicData.mSignalConstY.Add(new double[2 * mScottPlotDynamicData.mMaxNum]);
                    mScottPlotDynamicData.mPointNum.Add(0);
                    mScottPlotDynamicData.mSignalConstPlots.Add(new SignalPlotConst<double>());

                }
                //若上面两个检测都通过，那么对绘图进行渲染
                if (aStyleString != null)
                {
                    // A null style name falls back to "Default".
                    mScottPlotDynamicData.mStyle = aStyleString;
                    mFormsPlotDynamic.Plot.Style(TGetType.getStyle(mScottPlotDynamicData.mStyle));
                }
                else
                {
                    mScottPlotDynamicData.mStyle = "Default";
                    mFormsPlotDynamic.Plot.Style(TGetType.getStyle(mScottPlotDynamicData.mStyle));
                }

                if (aPaletteString != null)
                {
                    mScottPlotDynamicData.mPalette = aPaletteString;
                    mFormsPlotDynamic.Plot.Palette = TGetType.getPalette(mScottPlotDynamicData.mPalette);
                }
                else
                {
                    // Only an explicit null palette reaches this branch, since the parameter
                    // defaults to "Category20". The choice compares the channel count with
                    // kNewWindowsNum (10), so 11 or more channels get Category20.
                    if (aChannelName.Count > kNewWindowsNum)
                    {
                        mScottPlotDynamicData.mPalette = "Category20";
                    }
                    else
                    {
                        mScottPlotDynamicData.mPalette = "Category10";
                    }
                    mFormsPlotDynamic.Plot.Palette = TGetType.getPalette(mScottPlotDynamicData.mPalette);
                }

                //如果鼠标标记颜色，图形决定没有设定，那么默认颜色为设定颜色
                if (aMarkerAndCrosshairColor != default)
                {
                    // default(Color) is treated as "not given", so the marker and crosshair fall
                    // back to red.
                    mScottPlotDynamicData.mMarker.Color = aMarkerAndCrosshairColor;
                    mScottPlotDynamicData.mCrosshair.Color = aMarkerAndCrosshairColor;
                }
                else
                {
                    mScottPlotDynamicData.mMarker.Color = Color.Red;
                    mScottPlotDynamicData.mCrosshair.Color = Color.Red;
                }

                //标记点渲染
                if (aMarkerShape != 0)
                {
                    // A shape whose enum value is zero is replaced by openCircle; any other shape
                    // is used as given.
                    mScottPlotDynamicData.mMarker.MarkerShape = aMarkerShape;
                }
                else
                {
                    mScottPlotDynamicData.mMarker.MarkerShape = MarkerShape.openCircle;
                }
                //参数初始化
                mScottPlotDynamicData.mMarker.MarkerSize = aMarkerSize;
                // Both stay hidden until openOrCloseMouseMove turns them on while a channel is
                // selected.
                mScottPlotDynamicData.mMarker.IsVisible = false;
                mScottPlotDynamicData.mCrosshair.IsVisible = false;
                // The plot control joins the panel only here, so nothing is drawn before
                // setPlotData succeeds.
                panelScottPlot.Controls.Add(mFormsPlotDynamic);
                mFormsPlotDynamic.Refresh();
            }
        }

        /// <summary>
        /// 画图
        /// </summary>
        public void createSignalConst()
        {
            // Requires setPlotData to have created the per-channel lists; otherwise only a message
            // is shown.
            if (mScottPlotDynamicData.mSignalConstPlots.Count == 0)
            {
                // 显示提示信息
                MessageBox.Show("请先设置基本参数", "报错", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Plot.Clear removes every plottable, including the marker and crosshair, which is
                // why both are added again below.
                mFormsPlotDynamic.Plot.Clear();
                // Shows seconds with three decimals until the first WindowSwitch replaces this
                // formatter with TickLabels.
                mFormsPlotDynamic.Plot.XAxis.TickLabelFormat(x => x.ToString("N3"));
                // Resetting the switch count restarts the TickLabels offset at zero.
                mScottPlotDynamicData.mWindowsSwitchNum = 0;
                initializePlot();
                initializeTPlot();
                mScottPlotDynamicData.mMarker = mFormsPlotDynamic.Plot.AddPoint(0, 0);
                mScottPlotDynamicData.mCrosshair = mFormsPlotDynamic.Plot.AddCrosshair(0, 0);
                mScottPlotDynamicData.mMarker.IsVisible = false;
                mScottPlotDynamicData.mCrosshair.IsVisible = false;

                //根据语音通道数进行显示
                for (int i = 0; i < mScottPlotDynamicData.mChannelNames.Count; i++)
                {
                    // Each channel draws straight from its preallocated buffer at mSampleRate, so
                    // sample i sits at x = i / mSampleRate seconds. MaxRenderIndex is set to 0
                    // below, so only the first sample is drawn until UpdateData widens the range.
                    mScottPlotDynamicData.mSignalConstPlots[i] = mFormsPlotDynamic.Plot.AddSignalConst(mScottPlotDynamicData.mSignalConstY[i], mScottPlotDynamicData.mSampleRate, label: mScottPlotDynamicData.mChannelNames[i]);
                    mScottPlotDynamicData.mSignalConstPlots[i].LineWidth = 2;
                    mScottPlotDynamicData.mSignalConstPlots[i].MarkerSize = 0;
                    //最大绘制Index
                    mScottPlotDynamicData.mSignalConstPlots[i].MaxRenderIndex = 0;
                }
                //添加自动纵坐标
                mFormsPlotDynamic.Plot.AxisAutoY();

                //对图例的渲染
                var leg = mFormsPlotDynamic.Plot.Legend();
                // Y is autoscaled once and the in-plot legend is hidden. After a refresh, its
                // bitmap is taken with GetBitmap and shown in mPbLegend, and that bitmap is what
                // pbLegendMouseClick hit-tests.
                leg.IsVisible = false;
                mFormsPlotDynamic.Refresh(lowQuality: false, skipIfCurrentlyRendering: false);

                // 渲染图片
                mPbLegend.Image = leg.GetBitmap();
                // Adds the picture box to the top-right legend panel, whose AutoSize lets it
                // follow the bitmap size.
                panelmPbLegend.Controls.Add(mPbLegend);
            }
        }


        /// <summary>
        /// 取消事件订阅
        /// </summary>
        /// <param name="aObj"></param>
        /// <param name="aEventType"></param>
        private void clearEvents(object aObj, string aEventType)
        {
            // Find the control's Events property
            var EventsPropInfo = aObj.GetType().GetProperty("Events",
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic);
            // Reads the given control's non-public Events list through reflection. aEventType
            // names a private static key field on Control, such as "EventDoubleClick".
            var eventHandlerList = (EventHandlerList)EventsPropInfo.GetValue(
                aObj, null);

            var eventKey = typeof(System.Windows.Forms.Control).GetField(aEventType,
                System.Reflection.BindingFlags.Static |
                System.Reflection.BindingFlags.NonPublic);
            // An unknown key name leaves the handlers untouched.
            if (eventKey == null) return;

            // Get the list of delegates for the event
            var delegates = eventHandlerList[eventKey.GetValue(null)];

            if (delegates != null)
            {
                // Every delegate stored under that key is removed, not only one. Iterating over
                // the array from GetInvocationList is not disturbed by the removals.
                var mListInvocation = delegates.GetInvocationList();
                foreach (var d in mListInvocation)
                {
                    eventHandlerList.RemoveHandler(eventKey.GetValue(null), d);
                }
            }
        }

        /// <summary>
        /// 实时鼠标移动函数
        /// </summary>
        /// <param name="aOpenOrClose"></param>
        public void openOrCloseMouseMove(bool aOpenOrClose)
        {
            // The flag keeps the handler from being attached twice. Calling with true twice
            // subscribes once, and calling with false while tracking is off does nothing.
            if (aOpenOrClose)
            {
                if (!mScottPlotDynamicData.mMouseMoveEnabled)
                {
                    mFormsPlotDynamic.MouseMove += mouseMove;
                    mScottPlotDynamicData.mMouseMoveEnabled = true;
                }
            }
            else
            {
                if (mScottPlotDynamicData.mMouseMoveEnabled)
                {
                    mFormsPlotDynamic.MouseMove -= mouseMove;
                    mScottPlotDynamicData.mMouseMoveEnabled = false;
                }
            }
            //开启了鼠标移动事件，并选中了不为-1的通道触发
            if (mScottPlotDynamicData.mMouseMoveEnabled && mScottPlotDynamicData.mChannelIdx != -1)
            {
                // The crosshair and marker show only when tracking is on and a channel is
                // selected; the full refresh below makes the change visible at once.
                mScottPlotDynamicData.mCrosshair.IsVisible = true;
                mScottPlotDynamicData.mMarker.IsVisible = true;
            }
            else
            {
                mScottPlotDynamicData.mCrosshair.IsVisible = false;
                mScottPlotDynamicData.mMarker.IsVisible = false;
            }
            mFormsPlotDynamic.Refresh(lowQuality: false, skipIfCurrentlyRendering: false);
        }


        //鼠标移动所触发的事件
        private void mouseMove(object sender, MouseEventArgs e)
        {
            // These -1 defaults stay when no channel is selected, so the crosshair and marker move
            // to (-1, -1) once the highlighted index differs from -1.
            double pointX = -1;
            double pointY = -1;
            int pointIndex = -1;
            double MouseXcoord, MouseYcoordTest;
            //获取鼠标在指定位置的坐标
            //获取真实坐标
            (MouseXcoord, MouseYcoordTest) = mFormsPlotDynamic.GetMouseCoordinates();

            //增加xy值之比
            double XYRatio = mFormsPlotDynamic.Plot.XAxis.Dims.PxPerUnit / mFormsPlotDynamic.Plot.YAxis.Dims.PxPerUnit;
            if (mScottPlotDynamicData.mChannelIdx != -1)
            {
                (pointX, pointY, pointIndex) = mScottPlotDynamicData.mSignalConstPlots[mScottPlotDynamicData.mChannelIdx].GetPointNearestX(MouseXcoord);
                // The selected channel's nearest sample is looked up by mouse X only. The marker
                // and crosshair follow that channel's visibility, so hiding the channel hides them
                // too.
                mScottPlotDynamicData.mMarker.IsVisible = mScottPlotDynamicData.mSignalConstPlots[mScottPlotDynamicData.mChannelIdx].IsVisible;
                mScottPlotDynamicData.mCrosshair.IsVisible = mScottPlotDynamicData.mSignalConstPlots[mScottPlotDynamicData.mChannelIdx].IsVisible;
            }
            // Both are tied to the primary Y axis so they line up with the signal plots.
            mScottPlotDynamicData.mMarker.YAxisIndex = 0;
            mScottPlotDynamicData.mCrosshair.YAxisIndex = 0;
            // Redraws only when the nearest sample index changes, and the redraw is skipped if a
            // render is already running. Moving the mouse within one sample therefore triggers no
            // redraw.
            if (mScottPlotDynamicData.mLastHighlightedindex != pointIndex)
            {
                mScottPlotDynamicData.mCrosshair.X = pointX;
                mScottPlotDynamicData.mCrosshair.Y = pointY;
                mScottPlotDynamicData.mMarker.X = pointX;
                mScottPlotDynamicData.mMarker.Y = pointY;
                mScottPlotDynamicData.mLastHighlightedindex = pointIndex;
                if (mFormsPlotDynamic != null) mFormsPlotDynamic.Refresh(false, true);
            }
        }


        /// <summary>
        /// 点击事件决定通道是否显示
        /// </summary>
        /// <param name="aOpenOrClose"></param>
        public void hideAndShowChannels(bool aOpenOrClose)
        {
            // Only stores the flag that pbLegendMouseClick checks before toggling a channel's
            // visibility.
            mScottPlotDynamicData.mChannelsVisable = aOpenOrClose;

            ///全图刷新
            //自动调整图像
            mFormsPlotDynamic.Refresh(lowQuality: false, skipIfCurrentlyRendering: false);
        }

        /// <summary>
        /// 增加额外菜单渲染方法
        /// </summary>
        /// <param name="aFunctionName"></param>
        /// <param name="aOnClick"></param>
        public void addCustomMenuItem(string aFunctionName, EventHandler aOnClick)
        {
            // New entries go after the four built-in items and use the given click handler.
            mScottPlotDynamicData.mcustomMenu.Items.Add(aFunctionName, null, aOnClick);
        }

        /// <summary>
        /// 通过信号通信手段进行线程点击内容更新
        /// </summary>
        public void UpdateData(List<TPointTransmission> ChannelDatas)
        {
            // Incoming entries are queued and then handled in groups of mChannelNames.Count, one
            // entry per channel per group. An entry's mChannelID modulo the channel count picks
            // the target buffer. dataCount falls by one for each entry handled, and the outer loop
            // runs until it reaches zero.
            mScottPlotDynamicData.mChannelDatas.AddRange(ChannelDatas);

            int dataCount = mScottPlotDynamicData.mChannelDatas.Count;

            bool windowsThreshold = false;

            while (dataCount > 0)
            {
                for (int i = 0; i < mScottPlotDynamicData.mChannelNames.Count; i++)
                {
                    int channelIdx = mScottPlotDynamicData.mChannelDatas[i].mChannelID % mScottPlotDynamicData.mChannelNames.Count;
                    // Before writing, channel 0's count is checked against the buffer end; once it
                    // exceeds 2 × mMaxNum − batch length − 1, WindowSwitch shifts every channel.
                    // For example, with mMaxNum 60000 and 100-sample batches, the switch happens
                    // when the count passes 119899. The batch is then written at the channel's
                    // current count, and the count grows by the batch length.
                    double[] addArray = mScottPlotDynamicData.mChannelDatas[i].mYVector;

                    //最大分配空间为2倍的数据量
                    if (mScottPlotDynamicData.mPointNum[0] > (2 * mScottPlotDynamicData.mMaxNum - addArray.Length - 1))
                    {
                        //数据量大于可视化窗口容纳数据量的时候，可视化窗口切换显示
                        WindowSwitch();
                        windowsThreshold = true;
                    }
                    //后向扩充数据量
                    mScottPlotDynamicData.mSignalConstPlots[channelIdx].Update(mScottPlotDynamicData.mPointNum[channelIdx], addArray);
                    //统计点的个数
                    mScottPlotDynamicData.mPointNum[channelIdx] = mScottPlotDynamicData.mPointNum[channelIdx] + addArray.Length;

                    //采用主动刷新方法定期渲染可视化窗口
                    //由于默认的是第一个通道可视化窗口滚动显示，后续通道点一同渲染
                    //将可视化窗口频率与通道数绑定，哪怕通道数比较多，可视化窗口的视觉效果是一致的
                    if (i == mScottPlotDynamicData.mChannelNames.Count - 1)
                    {
                        // Only the last channel's batch adds to mRefreshCount, so the counter
                        // measures samples per channel and redraw timing does not change with the
                        // number of channels. For example, four channels with 100 samples each add
                        // 100 per group.
                        mScottPlotDynamicData.mRefreshCount = mScottPlotDynamicData.mRefreshCount + addArray.Length;
                    }
                    // Once a channel holds at least retention × sample rate samples, older ones
                    // are cut from rendering. For example, at 1000 Hz with 30 s retention and
                    // 45000 samples, MinRenderIndex is 15000 and MaxRenderIndex is 44999. Before
                    // that point only MaxRenderIndex moves. mMinRenderIndex and mMaxRenderIndex
                    // copy the values of the channel handled last.
                    if (mScottPlotDynamicData.mPointNum[channelIdx] - mScottPlotDynamicData.mSampleRate * mScottPlotDynamicData.mRetentionTime >= 0)
                    {
                        mScottPlotDynamicData.mSignalConstPlots[channelIdx].MinRenderIndex = mScottPlotDynamicData.mPointNum[channelIdx] - mScottPlotDynamicData.mSampleRate * mScottPlotDynamicData.mRetentionTime;
                        mScottPlotDynamicData.mMinRenderIndex = mScottPlotDynamicData.mSignalConstPlots[channelIdx].MinRenderIndex;
                        mScottPlotDynamicData.mSignalConstPlots[channelIdx].MaxRenderIndex = mScottPlotDynamicData.mPointNum[channelIdx] - 1;
                        mScottPlotDynamicData.mMaxRenderIndex = mScottPlotDynamicData.mSignalConstPlots[channelIdx].MaxRenderIndex;
                    }
                    else
                    {
                        if (mScottPlotDynamicData.mPointNum[channelIdx] - 1 >= 0)
                        {
                            mScottPlotDynamicData.mSignalConstPlots[channelIdx].MaxRenderIndex = mScottPlotDynamicData.mPointNum[channelIdx] - 1;
                            mScottPlotDynamicData.mMinRenderIndex = 0;
                            mScottPlotDynamicData.mMaxRenderIndex = mScottPlotDynamicData.mSignalConstPlots[channelIdx].MaxRenderIndex;
                        }
                    }

                    // The X axis shows the newest mWindowsTime seconds. For example, at 1000 Hz
                    // with a 10 s window and 45000 samples, the limits are 35.0 to 44.999. With
                    // fewer samples than one window, the axis spans from 0 to the newest sample.
                    if (mScottPlotDynamicData.mPointNum[channelIdx] - mScottPlotDynamicData.mSampleRate * mScottPlotDynamicData.mWindowsTime >= 0)
                    {
                        mFormsPlotDynamic.Plot.SetAxisLimitsX((mScottPlotDynamicData.mPointNum[channelIdx] - mScottPlotDynamicData.mSampleRate * mScottPlotDynamicData.mWindowsTime) / (1.0d * mScottPlotDynamicData.mSampleRate), (mScottPlotDynamicData.mPointNum[channelIdx] - 1) / (1.0d * mScottPlotDynamicData.mSampleRate));
                    }
                    else
                    {
                        if (mScottPlotDynamicData.mPointNum[channelIdx] - 1 >= 0)
                        {
                            mFormsPlotDynamic.Plot.SetAxisLimitsX(0, (mScottPlotDynamicData.mPointNum[channelIdx] - 1) / (1.0d * mScottPlotDynamicData.mSampleRate));
                        }
                    }
                    dataCount--;
                }
                // Drops the group just handled so the next pass reads the following group from
                // index 0.
                mScottPlotDynamicData.mChannelDatas.RemoveRange(0, mScottPlotDynamicData.mChannelNames.Count);
            }
        }

        /// <summary>
        /// 定时刷新可视化窗口
        /// </summary>
        /// <param name="aSender"></param>
        /// <param name="aEvent"></param>
        private void mTimePlotRefresh_Tick(object aSender, EventArgs aEvent)
        {
            // Redraws only after mRefreshCountdown samples per channel have arrived, checked on
            // every tick. For example, a countdown of 500 with 100-sample batches redraws after
            // every fifth group. Y is autoscaled each time, and the counter restarts at zero, so
            // any surplus over the threshold is not carried over.
            if (mScottPlotDynamicData.mRefreshCount >= mScottPlotDynamicData.mRefreshCountdown)
            {
                mFormsPlotDynamic.Plot.AxisAutoY();
                mFormsPlotDynamic.Refresh(lowQuality: false, skipIfCurrentlyRendering: false);
                mScottPlotDynamicData.mRefreshCount = 0;
            }
        }

        /// <summary>
        /// 可视化窗口切换依据
        /// </summary>
        private void WindowSwitch()
        {
            //记录窗口切换次数
            mScottPlotDynamicData.mWindowsSwitchNum++;

            // Each switch moves every channel's buffer mMaxNum samples to the left and increments
            // mWindowsSwitchNum, which TickLabels uses to add the shifted time back onto the axis
            // labels.
            List<double>[] lTempRecord;
            lTempRecord = new List<double>[mScottPlotDynamicData.mChannelNames.Count];
            for (int i = 0; i < mScottPlotDynamicData.mChannelNames.Count; i++)
            {
                lTempRecord[i] = new List<double>();
            }
            //为了不采用连接技术，采用这种复杂的连接手段，在局部窗口扩充数据
            for (int i = 0; i < mScottPlotDynamicData.mChannelNames.Count; i++)
            {
                //原有数据统一均前移(mMaxNum/mSampleRate)个时间单位
                lTempRecord[i].AddRange(mScottPlotDynamicData.mSignalConstPlots[i].Ys);
                // The buffer is copied into a list, its first mMaxNum samples are removed and
                // mMaxNum zeros are appended, so the length stays 2 × mMaxNum. The result is
                // written back from index 0 with Update.
                lTempRecord[i].RemoveRange(0, mScottPlotDynamicData.mMaxNum);
                //在进行数组后续补全，空余数据用0填补
                double[] arr = new double[mScottPlotDynamicData.mMaxNum];
                lTempRecord[i].AddRange(arr);
                //将数据放回去
                mScottPlotDynamicData.mSignalConstPlots[i].Update(0, lTempRecord[i].ToArray());
            }

            //记录移动后内存点数据位置
            for (int i = 0; i < mScottPlotDynamicData.mChannelNames.Count; i++)
            {
                // Counts drop by the same amount so the next write continues right after the moved
                // data; for example, mMaxNum 60000 and a count of 119950 leave 59950. The axis
                // formatter then becomes TickLabels, which adds mWindowsSwitchNum × mMaxNum /
                // mSampleRate seconds to each tick. After two switches at 60000 samples and 1000
                // Hz, a tick at 5.5 reads 125.5, printed in the default number format rather than
                // N3.
                mScottPlotDynamicData.mPointNum[i] = mScottPlotDynamicData.mPointNum[i] - mScottPlotDynamicData.mMaxNum;
            }

            ///渲染横坐标标识符
            mFormsPlotDynamic.Plot.XAxis.TickLabelFormat(TickLabels);
        }

        /// <summary>
        /// 显示真实的横坐标保险
        /// </summary>
        /// <param name="aX">假的横坐标</param>
        /// <returns>真的横坐标</returns>
        public string TickLabels(double aX)
        {
            //如果多个点，那么记录滚动显示窗口切换的次数
            return (aX + mScottPlotDynamicData.mWindowsSwitchNum * (mScottPlotDynamicData.mMaxNum / (1.0 * mScottPlotDynamicData.mSampleRate))).ToString();
        }
    }
}
