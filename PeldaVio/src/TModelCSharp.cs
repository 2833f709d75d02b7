/*
 * Defines the template model record and its parameter groups, all as value types. TModelCSharp
 * carries identity, picture and creation data beside one TSumParaCSharp, which nests one struct
 * per detection and fitting step. Assigning or passing a model copies every nested group, so edits
 * to a copy stay local except through the picture and mask list references. init is the one place
 * that sets non-zero defaults; a model made with new or default has zero scores and a null mask
 * list.
 */
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// A template (mark) model. A value type like the other CSharp records: the template editor keeps a
/// copy and finds edits by comparing it field by field, so every parameter group is a struct too.
/// Only mImage and maskPtList are references and are shared between copies.
/// </summary>
public struct TModelCSharp
{
    public int mID;
    public string mName;
    public Bitmap mImage;
    public bool mIsHaveRes;
    public string mLightParas;
    public string mCreateTime;
    public int mCreateModelMode; // 0 normal, 1 CreateEdge, 2 CreateCali, 3 CreateAOI (no marker drawn)
    public TSumParaCSharp mFPara;

    /// <summary>
    /// Assigning a new default value to this zeroes every field, nested groups and mImage included,
    /// before the few defaults below are set, so init also drops any picture the model held.
    /// </summary>
    public void init()
    {
        this = new TModelCSharp();
        // After init these three strings are empty rather than null.
        mName = "";
        mLightParas = "";
        mCreateTime = "";
        // The two score thresholds use different scales: 60 here is 60 of 100, while the
        // minMatchScore of 0.5 below is half of 1.
        mFPara.detectMinScore = 60;
        // Each init gives the model a fresh list; copies made afterwards share it, so points added
        // through one copy appear in every copy.
        mFPara.modelParameters.maskPtList = new List<Point>();
        mFPara.modelMatchParas.minMatchScore = 0.5;
    }
}

/// <summary>
/// Every group is present whatever kModelType holds, so a model carries settings for all mark kinds
/// at once.
/// </summary>
public struct TSumParaCSharp
{
    public TModelTypeCSharp kModelType;
    public TAlgorithmVerionCSharp kAlgorithmVerion;
    public TDetectStrategyCSharp detectMethold;
    public int detectMinScore; // 0-100, as the valid score
    public bool usingDebugMode;
    public TModelParaCSharp modelParameters;
    public TModelMatchParaCSharp modelMatchParas;
    public TThresContourParametersCSharp thresContourParameters;
    public TCannyEdgeParaCSharp cannyEdgeParameters;
    public TFitCircleParaCSharp fitCircleParameters;
    public TFitCrossParaCSharp fitCrossParameters;
    public TFitCornerParaCSharp fitCornerParameters;
    public TFitGenericCornerParaCSharp fitGenericCornerParameters;
    public TGenericLineFindParaCSharp genericLineFindParameters;
    public TFitUniversalParaCSharp fitUniversalParameters;
    public TFitQRCodeParaCSharp fitQRCodeParameters;
    public TFitLaserCodeParaCSharp fitLaserCodeParameters;
    public TFitRaceTrackParaCSharp fitRaceTrackParameters;
    public TFitLineParaCSharp fitLineParameters;
    public TFitArcParaCSharp fitArcParameters;
}

public struct TModelParaCSharp
{
    public TFeatureColorCSharp kFeatureColor;
    public TDetectMetholdPriorityCSharp mDetectPriority;
    public bool usingCircleModel;
    /// <summary>
    /// Null unless init or the caller sets it; a default TModelParaCSharp has no list.
    /// </summary>
    public List<Point> maskPtList;
}

/// <summary>
/// modelRect is in full-resolution image pixels; minMatchScore is 0-1.
/// </summary>
public struct TModelMatchParaCSharp
{
    /// <summary>
    /// TModelSystem.AddModelToDataBase casts these doubles to int pixels, so fractions are dropped:
    /// an x of 10.7 becomes 10.
    /// </summary>
    public TModelRectCSharp modelRect;
    public int modelMatchDownSamplingLevel;
    public TMetholdDownSamplingCSharp mDownSampling;
    public int modelMatchMethold;
    public double minMatchScore;
}

public struct TModelRectCSharp
{
    /// <summary>
    /// These are doubles, unlike the ints in TRect, so a rectangle can hold fractional pixel values
    /// until it is cast to a Rectangle.
    /// </summary>
    public double x;
    public double y;
    public double width;
    public double height;
}

public struct TThresContourParametersCSharp
{
    public bool needBlur;
    public TBlurMetholdCSharp blurType;
    public int blurSize;
    public bool needMorh;
    public TMorhTypeCSharp morhType;
    public int morhSize;
    public bool needThres;
    public int thresMethold; // 0 OTSU, 1 thresvalue
    public int thresvalue;
    public bool needEnhancement;
    public bool needLog;
}

public struct TCannyEdgeParaCSharp
{
    public bool needBlur;
    public TBlurMetholdCSharp blurType;
    public int blurSize;
    public bool needCanny;
    public double cannyLowThres;
    public double cannyHighThres;
    public bool needEnhancement;
    public bool needLog;
}

public struct TFitCircleParaCSharp
{
    public double circleR_Res;
    public double toleCircleR_Len;
    public bool downSamplingFarest;
    public double detectd_Circle_R; // measured
    public TFitMetholdCSharp circleFit_Methold;
    public double circleFit_CutOffVal;
}

public struct TFitCrossParaCSharp
{
    public double cross_Levelwidth;
    public double cross_Verticalwidth;
    public int toleWidthLen;
    public double crossAngle; // radians
    public double tolerateMaxAngleBias;
    public double minSideLengthRatio;
    public double detected_Cross_Levelwidth; // measured
    public double detected_Cross_Verticalwidth; // measured
    public double res_CrossAg; // measured, degrees
}

public struct TFitCornerParaCSharp
{
    public double cornerAngle;
    public double maxCornerAngleBias;
    public double modelCornerRotationAngle;
    public TCornerPropertyCSharp cornerType;
}

public struct TFitGenericCornerParaCSharp
{
    public TGenericCornerPropertyCSharp cornerType;
}

public struct TGenericLineFindParaCSharp
{
    public TGenericLineParaCSharp lineAtom0;
    public TGenericLineParaCSharp lineAtom1;
    public TGenericLineParaCSharp lineAtom2;
    public TGenericLineParaCSharp lineAtom3;
}

public struct TFitUniversalParaCSharp
{
    public TGenericMarkConstrainTypeCSharp constrainType;
    public int contoursNum;
}

public struct TFitQRCodeParaCSharp
{
    public double toleCircumference;
}

public struct TFitLaserCodeParaCSharp
{
    public double toleCircumference;
}

public struct TFitRaceTrackParaCSharp
{
    public double lengthWidthRatio;
    public double angle_step;
    public bool IsOpenFitLines;
    public int angle_FindLines;
}

public struct TFitLineParaCSharp
{
    public TLinePolarityCSharp kLinePolarity;
    public TLineTypeCSharp kLineType;
    public bool needGetModelROI;
    public TFitOneLineParaCSharp fitOneLineParameters;
}

public struct TFitArcParaCSharp
{
    public double circleRealR_Res;
    public double circleR_Res;
    public double toleCircleR_Len;
    public bool needGetModelROI;
    public TArcDirectionCSharp arcDirection;
    public bool outsideArcFirst;
}
