// Stand-in for the native vision engine's server and client (see Module1.cs): the host sends one
// command per HTTP POST to 127.0.0.1:<PRIRIRA_VISION_PORT, default 7700>; each command fires its
// signal, and the program's client_reply_* answers are queued and returned in the responses.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using PeldaVio;

internal static unsafe partial class Module1
{
    internal const string PortVariable = "PRIRIRA_VISION_PORT";
    private static TcpListener mListener;
    private static readonly ConcurrentQueue<string> mReplies = new ConcurrentQueue<string>();
    private static readonly object mConfigLock = new object();
    private static TUserConfigTCPParaCSharp mUserConfig = DefaultUserConfig();
    private static readonly Rectangle[] mDetectRects = new Rectangle[MaxCameras];
    private static readonly Rectangle[] mEvaluateRects = new Rectangle[MaxCameras];

    internal static int ServerPort
    {
        get
        {
            int port;
            return int.TryParse(Environment.GetEnvironmentVariable(PortVariable), out port) ? port : 7700;
        }
    }

    internal static void server_start_vision(TVisionServer* aServer)
    {
        lock (mConfigLock)
        {
            if (mListener != null) return;
            mListener = new TcpListener(IPAddress.Loopback, ServerPort);
            mListener.Start();
        }
        new Thread(() =>
        {
            while (true)
            {
                TcpClient client = mListener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    try { Serve(client); }
                    catch (IOException) { } // the host dropped the connection
                });
            }
        }) { IsBackground = true, Name = "VisionServer" }.Start();
    }

    private static void Serve(TcpClient aClient)
    {
        using (aClient)
        {
            NetworkStream stream = aClient.GetStream();
            string requestLine = ReadLine(stream), line;
            int length = 0;
            while (!string.IsNullOrEmpty(line = ReadLine(stream)))
            {
                if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(line.Substring(15).Trim());
            }
            byte[] body = new byte[length];
            for (int read = 0; read < length;) read += stream.Read(body, read, length - read);
            int status = 200;
            string text;
            if (requestLine == null || !requestLine.StartsWith("POST "))
            {
                status = 405;
                text = "error: POST one command\n";
            }
            else
            {
                try
                {
                    text = "ok\n" + RunCommand(Encoding.UTF8.GetString(body).Trim());
                }
                catch (Exception e)
                {
                    status = 400;
                    text = "error: " + e.Message + "\n";
                }
            }
            string replies;
            while (mReplies.TryDequeue(out replies)) text += replies + "\n";
            byte[] answer = Encoding.UTF8.GetBytes(text);
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + (status == 200 ? " OK" : " Error") + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + answer.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(answer, 0, answer.Length);
        }
    }

    private static string ReadLine(Stream aStream)
    {
        StringBuilder sb = new StringBuilder();
        int c;
        while ((c = aStream.ReadByte()) >= 0 && c != '\n') if (c != '\r') sb.Append((char) c);
        return c < 0 && sb.Length == 0 ? null : sb.ToString();
    }

    /// <summary>
    /// Fires the signal of the command's name with its argument; returns the extra response lines.
    /// </summary>
    private static string RunCommand(string aBody)
    {
        string[] parts = aBody.Split((char[]) null, 2, StringSplitOptions.RemoveEmptyEntries);
        string command = parts.Length > 0 ? parts[0] : "", arg = parts.Length > 1 ? parts[1].Trim() : "";
        switch (command)
        {
            case "detect": return HostDetect(aBody);
            case "getReplies": return "";
            case "updateUserConfig":
                ApplyUserConfig(arg);
                SignalAt<signal_updateUserConfig>(48)?.Invoke();
                return "";
            case "frmChange": SignalAt<signal_frmChange>(96)?.Invoke(int.Parse(arg)); return "";
            case "CurCamIdxChange": SignalAt<signal_CurCamIdxChange>(112)?.Invoke(int.Parse(arg)); return "";
            case "mouseLocate": SignalAt<signal_mouseLocate>(128)?.Invoke(ParseBool(arg)); return "";
            case "setDetecteROI": SignalAt<signal_setDetecteROI>(144)?.Invoke(ParseBool(arg)); return "";
            case "setEvaluateROI": SignalAt<signal_setEvaluateROI>(208)?.Invoke(ParseBool(arg)); return "";
            case "closeExe": SignalAt<signal_closeExe>(240)?.Invoke(); return "";
            case "setLogFrmVisible": SignalAt<signal_setLogFrmVisible>(256)?.Invoke(ParseBool(arg)); return "";
            case "setCameraInfoVisible": SignalAt<signal_setCameraInfoVisible>(272)?.Invoke(ParseBool(arg)); return "";
            case "setMainForm": SignalAt<signal_setMainForm>(288)?.Invoke(ParseBool(arg)); return "";
            case "setCrossLineVisible": SignalAt<signal_setCrossLineVisible>(304)?.Invoke(ParseBool(arg)); return "";
            case "getModel": SignalAt<signal_getModel>(320)?.Invoke(); return "";
            case "modifyModel": SignalAt<signal_modifyModel>(336)?.Invoke(int.Parse(arg)); return "";
            case "deleteModel": SignalAt<signal_deleteModel>(352)?.Invoke(int.Parse(arg)); return "";
            case "addMemoryModel": SignalAt<signal_addMemoryModel>(384)?.Invoke(int.Parse(arg)); return "";
            case "reconnectCamera": SignalAt<signal_reconnectCamera>(400)?.Invoke(); return "";
            default: throw new ArgumentException("unknown command '" + command + "'");
        }
    }

    private static bool ParseBool(string aArg)
    {
        return aArg == "1" || bool.Parse(aArg);
    }

    private static string Num(double aVal) => aVal.ToString(CultureInfo.InvariantCulture);

    internal static void client_reply_get_model(TVisionClient* aClient, int aId) => mReplies.Enqueue("replyGetModelDone " + aId);
    internal static void client_reply_mouse_locate_coordinate(TVisionClient* aClient, int aCameraIdx, int aX, int aY) => mReplies.Enqueue("replyMouseLocateCoordinate " + aCameraIdx + " " + aX + " " + aY);
    internal static void client_reply_edit_model_done(TVisionClient* aClient, bool aRes) => mReplies.Enqueue("replyEditModelDone " + (aRes ? "true" : "false"));
    internal static void client_reply_edit_model_statu(TVisionClient* aClient, int aStatu) => mReplies.Enqueue("replyEditModelStatu " + aStatu);
    internal static void client_reply_mouse_locate_status(TVisionClient* aClient, int aStatu) => mReplies.Enqueue("replyMouseLocateStatus " + aStatu);
    internal static void client_reply_manual_detect_res(TVisionClient* aClient, bool aRes, double aX, double aY, double aAngle, int aCameraIdx) => mReplies.Enqueue("replyManualDetectRes " + (aRes ? "true" : "false") + " " + Num(aX) + " " + Num(aY) + " " + Num(aAngle) + " " + aCameraIdx);
    internal static void client_reply_camera_status(TVisionClient* aClient, bool aStatus) => mReplies.Enqueue("replyCameraStatus " + (aStatus ? "true" : "false"));

    private static TUserConfigTCPParaCSharp DefaultUserConfig()
    {
        TUserConfigTCPParaCSharp config = new TUserConfigTCPParaCSharp
        {
            mValidScore = 60, mShowLogForm = true, mShowCamMsgBar = true, mShowCrossCenterLine = true,
            mLowPixelScale = 1, mSaveDetectImg = true, mCpuUsage = 60, mCurrentCameraNum = 1, cameraConfig = new ArrayList()
        };
        for (int i = 0; i < MaxCameras; i++) config.cameraConfig.Add(new TCameraConfigCSharp());
        return config;
    }

    private static TUserConfigTCPParaCSharp CopyConfig(TUserConfigTCPParaCSharp aConfig)
    {
        aConfig.cameraConfig = aConfig.cameraConfig == null ? new ArrayList() : new ArrayList(aConfig.cameraConfig);
        return aConfig;
    }

    internal static void server_set_user_config(TVisionServer* aServer, TUserConfigTCPParaCSharp aConfig)
    {
        lock (mConfigLock) mUserConfig = CopyConfig(aConfig);
    }

    internal static TUserConfigTCPParaCSharp server_get_user_config(TVisionServer* aServer)
    {
        lock (mConfigLock) return CopyConfig(mUserConfig);
    }

    /// <summary>
    /// The host's new settings as space-separated name=value pairs: field names of
    /// TUserConfigTCPParaCSharp, or cameraConfig[i].field for a camera's TCameraConfigCSharp.
    /// </summary>
    internal static void ApplyUserConfig(string aPairs)
    {
        lock (mConfigLock)
        {
            object config = CopyConfig(mUserConfig);
            IList cameras = ((TUserConfigTCPParaCSharp) config).cameraConfig;
            foreach (string pair in aPairs.Split((char[]) null, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = pair.Split(new[] { '=' }, 2);
                string name = kv[0];
                if (name.StartsWith("cameraConfig["))
                {
                    int idx = int.Parse(name.Substring(13, name.IndexOf(']') - 13));
                    object camera = cameras[idx];
                    SetField(camera, name.Substring(name.IndexOf('.') + 1), kv[1]);
                    cameras[idx] = camera;
                }
                else SetField(config, name, kv[1]);
            }
            mUserConfig = (TUserConfigTCPParaCSharp) config;
        }
    }

    private static void SetField(object aBoxed, string aName, string aValue)
    {
        var field = aBoxed.GetType().GetField(aName);
        if (field == null) throw new ArgumentException("unknown setting '" + aName + "'");
        field.SetValue(aBoxed, field.FieldType == typeof(bool) ? ParseBool(aValue) : Convert.ChangeType(aValue, field.FieldType, CultureInfo.InvariantCulture));
    }

    internal static void server_set_detect_rect(TVisionServer* aServer, Rectangle aRect, int aCamIdx)
    {
        lock (mDetectRects) mDetectRects[aCamIdx] = aRect;
    }

    internal static void server_set_evaluate_rect(TVisionServer* aServer, Rectangle aRect, int aCamIdx)
    {
        lock (mEvaluateRects) mEvaluateRects[aCamIdx] = aRect;
    }

    /// <summary>
    /// The detection region of a camera in full-resolution pixels; empty when switched off.
    /// </summary>
    internal static Rectangle DetectRect(int aCamIdx)
    {
        lock (mDetectRects) return mDetectRects[aCamIdx];
    }

    /// <summary>
    /// Sharpness of the evaluation rectangle: mean gradient magnitude of the grey levels, x10.
    /// </summary>
    internal static int server_image_eva_score(TVisionServer* aServer, int aCamIdx)
    {
        Rectangle rect;
        lock (mEvaluateRects) rect = mEvaluateRects[aCamIdx];
        using (Bitmap frame = CurrentFrame(aCamIdx))
        {
            if (frame == null) return -1;
            rect.Intersect(new Rectangle(0, 0, frame.Width, frame.Height));
            if (rect.Width < 2 || rect.Height < 2) return -1;
            byte[] g = GrayPixels(frame, rect);
            double sum = 0;
            int w = rect.Width;
            for (int y = 0; y < rect.Height - 1; y++)
                for (int x = 0; x < w - 1; x++)
                {
                    int gx = g[y * w + x + 1] - g[y * w + x], gy = g[(y + 1) * w + x] - g[y * w + x];
                    sum += Math.Sqrt(gx * gx + gy * gy);
                }
            return (int) Math.Round(10 * sum / ((w - 1) * (rect.Height - 1)));
        }
    }
}
