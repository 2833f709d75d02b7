/// <summary>
/// Two line-pair kinds: eLevelLines as 0 or eHorizonLines as 1.
/// </summary>
public enum TParalellLineTypeCSharp
{
    eLevelLines,
    eHorizonLines
}
