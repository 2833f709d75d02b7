/*
 * Holds the application's user and camera settings, stores them as indented JSON in a config
 * directory, and keeps them in step with the vision system. TUserConfig starts from fixed defaults
 * for nine camera slots. loadFromFile reads config.json; failing that, it reads a legacy
 * TUserConfigQT file that supplies only camera parameters, trigger mode and camera type; failing
 * that, it creates an empty config.json and returns defaults. toTCPUserConfigPara flattens the
 * settings into a TCP parameter object, and updateUserConfigPara pulls the vision system's copy
 * back, runs UI and camera side effects for changed values, saves, and may reconnect the cameras.
 * TCalibrateConfig keeps per-camera 3x3 matrices in handEyeData.json and pushes loaded matrices
 * into the calibration system.
 */
using System;
using System.Collections.Generic;
using CyvoZo;
using valreVo;
using PeldaVio;
using Newtonsoft.Json;
using System.IO;
namespace PririRa
{
    /// <summary>
    /// Settings for one camera slot. The TUserConfig constructor creates nine of these, and JSON
    /// serialization of TUserConfig writes them out with all their public fields.
    /// </summary>
    internal class TCameraConfig
    {
        /// <summary>
        /// Device parameters such as exposure, gain, rotation and low-resolution display. Both
        /// toTCPUserConfigPara and updateUserConfigPara read and write pixel length through this
        /// object, not through the pixelLength field below.
        /// </summary>
        public TCameraPara cameraPara;
        public TRect ImgEvaRect;
        public TRect ImgDetectROI;
        public string virtualCamImgDir = "";
        /// <summary>
        /// Kept apart from cameraPara.pixelLength. initConfig sets this one to 0, and the TCP
        /// transfer methods never touch it.
        /// </summary>
        public double pixelLength = 0;


        /// <summary>
        /// The rectangles and parameters are created here so the fields are never null. initConfig
        /// still replaces both rectangles with freshly initialised ones.
        /// </summary>
        public TCameraConfig()
        {
            ImgDetectROI = new TRect();
            ImgEvaRect = new TRect();
            cameraPara = new TCameraPara();
        }

    }
    /// <summary>
    /// Flat per-camera record in the legacy settings layout, deserialized as the camera0 to camera8
    /// members of TUserConfigQT. loadFromFile copies the full parameter set only from camera0. For
    /// the other eight it copies rotation and needReverseX alone.
    /// </summary>
    internal class TCameraConfigQT
    {
        public int exploreTime;
        public int gain;
        public int gamma;

        public int brightness;

        public int showFrameRate;

        public int rotation;

        public bool needReverseX;

        public bool needShowLowPixel;

        public int lowPixelScale;
        public bool isAutoExposureModel;

        public int ImgEvaRectx;

        public int ImgEvaRecty;
        public int ImgEvaRectwidth;
        public int ImgEvaRectheight;
        public int ImgDetecteROIx;
        public int ImgDetecteROIy;
        public int ImgDetecteROIwidth;
        public int ImgDetecteROIheight;
        public string VirtualCameraImage;
        public double pixelLength;
    }

    /// <summary>
    /// The main user configuration, serialized to and from config.json as a whole. Both arrays are
    /// sized for nine cameras, and currentCameraNum decides how many of those slots
    /// updateUserConfigPara processes.
    /// </summary>
    internal class TUserConfig
    {
        public int currentCameraNum = 1;
        //最大相机数
        public int cameraType;
        public bool NeedCheckCameraType = false;
        //	// 程序启动时是否检测相机的数量

        // 临时变量
        public bool NeedDetectTest = false;
        public int DetectTestTimes = 5;
        public int DetectTestCamIdx = 0;
        //是否设置了相机ID，因为默认一开始相机的顺序就是从0开始的，当进入设置顺序界面后，才需要设置
        public bool SetCameraIdFlag;

        public int EXGProcessType;
        // 排齐方式
        public TCameraConfig[] cameraConfig = new TCameraConfig[9];
        /// <summary>
        /// Maps display position to camera index. It starts as the identity mapping 0..8, and
        /// initConfig and initCameraSortIdx both restore that mapping.
        /// </summary>
        public int[] CameraSortIdx = new int[9];
        public int currentDetectPriority; //0：匹配率优先 1：时间优先

        public bool markWithLightPara; //MarkPoint使用灯光亮度

        public bool CamUseTriggerMode; // 相机使用触发模式
        public int CamUseTriggerType; // 相机触发类型

        public bool multiCamShowOneView;       //多相机拼图模式
        public bool showModelsForm = true;
        public bool showLogForm = true;
        public bool showMainForm = true;

        public int languageType;
        public bool showCamMsgBar = true;

        public int camerasDetecteMethod;

        public bool expertRights;

        public bool showCrossCenterLine = true;
        public bool showDetecteROI = false;
        public bool aiSegEnable;
        public bool showEvaROI = false;
        public bool PICenterScanEnable = false;

