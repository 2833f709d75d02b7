/// <summary>
/// Six constraint kinds for a QR-code mark, numbered 0 to 5.
/// </summary>
public enum TQRCodeMarkConstrainTypeCSharp
{
    eQRCodeCenterConstrain,
    eQRCodeCircleConstrain,
    eQRCodeTopDownLineConstrain,
    eQRCodeLeftRightLineConstrain,
    eQRCodeCenterRectConstrain,
    eQRCodeCenterRotateRectConstrain
}
