/// <summary>
/// Race-track mark constraint; eRaceTrackCenterConstrain, with value 0, is its only member.
/// </summary>
public enum TRaceTrackMarkConstrainTypeCSharp
{
    eRaceTrackCenterConstrain
}
