/// <summary>
/// Detect method priority: eSpeedFirst, eSuccessRateFirst or eAccuracyFirst, numbered 0 to 2.
/// </summary>
public enum TDetectMetholdPriorityCSharp
{
    eSpeedFirst,
    eSuccessRateFirst,
    eAccuracyFirst,
}