        public int markType;
        public int markColor;
        public int LineMarkDirection;// 线特征识别搜索的方向

        public int GenericCornerDirection;

        /// <summary>
        /// Sent over TCP as an int and cast back to the enum when updates arrive. Any integer
        /// received is therefore stored, including one with no named member.
        /// </summary>
        public TGenericMarkConstrainTypeCSharp GenericMarkConstrain;// 普通定位线的过滤模式
        public int manualDetecteX;
        public int manualDetecteY;
        public int manualDetecteR;
        public double manualDetecteAngle;
        public int manualDetecteRoughStep;
        public double manualDetecteRoughAngle;
        public int manualDetectePreciseStep;
        public double manualDetectePreciseAngle;
        public int cpuUsage;         // 算法可使用的CPU最大限制
        public int currentModelID;   // 型号ID
        public int currentCamID = 0;//相机号

        public int FValidScore;// 用于判断Mark点识别是否成功的值，在CCD检测Mark点并调用确认Mark点识别成功函数时会判断是否
        public bool saveDetectImg;// 是否保存检测图像
        public bool openedByProcessShowControl;//是否是通过ProcessShowControl打开的
        public double saveImgInternal;    // 保存图像间隔
        public bool showDetModel = false;// 显示检测模板
        public int ModelShape;// 型号形状识别
        public int ModelMode;// 创建模板时的模式，开始识别时的模式

        /// <summary>
        /// Every new instance, including one that Newtonsoft creates before filling in fields from
        /// JSON, starts from the defaults set in initConfig.
        /// </summary>
        public TUserConfig()
        {
            initConfig();
        }
        /// <summary>
        /// Sets every default value, then builds the nine camera slots. Each slot gets a virtual
        /// image path built from the 1-based index, so slot 0 reads test1.bmp under GAppConfigPath
        /// and slot 8 reads test9.bmp. Each slot also gets a detect ROI initialised with (0, 0,
        /// 200, 200), an evaluation rect with (0, 0, 100, 100), low-pixel display off with scale 4,
        /// no mirroring and rotation 0.
        /// </summary>
        private void initConfig()
        {
            this.EXGProcessType = 0;
            this.currentDetectPriority = 0;
            this.markWithLightPara = false;
            CamUseTriggerMode = false;
            CamUseTriggerType = 0;
            multiCamShowOneView = false;
            expertRights = false;

            NeedCheckCameraType = false;

            SetCameraIdFlag = false;///默认需要复位，进入设置摄像头顺序界面才需要初始化
            // Identity order, so camera i is shown in position i until the user reorders the
            // cameras.
            for (int i = 0; i < 9; ++i)
            {
                CameraSortIdx[i] = i;
            }

            currentCameraNum = 1;

            currentModelID = 0;
            ModelShape = 0;
            languageType = 0;
            camerasDetecteMethod = 0;     // 0, Default   1,AsyncCollect



            showModelsForm = true;
            showLogForm = true;
            showMainForm = true;
            showCamMsgBar = true;
            showCrossCenterLine = true;
            showDetecteROI = false;
            showEvaROI = false;
            markType = 0;
            markColor = 0;
            //vision类型的Mark点
            LineMarkDirection = 0;
            GenericMarkConstrain = default(TGenericMarkConstrainTypeCSharp);
            manualDetecteX = 100;
            manualDetecteY = 100;
            manualDetecteR = 100;
            manualDetecteAngle = 0;
            manualDetecteRoughStep = 5;
            manualDetecteRoughAngle = 1;
            manualDetectePreciseStep = 1;
            manualDetectePreciseAngle = 0.01;
            cpuUsage = 60;     // 算法可使用的CPU最大限制

            FValidScore = 60;		// MARK点有效匹配值

            for (int i = 0; i < 9; ++i)
            {

                // The slot is replaced outright, so anything assigned to this index before
                // initConfig runs is discarded.
                cameraConfig[i] = new TCameraConfig();
                cameraConfig[i].virtualCamImgDir = Common.GAppConfigPath + "test" + Convert.ToString(i + 1) + ".bmp";
                cameraConfig[i].ImgDetectROI = new TRect();
                cameraConfig[i].ImgDetectROI.init(0, 0, 200, 200);
                cameraConfig[i].ImgEvaRect = new TRect();
                cameraConfig[i].ImgEvaRect.init(0, 0, 100, 100);

                // These assignments write into the cameraPara object that the TCameraConfig
                // constructor created. The values land in the array element itself.
                cameraConfig[i].cameraPara.needShowLowPixel = false;
                cameraConfig[i].cameraPara.lowPixelScale = 4;
                cameraConfig[i].cameraPara.needReverseX = false;
                cameraConfig[i].cameraPara.rotation = 0;
                cameraConfig[i].pixelLength = 0;


            }
            saveDetectImg = true;
            NeedDetectTest = false;
            DetectTestTimes = 5;
            DetectTestCamIdx = 0;
            showDetModel = false;
            openedByProcessShowControl = false;
            saveImgInternal = 10;

        }

