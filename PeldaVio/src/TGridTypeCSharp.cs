/// <summary>
/// Grid type whose underlying values, 5 and 9, match the numbers in the member names.
/// </summary>
public enum TGridTypeCSharp
{
    eFivePalace = 5,
    eNinePalace = 9
}
