/*
 * Lists the plot kinds a static scope view can draw.
 */
namespace CyvoZo
{
    /// <summary>
    /// 静态示波器的绘图类型：散点图、信号图、常量信号图、XY信号图
    /// </summary>
    public enum TPlotCategory
    {
        eScatter,
        eSignal,
        eSignalConst,
        eSignalXY
    }
}
