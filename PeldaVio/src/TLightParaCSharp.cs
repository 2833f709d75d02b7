/// <summary>
/// Light settings: exploreTime, gain and gamma, all integers.
/// </summary>
public struct TLightParaCSharp
{
    public int exploreTime;
    public int gain;
    public int gamma;
}
