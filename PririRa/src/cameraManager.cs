/*
 * Opens, closes and reconnects cameras on one background worker thread, driven by a shared state
 * field. openCamera, closeCamera and reconnectCamera accept a request only in eStandBy and just
 * set the state. The worker carries out the request through Common.VisionSystem, returns to
 * eStandBy and reports status. Only openCamera starts the worker, so close and reconnect act only
 * while a worker runs. Between requests the worker polls the cameraReady params every 20 ms and
 * reports changes when IsOpenedByProcess is set. A close ends the worker.
 */
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using BCClrLib.bcclr2cs;
using CyvoZo;

namespace PririRa
{
    //相机操作状态：空闲、打开、关闭、重连
    enum TCameraOperateState
    {
        eStandBy,
        eOpenCamera,
        eCloseCamera,
        eReconnectCamera
    }

    /*
        * 相机操作流程分类：检测的时候相机打开，等待回复消息后，进行软触发
        * 不用检测的时候（需要检测的时候也先校正一下），软件打开时相机打开，自由模式下保持相机打开状态，等待用户操作取图
    */
    class cameraManager
    {
        /// <summary>
        /// Filled from the list intCamDevice returns; element 0 is compared with the camera index
        /// in doOpenCamera to decide which cameras can open.
        /// </summary>
        public long[] CameraSnInfo;
        Thread _cameraOperateThread;
        //当前相机的操作状态
        TCameraOperateState _cameraOperateStatus = TCameraOperateState.eStandBy;
        /// <summary>
        /// The last status the idle loop reported; it starts false, so nothing is sent until every
        /// camera reads ready.
        /// </summary>
        bool replyAllCameraWorkStatus = false;      //所有相机的工作状态--正常or异常


        public cameraManager()
        {
            _cameraOperateStatus = TCameraOperateState.eStandBy;
            CameraSnInfo = new long[255];

        }

        ~cameraManager()
        {

            doCloseCamera();
        }

        void doOpenCamera()
        {

            System.Collections.IList SnList = Common.VisionSystem.intCamDevice(Common.UserConfig.cameraType, Common.UserConfig.currentCameraNum,
                                                                                Common.UserConfig.CamUseTriggerMode, Common.UserConfig.CamUseTriggerType, Common.UserConfig.NeedCheckCameraType);

            //将sn赋值给CameraSnInfo
            for (int i = 0; i < SnList.Count; i++)
            {
                CameraSnInfo[i] = (long)SnList[i];
            }
            Common.VisionSystem.setSortedCamId(Common.UserConfig.CameraSortIdx);
            //循环打开相机
            for (int i = 0; i < Common.UserConfig.currentCameraNum; i++)
            {
                //判断本次打开相机数是否超过检测到的相机数量
                if (i > CameraSnInfo[0] - 1)
                {
                    bcs.appShowMessage("camera" + (i + 1) + " open failed", 1);
                }
                else
                {
                    // The frame rate is set before opening, and openCamera is skipped for a camera
                    // already reporting open.
                    Common.VisionSystem.setImgFps((int)Common.UserConfig.cameraConfig[i].cameraPara.showFrameRate, i);
                    if (!Common.VisionSystem.getCameraStatus(i))
                        Common.VisionSystem.openCamera(i);
                }
            }

            //最长等待4秒，直到检测到，所有相机都正常打开
            Stopwatch wf = new Stopwatch();
            wf.Start();
            // Polls without sleeping for up to 4000 ms until every cameraReady{i} param is true;
            // the settings below are applied whether or not the wait succeeded.
            while (wf.ElapsedMilliseconds < 4000)
            {
                bool wg = true;
                for (int i = 0; i < Common.UserConfig.currentCameraNum; i++)
                {
                    if (csUse.APPgetParamBool("cameraReady" + i))
                    {
                        continue;
                    }
                    else
                    {
                        wg = false;
                        break;
                    }
                }
                if (wg == true)
                {
                    break;
                }
            }
            //设置相机参数，每个相机需要单独设置
            for (int i = 0; i < Common.UserConfig.currentCameraNum; i++)
            {

                // Each camera takes its own cameraConfig[i]; gamma is cast to int, and image
                // capture is enabled only after the other settings are applied.
                Common.VisionSystem.setGain(Common.UserConfig.cameraConfig[i].cameraPara.gain, i);
                Common.VisionSystem.setExposureTime(Common.UserConfig.cameraConfig[i].cameraPara.exploreTime, i);
                Common.VisionSystem.setGamma((int)Common.UserConfig.cameraConfig[i].cameraPara.gamma, i);
                Common.VisionSystem.setFlip(Common.UserConfig.cameraConfig[i].cameraPara.needReverseX, i);
                Common.VisionSystem.setRotation(Common.UserConfig.cameraConfig[i].cameraPara.rotation, i);
                Common.VisionSystem.setGetImgEnable(true, i);
                if (Common.UserConfig.cameraConfig[i].cameraPara.needShowLowPixel)
                    Common.VisionSystem.setLowPixelScale(Common.UserConfig.cameraConfig[i].cameraPara.lowPixelScale, i, false);
            }
        }
        void doCloseCamera()
        {
            // Closes each camera index up to currentCameraNum, then releases the device set
            // created by intCamDevice.
            for (int i = 0; i < Common.UserConfig.currentCameraNum; i++)
            {
                Common.VisionSystem.closeCamera(i);
            }
            Common.VisionSystem.destroyCamDevice();
        }

