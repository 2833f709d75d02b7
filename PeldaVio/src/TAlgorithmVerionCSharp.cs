/// <summary>
/// Two-value choice, Verion_mental as 0 and Verion_Non_mental as 1.
/// </summary>
public enum TAlgorithmVerionCSharp
{
    Verion_mental,
    Verion_Non_mental
}
