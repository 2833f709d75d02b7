// Stand-in for the native vision engine's image routines (the OpenCV work behind Module1.cs's
// ModelDetect*/VisionDetect* imports): grey images, normalised cross-correlation template matching
// (coarse-to-fine), threshold and gradient images, blob targets with outlines and grid cells.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

internal sealed class GreyImage
{
    internal readonly int W, H;
    internal readonly byte[] P;

    internal GreyImage(int aW, int aH)
    {
        W = aW; H = aH; P = new byte[aW * aH];
    }

    internal byte this[int x, int y] => P[y * W + x];

    internal static GreyImage FromBitmap(Bitmap aBmp)
    {
        using (Bitmap rgb = aBmp.Clone(new Rectangle(0, 0, aBmp.Width, aBmp.Height), PixelFormat.Format24bppRgb))
        {
            GreyImage img = new GreyImage(rgb.Width, rgb.Height);
            BitmapData data = rgb.LockBits(new Rectangle(0, 0, rgb.Width, rgb.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            byte[] row = new byte[data.Stride];
            for (int y = 0; y < img.H; y++)
            {
                Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, data.Stride);
                for (int x = 0; x < img.W; x++)
                    img.P[y * img.W + x] = (byte) ((row[3 * x] * 114 + row[3 * x + 1] * 587 + row[3 * x + 2] * 299) / 1000);
            }
            rgb.UnlockBits(data);
            return img;
        }
    }

    internal Bitmap ToBitmap()
    {
        Bitmap bmp = new Bitmap(W, H, PixelFormat.Format24bppRgb);
        BitmapData data = bmp.LockBits(new Rectangle(0, 0, W, H), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
        byte[] row = new byte[data.Stride];
        for (int y = 0; y < H; y++)
        {
            for (int x = 0; x < W; x++) row[3 * x] = row[3 * x + 1] = row[3 * x + 2] = P[y * W + x];
            Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, data.Stride);
        }
        bmp.UnlockBits(data);
        return bmp;
    }

    internal GreyImage Crop(Rectangle aRect)
    {
        GreyImage img = new GreyImage(aRect.Width, aRect.Height);
        for (int y = 0; y < aRect.Height; y++) Buffer.BlockCopy(P, (aRect.Y + y) * W + aRect.X, img.P, y * aRect.Width, aRect.Width);
        return img;
    }

    /// <summary>Mean of each aF x aF block.</summary>
    internal GreyImage Down(int aF)
    {
        if (aF <= 1) return this;
        GreyImage img = new GreyImage(Math.Max(1, W / aF), Math.Max(1, H / aF));
        for (int y = 0; y < img.H; y++)
            for (int x = 0; x < img.W; x++)
            {
                int sum = 0, n = 0;
                for (int j = y * aF; j < Math.Min(H, y * aF + aF); j++)
                    for (int i = x * aF; i < Math.Min(W, x * aF + aF); i++) { sum += P[j * W + i]; n++; }
                img.P[y * img.W + x] = (byte) (sum / n);
            }
        return img;
    }

    internal double StdDev()
    {
        double s = 0, s2 = 0;
        foreach (byte v in P) { s += v; s2 += v * v; }
        double mean = s / P.Length;
        return Math.Sqrt(Math.Max(0, s2 / P.Length - mean * mean));
    }
}

internal struct TBlob
{
    internal int Area;
    internal PointF Centre;
    internal Point[] Outline;
}

internal static class Detection
{
    /// <summary>Work budget (positions x template pixels) of the coarse search.</summary>
    private const double CoarseBudget = 4e7;

