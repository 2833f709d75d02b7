/*
 * Wraps three native objects, the vision server, vision client and camera device manager, behind
 * instance methods. intCamDevice must run first: it initialises the devices, stores the camera
 * type and sets isInitedSuccess, which most camera calls check before acting. destroyCamDevice
 * clears the devices and the flag. Camera calls find a device by reading an int handle at slot
 * aCamIdx of the device manager, and they skip or return a default when that handle is 0. The
 * reply methods forward results to the client, and the rest pass settings or queries to the
 * server.
 */
using System;
using System.Collections;
using System.Drawing;
using PeldaVio;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

/// <summary>
/// Instance state is only the init flag, camera type and count; the native objects are reached
/// through parameterless static Module1 calls rather than held here.
/// </summary>
public class TVisionSystem : IDisposable
{
    /// <summary>
    /// Camera type from the last intCamDevice call, passed on by open and reconnect; 0 until then.
    /// </summary>
    private int cameraType;
    /// <summary>
    /// True only after intCamDevice finds at least one camera; destroyCamDevice sets it back to
    /// false.
    /// </summary>
    private bool isInitedSuccess;
    /// <summary>
    /// Camera count from the last init, also placed first in the list intCamDevice returns.
    /// </summary>
    private int camCout;

    /// <summary>
    /// Starts uninitialised, so camera setters do nothing and getters return their defaults until
    /// intCamDevice succeeds.
    /// </summary>
    public TVisionSystem()
    {
        this.isInitedSuccess = false;
    }

    /// <summary>
    /// Not guarded by isInitedSuccess, so it can run before any camera is initialised.
    /// </summary>
    public unsafe void startVisonServer()
    {
        Module1.server_start_vision(Module1.VisionServer());
    }

    /// <summary>
    /// The reply methods pass their arguments unchanged to the native client and check no camera
    /// state.
    /// </summary>
    public unsafe void replyGetModelDone(int aId)
    {
        Module1.client_reply_get_model(Module1.VisionClient(), aId);
    }

    public unsafe void replyMouseLocateCoordinate(int aCameraIdx, int aX, int aY)
    {
        Module1.client_reply_mouse_locate_coordinate(Module1.VisionClient(), aCameraIdx, aX, aY);
    }

    public unsafe void replyEditModelDone([MarshalAs(UnmanagedType.U1)] bool aRes)
    {
        Module1.client_reply_edit_model_done(Module1.VisionClient(), aRes);
    }

    public unsafe void replyEditModelStatu(int aStatu)
    {
        Module1.client_reply_edit_model_statu(Module1.VisionClient(), aStatu);
    }

    public unsafe void replyMouseLocateStatus(int aStatu)
    {
        Module1.client_reply_mouse_locate_status(Module1.VisionClient(), aStatu);
    }

    public unsafe void replyManualDetectRes([MarshalAs(UnmanagedType.U1)] bool aRes, double aX, double aY, double aAngle, int aCameraIdx)
    {
        Module1.client_reply_manual_detect_res(Module1.VisionClient(), aRes, aX, aY, aAngle, aCameraIdx);
    }

    public unsafe void replyCameraStatus([MarshalAs(UnmanagedType.U1)] bool aCameraStatus)
    {
        Module1.client_reply_camera_status(Module1.VisionClient(), aCameraStatus);
    }

    /// <summary>
    /// Clears the device manager and resets the flag, so later guarded camera calls return defaults
    /// until intCamDevice runs again.
    /// </summary>
    public unsafe void destroyCamDevice()
    {
        Module1.camDeviceManager_clear(Module1.CamDeviceManager());
        this.isInitedSuccess = false;
    }

    /// <summary>
    /// Returns false when uninitialised or when the slot holds no device; otherwise asks the device
    /// whether it is connected.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool getCameraStatus(int aCamIdx)
    {
        if (!this.isInitedSuccess)
        {
            return false;
        }
        // The manager is read as an int array: slot aCamIdx lies 4 × aCamIdx bytes from its base,
        // so camera 2 is at byte 8, and 0 means no device. aCamIdx must be a valid slot index.
        if (*((int*) Module1.CamDeviceManager() + aCamIdx) == 0)
        {
            return false;
        }
        bool connected = Module1.camDevice_is_cam_connected(*((int*) Module1.CamDeviceManager() + aCamIdx));
        // Keeps this object reachable until the native call has returned.
        GC.KeepAlive(this);
        return connected;
    }

    /// <summary>
    /// Opens with the camera type stored by intCamDevice; does nothing when uninitialised or when
    /// the slot is empty.
    /// </summary>
    public unsafe void openCamera(int aCamIdx)
    {
        if (this.isInitedSuccess && *((int*) Module1.CamDeviceManager() + aCamIdx) != 0)
        {
            Module1.camDevice_open_camera(*((int*) Module1.CamDeviceManager() + aCamIdx), this.cameraType, false);
        }
    }

