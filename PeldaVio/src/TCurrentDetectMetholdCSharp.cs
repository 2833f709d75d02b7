/// <summary>
/// Detect method tag, eNone, eThres, eCanny or eReserve as 0 to 3, carried by circle, line and
/// locate results.
/// </summary>
public enum TCurrentDetectMetholdCSharp
{
    eNone,
    eThres,
    eCanny,
    eReserve
}
