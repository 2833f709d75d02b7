/// <summary>
/// Edge polarity: eWhite2Black as 0 or eBlack2White as 1.
/// </summary>
public enum TLinePolarityCSharp
{
    eWhite2Black,
    eBlack2White,
}
