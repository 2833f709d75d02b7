/// <summary>
/// Target detect result: blob data, the detect type and the camera index.
/// </summary>
public struct TTargetDetectResCSharp
{
    public TBlobParaCSharp mTargetDetectRes;
    public TDetectTypeCSharp mDetType;
    public int mCameraIdx;
}
