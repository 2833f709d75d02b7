/*
 * Builds shape overlays out of child controls placed on a PictureBox. ArcControl is a control
 * clipped through its Region to a GraphicsPath of two curved bands, and ResizableArc owns one and
 * rebuilds it whenever its size or location changes. ResizableRectangle draws a box from four
 * LineControl strips plus two labels and relays them all when Location or Size changes. Setters
 * that only store a value, such as a width, reach the screen at the next relayout or repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyvoZo
{
    /// <summary>
    /// Its properties only store values; the path, Region and bounds follow them only when
    /// UpdateSizeAndLoc runs. An object initializer runs after the constructor, so values set there
    /// stay out of the path until that call.
    /// </summary>
    public class ArcControl : Control
    {
        Color color;
        float lineWidth;
        float startAngle;
        float sweepAngle;
        Size arcSize;
        Point arcLocation;
        Size lastArcSize;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x02000000;//酷，在构造函数中设置不起作用！
                return cp;
            }
        }

        public float StartAngle
        {
            get { return startAngle; }
            set { startAngle = value; }
        }
        public float SweepAngle
        {
            get { return sweepAngle; }
            set { sweepAngle = value; }
        }
        /// <summary>
        /// Also sets BackColor, which is what fills the region-clipped area, so the visible band
        /// takes this colour.
        /// </summary>
        public Color ArcColor
        {
            get { return color; }
            set
            {
                color = value;
                BackColor = value;
            }
        }

        public Size ArcSize
        {
            get { return arcSize; }
            set
            {
                lastArcSize = arcSize;
                arcSize = value;
            }
        }
        public Point ArcLocation
        {
            get { return arcLocation; }
            set
            {
                arcLocation = value;
            }
        }

        public float LineWidth
        {
            get { return lineWidth; }
            set
            {
                lineWidth = value;
            }
        }

        /// <summary>
        /// Outline shared by the constructor, OnPaint and UpdateSizeAndLoc; it is rebuilt in place
        /// with Reset rather than replaced.
        /// </summary>
        System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
        public ArcControl()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            ArcColor = Color.Red;
            BackColor = Color.Red;
            LineWidth = 3;
            StartAngle = 270;
            SweepAngle = 180;
            ArcSize = new Size(100, 100);
            lastArcSize = ArcSize;

            // Each side is at least 2 * LineWidth + 1 so the inset inner arc keeps a positive
            // size: with LineWidth 3, a 4-wide ArcSize becomes 7, leaving an inner width of 1.
            RectangleF rectS = new RectangleF(
                0,
                0,
                Math.Max(arcSize.Width, 2 * LineWidth + 1),
                Math.Max(arcSize.Height, 2 * LineWidth + 1));
            // GDI+ measures angles clockwise from the positive x axis, so start 270 with sweep 180
            // runs from the top through the right side to the bottom. The inner arc, inset by
            // LineWidth, is traced back the other way, and the short lines at top and bottom
            // centre join the two into a band LineWidth thick.
            path.AddArc(0, 0,
            rectS.Width, rectS.Height, StartAngle, SweepAngle);
            path.AddLine(rectS.Width / 2, 0, rectS.Width / 2, LineWidth);
            path.AddArc(LineWidth,
            LineWidth,
            rectS.Width - 2 * LineWidth,
            rectS.Height - LineWidth * 2,
            StartAngle + 180,
            -SweepAngle
            );
            path.AddLine(rectS.Width / 2, rectS.Height, rectS.Width / 2, rectS.Height - LineWidth);
            path.CloseFigure();

            // Same figure with both start angles shifted by 180 degrees, so it covers the opposite
            // half; with the default angles the two go all the way round.
            using (var path2 = new System.Drawing.Drawing2D.GraphicsPath())
            {
                RectangleF rect = new RectangleF(
                    0,
                    0,
                    Math.Max(arcSize.Width, 2 * LineWidth + 1),
                    Math.Max(arcSize.Height, 2 * LineWidth + 1));
                path2.AddArc(0, 0,
                rect.Width, rect.Height, StartAngle - 180, SweepAngle);
                path2.AddLine(rect.Width / 2, 0, rect.Width / 2, LineWidth);
                path2.AddArc(LineWidth,
                LineWidth,
                rect.Width - 2 * LineWidth,
                rect.Height - LineWidth * 2,
                StartAngle,
                -SweepAngle
                );
                path2.AddLine(rect.Width / 2, rect.Height, rect.Width / 2, rect.Height - LineWidth);
                path2.CloseFigure();
                path.AddPath(path2, true);
            }
            //设置控件显示形状
            this.Region = new Region(path);
        }
        /// <summary>
        /// Paints into an off-screen buffer sized to the clip rectangle, then copies it to the
        /// screen in one step. The 1-pixel outline uses ArcColor, which matches the background
        /// unless BackColor was set separately.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var subBuffer = BufferedGraphicsManager.Current.Allocate(e.Graphics, e.ClipRectangle))
            {
                Graphics g = subBuffer.Graphics;
                g.Clear(BackColor);

                using (var pen = new Pen(ArcColor, 1))
                {
                    g.DrawPath(pen, path);
                }
                subBuffer.Render(e.Graphics);
            }
        }
        /// <summary>
        /// Call after changing size, location, angles or LineWidth: it resets and rebuilds both
        /// figures as the constructor does, swaps in a new Region, then moves and resizes the
        /// control to ArcLocation and ArcSize and requests a repaint.
        /// </summary>
        public void UpdateSizeAndLoc()
        {
            RectangleF rectS = new RectangleF(
                0,
                0,
                Math.Max(arcSize.Width, 2 * LineWidth + 1),
                Math.Max(arcSize.Height, 2 * LineWidth + 1));

            path.Reset();
            path.AddArc(0, 0,
            rectS.Width, rectS.Height, StartAngle, SweepAngle);
            path.AddLine(rectS.Width / 2, 0, rectS.Width / 2, LineWidth);
            path.AddArc(LineWidth,
            LineWidth,
            rectS.Width - 2 * LineWidth,
            rectS.Height - LineWidth * 2,
            StartAngle + 180,
            -SweepAngle
            );
            path.AddLine(rectS.Width / 2, rectS.Height, rectS.Width / 2, rectS.Height - LineWidth);
            path.CloseFigure();

            using (var path2 = new System.Drawing.Drawing2D.GraphicsPath())
            {
                RectangleF rect = new RectangleF(
                    0,
                    0,
                    Math.Max(arcSize.Width, 2 * LineWidth + 1),
                    Math.Max(arcSize.Height, 2 * LineWidth + 1));

                path2.AddArc(0, 0,
                rect.Width, rect.Height, StartAngle - 180, SweepAngle);
                path2.AddLine(rect.Width / 2, 0, rect.Width / 2, LineWidth);
                path2.AddArc(LineWidth,
                LineWidth,
                rect.Width - 2 * LineWidth,
                rect.Height - LineWidth * 2,
                StartAngle,
                -SweepAngle
                );
                path2.AddLine(rect.Width / 2, rect.Height, rect.Width / 2, rect.Height - LineWidth);
                path2.CloseFigure();
                path.AddPath(path2, true);
            }
            //设置控件显示形状
            this.Region = new Region(path);

            SetBounds(ArcLocation.X,
              ArcLocation.Y,
              ArcSize.Width,
              ArcSize.Height);

            Invalidate();
        }
    }

    /// <summary>
    /// Wraps one ArcControl on the given PictureBox; Size and Location changes call
    /// UpdateSizeAndLoc, while ArcColor, LineWidth and LineVisible forward to the control without a
    /// rebuild.
    /// </summary>
    public class ResizableArc
    {
        /// <summary>
        /// These values are stored after the constructor has built the path from its defaults, so
        /// the arc keeps the default shape until a Size or Location assignment passes its equality
        /// check.
        /// </summary>
        private ArcControl Arc = new ArcControl
        {
            ArcColor = Color.Black,
            LineWidth = 3,
            StartAngle = 90,
            SweepAngle = 180,
            ArcSize = new Size(200, 200),
            ArcLocation = new Point(100, 100)
        };

        /// <summary>
        /// parent must not be null; the arc becomes one of its child controls at once.
        /// </summary>
        public ResizableArc(PictureBox parent)
        {
            parent.Controls.Add(Arc);
        }

        private void UpdateLinePositions()
        {
            Arc.UpdateSizeAndLoc();
        }

        public Color ArcColor
        {
            get { return Arc.ArcColor; }
            set
            {
                Arc.ArcColor = value;
            }
        }
        public Size Size
        {
            get { return Arc.ArcSize; }
            set
            {
                // Skips only when both the stored ArcSize and the control's actual Size already
                // match; before the first rebuild the control's Size has not been taken from
                // ArcSize, so assigning the current ArcSize can still trigger a rebuild.
                if (Arc.ArcSize.Equals(value) && Arc.Size.Equals(value))
                    return;

                Arc.ArcSize = value;

                UpdateLinePositions();
            }
        }
        public Point Location
        {
            get { return Arc.ArcLocation; }
            set
            {
                // Only the stored location is compared, so assigning the initial (100, 100) does
                // not rebuild.
                if (Arc.ArcLocation.Equals(value))
                    return;
                Arc.ArcLocation = value;

                UpdateLinePositions();
            }
        }


        public float LineWidth
        {
            get { return Arc.LineWidth; }
            set
            {
                // Stored only; the band thickness in the path changes at the next Size or Location
                // update.
                Arc.LineWidth = value;
            }
        }
        public bool LineVisible
        {
            get { return Arc.Visible; }
            set
            {
                Arc.Visible = value;
            }
        }

        public void bringToFront()
        {
            Arc.BringToFront();
        }
    }

    /// <summary>
    /// Draws a box as four LineControl strips along the inside of its edges, with labelName just
    /// below the box and LabelDefinition inside its top-left corner, all children of the given
    /// PictureBox.
    /// </summary>
    public class ResizableRectangle
    { private PictureBox parentForm;
        public System.Windows.Forms.Label labelName;

        public System.Windows.Forms.Label LabelDefinition;

        private Point location;
        private Size size;

        /// <summary>
        /// Raises only the four lines; the two labels keep their place in the z-order.
        /// </summary>
        public void bringToFront()
        {
            topLine.BringToFront();
            bottomLine.BringToFront();
            leftLine.BringToFront();
            rightLine.BringToFront();
        }

        /// <summary>
        /// The getter reports topLine only; the setter applies to all four lines and both labels.
        /// </summary>
        public bool LineVisible
        {
            get { return topLine.Visible; }
            set {
                topLine.Visible = value;
                bottomLine.Visible = value;
                leftLine.Visible = value;
                rightLine.Visible = value;
                labelName.Visible = value;
                LabelDefinition.Visible = value;
            }
        }
        public Color LineColor
        {
            get { return topLine.LineColor; }
            set
            {
                topLine.LineColor = value;
                bottomLine.LineColor = value;
                leftLine.LineColor = value;
                rightLine.LineColor = value;
                labelName.ForeColor= value;
                LabelDefinition.ForeColor= value;
            }
        }
        /// <summary>
        /// The getter reads topLine only. The setter does not move the strips, so a new thickness
        /// is laid out at the next Location or Size change.
        /// </summary>
        public int LineWidth
        {
            get { return topLine.LineWidth; }
            set
            {
                topLine.LineWidth = value;
                bottomLine.LineWidth = value;
                leftLine.LineWidth = value;
                rightLine.LineWidth = value;
                labelName.Width = value;
                LabelDefinition.Width = value;
            }
        }
        public Point Location
        {
            get { return location; }
            set
            {
                if (location.Equals(value))
                    return;
                location = value;

                UpdateLinePositions();
            }
        }
       

        public Size Size
        {
            get { return size; }
            set
            {
                if (size.Equals(value))
                    return;

                size = value;

                UpdateLinePositions();
            }
        }

        /// <summary>
        /// InitializeLines replaces these instances in the constructor before any of them is added
        /// to the parent.
        /// </summary>
        private LineControl topLine = new LineControl();
        private LineControl bottomLine = new LineControl();
        private LineControl leftLine = new LineControl();
        private LineControl rightLine = new LineControl();

        /// <summary>
        /// parent must not be null, since every line and label joins its Controls at once. Location
        /// starts at (0, 0), so assigning (0, 0) first returns early and leaves nothing laid out.
        /// </summary>
        public ResizableRectangle(PictureBox parent, string labelNameString, string labelDefinitionString)
        {
            parentForm = parent;
            InitializeLines(labelNameString, labelDefinitionString);
        }

        /// <summary>
        /// Children are added as top, bottom, left, right, then the two labels; each line starts
        /// black and 3 wide, and each label starts red on a transparent background.
        /// </summary>
        private void InitializeLines(string labelNameString, string labelDefinitionString)
        {
            topLine = new LineControl
            {
                Orientation = LineControl.LineOrientation.Horizontal,
                LineColor = Color.Black,
                LineWidth = 3
            };
            parentForm.Controls.Add(topLine);

            bottomLine = new LineControl
            {
                Orientation = LineControl.LineOrientation.Horizontal,
                LineColor = Color.Black,
                LineWidth = 3
            };
            parentForm.Controls.Add(bottomLine);

            leftLine = new LineControl
            {
                Orientation = LineControl.LineOrientation.Vertical,
                LineColor = Color.Black,
                LineWidth = 3
            };
            parentForm.Controls.Add(leftLine);

            rightLine = new LineControl
            {
                Orientation = LineControl.LineOrientation.Vertical,
                LineColor = Color.Black,
                LineWidth = 3
            };
            parentForm.Controls.Add(rightLine);

           labelName = new Label
           {
                Text = labelNameString,
                AutoSize = true,
               
                BackColor = Color.Transparent,
                ForeColor = Color.Red
            };
              parentForm.Controls.Add(labelName);

            LabelDefinition = new Label
            {
                Text = labelDefinitionString,
                AutoSize = true,

                BackColor = Color.Transparent,
                ForeColor = Color.Red
            };
            parentForm.Controls.Add(LabelDefinition);
        }

        /// <summary>
        /// Each strip lies inside the box with thickness LineWidth. With location (10, 20), size
        /// (100, 50) and width 3: top (10, 20, 100, 3), bottom (10, 67, 100, 3), left (10, 20, 3,
        /// 50), right (107, 20, 3, 50); labelName goes to (13, 73) and LabelDefinition to (13, 23).
        /// </summary>
        private void UpdateLinePositions()
        {
            topLine.SetBounds(location.X, location.Y, size.Width, LineWidth);
            bottomLine.SetBounds(location.X, location.Y + size.Height - LineWidth, size.Width, LineWidth);
            leftLine.SetBounds(location.X, location.Y, LineWidth, size.Height);
            rightLine.SetBounds(location.X + size.Width - LineWidth, location.Y, LineWidth, size.Height);

            labelName.Location= new Point(location.X+ LineWidth, location.Y + size.Height+ LineWidth);
            LabelDefinition.Location = new Point(location.X + LineWidth, location.Y + LineWidth);
        }
    }
}