        void doReconnectCamera()
        {
            doCloseCamera();
            Stopwatch st = new Stopwatch();
            st.Start();
            // Spins for about 100 ms between the close and the reopen.
            while (st.ElapsedMilliseconds < 100)
            {

            }

            doOpenCamera();
        }

        public void start()
        {
            // A thread is created only when none exists; the worker clears this field when it
            // exits after a close, so a later open makes a new one.
            if (_cameraOperateThread == null)
            {
                _cameraOperateThread = new Thread(OperateCameraProcess);
                _cameraOperateThread.IsBackground = true;
                _cameraOperateThread.Start();
            }
        }

        public void openCamera()
        {
            // A request made while another is pending is dropped, not queued.
            if (_cameraOperateStatus != TCameraOperateState.eStandBy) return;
            _cameraOperateStatus = TCameraOperateState.eOpenCamera;
            start();
        }
        /// <summary>
        /// The worker thread ends after a close; a later openCamera starts a new worker thread.
        /// </summary>
        public void closeCamera()
        {
            if (_cameraOperateStatus != TCameraOperateState.eStandBy) return;
            _cameraOperateStatus = TCameraOperateState.eCloseCamera;
        }
        public void reconnectCamera()
        {
            if (_cameraOperateStatus != TCameraOperateState.eStandBy) return;
            _cameraOperateStatus = TCameraOperateState.eReconnectCamera;
        }

        void OperateCameraProcess()
        {

            while (true)
            {
                if (_cameraOperateStatus == TCameraOperateState.eOpenCamera) //相机关闭状态下，检测到打开相机命令
                {
                    doOpenCamera();
                    // For open and reconnect, the state returns to eStandBy before the status
                    // check, so a new request can be accepted while the reply is sent.
                    _cameraOperateStatus = TCameraOperateState.eStandBy;
                    checkAllCameraWorkStatus();
                }
                else if (_cameraOperateStatus == TCameraOperateState.eCloseCamera)
                {
                    doCloseCamera();
                    checkAllCameraWorkStatus();
                    // The field and the state are cleared before returning, which lets openCamera
                    // start a fresh worker.
                    _cameraOperateThread = null;
                    _cameraOperateStatus = TCameraOperateState.eStandBy;
                    return;
                }
                else if (_cameraOperateStatus == TCameraOperateState.eReconnectCamera)
                {
                    doReconnectCamera();
                    _cameraOperateStatus = TCameraOperateState.eStandBy;
                    checkAllCameraWorkStatus();
                }
                else    //当前相机未操作，判断相机工作状态
                {
                    //用于防止线程满负载循环，cpu飙高
                    Thread.Sleep(20);
                    // Becomes false at the first camera whose cameraReady param is false.
                    bool wd = true;
                    for (int i = 0; i < Common.UserConfig.currentCameraNum; i++)
                    {
                        if (csUse.APPgetParamBool("cameraReady" + i))
                        {
                            continue;
                        }
                        else
                        {
                            wd = false;
                            break;
                        }
                    }
                    // Replies only on a change: if one camera drops, false is sent once, and true
                    // is sent again only when every camera reads ready.
                    if (wd != replyAllCameraWorkStatus)
                    {
                        replyAllCameraWorkStatus = wd;
                        //发送相机工作状态
                        if (Common.IsOpenedByProcess)
                        {
                            Common.VisionSystem.replyCameraStatus(replyAllCameraWorkStatus);
                        }
                    }
                }

            }

        }

        /// <summary>
        /// 检查所有相机工作状态
        /// </summary>
        /// <returns></returns>
        bool checkAllCameraWorkStatus()
        {
            // Uses getCameraStatus rather than the cameraReady params; a camera count below 1
            // counts as not working, and when IsOpenedByProcess is set the reply is sent on every
            // call, whether or not the result changed.
            bool wd = true;
            if (Common.UserConfig.currentCameraNum < 1)
                wd = false;
            else
            {
                for (int i = 0; i < Common.UserConfig.currentCameraNum; i++)
                {
                    if (Common.VisionSystem.getCameraStatus(i))
                    {
                        continue;
                    }
                    else
                    {
                        wd = false;
                    }
                }
            }
            if (Common.IsOpenedByProcess)
                Common.VisionSystem.replyCameraStatus(wd);
            return wd;
        }
    }
}