        /// <summary>
        /// aFileName is a directory; the file config.json is appended to it with a backslash. Every
        /// public field is written as indented JSON, including the nine camera slots and the sort
        /// order.
        /// </summary>
        public static void saveToFile(TUserConfig aConfig, string aFileName)
        {
            JsonSerializerSettings settings = new JsonSerializerSettings();
            // 使用缩进进行格式化
            settings.Formatting = Newtonsoft.Json.Formatting.Indented;

            // 序列化对象
            string jsonOutput = JsonConvert.SerializeObject(aConfig, settings);

            // 写入格式化的 JSON
            configOperator.WriteJsonFile(aFileName + @"\config.json", jsonOutput);

        }
        //载入配置文件
        public static TUserConfig loadFromFile(string aFileName)
        {
            // Three outcomes. If config.json exists, it is deserialized, and a null result falls
            // back to defaults. If config.json is missing and the legacy file is also missing, the
            // directory and an empty config.json are created and defaults are returned. If
            // config.json is missing but the legacy file exists, defaults are returned with the
            // legacy camera values overlaid.
            bcs.outputDebugString("load2File"+ aFileName);
            
            String withoutLightPath = aFileName + @"\config.json";//不调灯光下的默认配置文件路径
            // Fixed absolute location of the legacy settings file. It is parsed as JSON into
            // TUserConfigQT, not as XML.
            String withLightPath = @"D:\fsdata\PririRa\model\PririRa.xml";//默认不调灯光的配置文件路径
            if (!File.Exists(withoutLightPath))
            {
                if (!File.Exists(withLightPath))
                {
                    // CreateDirectory does nothing when the directory already exists. The empty
                    // file is closed at once so the next load takes the config.json branch, where
                    // empty content leads to a null result and then to the defaults again.
                    Directory.CreateDirectory(aFileName);
                    File.Create(withoutLightPath).Close();
                    TUserConfig defaultResult = new TUserConfig();
                    return defaultResult;
                }
                else
                {
                    //方便测试，读取一个默认的原经过调试后的不调灯光下配置文件，
                    // 读取 JSON 数据
                    string withoutLightJsonContent = configOperator.GetJsonFile(withLightPath);
                    // The legacy record's nested camera objects are instantiated by its field
                    // initializers. Entries missing from the JSON therefore give zero values
                    // rather than null references.
                    TUserConfigQT withoutLightConfigQT = JsonConvert.DeserializeObject<TUserConfigQT>(withoutLightJsonContent);
                    //现阶段如果不调灯光，只需要相机的参数
                    TUserConfig withoutLightConfig = new TUserConfig();
                    // Camera 0 takes its full parameter set from the legacy record. The legacy
                    // pixelLength goes into cameraPara.pixelLength, the field that the TCP methods
                    // use.
                    withoutLightConfig.cameraConfig[0].cameraPara.exploreTime = withoutLightConfigQT.camera0.exploreTime;
                    withoutLightConfig.cameraConfig[0].cameraPara.gain = withoutLightConfigQT.camera0.gain;
                    withoutLightConfig.cameraConfig[0].cameraPara.gamma = withoutLightConfigQT.camera0.gamma;
                    withoutLightConfig.cameraConfig[0].cameraPara.brightness = withoutLightConfigQT.camera0.brightness;
                    withoutLightConfig.cameraConfig[0].cameraPara.showFrameRate = withoutLightConfigQT.camera0.showFrameRate;
                    withoutLightConfig.cameraConfig[0].cameraPara.rotation = withoutLightConfigQT.camera0.rotation;
                    withoutLightConfig.cameraConfig[0].cameraPara.needReverseX = withoutLightConfigQT.camera0.needReverseX;
                    withoutLightConfig.cameraConfig[0].cameraPara.needShowLowPixel = withoutLightConfigQT.camera0.needShowLowPixel;
                    withoutLightConfig.cameraConfig[0].cameraPara.lowPixelScale = withoutLightConfigQT.camera0.lowPixelScale;
                    withoutLightConfig.cameraConfig[0].cameraPara.isAutoExposureModel = withoutLightConfigQT.camera0.isAutoExposureModel;
                    withoutLightConfig.cameraConfig[0].cameraPara.pixelLength = withoutLightConfigQT.camera0.pixelLength;
                    // For cameras 1 to 8 only orientation is carried over, so exposure, gain and
                    // the other values keep the defaults from initConfig.
                    withoutLightConfig.cameraConfig[1].cameraPara.rotation = withoutLightConfigQT.camera1.rotation;
                    withoutLightConfig.cameraConfig[1].cameraPara.needReverseX = withoutLightConfigQT.camera1.needReverseX;
                    withoutLightConfig.cameraConfig[2].cameraPara.rotation = withoutLightConfigQT.camera2.rotation;
                    withoutLightConfig.cameraConfig[2].cameraPara.needReverseX = withoutLightConfigQT.camera2.needReverseX;
                    withoutLightConfig.cameraConfig[3].cameraPara.rotation = withoutLightConfigQT.camera3.rotation;
                    withoutLightConfig.cameraConfig[3].cameraPara.needReverseX = withoutLightConfigQT.camera3.needReverseX;
                    withoutLightConfig.cameraConfig[4].cameraPara.rotation = withoutLightConfigQT.camera4.rotation;
                    withoutLightConfig.cameraConfig[4].cameraPara.needReverseX = withoutLightConfigQT.camera4.needReverseX;
                    withoutLightConfig.cameraConfig[5].cameraPara.rotation = withoutLightConfigQT.camera5.rotation;
                    withoutLightConfig.cameraConfig[5].cameraPara.needReverseX = withoutLightConfigQT.camera5.needReverseX;
                    withoutLightConfig.cameraConfig[6].cameraPara.rotation = withoutLightConfigQT.camera6.rotation;
                    withoutLightConfig.cameraConfig[6].cameraPara.needReverseX = withoutLightConfigQT.camera6.needReverseX;
                    withoutLightConfig.cameraConfig[7].cameraPara.rotation = withoutLightConfigQT.camera7.rotation;
                    withoutLightConfig.cameraConfig[7].cameraPara.needReverseX = withoutLightConfigQT.camera7.needReverseX;
                    withoutLightConfig.cameraConfig[8].cameraPara.rotation = withoutLightConfigQT.camera8.rotation;
                    withoutLightConfig.cameraConfig[8].cameraPara.needReverseX = withoutLightConfigQT.camera8.needReverseX;
                    // Apart from these two, every other setting in the returned object is a
                    // default from the constructor.
                    withoutLightConfig.CamUseTriggerMode = withoutLightConfigQT.CamUseTriggerMode;
                    withoutLightConfig.cameraType = withoutLightConfigQT.cameraType;

                    return withoutLightConfig;
                }


            }
            else
            {
                // 读取 JSON 数据
                string jsonContent = configOperator.GetJsonFile(aFileName + @"\config.json");
                // Fields missing from the file keep the values that initConfig assigned before the
                // JSON was applied.
                TUserConfig result = JsonConvert.DeserializeObject<TUserConfig>(jsonContent);
                if (result == null)
                {
                    result = new TUserConfig();
                }
                return result;
            }



        }
        /// <summary>
        /// Restores the identity camera order and marks the camera IDs as not yet set, the same
        /// state that initConfig produces.
        /// </summary>
        public void initCameraSortIdx()
        {
            SetCameraIdFlag = false;
            for (int i = 0; i < 9; ++i)
            {
                CameraSortIdx[i] = i;
            }
        }

