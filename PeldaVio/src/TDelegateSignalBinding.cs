/*
 * Registers managed callbacks with a native signal manager. Each connect method turns its delegate
 * into an unmanaged function pointer with Marshal.GetFunctionPointerForDelegate. It then hands
 * that pointer to one of four native connect calls (detect-result, common, index or view),
 * together with a signal slot found by adding a fixed byte offset to the pointer from
 * Module1.SignalManage(). The offsets run from 32 to 416 in steps of 16, so each slot spans 16
 * bytes. The function pointer does not keep its delegate alive, so every delegate passed in must
 * stay referenced for as long as native code may call it.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using PeldaVio;

/// <summary>
/// Holds no instance state; every instance reaches the manager through the same static
/// Module1.SignalManage() call.
/// </summary>
public class TDelegateSignalBinding : IDisposable
{
    public TDelegateSignalBinding()
    {
    }

    /// <summary>
    /// Slot at byte 32, detect-result signal. The byte* cast makes offsets count bytes, so +32
    /// lands 32 bytes past the manager base, not 32 signal objects further on.
    /// </summary>
    public unsafe void connectUpdateDetectResAndTime(signal_updateDetectResAndTime aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_detect_res((DetectResSignal*) ((byte*) Module1.SignalManage() + 32), funcptr);
    }

    /// <summary>
    /// Byte 48, common signal.
    /// </summary>
    public unsafe void connectUpdateUserConfig(signal_updateUserConfig aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_common((CommonSignal*) ((byte*) Module1.SignalManage() + 48), funcptr);
    }

    /// <summary>
    /// Byte 112, index signal, for the camera-index change handler.
    /// </summary>
    public unsafe void connectChangeCurCamIdx(signal_CurCamIdxChange aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_index((IndexSignal*) ((byte*) Module1.SignalManage() + 112), funcptr);
    }

    /// <summary>
    /// Byte 96, index signal, for the view-change handler.
    /// </summary>
    public unsafe void connectChangeView(signal_frmChange aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_index((IndexSignal*) ((byte*) Module1.SignalManage() + 96), funcptr);
    }

    /// <summary>
    /// Byte 64, common signal.
    /// </summary>
    public unsafe void connectDetetctTaskDone(signal_detetctTaskDone aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_common((CommonSignal*) ((byte*) Module1.SignalManage() + 64), funcptr);
    }

    /// <summary>
    /// Byte 80, common signal.
    /// </summary>
    public unsafe void connectTargetDetetctTaskDone(signal_targetDetetctTaskDone aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_common((CommonSignal*) ((byte*) Module1.SignalManage() + 80), funcptr);
    }

    // frmMain binds two views to mouseLocate; Mono makes no function pointer for a delegate with
    // several targets, so a one-target wrapper is passed and kept alive here.
    private static signal_mouseLocate mMouseLocate;

    /// <summary>
    /// Byte 128, view signal. Each call overwrites mMouseLocate, so this class holds only the most
    /// recent wrapper.
    /// </summary>
    public unsafe void connect_mouseLocate(signal_mouseLocate aFunction)
    {
        // The method group aFunction.Invoke builds a new delegate whose single target is the
        // multicast aFunction, so invoking it still reaches every bound view.
        mMouseLocate = aFunction.Invoke;
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(mMouseLocate);
        Module1.signal_connect_view((ViewSignal*) ((byte*) Module1.SignalManage() + 128), funcptr);
    }

    /// <summary>
    /// Byte 144, view signal.
    /// </summary>
    public unsafe void connect_setDetecteROI(signal_setDetecteROI aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_view((ViewSignal*) ((byte*) Module1.SignalManage() + 144), funcptr);
    }

    /// <summary>
    /// Byte 192; unlike its setter, this getter goes through the common connect call.
    /// </summary>
    public unsafe void connect_getDetecteROI(signal_getDetecteROI aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_common((CommonSignal*) ((byte*) Module1.SignalManage() + 192), funcptr);
    }

    /// <summary>
    /// Byte 208, view signal.
    /// </summary>
    public unsafe void connect_setEvaluateROI(signal_setEvaluateROI aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_view((ViewSignal*) ((byte*) Module1.SignalManage() + 208), funcptr);
    }

    /// <summary>
    /// Byte 224, common signal.
    /// </summary>
    public unsafe void connect_getEvaluateROI(signal_getEvaluateROI aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_common((CommonSignal*) ((byte*) Module1.SignalManage() + 224), funcptr);
    }

    /// <summary>
    /// Byte 288, view signal.
    /// </summary>
    public unsafe void connect_setMainForm(signal_setMainForm aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_view((ViewSignal*) ((byte*) Module1.SignalManage() + 288), funcptr);
    }

    /// <summary>
    /// Byte 240, common signal.
    /// </summary>
    public unsafe void connect_closeExe(signal_closeExe aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_common((CommonSignal*) ((byte*) Module1.SignalManage() + 240), funcptr);
    }

    /// <summary>
    /// Byte 256, view signal.
    /// </summary>
    public unsafe void connect_setLogFrmVisible(signal_setLogFrmVisible aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_view((ViewSignal*) ((byte*) Module1.SignalManage() + 256), funcptr);
    }

    /// <summary>
    /// Byte 272, view signal.
    /// </summary>
    public unsafe void connect_setCameraInfoVisible(signal_setCameraInfoVisible aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_view((ViewSignal*) ((byte*) Module1.SignalManage() + 272), funcptr);
    }

    /// <summary>
    /// Byte 304, view signal.
    /// </summary>
    public unsafe void connect_setCrossLineVisible(signal_setCrossLineVisible aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_view((ViewSignal*) ((byte*) Module1.SignalManage() + 304), funcptr);
    }

    /// <summary>
    /// Byte 320, common signal.
    /// </summary>
    public unsafe void connect_getModel(signal_getModel aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_common((CommonSignal*) ((byte*) Module1.SignalManage() + 320), funcptr);
    }

    /// <summary>
    /// Byte 336, index signal.
    /// </summary>
    public unsafe void connect_modifyModel(signal_modifyModel aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_index((IndexSignal*) ((byte*) Module1.SignalManage() + 336), funcptr);
    }

    /// <summary>
    /// Byte 352, index signal.
    /// </summary>
    public unsafe void connect_deleteModel(signal_deleteModel aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_index((IndexSignal*) ((byte*) Module1.SignalManage() + 352), funcptr);
    }

    /// <summary>
    /// Byte 368, common signal.
    /// </summary>
    public unsafe void connect_deleteAllModel(signal_deleteAllModel aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_common((CommonSignal*) ((byte*) Module1.SignalManage() + 368), funcptr);
    }

    /// <summary>
    /// Byte 384, index signal.
    /// </summary>
    public unsafe void connect_addMemoryModel(signal_addMemoryModel aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_index((IndexSignal*) ((byte*) Module1.SignalManage() + 384), funcptr);
    }

    /// <summary>
    /// Byte 400, common signal.
    /// </summary>
    public unsafe void connect_reconnectCamera(signal_reconnectCamera aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_common((CommonSignal*) ((byte*) Module1.SignalManage() + 400), funcptr);
    }

    /// <summary>
    /// Byte 416, index signal, the highest slot bound here.
    /// </summary>
    public unsafe void connect_calibrateCameraDone(signal_calibrateCameraDone aFunction)
    {
        void* funcptr = (void*) Marshal.GetFunctionPointerForDelegate(aFunction);
        Module1.signal_connect_index((IndexSignal*) ((byte*) Module1.SignalManage() + 416), funcptr);
    }

    /// <summary>
    /// Empty, so disposing releases nothing and disconnects none of the handlers registered above.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    /// <summary>
    /// Runs the empty Dispose(true) and marks the object as needing no finalization.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
