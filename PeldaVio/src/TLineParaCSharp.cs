/// <summary>
/// Line result: k, b, a found flag, length and count percentages, and the detect method.
/// </summary>
public struct TLineParaCSharp
{
    public double k;
    public double b;
    public bool haveRes;
    public double len_percent;
    public double num_percent;
    public TCurrentDetectMetholdCSharp methold;
}
