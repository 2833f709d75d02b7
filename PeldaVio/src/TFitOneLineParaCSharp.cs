/// <summary>
/// Settings for fitting one line: tolerances, iteration cap, point count, fit method and cut-off
/// value.
/// </summary>
public struct TFitOneLineParaCSharp
{
    public double tolePercent;
    public double toleLineAngle;
    public int maxIteraTimes;
    public double fitPerLinePointsNum;
    public TFitMetholdCSharp lineFit_Methold;
    public double lineFit_CutOffVal;
}
