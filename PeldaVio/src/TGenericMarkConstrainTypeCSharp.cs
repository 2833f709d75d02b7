/// <summary>
/// Five constraint kinds for a generic mark, numbered 0 to 4.
/// </summary>
public enum TGenericMarkConstrainTypeCSharp
{
    eCenterConstrain,
    eCircleConstrain,
    eTopDownLineConstrain,
    eLeftRightLineConstrain,
    eCenterRectConstrain
}
