// Stand-in for the native vision engine's detection tasks (Module1.cs VisionDetect*/ModelDetect*
// imports): mark detection with the stored templates, blob target detection, the template editor's
// runs with their preview images, and the vision server's `detect` host command.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using Newtonsoft.Json;
using PeldaVio;

internal static partial class Module1
{
    private static readonly object mDetectLock = new object();
    private static List<TDetectResCSharp> mLastDetectRes = new List<TDetectResCSharp>();
    private static List<TTargetDetectResCSharp> mLastTargetRes = new List<TTargetDetectResCSharp>();
    private static Bitmap mModelFrame;
    private static GreyImage mOriContourImg, mOriEdgeImg, mContourImg, mEdgeImg, mModelDownImg;

    /// <summary>
    /// Runs the host's `detect` command (aBody is the whole request body, e.g. "detect 0") with
    /// the engine's current model on the named cameras (all open ones when none is named) and
    /// returns the results as a JSON array.
    /// </summary>
    internal static string HostDetect(string aBody)
    {
        List<int> cams = aBody.Split((char[]) null, StringSplitOptions.RemoveEmptyEntries).Skip(1).Select(int.Parse).ToList();
        if (cams.Count == 0) cams = Enumerable.Range(0, MaxCameras).Where(i => { using (Bitmap b = CurrentFrame(i)) return b != null; }).ToList();
        List<TCommandDetecteParaCSharp> cmds = cams.ConvertAll(i => new TCommandDetecteParaCSharp { mModelId = ModelDataBase.CurrentID, mCamerIdx = i });
        return JsonConvert.SerializeObject(DetectMarks(cmds).Select(r => new
        {
            cam = r.mCameraIdx, modelId = r.mModelID, haveRes = r.mDetectRes.mHaveRes,
            x = r.mDetectRes.mX, y = r.mDetectRes.mY, angle = r.mDetectRes.mAngle, score = r.mDetectRes.mN
        })) + "\n";
    }

    /// <summary>
    /// Finds each command's model (the current model when its id is unknown) on its camera's
    /// current frame, keeps the results as the latest, then fires updateDetectResAndTime per
    /// camera and detetctTaskDone.
    /// </summary>
    internal static List<TDetectResCSharp> DetectMarks(List<TCommandDetecteParaCSharp> aCmds)
    {
        List<TDetectResCSharp> results = new List<TDetectResCSharp>();
        List<long> times = new List<long>();
        foreach (TCommandDetecteParaCSharp cmd in aCmds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            TDetectResCSharp res = new TDetectResCSharp { mModelID = cmd.mModelId, mCameraIdx = cmd.mCamerIdx, mDetectRes = NoLocate() };
            TModelCSharp model;
            if (ModelDataBase.TryGet(cmd.mModelId, out model) || ModelDataBase.TryGet(ModelDataBase.CurrentID, out model))
            {
                res.mModelID = model.mID;
                using (Bitmap frame = CurrentFrame(cmd.mCamerIdx))
                using (model.mImage)
                    if (frame != null)
                    {
                        GreyImage grey = GreyImage.FromBitmap(frame);
                        int level;
                        res.mDetectRes = Locate(grey, GreyImage.FromBitmap(model.mImage), model, DetectRect(cmd.mCamerIdx), out level);
                    }
            }
            results.Add(res);
            times.Add(watch.ElapsedMilliseconds);
        }
        lock (mDetectLock) mLastDetectRes = results;
        for (int i = 0; i < results.Count; i++)
            SignalAt<signal_updateDetectResAndTime>(32)?.Invoke(results[i].mCameraIdx, (int) times[i], results[i].mDetectRes.mX, results[i].mDetectRes.mY);
        SignalAt<signal_detetctTaskDone>(64)?.Invoke();
        return results;
    }

    private static TLocateParaCSharp NoLocate()
    {
        return new TLocateParaCSharp { mRotateRectPoints = new List<PointF>(), mBoundaryPoints = new List<PointF>(), mPICenterPoints = new List<PointF>() };
    }

