/// <summary>
/// Corner mark property: its direction and the model-matched corner X and Y.
/// </summary>
public struct TCornerPropertyCSharp
{
    public TCornerDirectionCSharp corner_direction;
    public double modelMatchedCornerX;
    public double modelMatchedCornerY;
}
