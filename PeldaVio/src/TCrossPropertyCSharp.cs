/// <summary>
/// Six independent boolean flags describing a cross mark, from isHollow to isGeneral.
/// </summary>
public struct TCrossPropertyCSharp
{
    public bool isHollow;
    public bool isNarrow;
    public bool isBig;
    public bool isSmall;
    public bool isContain12Lines;
    public bool isGeneral;
}
