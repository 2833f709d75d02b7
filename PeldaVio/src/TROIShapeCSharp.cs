/// <summary>
/// Shape of the template capture region: 0 is a rectangle (UserConfig.ModelShape).
/// </summary>
public enum TROIShapeCSharp
{
    csROIShapeRect = 0
}