        /// <summary>
        /// Builds the parameter object that is sent over TCP. Settings the receiver treats as
        /// global (frame rate, low-pixel display and scale) are taken from camera 0 only, while
        /// exposure, gain, gamma, mirroring, rotation and pixel length are sent for each of the
        /// nine slots in array order. This is the reverse of updateUserConfigPara, which copies the
        /// global values back to every active camera.
        /// </summary>
        public TUserConfigTCPParaCSharp toTCPUserConfigPara()
        {
            TUserConfigTCPParaCSharp userPara=new TUserConfigTCPParaCSharp() ;
            userPara.cameraConfig = new System.Collections.Generic.List<TCameraConfigCSharp>();
            userPara.mEXProcessType = EXGProcessType;
            userPara.mCameraType = cameraType;
            userPara.mCurrentCameraNum = currentCameraNum;
            userPara.mShowFrameRate = cameraConfig[0].cameraPara.showFrameRate;
            userPara.mCamUseTriggerMode = CamUseTriggerMode;

            userPara.mValidScore = FValidScore;
            userPara.mMarkWithLightPara = markWithLightPara;
            userPara.mShowDetecteROI = showDetecteROI;
            userPara.mAISegEnable = aiSegEnable;
            userPara.mShowEvaROI = showEvaROI;
            userPara.mPICenterScanEnable = PICenterScanEnable;
            userPara.mShowLogForm=showLogForm;
            userPara.mShowMainForm = showMainForm;
            userPara.mShowCamMsgBar = showCamMsgBar;
            userPara.mShowCrossCenterLine = showCrossCenterLine;

            userPara.mNeedShowLowPixel = cameraConfig[0].cameraPara.needShowLowPixel;
            userPara.mLowPixelScale = cameraConfig[0].cameraPara.lowPixelScale;
            userPara.mCamerasDetecteMethod = camerasDetecteMethod;
            userPara.mExpertRights = expertRights;
            userPara.mMultiCamShowOneView = multiCamShowOneView;

            userPara.mMarkType = markType;
            userPara.mMarkColor= markColor;
            userPara.mLineMarkDirection = LineMarkDirection;
            // The enum is sent as its underlying integer, and updateUserConfigPara casts it back.
            userPara.mGenericMarkConstrainType = (int)GenericMarkConstrain;
            userPara.mShowDetModel = showDetModel;
            userPara.mSaveDetectImg=saveDetectImg;
            userPara.mCpuUsage=cpuUsage;
            userPara.mCurrentDetectPriority=currentDetectPriority;
            userPara.mModelShape=ModelShape;
           

            // All nine slots are sent whatever currentCameraNum is, so the list index equals the
            // camera index.
            for (int i =0;i< cameraConfig.Length;++i)
            {
                TCameraConfigCSharp temp=new TCameraConfigCSharp();

                temp.mExploreTime = cameraConfig[i].cameraPara.exploreTime;
                temp.mGain = cameraConfig[i].cameraPara.gain;
                temp.mGamma= cameraConfig[i].cameraPara.gamma;
                temp.needReverseX = cameraConfig[i].cameraPara.needReverseX;
                temp.rotation = cameraConfig[i].cameraPara.rotation;
                temp.pixelLength = cameraConfig[i].cameraPara.pixelLength;
               
                userPara.cameraConfig.Add(temp);
            }
            


            return userPara;
        }