    /// <summary>
    /// Same guard as open; a missing device is ignored rather than reported.
    /// </summary>
    public unsafe void closeCamera(int aCamIdx)
    {
        if (this.isInitedSuccess && *((int*) Module1.CamDeviceManager() + aCamIdx) != 0)
        {
            Module1.camDevice_close_camera(*((int*) Module1.CamDeviceManager() + aCamIdx), false);
        }
    }

    /// <summary>
    /// Reconnects using the stored camera type, behind the same guard.
    /// </summary>
    public unsafe void reConnectCamra(int aCamIdx)
    {
        if (this.isInitedSuccess && *((int*) Module1.CamDeviceManager() + aCamIdx) != 0)
        {
            Module1.camDevice_reconnect_camra(*((int*) Module1.CamDeviceManager() + aCamIdx), this.cameraType, false);
        }
    }

    /// <summary>
    /// The gain, exposure and gamma setters pass true as the native call's last argument, while
    /// open, close and reconnect pass false.
    /// </summary>
    public unsafe void setGain(int aVal, int aCamIdx)
    {
        if (this.isInitedSuccess && *((int*) Module1.CamDeviceManager() + aCamIdx) != 0)
        {
            Module1.camDevice_set_gain(*((int*) Module1.CamDeviceManager() + aCamIdx), aVal, true);
        }
    }

    public unsafe void setExposureTime(int aVal, int aCamIdx)
    {
        if (this.isInitedSuccess && *((int*) Module1.CamDeviceManager() + aCamIdx) != 0)
        {
            Module1.camDevice_set_exposure_time(*((int*) Module1.CamDeviceManager() + aCamIdx), aVal, true);
        }
    }

    public unsafe void setGamma(int aVal, int aCamIdx)
    {
        if (this.isInitedSuccess && *((int*) Module1.CamDeviceManager() + aCamIdx) != 0)
        {
            Module1.camDevice_set_gamma(*((int*) Module1.CamDeviceManager() + aCamIdx), aVal, true);
        }
    }

    /// <summary>
    /// Absolute exposure goes through a separate native setter from setExposureTime.
    /// </summary>
    public unsafe void setAbsExposureTime(int aVal, int aCamIdx)
    {
        if (this.isInitedSuccess && *((int*) Module1.CamDeviceManager() + aCamIdx) != 0)
        {
            Module1.camDevice_set_absolute_exposure_time(*((int*) Module1.CamDeviceManager() + aCamIdx), aVal, true);
        }
    }

    /// <summary>
    /// Rotation and flip take no third argument, unlike the gain and exposure setters.
    /// </summary>
    public unsafe void setRotation(int aAngle, int aCamIdx)
    {
        if (this.isInitedSuccess && *((int*) Module1.CamDeviceManager() + aCamIdx) != 0)
        {
            Module1.camDevice_set_rotation(*((int*) Module1.CamDeviceManager() + aCamIdx), aAngle);
        }
    }

    public unsafe void setFlip([MarshalAs(UnmanagedType.U1)] bool aNeedFlip, int aCamIdx)
    {
        if (this.isInitedSuccess && *((int*) Module1.CamDeviceManager() + aCamIdx) != 0)
        {
            Module1.camDevice_set_flip(*((int*) Module1.CamDeviceManager() + aCamIdx), aNeedFlip);
        }
    }

    /// <summary>
    /// Turns frame fetching on or off for one camera, guarded like the other setters.
    /// </summary>
    public unsafe void setGetImgEnable([MarshalAs(UnmanagedType.U1)] bool needGetImg, int aCamIdx)
    {
        if (this.isInitedSuccess && *((int*) Module1.CamDeviceManager() + aCamIdx) != 0)
        {
            Module1.camDevice_set_get_img_enable(*((int*) Module1.CamDeviceManager() + aCamIdx), needGetImg);
        }
    }

    /// <summary>
    /// Checks only that the slot is non-zero, not isInitedSuccess; an empty slot gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool getGetImgEnable(int aCamIdx)
    {
        if (*((int*) Module1.CamDeviceManager() + aCamIdx) == 0)
        {
            return false;
        }
        bool enabled = Module1.camDevice_get_get_img_enable(*((int*) Module1.CamDeviceManager() + aCamIdx));
        GC.KeepAlive(this);
        return enabled;
    }

    /// <summary>
    /// Sets the target frame rate; getActualImgFps reads back the rate the device reports.
    /// </summary>
    public unsafe void setImgFps(int aTargetFps, int aCamIdx)
    {
        if (this.isInitedSuccess && *((int*) Module1.CamDeviceManager() + aCamIdx) != 0)
        {
            Module1.camDevice_set_img_fps(*((int*) Module1.CamDeviceManager() + aCamIdx), aTargetFps);
        }
    }

    /// <summary>
    /// Returns 0 when uninitialised or when the slot is empty, so 0 can mean no device as well as
    /// no frames.
    /// </summary>
    public unsafe int getActualImgFps(int aCamIdx)
    {
        if (!this.isInitedSuccess)
        {
            return 0;
        }
        if (*((int*) Module1.CamDeviceManager() + aCamIdx) == 0)
        {
            return 0;
        }
        int fps = (int) Module1.camDevice_get_actual_img_fps(*((int*) Module1.CamDeviceManager() + aCamIdx));
        GC.KeepAlive(this);
        return fps;
    }