    /// <summary>
    /// Finds aTpl in aImg: a full NCC search at pyramid level aLevel (raised until the search fits
    /// the budget, lowered while the template would shrink below 4 pixels), then the best coarse
    /// candidates refined at full resolution with a sub-pixel parabola. Returns the template
    /// centre in aImg pixels and the NCC score (-1..1); aUsedLevel is the level searched.
    /// </summary>
    internal static double FindTemplate(GreyImage aImg, GreyImage aTpl, int aLevel, out PointF aCentre, out int aUsedLevel)
    {
        aCentre = PointF.Empty;
        aUsedLevel = 0;
        if (aTpl.W > aImg.W || aTpl.H > aImg.H) return -1;
        int level = Math.Max(0, aLevel);
        while (level > 0 && Math.Min(aTpl.W, aTpl.H) >> level < 4) level--;
        while (Math.Min(aTpl.W, aTpl.H) >> (level + 1) >= 4 && Work(aImg, aTpl, level) > CoarseBudget) level++;
        aUsedLevel = level;
        int f = 1 << level;
        GreyImage img = aImg.Down(f), tpl = aTpl.Down(f);
        double[,] map = NccMap(img, tpl, 0, 0, img.W - tpl.W, img.H - tpl.H);
        List<Point> candidates = Peaks(map, 5);

        double best = -2;
        Point bestPos = Point.Empty;
        double[,] bestMap = null;
        int bx0 = 0, by0 = 0;
        foreach (Point c in candidates)
        {
            int x0 = Math.Max(0, c.X * f - f - 1), y0 = Math.Max(0, c.Y * f - f - 1);
            int x1 = Math.Min(aImg.W - aTpl.W, c.X * f + f + 1), y1 = Math.Min(aImg.H - aTpl.H, c.Y * f + f + 1);
            double[,] fine = NccMap(aImg, aTpl, x0, y0, x1, y1);
            for (int y = 0; y < fine.GetLength(1); y++)
                for (int x = 0; x < fine.GetLength(0); x++)
                    if (fine[x, y] > best) { best = fine[x, y]; bestPos = new Point(x, y); bestMap = fine; bx0 = x0; by0 = y0; }
        }
        if (bestMap == null) return -1;
        aCentre = new PointF((float) (bx0 + bestPos.X + SubPixel(bestMap, bestPos, true) + aTpl.W / 2.0),
                             (float) (by0 + bestPos.Y + SubPixel(bestMap, bestPos, false) + aTpl.H / 2.0));
        return best;
    }

    private static double Work(GreyImage aImg, GreyImage aTpl, int aLevel)
    {
        double tw = aTpl.W >> aLevel, th = aTpl.H >> aLevel;
        return ((aImg.W >> aLevel) - tw + 1) * ((aImg.H >> aLevel) - th + 1) * tw * th;
    }

    private static double SubPixel(double[,] aMap, Point aP, bool aAlongX)
    {
        int n = aAlongX ? aMap.GetLength(0) : aMap.GetLength(1);
        int i = aAlongX ? aP.X : aP.Y;
        if (i <= 0 || i >= n - 1) return 0;
        double a = aAlongX ? aMap[i - 1, aP.Y] : aMap[aP.X, i - 1];
        double b = aMap[aP.X, aP.Y];
        double c = aAlongX ? aMap[i + 1, aP.Y] : aMap[aP.X, i + 1];
        double d = a - 2 * b + c;
        return d < 0 ? Math.Max(-0.5, Math.Min(0.5, (a - c) / (2 * d))) : 0;
    }

    /// <summary>NCC of aTpl at every top-left position (x0..x1, y0..y1) of aImg; 0 on flat windows.</summary>
    private static double[,] NccMap(GreyImage aImg, GreyImage aTpl, int x0, int y0, int x1, int y1)
    {
        int nx = Math.Max(0, x1 - x0 + 1), ny = Math.Max(0, y1 - y0 + 1), n = aTpl.W * aTpl.H;
        double[,] map = new double[nx, ny];
        double mean = 0;
        foreach (byte v in aTpl.P) mean += v;
        mean /= n;
        double[] t = new double[n];
        double tNorm = 0;
        for (int i = 0; i < n; i++) { t[i] = aTpl.P[i] - mean; tNorm += t[i] * t[i]; }
        if (tNorm <= 0) return map;
        tNorm = Math.Sqrt(tNorm);
        for (int v = 0; v < ny; v++)
            for (int u = 0; u < nx; u++)
            {
                double sum = 0, sum2 = 0, cross = 0;
                for (int j = 0; j < aTpl.H; j++)
                {
                    int row = (y0 + v + j) * aImg.W + x0 + u, trow = j * aTpl.W;
                    for (int i = 0; i < aTpl.W; i++)
                    {
                        double p = aImg.P[row + i];
                        sum += p; sum2 += p * p; cross += p * t[trow + i];
                    }
                }
                double var = sum2 - sum * sum / n;
                map[u, v] = var > 1e-6 ? cross / (Math.Sqrt(var) * tNorm) : 0;
            }
        return map;
    }

    /// <summary>Up to aCount local maxima of aMap, highest first.</summary>
    private static List<Point> Peaks(double[,] aMap, int aCount)
    {
        int nx = aMap.GetLength(0), ny = aMap.GetLength(1);
        List<Point> peaks = new List<Point>();
        for (int y = 0; y < ny; y++)
            for (int x = 0; x < nx; x++)
            {
                bool isMax = true;
                for (int j = Math.Max(0, y - 1); j <= Math.Min(ny - 1, y + 1) && isMax; j++)
                    for (int i = Math.Max(0, x - 1); i <= Math.Min(nx - 1, x + 1); i++)
                        if (aMap[i, j] > aMap[x, y]) { isMax = false; break; }
                if (isMax) peaks.Add(new Point(x, y));
            }
        peaks.Sort((a, b) => aMap[b.X, b.Y].CompareTo(aMap[a.X, a.Y]));
        if (peaks.Count > aCount) peaks.RemoveRange(aCount, peaks.Count - aCount);
        return peaks;
    }

