/*
 * Drives a CameraView inside a real form through its public mode switches and, by reflection,
 * through its private picture boxes and protected mouse and drop handlers, then checks the
 * coordinates, slot callbacks and pixels it produces. WithView builds the same 400x400 form and
 * 1000x500 single-colour bitmap for each test, shows the image and pumps messages before the body
 * runs. Drag feeds a press, one move and a release to the overlay box pBDrawROI, while Render
 * captures the lower box pBShowImage, so input and drawn output go through different controls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CyvoZo;
using Xunit;

// A 1000x500 image in a 400x400 view: shown as 400x200 with offsetY 100 and scale 2.5,
// so image (100,50) is scene (40,120).
public class CameraViewTests
{
    /// <summary>
    /// Includes NonPublic so Field can read private controls and Raise can call protected On*
    /// handlers.
    /// </summary>
    private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
    private static readonly Color ImageColor = Color.FromArgb(200, 30, 30);

    private static void WithView(Action<CameraView> body)
    {
        // The form is shown and pumped before any test body runs, and the form and bitmap are
        // disposed only after the body returns, so the body may rely on both.
        using (var form = new Form { ClientSize = new Size(400, 400) })
        using (var bmp = new Bitmap(1000, 500))
        {
            using (var g = Graphics.FromImage(bmp)) g.Clear(ImageColor);
            // CameraIdx is set to 3 so the ROI test can check that this index reaches the model
            // slot.
            var view = new CameraView(400, 400) { CameraIdx = 3 };
            form.Controls.Add(view);
            form.Show();
            view.ShowImage(bmp);
            view.ImgInvalidate();
            Pump(200);
            body(view);
        }
    }

    /// <summary>
    /// Spins Application.DoEvents for the given milliseconds so queued layout and paint messages
    /// are handled on this thread.
    /// </summary>
    private static void Pump(int ms)
    {
        var sw = Stopwatch.StartNew();
        while (sw.ElapsedMilliseconds < ms) Application.DoEvents();
    }

    /// <summary>
    /// GetField returns null for an unknown name, so a misspelled field name fails here with a
    /// NullReferenceException.
    /// </summary>
    private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

    /// <summary>
    /// The method is looked up by the exact runtime type of the argument, so a MouseEventArgs
    /// selects the OnMouseX(MouseEventArgs) overload; calling a protected On* method raises the
    /// control's event, so subscribed handlers run as they would for real input.
    /// </summary>
    private static void Raise(Control c, string method, EventArgs e) =>
        typeof(Control).GetMethod(method, Any, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });

    private static MouseEventArgs Mouse(MouseButtons b, int x, int y) => new MouseEventArgs(b, 1, x, y, 0);

    private static void Drag(CameraView view, Point from, Point to)
    {
        // Every event of the drag carries the left button and goes to pBDrawROI.
        var top = Field<PictureBox>(view, "pBDrawROI");
        Raise(top, "OnMouseDown", Mouse(MouseButtons.Left, from.X, from.Y));
        Raise(top, "OnMouseMove", Mouse(MouseButtons.Left, to.X, to.Y));
        Raise(top, "OnMouseUp", Mouse(MouseButtons.Left, to.X, to.Y));
    }

    /// <summary>
    /// DrawToBitmap paints the box as it appears on screen, so the fitted image and the grey bars
    /// can be read back pixel by pixel.
    /// </summary>
    private static Bitmap Render(CameraView view)
    {
        var box = Field<PictureBox>(view, "pBShowImage");
        var shot = new Bitmap(box.Width, box.Height);
        box.DrawToBitmap(shot, new Rectangle(0, 0, box.Width, box.Height));
        return shot;
    }

    [Fact]
    public void BitmapIsShownAspectFittedBetweenGreyBars()
    {
        WithView(view =>
        {
            using (var shot = Render(view))
            {
                // The image band covers scene rows 100 to 299, so rows 95 and 305 fall in the bars
                // and rows 105 and 295 fall inside the picture.
                Assert.Equal(view.BackColor.ToArgb(), shot.GetPixel(200, 95).ToArgb());
                Assert.Equal(ImageColor.ToArgb(), shot.GetPixel(200, 105).ToArgb());
                Assert.Equal(ImageColor.ToArgb(), shot.GetPixel(200, 295).ToArgb());
                Assert.Equal(view.BackColor.ToArgb(), shot.GetPixel(200, 305).ToArgb());
            }
        });
    }

    [Fact]
    public void ImageAndViewCoordinatesConvertBothWays()
    {
        WithView(view =>
        {
            // Worked forward as x = 100 / 2.5 = 40 and y = 50 / 2.5 + 100 = 120, and backward the
            // same way.
            Assert.Equal(new PointF(40, 120), view.img2ScenePose(new PointF(100, 50)));
            Assert.Equal(new PointF(100, 50), view.scene2ImgPose(new PointF(40, 120)));
        });
    }

    [Fact]
    public void RectangleDrawnInRoiModeReachesAddModelSlotInImagePixels()
    {
        WithView(view =>
        {
            int cam = -1; Rectangle got = Rectangle.Empty;
            view.SetModelSlotFunc((c, r) => { cam = c; got = r; });
            // The drag from scene (40,120) to (80,140) spans 40x20 scene pixels; scaled by 2.5
            // from image origin (100,50), that gives a 100x50 rectangle.
            view.GetRectROI();
            Drag(view, new Point(40, 120), new Point(80, 140));
            Assert.Equal(3, cam);
            Assert.Equal(new Rectangle(100, 50, 100, 50), got);
        });
    }

    [Fact]
    public void CircleRoiReportsItsBoundingBox()
    {
        WithView(view =>
        {
            Rectangle got = Rectangle.Empty;
            view.SetModelSlotFunc((c, r) => got = r);
            // The drag puts the circle's centre at scene (200,200), which is image (500,250), with
            // a scene radius of 10, which is 25 in the image, so the box starts at (475,225) with
            // a side of 50. The assertions come after the right-button press, after which the view
            // is expected back at cmd_None.
            view.GetCircleROI();
            Drag(view, new Point(200, 200), new Point(210, 200));
            Raise(Field<PictureBox>(view, "pBDrawROI"), "OnMouseDown", Mouse(MouseButtons.Right, 200, 200));
            Assert.Equal(new Rectangle(475, 225, 50, 50), got);
            Assert.Equal(CameraView.TFuncStatusCommand.cmd_None, view.CurStatusCommand);
        });
    }

    [Fact]
    public void DetectionAndEvaluationRegionsReportRectanglesAndTheLabelShowsTheScore()
    {
        WithView(view =>
        {
            Rectangle det = Rectangle.Empty, eva = Rectangle.Empty;
            view.SetDetRegionSlotFunc(r => det = r);
            view.SetEvaRegionSlotFunc(r => eva = r);
            view.GetDetectRegion();
            Drag(view, new Point(40, 120), new Point(80, 140));
            Assert.Equal(new Rectangle(100, 50, 100, 50), det);
            Assert.Equal(det, view.DetectRegionOnPic);
            view.GetEvaluateRegion();
            // Scene (0,100) maps to image (0,0) and scene (80,140) maps to image (200,100).
            Drag(view, new Point(0, 100), new Point(80, 140));
            Assert.Equal(new Rectangle(0, 0, 200, 100), eva);

            // OpenEvaluateRegion takes scene coordinates: (40,120) sized 40x20 becomes image
            // (100,50) sized 100x50.
            view.OpenEvaluateRegion(new Rectangle(40, 120, 40, 20));
            Assert.Equal(new Rectangle(100, 50, 100, 50), view.EvaluateRegionOnPic);
            view.SetEvaluateRegionScore(87);
            // The label text is expected to be the fixed prefix followed directly by the score.
            Assert.Equal("清晰度87", Field<ResizableRectangle>(view, "evaRegionRectangle").LabelDefinition.Text);
        });
    }

    [Fact]
    public void MouseLocateReportsTheClickedImagePixel()
    {
        WithView(view =>
        {
            PointF loc = PointF.Empty;
            view.SetMouseLocateSlotFunc(p => loc = p);
            view.OpenMouseLocateMode();
            // In locate mode a single left press is enough; scene (40,120) maps to image (100,50).
            Raise(Field<PictureBox>(view, "pBDrawROI"), "OnMouseDown", Mouse(MouseButtons.Left, 40, 120));
            Assert.Equal(new PointF(100, 50), loc);
        });
    }

    [Fact]
    public void MiddleDragPansThePictureAfterAClickThatDrewNothing()
    {
        WithView(view =>
        {
            var top = Field<PictureBox>(view, "pBDrawROI");
            var box = Field<PictureBox>(view, "pBShowImage");
            view.GetRectROI();
            // A zero-size left drag in ROI mode draws nothing, and the pan is checked from that
            // state.
            Drag(view, new Point(100, 100), new Point(100, 100));
            Point was = box.Location, at = view.PointToScreen(new Point(100, 100));
            Cursor.Position = at;
            // Every event carries (100,100) and only Cursor.Position moves by (30,20), so the
            // expected shift of the picture box must come from the cursor's screen position rather
            // than from the event coordinates.
            Raise(top, "OnMouseMove", Mouse(MouseButtons.None, 100, 100));
            Raise(top, "OnMouseDown", Mouse(MouseButtons.Middle, 100, 100));
            Cursor.Position = new Point(at.X + 30, at.Y + 20);
            Raise(top, "OnMouseMove", Mouse(MouseButtons.Middle, 100, 100));
            Raise(top, "OnMouseUp", Mouse(MouseButtons.Middle, 100, 100));
            Assert.Equal(new Point(was.X + 30, was.Y + 20), box.Location);
        });
    }

    [Fact]
    public void CtrlDragStoresMeasuredLineWithLengthAndAngle()
    {
        WithView(view =>
        {
            // KeyDownOnView and KeyUpOnView bracket the drag the way a held key would, turning it
            // into a line measurement.
            view.KeyDownOnView();
            // In image pixels the line runs from (100,125) to (200,50): dx is 100 and dy is -75,
            // so the length is 125 and atan(75/100) is 36.87 degrees.
            Drag(view, new Point(40, 150), new Point(80, 120));
            view.KeyUpOnView();
            var line = Assert.Single(Field<List<TLine>>(view, "drawLinesList"));
            Assert.Equal(125f, line.distance, 2);
            Assert.Equal(36.87f, line.angle, 2);
        });
    }

    [Fact]
    public void CrossLineShows()
    {
        WithView(view =>
        {
            // The cross lines are checked at x = 200 and y = 200, the centre of the 400x400 box;
            // Pump lets the repaint happen before the capture.
            view.OpenCrossLine();
            Pump(50);
            using (var shot = Render(view))
            {
                Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(200, 150).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(100, 200).ToArgb());
            }
        });
    }

    [Fact]
    public void DroppedFilePathReachesDragDropSlot()
    {
        // A real temporary file is dropped, and the finally block deletes it even when the
        // assertion fails.
        string file = Path.GetTempFileName();
        try
        {
            WithView(view =>
            {
                string got = null;
                view.SetDragDropSlotFunc(p => got = p);
                var data = new DataObject(DataFormats.FileDrop, new[] { file });
                // OnDragDrop is protected on Control; invoking it on the view runs the view's drop
                // handling as a real drop would, with FileDrop data holding one path.
                var method = typeof(Control).GetMethod("OnDragDrop", Any);
                method.Invoke(view, new object[] { new DragEventArgs(data, 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link) });
                Assert.Equal(file, got);
            });
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void LanguageSwitchChangesItsTexts()
    {
        WithView(view =>
        {
            // Setting this one property is expected to update both region labels and the menu item
            // text.
            view.LanguageType = CameraView.TLanguageType.eEnglish;
            Assert.Equal("Detection Area", Field<ResizableRectangle>(view, "detRegionRectangle").labelName.Text);
            Assert.Equal("Evaluation Area", Field<ResizableRectangle>(view, "evaRegionRectangle").labelName.Text);
            Assert.Equal("Save Image", Field<ToolStripMenuItem>(view, "saveImageToolStripMenuItem").Text);
        });
    }
}
