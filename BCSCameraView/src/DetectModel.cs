/*
 * Holds the data for drawing overlays and contains no drawing code. TDrawString carries a text
 * with a placement code, a size and a brush. TDetectRes describes one marker whose drawType is set
 * by the setter called last; it selects a cross, circle, circle with cross, line or point list,
 * and so decides which coordinate, size, list and pen fields apply. LanguageString keeps UI
 * messages paired in two languages.
 */
using System.Collections.Generic;
using System.Drawing;

namespace CyvoZo
{
    /// <summary>
    /// Value type: assigning it copies the fields, so the string and brush objects are shared
    /// between copies, not duplicated.
    /// </summary>
    public struct TDrawString
    {
        public string textStr;
        public int pos; //0:正上方, 1:左上角
        public int textSize;
        public Brush textColor;

        /// <summary>
        /// Parameters come in a different order from the fields (brush third, size last); leaving
        /// out aTextSize stores 0.
        /// </summary>
        public TDrawString(string aStr,int aPos,Brush aBrush,int aTextSize=0)
        {
            textStr = aStr;
            pos = aPos;
            textSize = aTextSize;
            textColor = aBrush;
        }

    }

    /// <summary>
    /// Each setter writes drawType and only the fields its shape uses; skipped fields keep earlier
    /// values, so a reused instance can still hold an old radius, angle or list. Since this is a
    /// struct, calling a setter on a copy, such as an element read from a List, leaves the stored
    /// element unchanged.
    /// </summary>
    public struct TDetectRes
    {
        public float x;
        public float y;
        public float r;
        public float angle;
        public int drawSize;//十字的长度
        public int drawType;// 0：十字，1：空心圆
        /// <summary>
        /// Filled only by the line (drawType 3) and point-list (drawType 4) setters.
        /// </summary>
        public List<PointF> pointsList;
        /// <summary>
        /// Outline pen despite its name; every setter fills it, creating a new lime-green pen 3
        /// wide when none is passed.
        /// </summary>
        public Pen textColor;
        /// <summary>
        /// Only setCirclePara writes this, and only when a brush is given.
        /// </summary>
        public SolidBrush brush;

        /// <summary>
        /// drawType 0; r and pointsList keep whatever they held before.
        /// </summary>
        public void setCrossPara(float aX, float aY, float aAngle, int aDrawSize, Pen aBrush = null)
        {
            drawType = 0;
            x = aX;
            y = aY;
            angle = aAngle;
            drawSize = aDrawSize;
            if (aBrush == null)
                textColor = new Pen(Color.LimeGreen, 3);
            else
                textColor = aBrush;
        }

        /// <summary>
        /// drawType 1; passing no aSolid keeps the previous brush, which is null on a fresh
        /// instance.
        /// </summary>
        public void setCirclePara(float aX, float aY, float aR, Pen aBrush = null, SolidBrush aSolid= null)
        {
            drawType = 1;
            x = aX;
            y = aY;
            r = aR;
            if (aBrush == null)
                textColor = new Pen(Color.LimeGreen, 3);
            else
                textColor = aBrush;

            if(aSolid!=null)
                brush = aSolid;
        }

        /// <summary>
        /// drawType 2 combines the circle radius with the cross angle and size.
        /// </summary>
        public void setCircleCrossPara(float aX, float aY, float aR,float aAngle, int aDrawSize,  Pen aBrush = null)
        {
            drawType = 2;
            x = aX;
            y = aY;
            r = aR;
            angle = aAngle;
            drawSize = aDrawSize;
            if (aBrush == null)
                textColor = new Pen(Color.LimeGreen, 3);
            else
                textColor = aBrush;
        }

        /// <summary>
        /// drawType 3; each call builds a new two-item list with the start point at index 0 and the
        /// end point at index 1, leaving x and y untouched.
        /// </summary>
        public void setLinePara(PointF startPt, PointF endPt, Pen aBrush = null)
        {
            drawType = 3;
            pointsList = new List<PointF>();
            pointsList.Add(startPt);
            pointsList.Add(endPt);

            if (aBrush == null)
                textColor = new Pen(Color.LimeGreen, 3);
            else
                textColor = aBrush;
        }

