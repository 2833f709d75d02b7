/*
 * Holds the program's shared state: singletons for the camera manager, configuration objects and
 * the vision, detect, model and calibrate subsystems, plus fixed data folders and delegate fields
 * used as signals between parts of the program. Each singleton property builds its instance on
 * first read and returns that same instance afterwards, so whichever code reads a property first
 * decides when construction happens. IsOpenedByProcess must be set before the first read of
 * ModelSystem, because that read decides whether the model database is loaded. The signal fields
 * start null and are filled in by whoever subscribes.
 */
using System;
using CyvoZo;
using System.Windows.Forms;
using PeldaVio;

namespace PririRa
{
    /// <summary>
    /// Static, so each member lives for the whole process and there is exactly one copy of each
    /// singleton field.
    /// </summary>
    static class Common
    {
        public const int GMaxCameraCount = 9;

        /// <summary>
        /// Clamps aValue into the control's Minimum..Maximum range so the result can be assigned to
        /// its Value without going out of bounds; with a range of 0 to 100, 150.5 yields 100, -3
        /// yields 0 and 42.7 stays 42.7. The double-to-decimal cast throws OverflowException for
        /// NaN, infinity or magnitudes beyond decimal's range.
        /// </summary>
        public static decimal CheckControlValue(double aValue, NumericUpDown aControl)//满足控件范围
        {
            decimal tem;
            if (aControl.Minimum > (decimal)aValue)
                tem = aControl.Minimum;
            else if (aControl.Maximum < (decimal)aValue)
                tem =aControl.Maximum;
            else
                tem = (decimal)aValue;
            return tem;
        }

        private static cameraManager _cameraOperator;
        public static cameraManager CameraOperator
        {
            get
            {
                // Created only on the first read; every later read returns the same object.
                if (_cameraOperator == null)
                {
                    _cameraOperator = new cameraManager();
                }
                return _cameraOperator;
            }
        }


        private static TDelegateSignalBinding _delegateSignalBinding;
        public static TDelegateSignalBinding DelegateSignalBinding
        {
            get
            {
                if (_delegateSignalBinding == null)
                {
                    _delegateSignalBinding = new TDelegateSignalBinding();
                }
                return _delegateSignalBinding;
            }
        }

        private static TUserConfig _userConfig;
        public static TUserConfig UserConfig
        {
            get
            {
                if(_userConfig==null)
                {
                    _userConfig = new TUserConfig();
                }
                return _userConfig;
            }
            set
            {
                if (_userConfig == null)
                {
                    _userConfig = new TUserConfig();
                }
                // Assigning null leaves the field empty, so the next read builds a fresh default
                // TUserConfig.
                _userConfig = value;
            }
        }

        private static TCalibrateConfig _calibrateConfig;
        public static TCalibrateConfig CalibrateConfig
        {
            get
            {
                if (_calibrateConfig == null)
                {
                    _calibrateConfig = new TCalibrateConfig();
                    // initData runs only on instances built here; an instance assigned through the
                    // setter is kept exactly as given.
                    _calibrateConfig.initData();
                }
                return _calibrateConfig;
            }
            set
            {
                if (_calibrateConfig == null)
                {
                    _calibrateConfig = new TCalibrateConfig();
                    _calibrateConfig.initData();
                }
                _calibrateConfig = value;
            }
        }

        private static TVisionSystem _visionSystem;
        public static TVisionSystem VisionSystem
        {
            get
            {
                if (_visionSystem == null)
                {
                    _visionSystem = new TVisionSystem();
                }
                return _visionSystem;
            }
        }

        private static TDetectSystem _detectSystem;
        public static TDetectSystem DetectSystem
        {
            get
            {
                if (_detectSystem == null)
                {
                    _detectSystem = new TDetectSystem();
                }
                return _detectSystem;
            }
        }

        private static TModelSystem _modelSystem;
        public static TModelSystem ModelSystem
        {
            get
            {
                if (_modelSystem == null)
                {
                    _modelSystem = new TModelSystem();
                    // The model database is loaded only when the program runs on its own. Because
                    // this branch runs once, changing IsOpenedByProcess after the first read no
                    // longer affects loading.
                    if(!IsOpenedByProcess)  _modelSystem.LoadModelDataBase();
                }
                return _modelSystem;
            }
        }

        private static TCalibrateSystem _calibrateSystem;
        public static TCalibrateSystem CalibrateSystem
        {
            get
            {
                if (_calibrateSystem == null)
                {
                    _calibrateSystem = new TCalibrateSystem();
                }
                return _calibrateSystem;
            }
        }

        public delegate void signal_appCPULimit(int CpuUsage);
        public delegate void signal_controlPanel(Boolean isShow);
        /// <summary>
        /// Current model and detect settings shared by all code, created when the class is first
        /// used rather than lazily.
        /// </summary>
        public static TModelCSharp mFCurrentModel = new TModelCSharp();
        public static TTargetDetectCSharp  mFCurrentDetectConfig = new TTargetDetectCSharp();

        /// <summary>
        /// Each folder after the first sits inside the configuration tree, with model pictures and
        /// detect parameters both under the configuration folder; trailing backslashes let file
        /// names be appended directly.
        /// </summary>
        public static string GAppCommonPath = @"D:\fsdata\";
        public static string GAppConfigPath = @"D:\fsdata\EVVIZA\PririRa\";
        public static string GAppModelConfigPath = @"D:\fsdata\EVVIZA\PririRa\model\modelPicture\";
        public static string GAppDetectConfigPath = @"D:\fsdata\EVVIZA\PririRa\model\detectParams\";
        public static PririRaStr GPririRaStr = new PririRaStr();

        public static bool IsOpenedByProcess = false;//判断是否由其他进程调用，调用为true，独自开启为false

        /// <summary>
        /// Signal delegates stay null until a subscriber assigns them, so callers must test for
        /// null before raising one or a NullReferenceException is thrown.
        /// </summary>
        public static signal_controlPanel controlPanel = null;
        public static signal_appCPULimit appCPULimit = null;
        public static signal_updateDetectResAndTime updateDetectResAndTime = null;
        public static signal_updateUserConfig updateUserConfig = null;
        public static signal_CurCamIdxChange curCamIdxChange = null;
        public static signal_frmChange frmChange = null;
        public static signal_detetctTaskDone detetctTaskDone = null;
        public static signal_targetDetetctTaskDone targetDetetctTaskDone = null;
        public static signal_closeExe closeExe = null;
        public static signal_mouseLocate mouseLocate = null;
        public static signal_setDetecteROI openDetectROI = null;
        public static signal_setEvaluateROI openEvaluateROI = null;
        public static signal_setLogFrmVisible openLogFrm = null;//控制显示日志界面
        public static signal_setMainForm openMainForm = null;
        public static signal_setCameraInfoVisible openCameraInfo = null;
        public static signal_setCrossLineVisible openCrossLine = null;
        public static signal_getModel getModel = null;//获取模块
        public static signal_modifyModel modifyModel = null;
        public static signal_deleteModel deleteModel = null;
        public static signal_deleteAllModel deleteAllModel = null;
        public static signal_addMemoryModel addMemoryModel = null;
        public static signal_reconnectCamera reconnectCamera = null;
        public static signal_calibrateCameraDone calibrateCameraDone = null;
    }
}
