/// <summary>
/// Six constraint kinds for a laser-code mark; the QR-code enum lists the same six in the same
/// order.
/// </summary>
public enum TLaserCodeMarkConstrainTypeCSharp
{
    eLaserCodeCenterConstrain,
    eLaserCodeCircleConstrain,
    eLaserCodeTopDownLineConstrain,
    eLaserCodeLeftRightLineConstrain,
    eLaserCodeCenterRectConstrain,
    eLaserCodeCenterRotateRectConstrain
}
