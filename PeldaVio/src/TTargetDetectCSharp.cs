/// <summary>
/// Target (blob) detection settings: the light the camera had when they were saved, and the blob
/// options. Cells are cellWidth x cellHeight pixels around the image centre, turned by cellAngle
/// degrees; blobGridType is the cell count (5 or 9).
/// </summary>
public struct TTargetDetectCSharp
{
    public TLightParaCSharp mLightPara;
    public TTargetDetectParaCSharp mFPara;
}

public struct TTargetDetectParaCSharp
{
    public TDetectTypeCSharp type;
    public TBlobDetectOptionsCSharp blobDetectOptions;
    public TGridTypeCSharp blobGridType;
}

public struct TBlobDetectOptionsCSharp
{
    public double cellAngle;
    public double cellWidth;
    public double cellHeight;
    public double areaThreshold;
    public int binaryThreshold;
    public TFeatureColorCSharp featureColor;
}
