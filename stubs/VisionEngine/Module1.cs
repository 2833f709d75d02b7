// Stand-in for the native vision engine that PeldaVio/src/Module1.cs imported (the native
// half of the PeldaVio bridge, not shipped): the engine's memory blocks, its signals and the
// calibration store. Cameras are in Module1.Camera.cs, the vision server in Module1.Server.cs.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal struct TVisionServer { }
internal struct TVisionClient { }
internal struct TCamDeviceManager { }
internal struct TSignalManage { }
internal struct DetectResSignal { }
internal struct CommonSignal { }
internal struct IndexSignal { }
internal struct ViewSignal { }

internal static unsafe partial class Module1
{
    internal const int MaxCameras = 9;

    // Unmanaged blocks laid out as the bridge reads them: one 4-byte device handle per camera slot,
    // the server's per-camera auto low-pixel bytes at 696+i, and one 16-byte slot per signal.
    private static readonly IntPtr mCamDeviceManager = AllocZeroed(64);
    private static readonly IntPtr mVisionServer = AllocZeroed(1024);
    private static readonly IntPtr mVisionClient = AllocZeroed(16);
    private static readonly IntPtr mSignalManage = AllocZeroed(512);

    internal static int LanguageType;
    internal static readonly double[][] IntrinsicMatrices = new double[MaxCameras][];
    internal static readonly double[][] HandEyeMatrices = new double[MaxCameras][];

    private static IntPtr AllocZeroed(int aSize)
    {
        IntPtr p = Marshal.AllocHGlobal(aSize);
        for (int i = 0; i < aSize; i++) Marshal.WriteByte(p, i, 0);
        return p;
    }

    internal static TCamDeviceManager* CamDeviceManager() => (TCamDeviceManager*) mCamDeviceManager;
    internal static TVisionServer* VisionServer() => (TVisionServer*) mVisionServer;
    internal static TVisionClient* VisionClient() => (TVisionClient*) mVisionClient;
    internal static TSignalManage* SignalManage() => (TSignalManage*) mSignalManage;

    internal static void signal_connect_detect_res(DetectResSignal* aSignal, void* aFunc) => *(IntPtr*) aSignal = (IntPtr) aFunc;
    internal static void signal_connect_common(CommonSignal* aSignal, void* aFunc) => *(IntPtr*) aSignal = (IntPtr) aFunc;
    internal static void signal_connect_index(IndexSignal* aSignal, void* aFunc) => *(IntPtr*) aSignal = (IntPtr) aFunc;
    internal static void signal_connect_view(ViewSignal* aSignal, void* aFunc) => *(IntPtr*) aSignal = (IntPtr) aFunc;

    /// <summary>
    /// The delegate connected at the SignalManage() offset, turned back from its function pointer,
    /// or null when nothing is connected. Offsets: 32 detect result, 64 detect task done, 80 target
    /// detect task done, the rest as TDelegateSignalBinding lists them.
    /// </summary>
    internal static T SignalAt<T>(int aOffset) where T : class
    {
        IntPtr func = *(IntPtr*) ((byte*) mSignalManage + aOffset);
        return func == IntPtr.Zero ? null : Marshal.GetDelegateForFunctionPointer(func, typeof(T)) as T;
    }

    internal static void calibrate_set_matrix(double[][] aStore, int aCamIdx, List<double> aMatrix)
    {
        if (aCamIdx < 0 || aCamIdx >= MaxCameras || aMatrix == null || aMatrix.Count != 9) return;
        lock (aStore) aStore[aCamIdx] = aMatrix.ToArray();
    }
}
