/// <summary>
/// Four arc sides, eLeft to eBottom as 0 to 3, plus eNoArcPos as 4.
/// </summary>
public enum TArcDirectionCSharp
{
    eLeft,
    eTop,
    eRight,
    eBottom,
    eNoArcPos
}
