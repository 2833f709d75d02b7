/// <summary>
/// Detect command arguments: a model id and a camera index.
/// </summary>
public struct TCommandDetecteParaCSharp
{
    public int mModelId;
    public int mCamerIdx;
}
