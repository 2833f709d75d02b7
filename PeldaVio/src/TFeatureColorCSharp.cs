/// <summary>
/// Feature colour: eBlack as 0 or eWhite as 1.
/// </summary>
public enum TFeatureColorCSharp
{
    eBlack,
    eWhite,
}
