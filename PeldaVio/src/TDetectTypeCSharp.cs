/// <summary>
/// Target detect type; eBlob, with value 0, is its only member.
/// </summary>
public enum TDetectTypeCSharp
{
    eBlob
}
