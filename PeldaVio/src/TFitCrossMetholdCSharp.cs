/// <summary>
/// Six cross-fitting modes, eFitCross_1Part as 0 through eFitCross_4Part_Normal_Threshold as 5.
/// </summary>
public enum TFitCrossMetholdCSharp
{
    eFitCross_1Part,
    eFitCross_2Part_Ransac,
    eFitCross_4Part_Normal,
    eFitCross_4Part_Ransac,
    eFitCross_4Part_New,
    eFitCross_4Part_Normal_Threshold
}