    /// <summary>
    /// Sets the device's low pixel scale and records the auto flag in the server, both behind the
    /// usual guard.
    /// </summary>
    public unsafe void setLowPixelScale(int aLowPixelScale, int aCamIdx, [MarshalAs(UnmanagedType.U1)] bool aIsAutoLowPixel)
    {
        if (this.isInitedSuccess && *((int*) Module1.CamDeviceManager() + aCamIdx) != 0)
        {
            // After this call, the auto flag goes into a server byte array at offset 696, one byte
            // per camera. The cast binds before the additions and a bool is one byte, so camera 2
            // writes byte 698.
            Module1.camDevice_set_low_pixel_scale(*((int*) Module1.CamDeviceManager() + aCamIdx), aLowPixelScale);
            *((bool*) Module1.VisionServer() + 696 + aCamIdx) = aIsAutoLowPixel;
        }
    }

    /// <summary>
    /// Creates the devices of aCameraType and returns boxed longs: [0] the number of cameras
    /// found, then their serial numbers.
    /// </summary>
    public unsafe IList intCamDevice(int aCameraType, int aCameraNum, [MarshalAs(UnmanagedType.U1)] bool aCamUseTriggerMode, int aCamUseTriggerType, [MarshalAs(UnmanagedType.U1)] bool aNeedCheckCameraType)
    {
        ArrayList snList = new ArrayList();
        // Init fills snList with serial numbers and returns the count.
        this.camCout = Module1.camDeviceManager_init(Module1.CamDeviceManager(), aCameraType, aCameraNum, snList);
        // Inserted after init, so the count takes index 0 and the serials shift up by one; with
        // two cameras found, the list is [2L, sn0, sn1].
        snList.Insert(0, (long) this.camCout);
        this.cameraType = aCameraType;
        // A count of 0 or less leaves the system uninitialised, so every guarded camera call then
        // does nothing.
        this.isInitedSuccess = this.camCout > 0;
        return snList;
    }

    /// <summary>
    /// Passes the camera order to the manager, with no init check.
    /// </summary>
    public unsafe void setSortedCamId(int[] aSortIdx)
    {
        Module1.camDeviceManager_set_sorted_id(Module1.CamDeviceManager(), aSortIdx);
    }

    /// <summary>
    /// User config goes to the server as a whole struct, with no camera guard; getUserConfigTCP
    /// reads it back the same way.
    /// </summary>
    public unsafe void setUserConfigTCP(TUserConfigTCPParaCSharp aConfig)
    {
        Module1.server_set_user_config(Module1.VisionServer(), aConfig);
    }

    public unsafe TUserConfigTCPParaCSharp getUserConfigTCP()
    {
        return Module1.server_get_user_config(Module1.VisionServer());
    }

    /// <summary>
    /// Stores the detect rectangle for aCamIdx on the server, with no init or slot check.
    /// </summary>
    public unsafe void setDetectRect(TRect aRect, int aCamIdx)
    {
        Module1.server_set_detect_rect(Module1.VisionServer(), aRect.toRectangle(), aCamIdx);
    }

    /// <summary>
    /// Same as setDetectRect, but for the evaluate rectangle.
    /// </summary>
    public unsafe void setEvaluateRect(TRect aRect, int aCamIdx)
    {
        Module1.server_set_evaluate_rect(Module1.VisionServer(), aRect.toRectangle(), aCamIdx);
    }

    /// <summary>
    /// The newest frame, or null when no new frame has come since the last call.
    /// </summary>
    public unsafe Bitmap GetOneBitMapImage(int aCamIdx)
    {
        // Also null before intCamDevice succeeds or when the slot is empty, so every caller must
        // null-check.
        if (!this.isInitedSuccess || *((int*) Module1.CamDeviceManager() + aCamIdx) == 0)
        {
            return null;
        }
        return Module1.camDevice_get_one_bitmap(*((int*) Module1.CamDeviceManager() + aCamIdx));
    }

    /// <summary>
    /// Sharpness inside the evaluation rectangle; -1 when there is no frame or no rectangle.
    /// </summary>
    public unsafe int GetImageEvaScore(int aCamIdx)
    {
        // Also -1 before init or for an empty slot; the score comes from the server by camera
        // index, not from the device handle.
        if (!this.isInitedSuccess || *((int*) Module1.CamDeviceManager() + aCamIdx) == 0)
        {
            return -1;
        }
        return Module1.server_image_eva_score(Module1.VisionServer(), aCamIdx);
    }

    /// <summary>
    /// Writes the static Module1.LanguageType, so the setting holds for the whole process rather
    /// than per instance.
    /// </summary>
    public void setCamSystemLanguageType(int aLanguageType)
    {
        Module1.LanguageType = aLanguageType;
    }

    /// <summary>
    /// Empty: disposing does not call destroyCamDevice, so devices stay initialised until that is
    /// called.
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
