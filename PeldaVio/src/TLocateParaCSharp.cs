/*
 * Location result with mX, mY, mR, mN, a found flag, angle and model locate point; its three point
 * lists are non-generic IList, so readers must cast each element.
 */
using System.Collections;

public struct TLocateParaCSharp
{
    public double mX;
    public double mY;
    public double mR;
    public int mN;
    public bool mHaveRes;
    public double mAngle;
    public double mModelLocateX;
    public double mModelLocateY;
    public double mReserver;
    public IList mRotateRectPoints;
    public IList mBoundaryPoints;
    public IList mPICenterPoints;
    public TCurrentDetectMetholdCSharp mMethold;
}
