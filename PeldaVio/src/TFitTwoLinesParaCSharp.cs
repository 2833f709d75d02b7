/// <summary>
/// Settings for fitting two lines: tolerances, iteration cap, line distance bounds and point count.
/// </summary>
public struct TFitTwoLinesParaCSharp
{
    public double tolePtPercent;
    public double toleLen;
    public int maxItera;
    public double maxLineDis;
    public double minLineDis;
    public double fit2LinePointsNum;
}