        /// <summary>
        /// Pulls the vision system's current settings and copies over each value that differs. Some
        /// changes also have side effects: expert rights refreshes the mark-detect form, the
        /// one-view flag switches the camera layout, showDetModel opens or closes the model
        /// overlay, cpuUsage re-applies the CPU limit, and low-pixel and frame-rate changes update
        /// each camera. It then saves and, if camera type or trigger mode changed, reconnects the
        /// cameras. An exception logs an error and stops processing, so fields already copied stay
        /// changed, and the save and reconnect are skipped.
        /// </summary>
        public void updateUserConfigPara()
        {
            try
            {
                // Only a change in camera type or trigger mode sets this, since only those two
                // need the camera connection rebuilt.
                bool isCamRestart = false;//TCP配置中的 相机类型,触发模式 是需要重启相机连接的项

                //1 先对比获取到 C#端的实时数据
                //2 如果相同则 不同则将其更新到C++的this数据中
                TUserConfigTCPParaCSharp tempCurUserConfigTCP = Common.VisionSystem.getUserConfigTCP();
                if (this.EXGProcessType != tempCurUserConfigTCP.mEXProcessType)
                {
                    this.EXGProcessType = tempCurUserConfigTCP.mEXProcessType;
                }
                if (this.cameraType != tempCurUserConfigTCP.mCameraType)
                {
                    this.cameraType = tempCurUserConfigTCP.mCameraType;
                    isCamRestart = true;
                }
                if (this.currentCameraNum != tempCurUserConfigTCP.mCurrentCameraNum)
                {
                    this.currentCameraNum = tempCurUserConfigTCP.mCurrentCameraNum;
                }
                if (CamUseTriggerMode != tempCurUserConfigTCP.mCamUseTriggerMode)
                {
                    this.CamUseTriggerMode = tempCurUserConfigTCP.mCamUseTriggerMode;
                    isCamRestart = true;
                }
                if (this.FValidScore != tempCurUserConfigTCP.mValidScore)
                {
                    this.FValidScore = tempCurUserConfigTCP.mValidScore;
                }
                if (this.markWithLightPara != tempCurUserConfigTCP.mMarkWithLightPara)
                {
                    this.markWithLightPara = tempCurUserConfigTCP.mMarkWithLightPara; 
                }
                if (this.showDetecteROI != tempCurUserConfigTCP.mShowDetecteROI)
                {
                    this.showDetecteROI = tempCurUserConfigTCP.mShowDetecteROI; 
                }
                if (this.showEvaROI != tempCurUserConfigTCP.mShowEvaROI)
                {
                    this.showEvaROI = tempCurUserConfigTCP.mShowEvaROI; 
                }
                if (this.showLogForm != tempCurUserConfigTCP.mShowLogForm)
                {
                    this.showLogForm = tempCurUserConfigTCP.mShowLogForm; 
                }
                if (this.showMainForm != tempCurUserConfigTCP.mShowMainForm)
                {
                    this.showMainForm = tempCurUserConfigTCP.mShowMainForm;
                }
                if (this.showCamMsgBar != tempCurUserConfigTCP.mShowCamMsgBar)
                {
                    this.showCamMsgBar = tempCurUserConfigTCP.mShowCamMsgBar;
                }
                if (this.showCrossCenterLine != tempCurUserConfigTCP.mShowCrossCenterLine)
                {
                    this.showCrossCenterLine = tempCurUserConfigTCP.mShowCrossCenterLine; 
                }
                if (this.camerasDetecteMethod != tempCurUserConfigTCP.mCamerasDetecteMethod)
                {
                    this.camerasDetecteMethod = tempCurUserConfigTCP.mCamerasDetecteMethod;
                }
                if (this.expertRights != tempCurUserConfigTCP.mExpertRights)
                {
                    this.expertRights = tempCurUserConfigTCP.mExpertRights;
                    CommonFrm.FfrmMarkDetect.isEnterExpertRight();
                }
                if (this.multiCamShowOneView != tempCurUserConfigTCP.mMultiCamShowOneView)
                {
                    this.multiCamShowOneView = tempCurUserConfigTCP.mMultiCamShowOneView;
                    if (multiCamShowOneView)
                        CommonFrm.FfrmCameraView.ShowOneCameraView(Common.UserConfig.currentCamID);
                    else
                        CommonFrm.FfrmCameraView.ShowAllCameraView();


                }
                if (this.markType != tempCurUserConfigTCP.mMarkType)
                {
                    this.markType = tempCurUserConfigTCP.mMarkType;
                }
                if (this.markColor != tempCurUserConfigTCP.mMarkColor)
                {
                    this.markColor = tempCurUserConfigTCP.mMarkColor;
                }



                if (this.LineMarkDirection != tempCurUserConfigTCP.mLineMarkDirection)
                {
                    this.LineMarkDirection = tempCurUserConfigTCP.mLineMarkDirection;
                }
                if (this.GenericMarkConstrain != (TGenericMarkConstrainTypeCSharp)tempCurUserConfigTCP.mGenericMarkConstrainType)
                {
                    this.GenericMarkConstrain = (TGenericMarkConstrainTypeCSharp)tempCurUserConfigTCP.mGenericMarkConstrainType ;
                }



                if (this.showDetModel != tempCurUserConfigTCP.mShowDetModel)
                {
                    this.showDetModel=tempCurUserConfigTCP.mShowDetModel;
                    if (showDetModel)
                        CommonFrm.FfrmCameraView.OpenShowDetModel();
                    else
                        CommonFrm.FfrmCameraView.CloseShowDetModel();
                }
                if (this.saveDetectImg!= tempCurUserConfigTCP.mSaveDetectImg)
                {
                    this.saveDetectImg = tempCurUserConfigTCP.mSaveDetectImg;
                }
                if (this.cpuUsage != tempCurUserConfigTCP.mCpuUsage)
                {
                    this.cpuUsage = tempCurUserConfigTCP.mCpuUsage;
                    // The delegate is invoked directly, so it must be assigned before a CPU limit
                    // change arrives here, or the call throws and is logged below.
                    Common.appCPULimit.Invoke(cpuUsage);
                }
                if (this.currentDetectPriority != tempCurUserConfigTCP.mCurrentDetectPriority)
                {
                    this.currentDetectPriority = tempCurUserConfigTCP.mCurrentDetectPriority;
                }
                if (this.ModelShape != tempCurUserConfigTCP.mModelShape)
                {
                    this.ModelShape = tempCurUserConfigTCP.mModelShape;
                }
                if (this.ModelMode != tempCurUserConfigTCP.mCreateModelMode)
                {
                    this.ModelMode = tempCurUserConfigTCP.mCreateModelMode;
                }
                // Only the first currentCameraNum slots are updated. The incoming camera list
                // needs at least that many entries, and currentCameraNum has already been updated
                // above from the same source.
                for (int i = 0; i < currentCameraNum; ++i)
                {
                    bool needUpdatePixelLength = false;
                    // The scale and display flag are global in the TCP object and are copied into
                    // every active camera. A scale change marks this camera for a display update
                    // even when the flag is unchanged.
                    if (this.cameraConfig[i].cameraPara.lowPixelScale != tempCurUserConfigTCP.mLowPixelScale)
                    {
                        this.cameraConfig[i].cameraPara.lowPixelScale= tempCurUserConfigTCP.mLowPixelScale;
                        needUpdatePixelLength = true;
                    }
                    // The display is refreshed when the flag changes or when the scale changed.
                    // For example, if the flag stays true and the scale goes from 4 to 2,
                    // setLowPixelScale(2, i, false) is called. If the flag is false and the scale
                    // changes, setLowPixelScale(1, i, false) is sent, which keeps full resolution.
                    if (this.cameraConfig[i].cameraPara.needShowLowPixel != tempCurUserConfigTCP.mNeedShowLowPixel||
                        (this.cameraConfig[i].cameraPara.needShowLowPixel == tempCurUserConfigTCP.mNeedShowLowPixel )& needUpdatePixelLength)
                    {
                        this.cameraConfig[i].cameraPara.needShowLowPixel = tempCurUserConfigTCP.mNeedShowLowPixel;
                        if (this.cameraConfig[i].cameraPara.needShowLowPixel)
                        {
                            Common.VisionSystem.setLowPixelScale(cameraConfig[i].cameraPara.lowPixelScale, i, false);
                        }
                        else
                        {
                            Common.VisionSystem.setLowPixelScale(1, i, false);
                        }
                    }
                    if (this.cameraConfig[i].cameraPara.showFrameRate != tempCurUserConfigTCP.mShowFrameRate)
                    {
                        this.cameraConfig[i].cameraPara.showFrameRate = tempCurUserConfigTCP.mShowFrameRate;
                        CommonFrm.FfrmCameraView.setShowImgFrame(i);
                    }
                    //相机单独参数
                    TCameraConfigCSharp curCameraConfig = (TCameraConfigCSharp)tempCurUserConfigTCP.cameraConfig[i];
                    if (this.cameraConfig[i].cameraPara.exploreTime != curCameraConfig.mExploreTime)
                    {
                        this.cameraConfig[i].cameraPara.exploreTime = curCameraConfig.mExploreTime;
                    }
                    if (this.cameraConfig[i].cameraPara.gain != curCameraConfig.mGain)
                    {
                        this.cameraConfig[i].cameraPara.gain = curCameraConfig.mGain;
                    }
                    if (this.cameraConfig[i].cameraPara.gamma != curCameraConfig.mGamma)
                    {
                        this.cameraConfig[i].cameraPara.gamma = curCameraConfig.mGamma;
                    }
                    if (this.cameraConfig[i].cameraPara.needReverseX != curCameraConfig.needReverseX)
                    {
                        this.cameraConfig[i].cameraPara.needReverseX = curCameraConfig.needReverseX;
                    }
                    if (this.cameraConfig[i].cameraPara.rotation != curCameraConfig.rotation)
                    {
                        this.cameraConfig[i].cameraPara.rotation = curCameraConfig.rotation;
                    }
                    if (this.cameraConfig[i].cameraPara.pixelLength != curCameraConfig.pixelLength)
                    {
                        this.cameraConfig[i].cameraPara.pixelLength = curCameraConfig.pixelLength;
                    }
                }


                //3 保存配置文件中 文件中的
                TUserConfig.saveToFile(Common.UserConfig, Common.GAppConfigPath);

                // A reconnect is skipped when the application was opened by a controlling process,
                // even if the camera type or trigger mode changed.
                if (isCamRestart&& !Common.IsOpenedByProcess)
                {
                    Common.CameraOperator.reconnectCamera();
                }
            }
            catch (Exception e)
            {
                LogView.Log(LogLevel.eError, "updateUserConfigPara err" + e.Message);
            }
        }
    };
    //Q上位机内部存储的客户UI相关参数
    internal class TDetecteParaQT
    {
        // 识别参数
        public int X;
        public int Y;
        public int R;
        public int RoughStep;
        public int RoughAngle;
        public int PreciseStep;
        public double PreciseAngle;
    }
    /// <summary>
    /// Legacy settings layout read only by TUserConfig.loadFromFile. Of its members, only camera0
    /// to camera8, CamUseTriggerMode and cameraType are copied into the result.
    /// </summary>
    internal class TUserConfigQT
    {
        // 识别参数
        // 临时变量
        public bool NeedDetectTest;
        public int DetectTestTimes;
        public int DetectTestCamIdx;
        public bool SetCameraIdFlag;

