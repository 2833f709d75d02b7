/// <summary>
/// Generic corner property: one of eight directions plus the model-matched corner X and Y.
/// </summary>
public struct TGenericCornerPropertyCSharp
{
    public TGenericCornerDirectionCSharp corner_direction;
    public double modelMatchedCornerX;
    public double modelMatchedCornerY;
}
