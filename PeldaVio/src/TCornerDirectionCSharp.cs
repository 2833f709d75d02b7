/// <summary>
/// Corner direction: eNone_direction as 0, then eTl, eTr, eBl and eBr as 1 to 4.
/// </summary>
public enum TCornerDirectionCSharp
{
    eNone_direction,
    eTl,
    eTr,
    eBl,
    eBr
}