        public bool EnableLightControl;
        public string ControlCom;
        public int ControlChannel;
        public int LightValue;
        public int cameraNum;

        public int realCameraCnt;
        //max才是最大可以是9
        public int cameraType;
        public bool NeedCheckCameraType;

        /// <summary>
        /// Initialised here so that a legacy file without a camera entry yields a zeroed record
        /// instead of a null dereference in loadFromFile.
        /// </summary>
        public TCameraConfigQT camera0 = new TCameraConfigQT();
        public TCameraConfigQT camera1 = new TCameraConfigQT();
        public TCameraConfigQT camera2 = new TCameraConfigQT();
        public TCameraConfigQT camera3 = new TCameraConfigQT();
        public TCameraConfigQT camera4 = new TCameraConfigQT();
        public TCameraConfigQT camera5 = new TCameraConfigQT();
        public TCameraConfigQT camera6 = new TCameraConfigQT();
        public TCameraConfigQT camera7 = new TCameraConfigQT();
        public TCameraConfigQT camera8 = new TCameraConfigQT();
        public int CameraSortIdx0;
        public int CameraSortIdx1;
        public int CameraSortIdx2;
        public int CameraSortIdx3;
        public int CameraSortIdx4;
        public int CameraSortIdx5;
        public int CameraSortIdx6;
        public int CameraSortIdx7;
        public int CameraSortIdx8;
        public TDetecteParaQT ManualDetectePara = new TDetecteParaQT();
        public int detecteThreadPriority;
        public bool CamUseTriggerMode;
        public int CamUseTriggerType;
        public bool markWithLightPara;
        public bool multiCamShowOneView = false;
        public bool showModelsForm;
        public bool showLogForm;
        public bool enableCompleteCamCnt;
        public int languageType;
        public bool showCamMsgBar;
        public int camerasDetecteMethod;
        public bool expertRights;
        public bool showCrossCenterLine;
        public bool showDetecteROI;
        public bool showEvaROI;
        public int markType;
        public int markColor;
        public int LineMarkDirection;
        public int cpuUsage;
        public int currentModelID;
        public int FValidScore;
        public bool saveDetectImg;
        public bool openedByProcessShowControl;
        public int saveImgInternal;
        public bool showDetModel;
        public int ModelShape;
        public string lastPath;
        public string lastSaveImgDir;
    }

