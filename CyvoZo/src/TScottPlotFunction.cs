/*
 * Provides operations on ScottPlot-based oscilloscope forms: axis auto-fit and X-axis linking,
 * line styling, unit conversion of X and Y data, crosshair tracking of the nearest point,
 * draggable curves, a multi-axis mode with guide lines, vertical and horizontal markers, custom
 * menu items, dynamic-to-static conversion, and Excel export and import through NPOI. Each public
 * method takes the target form, reads or writes its mScottPlotStaticData (or
 * mScottPlotDynamicData), and ends with a Refresh of the plot control. The event handlers
 * onAxesChanged, mouseMove and Function_DoubleClick receive no form argument. They act on the form
 * stored in a field by setAxisLink, setMouseMoveEnabled or openOrCloseMultiAxis, so those setters
 * must run first, and a handler acts on whichever form was stored most recently. Excel import
 * resets the conversion state, then reuses customizeXAxisTick and customizeYAxisTick before
 * drawing the file data as scatter channels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using NPOI.HSSF.UserModel;
using NPOI.POIFS.Crypt;
using NPOI.POIFS.Crypt.Dsig;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using ScottPlot;
using LineStyle = ScottPlot.LineStyle;

namespace CyvoZo {


  /// <summary>
  /// Holds state between calls: one X-link group, one mouse-tracked form and one multi-axis form at
  /// a time. Each setter overwrites its own field rather than adding to it.
  /// </summary>
  public class TScottPlotFunction {

    /// <summary>
    /// Forms whose X ranges onAxesChanged keeps in step. Every setAxisLink call replaces the list,
    /// including calls that unlink, and the handler copies limits to every form in the current
    /// list.
    /// </summary>
    private List<TFrmScottPlotStatic> mScottPlots;
    /// <summary>
    /// Form refreshed by mouseMove. setMouseMoveEnabled and every refreshMarkAndCrosshair call
    /// overwrite it. When handlers are attached to several forms, a mouse move over any of them
    /// refreshes the form stored here.
    /// </summary>
    private TFrmScottPlotStatic mScottPlotMove;
    /// <summary>
    /// Form used by the double-click handler and by the close branch of openOrCloseMultiAxis. It is
    /// set on every openOrCloseMultiAxis call, including calls that are rejected.
    /// </summary>
    private TFrmScottPlotStatic mScottPlotAxis;

    /// <summary>
    /// 设置示波器的自动刷新
    /// </summary>
    /// <param name="aScottPlot">要处理的示波器界面</param>
    /// <param name="aXIsAuto">是否开启X自动</param>
    /// <param name="aYIsAuto">是否开启Y自动</param>
    public void axisAutoSet(TFrmScottPlotStatic aScottPlot, bool aXIsAuto, bool aYIsAuto) {
      aScottPlot.mScottPlotStaticData.mXAxisAuto = aXIsAuto;
      aScottPlot.mScottPlotStaticData.mYAxisAuto = aYIsAuto;
      // The flags are stored before the refresh because axisAutoRefresh reads them instead of
      // taking arguments. Turning a flag off does not reset anything; that axis just keeps its
      // current limits.
      axisAutoRefresh(aScottPlot);
    }

    /// <summary>
    /// 刷新坐标轴状态
    /// </summary>
    /// <param name="aScottPlot">要刷新界面</param>
    private void axisAutoRefresh(TFrmScottPlotStatic aScottPlot) {
      // Auto-fit happens once, against the data present at call time. It is not applied again on
      // later data changes unless this method runs again.
      if (aScottPlot.mScottPlotStaticData.mXAxisAuto) {
        aScottPlot.mFormsPlotStatic.Plot.AxisAutoX();
      }
      if (aScottPlot.mScottPlotStaticData.mYAxisAuto) {
        aScottPlot.mFormsPlotStatic.Plot.AxisAutoY();
      }
      aScottPlot.mFormsPlotStatic.Refresh();
    }

    /// <summary>
    /// 设置示波器界面的图例字体设置
    /// </summary>
    /// <param name="aScottPlot">要处理的示波器界面</param>
    public void setAllStaticPlotLabels(TFrmScottPlotStatic aScottPlot, Color aColor, float aSize) {
      // The same label font goes on all four built-in axes: bottom, top, left and right.
      aScottPlot.mFormsPlotStatic.Plot.XAxis.LabelStyle(fontColor: aColor, fontSize: aSize);
      aScottPlot.mFormsPlotStatic.Plot.XAxis2.LabelStyle(fontColor: aColor, fontSize: aSize);
      aScottPlot.mFormsPlotStatic.Plot.YAxis.LabelStyle(fontColor: aColor, fontSize: aSize);
      aScottPlot.mFormsPlotStatic.Plot.YAxis2.LabelStyle(fontColor: aColor, fontSize: aSize);
      // Extra Y axes exist only in multi-axis mode. mAxis[0] and mAxis[1] are the built-in YAxis
      // and YAxis2, which are already styled above, so the loop starts at index 2.
      if (aScottPlot.mScottPlotStaticData.mIsOpenAxis) {
        for (int x = 2; x < aScottPlot.mScottPlotStaticData.mAxis.Count; x++) {
          aScottPlot.mScottPlotStaticData.mAxis[x].LabelStyle(fontColor: aColor, fontSize: aSize);
        }
      }
      aScottPlot.mFormsPlotStatic.Refresh();
    }

    /// <summary>
    /// 设置示波器图例字体设置
    /// </summary>
    public void setAllDynamicPlotLabels(TFrmScottPlotDynamic aScottPlot, Color aColor, float aSize) {
      // The dynamic form has no multi-axis list, so only its four built-in axes are restyled.
      aScottPlot.mFormsPlotDynamic.Plot.XAxis.LabelStyle(fontColor: aColor, fontSize: aSize);
      aScottPlot.mFormsPlotDynamic.Plot.XAxis2.LabelStyle(fontColor: aColor, fontSize: aSize);
      aScottPlot.mFormsPlotDynamic.Plot.YAxis.LabelStyle(fontColor: aColor, fontSize: aSize);
      aScottPlot.mFormsPlotDynamic.Plot.YAxis2.LabelStyle(fontColor: aColor, fontSize: aSize);
      aScottPlot.mFormsPlotDynamic.Refresh();
    }

    /// <summary>
    /// 设置X轴坐标的联动
    /// </summary>
    /// <param name="aScottPlots">要处理的示波器界面列表</param>
    /// <param name="aIsSynchronous">是否联动坐标轴</param>
    public void setAxisLink(List<TFrmScottPlotStatic> aScottPlots, bool aIsSynchronous) {
      // The stored list decides which forms receive limits in onAxesChanged. A form in the list
      // that is not subscribed still receives limits when a subscribed one changes.
      mScottPlots = aScottPlots;
      foreach (TFrmScottPlotStatic x in aScottPlots) {
        if (aIsSynchronous) {
          // The mAxisLinked flag keeps the handler from being added twice to one control. A
          // duplicate subscription would run the handler twice for each change.
          if (x.mScottPlotStaticData.mAxisLinked == false) {
            x.mFormsPlotStatic.AxesChanged += onAxesChanged;
            x.mScottPlotStaticData.mAxisLinked = true;
          }
        }
        else {
          // The handler is removed only from controls flagged as linked, and the flag is cleared
          // with it, so linking and unlinking stay paired.
          if (x.mScottPlotStaticData.mAxisLinked == true) {
            x.mFormsPlotStatic.AxesChanged -= onAxesChanged;
            x.mScottPlotStaticData.mAxisLinked = false;
          }
        }
      }
    }

    /// <summary>
    /// 改变坐标轴后联动事件
    /// </summary>
    /// <param name="sender">引发示波器介面</param>
    private void onAxesChanged(object sender, EventArgs e) {
      // The sender is always a FormsPlot, because the handler is attached only to mFormsPlotStatic
      // controls in setAxisLink.
      ScottPlot.FormsPlot p = (ScottPlot.FormsPlot)sender;
      // The limits are read from the plot that raised the event, after its own change has already
      // been applied.
      ScottPlot.AxisLimits t = p.Plot.GetAxisLimits();
      foreach (TFrmScottPlotStatic x in mScottPlots) {
        // The source plot is skipped so it is not set to its own limits and refreshed again.
        if (x.mFormsPlotStatic == p) continue;
        // AxesChanged is turned off on the target while its limits are set and redrawn. Otherwise
        // the target would raise its own AxesChanged and re-enter this handler, bouncing limits
        // between linked plots. The event is turned back on after Refresh.
        x.mFormsPlotStatic.Configuration.AxesChangedEventEnabled = false;
        // Only the X range is shared; each plot keeps its own Y range. Example: panning one plot
        // to X 10..20 sets every other form in mScottPlots to X 10..20.
        x.mFormsPlotStatic.Plot.SetAxisLimitsX(t.XMin, t.XMax);
        x.mFormsPlotStatic.Refresh();
        x.mFormsPlotStatic.Configuration.AxesChangedEventEnabled = true;
      }
    }

    /// <summary>
    /// 设置要处理通道的波形样式
    /// </summary>
    /// <param name="aScottPlot">要处理的示波器界面</param>
    /// <param name="aChannelId">要处理的通道Id</param>
    public void setLine(TFrmScottPlotStatic aScottPlot, int aChannelId, Color aColor, LineStyle aLineStyle, double aLineWidth) {
      // Only the plottable array that matches mPlotCategory is used. An id at or above that
      // array's length shows an error box and returns before anything changes.
      if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eScatter) {

        if (aChannelId >= aScottPlot.mScottPlotStaticData.mScatterPlots.Length) {
          MessageBox.Show("请保证要设置的通道的ID大小正确", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }
        aScottPlot.mScottPlotStaticData.mScatterPlots[aChannelId].LineColor = aColor;
        aScottPlot.mScottPlotStaticData.mScatterPlots[aChannelId].LineStyle = aLineStyle;
        aScottPlot.mScottPlotStaticData.mScatterPlots[aChannelId].LineWidth = aLineWidth;
      }
      else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignal) {

        if (aChannelId >= aScottPlot.mScottPlotStaticData.mSignalPlots.Length) {
          MessageBox.Show("请保证要设置的通道的ID大小正确", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }
        aScottPlot.mScottPlotStaticData.mSignalPlots[aChannelId].LineColor = aColor;
        aScottPlot.mScottPlotStaticData.mSignalPlots[aChannelId].LineStyle = aLineStyle;
        aScottPlot.mScottPlotStaticData.mSignalPlots[aChannelId].LineWidth = aLineWidth;

      }
      else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalConst) {

        if (aChannelId >= aScottPlot.mScottPlotStaticData.mSignalConstPlots.Length) {
          MessageBox.Show("请保证要设置的通道的ID大小正确", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }
        aScottPlot.mScottPlotStaticData.mSignalConstPlots[aChannelId].LineColor = aColor;
        aScottPlot.mScottPlotStaticData.mSignalConstPlots[aChannelId].LineStyle = aLineStyle;
        aScottPlot.mScottPlotStaticData.mSignalConstPlots[aChannelId].LineWidth = aLineWidth;

      }
      else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalXY) {

        if (aChannelId >= aScottPlot.mScottPlotStaticData.mSignalXYPlots.Length) {
          MessageBox.Show("请保证要设置的通道的ID大小正确", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }
        aScottPlot.mScottPlotStaticData.mSignalXYPlots[aChannelId].LineColor = aColor;
        aScottPlot.mScottPlotStaticData.mSignalXYPlots[aChannelId].LineStyle = aLineStyle;
        aScottPlot.mScottPlotStaticData.mSignalXYPlots[aChannelId].LineWidth = aLineWidth;

      }

      // After restyling, the legend is rendered to a bitmap and shown in the form's mPbLegend
      // picture box. The legend drawn on the plot itself stays hidden.
      var t = aScottPlot.mFormsPlotStatic.Plot.Legend();
      t.IsVisible = false;
      aScottPlot.mFormsPlotStatic.Refresh();
      aScottPlot.mPbLegend.Image = t.GetBitmap(false);
      aScottPlot.mFormsPlotStatic.Refresh();
    }

    /// <summary>
    /// 转换X轴量纲
    /// </summary>
    /// <param name="aScottPlot">要处理的示波器界面</param>
    public void customizeXAxisTick(TFrmScottPlotStatic aScottPlot, Func<double, double> aXTickFunc, Func<double, string> aXLabelFunc) {
      // X conversion can be set once per form. mXTickFunc is stored only at the end of a
      // successful call, and any later call is rejected. inputPlotDatas clears mXTickFunc before
      // calling this again.
      if (aScottPlot.mScottPlotStaticData.mXTickFunc != null) {
        MessageBox.Show("请不要重复设置X轴标签", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }

      // The plot is cleared and initialised again, then every channel is rebuilt from the X arrays
      // held in mScatterX or mSignalXYX. This way the conversion is applied to those stored
      // arrays, not to what is currently drawn.
      aScottPlot.mFormsPlotStatic.Plot.Clear();
      aScottPlot.initializePlot();

      // Signal and SignalConst channels keep no X arrays, because their X comes from the sample
      // rate. Only Scatter and SignalXY can therefore take an X conversion.
      if (aScottPlot.mScottPlotStaticData.mPlotCategory != TPlotCategory.eScatter && aScottPlot.mScottPlotStaticData.mPlotCategory != TPlotCategory.eSignalXY) {
        MessageBox.Show("请保证输入的示波器类型为Scatter或者SignalXY", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }
      List<double[]> t;
      List<double[]> aXsConvert = new List<double[]>();
      if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eScatter) {
        t = aScottPlot.mScottPlotStaticData.mScatterX;
      }
      else {
        t = aScottPlot.mScottPlotStaticData.mSignalXYX;
      }
      // aXsConvert first holds the same array references as t. The loop then replaces each slot
      // with a new array from Select/ToArray, so the stored source arrays are never written to.
      aXsConvert.AddRange(t);

      for (int i = 0; i < t.Count(); i++) {
        // Each channel's X values are mapped point by point. Example: with aXTickFunc x => x *
        // 1000, a channel X of {0.001, 0.002} becomes {1, 2}.
        aXsConvert[i] = t[i].Select(aXTickFunc).ToArray();
      }

      if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eScatter) {
        aScottPlot.createScatter(aXsConvert, aScottPlot.mScottPlotStaticData.mScatterY, aScottPlot.mScottPlotStaticData.mChannelNames);
      }
      else {
        aScottPlot.createSignalXY(aXsConvert, aScottPlot.mScottPlotStaticData.mSignalXYY, aScottPlot.mScottPlotStaticData.mChannelNames);
      }

      // aXTickFunc moves the data itself, while aXLabelFunc only formats tick text. The
      // crosshair's vertical line uses the same formatter, so its readout matches the axis.
      aScottPlot.mFormsPlotStatic.Plot.XAxis.TickLabelFormat(aXLabelFunc);
      aScottPlot.mScottPlotStaticData.mCrosshair.VerticalLine.PositionFormatter = aXLabelFunc;


      // The rebuild brings back the on-plot legend, so it is hidden again.
      ScottPlot.Renderable.Legend t2 = aScottPlot.mFormsPlotStatic.Plot.Legend();
      t2.IsVisible = false;
      aScottPlot.mFormsPlotStatic.Refresh();
      // Both functions are stored only after the rebuild succeeds. refreshMarkAndCrosshair applies
      // mXLabelFunc to the crosshair again after each move, because it first resets the formatters
      // to three decimals.
      aScottPlot.mScottPlotStaticData.mXTickFunc = aXTickFunc;
      aScottPlot.mScottPlotStaticData.mXLabelFunc = aXLabelFunc;

    }

    /// <summary>
    /// 转换Y轴量纲
    /// </summary>
    /// <param name="aScottPlot">要处理的示波器界面</param>
    public void customizeYAxisTick(TFrmScottPlotStatic aScottPlot, Func<double, double> aYTickFunc, Func<double, string> aYLabelFunc) {
      // Y conversion can be set once per form. inputPlotDatas clears mYTickFunc first so it can
      // call this method again.
      if (aScottPlot.mScottPlotStaticData.mYTickFunc != null) {
        MessageBox.Show("请不要重复设置Y轴标签", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }

      aScottPlot.mFormsPlotStatic.Plot.Clear();
      aScottPlot.initializePlot();
      // Unlike the X version, all four categories are allowed. Signal and SignalConst share the
      // stored mSignalY arrays and are rebuilt with mSampleRate. If the category matches none of
      // them, t stays an empty list and no channel is recreated.
      List<double[]> t = new List<double[]>();
      List<double[]> aYsConvert = new List<double[]>();
      if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eScatter) {
        t = aScottPlot.mScottPlotStaticData.mScatterY;
      }
      else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignal || aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalConst) {
        t = aScottPlot.mScottPlotStaticData.mSignalY;
      }
      else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalXY) {
        t = aScottPlot.mScottPlotStaticData.mSignalXYY;
      }
      // New arrays replace the slots of this list, so the stored mScatterY, mSignalY or mSignalXYY
      // arrays are not modified.
      aYsConvert.AddRange(t);

      for (int i = 0; i < t.Count(); i++) {
        // Example: aYTickFunc x => x / 1000 turns a channel Y of {1500, 2500} into {1.5, 2.5}.
        aYsConvert[i] = t[i].Select(aYTickFunc).ToArray();
      }

      if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eScatter) {
        aScottPlot.createScatter(aScottPlot.mScottPlotStaticData.mScatterX, aYsConvert, aScottPlot.mScottPlotStaticData.mChannelNames);
      }
      else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignal) {
        aScottPlot.createSignal(aScottPlot.mScottPlotStaticData.mSampleRate, aYsConvert, aScottPlot.mScottPlotStaticData.mChannelNames);
      }
      else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalConst) {
        aScottPlot.createSignalConst(aScottPlot.mScottPlotStaticData.mSampleRate, aYsConvert, aScottPlot.mScottPlotStaticData.mChannelNames);
      }
      else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalXY) {
        aScottPlot.createSignalXY(aScottPlot.mScottPlotStaticData.mSignalXYX, aYsConvert, aScottPlot.mScottPlotStaticData.mChannelNames);
      }

      // The tick format and the crosshair's horizontal readout use the same function, so both show
      // converted values in the same text format.
      aScottPlot.mFormsPlotStatic.Plot.YAxis.TickLabelFormat(aYLabelFunc);
      aScottPlot.mScottPlotStaticData.mCrosshair.HorizontalLine.PositionFormatter = aYLabelFunc;


      ScottPlot.Renderable.Legend t2 = aScottPlot.mFormsPlotStatic.Plot.Legend();
      t2.IsVisible = false;
      aScottPlot.mFormsPlotStatic.Refresh();
      aScottPlot.mScottPlotStaticData.mYTickFunc = aYTickFunc;
      aScottPlot.mScottPlotStaticData.mYLabelFunc = aYLabelFunc;

    }

    /// <summary>
    /// 设置波形图的可见性
    /// </summary>
    /// <param name="aScottPlot">要处理的示波器界面</param>
    public void setChannelsVisable(TFrmScottPlotStatic aScottPlot, bool aVisable) {
      // Only the flag is stored and the plot redrawn. No plottable's IsVisible is changed here.
      aScottPlot.mScottPlotStaticData.mChannelsVisable = aVisable;
      aScottPlot.mFormsPlotStatic.Refresh();
    }

    /// <summary>
    /// 开关数据点跟随
    /// </summary>
    /// <param name="aScottPlot">要处理的示波器界面</param>
    public void setMouseMoveEnabled(TFrmScottPlotStatic aScottPlot, bool aEnabled) {
      // The form is stored before subscribing because mouseMove has no form argument and refreshes
      // the form held in this field.
      mScottPlotMove = aScottPlot;
      if (aEnabled == true) {
        // The mMouseMoveEnabled flag guards against a second subscription, which would make each
        // mouse move refresh twice.
        if (aScottPlot.mScottPlotStaticData.mMouseMoveEnabled == false) {
          aScottPlot.mFormsPlotStatic.MouseMove += mouseMove;
          aScottPlot.mScottPlotStaticData.mMouseMoveEnabled = true;
        }
      }
      else {
        if (aScottPlot.mScottPlotStaticData.mMouseMoveEnabled == true) {
          aScottPlot.mFormsPlotStatic.MouseMove -= mouseMove;
          aScottPlot.mScottPlotStaticData.mMouseMoveEnabled = false;
        }

      }

      // The crosshair and marker are shown only while tracking is on and mChannelIdx is not -1.
      // Otherwise both are hidden, even if tracking is on.
      if (aScottPlot.mScottPlotStaticData.mMouseMoveEnabled == true && aScottPlot.mScottPlotStaticData.mChannelIdx != -1) {
        aScottPlot.mScottPlotStaticData.mCrosshair.IsVisible = true;
        aScottPlot.mScottPlotStaticData.mMarker.IsVisible = true;
      }
      else {
        aScottPlot.mScottPlotStaticData.mCrosshair.IsVisible = false;
        aScottPlot.mScottPlotStaticData.mMarker.IsVisible = false;
      }
      aScottPlot.mFormsPlotStatic.Refresh();

    }

    /// <summary>
    /// The sender and mouse arguments are ignored. The position is read again from the control
    /// inside refreshMarkAndCrosshair.
    /// </summary>
    private void mouseMove(object sender, MouseEventArgs e) {
      refreshMarkAndCrosshair(mScottPlotMove);
    }

    /// <summary>
    /// 刷新需要显示的数据点
    /// </summary>
    /// <param name="aFrmScottPlotStatic">要更新的示波器界面</param>
    public void refreshMarkAndCrosshair(TFrmScottPlotStatic aFrmScottPlotStatic) {
      // Calling this directly also makes the given form the target of later mouseMove events.
      mScottPlotMove = aFrmScottPlotStatic;
      /// 鼠标在界面上的坐标，X轴坐标为MouseX,Y坐标为MouseY
      double t = -1;
      // t and t2 are the nearest point's X and Y, and t3 is its index. All start at -1 and stay -1
      // when no channel is selected or when a Scatter channel is all NaN.
      double t2 = -1;
      int t3 = -1;
      (double MouseX, double MouseY) = mScottPlotMove.mFormsPlotStatic.GetMouseCoordinates();
      /// 每单位长度，单位为轴2：轴1
      double aXYratio = mScottPlotMove.mFormsPlotStatic.Plot.XAxis.Dims.PxPerUnit / mScottPlotMove.mFormsPlotStatic.Plot.YAxis.Dims.PxPerUnit;
      // mChannelIdx -1 skips the search, so the marker keeps its previous position and the index
      // comparison below sees -1.
      if (mScottPlotMove.mScottPlotStaticData.mChannelIdx != -1) {
        // Scatter channels use a two-dimensional nearest-point search and are skipped when
        // mIsAllNan marks the channel as all NaN. The other three categories search by X only.
        if (mScottPlotMove.mScottPlotStaticData.mPlotCategory == TPlotCategory.eScatter && mScottPlotMove.mScottPlotStaticData.mIsAllNan[mScottPlotMove.mScottPlotStaticData.mChannelIdx] == false) {

          (t, t2, t3) = mScottPlotMove.mScottPlotStaticData.mScatterPlots[mScottPlotMove.mScottPlotStaticData.mChannelIdx].GetPointNearest(MouseX, MouseY, aXYratio);
          // The marker and crosshair follow the selected channel's own visibility, overriding what
          // setMouseMoveEnabled set.
          mScottPlotMove.mScottPlotStaticData.mMarker.IsVisible = mScottPlotMove.mScottPlotStaticData.mScatterPlots[mScottPlotMove.mScottPlotStaticData.mChannelIdx].IsVisible;
          mScottPlotMove.mScottPlotStaticData.mCrosshair.IsVisible = mScottPlotMove.mScottPlotStaticData.mScatterPlots[mScottPlotMove.mScottPlotStaticData.mChannelIdx].IsVisible;

        }
        else if (mScottPlotMove.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignal) {
          (t, t2, t3) = mScottPlotMove.mScottPlotStaticData.mSignalPlots[mScottPlotMove.mScottPlotStaticData.mChannelIdx].GetPointNearestX(MouseX);
          mScottPlotMove.mScottPlotStaticData.mMarker.IsVisible = mScottPlotMove.mScottPlotStaticData.mSignalPlots[mScottPlotMove.mScottPlotStaticData.mChannelIdx].IsVisible;
          mScottPlotMove.mScottPlotStaticData.mCrosshair.IsVisible = mScottPlotMove.mScottPlotStaticData.mSignalPlots[mScottPlotMove.mScottPlotStaticData.mChannelIdx].IsVisible;
        }
        else if (mScottPlotMove.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalConst) {
          (t, t2, t3) = mScottPlotMove.mScottPlotStaticData.mSignalConstPlots[mScottPlotMove.mScottPlotStaticData.mChannelIdx].GetPointNearestX(MouseX);
          mScottPlotMove.mScottPlotStaticData.mMarker.IsVisible = mScottPlotMove.mScottPlotStaticData.mSignalConstPlots[mScottPlotMove.mScottPlotStaticData.mChannelIdx].IsVisible;
          mScottPlotMove.mScottPlotStaticData.mCrosshair.IsVisible = mScottPlotMove.mScottPlotStaticData.mSignalConstPlots[mScottPlotMove.mScottPlotStaticData.mChannelIdx].IsVisible;
        }
        else if (mScottPlotMove.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalXY) {
          (t, t2, t3) = mScottPlotMove.mScottPlotStaticData.mSignalXYPlots[mScottPlotMove.mScottPlotStaticData.mChannelIdx].GetPointNearestX(MouseX);
          mScottPlotMove.mScottPlotStaticData.mMarker.IsVisible = mScottPlotMove.mScottPlotStaticData.mSignalXYPlots[mScottPlotMove.mScottPlotStaticData.mChannelIdx].IsVisible;
          mScottPlotMove.mScottPlotStaticData.mCrosshair.IsVisible = mScottPlotMove.mScottPlotStaticData.mSignalXYPlots[mScottPlotMove.mScottPlotStaticData.mChannelIdx].IsVisible;
        }
      }

      // Outside multi-axis mode every channel is drawn on Y axis 0. In multi-axis mode channel i
      // uses axis i, so the marker and crosshair must use the same index to sit on the curve.
      if (mScottPlotMove.mScottPlotStaticData.mIsOpenAxis == false) {
        mScottPlotMove.mScottPlotStaticData.mMarker.YAxisIndex = 0;
        mScottPlotMove.mScottPlotStaticData.mCrosshair.YAxisIndex = 0;
      }
      else {
        mScottPlotMove.mScottPlotStaticData.mMarker.YAxisIndex = mScottPlotMove.mScottPlotStaticData.mChannelIdx;
        mScottPlotMove.mScottPlotStaticData.mCrosshair.YAxisIndex = mScottPlotMove.mScottPlotStaticData.mChannelIdx;
      }
      // The default readout has three decimals. Example: 1.23456 shows as "1.235"; N3 also adds
      // culture-dependent group separators, such as "1,234.500".
      Func<double, string> t4 = (double x) => x.ToString("N3");

      // Updates and redraws run only when the nearest point index changes. Mouse moves that stay
      // on the same sample cost no redraw, and once -1 has been stored, further calls with no
      // channel selected do nothing.
      if (mScottPlotMove.mScottPlotStaticData.mLastHighlightedindex != t3) {
        mScottPlotMove.mScottPlotStaticData.mCrosshair.X = t;
        mScottPlotMove.mScottPlotStaticData.mCrosshair.Y = t2;
        // The formatters are first reset to three decimals, then replaced by stored custom label
        // functions when present, so converted axes keep a matching readout.
        mScottPlotMove.mScottPlotStaticData.mCrosshair.HorizontalLine.PositionFormatter = t4;
        mScottPlotMove.mScottPlotStaticData.mCrosshair.VerticalLine.PositionFormatter = t4;

        mScottPlotMove.mScottPlotStaticData.mMarker.X = t;
        mScottPlotMove.mScottPlotStaticData.mMarker.Y = t2;

        mScottPlotMove.mScottPlotStaticData.mLastHighlightedindex = t3;
        if (mScottPlotMove.mScottPlotStaticData.mXLabelFunc != null) {
          mScottPlotMove.mScottPlotStaticData.mCrosshair.VerticalLine.PositionFormatter = mScottPlotMove.mScottPlotStaticData.mXLabelFunc;
        }
        if (mScottPlotMove.mScottPlotStaticData.mYLabelFunc != null) {
          mScottPlotMove.mScottPlotStaticData.mCrosshair.HorizontalLine.PositionFormatter = mScottPlotMove.mScottPlotStaticData.mYLabelFunc;
        }
        // skipIfCurrentlyRendering drops this redraw if one is already in progress, which keeps
        // rapid mouse events from piling up renders.
        if (mScottPlotMove.mFormsPlotStatic != null) mScottPlotMove.mFormsPlotStatic.Refresh(skipIfCurrentlyRendering: true);

      }
    }

    /// <summary>
    /// 设置可拖动曲线
    /// </summary>
    /// <param name="aScottPlot">要处理的示波器界面</param>
    /// <param name="aChannelId">要处理的通道Id</param>
    public List<TScatterPlotDraggableData> scatterPlotDraggable(TFrmScottPlotStatic aScottPlot, int aChannelId) {

      // Collects the points whose Y differs between the original channel and its draggable copy.
      // The list is empty when nothing differs or the category matches no branch; null is returned
      // for a bad channel id.
      List<TScatterPlotDraggableData> t = new List<TScatterPlotDraggableData>();

      if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eScatter) {

        // An id at or above the channel count shows an error and returns null before the plot is
        // changed.
        if (aChannelId >= aScottPlot.mScottPlotStaticData.mScatterPlots.Length) {
          MessageBox.Show("请确定要设置的通道下标是否正确", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return null;
        }
        // The chosen channel and all channels after it are removed, the draggable copy is added,
        // and the later channels are added back. Because Plot.Add appends, this keeps the original
        // draw order, with the copy standing in the chosen channel's slot.
        for (int i = aChannelId; i < aScottPlot.mScottPlotStaticData.mScatterPlots.Length; i++) {
          aScottPlot.mFormsPlotStatic.Plot.Remove(aScottPlot.mScottPlotStaticData.mScatterPlots[i]);
        }
        // The copy takes the original's Xs and Ys. Only vertical dragging is enabled, so points
        // can change Y but keep their X.
        ScottPlot.Plottable.ScatterPlotDraggable t2 = new ScottPlot.Plottable.ScatterPlotDraggable(aScottPlot.mScottPlotStaticData.mScatterPlots[aChannelId].Xs,
          aScottPlot.mScottPlotStaticData.mScatterPlots[aChannelId].Ys) {
          DragCursor = ScottPlot.Cursor.WE,
          DragEnabled = true,
          DragEnabledX = false,
          DragEnabledY = true
        };
        t2.LineColor = aScottPlot.mScottPlotStaticData.mScatterPlots[aChannelId].LineColor;
        t2.LineStyle = aScottPlot.mScottPlotStaticData.mScatterPlots[aChannelId].LineStyle;
        t2.LineWidth = aScottPlot.mScottPlotStaticData.mScatterPlots[aChannelId].LineWidth;
        // With MarkerSize 0 the copy draws no point markers, only the line.
        t2.MarkerSize = 0;
        aScottPlot.mFormsPlotStatic.Plot.Add(t2);

        for (int i = aChannelId + 1; i < aScottPlot.mScottPlotStaticData.mScatterPlots.Length; i++) {
          aScottPlot.mFormsPlotStatic.Plot.Add(aScottPlot.mScottPlotStaticData.mScatterPlots[i]);
        }

        // Each index where the original and the copy have different Y values is recorded as its X,
        // the old Y and the new Y.
        for (int i = 0; i < aScottPlot.mScottPlotStaticData.mScatterPlots[aChannelId].Xs.Length; i++) {
          if (aScottPlot.mScottPlotStaticData.mScatterPlots[aChannelId].Ys[i] != t2.Ys[i]) {
            TScatterPlotDraggableData t3 = new TScatterPlotDraggableData {
              mDragPointX = t2.Xs[i],
              mDragPointYBefore = aScottPlot.mScottPlotStaticData.mScatterPlots[aChannelId].Ys[i],
              mDragPointYAfter = t2.Ys[i]
            };
            t.Add(t3);
          }
        }
      }

      else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignal) {
        if (aChannelId >= aScottPlot.mScottPlotStaticData.mSignalPlots.Length) {
          MessageBox.Show("请确定要设置的通道下标是否正确", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return null;
        }
        for (int i = aChannelId; i < aScottPlot.mScottPlotStaticData.mSignalPlots.Length; i++) {
          aScottPlot.mFormsPlotStatic.Plot.Remove(aScottPlot.mScottPlotStaticData.mSignalPlots[i]);
        }
        // Signal channels have no X array, so X is generated as PointCount values starting at 0
        // with spacing 1/SampleRate. Example: 4 points at 1000 give 0, 0.001, 0.002, 0.003.
        var t2 = ScottPlot.DataGen.Consecutive(aScottPlot.mScottPlotStaticData.mSignalPlots[aChannelId].PointCount, 1.0 / aScottPlot.mScottPlotStaticData.mSignalPlots[aChannelId].SampleRate);
        ScottPlot.Plottable.ScatterPlotDraggable t3 = new ScottPlot.Plottable.ScatterPlotDraggable(t2,
          aScottPlot.mScottPlotStaticData.mSignalPlots[aChannelId].Ys) {
          DragCursor = ScottPlot.Cursor.WE,
          DragEnabled = true,
          DragEnabledX = false,
          DragEnabledY = true
        };
        t3.LineColor = aScottPlot.mScottPlotStaticData.mSignalPlots[aChannelId].LineColor;

        t3.LineStyle = aScottPlot.mScottPlotStaticData.mSignalPlots[aChannelId].LineStyle;
        t3.LineWidth = aScottPlot.mScottPlotStaticData.mSignalPlots[aChannelId].LineWidth;
        t3.MarkerSize = 0;
        aScottPlot.mFormsPlotStatic.Plot.Add(t3);

        //线程安全问题，因为可以拖动之后势必会出现两个波形叠加在一起的局面，因此需要对其进行处理
        //处理方式如下,将原来的波形图清空，然后在重新创建一个可拖动的波形图放置到最后一个位置
        //缺点时前面画的波形图可能会丢失，特别是Title和Label

        for (int i = aChannelId + 1; i < aScottPlot.mScottPlotStaticData.mSignalPlots.Length; i++) {
          aScottPlot.mFormsPlotStatic.Plot.Add(aScottPlot.mScottPlotStaticData.mSignalPlots[i]);
        }

        // This runs over the generated X length, which equals PointCount, comparing the signal's
        // Ys with the copy's Ys index by index.
        for (int i = 0; i < t3.Xs.Length; i++) {
          if (aScottPlot.mScottPlotStaticData.mSignalPlots[aChannelId].Ys[i] != t3.Ys[i]) {
            TScatterPlotDraggableData t4 = new TScatterPlotDraggableData {
              mDragPointX = t3.Xs[i],
              mDragPointYBefore = aScottPlot.mScottPlotStaticData.mSignalPlots[aChannelId].Ys[i],
              mDragPointYAfter = t3.Ys[i]
            };
            t.Add(t4);
          }
        }
      }

      else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalConst) {
        if (aChannelId >= aScottPlot.mScottPlotStaticData.mSignalConstPlots.Length) {
          MessageBox.Show("请确定要设置的通道下标是否正确", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return null;
        }
        for (int i = aChannelId; i < aScottPlot.mScottPlotStaticData.mSignalConstPlots.Length; i++) {
          aScottPlot.mFormsPlotStatic.Plot.Remove(aScottPlot.mScottPlotStaticData.mSignalConstPlots[i]);
        }
        // SignalConst gets X the same way as Signal: consecutive values spaced by the reciprocal
        // of the channel's own SampleRate.
        var t2 = ScottPlot.DataGen.Consecutive(aScottPlot.mScottPlotStaticData.mSignalConstPlots[aChannelId].PointCount, 1.0 / aScottPlot.mScottPlotStaticData.mSignalConstPlots[aChannelId].SampleRate);
        ScottPlot.Plottable.ScatterPlotDraggable t3 = new ScottPlot.Plottable.ScatterPlotDraggable(t2,
          aScottPlot.mScottPlotStaticData.mSignalConstPlots[aChannelId].Ys) {
          DragCursor = ScottPlot.Cursor.WE,
          DragEnabled = true,
          DragEnabledX = false,
          DragEnabledY = true
        };
        t3.LineColor = aScottPlot.mScottPlotStaticData.mSignalConstPlots[aChannelId].LineColor;
        t3.LineStyle = aScottPlot.mScottPlotStaticData.mSignalConstPlots[aChannelId].LineStyle;
        t3.LineWidth = aScottPlot.mScottPlotStaticData.mSignalConstPlots[aChannelId].LineWidth;
        t3.MarkerSize = 0;

        aScottPlot.mFormsPlotStatic.Plot.Add(t3);

        for (int i = aChannelId + 1; i < aScottPlot.mScottPlotStaticData.mSignalConstPlots.Length; i++) {
          aScottPlot.mFormsPlotStatic.Plot.Add(aScottPlot.mScottPlotStaticData.mSignalConstPlots[i]);
        }

        for (int i = 0; i < t3.Xs.Length; i++) {
          if (aScottPlot.mScottPlotStaticData.mSignalConstPlots[aChannelId].Ys[i] != t3.Ys[i]) {
            TScatterPlotDraggableData t4 = new TScatterPlotDraggableData {
              mDragPointX = t3.Xs[i],
              mDragPointYBefore = aScottPlot.mScottPlotStaticData.mSignalConstPlots[aChannelId].Ys[i],
              mDragPointYAfter = t3.Ys[i]
            };
            t.Add(t4);
          }
        }
      }

      else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalXY) {
        if (aChannelId >= aScottPlot.mScottPlotStaticData.mSignalXYPlots.Length) {
          MessageBox.Show("请确定要设置的通道下标是否正确", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return null;
        }
        for (int i = aChannelId; i < aScottPlot.mScottPlotStaticData.mSignalXYPlots.Length; i++) {
          aScottPlot.mFormsPlotStatic.Plot.Remove(aScottPlot.mScottPlotStaticData.mSignalXYPlots[i]);
        }
        // SignalXY already has its own X array, so it is passed directly, as in the Scatter
        // branch.
        ScottPlot.Plottable.ScatterPlotDraggable t3 = new ScottPlot.Plottable.ScatterPlotDraggable(aScottPlot.mScottPlotStaticData.mSignalXYPlots[aChannelId].Xs,
          aScottPlot.mScottPlotStaticData.mSignalXYPlots[aChannelId].Ys) {
          DragCursor = ScottPlot.Cursor.WE,
          DragEnabled = true,
          DragEnabledX = false,
          DragEnabledY = true
        };
        t3.LineColor = aScottPlot.mScottPlotStaticData.mSignalXYPlots[aChannelId].LineColor;
        t3.LineStyle = aScottPlot.mScottPlotStaticData.mSignalXYPlots[aChannelId].LineStyle;
        t3.LineWidth = aScottPlot.mScottPlotStaticData.mSignalXYPlots[aChannelId].LineWidth;
        t3.MarkerSize = 0;
        aScottPlot.mFormsPlotStatic.Plot.Add(t3);

        for (int i = aChannelId + 1; i < aScottPlot.mScottPlotStaticData.mSignalXYPlots.Length; i++) {
          aScottPlot.mFormsPlotStatic.Plot.Add(aScottPlot.mScottPlotStaticData.mSignalXYPlots[i]);
        }

        for (int i = 0; i < aScottPlot.mScottPlotStaticData.mSignalXYPlots[aChannelId].Xs.Length; i++) {
          if (aScottPlot.mScottPlotStaticData.mSignalXYPlots[aChannelId].Ys[i] != t3.Ys[i]) {
            TScatterPlotDraggableData t4 = new TScatterPlotDraggableData {
              mDragPointX = t3.Xs[i],
              mDragPointYBefore = aScottPlot.mScottPlotStaticData.mSignalXYPlots[aChannelId].Ys[i],
              mDragPointYAfter = t3.Ys[i]
            };
            t.Add(t4);
          }
        }
      }

      // One Refresh covers whichever branch ran, including the case where no branch matched.
      aScottPlot.mFormsPlotStatic.Refresh();

      return t;
    }

    /// <summary>
    /// 多轴转化
    /// </summary>
    /// <param name="aScottPlot">要处理的示波器界面</param>
    /// <param name="aOpenOrClose">多轴转化的开关</param>
    /// <param name="aLabelName">轴名称，需保证数量与示波器内部轴数量相同</param>
    /// <param name="aOpenHLine">是否追加辅助线</param>
    public void openOrCloseMultiAxis(TFrmScottPlotStatic aScottPlot, bool aOpenOrClose, List<string> aLabelName = null, bool aOpenHLine = false, System.Drawing.Color aColor = default) {
      // Stored for Function_DoubleClick and for the close branch below, both of which work on this
      // field rather than the argument.
      mScottPlotAxis = aScottPlot;
      // Used only to choose the starting heights of guide lines when aOpenHLine is set.
      Random t = new Random();

      // Channel count for the current category. It stays 0 if the category matches none of the
      // four, which the open branch then rejects as fewer than two channels.
      int t2 = 0;
      if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eScatter) {
        t2 = aScottPlot.mScottPlotStaticData.mScatterPlots.Length;
      }
      else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignal) {
        t2 = aScottPlot.mScottPlotStaticData.mSignalPlots.Length;
      }
      else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalConst) {
        t2 = aScottPlot.mScottPlotStaticData.mSignalConstPlots.Length;
      }
      else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalXY) {
        t2 = aScottPlot.mScottPlotStaticData.mSignalXYPlots.Length;
      }



      // Opening runs only from the closed state. Opening again while open, or closing while
      // closed, shows an error box instead.
      if (aOpenOrClose == true && aScottPlot.mScottPlotStaticData.mIsOpenAxis == false) {
        // Extra axes left from an earlier opening (index 2 and up) are removed from the plot.
        // Index 0 and 1 are the built-in YAxis and YAxis2, which must stay.
        for (int x = 2; x < aScottPlot.mScottPlotStaticData.mAxis.Count; x++) {
          aScottPlot.mFormsPlotStatic.Plot.RemoveAxis(aScottPlot.mScottPlotStaticData.mAxis[x]);
        }
        aScottPlot.mScottPlotStaticData.mAxis.Clear();
        aScottPlot.mScottPlotStaticData.mHLines.Clear();
        // At least two channels are needed, because channel 0 uses the left axis and channel 1 the
        // right axis.
        if (t2 < 2) {
          MessageBox.Show("请保证要处理的示波器中至少有两个通道", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }
        // The double-click handler is attached to the FormsPlot's child control at index 1. The
        // close branch detaches it by the same index, so the child order must not change in
        // between.
        aScottPlot.mFormsPlotStatic.Controls[1].DoubleClick += Function_DoubleClick;
        aScottPlot.mFormsPlotStatic.Plot.YAxis2.Ticks(true);
        aScottPlot.mFormsPlotStatic.Plot.YAxis2.IsVisible = true;
        // mAxis is filled so that axis index equals channel index: 0 is YAxis, 1 is YAxis2, and 2
        // onward are new axes.
        aScottPlot.mScottPlotStaticData.mAxis.Add(aScottPlot.mFormsPlotStatic.Plot.YAxis);
        aScottPlot.mScottPlotStaticData.mAxis.Add(aScottPlot.mFormsPlotStatic.Plot.YAxis2);
        for (int i = 0; i < t2; i++) {
          // One HLine slot is added per channel, so mHLines[i] lines up with channel i. The slot
          // is replaced by a real plot line only when aOpenHLine is set.
          aScottPlot.mScottPlotStaticData.mHLines.Add(new ScottPlot.Plottable.HLine());
          // From channel 2 onward a new axis is added, alternating sides with even indices on the
          // left and odd on the right. Example: 5 channels give axes 0 left, 1 right, 2 left, 3
          // right, 4 left. The placeholder Add only creates slot i so the assignment can fill it.
          if (i > 1) {
            aScottPlot.mScottPlotStaticData.mAxis.Add(new ScottPlot.Renderable.Axis());
            if (i % 2 == 0) {
              aScottPlot.mScottPlotStaticData.mAxis[i] = aScottPlot.mFormsPlotStatic.Plot.AddAxis(ScottPlot.Renderable.Edge.Left, axisIndex: i);
            }
            else {
              aScottPlot.mScottPlotStaticData.mAxis[i] = aScottPlot.mFormsPlotStatic.Plot.AddAxis(ScottPlot.Renderable.Edge.Right, axisIndex: i);
            }
            // AxisIndex is set to i so that a plottable with YAxisIndex i is drawn against this
            // axis.
            aScottPlot.mScottPlotStaticData.mAxis[i].AxisIndex = i;
          }
          // With no names given, only the primary axis gets mYLabel, set again on each pass. With
          // a list shorter than the channel count, axes past its end keep whatever label they had.
          if (aLabelName == null) {
            aScottPlot.mFormsPlotStatic.Plot.YAxis.Label(aScottPlot.mScottPlotStaticData.mYLabel);
          }
          else if (aLabelName.Count > i) {
            aScottPlot.mScottPlotStaticData.mAxis[i].Label(aLabelName[i]);
          }

          if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eScatter) {
            // Channel i moves to axis i, and the axis takes the channel's colour so curve and
            // scale can be matched by eye.
            aScottPlot.mScottPlotStaticData.mScatterPlots[i].YAxisIndex = i;
            aScottPlot.mScottPlotStaticData.mAxis[i].Color(aScottPlot.mScottPlotStaticData.mScatterPlots[i].Color);
            if (aOpenHLine) {
              // The guide line starts at the channel's mean Y times a random factor in [0, 1).
              // Example: Ys {2, 4, 6} have mean 4, and a factor of 0.5 places the line at 2. The
              // line is draggable, dashed, in the channel colour, and on the channel's axis.
              aScottPlot.mScottPlotStaticData.mHLines[i] = aScottPlot.mFormsPlotStatic.Plot.AddHorizontalLine(aScottPlot.mScottPlotStaticData.mScatterPlots[i].Ys.Sum() / aScottPlot.mScottPlotStaticData.mScatterPlots[i].Ys.Length * t.NextDouble());
              aScottPlot.mScottPlotStaticData.mHLines[i].DragEnabled = true;
              aScottPlot.mScottPlotStaticData.mHLines[i].Color = aScottPlot.mScottPlotStaticData.mScatterPlots[i].Color;
              aScottPlot.mScottPlotStaticData.mHLines[i].LineStyle = LineStyle.Dash;
              aScottPlot.mScottPlotStaticData.mHLines[i].YAxisIndex = i;
            }
          }
          else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignal) {
            aScottPlot.mScottPlotStaticData.mSignalPlots[i].YAxisIndex = i;
            aScottPlot.mScottPlotStaticData.mAxis[i].Color(aScottPlot.mScottPlotStaticData.mSignalPlots[i].Color);
            if (aOpenHLine) {
              aScottPlot.mScottPlotStaticData.mHLines[i] = aScottPlot.mFormsPlotStatic.Plot.AddHorizontalLine(aScottPlot.mScottPlotStaticData.mSignalPlots[i].Ys.Sum() / aScottPlot.mScottPlotStaticData.mSignalPlots[i].Ys.Length * t.NextDouble());
              aScottPlot.mScottPlotStaticData.mHLines[i].DragEnabled = true;
              aScottPlot.mScottPlotStaticData.mHLines[i].Color = aScottPlot.mScottPlotStaticData.mSignalPlots[i].Color;
              aScottPlot.mScottPlotStaticData.mHLines[i].LineStyle = LineStyle.Dash;
              aScottPlot.mScottPlotStaticData.mHLines[i].YAxisIndex = i;
            }
          }
          else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalConst) {
            aScottPlot.mScottPlotStaticData.mSignalConstPlots[i].YAxisIndex = i;
            aScottPlot.mScottPlotStaticData.mAxis[i].Color(aScottPlot.mScottPlotStaticData.mSignalConstPlots[i].Color);
            if (aOpenHLine) {
              aScottPlot.mScottPlotStaticData.mHLines[i] = aScottPlot.mFormsPlotStatic.Plot.AddHorizontalLine(aScottPlot.mScottPlotStaticData.mSignalConstPlots[i].Ys.Sum() / aScottPlot.mScottPlotStaticData.mSignalConstPlots[i].Ys.Length * t.NextDouble());
              aScottPlot.mScottPlotStaticData.mHLines[i].DragEnabled = true;
              aScottPlot.mScottPlotStaticData.mHLines[i].Color = aScottPlot.mScottPlotStaticData.mSignalConstPlots[i].Color;
              aScottPlot.mScottPlotStaticData.mHLines[i].LineStyle = LineStyle.Dash;
              aScottPlot.mScottPlotStaticData.mHLines[i].YAxisIndex = i;
            }
          }
          else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalXY) {
            aScottPlot.mScottPlotStaticData.mSignalXYPlots[i].YAxisIndex = i;
            aScottPlot.mScottPlotStaticData.mAxis[i].Color(aScottPlot.mScottPlotStaticData.mSignalXYPlots[i].Color);
            if (aOpenHLine) {
              aScottPlot.mScottPlotStaticData.mHLines[i] = aScottPlot.mFormsPlotStatic.Plot.AddHorizontalLine(aScottPlot.mScottPlotStaticData.mSignalXYPlots[i].Ys.Sum() / aScottPlot.mScottPlotStaticData.mSignalXYPlots[i].Ys.Length * t.NextDouble());
              aScottPlot.mScottPlotStaticData.mHLines[i].DragEnabled = true;
              aScottPlot.mScottPlotStaticData.mHLines[i].Color = aScottPlot.mScottPlotStaticData.mSignalXYPlots[i].Color;
              aScottPlot.mScottPlotStaticData.mHLines[i].LineStyle = LineStyle.Dash;
              aScottPlot.mScottPlotStaticData.mHLines[i].YAxisIndex = i;
            }
          }

          // A stored Y label function from customizeYAxisTick is applied to every axis, so all
          // scales show converted text.
          if (aScottPlot.mScottPlotStaticData.mYLabelFunc != null) {
            aScottPlot.mScottPlotStaticData.mAxis[i].TickLabelFormat(aScottPlot.mScottPlotStaticData.mYLabelFunc);
          }
        }
        aScottPlot.mFormsPlotStatic.Refresh();
        // The open flag is set only after all axes are built. An early return for too few channels
        // leaves it false.
        aScottPlot.mScottPlotStaticData.mIsOpenAxis = aOpenOrClose;
      }
      else if (aOpenOrClose == true) {
        MessageBox.Show("请不要重复打开多轴功能", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }
      else if (aOpenOrClose == false && aScottPlot.mScottPlotStaticData.mIsOpenAxis == true) {
        // Guide lines are hidden, not removed. Every axis is unlocked again, undoing locks from
        // the double-click handler or setAxisChannelLink.
        for (int i = 0; i < aScottPlot.mScottPlotStaticData.mHLines.Count; i++) {
          aScottPlot.mScottPlotStaticData.mHLines[i].IsVisible = false;
          mScottPlotAxis.mScottPlotStaticData.mAxis[i].LockLimits(false);
        }

        aScottPlot.mFormsPlotStatic.Controls[1].DoubleClick -= Function_DoubleClick;
        aScottPlot.mFormsPlotStatic.Plot.YAxis.Label(aScottPlot.mScottPlotStaticData.mYLabel);

        // Every channel goes back to axis 0, so all curves share the left scale again.
        for (int i = 0; i < t2; i++) {
          if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eScatter) {
            aScottPlot.mScottPlotStaticData.mScatterPlots[i].YAxisIndex = 0;
          }
          else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignal) {
            aScottPlot.mScottPlotStaticData.mSignalPlots[i].YAxisIndex = 0;
          }
          else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalConst) {
            aScottPlot.mScottPlotStaticData.mSignalConstPlots[i].YAxisIndex = 0;
          }
          else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalXY) {
            aScottPlot.mScottPlotStaticData.mSignalXYPlots[i].YAxisIndex = 0;
          }
        }
        // Extra axes are hidden, not removed. The next opening removes them before building new
        // ones.
        if (aScottPlot.mScottPlotStaticData.mAxis.Count > 2) {
          for (int i = 2; i < aScottPlot.mScottPlotStaticData.mAxis.Count; i++) {
            aScottPlot.mScottPlotStaticData.mAxis[i].IsVisible = false;
          }
        }
        // YAxis2 stays visible but loses its ticks and label.
        aScottPlot.mFormsPlotStatic.Plot.YAxis2.Ticks(false);
        aScottPlot.mFormsPlotStatic.Plot.YAxis2.Label("");
        // A default Color means no colour was passed, so black is used for both built-in Y axes.
        if (aColor == default(Color)) {
          aColor = Color.Black;
        }
        aScottPlot.mFormsPlotStatic.Plot.YAxis.Color(aColor);
        aScottPlot.mFormsPlotStatic.Plot.YAxis2.Color(aColor);
        aScottPlot.mFormsPlotStatic.Refresh();
        aScottPlot.mScottPlotStaticData.mIsOpenAxis = aOpenOrClose;
      }
      else {
        MessageBox.Show("请不要重复关闭多轴功能", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }
    }
    /// <summary>
    /// Double-clicking near a curve toggles that channel's highlight. Afterwards only highlighted
    /// channels keep unlocked axes, so panning and zooming move just those scales.
    /// </summary>
    private void Function_DoubleClick(object sender, EventArgs e) {
      /// 定位要锁定的Y轴
      int aAxisIndex = -1;
      // Starts far above the 0.03 threshold, so the first visible channel always replaces it. If
      // no channel is visible it stays this high, and no highlight is toggled.
      double aYDifference = 100000;
      // Every axis is locked first; the loop after the search unlocks only the axes of highlighted
      // channels.
      for (int i = 0; i < mScottPlotAxis.mScottPlotStaticData.mAxis.Count; i++) {
        mScottPlotAxis.mScottPlotStaticData.mAxis[i].LockLimits(true);
      }
      if (mScottPlotAxis.mScottPlotStaticData.mPlotCategory == TPlotCategory.eScatter) {
        ///检测鼠标附近是否有离它最近的线条

        for (int i = 0; i < mScottPlotAxis.mScottPlotStaticData.mScatterPlots.Length; i++) {
          if (mScottPlotAxis.mScottPlotStaticData.mScatterPlots[i].IsVisible == true) {
            (double mouseCoordX, double mouseCoordY) = mScottPlotAxis.mFormsPlotStatic.GetMouseCoordinates(0, i);
            var t = mScottPlotAxis.mScottPlotStaticData.mScatterPlots[i].GetPointNearestX(mouseCoordX);
            double t2 = t.Item2;
            // The vertical gap is divided by the axis's visible span to make channels on different
            // scales comparable. Example: a gap of 2 on an axis spanning 100 gives 0.02, which is
            // under the 0.03 threshold.
            double t3 = mScottPlotAxis.mScottPlotStaticData.mAxis[i].Dims.Max - mScottPlotAxis.mScottPlotStaticData.mAxis[i].Dims.Min;
            double t4 = Math.Abs(t2 - mouseCoordY) / t3;
            if (t4 < aYDifference) {
              aYDifference = t4;
              aAxisIndex = i;
            }
          }
        }
        // Only the nearest channel is toggled, and only when it lies within 3% of its axis span.
        // Clicking far from every curve changes no highlight but still re-applies the locks.
        if (aYDifference < 0.03) {
          mScottPlotAxis.mScottPlotStaticData.mScatterPlots[aAxisIndex].IsHighlighted = !mScottPlotAxis.mScottPlotStaticData.mScatterPlots[aAxisIndex].IsHighlighted;
        }
        // The axis of every highlighted channel is unlocked, whether or not it was toggled by this
        // click.
        for (int i = 0; i < mScottPlotAxis.mScottPlotStaticData.mScatterPlots.Length; i++) {
          if (mScottPlotAxis.mScottPlotStaticData.mScatterPlots[i].IsHighlighted) {
            mScottPlotAxis.mScottPlotStaticData.mAxis[i].LockLimits(false);
          }
        }
      }

      else if (mScottPlotAxis.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignal) {
        for (int i = 0; i < mScottPlotAxis.mScottPlotStaticData.mSignalPlots.Length; i++) {
          if (mScottPlotAxis.mScottPlotStaticData.mSignalPlots[i].IsVisible == true) {
            (double mouseCoordX, double mouseCoordY) = mScottPlotAxis.mFormsPlotStatic.GetMouseCoordinates(0, i);
            var t = mScottPlotAxis.mScottPlotStaticData.mSignalPlots[i].GetPointNearestX(mouseCoordX);
            double t2 = t.Item2;
            double t3 = mScottPlotAxis.mScottPlotStaticData.mAxis[i].Dims.Max - mScottPlotAxis.mScottPlotStaticData.mAxis[i].Dims.Min;
            double t4 = Math.Abs(t2 - mouseCoordY) / t3;
            if (t4 < aYDifference) {
              aYDifference = t4;
              aAxisIndex = i;
            }
          }
        }
        if (aYDifference < 0.03) {
          mScottPlotAxis.mScottPlotStaticData.mSignalPlots[aAxisIndex].IsHighlighted = !mScottPlotAxis.mScottPlotStaticData.mSignalPlots[aAxisIndex].IsHighlighted;
        }
        for (int i = 0; i < mScottPlotAxis.mScottPlotStaticData.mSignalPlots.Length; i++) {
          if (mScottPlotAxis.mScottPlotStaticData.mSignalPlots[i].IsHighlighted) {
            mScottPlotAxis.mScottPlotStaticData.mAxis[i].LockLimits(false);
          }
        }
      }

      else if (mScottPlotAxis.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalConst) {
        for (int i = 0; i < mScottPlotAxis.mScottPlotStaticData.mSignalConstPlots.Length; i++) {
          if (mScottPlotAxis.mScottPlotStaticData.mSignalConstPlots[i].IsVisible == true) {
            (double mouseCoordX, double mouseCoordY) = mScottPlotAxis.mFormsPlotStatic.GetMouseCoordinates(0, i);
            var t = mScottPlotAxis.mScottPlotStaticData.mSignalConstPlots[i].GetPointNearestX(mouseCoordX);
            double t2 = t.Item2;
            double t3 = mScottPlotAxis.mScottPlotStaticData.mAxis[i].Dims.Max - mScottPlotAxis.mScottPlotStaticData.mAxis[i].Dims.Min;
            double t4 = Math.Abs(t2 - mouseCoordY) / t3;
            if (t4 < aYDifference) {
              aYDifference = t4;
              aAxisIndex = i;
            }
          }
        }
        if (aYDifference < 0.03) {
          mScottPlotAxis.mScottPlotStaticData.mSignalConstPlots[aAxisIndex].IsHighlighted = !mScottPlotAxis.mScottPlotStaticData.mSignalConstPlots[aAxisIndex].IsHighlighted;
        }
        for (int i = 0; i < mScottPlotAxis.mScottPlotStaticData.mSignalConstPlots.Length; i++) {
          if (mScottPlotAxis.mScottPlotStaticData.mSignalConstPlots[i].IsHighlighted) {
            mScottPlotAxis.mScottPlotStaticData.mAxis[i].LockLimits(false);
          }
        }
      }

      else if (mScottPlotAxis.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalXY) {
        for (int i = 0; i < mScottPlotAxis.mScottPlotStaticData.mSignalXYPlots.Length; i++) {
          if (mScottPlotAxis.mScottPlotStaticData.mSignalXYPlots[i].IsVisible == true) {
            (double mouseCoordX, double mouseCoordY) = mScottPlotAxis.mFormsPlotStatic.GetMouseCoordinates(0, i);
            var t = mScottPlotAxis.mScottPlotStaticData.mSignalXYPlots[i].GetPointNearestX(mouseCoordX);
            double t2 = t.Item2;
            double t3 = mScottPlotAxis.mScottPlotStaticData.mAxis[i].Dims.Max - mScottPlotAxis.mScottPlotStaticData.mAxis[i].Dims.Min;
            double t4 = Math.Abs(t2 - mouseCoordY) / t3;
            if (t4 < aYDifference) {
              aYDifference = t4;
              aAxisIndex = i;
            }
          }
        }
        if (aYDifference < 0.03) {
          mScottPlotAxis.mScottPlotStaticData.mSignalXYPlots[aAxisIndex].IsHighlighted = !mScottPlotAxis.mScottPlotStaticData.mSignalXYPlots[aAxisIndex].IsHighlighted;
        }
        for (int i = 0; i < mScottPlotAxis.mScottPlotStaticData.mSignalXYPlots.Length; i++) {
          if (mScottPlotAxis.mScottPlotStaticData.mSignalXYPlots[i].IsHighlighted) {
            mScottPlotAxis.mScottPlotStaticData.mAxis[i].LockLimits(false);
          }
        }
      }
    }


    /// <summary>
    /// 选择要锁定量程的轴
    /// </summary>
    /// <param name="aScottPlot">要处理的示波器界面</param>
    /// <param name="aLinkChannelIndex">要锁定量程的通道列表</param>
    public void setAxisChannelLink(TFrmScottPlotStatic aScottPlot, List<int> aLinkChannelIndex) {
      // The channel indices are used as axis indices, so this works only after
      // openOrCloseMultiAxis has built one axis per channel.
      if (aScottPlot.mScottPlotStaticData.mIsOpenAxis == false) {
        MessageBox.Show("请先开启多轴功能", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }

      else {
        // All axes are locked, then each listed channel's axis is unlocked and its line
        // highlighted. Highlights left from earlier calls are not cleared, so those channels stay
        // highlighted while their axes are now locked.
        for (int i = 0; i < aScottPlot.mScottPlotStaticData.mAxis.Count; i++) {
          aScottPlot.mScottPlotStaticData.mAxis[i].LockLimits(true);
        }
        for (int i = 0; i < aLinkChannelIndex.Count; i++) {
          aScottPlot.mScottPlotStaticData.mAxis[aLinkChannelIndex[i]].LockLimits(false);
          if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eScatter) {
            aScottPlot.mScottPlotStaticData.mScatterPlots[aLinkChannelIndex[i]].IsHighlighted = true;

          }
          else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignal) {
            aScottPlot.mScottPlotStaticData.mSignalPlots[aLinkChannelIndex[i]].IsHighlighted = true;

          }
          else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalConst) {
            aScottPlot.mScottPlotStaticData.mSignalConstPlots[aLinkChannelIndex[i]].IsHighlighted = true;

          }
          else if (aScottPlot.mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalXY) {
            aScottPlot.mScottPlotStaticData.mSignalXYPlots[aLinkChannelIndex[i]].IsHighlighted = true;

          }
        }
        aScottPlot.mFormsPlotStatic.Refresh();
      }
    }

    /// <summary>
    /// 增加水平线
    /// </summary>
    /// <param name="aScottPlot">要处理的示波器界面</param>
    public void
      addHLine(TFrmScottPlotStatic aScottPlot, double y, Color aColor = default, float aWidth = 2, LineStyle aLineStyle = LineStyle.Dot) {
      // A default Color means no colour was passed, so red is used.
      if (aColor == default(Color)) {
        aColor = Color.Red;
      }
      // The line is added straight to the plot and not recorded in mVLines or mHLines, so
      // clearVLine and the multi-axis close do not affect it.
      aScottPlot.mFormsPlotStatic.Plot.AddHorizontalLine(y, aColor, aWidth, aLineStyle);
      aScottPlot.mFormsPlotStatic.Refresh();
    }

    /// <summary>
    /// 增加垂直线
    /// </summary>
    /// <param name="aScottPlot">要处理的示波器界面</param>
    /// <param name="aXLabelFuncVLine">垂直线X轴的转化函数</param>
    /// <param name="aYLabelFuncVLine">垂直线Y轴的转化函数</param>
    public void
      addVLine(TFrmScottPlotStatic aScottPlot, Color aColor = default, float aWidth = 2, LineStyle aLineStyle = LineStyle.Dot, Func<double, double> aXLabelFuncVLine = null, Func<double, double> aYLabelFuncVLine = null) {
      // Supplies the random factor for the new line's starting X.
      Random t = new Random();
      // Each new line goes to the front of mVLines, so mVLines[0] is always the newest line, and
      // the following lines fill that entry.
      aScottPlot.mScottPlotStaticData.mVLines.Insert(0, new TVLine());
      aScottPlot.mScottPlotStaticData.mVLines[0].mVLine = new ScottPlot.Plottable.VLine();
      aScottPlot.mScottPlotStaticData.mVLines[0].mY = new List<double>();
      if (aColor == default(Color)) {
        aColor = Color.Red;
      }
      // The starting X is the midpoint of the visible X range times a random factor in [0, 1).
      // Example: a range 0..10 has midpoint 5, and a factor of 0.4 puts the line at 2.
      aScottPlot.mScottPlotStaticData.mVLines[0].mVLine = aScottPlot.mFormsPlotStatic.Plot.AddVerticalLine((aScottPlot.mFormsPlotStatic.Plot.XAxis.Dims.Max + aScottPlot.mFormsPlotStatic.Plot.XAxis.Dims.Min) / 2.0 *
        t.NextDouble(),
        aColor, aWidth, aLineStyle);
      aScottPlot.mScottPlotStaticData.mVLines[0].mVLine.DragEnabled = true;
      // Dragging the line raises the form's Function_Dragged handler.
      aScottPlot.mScottPlotStaticData.mVLines[0].mVLine.Dragged += aScottPlot.Function_Dragged;
      aScottPlot.mFormsPlotStatic.Refresh();
      // These checks run after the line is already on the plot. The conversion functions are
      // stored per form, so each call that passes one replaces the earlier one for all lines.
      if (aScottPlot.mScottPlotStaticData.mXLabelFunc != null) {
        if (aXLabelFuncVLine == null) {
          // Returning here leaves the new line on the plot and skips the Y check below.
          MessageBox.Show("由于X轴标签已进行变化，请输入(aXLabelFuncVLine参数,请清空垂直线并重新添加", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }
        else {
          aScottPlot.mScottPlotStaticData.mXLabelFuncVLine = aXLabelFuncVLine;
        }

      }
      if (aScottPlot.mScottPlotStaticData.mYLabelFunc != null) {
        if (aYLabelFuncVLine == null) {
          // Unlike the X case there is no return, but the method ends right after this anyway.
          MessageBox.Show("由于Y轴标签已进行变化，请输入(aYLabelFuncVLine参数,请清空垂直线并重新添加", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);

        }
        else
          aScottPlot.mScottPlotStaticData.mYLabelFuncVLine = aYLabelFuncVLine;
      }

    }

    /// <summary>
    /// 清除垂直线
    /// </summary>
    /// <param name="aScottPlot">要处理的示波器界面</param>
    public void clearVLine(TFrmScottPlotStatic aScottPlot) {
      // An empty list shows an error box and changes nothing.
      if (aScottPlot.mScottPlotStaticData.mVLines.Count <= 0) {
        MessageBox.Show("请在界面上有竖线的情况下清除竖线", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);

        return;
      }
      for (int i = 0; i < aScottPlot.mScottPlotStaticData.mVLines.Count; i++) {
        // Lines are hidden rather than removed from the plot, then the list is emptied, so later
        // addVLine calls start a fresh list.
        aScottPlot.mScottPlotStaticData.mVLines[i].mVLine.IsVisible = false;
      }
      aScottPlot.mFormsPlotStatic.Refresh();
      aScottPlot.mScottPlotStaticData.mVLines.Clear();

    }

    /// <summary>
    /// 增加菜单栏
    /// </summary>
    /// <param name="aScottPlot">要处理的示波器界面（静态）</param>
    /// <param name="aFunctionName">菜单栏上的文本</param>
    /// <param name="aOnClick">点击事件</param>
    public void addCustomMenuItem(TFrmScottPlotStatic aScottPlot, string aFunctionName, EventHandler aOnClick) {
      // Items are appended without a duplicate check, so two calls with the same text add two menu
      // entries.
      aScottPlot.mScottPlotStaticData.mcustomMenu.Items.Add(new ToolStripMenuItem(aFunctionName, null, aOnClick));
    }

    /// <summary>
    /// 增加菜单栏
    /// </summary>
    /// <param name="aScottPlot">要处理的示波器界面（动态）</param>
    /// <param name="aFunctionName">菜单栏上的文本</param>
    /// <param name="aOnClick">点击事件</param>
    public void addCustomMenuItem(TFrmScottPlotDynamic aScottPlot, string aFunctionName, EventHandler aOnClick) {
      aScottPlot.mScottPlotDynamicData.mcustomMenu.Items.Add(new ToolStripMenuItem(aFunctionName, null, aOnClick));
    }

    /// <summary>
    /// 将动态的示波器转化为静态示波器
    /// </summary>
    /// <param name="frmScottPlotDynamic">要转换的动态示波器</param>
    public TFrmScottPlotStatic dynamicToStatic(TFrmScottPlotDynamic frmScottPlotDynamic) {
      // Builds a new static form that shows the dynamic form's data as SignalConst channels,
      // keeping its titles, palette, style, visible sample window and X range.
      TFrmScottPlotStatic t = new TFrmScottPlotStatic();
      // Title, X label and Y label are passed in that order to setPlotData.
      List<string> a = new List<string> { frmScottPlotDynamic.mScottPlotDynamicData.mTitle,
        frmScottPlotDynamic.mScottPlotDynamicData.mXLabel,frmScottPlotDynamic.mScottPlotDynamicData.mYLabel};
      t.setPlotData(a, frmScottPlotDynamic.mScottPlotDynamicData.mPalette, frmScottPlotDynamic.mScottPlotDynamicData.mStyle);
      // Every channel gets the dynamic form's single sample rate.
      int[] t2 = new int[frmScottPlotDynamic.mScottPlotDynamicData.mChannelNames.Count];
      for (int i = 0; i < t2.Length; i++) {
        t2[i] = frmScottPlotDynamic.mScottPlotDynamicData.mSampleRate;
      }
      List<double[]> t3 = new List<double[]>();
      for (int i = 0; i < frmScottPlotDynamic.mScottPlotDynamicData.mChannelNames.Count; i++) {
        // One Y array is taken per channel name, so mSignalConstY needs at least as many entries
        // as mChannelNames.
        t3.Add(frmScottPlotDynamic.mScottPlotDynamicData.mSignalConstY[i]);
      }
      t.createSignalConst(t2, t3, frmScottPlotDynamic.mScottPlotDynamicData.mChannelNames);
      // Reuses the dynamic form's tick-label formatter so the X axis text matches.
      t.mFormsPlotStatic.Plot.XAxis.TickLabelFormat(frmScottPlotDynamic.TickLabels);
      for (int i = 0; i < frmScottPlotDynamic.mScottPlotDynamicData.mChannelNames.Count; i++) {
        // The render window is copied so the static plot draws the same range of samples the
        // dynamic one showed.
        t.mScottPlotStaticData.mSignalConstPlots[i].MinRenderIndex = frmScottPlotDynamic.mScottPlotDynamicData.mMinRenderIndex;
        t.mScottPlotStaticData.mSignalConstPlots[i].MaxRenderIndex = frmScottPlotDynamic.mScottPlotDynamicData.mMaxRenderIndex;

      }
      // The X limits are copied from the dynamic plot's current view so both open on the same
      // range.
      t.mFormsPlotStatic.Plot.SetAxisLimitsX(frmScottPlotDynamic.mFormsPlotDynamic.Plot.GetAxisLimits().XMin, frmScottPlotDynamic.mFormsPlotDynamic.Plot.GetAxisLimits().XMax);

      // The new form is returned without being shown; the caller decides how to display it.
      return t;
    }

    /// <summary>
    /// 将示波器中的数据导出
    /// </summary>
    /// <param name="aScottPlots">要导出的示波器</param>
    /// <param name="aXTickFuncs">对X轴标签进行转化的函数</param>
    /// <param name="aYTickFuncs">对Y轴标签进行转化的函数</param>
    public void outputPlotDatas(List<TFrmScottPlotStatic> aScottPlots, List<Func<double, double>> aXTickFuncs = null, List<Func<double, double>> aYTickFuncs = null) {
      // Each list, when given, must hold one function per form. Function k is applied to every
      // channel of form k.
      if (aXTickFuncs != null && aXTickFuncs.Count != aScottPlots.Count) {
        MessageBox.Show("请保证X输入的转换函数的数量正确", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }
      if (aYTickFuncs != null && aYTickFuncs.Count != aScottPlots.Count) {
        MessageBox.Show("请保证X输入的转换函数的数量正确", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }
      // The save dialog suggests PlotData.xls and filters for .xls files.
      SaveFileDialog t = new SaveFileDialog {
        FileName = "PlotData.xls",
        Filter = " Plot文件 (*.xls)|*.xls"
      };
      // Cancelling the dialog shows an error box and writes nothing.
      if (t.ShowDialog() != DialogResult.OK) {
        MessageBox.Show("出错了", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }

      try {
        // An existing file is deleted first. An IOException, such as when another process has the
        // file open, stops the export with a message.
        if (File.Exists(t.FileName)) {
          File.Delete(t.FileName);
        }
      }
      catch (IOException) {
        MessageBox.Show("文件已被进程占用", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }

      // Writes a legacy .xls workbook with one sheet per form, named sheet1, sheet2 and so on in
      // list order.
      HSSFWorkbook hssfworkbook = new HSSFWorkbook();
      List<HSSFSheet> mHSSFSheets = new List<HSSFSheet>();
      for (int i = 0; i < aScottPlots.Count; i++) {
        string t2 = "sheet" + (i + 1).ToString();
        mHSSFSheets.Add((HSSFSheet)hssfworkbook.CreateSheet(t2));
      }
      for (int k = 0; k < aScottPlots.Count; k++) {
        List<HSSFRow> mHSSFRows = new List<HSSFRow>();
        // Row 0 is the header, with two columns per channel: "X-name" at column 2i and "Y-name" at
        // 2i+1. Example: channels A and B give X-A, Y-A, X-B, Y-B. ReadPlotsFromFile removes the
        // "X-" prefix again on import.
        mHSSFRows.Add((HSSFRow)mHSSFSheets[k].CreateRow(0));
        for (int i = 0; i < aScottPlots[k].mScottPlotStaticData.mChannelNames.Count; i++) {
          mHSSFRows[0].CreateCell(i * 2).SetCellValue("X-" + aScottPlots[k].mScottPlotStaticData.mChannelNames[i]);
          mHSSFRows[0].CreateCell(i * 2 + 1).SetCellValue("Y-" + aScottPlots[k].mScottPlotStaticData.mChannelNames[i]);
        }
        if (aScottPlots[k].mScottPlotStaticData.mPlotCategory == TPlotCategory.eScatter) {

          // The row count is the longest channel's length. All data rows are created up front so
          // every channel writes into shared rows, and shorter channels leave their lower cells
          // empty.
          int mRow = 0;
          for (int i = 0; i < aScottPlots[k].mScottPlotStaticData.mChannelNames.Count; i++) {
            if (mRow < aScottPlots[k].mScottPlotStaticData.mScatterPlots[i].Ys.Length) {
              mRow = aScottPlots[k].mScottPlotStaticData.mScatterPlots[i].Ys.Length;
            }
          }
          for (int i = 1; i < mRow + 1; i++) {
            mHSSFRows.Add((HSSFRow)mHSSFSheets[k].CreateRow(i));
          }


          for (int i = 0; i < aScottPlots[k].mScottPlotStaticData.mScatterPlots.Length; i++) {
            // The plot's arrays are copied so the export never writes into them. When a conversion
            // function is given, its output replaces the copy.
            double[] aXsConvert = new double[aScottPlots[k].mScottPlotStaticData.mScatterPlots[i].Xs.Length];
            aScottPlots[k].mScottPlotStaticData.mScatterPlots[i].Xs.CopyTo(aXsConvert, 0);
            double[] aYsConvert = new double[aScottPlots[k].mScottPlotStaticData.mScatterPlots[i].Ys.Length];
            aScottPlots[k].mScottPlotStaticData.mScatterPlots[i].Ys.CopyTo(aYsConvert, 0);

            if (aXTickFuncs != null) {
              double[] aXs = new double[aScottPlots[k].mScottPlotStaticData.mScatterPlots[i].Xs.Length];
              aScottPlots[k].mScottPlotStaticData.mScatterPlots[i].Xs.CopyTo(aXs, 0);
              aXsConvert = aXs.Select(aXTickFuncs[k]).ToArray();
            }
            if (aYTickFuncs != null) {
              double[] aYs = new double[aScottPlots[k].mScottPlotStaticData.mScatterPlots[i].Ys.Length];
              aScottPlots[k].mScottPlotStaticData.mScatterPlots[i].Ys.CopyTo(aYs, 0);
              aYsConvert = aYs.Select(aYTickFuncs[k]).ToArray();
            }

            // Data row j holds sample j-1, because row 0 is the header.
            for (int j = 1; j < aYsConvert.Length + 1; j++) {
              mHSSFRows[j].CreateCell(i * 2).SetCellValue(aXsConvert[j - 1]);
              mHSSFRows[j].CreateCell(i * 2 + 1).SetCellValue(aYsConvert[j - 1]);
            }
          }
        }
        else if (aScottPlots[k].mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignal) {

          int aRow = 0;
          for (int i = 0; i < aScottPlots[k].mScottPlotStaticData.mChannelNames.Count; i++) {
            if (aRow < aScottPlots[k].mScottPlotStaticData.mSignalPlots[i].Ys.Length) {
              aRow = aScottPlots[k].mScottPlotStaticData.mSignalPlots[i].Ys.Length;
            }
          }
          for (int i = 1; i < aRow + 1; i++) {
            mHSSFRows.Add((HSSFRow)mHSSFSheets[k].CreateRow(i));
          }

          List<double[]> t2 = new List<double[]>();

          for (int i = 0; i < aScottPlots[k].mScottPlotStaticData.mSignalPlots.Length; i++) {
            // Signal X is generated from the channel's stored sample rate mSampleRate[i]. Example:
            // 3 samples at rate 100 give 0, 0.01, 0.02.
            t2.Add(ScottPlot.DataGen.Consecutive(aScottPlots[k].mScottPlotStaticData.mSignalPlots[i].Ys.Length, 1.0 / aScottPlots[k].mScottPlotStaticData.mSampleRate[i]));
          }

          for (int i = 0; i < aScottPlots[k].mScottPlotStaticData.mSignalPlots.Length; i++) {
            double[] aXsConvert = new double[t2[i].Length];
            t2[i].CopyTo(aXsConvert, 0);
            double[] aYsConvert = new double[aScottPlots[k].mScottPlotStaticData.mSignalPlots[i].Ys.Length];
            aScottPlots[k].mScottPlotStaticData.mSignalPlots[i].Ys.CopyTo(aYsConvert, 0);

            if (aXTickFuncs != null) {
              double[] aXs = new double[t2[i].Length];
              t2[i].CopyTo(aXs, 0);
              aXsConvert = aXs.Select(aXTickFuncs[k]).ToArray();
            }
            if (aYTickFuncs != null) {
              double[] aYs = new double[aScottPlots[k].mScottPlotStaticData.mSignalPlots[i].Ys.Length];
              aScottPlots[k].mScottPlotStaticData.mSignalPlots[i].Ys.CopyTo(aYs, 0);
              aYsConvert = aYs.Select(aYTickFuncs[k]).ToArray();
            }

            // The row loop runs over the channel's Y length, which equals the generated X length.
            for (int j = 1; j < aScottPlots[k].mScottPlotStaticData.mSignalPlots[i].Ys.Length + 1; j++) {
              mHSSFRows[j].CreateCell(i * 2).SetCellValue(aXsConvert[j - 1]);
              mHSSFRows[j].CreateCell(i * 2 + 1).SetCellValue(aYsConvert[j - 1]);
            }
          }
        }
        else if (aScottPlots[k].mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalConst) {

          int aRow = 0;
          for (int i = 0; i < aScottPlots[k].mScottPlotStaticData.mChannelNames.Count; i++) {
            if (aRow < aScottPlots[k].mScottPlotStaticData.mSignalConstPlots[i].Ys.Length) {
              aRow = aScottPlots[k].mScottPlotStaticData.mSignalConstPlots[i].Ys.Length;
            }
          }
          for (int i = 1; i < aRow + 1; i++) {
            mHSSFRows.Add((HSSFRow)mHSSFSheets[k].CreateRow(i));
          }

          List<double[]> t2 = new List<double[]>();

          for (int i = 0; i < aScottPlots[k].mScottPlotStaticData.mSignalConstPlots.Length; i++) {
            // SignalConst X values are generated the same way, from each channel's own entry in
            // mSampleRate.
            t2.Add(ScottPlot.DataGen.Consecutive(aScottPlots[k].mScottPlotStaticData.mSignalConstPlots[i].Ys.Length, 1.0 / aScottPlots[k].mScottPlotStaticData.mSampleRate[i]));
          }

          for (int i = 0; i < aScottPlots[k].mScottPlotStaticData.mSignalConstPlots.Length; i++) {
            double[] aXsConvert = new double[t2[i].Length];
            t2[i].CopyTo(aXsConvert, 0);
            double[] aYsConvert = new double[aScottPlots[k].mScottPlotStaticData.mSignalConstPlots[i].Ys.Length];
            aScottPlots[k].mScottPlotStaticData.mSignalConstPlots[i].Ys.CopyTo(aYsConvert, 0);

            if (aXTickFuncs != null) {
              double[] aXs = new double[t2[i].Length];
              t2[i].CopyTo(aXs, 0);
              aXsConvert = aXs.Select(aXTickFuncs[k]).ToArray();
            }
            if (aYTickFuncs != null) {
              double[] aYs = new double[aScottPlots[k].mScottPlotStaticData.mSignalConstPlots[i].Ys.Length];
              aScottPlots[k].mScottPlotStaticData.mSignalConstPlots[i].Ys.CopyTo(aYs, 0);
              aYsConvert = aYs.Select(aYTickFuncs[k]).ToArray();
            }

            for (int j = 1; j < aScottPlots[k].mScottPlotStaticData.mSignalConstPlots[i].Ys.Length + 1; j++) {
              mHSSFRows[j].CreateCell(i * 2).SetCellValue(aXsConvert[j - 1]);
              mHSSFRows[j].CreateCell(i * 2 + 1).SetCellValue(aYsConvert[j - 1]);
            }
          }
        }
        else if (aScottPlots[k].mScottPlotStaticData.mPlotCategory == TPlotCategory.eSignalXY) {

          int aRow = 0;
          for (int i = 0; i < aScottPlots[k].mScottPlotStaticData.mChannelNames.Count; i++) {
            if (aRow < aScottPlots[k].mScottPlotStaticData.mSignalXYPlots[i].Ys.Length) {
              aRow = aScottPlots[k].mScottPlotStaticData.mSignalXYPlots[i].Ys.Length;
            }
          }
          for (int i = 1; i < aRow + 1; i++) {
            mHSSFRows.Add((HSSFRow)mHSSFSheets[k].CreateRow(i));
          }

          // SignalXY exports its own X array, as Scatter does.
          for (int i = 0; i < aScottPlots[k].mScottPlotStaticData.mSignalXYPlots.Length; i++) {
            double[] aXsConvert = new double[aScottPlots[k].mScottPlotStaticData.mSignalXYPlots[i].Xs.Length];
            aScottPlots[k].mScottPlotStaticData.mSignalXYPlots[i].Xs.CopyTo(aXsConvert, 0);
            double[] aYsConvert = new double[aScottPlots[k].mScottPlotStaticData.mSignalXYPlots[i].Ys.Length];
            aScottPlots[k].mScottPlotStaticData.mSignalXYPlots[i].Ys.CopyTo(aYsConvert, 0);

            if (aXTickFuncs != null) {
              double[] aXs = new double[aScottPlots[k].mScottPlotStaticData.mSignalXYPlots[i].Xs.Length];
              aScottPlots[k].mScottPlotStaticData.mSignalXYPlots[i].Xs.CopyTo(aXs, 0);
              aXsConvert = aXs.Select(aXTickFuncs[k]).ToArray();
            }
            if (aYTickFuncs != null) {
              double[] aYs = new double[aScottPlots[k].mScottPlotStaticData.mSignalXYPlots[i].Ys.Length];
              aScottPlots[k].mScottPlotStaticData.mSignalXYPlots[i].Ys.CopyTo(aYs, 0);
              aYsConvert = aYs.Select(aYTickFuncs[k]).ToArray();
            }

            for (int j = 1; j < aScottPlots[k].mScottPlotStaticData.mSignalXYPlots[i].Ys.Length + 1; j++) {
              mHSSFRows[j].CreateCell(i * 2).SetCellValue(aXsConvert[j - 1]);
              mHSSFRows[j].CreateCell(i * 2 + 1).SetCellValue(aYsConvert[j - 1]);
            }
          }
        }

      }
      // FileMode.Create creates or overwrites the file. The using block closes the stream once the
      // workbook is written.
      using (FileStream files = new FileStream(t.FileName, FileMode.Create)) {
        hssfworkbook.Write(files);
      }
      MessageBox.Show("保存完毕", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
    /// <summary>
    /// 将输入的Excel数据导入
    /// </summary>
    public void inputPlotDatas(TFrmScottPlotStatic aScottPlot, int aSheetIdx = 0) {
      // The dialog accepts both .xls and .xlsx; ReadPlotsFromFile picks the NPOI workbook type
      // from the extension.
      OpenFileDialog t = new System.Windows.Forms.OpenFileDialog {
        InitialDirectory = "./",
        Title = "请选择Plot文件",
        Filter = "Plot文件|*.xls;*.xlsx"
      };
      if (t.ShowDialog() == DialogResult.OK) {
        // The three lists are filled by ReadPlotsFromFile with per-channel X arrays, Y arrays and
        // names.
        List<double[]> t2 = new List<double[]>();
        List<double[]> t3 = new List<double[]>();
        List<string> t4 = new List<string>();

        if (ReadPlotsFromFile(t.FileName, ref t2, ref t3, ref t4, aSheetIdx) == false) {
          MessageBox.Show("文件读取失败", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }

        // The file holds X/Y pairs, so the form is switched to Scatter, with a notice naming the
        // form's title.
        if (aScottPlot.mScottPlotStaticData.mPlotCategory != TPlotCategory.eScatter) {
          MessageBox.Show("示波器" + aScottPlot.mScottPlotStaticData.mTitle + "已被转化为Scatter类型");
          aScottPlot.mScottPlotStaticData.mPlotCategory = TPlotCategory.eScatter;
        }
        // Clearing every conversion lets the once-only guards in the customize methods accept the
        // calls below, and stops old conversions from being applied to the imported data.
        aScottPlot.mScottPlotStaticData.mXTickFunc = null;
        aScottPlot.mScottPlotStaticData.mYTickFunc = null;
        aScottPlot.mScottPlotStaticData.mXLabelFunc = null;
        aScottPlot.mScottPlotStaticData.mYLabelFunc = null;
        aScottPlot.mScottPlotStaticData.mXLabelFuncVLine = null;
        aScottPlot.mScottPlotStaticData.mYLabelFuncVLine = null;
        // Identity data functions with two-decimal labels are installed so the axes and crosshair
        // show imported values as stored, such as 1.5 as "1.50".
        Func<double, double> t5 = (double x) => x;
        Func<double, string> t6 = (double x) => x.ToString("N2");
        // These calls rebuild the current stored channels, set the label formatters and fill the
        // tick-function fields. Only after that does createScatter draw the imported data.
        customizeXAxisTick(aScottPlot, t5, t6);
        customizeYAxisTick(aScottPlot, t5, t6);

        aScottPlot.createScatter(t2, t3, t4);
        MessageBox.Show("文件读取成功", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }
    /// <summary>
    /// Reads one sheet in the export layout. X values come from even columns and Y from odd
    /// columns, starting at row 1. Returns false after showing a message on any format problem,
    /// closing the stream first.
    /// </summary>
    private bool ReadPlotsFromFile(string aFileName, ref List<double[]> aXs, ref List<double[]> aYs, ref List<string> aChannelNames, int aSheetIdx) {
      IWorkbook hssfworkbook = null;
      FileStream files = null;
      try {
        files = new FileStream(aFileName, FileMode.Open, FileAccess.Read);
      }
      catch (IOException) {
        MessageBox.Show("文件已被进程占用", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return false;
      }

      // ".xlsx" is checked before ".xls" because ".xls" is also contained in ".xlsx". IndexOf
      // greater than 0 requires the extension after the first character of the path.
      if (aFileName.IndexOf(".xlsx", StringComparison.OrdinalIgnoreCase) > 0) {
        hssfworkbook = new XSSFWorkbook(files);
      }
      else if (aFileName.IndexOf(".xls", StringComparison.OrdinalIgnoreCase) > 0) {
        hssfworkbook = new HSSFWorkbook(files);
      }

      // The requested sheet must exist. Example: aSheetIdx 2 needs at least 3 sheets.
      if (hssfworkbook.NumberOfSheets < aSheetIdx + 1) {
        MessageBox.Show("文件格式不正确", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        files.Close();
        return false;
      }
      var sheet = hssfworkbook.GetSheetAt(aSheetIdx);

      int aXYLength = 0;
      var row1 = sheet.GetRow(0);
      // The channel count is half the number of header cells, rounded down. Example: 5 header
      // cells give 2 channels, and the fifth cell is ignored.
      aXYLength = row1.Cells.Count / 2;
      for (int i = 0; i < aXYLength * 2; i += 2) {
        // Only X header cells are checked and read. Each must be text, and the channel name is
        // that text with every "X-" removed.
        if (row1.GetCell(i).CellType != CellType.String) {
          MessageBox.Show("文件格式不正确", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          files.Close();
          return false;
        }
        string a = row1.GetCell(i).StringCellValue.Replace("X-", "");

        aChannelNames.Add(a);
      }

      // LastRowNum is zero-based, so adding 1 gives the number of rows, including the header.
      int aRowNums = sheet.LastRowNum + 1;

      for (int j = 0; j < aXYLength; j++) {
        List<double> aX = new List<double>();
        List<double> aY = new List<double>();
        // Rows are read from 1 until a channel's X or Y cell is missing, so channels can end at
        // different rows.
        for (int i = 1; i < aRowNums; ++i) {
          if (sheet.GetRow(i).GetCell(j * 2) == null) {
            break;
          }
          if (sheet.GetRow(i).GetCell(j * 2).CellType == CellType.Numeric) {
            // Numeric cells are rounded to two decimals, e.g. 3.14159 becomes 3.14. Error cells
            // become NaN. Any other cell type, such as text or blank, aborts the whole read.
            aX.Add(Math.Round(sheet.GetRow(i).GetCell(j * 2).NumericCellValue, 2));
          }
          else if (sheet.GetRow(i).GetCell(j * 2).CellType == CellType.Error) {
            aX.Add(double.NaN);
          }
          else {
            MessageBox.Show("文件格式不正确", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            files.Close();
            return false;
          }
          if (sheet.GetRow(i).GetCell(j * 2 + 1) == null) {
            break;
          }
          if (sheet.GetRow(i).GetCell(j * 2 + 1).CellType == CellType.Numeric) {
            aY.Add(Math.Round(sheet.GetRow(i).GetCell(j * 2 + 1).NumericCellValue, 2));
          }
          else if (sheet.GetRow(i).GetCell(j * 2 + 1).CellType == CellType.Error) {
            aY.Add(double.NaN);
          }
          else {
            MessageBox.Show("文件格式不正确", "报错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            files.Close();
            return false;
          }
        }
        // Each channel's values become arrays appended to the caller's lists, in column order.
        aXs.Add(aX.ToArray());
        aYs.Add(aY.ToArray());
      }

      files.Close();

      return true;
    }

    /// <summary>
    /// 设置X轴量程
    /// </summary>
    /// <param name="aScottPlot">要处理的示波器界面</param>
    public void setXRange(TFrmScottPlotStatic aScottPlot, double aXMin, double aXMax) {
      // Sets fixed X limits. The stored auto flags are not changed.
      aScottPlot.mFormsPlotStatic.Plot.SetAxisLimitsX(aXMin, aXMax);
      aScottPlot.mFormsPlotStatic.Refresh();
    }
    /// <summary>
    /// 设置Y轴量程
    /// </summary>
    /// <param name="aScottPlot">要处理的示波器界面</param>
    public void setYRange(TFrmScottPlotStatic aScottPlot, double aYMin, double aYMax) {
      // Sets fixed limits on the primary Y axis only.
      aScottPlot.mFormsPlotStatic.Plot.SetAxisLimitsY(aYMin, aYMax);
      aScottPlot.mFormsPlotStatic.Refresh();
    }

    /// <summary>
    /// One entry in mVLines per vertical line added by addVLine. That method fills mVLine with the
    /// draggable plot line and mY with an empty list.
    /// </summary>
    public class TVLine {
      public ScottPlot.Plottable.VLine mVLine;   /// 垂直线横坐标
      public double mX;
      public List<double> mY;            /// 垂直线纵坐标

    }

    /// <summary>
    /// One changed point reported by scatterPlotDraggable: its X, its Y in the original channel,
    /// and its Y in the draggable copy.
    /// </summary>
    public struct TScatterPlotDraggableData {
      public double mDragPointX;
      public double mDragPointYBefore;
      public double mDragPointYAfter;
    }
  }
}