        /// <summary>
        /// drawType 4; the caller's list object itself is stored, so later changes to that list
        /// show up here too.
        /// </summary>
        public void setPointsPara(List<PointF> aPointsList, int aDrawSize, Pen aBrush = null)
        {
            drawType = 4;
            drawSize = aDrawSize;
            pointsList = aPointsList;
            if (aBrush == null)
                textColor = new Pen(Color.LimeGreen, 3);
            else
                textColor = aBrush;
        }
    }
    /// <summary>
    /// Each entry is a two-item array with the Chinese text at index 0 and the English text at
    /// index 1, so the same index selects one language across all entries.
    /// </summary>
    static class LanguageString
    {
        public static string[] detectionAreaStr = new string[] { "检测区域", "Detection Area" };
        public static string[] evaluationAreaStr = new string[] { "评价区域", "Evaluation Area" };
        public static string[] getRectROIStr = new string[] { "开始截取矩形ROI", "Start intercepting ROI" };
        public static string[] modifyIrregularROIStr = new string[] { "开始设置不规则ROI：鼠标左键在矩形上点击四个点，右键完成!", "Start intercepting irregular ROI: left mouse click four dots on the rectangle, right click done!" };
        public static string[] getCircleROIStr = new string[] { "开始截取圆形ROI", "Start intercepting circle ROI" };
        public static string[] modifyCircleROIStr = new string[] { "开始调整圆形ROI：鼠标左键圆内可平移，左键圆上可缩放，右键完成!", "Start adjusting circle ROI: left mouse can move and scale the circle, right click done!" };
        public static string[] closeCircleROIStr = new string[] { "圆形ROI截取完成", "Intercepting circle ROI done" };
        public static string[] closeIrregularROIStr = new string[] { "不规则ROI截取完成", "Intercepting irregular ROI done" };
        public static string[] closeGetROIStr = new string[] { "关闭ROI截取", "Intercepting ROI done" };
        public static string[] getEvaluateRegionStr = new string[] { "开始截取图像评价区域", "Start intercepting image evaluation area" };
        public static string[] openEvaluateRegionStr = new string[] { "打开图像评价区域", "Enable image evaluation area" };
        public static string[] definitionStr = new string[] { "清晰度", "Definition" };
        public static string[] closeEvaluateRegionStr = new string[] { "关闭图像评价区域", "Disable image evaluation area" };
        public static string[] getDetectRegionStr = new string[] { "开始截取检测区域", "Start intercepting detection area" };
        public static string[] openDetectRegionStr = new string[] { "打开检测区域", "Enable detection area" };
        public static string[] closeDetectRegionStr = new string[] { "关闭检测区域", "Disable detection area" };
        public static string[] modifyDetectRegionStr = new string[] { "开始调整检测区域", "Start adjusting detection area" };
        public static string[] closeModifyDetectRegionStr = new string[] { "关闭调整检测区域", "Disable adjusting detection area" };
        public static string[] modifyDetectRegionDoneStr = new string[] { "调整检测区域结束", "Adjusting detection area done" };
        public static string[] openMouseLocateModeStr = new string[] { "开启鼠标定位模式", "Enable mouse positioning mode" };
        public static string[] closeMouseLocateModeStr = new string[] { "关闭鼠标定位模式", "Disable mouse positioning mode" };
        public static string[] pixelStr = new string[] { "像素", "Pixel" };
        public static string[] angleStr = new string[] { "度", "Degree" };
        public static string[] saveImageStr = new string[] { "保存图片", "Save Image" };
        //drag drop;
        public static string[] dragDropNoImageStr = new string[] { "拖拽图片不存在", "Drag-and-drop image does not exist" };
        public static string[] dragDropUnbindStr = new string[] { "拖拽事件未委托", "The drag event is not bound" };
    }
}
