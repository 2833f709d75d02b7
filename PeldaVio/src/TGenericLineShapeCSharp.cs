/// <summary>
/// Generic line shape: eShape_Auto as 0 or eShape_Rect as 1.
/// </summary>
public enum TGenericLineShapeCSharp
{
    eShape_Auto,
    eShape_Rect
}
