/// <summary>
/// Three blur choices, eMethold_mean, eMethold_meadium and eMethold_gussian, numbered 0 to 2.
/// </summary>
public enum TBlurMetholdCSharp
{
    eMethold_mean,
    eMethold_meadium,
    eMethold_gussian
}
