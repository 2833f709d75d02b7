/// <summary>
/// Camera brands in the order of the camera-type list; the simulated camera is 0.
/// </summary>
public enum TCamType
{
    DEV_Simulate_Multi,
    DEV_BSR_Multi,
    DEV_HIK_Multi,
    DEV_DH_Multi,
    DEV_AHUA,
    DEV_MV_Multi,
    DEV_TIS
}