    /// <summary>
    /// NCC search of aTpl in aImg (inside aRoi unless it is empty). Success needs both the score
    /// (0-100) to reach detectMinScore and the correlation to reach minMatchScore.
    /// </summary>
    private static TLocateParaCSharp Locate(GreyImage aImg, GreyImage aTpl, TModelCSharp aModel, Rectangle aRoi, out int aLevel)
    {
        TLocateParaCSharp loc = NoLocate();
        Rectangle area = new Rectangle(0, 0, aImg.W, aImg.H);
        if (!aRoi.IsEmpty) area.Intersect(aRoi);
        aLevel = 0;
        if (area.Width < aTpl.W || area.Height < aTpl.H) return loc;
        PointF c;
        double ncc = Detection.FindTemplate(area.Size == new Size(aImg.W, aImg.H) ? aImg : aImg.Crop(area), aTpl, aModel.mFPara.modelMatchParas.modelMatchDownSamplingLevel, out c, out aLevel);
        loc.mN = (int) Math.Round(Math.Max(0, ncc) * 100);
        loc.mHaveRes = loc.mN >= aModel.mFPara.detectMinScore && ncc >= aModel.mFPara.modelMatchParas.minMatchScore;
        loc.mX = c.X + area.X;
        loc.mY = c.Y + area.Y;
        float x0 = (float) loc.mX - aTpl.W / 2f, y0 = (float) loc.mY - aTpl.H / 2f;
        loc.mRotateRectPoints = new List<PointF> { new PointF(x0, y0), new PointF(x0 + aTpl.W, y0), new PointF(x0 + aTpl.W, y0 + aTpl.H), new PointF(x0, y0 + aTpl.H) };
        // radius of the largest feature blob under the match (what a circle mark is drawn with)
        GreyImage hit = aImg.Crop(Rectangle.Intersect(new Rectangle((int) x0, (int) y0, aTpl.W, aTpl.H), area));
        List<TBlob> blobs = Detection.Blobs(Detection.Threshold(hit, Detection.Otsu(hit), aModel.mFPara.modelParameters.kFeatureColor), 1);
        if (blobs.Count > 0) loc.mR = Math.Sqrt(blobs.Max(b => b.Area) / Math.PI);
        return loc;
    }

    internal static List<TDetectResCSharp> LastDetectRes()
    {
        lock (mDetectLock) return new List<TDetectResCSharp>(mLastDetectRes);
    }

    /// <summary>
    /// Blob detection on each command's camera with the engine's target settings; keeps the
    /// results as the latest and fires targetDetetctTaskDone.
    /// </summary>
    internal static List<TTargetDetectResCSharp> DetectTargets(List<TCommandTargetDetecteParaCSharp> aCmds)
    {
        TTargetDetectCSharp para = ModelDataBase.TargetDetect;
        TBlobDetectOptionsCSharp opt = para.mFPara.blobDetectOptions;
        List<TTargetDetectResCSharp> results = new List<TTargetDetectResCSharp>();
        foreach (TCommandTargetDetecteParaCSharp cmd in aCmds)
        {
            TBlobParaCSharp blobs = new TBlobParaCSharp { mCounts = new List<int>(), mBlobPoints = new List<List<Point[]>>(), mCellsPoints = new List<Point[]>() };
            using (Bitmap frame = CurrentFrame(cmd.mCamerIdx))
                if (frame != null)
                {
                    GreyImage grey = GreyImage.FromBitmap(frame);
                    List<TBlob> found = Detection.Blobs(Detection.Threshold(grey, opt.binaryThreshold, opt.featureColor), opt.areaThreshold);
                    foreach (TBlob b in found) blobs.mBlobPoints.Add(new List<Point[]> { b.Outline });
                    foreach (PointF[] cell in Detection.Cells(opt, para.mFPara.blobGridType, grey.W, grey.H))
                    {
                        blobs.mCellsPoints.Add(Array.ConvertAll(cell, Point.Round));
                        blobs.mCounts.Add(found.Count(b => Detection.InQuad(cell, b.Centre)));
                    }
                }
            results.Add(new TTargetDetectResCSharp { mTargetDetectRes = blobs, mDetType = cmd.mDetType, mCameraIdx = cmd.mCamerIdx });
        }
        lock (mDetectLock) mLastTargetRes = results;
        SignalAt<signal_targetDetetctTaskDone>(80)?.Invoke();
        return results;
    }

    internal static List<TTargetDetectResCSharp> LastTargetRes()
    {
        lock (mDetectLock) return new List<TTargetDetectResCSharp>(mLastTargetRes);
    }