    /// <summary>
    /// Calibration data for nine cameras, saved as handEyeData.json beside the user config. Each
    /// camera index k owns the 3x3 slices [k, *, *] of both matrices and one list in each point
    /// list.
    /// </summary>
    internal class TCalibrateConfig
    {
        /// <summary>
        /// Indexed [camera, row, column]. The constructor allocates it as 9 x 3 x 3 zeros.
        /// </summary>
        public double[,,] mIntrinsicMatrix;
        public double[,,] mHandeyeMatrix;
        public List<List<System.Drawing.PointF>> mWcsList;
        public List<List<System.Drawing.PointF>> mImgList;

        public TCalibrateConfig()
        {
            this.mIntrinsicMatrix= new double[9, 3, 3];
            this.mHandeyeMatrix = new double[9, 3, 3];
            // The argument is only a capacity. Both lists are empty until initData adds nine inner
            // lists, so indexing them by camera before that throws.
            this.mWcsList = new List<List<System.Drawing.PointF>>(9);
            this.mImgList = new List<List<System.Drawing.PointF>> (9);
}

        /// <summary>
        /// Adds one empty point list per camera to both outer lists, giving Count 9 for a fresh
        /// object.
        /// </summary>
        public void initData()
        {
            for (int i = 0; i < 9; ++i)
            {
                List<System.Drawing.PointF> wcsPointList = new List<System.Drawing.PointF>();
                List<System.Drawing.PointF> imgPointList = new List<System.Drawing.PointF>();
                mWcsList.Add(wcsPointList);
                mImgList.Add(imgPointList);
            }
        }
        /// <summary>
        /// Treats a matrix as valid when any element is non-zero. It stops scanning at the first
        /// non-zero element. For example, a 3x3 with only [2,1] = 0.5 returns true, an all-zero
        /// matrix returns false, and so does a 0 x 0 matrix, because no element is visited.
        /// </summary>
        static public bool MatrixValidity(double[,] aMatrix)
        {
            bool isAllZero = true;
            for (int i=0;i< aMatrix.GetLength(0);++i)
            {
                for(int j = 0; j < aMatrix.GetLength(1); ++j)
                {
                    if (aMatrix[i,j] != 0)
                    {
                        isAllZero = false;
                        break;
                    }
                }
                if (isAllZero == false)
                {
                    break;
                }
            }
            return !isAllZero;
        }

