// A camera view for a WinForms program: CameraView shows a picture (the file given as the first
// argument, or one drawn here), overlays text and results, and lets the user draw ROIs and regions.
// Hold Ctrl and drag to measure; drop a picture file on the view to show it.
using System;
using System.Drawing;
using System.Windows.Forms;
using CyvoZo;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        var form = new Form { Text = "CameraView example", ClientSize = new Size(820, 560), KeyPreview = true };
        var view = new CameraView(820, 490) { Dock = DockStyle.Fill, CameraIdx = 0, LanguageType = CameraView.TLanguageType.eEnglish };
        var status = new Label { Dock = DockStyle.Bottom, Height = 22 };
        var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
        void AddButton(string text, Action click)
        {
            var b = new Button { Text = text, AutoSize = true };
            b.Click += (s, e) => click();
            bar.Controls.Add(b);
        }
        form.Controls.Add(view);
        form.Controls.Add(status);
        form.Controls.Add(bar);

        view.SetModelSlotFunc((cam, r) => status.Text = $"camera {cam}: ROI {r} in image pixels");
        view.SetDetRegionSlotFunc(r => status.Text = "detection region " + r);
        view.SetMouseLocateSlotFunc(p => status.Text = "image pixel " + p);
        Bitmap picture = args.Length > 0 ? new Bitmap(args[0]) : DrawPicture();
        view.SetDragDropSlotFunc(path => picture = new Bitmap(path));
        view.DrawTextList.Add(new TDrawString("CAM 0", 1, Brushes.Yellow, 14));
        view.DrawTextList.Add(new TDrawString("mark found", 4, Brushes.Lime, 14));
        var mark = new TDetectRes();
        mark.setCircleCrossPara(640, 360, 0, 0, 60, new Pen(Color.Lime, 2));
        view.DrawDetResList.Add(mark);

        AddButton("Rect ROI", () => view.GetRectROI());
        AddButton("4-point ROI", () => { view.OpenIrregularROI(true); view.GetRectROI(); });
        AddButton("Circle ROI", () => view.GetCircleROI());
        AddButton("Detection region", () => view.GetDetectRegion());
        AddButton("Edit region", () => view.ModifyDetectRegion());
        AddButton("Locate", () => view.OpenMouseLocateMode());
        AddButton("Cross", () => view.OpenCrossLine());
        form.KeyDown += (s, e) => { if (e.Control) view.KeyDownOnView(); };
        form.KeyUp += (s, e) => { if (!e.Control) view.KeyUpOnView(); };

        form.Shown += (s, e) =>
        {
            view.ShowImage(picture);
            view.OpenDetectRegion(view.img2ScenePose(new Rectangle(500, 220, 280, 280)));
            // A camera program shows every new frame; each one repaints the picture and overlays.
            var frames = new Timer { Interval = 100 };
            frames.Tick += (s2, e2) => view.ShowImage(picture);
            frames.Start();
        };
        Application.Run(form);
    }

    static Bitmap DrawPicture()
    {
        var bmp = new Bitmap(1280, 720);
        using (var g = Graphics.FromImage(bmp))
        {
            g.Clear(Color.FromArgb(40, 40, 40));
            for (int x = 0; x < 1280; x += 80) g.DrawLine(Pens.DimGray, x, 0, x, 720);
            for (int y = 0; y < 720; y += 80) g.DrawLine(Pens.DimGray, 0, y, 1280, y);
            g.FillEllipse(Brushes.WhiteSmoke, 600, 320, 80, 80);
            g.FillRectangle(Brushes.SteelBlue, 120, 140, 220, 120);
        }
        return bmp;
    }
}
