/*
 * Exercises TVisionSystem in two ways: against its simulated camera and against its HTTP command
 * server. For the camera tests, the camera reads pictures from a fresh temporary directory named
 * by the "SimulateCameraPictureDir" parameter. The tests write test1.bmp there, open camera 0 and
 * poll frames until one arrives. The server tests share one static TVisionSystem whose server is
 * started on a free loopback port handed over through PRIRIRA_VISION_PORT. Posted commands fire
 * the delegates bound through TDelegateSignalBinding, and any replies those delegates queue come
 * back in the same response.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BCClrLib.bcclr2cs;
using PeldaVio;
using Xunit;

public class CameraTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own directory and never
    /// sees another test's picture.
    /// </summary>
    readonly string mDir = Path.Combine(Path.GetTempPath(), "peldavio-" + Guid.NewGuid().ToString("N"));
    readonly TVisionSystem mVision = new TVisionSystem();

    public CameraTests()
    {
        Directory.CreateDirectory(mDir);
        // Set before any camera is opened, so the simulated camera looks in this test's directory.
        csUse.APPaddOrSetParamString("SimulateCameraPictureDir", mDir);
    }

    public void Dispose()
    {
        // The device is destroyed before the directory is deleted, so the camera is released
        // before its pictures go.
        mVision.destroyCamDevice();
        Directory.Delete(mDir, true);
    }

    void OpenCamera0()
    {
        IList sn = mVision.intCamDevice(0, 1, false, 0, false);
        // The unboxing cast only succeeds if the entry is boxed as a long; an int would throw
        // InvalidCastException.
        Assert.Equal(1L, (long)sn[0]);
        mVision.setSortedCamId(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 });
        mVision.setImgFps(1000, 0);
        mVision.openCamera(0);
    }

    Bitmap NextFrame()
    {
        // Polls up to 200 times with a 2 ms sleep, so about 400 ms plus call time, treating null
        // as "no frame yet".
        for (int i = 0; i < 200; i++)
        {
            Bitmap b = mVision.GetOneBitMapImage(0);
            if (b != null) return b;
            Thread.Sleep(2);
        }
        throw new TimeoutException();
    }

    [Fact]
    public void SimulatedCameraShowsItsPictureRotatedMirroredAndScaled()
    {
        // A black 40x20 picture with one red pixel at (0,0), so each transform can be read from
        // where that pixel lands.
        using (Bitmap pic = new Bitmap(40, 20))
        {
            using (Graphics g = Graphics.FromImage(pic)) g.Clear(Color.Black);
            pic.SetPixel(0, 0, Color.Red);
            pic.Save(Path.Combine(mDir, "test1.bmp"), System.Drawing.Imaging.ImageFormat.Bmp);
        }
        OpenCamera0();
        Assert.True(mVision.getCameraStatus(0));
        Assert.True(csUse.APPgetParamBool("cameraReady0"));

        Bitmap frame = NextFrame();
        Assert.Equal(new Size(40, 20), frame.Size);
        Assert.Equal(Color.Red.ToArgb(), frame.GetPixel(0, 0).ToArgb());
        Assert.Equal(Color.Black.ToArgb(), frame.GetPixel(39, 19).ToArgb());

        // A 90 degree turn swaps the sides to 20x40, and (x, y) goes to (height-1-y, x): red at
        // (0,0) lands at (20-1-0, 0) = (19,0).
        mVision.setRotation(90, 0);
        frame = NextFrame();
        Assert.Equal(new Size(20, 40), frame.Size);
        Assert.Equal(Color.Red.ToArgb(), frame.GetPixel(19, 0).ToArgb());

        // Rotation is reset first, so only the mirror acts: (0,0) goes to (40-1-0, 0) = (39,0).
        mVision.setRotation(0, 0);
        mVision.setFlip(true, 0);
        frame = NextFrame();
        Assert.Equal(Color.Red.ToArgb(), frame.GetPixel(39, 0).ToArgb());

        // A scale of 2 halves each side: 40x20 becomes 20x10.
        mVision.setLowPixelScale(2, 0, false);
        Assert.Equal(new Size(20, 10), NextFrame().Size);

        mVision.destroyCamDevice();
        Assert.False(mVision.getCameraStatus(0));
        Assert.False(csUse.APPgetParamBool("cameraReady0"));
    }

    [Fact]
    public void MissingPictureGivesDarkNoticeFrame()
    {
        OpenCamera0();
        Bitmap frame = NextFrame();
        int bright = 0;
        // Samples every second pixel in each direction, about a quarter of all pixels. The bound
        // width*height/40 therefore allows bright pixels in at most about a tenth of the samples,
        // and at least one must be bright.
        for (int y = 0; y < frame.Height; y += 2)
            for (int x = 0; x < frame.Width; x += 2)
                if (frame.GetPixel(x, y).GetBrightness() > 0.5f) bright++;
        Assert.InRange(bright, 1, frame.Width * frame.Height / 40);
    }

    [Fact]
    public void SharpPictureScoresHigherThanBlurredCopy()
    {
        string path = Path.Combine(mDir, "test1.bmp");
        // A checkerboard of 4-pixel squares; the expression (x/4 + y/4) & 1 alternates colour
        // every 4 pixels in both directions.
        using (Bitmap sharp = new Bitmap(64, 64))
        {
            for (int y = 0; y < 64; y++)
                for (int x = 0; x < 64; x++)
                    sharp.SetPixel(x, y, ((x / 4 + y / 4) & 1) == 0 ? Color.White : Color.Black);
            sharp.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
            OpenCamera0();
            TRect rect = new TRect();
            rect.init(8, 8, 48, 48);
            mVision.setEvaluateRect(rect, 0);
            int sharpScore = mVision.GetImageEvaScore(0);

            // Each pixel of the 8x8 copy covers 8x8 source pixels, so the 4-pixel edges cannot
            // survive; scaling back up bilinearly gives soft gradients.
            using (Bitmap small = new Bitmap(sharp, 8, 8))
            using (Bitmap blurred = new Bitmap(64, 64))
            {
                using (Graphics g = Graphics.FromImage(blurred))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                    g.DrawImage(small, 0, 0, 64, 64);
                }
                blurred.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            // The blurred picture overwrites the same file while the camera is open, and the
            // camera is reconnected before the second score is taken.
            mVision.reConnectCamra(0);
            Assert.True(sharpScore > mVision.GetImageEvaScore(0));
        }
    }
}

public class VisionServerTests
{
    /// <summary>
    /// Static fields initialize in textual order, so Vision and Binding exist before StartServer
    /// runs for Port.
    /// </summary>
    static readonly TVisionSystem Vision = new TVisionSystem();
    static readonly TDelegateSignalBinding Binding = new TDelegateSignalBinding();
    static readonly int Port = StartServer();
    static bool? MainFormShown;
    static int UserConfigUpdates;
    static signal_setMainForm SetMainForm = v => MainFormShown = v;
    /// <summary>
    /// Answers any modifyModel with id + 4, so "modifyModel 3" must reply "replyGetModelDone 7".
    /// </summary>
    static signal_modifyModel ModifyModel = id => Vision.replyGetModelDone(id + 4);
    static signal_updateUserConfig UpdateUserConfig = () => UserConfigUpdates++;

    static int StartServer()
    {
        // Port 0 makes the OS choose a free loopback port. The listener is stopped again so the
        // server can bind that port itself.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        // Set before startVisonServer, so the server starts with this port already in the
        // environment.
        Environment.SetEnvironmentVariable("PRIRIRA_VISION_PORT", port.ToString());
        Vision.startVisonServer();
        return port;
    }

    static string Post(string command)
    {
        using (WebClient client = new WebClient { Proxy = null })
            return client.UploadString("http://127.0.0.1:" + Port + "/", "POST", command);
    }

    [Fact]
    public void HostCommandFiresConnectedDelegateAndReplyComesBack()
    {
        Binding.connect_setMainForm(SetMainForm);
        Binding.connect_modifyModel(ModifyModel);
        Assert.Equal("ok\n", Post("setMainForm true"));
        Assert.True(MainFormShown);
        // The reply queued by the delegate while the command runs is appended after "ok" in the
        // same response.
        Assert.Equal("ok\nreplyGetModelDone 7\n", Post("modifyModel 3"));
    }

    [Fact]
    public void HostUserConfigUpdateIsReadBackByGetUserConfigTCP()
    {
        TUserConfigTCPParaCSharp config = new TUserConfigTCPParaCSharp { mValidScore = 60, mShowMainForm = true, cameraConfig = new ArrayList() };
        // Nine camera entries. The later Count check shows that an indexed update changes entry 1
        // without adding to the list.
        for (int i = 0; i < 9; i++) config.cameraConfig.Add(new TCameraConfigCSharp());
        Vision.setUserConfigTCP(config);
        Binding.connectUpdateUserConfig(UpdateUserConfig);
        // The counter is static and shared across tests, so only the increase caused by this post
        // is checked.
        int updates = UserConfigUpdates;

        // One command carries several space-separated name=value pairs; [i] picks a camera entry.
        Post("updateUserConfig mValidScore=75 mShowMainForm=false cameraConfig[1].mGain=9");

        Assert.Equal(updates + 1, UserConfigUpdates);
        TUserConfigTCPParaCSharp read = Vision.getUserConfigTCP();
        Assert.Equal(75, read.mValidScore);
        Assert.False(read.mShowMainForm);
        Assert.Equal(9, ((TCameraConfigCSharp)read.cameraConfig[1]).mGain);
        Assert.Equal(9, read.cameraConfig.Count);
    }
}
