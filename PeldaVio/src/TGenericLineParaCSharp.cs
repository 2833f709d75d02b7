/// <summary>
/// Generic line settings: lineAg, tolerateAg, an isEffective flag and the detect method.
/// </summary>
public struct TGenericLineParaCSharp
{
    public int lineAg;
    public int tolerateAg;
    public bool isEffective;
    public TCurrentDetectMetholdCSharp methold;
}
