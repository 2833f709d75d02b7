// Stand-in for the native vision engine's camera layer (see Module1.cs): simulated cameras only
// (TCamType.DEV_Simulate_Multi, type 0). Slot i shows test<n>.bmp, n = sorted id of slot i + 1,
// from the SimulateCameraPictureDir parameter; a missing picture gives a dark notice frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using BCClrLib.bcclr2cs;

internal static unsafe partial class Module1
{
    private sealed class TSimCamera
    {
        public int mSlot;
        public bool mOpen;
        public bool mGetImgEnable = true;
        public int mGain, mExposure, mGamma, mRotation, mFps = 25, mLowPixelScale = 1;
        public bool mFlip;
        public Bitmap mSource, mFull, mLast;
        public long mLastTime = -1;
        public readonly Queue<long> mFrameTimes = new Queue<long>();
    }

    private static readonly TSimCamera[] mCameras = new TSimCamera[MaxCameras];
    private static int[] mSortedCamId = { 0, 1, 2, 3, 4, 5, 6, 7, 8 };
    private static readonly Stopwatch mClock = Stopwatch.StartNew();

    private static TSimCamera Cam(int aHandle)
    {
        lock (mCameras) return aHandle >= 1 && aHandle <= MaxCameras ? mCameras[aHandle - 1] : null;
    }

    /// <summary>
    /// Creates aNum simulated devices (other camera types find none), writes their handles into
    /// the manager block and their serial numbers into aSnList; returns the number found.
    /// </summary>
    internal static int camDeviceManager_init(TCamDeviceManager* aManager, int aCameraType, int aNum, IList aSnList)
    {
        camDeviceManager_clear(aManager);
        int count = aCameraType == (int) TCamType.DEV_Simulate_Multi ? Math.Max(0, Math.Min(aNum, MaxCameras)) : 0;
        lock (mCameras)
        {
            for (int i = 0; i < count; i++)
            {
                mCameras[i] = new TSimCamera { mSlot = i };
                ((int*) aManager)[i] = i + 1;
                aSnList.Add((long) (i + 1));
            }
        }
        return count;
    }

    internal static void camDeviceManager_clear(TCamDeviceManager* aManager)
    {
        lock (mCameras)
        {
            for (int i = 0; i < MaxCameras; i++)
            {
                if (mCameras[i] != null) camDevice_close_camera(i + 1, false);
                mCameras[i] = null;
                ((int*) aManager)[i] = 0;
            }
        }
    }

    internal static void camDeviceManager_set_sorted_id(TCamDeviceManager* aManager, int[] aSortIdx)
    {
        if (aSortIdx != null) mSortedCamId = (int[]) aSortIdx.Clone();
    }

    internal static void camDevice_open_camera(int aHandle, int aCameraType, bool aFlag)
    {
        TSimCamera cam = Cam(aHandle);
        if (cam == null || aCameraType != (int) TCamType.DEV_Simulate_Multi) return;
        lock (cam)
        {
            cam.mSource = LoadPicture(cam.mSlot);
            cam.mFull = null;
            cam.mLast = null;
            cam.mLastTime = -1;
            cam.mOpen = true;
        }
        csUse.APPaddOrSetParamBool("cameraReady" + cam.mSlot, true);
    }

    internal static void camDevice_close_camera(int aHandle, bool aFlag)
    {
        TSimCamera cam = Cam(aHandle);
        if (cam == null) return;
        lock (cam) cam.mOpen = false;
        csUse.APPaddOrSetParamBool("cameraReady" + cam.mSlot, false);
    }

    internal static void camDevice_reconnect_camra(int aHandle, int aCameraType, bool aFlag)
    {
        camDevice_close_camera(aHandle, aFlag);
        camDevice_open_camera(aHandle, aCameraType, aFlag);
    }

    internal static bool camDevice_is_cam_connected(int aHandle)
    {
        TSimCamera cam = Cam(aHandle);
        return cam != null && cam.mOpen;
    }

