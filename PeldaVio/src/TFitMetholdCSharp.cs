/// <summary>
/// Eight line-fit weighting choices, eWeight_L2 as 0 through eWeight_Ransac as 7.
/// </summary>
public enum TFitMetholdCSharp
{
    eWeight_L2,
    eWeight_L12,
    eWeight_L1,
    eWeight_Fair,
    eWeight_Welsch,
    eWeight_Huber,
    eWeight_Turkey,
    eWeight_Ransac
}
