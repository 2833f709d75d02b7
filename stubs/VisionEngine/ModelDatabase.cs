// Stand-in for the native engine's template database (Module1.cs DataBase* imports). The engine
// holds the models, the current model id and the target detection settings; they are saved as JSON
// under the common path (EVVIZA\PririRa\model\ModelDataBase.json), each template picture inside it
// as PNG, and kept as <mName>.bmp in model\modelPicture\ beside it (a cache the program deletes).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Newtonsoft.Json;

internal static class ModelDataBase
{
    private sealed class TEntry
    {
        public TModelCSharp Model; // mImage left null
        public string Picture;     // PNG, base64
    }

    private sealed class TFile
    {
        public List<TEntry> Models = new List<TEntry>();
        public int CurrentID;
        public TTargetDetectCSharp TargetDetect;
    }

    private static readonly object mLock = new object();
    private static string mCommonPath = "";
    private static readonly List<TModelCSharp> mModels = new List<TModelCSharp>();
    private static int mCurrentID;
    private static TTargetDetectCSharp mTargetDetect = DefaultTargetDetect();

    private static string Native(string aPath) => aPath.Replace('\\', Path.DirectorySeparatorChar);
    private static string ModelDir => Native(mCommonPath + "EVVIZA\\PririRa\\model\\");
    private static string FilePath => ModelDir + "ModelDataBase.json";
    private static string PictureDir => ModelDir + "modelPicture" + Path.DirectorySeparatorChar;

    private static TTargetDetectCSharp DefaultTargetDetect()
    {
        TTargetDetectCSharp para = new TTargetDetectCSharp();
        para.mFPara.blobDetectOptions.cellWidth = 80;
        para.mFPara.blobDetectOptions.cellHeight = 80;
        para.mFPara.blobDetectOptions.areaThreshold = 30;
        para.mFPara.blobDetectOptions.binaryThreshold = 200;
        para.mFPara.blobGridType = TGridTypeCSharp.eNinePalace;
        return para;
    }

    internal static void SetCommonPath(string aPath)
    {
        lock (mLock) mCommonPath = aPath ?? "";
    }

    internal static void Init()
    {
        lock (mLock)
        {
            if (mCommonPath == "") return;
            Directory.CreateDirectory(PictureDir);
            Load();
        }
    }

    /// <summary>Replaces the held database by the saved one (an empty one when none is saved yet).</summary>
    internal static void Load()
    {
        lock (mLock)
        {
            if (mCommonPath == "") return;
            foreach (TModelCSharp m in mModels) m.mImage?.Dispose();
            mModels.Clear();
            mCurrentID = 0;
            mTargetDetect = DefaultTargetDetect();
            if (!File.Exists(FilePath)) return;
            TFile file = JsonConvert.DeserializeObject<TFile>(File.ReadAllText(FilePath));
            foreach (TEntry e in file.Models)
            {
                TModelCSharp m = e.Model;
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(e.Picture)))
                using (Bitmap png = new Bitmap(ms))
                    m.mImage = png.Clone(new Rectangle(0, 0, png.Width, png.Height), PixelFormat.Format24bppRgb);
                mModels.Add(m);
                WritePicture(m);
            }
            mCurrentID = file.CurrentID;
            mTargetDetect = file.TargetDetect;
        }
    }

    internal static void Save()
    {
        lock (mLock)
        {
            if (mCommonPath == "") return;
            Directory.CreateDirectory(PictureDir);
            TFile file = new TFile { CurrentID = mCurrentID, TargetDetect = mTargetDetect };
            foreach (TModelCSharp m in mModels)
            {
                TEntry e = new TEntry { Model = m };
                e.Model.mImage = null;
                using (MemoryStream ms = new MemoryStream())
                {
                    m.mImage.Save(ms, ImageFormat.Png);
                    e.Picture = Convert.ToBase64String(ms.ToArray());
                }
                file.Models.Add(e);
                WritePicture(m);
            }
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(file, Formatting.Indented));
        }
    }

    private static void WritePicture(TModelCSharp aModel)
    {
        if (mCommonPath == "" || string.IsNullOrEmpty(aModel.mName)) return;
        Directory.CreateDirectory(PictureDir);
        string path = PictureDir + aModel.mName + ".bmp";
        if (!File.Exists(path)) aModel.mImage.Save(path, ImageFormat.Bmp);
    }

    private static TModelCSharp Copy(TModelCSharp aModel)
    {
        aModel.mImage = aModel.mImage == null ? null : (Bitmap) aModel.mImage.Clone();
        return aModel;
    }

    /// <summary>A copy of model aID (its picture cloned), or false when there is none.</summary>
    internal static bool TryGet(int aID, out TModelCSharp aModel)
    {
        lock (mLock)
        {
            int i = mModels.FindIndex(m => m.mID == aID);
            aModel = i < 0 ? new TModelCSharp() : Copy(mModels[i]);
            return i >= 0;
        }
    }

    /// <summary>Copies of all models, oldest first.</summary>
    internal static List<TModelCSharp> All()
    {
        lock (mLock) return mModels.ConvertAll(Copy);
    }

    /// <summary>Stores aModel with a new id and a copy of aPicture as its template; returns the stored copy.</summary>
    internal static TModelCSharp Add(TModelCSharp aModel, Bitmap aPicture)
    {
        lock (mLock)
        {
            aModel.mID = 1;
            foreach (TModelCSharp m in mModels) aModel.mID = Math.Max(aModel.mID, m.mID + 1);
            aModel.mImage = aPicture.Clone(new Rectangle(0, 0, aPicture.Width, aPicture.Height), PixelFormat.Format24bppRgb);
            aModel.mIsHaveRes = true;
            mModels.Add(aModel);
            WritePicture(aModel);
            return Copy(aModel);
        }
    }

    /// <summary>Replaces model aID by aModel, keeping the stored picture when aModel has none.</summary>
    internal static bool Update(int aID, TModelCSharp aModel)
    {
        lock (mLock)
        {
            int i = mModels.FindIndex(m => m.mID == aID);
            if (i < 0) return false;
            aModel.mID = aID;
            if (aModel.mImage == null) aModel.mImage = mModels[i].mImage;
            else
            {
                mModels[i].mImage.Dispose();
                aModel.mImage = (Bitmap) aModel.mImage.Clone();
            }
            mModels[i] = aModel;
            WritePicture(aModel);
            return true;
        }
    }

    internal static bool Remove(int aID)
    {
        lock (mLock)
        {
            int i = mModels.FindIndex(m => m.mID == aID);
            if (i < 0) return false;
            mModels[i].mImage.Dispose();
            mModels.RemoveAt(i);
            return true;
        }
    }

    internal static int CurrentID
    {
        get { lock (mLock) return mCurrentID; }
        set { lock (mLock) mCurrentID = value; }
    }

    internal static TTargetDetectCSharp TargetDetect
    {
        get { lock (mLock) return mTargetDetect; }
        set { lock (mLock) mTargetDetect = value; }
    }
}