        /// <summary>
        /// Like TUserConfig.saveToFile, aFileName is a directory, and all public fields, including
        /// both matrices and point lists, are written as indented JSON.
        /// </summary>
        public static void saveToFile(TCalibrateConfig aConfig, string aFileName)
        {
            JsonSerializerSettings settings = new JsonSerializerSettings();
            // 使用缩进进行格式化
            settings.Formatting = Newtonsoft.Json.Formatting.Indented;

            // 序列化对象
            string jsonOutput = JsonConvert.SerializeObject(aConfig, settings);

            // 写入格式化的 JSON
            configOperator.WriteJsonFile(aFileName + @"\handEyeData.json", jsonOutput);
        }
        //载入配置文件
        public static TCalibrateConfig loadFromFile(string aFileName)
        {
            string countConfigPath = aFileName + @"\handEyeData.json";

            if (!File.Exists(countConfigPath))
            {
                // The empty file is closed immediately, so the next load reads it and falls into
                // the null-result branch.
                Directory.CreateDirectory(aFileName);
                File.Create(countConfigPath).Close();
                TCalibrateConfig defaultHandEye = new TCalibrateConfig();
                defaultHandEye.initData();
                return defaultHandEye;
            }
            else
            {
                // 读取 JSON 数据
                string jsonContent = configOperator.GetJsonFile(countConfigPath);
                TCalibrateConfig result = JsonConvert.DeserializeObject<TCalibrateConfig>(jsonContent);
                //若反序列化结果为空则为第一次做手眼标定，则初始化变量
                if (result == null)
                {
                    result = new TCalibrateConfig();
                    result.initData();
                }
                else
                {
                    // The loop reads indices up to [8, 2, 2], so the stored matrices must have at
                    // least these 9 x 3 x 3 dimensions.
                    for (int k = 0; k < 9; ++k)
                    {
                        List<double> intrinsicListToLoad = new List<double>();
                        List<double> handEyeListToLoad = new List<double>();
                        // Flattens row by row, so element [k, i, j] goes to list position i * 3 +
                        // j. For example, [k, 1, 2] becomes item 5 of the nine values sent for
                        // camera k.
                        for (int i = 0; i < 3; ++i)//行
                        {
                            for (int j = 0; j < 3; ++j)//列
                            {
                                intrinsicListToLoad.Add(result.mIntrinsicMatrix[k, i, j]);
                                handEyeListToLoad.Add(result.mHandeyeMatrix[k, i, j]);
                            }
                        }
                        Common.CalibrateSystem.setIntrinsicCaliMatrix(k, intrinsicListToLoad);
                        Common.CalibrateSystem.setHandEyeCaliMatrix(k, handEyeListToLoad);

                    }
                }


                return result;
            }
        }
    }
}