    /// <summary>Mean over a aSize x aSize window (any blur type).</summary>
    internal static GreyImage Blur(GreyImage aImg, int aSize)
    {
        int r = Math.Max(0, aSize / 2);
        if (r == 0) return aImg;
        GreyImage outImg = new GreyImage(aImg.W, aImg.H);
        for (int y = 0; y < aImg.H; y++)
            for (int x = 0; x < aImg.W; x++)
            {
                int sum = 0, n = 0;
                for (int j = Math.Max(0, y - r); j <= Math.Min(aImg.H - 1, y + r); j++)
                    for (int i = Math.Max(0, x - r); i <= Math.Min(aImg.W - 1, x + r); i++) { sum += aImg.P[j * aImg.W + i]; n++; }
                outImg.P[y * aImg.W + x] = (byte) (sum / n);
            }
        return outImg;
    }

    internal static int Otsu(GreyImage aImg)
    {
        double[] hist = new double[256];
        foreach (byte v in aImg.P) hist[v]++;
        double total = aImg.P.Length, sumAll = 0;
        for (int i = 0; i < 256; i++) sumAll += i * hist[i];
        double w0 = 0, sum0 = 0, bestVar = -1;
        int best = 0;
        for (int t = 0; t < 256; t++)
        {
            w0 += hist[t]; sum0 += t * hist[t];
            double w1 = total - w0;
            if (w0 == 0 || w1 == 0) continue;
            double m0 = sum0 / w0, m1 = (sumAll - sum0) / w1, between = w0 * w1 * (m0 - m1) * (m0 - m1);
            if (between > bestVar) { bestVar = between; best = t; }
        }
        return best;
    }

    /// <summary>255 where the feature is: darker than or equal to aThres for black features, brighter for white.</summary>
    internal static GreyImage Threshold(GreyImage aImg, int aThres, TFeatureColorCSharp aColor)
    {
        GreyImage bin = new GreyImage(aImg.W, aImg.H);
        for (int i = 0; i < bin.P.Length; i++)
            bin.P[i] = (aColor == TFeatureColorCSharp.eWhite ? aImg.P[i] > aThres : aImg.P[i] <= aThres) ? (byte) 255 : (byte) 0;
        return bin;
    }

    /// <summary>Sobel gradient magnitude, scaled by 1/4 and clipped to 255.</summary>
    internal static GreyImage Gradient(GreyImage aImg)
    {
        GreyImage g = new GreyImage(aImg.W, aImg.H);
        for (int y = 1; y < aImg.H - 1; y++)
            for (int x = 1; x < aImg.W - 1; x++)
            {
                int gx = aImg[x + 1, y - 1] + 2 * aImg[x + 1, y] + aImg[x + 1, y + 1] - aImg[x - 1, y - 1] - 2 * aImg[x - 1, y] - aImg[x - 1, y + 1];
                int gy = aImg[x - 1, y + 1] + 2 * aImg[x, y + 1] + aImg[x + 1, y + 1] - aImg[x - 1, y - 1] - 2 * aImg[x, y - 1] - aImg[x + 1, y - 1];
                g.P[y * aImg.W + x] = (byte) Math.Min(255, Math.Sqrt(gx * gx + gy * gy) / 4);
            }
        return g;
    }

    /// <summary>8-connected components of the non-zero pixels of aBin with at least aMinArea pixels, in raster order of their first pixel.</summary>
    internal static List<TBlob> Blobs(GreyImage aBin, double aMinArea)
    {
        List<TBlob> blobs = new List<TBlob>();
        int[] label = new int[aBin.P.Length];
        Stack<int> stack = new Stack<int>();
        int next = 0;
        for (int start = 0; start < aBin.P.Length; start++)
        {
            if (aBin.P[start] == 0 || label[start] != 0) continue;
            next++;
            label[start] = next;
            stack.Push(start);
            long sx = 0, sy = 0;
            int area = 0;
            while (stack.Count > 0)
            {
                int p = stack.Pop(), x = p % aBin.W, y = p / aBin.W;
                area++; sx += x; sy += y;
                for (int j = Math.Max(0, y - 1); j <= Math.Min(aBin.H - 1, y + 1); j++)
                    for (int i = Math.Max(0, x - 1); i <= Math.Min(aBin.W - 1, x + 1); i++)
                    {
                        int q = j * aBin.W + i;
                        if (aBin.P[q] != 0 && label[q] == 0) { label[q] = next; stack.Push(q); }
                    }
            }
            if (area < aMinArea) continue;
            blobs.Add(new TBlob
            {
                Area = area,
                Centre = new PointF((float) sx / area, (float) sy / area),
                Outline = Trace(label, aBin.W, aBin.H, start % aBin.W, start / aBin.W, next)
            });
        }
        return blobs;
    }