    private static void SetParam(int aHandle, Action<TSimCamera> aSet)
    {
        TSimCamera cam = Cam(aHandle);
        if (cam == null) return;
        lock (cam)
        {
            aSet(cam);
            cam.mFull = null;
        }
    }

    internal static void camDevice_set_gain(int aHandle, int aVal, bool aFlag) => SetParam(aHandle, c => c.mGain = aVal);
    internal static void camDevice_set_exposure_time(int aHandle, int aVal, bool aFlag) => SetParam(aHandle, c => c.mExposure = aVal);
    internal static void camDevice_set_absolute_exposure_time(int aHandle, int aVal, bool aFlag) => SetParam(aHandle, c => c.mExposure = aVal);
    internal static void camDevice_set_gamma(int aHandle, int aVal, bool aFlag) => SetParam(aHandle, c => c.mGamma = aVal);
    internal static void camDevice_set_rotation(int aHandle, int aAngle) => SetParam(aHandle, c => c.mRotation = aAngle);
    internal static void camDevice_set_flip(int aHandle, bool aFlip) => SetParam(aHandle, c => c.mFlip = aFlip);
    internal static void camDevice_set_img_fps(int aHandle, int aFps) => SetParam(aHandle, c => c.mFps = aFps);
    internal static void camDevice_set_low_pixel_scale(int aHandle, int aScale) => SetParam(aHandle, c => c.mLowPixelScale = aScale);
    internal static void camDevice_set_get_img_enable(int aHandle, bool aEnable) => SetParam(aHandle, c => c.mGetImgEnable = aEnable);

    internal static bool camDevice_get_get_img_enable(int aHandle)
    {
        TSimCamera cam = Cam(aHandle);
        return cam != null && cam.mGetImgEnable;
    }

    internal static double camDevice_get_actual_img_fps(int aHandle)
    {
        TSimCamera cam = Cam(aHandle);
        if (cam == null) return 0;
        lock (cam) return cam.mFrameTimes.Count(t => mClock.ElapsedMilliseconds - t < 1000);
    }

    /// <summary>
    /// A new frame when one is due at the set frame rate (shrunk by the low-pixel scale), null
    /// otherwise; with grabbing disabled, the last frame again.
    /// </summary>
    internal static Bitmap camDevice_get_one_bitmap(int aHandle)
    {
        TSimCamera cam = Cam(aHandle);
        if (cam == null) return null;
        lock (cam)
        {
            if (!cam.mOpen) return null;
            if (!cam.mGetImgEnable) return cam.mLast == null ? null : (Bitmap) cam.mLast.Clone();
            long now = mClock.ElapsedMilliseconds;
            if (cam.mLastTime >= 0 && now - cam.mLastTime < 1000 / Math.Max(1, cam.mFps)) return null;
            // the actual frame rate: frames given out in the last second
            cam.mFrameTimes.Enqueue(now);
            while (now - cam.mFrameTimes.Peek() >= 1000) cam.mFrameTimes.Dequeue();
            cam.mLastTime = now;
            Bitmap full = FullFrame(cam);
            int scale = Math.Max(1, cam.mLowPixelScale);
            cam.mLast = scale == 1 ? (Bitmap) full.Clone() : new Bitmap(full, Math.Max(1, full.Width / scale), Math.Max(1, full.Height / scale));
            return (Bitmap) cam.mLast.Clone();
        }
    }

    /// <summary>
    /// A copy of the newest processed full-resolution frame of camera slot aCamIdx, or null when
    /// that camera is not open.
    /// </summary>
    internal static Bitmap CurrentFrame(int aCamIdx)
    {
        TSimCamera cam = Cam(aCamIdx + 1);
        if (cam == null) return null;
        lock (cam) return cam.mOpen ? (Bitmap) FullFrame(cam).Clone() : null;
    }

