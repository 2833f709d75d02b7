/*
 * Blob result held as three lists: counts, per-blob point arrays and cell point arrays.
 */
using System.Collections.Generic;
using System.Drawing;

public struct TBlobParaCSharp
{
    public List<int> mCounts;
    public List<List<Point[]>> mBlobPoints; // blob points
    public List<Point[]> mCellsPoints; // cell points
}
