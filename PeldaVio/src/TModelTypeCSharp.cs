/// <summary>
/// Twenty-one model types, eCircle as 0 through eGenericCorner as 20; inserting or reordering a
/// member shifts every later underlying value.
/// </summary>
public enum TModelTypeCSharp
{
    eCircle,
    eCross,
    eCrossCircle,
    eCorner,
    eLine,
    eCircleRect,
    eUniversal,
    eCrossFast,
    eCircleFast,
    eGenericLine,
    eCircleRing,
    eBigCircle,
    eCircles,
    eRect,
    e12LinesCross,
    eTMark,
    eArc,
    eQRCode,
    eLaserCode,
    eRaceTrack,
    eGenericCorner
}