    /// <summary>
    /// The template editor's runs on camera aCamIdx's current frame. Both make the preview images
    /// (frame, blurred grey, threshold, gradient). The editor run (aFind false) measures the
    /// largest feature blob inside the model rectangle and gives the model the patch there as its
    /// picture when it has none; the find run matches the model's picture (or that patch) and
    /// keeps the down-sampled template.
    /// </summary>
    internal static TModelCSharp ModelRun(int aCamIdx, TModelCSharp aModel, bool aFind)
    {
        aModel.mIsHaveRes = false;
        Bitmap frame = CurrentFrame(aCamIdx);
        if (frame == null) return aModel;
        GreyImage grey = GreyImage.FromBitmap(frame);
        TThresContourParametersCSharp tc = aModel.mFPara.thresContourParameters;
        TCannyEdgeParaCSharp ce = aModel.mFPara.cannyEdgeParameters;
        TModelRectCSharp r = aModel.mFPara.modelMatchParas.modelRect;
        Rectangle rect = Rectangle.Intersect(new Rectangle((int) r.x, (int) r.y, (int) r.width, (int) r.height), new Rectangle(0, 0, grey.W, grey.H));
        GreyImage oriContour = tc.needBlur ? Detection.Blur(grey, tc.blurSize) : grey;
        GreyImage oriEdge = ce.needBlur ? Detection.Blur(grey, ce.blurSize) : grey;
        int thres = tc.needThres && tc.thresMethold == 1 ? tc.thresvalue : Detection.Otsu(rect.Width > 0 && rect.Height > 0 ? oriContour.Crop(rect) : oriContour);
        GreyImage contour = Detection.Threshold(oriContour, thres, aModel.mFPara.modelParameters.kFeatureColor);
        GreyImage edge = Detection.Gradient(oriEdge);
        Bitmap patch = rect.Width < 4 || rect.Height < 4 ? null : frame.Clone(rect, frame.PixelFormat);
        lock (mDetectLock)
        {
            mModelFrame?.Dispose();
            mModelFrame = frame;
            mOriContourImg = oriContour; mOriEdgeImg = oriEdge; mContourImg = contour; mEdgeImg = edge;
        }
        if (patch == null) return aModel;
        if (aFind)
        {
            GreyImage tpl = GreyImage.FromBitmap(aModel.mImage ?? patch);
            int level;
            aModel.mIsHaveRes = Locate(grey, tpl, aModel, Rectangle.Empty, out level).mHaveRes;
            mModelDownImg = tpl.Down(1 << level);
            return aModel;
        }
        GreyImage bin = contour.Crop(rect);
        List<TBlob> blobs = Detection.Blobs(bin, 1);
        if (blobs.Count == 0) return aModel;
        TBlob blob = blobs.OrderByDescending(b => b.Area).First();
        aModel.mIsHaveRes = true;
        aModel.mFPara.fitCircleParameters.detectd_Circle_R = Math.Sqrt(blob.Area / Math.PI);
        MeasureCross(bin, Rectangle.FromLTRB(blob.Outline.Min(p => p.X), blob.Outline.Min(p => p.Y), blob.Outline.Max(p => p.X) + 1, blob.Outline.Max(p => p.Y) + 1), ref aModel.mFPara.fitCrossParameters);
        if (aModel.mImage == null) aModel.mImage = patch;
        return aModel;
    }

    /// <summary>
    /// Bar widths and angle of a cross inside aBox of aBin: the horizontal bar's thickness and
    /// centre line from the columns of the outer quarters, the vertical bar's from the rows, the
    /// angle between the two centre lines in degrees.
    /// </summary>
    private static void MeasureCross(GreyImage aBin, Rectangle aBox, ref TFitCrossParaCSharp aCross)
    {
        double level, vertical, slopeH, slopeV;
        if (!ArmFit(aBin, aBox, true, out level, out slopeH) || !ArmFit(aBin, aBox, false, out vertical, out slopeV)) return;
        aCross.detected_Cross_Levelwidth = level;
        aCross.detected_Cross_Verticalwidth = vertical;
        double cos = Math.Abs(slopeV + slopeH) / (Math.Sqrt(1 + slopeH * slopeH) * Math.Sqrt(1 + slopeV * slopeV));
        aCross.res_CrossAg = Math.Acos(Math.Min(1, cos)) * 180 / Math.PI;
    }

    private static bool ArmFit(GreyImage aBin, Rectangle aBox, bool aHorizontalBar, out double aWidth, out double aSlope)
    {
        int len = aHorizontalBar ? aBox.Width : aBox.Height, across = aHorizontalBar ? aBox.Height : aBox.Width;
        double n = 0, sumW = 0, st = 0, sc = 0, stt = 0, stc = 0;
        for (int t = 0; t < len; t++)
        {
            if (t >= len / 4 && t < len - len / 4) continue;
            int count = 0;
            double sum = 0;
            for (int a = 0; a < across; a++)
            {
                int x = aHorizontalBar ? aBox.X + t : aBox.X + a, y = aHorizontalBar ? aBox.Y + a : aBox.Y + t;
                if (aBin[x, y] != 0) { count++; sum += a; }
            }
            if (count == 0) continue;
            double c = sum / count;
            n++; sumW += count; st += t; sc += c; stt += t * t; stc += t * c;
        }
        aWidth = n > 0 ? sumW / n : 0;
        double den = n * stt - st * st;
        aSlope = den > 0 ? (n * stc - st * sc) / den : 0;
        return n >= 2 && den > 0;
    }

    internal static Bitmap ModelFrame()
    {
        lock (mDetectLock) return mModelFrame == null ? null : (Bitmap) mModelFrame.Clone();
    }

    internal static Bitmap OriContourImg() => mOriContourImg?.ToBitmap();
    internal static Bitmap OriEdgeImg() => mOriEdgeImg?.ToBitmap();
    internal static Bitmap ContourImg() => mContourImg?.ToBitmap();
    internal static Bitmap EdgeImg() => mEdgeImg?.ToBitmap();
    internal static Bitmap ModelDownImg() => mModelDownImg?.ToBitmap();
}