    private static readonly Point[] Dirs = { new Point(-1, 0), new Point(-1, -1), new Point(0, -1), new Point(1, -1), new Point(1, 0), new Point(1, 1), new Point(0, 1), new Point(-1, 1) };

    /// <summary>Moore-neighbour trace of the outer boundary of component aLabel from its first raster pixel.</summary>
    private static Point[] Trace(int[] aLabel, int aW, int aH, int aX, int aY, int aId)
    {
        Func<int, int, bool> inside = (x, y) => x >= 0 && y >= 0 && x < aW && y < aH && aLabel[y * aW + x] == aId;
        List<Point> outline = new List<Point> { new Point(aX, aY) };
        Point start = new Point(aX, aY), cur = start, second = Point.Empty;
        int back = 0; // the west neighbour of the first raster pixel is outside
        for (int guard = 0; guard < 4 * aW * aH; guard++)
        {
            int k = 1;
            for (; k <= 8; k++)
            {
                Point d = Dirs[(back + k) % 8];
                if (inside(cur.X + d.X, cur.Y + d.Y)) break;
            }
            if (k > 8) break;
            int dir = (back + k) % 8;
            Point prevOut = new Point(cur.X + Dirs[(dir + 7) % 8].X, cur.Y + Dirs[(dir + 7) % 8].Y);
            Point nxt = new Point(cur.X + Dirs[dir].X, cur.Y + Dirs[dir].Y);
            if (cur == start && outline.Count > 1 && nxt == second) { outline.RemoveAt(outline.Count - 1); break; }
            if (outline.Count == 1) second = nxt;
            back = Array.IndexOf(Dirs, new Point(prevOut.X - nxt.X, prevOut.Y - nxt.Y));
            cur = nxt;
            outline.Add(cur);
        }
        return outline.ToArray();
    }

    /// <summary>
    /// The grid cells as quadrilaterals (bottom-left, top-left, top-right, bottom-right, the
    /// corner order of the engine's rotated rectangles that the program draws from) of
    /// cellWidth x cellHeight around the centre of a aW x aH image, turned by cellAngle degrees:
    /// 9 cells row by row, or 5 cells in the order left, top, right, bottom, centre.
    /// </summary>
    internal static List<PointF[]> Cells(TBlobDetectOptionsCSharp aOpt, TGridTypeCSharp aGrid, int aW, int aH)
    {
        List<PointF[]> cells = new List<PointF[]>();
        List<Point> rc = new List<Point>();
        if (aGrid == TGridTypeCSharp.eFivePalace)
            rc.AddRange(new[] { new Point(0, 1), new Point(1, 0), new Point(2, 1), new Point(1, 2), new Point(1, 1) });
        else if (aGrid == TGridTypeCSharp.eNinePalace)
            for (int r = 0; r < 3; r++) for (int c = 0; c < 3; c++) rc.Add(new Point(c, r));
        double a = aOpt.cellAngle * Math.PI / 180, cos = Math.Cos(a), sin = Math.Sin(a);
        double[,] corners = { { -0.5, 0.5 }, { -0.5, -0.5 }, { 0.5, -0.5 }, { 0.5, 0.5 } };
        foreach (Point p in rc)
        {
            PointF[] quad = new PointF[4];
            for (int k = 0; k < 4; k++)
            {
                double dx = (p.X - 1 + corners[k, 0]) * aOpt.cellWidth, dy = (p.Y - 1 + corners[k, 1]) * aOpt.cellHeight;
                quad[k] = new PointF((float) (aW / 2.0 + dx * cos - dy * sin), (float) (aH / 2.0 + dx * sin + dy * cos));
            }
            cells.Add(quad);
        }
        return cells;
    }

    internal static bool InQuad(PointF[] aQuad, PointF aP)
    {
        bool? sign = null;
        for (int k = 0; k < 4; k++)
        {
            PointF a = aQuad[k], b = aQuad[(k + 1) % 4];
            double cross = (b.X - a.X) * (aP.Y - a.Y) - (b.Y - a.Y) * (aP.X - a.X);
            if (cross == 0) continue;
            if (sign == null) sign = cross > 0;
            else if (sign != cross > 0) return false;
        }
        return true;
    }
}
