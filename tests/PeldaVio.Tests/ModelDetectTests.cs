/*
 * Runs template matching and blob detection end to end on a simulated camera 0, which reads its
 * picture from a temporary folder set through APPaddOrSetParamString. Each test writes test1.bmp
 * there, opens or reconnects the camera, then adds templates through TModelSystem or runs tasks on
 * TDetectSystem. Tasks finish asynchronously and fire signals connected in the constructor to
 * static handlers, which set the AutoResetEvents the tests wait on and record updates in Updates.
 * Dispose releases the camera device and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using PeldaVio;
using Xunit;

public class ModelDetectTests : IDisposable
{
    /// <summary>
    /// A fresh folder per test instance keeps each test's pictures and model database apart from
    /// the others.
    /// </summary>
    readonly string mDir = Path.Combine(Path.GetTempPath(), "peldavio-" + Guid.NewGuid().ToString("N"));
    readonly TVisionSystem mVision = new TVisionSystem();
    readonly TModelSystem mModels = new TModelSystem();
    readonly TDetectSystem mDetect = new TDetectSystem();
    static readonly TDelegateSignalBinding Binding = new TDelegateSignalBinding();
    /// <summary>
    /// These events are auto-resetting, so each WaitOne consumes one Set.
    /// </summary>
    static readonly AutoResetEvent DetectDone = new AutoResetEvent(false), TargetDone = new AutoResetEvent(false);
    static readonly List<string> Updates = new List<string>();
    static readonly signal_detetctTaskDone OnDetectDone = () => DetectDone.Set();
    static readonly signal_targetDetetctTaskDone OnTargetDone = () => TargetDone.Set();
    /// <summary>
    /// Records the camera index and the position rounded to whole pixels, for example "0 231 157";
    /// every access to the list takes its lock.
    /// </summary>
    static readonly signal_updateDetectResAndTime OnUpdate = (cam, time, x, y) => { lock (Updates) Updates.Add(cam + " " + Math.Round(x) + " " + Math.Round(y)); };

    public ModelDetectTests()
    {
        Directory.CreateDirectory(mDir);
        // Points the simulated camera at this test's folder before any camera is opened.
        BCClrLib.bcclr2cs.csUse.APPaddOrSetParamString("SimulateCameraPictureDir", mDir);
        // The model database lives under this path and is initialised here for each test.
        mModels.setGAppCommonPath(mDir + "\\");
        mModels.initModelDataBase();
        Binding.connectDetetctTaskDone(OnDetectDone);
        Binding.connectTargetDetetctTaskDone(OnTargetDone);
        Binding.connectUpdateDetectResAndTime(OnUpdate);
    }

    public void Dispose()
    {
        mVision.destroyCamDevice();
        Directory.Delete(mDir, true);
    }

    /// <summary>Camera 0 shows a grey picture with some rectangles and, when given, a mark centred there.</summary>
    void ShowPicture(Point? aMark)
    {
        using (Bitmap pic = new Bitmap(320, 240, PixelFormat.Format24bppRgb))
        {
            using (Graphics g = Graphics.FromImage(pic))
            {
                g.Clear(Color.FromArgb(170, 170, 170));
                // Seed 1 makes the twenty clutter rectangles identical on every call, so only the
                // mark differs between pictures.
                Random rnd = new Random(1);
                for (int i = 0; i < 20; i++)
                    using (Brush b = new SolidBrush(Color.FromArgb(rnd.Next(120, 230), rnd.Next(120, 230), rnd.Next(120, 230))))
                        g.FillRectangle(b, rnd.Next(320), rnd.Next(240), rnd.Next(5, 30), rnd.Next(5, 30));
                if (aMark is Point m)
                {
                    // The mark is a black disc of radius 12 with a white 4x18 bar through its
                    // centre.
                    g.FillEllipse(Brushes.Black, m.X - 12, m.Y - 12, 24, 24);
                    g.FillRectangle(Brushes.White, m.X - 2, m.Y - 9, 4, 18);
                }
            }
            pic.Save(Path.Combine(mDir, "test1.bmp"), ImageFormat.Bmp);
        }
        // An already open camera is reconnected; otherwise camera 0 is initialised and opened.
        if (mVision.getCameraStatus(0)) mVision.reConnectCamra(0);
        else
        {
            mVision.intCamDevice(0, 1, false, 0, false);
            mVision.openCamera(0);
        }
    }

    TModelCSharp AddMark(Point aAt)
    {
        ShowPicture(aAt);
        TModelCSharp seed = new TModelCSharp();
        seed.init();
        seed.mName = "mark" + aAt.X;
        // The template is the 32x32 square centred on the mark, so for (100,80) it starts at
        // (84,64).
        seed.mFPara.modelMatchParas.modelRect = new TModelRectCSharp { x = aAt.X - 16, y = aAt.Y - 16, width = 32, height = 32 };
        // The returned model carries the ID that the database assigned.
        return mModels.AddModelToDataBase(0, seed, false);
    }

    TDetectResCSharp DetectOnCamera0(int aModelId)
    {
        mDetect.doDetectTask(new List<TCommandDetecteParaCSharp> { new TCommandDetecteParaCSharp { mModelId = aModelId, mCamerIdx = 0 } });
        // Waits at most 10 seconds for the done signal and expects exactly one result for the
        // single command.
        Assert.True(DetectDone.WaitOne(10000));
        return Assert.Single(mDetect.getLastestDetectRes());
    }

    [Fact]
    public void AddedTemplateIsListedWithIdAndPictureAndSurvivesSaveAndLoad()
    {
        TModelCSharp added = AddMark(new Point(100, 80));
        Assert.True(added.mIsHaveRes);
        TModelCSharp listed = Assert.Single(mModels.getAllModelPara());
        Assert.Equal(added.mID, listed.mID);
        Assert.True(listed.mID > 0);
        Assert.Equal(new Size(32, 32), listed.mImage.Size);
        // Pixel (8,16) of the crop is image point (92,80), 8 pixels left of the disc centre:
        // inside the disc and outside the white bar, so it is black.
        Assert.Equal(Color.Black.ToArgb(), listed.mImage.GetPixel(8, 16).ToArgb());

        mModels.SaveModelDataBase();
        TModelSystem reopened = new TModelSystem();
        reopened.setGAppCommonPath(mDir + "\\");
        reopened.LoadModelDataBase();
        TModelCSharp loaded = Assert.Single(reopened.getAllModelPara());
        Assert.Equal(listed.mID, loaded.mID);
        Assert.Equal("mark100", loaded.mName);
        Assert.Equal(84.0, loaded.mFPara.modelMatchParas.modelRect.x);
        // No score was set on the seed, so 60 is the value the model carries through save and
        // load.
        Assert.Equal(60, loaded.mFPara.detectMinScore);
        for (int y = 0; y < 32; y += 5)
            for (int x = 0; x < 32; x += 5)
                Assert.Equal(listed.mImage.GetPixel(x, y), loaded.mImage.GetPixel(x, y));
        // The template picture is saved under the model folder using the model's name.
        Assert.True(File.Exists(Path.Combine(mDir, "EVVIZA", "PririRa", "model", "modelPicture", "mark100.bmp")));
    }

    [Fact]
    public void DetectTaskFindsTheMarkElsewhereAndFiresDoneSignalsOrReportsNoResult()
    {
        TModelCSharp added = AddMark(new Point(100, 80));
        lock (Updates) Updates.Clear();
        // The mark moves to (231,157), while the template still comes from (100,80).
        ShowPicture(new Point(231, 157));

        TDetectResCSharp res = DetectOnCamera0(added.mID);
        Assert.True(res.mDetectRes.mHaveRes);
        Assert.Equal(added.mID, res.mModelID);
        // The result must lie within one pixel of the new centre, and the update list must hold
        // exactly one entry for it.
        Assert.InRange(res.mDetectRes.mX, 230, 232);
        Assert.InRange(res.mDetectRes.mY, 156, 158);
        Assert.True(res.mDetectRes.mN >= 90);
        // mRotateRectPoints is cast to a list of points, which must hold the four corners of the
        // found rectangle.
        Assert.Equal(4, ((List<PointF>)res.mDetectRes.mRotateRectPoints).Count);
        lock (Updates) Assert.Equal(new[] { "0 231 157" }, Updates);

        // Without a mark, the same template must report no result.
        ShowPicture(null);
        Assert.False(DetectOnCamera0(added.mID).mDetectRes.mHaveRes);
    }

    [Fact]
    public void DeleteRemovesSetModelParaChangesAndCurrentFollowsSetCurrent()
    {
        TModelCSharp first = AddMark(new Point(100, 80));
        TModelCSharp second = AddMark(new Point(200, 150));
        // IDs are listed in the order the templates were added.
        Assert.Equal(new[] { first.mID, second.mID }, mModels.getAllModelPara().ConvertAll(m => m.mID));

        mModels.setCurrentModelPara(first.mID);
        Assert.Equal("mark100", mModels.getCurrentModelPara().mName);
        mModels.setCurrentModelPara(second.mID);
        Assert.Equal("mark200", mModels.getCurrentModelPara().mName);

        TModelCSharp edited = mModels.getModelPara(first.mID);
        edited.mName = "renamed";
        edited.mFPara.detectMinScore = 75;
        // setModelPara writes the edited copy back under the same ID.
        mModels.setModelPara(edited, first.mID);
        Assert.Equal("renamed", mModels.getModelPara(first.mID).mName);
        Assert.Equal(75, mModels.getModelPara(first.mID).mFPara.detectMinScore);

        mModels.DeleteModelToDataBase(first.mID);
        Assert.Equal(new[] { second.mID }, mModels.getAllModelPara().ConvertAll(m => m.mID));
    }

    [Fact]
    public void EditorRunsFillHaveResAndGivePreviewImages()
    {
        ShowPicture(new Point(100, 80));
        TModelCSharp model = new TModelCSharp();
        model.init();
        model.mFPara.modelMatchParas.modelRect = new TModelRectCSharp { x = 84, y = 64, width = 32, height = 32 };
        // Downsampling level 1 halves the 32x32 template to the 16x16 image checked below.
        model.mFPara.modelMatchParas.modelMatchDownSamplingLevel = 1;

        TModelCSharp res = mDetect.doDetectModel(0, 1, model);
        Assert.True(res.mIsHaveRes);
        // The fitted circle's radius is expected to be near the disc's radius of 12.
        Assert.InRange(res.mFPara.fitCircleParameters.detectd_Circle_R, 10, 13);
        Assert.True(mDetect.doDetectModel(0, res).mIsHaveRes);
        foreach (Bitmap b in new[] { mDetect.GetOriImg(), mDetect.GetOriContourImg(), mDetect.GetOriEdgeImg(), mDetect.GetContourImg(), mDetect.GetEdgeImg() })
            Assert.Equal(new Size(320, 240), b.Size);
        // The preview images keep the full 320x240 picture size.
        Assert.Equal(new Size(16, 16), mDetect.GetModelDownImg().Size);

        // A template rectangle starting at x = 400 lies wholly outside the 320-pixel-wide picture,
        // so this run must give no result.
        model.mFPara.modelMatchParas.modelRect.x = 400;
        Assert.False(mDetect.doDetectModel(0, 1, model).mIsHaveRes);
    }

    [Fact]
    public void BlobDetectionGivesThreeBlobsWithOutlinesAndCountsPerCell()
    {
        using (Bitmap pic = new Bitmap(300, 300, PixelFormat.Format24bppRgb))
        {
            using (Graphics g = Graphics.FromImage(pic))
            {
                g.Clear(Color.White);
                g.FillEllipse(Brushes.Black, 50, 50, 20, 20);
                g.FillEllipse(Brushes.Black, 140, 140, 20, 20);
                g.FillRectangle(Brushes.Black, 230, 60, 16, 16);
                // The 3x3 dot is expected to be too small to count, leaving the two discs and the
                // square.
                g.FillRectangle(Brushes.Black, 10, 280, 3, 3);
            }
            pic.Save(Path.Combine(mDir, "test1.bmp"), ImageFormat.Bmp);
        }
        // Camera 0 is opened directly here, because this test never calls ShowPicture.
        mVision.intCamDevice(0, 1, false, 0, false);
        mVision.openCamera(0);
        TTargetDetectCSharp para = mModels.getTargetDetectPara();
        para.mFPara.blobGridType = TGridTypeCSharp.eNinePalace;
        mModels.setTargetDetectPara(para);

        mDetect.doTargetDetectTask(new List<TCommandTargetDetecteParaCSharp> { new TCommandTargetDetecteParaCSharp { mCamerIdx = 0 } });
        Assert.True(TargetDone.WaitOne(10000));
        TBlobParaCSharp blobs = Assert.Single(mDetect.getLastestTargetDetectRes()).mTargetDetectRes;
        Assert.Equal(3, blobs.mBlobPoints.Count);
        // Blob 1 is the square: a 16x16 outline has 4 * 15 = 60 border pixels, including corner
        // (245,75) but not interior point (238,68).
        Point[] square = blobs.mBlobPoints[1][0];
        Assert.Equal(60, square.Length);
        Assert.Contains(new Point(245, 75), square);
        Assert.DoesNotContain(new Point(238, 68), square);
        // The cells are 80 pixels wide starting at 30, so the disc centred at (60,60) falls in
        // cell 0, the square centred at (238,68) in cell 2 and the disc centred at (150,150) in
        // cell 4.
        Assert.Equal(new[] { 1, 0, 1, 0, 1, 0, 0, 0, 0 }, blobs.mCounts);
        Assert.Equal(9, blobs.mCellsPoints.Count);
        // Cell 0's corners are listed from (30,110) round to (110,110).
        Assert.Equal(new[] { new Point(30, 110), new Point(30, 30), new Point(110, 30), new Point(110, 110) }, blobs.mCellsPoints[0]);
    }
}
