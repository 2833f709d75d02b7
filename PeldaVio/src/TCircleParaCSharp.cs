/// <summary>
/// Circle result: centre x and y, radius r, roundness and fit figures, count n, a found flag and
/// the method used.
/// </summary>
public struct TCircleParaCSharp
{
    public double x;
    public double y;
    public double r;
    public double roundness;
    public double fitError;
    public double fitPercent;
    public int n;
    public bool haveRes;
    public TCurrentDetectMetholdCSharp methold;
}
