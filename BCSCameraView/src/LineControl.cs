/*
 * Control that paints one straight line through its centre, horizontal or vertical, in LineColor
 * at LineWidth; ResizableRectangle lays four of them out as the sides of a box.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CyvoZo
{
    public class LineControl : Control
    {
        public enum LineOrientation { Horizontal, Vertical }

        public LineControl.LineOrientation Orientation { get; set; }
        public Color LineColor { get; set; }
        public int LineWidth { get; set; }
        
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// The paint styles make the control draw itself double-buffered, and ResizeRedraw repaints
        /// it whenever its size changes so the centred line follows.
        /// </summary>
        public LineControl()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            BackColor = SystemColors.Control;
            LineColor = Color.Black;
            LineWidth = 4;
            Orientation = LineOrientation.Horizontal;
        }
        /// <summary>
        /// The property setters do not invalidate, so a new colour, width or orientation shows at
        /// the next repaint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(LineColor, LineWidth))
            {
                if (Orientation == LineOrientation.Horizontal)
                {
                    // Draw horizontal line
                    int lineHeight = Height / 2;
                    // Integer halving rounds down: a strip 3 pixels high draws its line at y = 1,
                    // with the pen width spread around it.
                    e.Graphics.DrawLine(pen, 0, lineHeight, Width, lineHeight);
                }
                else if (Orientation == LineOrientation.Vertical)
                {
                    // Draw vertical line
                    int lineWidth = Width / 2;
                    e.Graphics.DrawLine(pen, lineWidth, 0, lineWidth, Height);
                }
            }
        }
    }
}
