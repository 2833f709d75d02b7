/// <summary>
/// Down-sampling method: eLinear, ePyrmid, eNearest or eArea, numbered 0 to 3.
/// </summary>
public enum TMetholdDownSamplingCSharp
{
    eLinear,
    ePyrmid,
    eNearest,
    eArea
}
