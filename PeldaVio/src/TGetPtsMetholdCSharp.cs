/// <summary>
/// Point-gathering method: eMethold_Edge as 0 or eMethold_Contour as 1.
/// </summary>
public enum TGetPtsMetholdCSharp
{
    eMethold_Edge,
    eMethold_Contour
}