    private static Bitmap LoadPicture(int aSlot)
    {
        int n = (aSlot < mSortedCamId.Length ? mSortedCamId[aSlot] : aSlot) + 1;
        string path = Path.Combine(csUse.APPgetParamString("SimulateCameraPictureDir"), "test" + n + ".bmp");
        Bitmap frame;
        if (File.Exists(path))
        {
            // Read through a stream: libgdiplus opens a file name itself, without Mono's path mapping.
            using (MemoryStream data = new MemoryStream(File.ReadAllBytes(path)))
            using (Bitmap file = new Bitmap(data))
            {
                frame = file.Clone(new Rectangle(0, 0, file.Width, file.Height), PixelFormat.Format24bppRgb);
            }
            return frame;
        }
        frame = new Bitmap(640, 480, PixelFormat.Format24bppRgb);
        using (Graphics g = Graphics.FromImage(frame))
        using (Font font = new Font(FontFamily.GenericSansSerif, 14))
        {
            g.Clear(Color.FromArgb(24, 24, 24));
            string text = LanguageType == 1 ? "Simulated camera " + (aSlot + 1) + ": no picture " : "模拟相机" + (aSlot + 1) + "：没有图片 ";
            g.DrawString(text + path, font, Brushes.White, new RectangleF(20, 200, 600, 100));
        }
        return frame;
    }

    /// <summary>
    /// The picture with exposure as contrast (10000 is 1:1), gain as a brightness offset and gamma
    /// in percent (100 is linear; 0 means unset for each), then rotated clockwise (quarter turns,
    /// as 0-3 or in degrees) and mirrored left-right.
    /// </summary>
    private static Bitmap FullFrame(TSimCamera aCam)
    {
        if (aCam.mFull != null) return aCam.mFull;
        Bitmap frame = aCam.mSource.Clone(new Rectangle(0, 0, aCam.mSource.Width, aCam.mSource.Height), PixelFormat.Format24bppRgb);
        if (aCam.mExposure != 0 || aCam.mGain != 0 || aCam.mGamma != 0)
        {
            byte[] lut = new byte[256];
            double contrast = aCam.mExposure > 0 ? aCam.mExposure / 10000.0 : 1, gamma = aCam.mGamma > 0 ? 100.0 / aCam.mGamma : 1;
            for (int v = 0; v < 256; v++)
            {
                double o = Math.Max(0, Math.Min(255, (v - 128) * contrast + 128 + aCam.mGain));
                lut[v] = (byte) Math.Round(255 * Math.Pow(o / 255, gamma));
            }
            BitmapData data = frame.LockBits(new Rectangle(0, 0, frame.Width, frame.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            for (int y = 0; y < frame.Height; y++)
            {
                byte* row = (byte*) data.Scan0 + y * data.Stride;
                for (int x = 0; x < frame.Width * 3; x++) row[x] = lut[row[x]];
            }
            frame.UnlockBits(data);
        }
        int quarter = (aCam.mRotation % 90 == 0 ? aCam.mRotation / 90 : aCam.mRotation) & 3;
        frame.RotateFlip(new[] { RotateFlipType.RotateNoneFlipNone, RotateFlipType.Rotate90FlipNone, RotateFlipType.Rotate180FlipNone, RotateFlipType.Rotate270FlipNone }[quarter]);
        if (aCam.mFlip) frame.RotateFlip(RotateFlipType.RotateNoneFlipX);
        aCam.mFull = frame;
        return frame;
    }

    /// <summary>
    /// Grey levels (row by row) of the part of aImage inside aRect.
    /// </summary>
    internal static byte[] GrayPixels(Bitmap aImage, Rectangle aRect)
    {
        byte[] grey = new byte[aRect.Width * aRect.Height];
        BitmapData data = aImage.LockBits(aRect, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
        for (int y = 0; y < aRect.Height; y++)
        {
            byte* row = (byte*) data.Scan0 + y * data.Stride;
            for (int x = 0; x < aRect.Width; x++)
                grey[y * aRect.Width + x] = (byte) ((row[3 * x] * 29 + row[3 * x + 1] * 150 + row[3 * x + 2] * 77) >> 8);
        }
        aImage.UnlockBits(data);
        return grey;
    }
}
