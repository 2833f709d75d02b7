/// <summary>
/// Camera settings record: mExploreTime, mGain, mGamma, an X-reversal flag, rotation and
/// pixelLength.
/// </summary>
public struct TCameraConfigCSharp
{
    public int mExploreTime;
    public int mGain;
    public int mGamma;
    public bool needReverseX;
    public int rotation;
    public double pixelLength;
}
