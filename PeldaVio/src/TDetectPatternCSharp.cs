/// <summary>
/// Detect pattern: eMFindModel, eMCreateModel or eMGetMarkParas, numbered 0 to 2.
/// </summary>
public enum TDetectPatternCSharp
{
    eMFindModel,
    eMCreateModel,
    eMGetMarkParas
}
