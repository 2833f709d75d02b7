using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

/// <summary>
/// The program's side of the engine's template (mark) database: models, the current model that
/// detection commands use, and the target detection settings. Every model handed out is a copy.
/// </summary>
public class TModelSystem
{
    public TModelSystem()
    {
    }

    public void setGAppCommonPath(string aPath)
    {
        ModelDataBase.SetCommonPath(aPath);
    }

    public void initModelDataBase()
    {
        ModelDataBase.Init();
    }

    public void LoadModelDataBase()
    {
        ModelDataBase.Load();
    }

    public void SaveModelDataBase()
    {
        ModelDataBase.Save();
    }

    public void setCurrentModelPara(int aID)
    {
        ModelDataBase.CurrentID = aID;
    }

    public TModelCSharp getCurrentModelPara()
    {
        return getModelPara(ModelDataBase.CurrentID);
    }

    /// <summary>
    /// Ids -2 to -5 are the built-in marks that results can carry: generic corner, line, cross,
    /// circle. An unknown id gives an empty model.
    /// </summary>
    public TModelCSharp getModelPara(int aID)
    {
        TModelCSharp model;
        if (ModelDataBase.TryGet(aID, out model)) return model;
        model.init();
        model.mID = aID;
        TModelTypeCSharp[] builtIn = { TModelTypeCSharp.eGenericCorner, TModelTypeCSharp.eLine, TModelTypeCSharp.eCross, TModelTypeCSharp.eCircle };
        if (aID <= -2 && aID >= -5)
        {
            model.mFPara.kModelType = builtIn[-aID - 2];
            model.mName = model.mFPara.kModelType.ToString().Substring(1);
        }
        return model;
    }

    /// <summary>Oldest first.</summary>
    public List<TModelCSharp> getAllModelPara()
    {
        return ModelDataBase.All();
    }

    /// <summary>
    /// Makes a template of camera aCamIdx's current frame inside the model rectangle and stores
    /// it with a new id. mIsHaveRes is false when there is no frame, the rectangle holds less than
    /// 4x4 pixels of it, or the patch has no contrast to match. With aChangeMarkColor the feature
    /// colour is taken from the patch: black when its middle is darker than its border.
    /// </summary>
    public TModelCSharp AddModelToDataBase(int aCamIdx, TModelCSharp aModel, bool aChangeMarkColor)
    {
        aModel.mIsHaveRes = false;
        using (Bitmap frame = Module1.CurrentFrame(aCamIdx))
        {
            if (frame == null) return aModel;
            TModelRectCSharp r = aModel.mFPara.modelMatchParas.modelRect;
            Rectangle rect = Rectangle.Intersect(new Rectangle((int) r.x, (int) r.y, (int) r.width, (int) r.height), new Rectangle(0, 0, frame.Width, frame.Height));
            if (rect.Width < 4 || rect.Height < 4) return aModel;
            aModel.mFPara.modelMatchParas.modelRect = new TModelRectCSharp { x = rect.X, y = rect.Y, width = rect.Width, height = rect.Height };
            aModel.mImage = frame.Clone(rect, PixelFormat.Format24bppRgb);
        }
        GreyImage tpl = GreyImage.FromBitmap(aModel.mImage);
        if (tpl.StdDev() < 2) return aModel;
        if (aChangeMarkColor)
        {
            Rectangle middle = new Rectangle(tpl.W / 4, tpl.H / 4, tpl.W - tpl.W / 4 * 2, tpl.H - tpl.H / 4 * 2);
            double all = Mean(tpl), inner = Mean(tpl.Crop(middle));
            double border = (all * tpl.P.Length - inner * middle.Width * middle.Height) / (tpl.P.Length - middle.Width * middle.Height);
            aModel.mFPara.modelParameters.kFeatureColor = inner < border ? TFeatureColorCSharp.eBlack : TFeatureColorCSharp.eWhite;
        }
        using (aModel.mImage) return ModelDataBase.Add(aModel, aModel.mImage);
    }

    private static double Mean(GreyImage aImg)
    {
        double sum = 0;
        foreach (byte v in aImg.P) sum += v;
        return sum / aImg.P.Length;
    }

    /// <summary>
    /// Stores an edited model with a new id (filled into aModel). Its template is its picture,
    /// or the patch under its rectangle in the frame of the editor's last run.
    /// </summary>
    public bool AddModelToDataBase(ref TModelCSharp aModel)
    {
        Bitmap picture = aModel.mImage;
        if (picture == null)
            using (Bitmap frame = Module1.ModelFrame())
            {
                TModelRectCSharp r = aModel.mFPara.modelMatchParas.modelRect;
                Rectangle rect = new Rectangle((int) r.x, (int) r.y, (int) r.width, (int) r.height);
                if (frame == null || rect.Width < 4 || rect.Height < 4 || !new Rectangle(Point.Empty, frame.Size).Contains(rect)) return false;
                picture = frame.Clone(rect, PixelFormat.Format24bppRgb);
            }
        if (GreyImage.FromBitmap(picture).StdDev() < 2) return false;
        aModel = ModelDataBase.Add(aModel, picture);
        return true;
    }

    public void setModelPara(TModelCSharp aModel, int aID)
    {
        ModelDataBase.Update(aID, aModel);
    }

    public bool DeleteModelToDataBase(int aID)
    {
        return ModelDataBase.Remove(aID);
    }

    public TTargetDetectCSharp getTargetDetectPara()
    {
        return ModelDataBase.TargetDetect;
    }

    /// <summary>Kept in the database and used by the next target detection.</summary>
    public void setTargetDetectPara(TTargetDetectCSharp aPara)
    {
        ModelDataBase.TargetDetect = aPara;
    }
}
