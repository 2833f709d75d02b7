/*
 * Hosts a CameraView of 400x400 on a shown form with a 1000x500 image of one solid colour, then
 * drives it the way a user would. Mouse input goes to the protected On* handlers of the pBDrawROI
 * overlay box, private state is read by reflection, and pixels are checked on a DrawToBitmap shot
 * of pBShowImage. The tests cover an irregular ROI, resizing the detection region, the save and
 * context menus, and drawing overlay lists. xUnit builds a new instance for each test, so every
 * test starts from a freshly shown view.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CyvoZo;
using Xunit;

// A 1000x500 image in a 400x400 view: shown as 400x200 with offsetY 100 and scale 2.5,
// so image (x,y) is scene (x/2.5, 100+y/2.5).
public class CameraViewJobTests : IDisposable
{
    /// <summary>
    /// Instance flags for both visibilities, so Field can reach private fields and Mouse can reach
    /// the protected Control.On* methods.
    /// </summary>
    private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
    private static readonly Color ImageColor = Color.FromArgb(200, 30, 30);
    private readonly Form mForm = new Form { ClientSize = new Size(400, 400) };
    private readonly Bitmap mImage = new Bitmap(1000, 500);
    private readonly CameraView mView = new CameraView(400, 400) { CameraIdx = 2 };
    /// <summary>
    /// A fresh folder name for each instance; only the save test creates it, and Dispose deletes it
    /// when it exists.
    /// </summary>
    private readonly string mDir = Path.Combine(Path.GetTempPath(), "camjobs" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// The form must be shown so the view has handles. ShowImage, then ImgInvalidate, then a 200 ms
    /// pump let the view lay out and paint before any test sends mouse events or reads pixels.
    /// </summary>
    public CameraViewJobTests()
    {
        using (var g = Graphics.FromImage(mImage)) g.Clear(ImageColor);
        mForm.Controls.Add(mView);
        mForm.Show();
        mView.ShowImage(mImage);
        mView.ImgInvalidate();
        Pump(200);
    }

    public void Dispose()
    {
        mForm.Dispose();
        mImage.Dispose();
        if (Directory.Exists(mDir)) Directory.Delete(mDir, true);
    }

    /// <summary>
    /// Busy-loops Application.DoEvents so that queued paints, timer ticks and menu displays run on
    /// the test thread.
    /// </summary>
    private static void Pump(int ms)
    {
        for (var sw = Stopwatch.StartNew(); sw.ElapsedMilliseconds < ms;) Application.DoEvents();
    }

    /// <summary>
    /// GetField gives null for a wrong name, so a misspelt field fails here with a
    /// NullReferenceException.
    /// </summary>
    private T Field<T>(string name) => (T)typeof(CameraView).GetField(name, Any).GetValue(mView);

    /// <summary>
    /// Calls On&lt;what&gt; on the overlay box directly, so no real cursor is needed; x and y are
    /// view pixels, not image pixels.
    /// </summary>
    private void Mouse(string what, MouseButtons b, int x, int y)
    {
        var top = Field<PictureBox>("pBDrawROI");
        typeof(Control).GetMethod("On" + what, Any, null, new[] { typeof(MouseEventArgs) }, null)
            .Invoke(top, new object[] { new MouseEventArgs(b, 1, x, y, 0) });
    }

    /// <summary>
    /// A right click sends only MouseDown.
    /// </summary>
    private void Click(int x, int y, MouseButtons b = MouseButtons.Left)
    {
        Mouse("MouseDown", b, x, y);
        if (b == MouseButtons.Left) Mouse("MouseUp", b, x, y);
    }

    /// <summary>
    /// A single MouseMove, so the view sees the cursor jump straight to the end point.
    /// </summary>
    private void Drag(Point from, Point to)
    {
        Mouse("MouseDown", MouseButtons.Left, from.X, from.Y);
        Mouse("MouseMove", MouseButtons.Left, to.X, to.Y);
        Mouse("MouseUp", MouseButtons.Left, to.X, to.Y);
    }

    /// <summary>
    /// The caller owns and disposes the returned shot.
    /// </summary>
    private Bitmap Render()
    {
        var box = Field<PictureBox>("pBShowImage");
        var shot = new Bitmap(box.Width, box.Height);
        box.DrawToBitmap(shot, new Rectangle(0, 0, box.Width, box.Height));
        return shot;
    }

    [Fact]
    public void IrregularRoiTakesOnePointOnEachEdgeAndReportsItsRectangleOnRightClick()
    {
        var got = new List<Rectangle>();
        mView.SetModelSlotFunc((cam, r) => got.Add(r));
        mView.OpenIrregularROI(true);
        mView.GetRectROI();
        // The drag only outlines the bounding box: no callback fires yet, and the view waits for
        // one point on each edge.
        Drag(new Point(40, 120), new Point(240, 220));
        Assert.Empty(got);
        Assert.Equal(CameraView.TFuncStatusCommand.cmd_ModifyIrregularROI, mView.CurStatusCommand);
        // Each click lies one pixel inside an edge: top (90,121) is (90-40)/200 = 0.25 along; left
        // (41,170) is (170-120)/100 = 0.5; bottom (190,219) is 0.75; right (239,145) is 0.25.
        Click(90, 121);
        Click(41, 170);
        Click(190, 219);
        Click(239, 145);
        Assert.Equal(4, Field<List<TLine>>("drawIrregularROILinesList").Count);
        double[] points = null;
        mView.GetIrregularROIPoints(ref points);
        Assert.Equal(new[] { 0.25, 0.5, 0.75, 0.25 }, points);
        Click(100, 150, MouseButtons.Right);
        // Scene box (40,120,200,100) in image pixels: x 40*2.5 = 100, y (120-100)*2.5 = 50, size
        // 500x250.
        Assert.Equal(new[] { new Rectangle(100, 50, 500, 250) }, got);
        Assert.Equal(CameraView.TFuncStatusCommand.cmd_None, mView.CurStatusCommand);
    }

    // Grabbing a handle takes two moves: the cursor kind is picked from the previous mouse position.
    private void DragHandle(Point handle, Point to)
    {
        Mouse("MouseMove", MouseButtons.None, handle.X, handle.Y);
        Mouse("MouseMove", MouseButtons.None, handle.X, handle.Y);
        Drag(handle, to);
    }

    [Fact]
    public void DetectionRegionIsResizedByItsCornerAndEdgeHandles()
    {
        var got = new List<Rectangle>();
        mView.SetDetRegionSlotFunc(r => got.Add(r));
        mView.OpenDetectRegion(new Rectangle(40, 120, 200, 100));
        mView.ModifyDetectRegion();
        // Bottom-right corner to scene (280,240) gives image x 700 and y (240-100)*2.5 = 350, so
        // the region becomes 100,50 with size 600x300.
        DragHandle(new Point(240, 220), new Point(280, 240));
        Assert.Equal(new Rectangle(100, 50, 600, 300), mView.DetectRegionOnPic);
        mView.ModifyDetectRegion();
        // The left-edge handle moves only x: scene 80 becomes image 200, so the width shrinks to
        // 700-200 = 500.
        DragHandle(new Point(40, 180), new Point(80, 180));
        Assert.Equal(new Rectangle(200, 50, 500, 300), mView.DetectRegionOnPic);
        // The slot fires once for each finished drag, with the image-pixel rectangle.
        Assert.Equal(new[] { new Rectangle(100, 50, 600, 300), new Rectangle(200, 50, 500, 300) }, got);
    }

    // Drives Mono's managed save dialog: the file-name box is its editable plain ComboBox.
    private static void AnswerSaveDialog(Form owner, string path)
    {
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            // The modal dialog blocks PerformClick, so this timer polls every 200 ms until a form
            // other than the owner opens.
            var dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != owner);
            if (dlg == null) return;
            timer.Dispose();
            // The exact-type check skips classes derived from ComboBox.
            dlg.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            dlg.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
        };
        timer.Start();
    }

    [Fact]
    public void SaveImageMenuItemSavesTheShownPicture()
    {
        Directory.CreateDirectory(mDir);
        string path = Path.Combine(mDir, "shown.png");
        AnswerSaveDialog(mForm, path);
        Field<ToolStripMenuItem>("saveImageToolStripMenuItem").PerformClick();
        using (var saved = new Bitmap(path))
        {
            // Full image size, not the 400x400 view, so the saved file is the picture itself.
            Assert.Equal(mImage.Size, saved.Size);
            Assert.Equal(ImageColor.ToArgb(), saved.GetPixel(500, 250).ToArgb());
        }
    }

    [Fact]
    public void RightClickShowsTheCustomMenuInsteadOfTheBuiltInOne()
    {
        using (var menu = new ContextMenuStrip())
        {
            menu.Items.Add("Mine");
            mView.SetMenuStrip(menu);
            Click(200, 200, MouseButtons.Right);
            Pump(100);
            Assert.True(menu.Visible);
            // The built-in menu is the strip that owns the save item.
            Assert.False(Field<ToolStripMenuItem>("saveImageToolStripMenuItem").Owner.Visible);
            menu.Close();
        }
    }

    [Fact]
    public void TextAndResultListsAreDrawnUntilAHandlerReplacesThem()
    {
        var filled = new TDetectRes();
        // Image centre (500,250) maps to scene (200,200), so that pixel must be blue; the line at
        // image y 450 maps to scene 100+450/2.5 = 280.
        filled.setCirclePara(500, 250, 50, null, new SolidBrush(Color.Blue));
        var line = new TDetectRes();
        line.setLinePara(new PointF(0, 450), new PointF(1000, 450), new Pen(Color.Yellow, 3));
        mView.DrawDetResList = new List<TDetectRes> { filled, line };
        mView.DrawTextList = new List<TDrawString> { new TDrawString("WWWW", 1, Brushes.Lime, 30) };
        using (var shot = Render())
        {
            Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(200, 200).ToArgb());
            Assert.Equal(Color.Yellow.ToArgb(), shot.GetPixel(300, 280).ToArgb());
            // Looks for lime in the top 50 rows: the text must appear near the left and not
            // further right.
            bool TextAt(int x0, int x1) => Enumerable.Range(x0, x1 - x0).Any(x => Enumerable.Range(0, 50).Any(y => shot.GetPixel(x, y).ToArgb() == Color.Lime.ToArgb()));
            Assert.True(TextAt(10, 100));
            Assert.False(TextAt(300, 400));
        }
        int texts = 0, results = 0;
        mView.SetDrawTextSlotFunc(e => texts++);
        mView.SetDrawDetectResSlotFunc(e => results++);
        // With both handlers set, only the image colour remains at the circle and line pixels.
        using (var shot = Render())
        {
            Assert.Equal(ImageColor.ToArgb(), shot.GetPixel(200, 200).ToArgb());
            Assert.Equal(ImageColor.ToArgb(), shot.GetPixel(300, 280).ToArgb());
        }
        // Each handler runs once for the single render.
        Assert.Equal(1, texts);
        Assert.Equal(1, results);
    }
}
