/// <summary>
/// Eight corner directions going clockwise from eGCTopLeft as 0 to eGCLeft as 7.
/// </summary>
public enum TGenericCornerDirectionCSharp
{
    eGCTopLeft,
    eGCTop,
    eGCTopRight,
    eGCRight,
    eGCBottomRight,
    eGCBottom,
    eGCBottomLeft,
    eGCLeft
}
