/// <summary>
/// Target-detect command arguments: the detect type and a camera index.
/// </summary>
public struct TCommandTargetDetecteParaCSharp
{
    public TDetectTypeCSharp mDetType;
    public int mCamerIdx;
}
