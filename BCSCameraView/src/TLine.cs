/*
 * Carries a segment's two endpoints together with an angle and distance.
 */
using System.Drawing;

namespace CyvoZo
{
    public struct TLine
    {
        public PointF startPt;
        public PointF endPt;
        public float angle;
        public float distance;
    }
}
