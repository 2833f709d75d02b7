/// <summary>
/// Three independent flags describing a circle mark: isBig, isSmall and isRing.
/// </summary>
public struct TCirclePropertyCSharp
{
    public bool isBig;
    public bool isSmall;
    public bool isRing;
}
