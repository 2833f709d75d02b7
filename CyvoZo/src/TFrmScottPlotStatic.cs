/*
 * Hosts a ScottPlot chart that can show one of four kinds of multi-channel plot: scatter, signal,
 * constant signal or XY signal. It also draws the legend as a separate clickable image, shows the
 * mouse coordinates in a label, and offers a custom right-click menu. Each create method clears
 * the plot and resets the shared TPlotParameters state through initializeTPlot. It then validates
 * and adds the channels, records which kind is active in mPlotCategory, and renders the legend
 * with showLegend. setPlotData puts the chart into its panel and sets the marker, crosshair,
 * labels, style and limits, so it has to run after a create call or the new marker loses those
 * settings. The mouse, legend and vertical-line handlers read mPlotCategory to pick which
 * plottable array to work on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ScottPlot;
using ScottPlot.Plottable;
using ScottPlot.Renderable;

using MarkerShape = ScottPlot.MarkerShape;

namespace CyvoZo
{
    /// <summary>
    /// 静态ScottPlot容器类，支持散点图、信号图、常量信号图、XY信号图等多种绘图方式。
    /// 支持左键点击选中通道，点击图例切换通道显示，右键菜单保存图片、复制、自动缩放等功能。
    /// </summary>
    /// <remarks>
    /// <para>通道选中方式：在图表上左键点击某通道的波形，距离足够近时该通道被选中。</para>
    /// <para>操作流程顺序：先调用 createScatter/createSignal 等方法创建图表，再调用 setPlotData 配置参数。</para>
    /// </remarks>
    public partial class TFrmScottPlotStatic : UserControl
    {
        // 绘图参数与数据
        public TPlotParameters mScottPlotStaticData = new TPlotParameters();
        /// <summary>
        /// The plot control is not placed in panelScottPlot until setPlotData runs, so nothing is
        /// visible before that call.
        /// </summary>
        public FormsPlot mFormsPlotStatic = new FormsPlot();
        /// <summary>
        /// The legend image goes into panelmPbLegend only in showLegend, and a click on it is
        /// mapped to a channel by its Y position.
        /// </summary>
        public PictureBox mPbLegend = new PictureBox();
        /// <summary>
        /// Helper whose refreshMarkAndCrosshair is called after a channel click or a legend click,
        /// when mouse-move highlighting is on.
        /// </summary>
        private TScottPlotFunction function = new TScottPlotFunction();

        // 允许显示的最大数值
        private const float kShownMaxNum = 3.4028233e+38f;
        // 最多可同时打开的新窗口数量
        private const int kNewWindowsNum = 10;

        /// <summary>构造函数：初始化参数、注册事件并配置 FormsPlot 控件</summary>
        public TFrmScottPlotStatic()
        {
            // InitializeComponent must run first, because the legend panel and the coordinate
            // label used later in the constructor are created there.
            InitializeComponent();

            // These defaults mirror initializeTPlot, so the click and move handlers find empty
            // lists rather than null before any chart exists.
            mScottPlotStaticData.mPlotCategory = TPlotCategory.eScatter;
            mScottPlotStaticData.mChannelNames = new List<string>();
            mScottPlotStaticData.mCrosshair = new Crosshair();
            mScottPlotStaticData.mMarker = new MarkerPlot();
            mScottPlotStaticData.mIsAllNan = new List<bool>();
            mScottPlotStaticData.mAxis = new List<Axis>();
            mScottPlotStaticData.mHLines = new List<HLine>();
            mScottPlotStaticData.mVLines = new List<TScottPlotFunction.TVLine>();
            // The viewer array holds kNewWindowsNum slots. The right-click handler fills the first
            // free slot and refuses once all slots hold visible windows.
            mScottPlotStaticData.mOpenInNewWindowFrm = new FormsPlotViewer[kNewWindowsNum];
            mScottPlotStaticData.mPlotObjectEditorFrm = new PlotObjectEditor[1];
            mScottPlotStaticData.mXLabelFunc = null;
            mScottPlotStaticData.mXTickFunc = null;
            mScottPlotStaticData.mXLabelFuncVLine = null;
            mScottPlotStaticData.mYLabelFunc = null;
            mScottPlotStaticData.mYTickFunc = null;
            mScottPlotStaticData.mYLabelFuncVLine = null;
            // A value of -1 means no channel is selected. leftMouseClick overwrites it only when a
            // curve is close enough to the click.
            mScottPlotStaticData.mChannelIdx = -1;
            mScottPlotStaticData.mLastHighlightedindex = -1;
            // Both limits start at the largest allowed value. A createScatter call made before
            // setPlotData therefore replaces only values beyond kShownMaxNum with NaN.
            mScottPlotStaticData.mXMaxNum = kShownMaxNum;
            mScottPlotStaticData.mYMaxNum = kShownMaxNum;

            // The built-in right-click handler is removed before the custom one is attached, so a
            // right click opens only mcustomMenu.
            mFormsPlotStatic.RightClicked -= mFormsPlotStatic.DefaultRightClickEvent;
            mFormsPlotStatic.RightClicked += CustomRightClickEvent;

            // 初始化右键菜单
            mScottPlotStaticData.mcustomMenu = new ContextMenuStrip();

            // With Dock set to Fill, the plot takes all of panelScottPlot that the bottom-docked
            // coordinate label does not use.
            mFormsPlotStatic.AutoSize = true;
            mFormsPlotStatic.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            mFormsPlotStatic.Dock = DockStyle.Fill;
            mFormsPlotStatic.Location = new System.Drawing.Point(1, 1);
            mFormsPlotStatic.Margin = new Padding(3, 2, 3, 2);
            mFormsPlotStatic.Name = "mFormsPlotStatic";
            mFormsPlotStatic.TabIndex = 0;

            mPbLegend.Name = "mPbLegend";
            mPbLegend.SizeMode = PictureBoxSizeMode.AutoSize;
            mPbLegend.TabIndex = 1;
            mPbLegend.TabStop = false;
            mPbLegend.Dock = DockStyle.Fill;
            mPbLegend.MouseClick += pbLegendMouseClick;
            // MouseUp, rather than MouseClick, drives channel selection. leftMouseClick ignores
            // the right button itself, which leaves right clicks to RightClicked.
            mFormsPlotStatic.MouseUp += leftMouseClick;

            // The title is drawn as the label of the top X axis. At this point mTitle and the axis
            // labels are still unset until setPlotData fills them.
            mFormsPlotStatic.Plot.XAxis2.Label(mScottPlotStaticData.mTitle);
            mFormsPlotStatic.Plot.XLabel(mScottPlotStaticData.mXLabel);
            mFormsPlotStatic.Plot.YLabel(mScottPlotStaticData.mYLabel);
            mFormsPlotStatic.Plot.XAxis.MajorGrid(true, Color.FromArgb(80, Color.Gray), lineStyle: LineStyle.Dash);
            mFormsPlotStatic.Plot.YAxis.MajorGrid(true, Color.FromArgb(80, Color.Gray), lineStyle: LineStyle.Dash);
            mFormsPlotStatic.Plot.XAxis.MinorGrid(true, Color.FromArgb(40, Color.Gray), lineStyle: LineStyle.Dash);
            mFormsPlotStatic.Plot.YAxis.MinorGrid(true, Color.FromArgb(40, Color.Gray), lineStyle: LineStyle.Dash);

            // The highlight marker and crosshair are kept in the shared state so that later
            // handlers and setPlotData can recolour and show or hide them. Each create method
            // replaces them after Plot.Clear.
            mScottPlotStaticData.mMarker = mFormsPlotStatic.Plot.AddPoint(0, 0, null, 5f, MarkerShape.filledCircle);
            mScottPlotStaticData.mCrosshair = mFormsPlotStatic.Plot.AddCrosshair(0, 0);
            // All interactive features start switched off. The legend toggles a channel only when
            // mChannelsVisable is true, and clicks refresh the highlight only when
            // mMouseMoveEnabled is true.
            mScottPlotStaticData.mChannelsVisable = false;
            mScottPlotStaticData.mXAxisAuto = false;
            mScottPlotStaticData.mYAxisAuto = false;
            mScottPlotStaticData.mIsOpenAxis = false;
            mScottPlotStaticData.mAxisLinked = false;
            mScottPlotStaticData.mMouseMoveEnabled = false;

            // 屏蔽绘图区域内部控件的双击事件
            clearEvents(mFormsPlotStatic.Controls[1], "EventDoubleClick");

            // 初始化右键自定义菜单项
            mScottPlotStaticData.mcustomMenu.Items.Add(new ToolStripMenuItem("保存图片", null, rightClickMenuSaveImage_Click));
            // The menu item order here is the order the user sees in the context menu.
            mScottPlotStaticData.mcustomMenu.Items.Add(new ToolStripMenuItem("复制图片", null, rightClickMenuCopy_Click));
            mScottPlotStaticData.mcustomMenu.Items.Add(new ToolStripMenuItem("自动缩放", null, rightClickMenuAutoAxis_Click));
            mScottPlotStaticData.mcustomMenu.Items.Add(new ToolStripMenuItem("新建窗口", null, rightClickMenuOpenInNewWindow_Click));
            mScottPlotStaticData.mcustomMenu.Items.Add(new ToolStripMenuItem("通道编辑器", null, rightClickMenuPlotObjectEditor_Click));

            // Refresh(false, false) redraws synchronously at full quality, so the grid and labels
            // appear before any data is added.
            mFormsPlotStatic.Refresh(false, false);

            // 鼠标移动
            mFormsPlotStatic.MouseMove += formsPlotStatic_MouseMove;
        }

        /// <summary>鼠标移动时在底部标签显示当前坐标</summary>
        private void formsPlotStatic_MouseMove(object sender, MouseEventArgs e)
        {
            (double mouseX, double mouseY) = mFormsPlotStatic.GetMouseCoordinates(0, 0);

            // When an X tick function is set, the X position is printed through mXLabelFunc.
            // Otherwise it is printed as a number.
            string xText;
            if (mScottPlotStaticData.mXTickFunc != null)
            {
                xText = mScottPlotStaticData.mXLabelFunc(mouseX);
            }
            else
            {
                // "N6" gives six decimals with group separators for the current culture. Under
                // en-US, 1234.5 prints as 1,234.500000.
                xText = mouseX.ToString("N6");
            }

            string yText;
            if (mScottPlotStaticData.mYTickFunc != null)
            {
                // The same rule applies to Y: if mYTickFunc is set, mYLabelFunc supplies the text.
                yText = mScottPlotStaticData.mYLabelFunc(mouseY);
            }
            else
            {
                yText = mouseY.ToString("N6");
            }

            // Coordinates come from the primary axis pair (index 0, 0) even when per-channel Y
            // axes are open.
            lblMouseLoc.Text = "X:" + xText + "  Y:" + yText;
        }

        #region 右键菜单

        /// <summary>右键显示自定义菜单</summary>
        public void CustomRightClickEvent(object sender, EventArgs e)
        {
            // MousePosition is in screen coordinates, which is what ContextMenuStrip.Show(Point)
            // expects.
            mScottPlotStaticData.mcustomMenu.Show(MousePosition);
        }

        /// <summary>右键菜单保存图片</summary>
        private void rightClickMenuSaveImage_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog
            {
                FileName = "ScottPlot.png",
                Filter = "PNG Files (*.png)|*.png;*.png|" +
                         "JPG Files (*.jpg, *.jpeg)|*.jpg;*.jpeg|" +
                         "BMP Files (*.bmp)|*.bmp;*.bmp|" +
                         "All files (*.*)|*.*"
            };

            // SaveFig writes the current plot to the chosen path. The file format follows the
            // extension the user chose or typed.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                mFormsPlotStatic.Plot.SaveFig(saveFileDialog.FileName);
        }

        /// <summary>右键菜单复制图片</summary>
        private void rightClickMenuCopy_Click(object sender, EventArgs e)
        {
            // Render draws the plot to a new bitmap at its current size, and that bitmap is put on
            // the clipboard.
            Clipboard.SetImage(mFormsPlotStatic.Plot.Render());
        }

        /// <summary>右键菜单自动缩放坐标轴</summary>
        private void rightClickMenuAutoAxis_Click(object sender, EventArgs e)
        {
            // AxisAuto fits the axes to all visible data, and Refresh redraws at once so the
            // change shows without waiting for the next mouse event.
            mFormsPlotStatic.Plot.AxisAuto();
            mFormsPlotStatic.Refresh(false, false);
        }

        /// <summary>右键菜单打开新窗口</summary>
        private void rightClickMenuOpenInNewWindow_Click(object sender, EventArgs e)
        {
            //FormsPlotViewer使用ScottPlot.WinForms 
            for (int i = 0; i < kNewWindowsNum; i++)
            {
                // Before a slot is reused, a viewer that is no longer visible (closed by the user)
                // is closed, disposed and cleared. A slot that still holds a visible window stays
                // taken.
                if (mScottPlotStaticData.mOpenInNewWindowFrm[i] != null)
                {
                    if (!mScottPlotStaticData.mOpenInNewWindowFrm[i].Visible)
                    {
                        Form openWindow = (Form)mScottPlotStaticData.mOpenInNewWindowFrm[i];
                        openWindow.Close();
                        ((System.ComponentModel.Component)mScottPlotStaticData.mOpenInNewWindowFrm[i]).Dispose();
                        mScottPlotStaticData.mOpenInNewWindowFrm[i] = null;
                    }
                }

                // Only the first free slot receives a new viewer, and the break stops the loop.
                // Slots after it are not cleaned up during this call.
                if (mScottPlotStaticData.mOpenInNewWindowFrm[i] == null)
                {
                    mScottPlotStaticData.mOpenInNewWindowFrm[i] = new FormsPlotViewer(mFormsPlotStatic.Plot);
                    mScottPlotStaticData.mOpenInNewWindowFrm[i].Show();
                    break;
                }
                else if (i == kNewWindowsNum - 1)
                {
                    // The message shows only when the last slot is also occupied by a visible
                    // window. Example: with ten open viewers, i reaches 9 without finding a null
                    // slot.
                    MessageBox.Show("您开启窗口过多", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>右键菜单打开通道编辑器</summary>
        private void rightClickMenuPlotObjectEditor_Click(object sender, EventArgs e)
        {
            // A single editor is created lazily and kept in slot 0. Later clicks reopen the same
            // instance as a modal dialog.
            if (mScottPlotStaticData.mPlotObjectEditorFrm[0] == null)
            {
                mScottPlotStaticData.mPlotObjectEditorFrm[0] = new PlotObjectEditor(mFormsPlotStatic);
                mScottPlotStaticData.mPlotObjectEditorFrm[0].ShowDialog();
            }
            else
            {
                mScottPlotStaticData.mPlotObjectEditorFrm[0].ShowDialog();
            }
        }
        #endregion

        #region 通用方法

        /// <summary>初始化图表基本设置：样式、调色板、坐标轴、标题</summary>
        public void initializePlot()
        {
            // 设置样式与调色板
            mFormsPlotStatic.Plot.Style(TGetType.getStyle(mScottPlotStaticData.mStyle));
            // Style and palette are rebuilt from the stored names. Because create methods call
            // this after Plot.Clear, the choices made by setPlotData survive a new chart.
            mFormsPlotStatic.Plot.Palette = TGetType.getPalette(mScottPlotStaticData.mPalette);
            mFormsPlotStatic.Plot.XAxis2.Label(mScottPlotStaticData.mTitle);
            mFormsPlotStatic.Plot.XLabel(mScottPlotStaticData.mXLabel);
            mFormsPlotStatic.Plot.YLabel(mScottPlotStaticData.mYLabel);
            mFormsPlotStatic.Plot.XAxis.MajorGrid(true, Color.FromArgb(80, Color.Gray), lineStyle: LineStyle.Dash);
            mFormsPlotStatic.Plot.YAxis.MajorGrid(true, Color.FromArgb(80, Color.Gray), lineStyle: LineStyle.Dash);
            mFormsPlotStatic.Plot.XAxis.MinorGrid(true, Color.FromArgb(40, Color.Gray), lineStyle: LineStyle.Dash);
            mFormsPlotStatic.Plot.YAxis.MinorGrid(true, Color.FromArgb(40, Color.Gray), lineStyle: LineStyle.Dash);
        }

        /// <summary>重置绘图参数与缓存数据。在createScatter/createSignal等方法中先调用。</summary>
        private void initializeTPlot()
        {
            // Every create method calls this right after Plot.Clear and initializePlot, so no
            // flag, list or selection from the previous chart stays active.
            mScottPlotStaticData.mChannelsVisable = false;
            mScottPlotStaticData.mXAxisAuto = false;
            mScottPlotStaticData.mYAxisAuto = false;
            mScottPlotStaticData.mIsOpenAxis = false;
            mScottPlotStaticData.mAxisLinked = false;
            mScottPlotStaticData.mMouseMoveEnabled = false;

            mScottPlotStaticData.mPlotCategory = TPlotCategory.eScatter;
            // The legend bitmap is detached from the PictureBox before it is disposed, so the
            // control never holds a disposed image. A null Image afterwards is what makes both
            // click handlers return early until showLegend runs again.
            if (mPbLegend.Image != null)
            {
                Image oldLegendImage = mPbLegend.Image;
                mPbLegend.Image = null;
                oldLegendImage.Dispose();
            }
            mScottPlotStaticData.mXLabelFunc = null;
            mScottPlotStaticData.mXTickFunc = null;
            mScottPlotStaticData.mXLabelFuncVLine = null;
            mScottPlotStaticData.mYLabelFunc = null;
            mScottPlotStaticData.mYTickFunc = null;
            mScottPlotStaticData.mYLabelFuncVLine = null;

            // 初始化数据
            mScottPlotStaticData.mChannelNames = new List<string>();
            mScottPlotStaticData.mScatterX = new List<double[]>();
            mScottPlotStaticData.mScatterY = new List<double[]>();
            mScottPlotStaticData.mIsAllNan = new List<bool>();
            mScottPlotStaticData.mSignalY = new List<double[]>();
            mScottPlotStaticData.mSignalXYX = new List<double[]>();
            mScottPlotStaticData.mSignalXYY = new List<double[]>();
            // Fresh arrays are assigned here, so viewers and the editor opened for an earlier
            // chart are no longer tracked and do not count toward the window limit.
            mScottPlotStaticData.mOpenInNewWindowFrm = new FormsPlotViewer[kNewWindowsNum];
            mScottPlotStaticData.mPlotObjectEditorFrm = new PlotObjectEditor[1];
            mScottPlotStaticData.mLastHighlightedindex = -1;
            mScottPlotStaticData.mChannelIdx = -1;
            mScottPlotStaticData.mAxis = new List<Axis>();
            mScottPlotStaticData.mHLines = new List<HLine>();
            mScottPlotStaticData.mVLines = new List<TScottPlotFunction.TVLine>();
        }

        /// <summary>
        /// 设置绘图参数：标签、样式、调色板、高亮标记与十字准线、数据最大有效值，并将图表加入面板
        /// </summary>
        /// <param name="aLabel">标签数组：[0]=标题, [1]=X轴标签, [2]=Y轴标签</param>
        /// <param name="aPaletteString">调色板名称</param>
        /// <param name="aStyleString">样式名称</param>
        /// <param name="aMarkerAndCrosshairColor">标记与十字准线颜色</param>
        /// <param name="aMarkerSize">标记大小</param>
        /// <param name="aMarkerShape">标记形状</param>
        /// <param name="aXMaxNum">X轴数据最大有效值</param>
        /// <param name="aYMaxNum">Y轴数据最大有效值</param>
        public void setPlotData(List<string> aLabel, string aPaletteString = "Category20",
                                string aStyleString = "Default",
                                Color aMarkerAndCrosshairColor = default(Color),
                                float aMarkerSize = 10, MarkerShape aMarkerShape = MarkerShape.none,
                                double aXMaxNum = kShownMaxNum, double aYMaxNum = kShownMaxNum)
        {
            // 获取调色盘
            IPalette mPalette = TGetType.getPalette(aPaletteString);
            // TGetType returns null for a name it does not know. The null checks below then fall
            // back to "Default" and "Category10".
            ScottPlot.Styles.IStyle mStyle = TGetType.getStyle(aStyleString);

            // 设置标签
            mScottPlotStaticData.mTitle = aLabel[0];
            // aLabel must have at least three entries (title, X label, Y label). A shorter list
            // throws from the List indexer.
            mScottPlotStaticData.mXLabel = aLabel[1];
            mScottPlotStaticData.mYLabel = aLabel[2];
            mFormsPlotStatic.Plot.XAxis2.Label(mScottPlotStaticData.mTitle);
            mFormsPlotStatic.Plot.XLabel(mScottPlotStaticData.mXLabel);
            mFormsPlotStatic.Plot.YLabel(mScottPlotStaticData.mYLabel);

            // 样式设置
            if (mStyle != null)
            {
                mScottPlotStaticData.mStyle = aStyleString;
                mFormsPlotStatic.Plot.Style(TGetType.getStyle(mScottPlotStaticData.mStyle));
            }
            else
            {
                mScottPlotStaticData.mStyle = "Default";
                mFormsPlotStatic.Plot.Style(TGetType.getStyle(mScottPlotStaticData.mStyle));
            }
            // 调色设置
            if (mPalette != null)
            {
                mScottPlotStaticData.mPalette = aPaletteString;
                mFormsPlotStatic.Plot.Palette = TGetType.getPalette(mScottPlotStaticData.mPalette);
            }
            else
            {
                mScottPlotStaticData.mPalette = "Category10";
                mFormsPlotStatic.Plot.Palette = TGetType.getPalette(mScottPlotStaticData.mPalette);
            }
            // 设置高亮颜色
            if (aMarkerAndCrosshairColor != default(Color))
            {
                // default(Color) is Color.Empty, so passing no colour or Color.Empty turns the
                // marker and crosshair red.
                mScottPlotStaticData.mMarker.Color = aMarkerAndCrosshairColor;
                mScottPlotStaticData.mCrosshair.Color = aMarkerAndCrosshairColor;
            }
            else
            {
                mScottPlotStaticData.mMarker.Color = Color.Red;
                mScottPlotStaticData.mCrosshair.Color = Color.Red;
            }
            // 设置高亮形状
            if (aMarkerShape != MarkerShape.none)
            {
                // MarkerShape.none is used as "not given" and is replaced by an open circle. The
                // size is applied as given.
                mScottPlotStaticData.mMarker.MarkerShape = aMarkerShape;
            }
            else
            {
                mScottPlotStaticData.mMarker.MarkerShape = MarkerShape.openCircle;
            }
            mScottPlotStaticData.mMarker.MarkerSize = aMarkerSize;
            // The marker and crosshair start hidden. Other code must set IsVisible to true to show
            // a highlighted point.
            mScottPlotStaticData.mMarker.IsVisible = false;
            mScottPlotStaticData.mCrosshair.IsVisible = false;

            // 许用值
            if (Math.Abs(aXMaxNum) <= kShownMaxNum)
            {
                // Limits whose magnitude exceeds kShownMaxNum are clamped to it. A NaN limit also
                // fails the comparison and becomes kShownMaxNum. These limits affect only scatter
                // data in later createScatter calls.
                mScottPlotStaticData.mXMaxNum = aXMaxNum;
            }
            else
            {
                mScottPlotStaticData.mXMaxNum = kShownMaxNum;
            }
            if (Math.Abs(aYMaxNum) <= kShownMaxNum)
            {
                mScottPlotStaticData.mYMaxNum = aYMaxNum;
            }
            else
            {
                mScottPlotStaticData.mYMaxNum = kShownMaxNum;
            }

            // This is the only place where the plot control joins its panel, which is why a chart
            // stays hidden until setPlotData is called.
            panelScottPlot.Controls.Add(mFormsPlotStatic);
        }

        /// <summary>通过反射移除控件上指定类型的全部事件处理程序</summary>
        private void clearEvents(object aObj, string aEventType)
        {
            // Control keeps its handlers in the non-public Events list. This reads that list by
            // reflection so handlers attached elsewhere can be removed.
            PropertyInfo eventsProperty = aObj.GetType().GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic);
            EventHandlerList handlerList = (EventHandlerList)eventsProperty.GetValue(aObj, null);
            // The event key is a private static field of Control, such as "EventDoubleClick". An
            // unknown name leaves all handlers in place.
            FieldInfo eventKeyField = typeof(Control).GetField(aEventType, BindingFlags.Static | BindingFlags.NonPublic);
            if (eventKeyField == null) return;

            // The static key field ignores the instance argument. Every delegate in the invocation
            // list is removed one by one under that key.
            Delegate handlers = handlerList[eventKeyField.GetValue(aObj)];
            if (handlers != null)
            {
                foreach (Delegate handler in handlers.GetInvocationList())
                {
                    handlerList.RemoveHandler(eventKeyField.GetValue(null), handler);
                }
            }
        }
        #endregion

        #region 图表创建

        /// <summary>创建散点图</summary>
        public void createScatter(List<double[]> aX, List<double[]> aY, List<string> aChannelName, float aLineWidth = 2f, float aMarkerSize = 0f)
        {
            // Plot.Clear removes every plottable, including the old marker and crosshair. That is
            // why new ones are added and hidden right after the state reset.
            mFormsPlotStatic.Plot.Clear();
            initializePlot();
            initializeTPlot();
            mScottPlotStaticData.mMarker = mFormsPlotStatic.Plot.AddPoint(0, 0, null, 5f, MarkerShape.filledCircle);
            mScottPlotStaticData.mCrosshair = mFormsPlotStatic.Plot.AddCrosshair(0, 0);
            mScottPlotStaticData.mMarker.IsVisible = false;
            mScottPlotStaticData.mCrosshair.IsVisible = false;

            // On a count mismatch the method stops with an empty chart and no legend image.
            // mPlotCategory stays eScatter from initializeTPlot.
            if (!(aX.Count == aY.Count && aX.Count == aChannelName.Count))
            {
                MessageBox.Show("请保证输入的散点图中X轴与Y轴数据的数组数量以及标签数量相等", "报错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 超出许用值的数据替换为NaN
            mScottPlotStaticData.mIsAllNan.Clear();
            // Arrays are reference types, so writing NaN through xValues and yValues changes the
            // caller's aX[i] and aY[i] in place. Example: with mXMaxNum 100, X [5, -150, 80]
            // becomes [5, NaN, 80].
            for (int i = 0; i < aX.Count; i++)
            {
                double[] xValues = aX[i];
                double[] yValues = aY[i];
                xFillWithNan(ref xValues);
                yFillWithNan(ref yValues);
                mScottPlotStaticData.mIsAllNan.Add(iSAllNan(xValues, yValues));
            }

            int channelCount = aX.Count;
            mScottPlotStaticData.mScatterPlots = new ScatterPlot[channelCount];
            for (int i = 0; i < channelCount; i++)
            {
                // A length mismatch returns partway through, so earlier channels are already added;
                // mScatterPlots is cut to those channels so that handlers that loop over the array
                // meet no empty entries.
                if (aX[i].Length != aY[i].Length)
                {
                    MessageBox.Show("请保证输入的散点图中X轴与Y轴数据点的数量相等", "报错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Array.Resize(ref mScottPlotStaticData.mScatterPlots, i);
                    return;
                }
                // The line width and marker size passed to AddScatter are overwritten on the next
                // lines by aLineWidth and aMarkerSize.
                mScottPlotStaticData.mScatterPlots[i] = mFormsPlotStatic.Plot.AddScatter(aX[i], aY[i], null, 1f, 5f, MarkerShape.filledCircle, LineStyle.Solid, aChannelName[i]);
                mScottPlotStaticData.mScatterPlots[i].LineWidth = aLineWidth;
                mScottPlotStaticData.mScatterPlots[i].MarkerSize = aMarkerSize;
                // Values replaced by NaN are drawn as breaks in the line rather than as points.
                mScottPlotStaticData.mScatterPlots[i].OnNaN = ScatterPlot.NanBehavior.Gap;
            }

            mScottPlotStaticData.mChannelNames = aChannelName;
            // kNewWindowsNum (10) doubles as the channel threshold here: eleven or more channels
            // switch the palette to Category20.
            if (aChannelName.Count > kNewWindowsNum)
            {
                mScottPlotStaticData.mPalette = "Category20";
                mFormsPlotStatic.Plot.Palette = TGetType.getPalette(mScottPlotStaticData.mPalette);
            }
            // The original arrays are stored, so mScatterX and mScatterY hold the NaN-replaced
            // values produced above.
            mScottPlotStaticData.mScatterX = aX;
            mScottPlotStaticData.mScatterY = aY;
            mScottPlotStaticData.mPlotCategory = TPlotCategory.eScatter;
            showLegend();
        }

        /// <summary>创建信号图</summary>
        public void createSignal(int[] aSampleRate, List<double[]> aY, List<string> aChannelName, float aLineWidth = 2f, float aMarkerSize = 0f)
        {
            // The flow matches createScatter, except that NaN values are rejected instead of being
            // produced from the limits.
            mFormsPlotStatic.Plot.Clear();
            initializePlot();
            initializeTPlot();

            // Any NaN in any channel aborts before the marker and crosshair are re-added and
            // before any channel is added.
            if (containsNan(aY))
            {
                MessageBox.Show("请保证输入的信号图Signal中Y轴数据的最大值不超过 3.402823363e+38F", "报错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            mScottPlotStaticData.mMarker = mFormsPlotStatic.Plot.AddPoint(0, 0, null, 5f, MarkerShape.filledCircle);
            mScottPlotStaticData.mCrosshair = mFormsPlotStatic.Plot.AddCrosshair(0, 0);
            mScottPlotStaticData.mMarker.IsVisible = false;
            mScottPlotStaticData.mCrosshair.IsVisible = false;

            if (!(aY.Count == aChannelName.Count && aY.Count == aSampleRate.Length))
            {
                MessageBox.Show("请保证输入的信号图Signal中Y轴数据的数组数量与标签数量以及采样频率数量相等", "报错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int channelCount = aY.Count;
            mScottPlotStaticData.mSignalPlots = new SignalPlot[channelCount];
            for (int i = 0; i < channelCount; i++)
            {
                // The sample rate sets the X spacing: point k is drawn at X = k / rate. For
                // example, a rate of 1000 puts points 0.001 apart.
                mScottPlotStaticData.mSignalPlots[i] = mFormsPlotStatic.Plot.AddSignal(aY[i], aSampleRate[i], null, aChannelName[i]);
                mScottPlotStaticData.mSignalPlots[i].LineWidth = aLineWidth;
                mScottPlotStaticData.mSignalPlots[i].MarkerSize = aMarkerSize;
            }

            mScottPlotStaticData.mChannelNames = aChannelName;
            if (aChannelName.Count > kNewWindowsNum)
            {
                mScottPlotStaticData.mPalette = "Category20";
                mFormsPlotStatic.Plot.Palette = TGetType.getPalette(mScottPlotStaticData.mPalette);
            }
            mScottPlotStaticData.mSignalY = aY;
            mScottPlotStaticData.mSampleRate = aSampleRate;
            // mSampleRate and mSignalY are kept together with the category, so later code can tell
            // which array is active.
            mScottPlotStaticData.mPlotCategory = TPlotCategory.eSignal;
            showLegend();
        }

        /// <summary>创建常量信号图</summary>
        public void createSignalConst(int[] aSampleRate, List<double[]> aY, List<string> aChannelName, float aLineWidth = 2f, float aMarkerSize = 0f)
        {
            mFormsPlotStatic.Plot.Clear();
            initializePlot();
            initializeTPlot();

            if (containsNan(aY))
            {
                MessageBox.Show("请保证输入的信号图SignalConst中Y轴数据的最大值不超过 3.402823363e+38F", "报错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            mScottPlotStaticData.mMarker = mFormsPlotStatic.Plot.AddPoint(0, 0, null, 5f, MarkerShape.filledCircle);
            mScottPlotStaticData.mCrosshair = mFormsPlotStatic.Plot.AddCrosshair(0, 0);
            mScottPlotStaticData.mMarker.IsVisible = false;
            mScottPlotStaticData.mCrosshair.IsVisible = false;

            if (!(aY.Count == aChannelName.Count && aY.Count == aSampleRate.Length))
            {
                MessageBox.Show("请保证输入的信号图SignalConst中Y轴数据的数组数量与标签数量以及采样频率数量相等", "报错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int channelCount = aY.Count;
            mScottPlotStaticData.mSignalConstPlots = new SignalPlotConst<double>[channelCount];
            for (int i = 0; i < channelCount; i++)
            {
                // The constant variant is meant for data that is not changed after it is added.
                mScottPlotStaticData.mSignalConstPlots[i] = mFormsPlotStatic.Plot.AddSignalConst(aY[i], aSampleRate[i], null, aChannelName[i]);
                mScottPlotStaticData.mSignalConstPlots[i].LineWidth = aLineWidth;
                mScottPlotStaticData.mSignalConstPlots[i].MarkerSize = aMarkerSize;
            }

            mScottPlotStaticData.mChannelNames = aChannelName;
            if (aChannelName.Count > kNewWindowsNum)
            {
                mScottPlotStaticData.mPalette = "Category20";
                mFormsPlotStatic.Plot.Palette = TGetType.getPalette(mScottPlotStaticData.mPalette);
            }
            mScottPlotStaticData.mSignalY = aY;
            mScottPlotStaticData.mSampleRate = aSampleRate;
            mScottPlotStaticData.mPlotCategory = TPlotCategory.eSignalConst;
            showLegend();
        }

        /// <summary>创建XY信号图</summary>
        public void createSignalXY(List<double[]> aX, List<double[]> aY, List<string> aChannelName, float aLineWidth = 2f, float aMarkerSize = 0f)
        {
            mFormsPlotStatic.Plot.Clear();
            initializePlot();
            initializeTPlot();

            // Only the Y arrays are checked for NaN. X arrays are checked only for their count and
            // length against Y.
            if (containsNan(aY))
            {
                MessageBox.Show("请保证输入的信号图Signal中Y轴数据的最大值不超过 3.402823363e+38F", "报错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            mScottPlotStaticData.mMarker = mFormsPlotStatic.Plot.AddPoint(0, 0, null, 5f, MarkerShape.filledCircle);
            mScottPlotStaticData.mCrosshair = mFormsPlotStatic.Plot.AddCrosshair(0, 0);
            mScottPlotStaticData.mMarker.IsVisible = false;
            mScottPlotStaticData.mCrosshair.IsVisible = false;

            if (!(aX.Count == aY.Count && aX.Count == aChannelName.Count))
            {
                MessageBox.Show("请保证输入的SignalXY信号图中X轴与Y轴数据的数组数量以及标签数量相等", "报错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int channelCount = aX.Count;
            mScottPlotStaticData.mSignalXYPlots = new SignalPlotXY[channelCount];
            for (int i = 0; i < channelCount; i++)
            {
                // A per-channel length mismatch stops the method. Channels before index i are
                // already on the plot and no legend is made.
                if (aX[i].Length != aY[i].Length)
                {
                    MessageBox.Show("请保证输入的SignalXY信号图中X轴与Y轴数据点的数量相等", "报错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // SignalXY pairs each Y value with its own X value rather than a fixed sample
                // rate.
                mScottPlotStaticData.mSignalXYPlots[i] = mFormsPlotStatic.Plot.AddSignalXY(aX[i], aY[i], null, aChannelName[i]);
                mScottPlotStaticData.mSignalXYPlots[i].LineWidth = aLineWidth;
                mScottPlotStaticData.mSignalXYPlots[i].MarkerSize = aMarkerSize;
            }

            mScottPlotStaticData.mChannelNames = aChannelName;
            if (aChannelName.Count > kNewWindowsNum)
            {
                mScottPlotStaticData.mPalette = "Category20";
                mFormsPlotStatic.Plot.Palette = TGetType.getPalette(mScottPlotStaticData.mPalette);
            }
            mScottPlotStaticData.mSignalXYX = aX;
            mScottPlotStaticData.mSignalXYY = aY;
            mScottPlotStaticData.mPlotCategory = TPlotCategory.eSignalXY;
            showLegend();
        }

        /// <summary>自动缩放、刷新图表，并把图例渲染到图例面板中</summary>
        private void showLegend()
        {
            // The axes are fitted before rendering, so a new chart opens showing all its data.
            mFormsPlotStatic.Plot.AxisAuto();
            // The legend is turned on only to obtain the object and is hidden inside the plot. Its
            // bitmap, taken after Refresh, is shown in mPbLegend instead.
            Legend legend = mFormsPlotStatic.Plot.Legend(true);
            legend.IsVisible = false;
            mFormsPlotStatic.Refresh(false, false);
            mPbLegend.Image = legend.GetBitmap(false, 1);
            // Adding the same PictureBox again on each chart leaves it in the same parent.
            panelmPbLegend.Controls.Add(mPbLegend);
        }

        /// <summary>判断各通道数据中是否含有NaN</summary>
        private static bool containsNan(List<double[]> aValues)
        {
            // An empty list, or channels with no values, return false.
            foreach (double[] channel in aValues)
            {
                foreach (double value in channel)
                {
                    if (double.IsNaN(value))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>X轴数据中超出许用值的点替换为NaN，全部被替换时返回true</summary>
        private bool xFillWithNan(ref double[] aValues)
        {
            // Values beyond the X limit in either sign become NaN. The result is true only when
            // every value was replaced, which is also the case for an empty array.
            int nanCount = 0;
            for (int i = 0; i < aValues.Length; i++)
            {
                if (Math.Abs(aValues[i]) > mScottPlotStaticData.mXMaxNum)
                {
                    aValues[i] = double.NaN;
                    nanCount++;
                }
            }
            return nanCount == aValues.Length;
        }

        /// <summary>Y轴数据中超出许用值的点替换为NaN，全部被替换时返回true</summary>
        private bool yFillWithNan(ref double[] aValues)
        {
            int nanCount = 0;
            for (int i = 0; i < aValues.Length; i++)
            {
                // A value counts as out of range when its magnitude exceeds mYMaxNum. Example:
                // with a limit of 10, -12 becomes NaN and 9.5 stays.
                if (Math.Abs(aValues[i]) > mScottPlotStaticData.mYMaxNum)
                {
                    aValues[i] = double.NaN;
                    nanCount++;
                }
            }
            return nanCount == aValues.Length;
        }

        /// <summary>判断一组XY数据点是否全部无效</summary>
        private bool iSAllNan(double[] aXValues, double[] aYValues)
        {
            // When the lengths differ, this reports the problem and returns false, so the channel
            // is not marked all-NaN.
            if (aXValues.Length != aYValues.Length)
            {
                MessageBox.Show("请保证输入的X轴与Y轴数据的数量相等", "报错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            int nanCount = 0;
            for (int i = 0; i < aXValues.Length; i++)
            {
                // A point counts as invalid if either coordinate is NaN. Example: X [1, NaN], Y
                // [NaN, 2] gives two invalid points, so the method returns true.
                if (double.IsNaN(aXValues[i]) || double.IsNaN(aYValues[i]))
                {
                    nanCount++;
                }
            }
            return nanCount == aXValues.Length;
        }
        #endregion

        #region 图表事件

        /// <summary>计算鼠标位置与某通道曲线在Y方向上的相对距离</summary>
        private double getChannelDistance(int aChannel, Func<double, double> aNearestY)
        {
            // The distance is expressed as a fraction of the visible Y span, so one threshold
            // works at any zoom level.
            double mouseX, mouseY, range;
            if (mScottPlotStaticData.mIsOpenAxis)
            {
                (mouseX, mouseY) = mFormsPlotStatic.GetMouseCoordinates(0, aChannel);
                // With separate axes open, the mouse Y is read on the channel's own Y axis (index
                // aChannel) and measured against that axis's span in mAxis. This assumes mAxis[i]
                // belongs to channel i.
                range = mScottPlotStaticData.mAxis[aChannel].Dims.Max - mScottPlotStaticData.mAxis[aChannel].Dims.Min;
            }
            else
            {
                (mouseX, mouseY) = mFormsPlotStatic.GetMouseCoordinates(0, 0);
                range = mFormsPlotStatic.Plot.YAxis.Dims.Max - mFormsPlotStatic.Plot.YAxis.Dims.Min;
            }
            // The result is the vertical gap between the mouse and the curve's point nearest the
            // mouse X, divided by the span. Example: span 0 to 200, curve at 50, mouse at 54 gives
            // 4 / 200 = 0.02. A zero span yields infinity or NaN, and neither is chosen.
            return Math.Abs(aNearestY(mouseX) - mouseY) / range;
        }

        /// <summary>鼠标左键点击选中通道</summary>
        private void leftMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                return;
            }

            // No legend image means no chart was built successfully, so the plottable arrays may
            // not match mPlotCategory.
            if (mPbLegend.Image == null)
            {
                return;
            }

            // 找出距离鼠标最近的可见通道
            int nearestIdx = -1;
            // The large start value acts as "nothing found". Hidden channels are skipped, so with
            // none visible nearestIdx stays -1.
            double nearestDistance = 100000d;
            if (mScottPlotStaticData.mPlotCategory == TPlotCategory.eScatter)
            {
                for (int i = 0; i < mScottPlotStaticData.mScatterPlots.Length; i++)
                {
                    ScatterPlot plot = mScottPlotStaticData.mScatterPlots[i];
                    if (plot.IsVisible)
                    {
                        // The lambda captures the current plot, so getChannelDistance asks that
                        // channel for the Y of its point nearest the mouse X.
                        double distance = getChannelDistance(i, x => plot.GetPointNearestX(x).Item2);
                        if (distance < nearestDistance)
                        {
                            nearestDistance = distance;
                            nearestIdx = i;
                        }
                    }
                }
            }
            else if (mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignal)
            {
                for (int i = 0; i < mScottPlotStaticData.mSignalPlots.Length; i++)
                {
                    SignalPlot plot = mScottPlotStaticData.mSignalPlots[i];
                    if (plot.IsVisible)
                    {
                        double distance = getChannelDistance(i, x => plot.GetPointNearestX(x).Item2);
                        if (distance < nearestDistance)
                        {
                            nearestDistance = distance;
                            nearestIdx = i;
                        }
                    }
                }
            }
            else if (mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalConst)
            {
                for (int i = 0; i < mScottPlotStaticData.mSignalConstPlots.Length; i++)
                {
                    SignalPlotConst<double> plot = mScottPlotStaticData.mSignalConstPlots[i];
                    if (plot.IsVisible)
                    {
                        double distance = getChannelDistance(i, x => plot.GetPointNearestX(x).Item2);
                        if (distance < nearestDistance)
                        {
                            nearestDistance = distance;
                            nearestIdx = i;
                        }
                    }
                }
            }
            else if (mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalXY)
            {
                for (int i = 0; i < mScottPlotStaticData.mSignalXYPlots.Length; i++)
                {
                    SignalPlotXY plot = mScottPlotStaticData.mSignalXYPlots[i];
                    if (plot.IsVisible)
                    {
                        double distance = getChannelDistance(i, x => plot.GetPointNearestX(x).Item2);
                        if (distance < nearestDistance)
                        {
                            nearestDistance = distance;
                            nearestIdx = i;
                        }
                    }
                }
            }

            // 距离足够近时选中该通道
            if (nearestDistance < 0.03)
            {
                mScottPlotStaticData.mChannelIdx = nearestIdx;
            }

            if (mScottPlotStaticData.mMouseMoveEnabled)
            {
                // Resetting the remembered highlight index to -1 before the refresh keeps the next
                // refresh from treating the old point as still highlighted.
                mScottPlotStaticData.mLastHighlightedindex = -1;
                function.refreshMarkAndCrosshair(this);
            }
        }

        /// <summary>鼠标左键点击图例切换通道显示状态</summary>
        private void pbLegendMouseClick(object sender, MouseEventArgs e)
        {
            if (mPbLegend.Image == null)
            {
                return;
            }

            // The channel count comes from the array for the active category. It is used to split
            // the legend image into equal rows.
            int channelCount = 0;
            if (mScottPlotStaticData.mPlotCategory == TPlotCategory.eScatter)
            {
                channelCount = mScottPlotStaticData.mScatterPlots.Length;
            }
            else if (mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignal)
            {
                channelCount = mScottPlotStaticData.mSignalPlots.Length;
            }
            else if (mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalConst)
            {
                channelCount = mScottPlotStaticData.mSignalConstPlots.Length;
            }
            else if (mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalXY)
            {
                channelCount = mScottPlotStaticData.mSignalXYPlots.Length;
            }

            if (channelCount == 0)
            {
                System.Windows.Forms.MessageBox.Show("请保证输入的数据集中有数据", "报错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 图例图片按通道数均分行高，根据点击的Y坐标得到通道
            double rowHeight = (double)mPbLegend.Image.Height / channelCount;
            // Example: an image 100 pixels high with 4 channels gives 25-pixel rows, so a click at
            // Y = 60 selects channel 2. This index is stored even when toggling is off.
            mScottPlotStaticData.mChannelIdx = (int)Math.Floor(e.Y / rowHeight);
            // The legend is fetched and kept hidden again, so the in-plot legend never appears
            // beside the image.
            Legend legend = mFormsPlotStatic.Plot.Legend(true);
            legend.IsVisible = false;

            int channelIdx = mScottPlotStaticData.mChannelIdx;
            // Visibility is toggled only when mChannelsVisable is true. A hidden channel is then
            // skipped by leftMouseClick.
            if (mScottPlotStaticData.mChannelsVisable)
            {
                if (mScottPlotStaticData.mPlotCategory == TPlotCategory.eScatter)
                {
                    mScottPlotStaticData.mScatterPlots[channelIdx].IsVisible = !mScottPlotStaticData.mScatterPlots[channelIdx].IsVisible;
                }
                else if (mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignal)
                {
                    mScottPlotStaticData.mSignalPlots[channelIdx].IsVisible = !mScottPlotStaticData.mSignalPlots[channelIdx].IsVisible;
                }
                else if (mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalConst)
                {
                    mScottPlotStaticData.mSignalConstPlots[channelIdx].IsVisible = !mScottPlotStaticData.mSignalConstPlots[channelIdx].IsVisible;
                }
                else if (mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalXY)
                {
                    mScottPlotStaticData.mSignalXYPlots[channelIdx].IsVisible = !mScottPlotStaticData.mSignalXYPlots[channelIdx].IsVisible;
                }
            }
            if (mScottPlotStaticData.mMouseMoveEnabled)
            {
                mScottPlotStaticData.mLastHighlightedindex = -1;
                function.refreshMarkAndCrosshair(this);
            }
            // A redraw is needed for the toggled visibility to show on screen.
            mFormsPlotStatic.Refresh(false, false);
        }

        /// <summary>拖动竖线时记录竖线位置及各通道在该位置的数值</summary>
        public void Function_Dragged(object sender, EventArgs e)
        {
            // The values of all lines are cleared first, so after a drag only the dragged line
            // holds channel values.
            for (int i = 0; i < mScottPlotStaticData.mVLines.Count; i++)
            {
                mScottPlotStaticData.mVLines[i].mY.Clear();
            }

            // This handler is meant for a VLine's drag event. Any other sender is ignored, after
            // the values have already been cleared.
            VLine draggedLine = sender as VLine;
            if (draggedLine == null)
            {
                return;
            }

            int lineIdx = 0;
            for (; lineIdx < mScottPlotStaticData.mVLines.Count; lineIdx++)
            {
                // The dragged line is matched to its TVLine entry, and the match is remembered in
                // mVLineId.
                if (draggedLine.Equals(mScottPlotStaticData.mVLines[lineIdx].mVLine))
                {
                    mScottPlotStaticData.mVLineId = lineIdx;
                    break;
                }
            }

            if (mScottPlotStaticData.mXLabelFuncVLine == null)
            {
                // The stored X is the line position, or that position passed through
                // mXLabelFuncVLine when one is set.
                mScottPlotStaticData.mVLines[lineIdx].mX = draggedLine.X;
            }
            else
            {
                mScottPlotStaticData.mVLines[lineIdx].mX = mScottPlotStaticData.mXLabelFuncVLine(draggedLine.X);
            }

            if (mScottPlotStaticData.mPlotCategory == TPlotCategory.eScatter)
            {
                foreach (ScatterPlot plot in mScottPlotStaticData.mScatterPlots)
                {
                    // Each channel adds one value, including hidden channels, so mY[k] belongs to
                    // channel k. The lookup uses the raw line X, not the converted one.
                    addVLineValue(lineIdx, plot.GetPointNearestX(draggedLine.X).Item2);
                }
            }
            else if (mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignal)
            {
                foreach (SignalPlot plot in mScottPlotStaticData.mSignalPlots)
                {
                    addVLineValue(lineIdx, plot.GetPointNearestX(draggedLine.X).Item2);
                }
            }
            else if (mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalConst)
            {
                foreach (SignalPlotConst<double> plot in mScottPlotStaticData.mSignalConstPlots)
                {
                    addVLineValue(lineIdx, plot.GetPointNearestX(draggedLine.X).Item2);
                }
            }
            else if (mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalXY)
            {
                foreach (SignalPlotXY plot in mScottPlotStaticData.mSignalXYPlots)
                {
                    addVLineValue(lineIdx, plot.GetPointNearestX(draggedLine.X).Item2);
                }
            }
        }

        /// <summary>向竖线记录中添加一个通道数值（可经转换函数换算）</summary>
        private void addVLineValue(int aLineIdx, double aY)
        {
            if (mScottPlotStaticData.mYLabelFuncVLine == null)
            {
                // With no conversion function the raw Y is stored. Otherwise mYLabelFuncVLine maps
                // it first, as in the X case.
                mScottPlotStaticData.mVLines[aLineIdx].mY.Add(aY);
            }
            else
            {
                mScottPlotStaticData.mVLines[aLineIdx].mY.Add(mScottPlotStaticData.mYLabelFuncVLine(aY));
            }
        }
        #endregion

        /// <summary>绘图参数与数据</summary>
        public class TPlotParameters
        {
            /// <summary>
            /// The style and palette names are stored, not the objects, so initializePlot can
            /// rebuild them after every Plot.Clear.
            /// </summary>
            public string mStyle;
            public string mXLabel;
            public string mYLabel;
            public string mTitle;
            public string mPalette;
            public bool mAxisLinked;
            public bool mYAxisAuto;
            public bool mXAxisAuto;
            /// <summary>
            /// Selects which of the four plottable arrays below is in use. Only the array matching
            /// the last successful create call is filled.
            /// </summary>
            public TPlotCategory mPlotCategory;
            public List<string> mChannelNames;
            /// <summary>
            /// In this file the tick functions are only checked for null, to decide whether the
            /// mouse label uses mXLabelFunc or mYLabelFunc.
            /// </summary>
            public Func<double, double> mXTickFunc;
            public Func<double, string> mXLabelFunc;
            /// <summary>
            /// Converts a dragged vertical line's raw X before it is stored in TVLine.mX.
            /// </summary>
            public Func<double, double> mXLabelFuncVLine;
            public Func<double, double> mYTickFunc;
            public Func<double, string> mYLabelFunc;
            public Func<double, double> mYLabelFuncVLine;
            public List<double[]> mScatterX;
            public List<double[]> mScatterY;
            public ScatterPlot[] mScatterPlots;
            /// <summary>
            /// Magnitude limits for scatter data. Values beyond them are replaced with NaN by
            /// createScatter.
            /// </summary>
            public double mXMaxNum;
            public double mYMaxNum;
            /// <summary>
            /// One entry per scatter channel, true when every point has a NaN coordinate.
            /// </summary>
            public List<bool> mIsAllNan;
            public List<double[]> mSignalY;
            public int[] mSampleRate;
            public SignalPlot[] mSignalPlots;
            public SignalPlotConst<double>[] mSignalConstPlots;
            public List<double[]> mSignalXYX;
            public List<double[]> mSignalXYY;
            public SignalPlotXY[] mSignalXYPlots;
            public MarkerPlot mMarker;
            /// <summary>
            /// -1 means no point is remembered as highlighted. The click handlers reset it before
            /// refreshing.
            /// </summary>
            public int mLastHighlightedindex;
            public bool mMouseMoveEnabled;
            public Crosshair mCrosshair;
            /// <summary>
            /// Index of the selected channel, or -1 for none. It is set by a close enough click on
            /// a curve or by a legend click.
            /// </summary>
            public int mChannelIdx;
            /// <summary>
            /// Enables toggling a channel's visibility by clicking its legend row.
            /// </summary>
            public bool mChannelsVisable;
            public List<Axis> mAxis;
            /// <summary>
            /// When true, click distances use per-channel Y axes from mAxis instead of the primary
            /// Y axis.
            /// </summary>
            public bool mIsOpenAxis;
            public List<HLine> mHLines;
            public List<TScottPlotFunction.TVLine> mVLines;
            /// <summary>
            /// Index in mVLines of the line last matched in Function_Dragged.
            /// </summary>
            public int mVLineId;
            public ContextMenuStrip mcustomMenu;
            /// <summary>
            /// Fixed pool of kNewWindowsNum viewer slots. A null slot, or one whose window is
            /// closed, can be reused.
            /// </summary>
            public FormsPlotViewer[] mOpenInNewWindowFrm;
            public PlotObjectEditor[] mPlotObjectEditorFrm;
        }
    }
}
