/// <summary>
/// One detection result: the located parameters plus the model ID and camera index.
/// </summary>
public struct TDetectResCSharp
{
    public TLocateParaCSharp mDetectRes;
    public int mModelID;
    public int mCameraIdx;
}
