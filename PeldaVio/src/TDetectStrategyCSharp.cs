/// <summary>
/// Detect strategy naming which method goes first: eThres_first, eCanny_first or eCalipers_first.
/// </summary>
public enum TDetectStrategyCSharp
{
    eThres_first,
    eCanny_first,
    eCalipers_first
}
