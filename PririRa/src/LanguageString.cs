/*
 * Holds the program's interface wording in two languages as public static string arrays, one array
 * per piece of text. Every array has exactly two entries: the Chinese wording at index 0 and the
 * English wording at index 1. The one exception is modelSetHitmiss, which has the same Latin text
 * in both slots. The class has no methods and no state beyond these fields, so nothing here picks
 * a language; whoever reads an array picks the index. Comment lines group the arrays by window. A
 * few entries are composite format strings whose placeholders must be filled in order.
 */
using System;
using System.Threading.Tasks;

namespace PririRa
{
    /// <summary>
    /// With no access modifier, this static class is internal, so only code in the same assembly
    /// can reach these arrays. All fields are set by static initializers, which run once before the
    /// class is first used. Adding a language means appending a third entry to every array. Any
    /// array left with two entries throws IndexOutOfRangeException when read at index 2.
    /// </summary>
    static class LanguageString
    {
        /// <summary>
        /// Template type names: fifteen arrays, from here to markTypeRaceTrack. Their English
        /// entries are single tokens without spaces, such as GenericLine or 12LinesCross. This
        /// differs from the spaced phrases used for labels further down, so keep that form when
        /// adding a type.
        /// </summary>
        public static string[] markTypeCircle = new string[]
        {
            "圆",
            "Circle"
        };

        public static string[] markTypeCross = new string[]
        {
            "十字",
            "Cross"
        };


        public static string[] markTypeCorner = new string[]
        {
            "L型",
            "Corner"
        };

        public static string[] markTypeUniversal = new string[]
        {
            "通用",
            "Universal"
        };

        /// <summary>
        /// The Chinese entries here and in markTypeGenericCorner reuse the markTypeUniversal
        /// wording with a parenthetical suffix. Their English entries are separate tokens, so a
        /// change to the base wording has to be copied into these two arrays by hand.
        /// </summary>
        public static string[] markTypeGenericLine = new string[]
        {
            "通用(直线)",
            "GenericLine"
        };

        public static string[] markTypeGenericCorner = new string[]
        {
            "通用(角点)",
            "GenericCorner"
        };

        public static string[] markTypeMultipleCircles = new string[]
        {
            "多圆",
            "MultipleCircles"
        };


        public static string[] markTypeLine = new string[]
        {
            "直线",
            "Line"
        };

        public static string[] markTypeRect = new string[]
        {
            "矩形",
            "Rectangle"
        };

        public static string[] markType12LinesCross = new string[]
        {
            "十字(12边)",
            "12LinesCross"
        };

        public static string[] markTypeTMark = new string[]
        {
            "T型十字",
            "TMarkCross"
        };

        public static string[] markTypeArc = new string[]
        {
            "圆弧",
            "Arc"
        };
        public static string[] markTypeQRCode = new string[]
        {
            "二维码",
            "QRCode"
        };
        public static string[] markTypeLaserCode = new string[]
        {
            "镭雕码",
            "LaserCode"
        };
        public static string[] markTypeRaceTrack = new string[]
        {
            "跑道型",
            "RaceTrack"
        };

        /// <summary>
        /// Camera type names: six arrays, from here to cameraTypeTIS. The English entries are short
        /// upper-case codes, while the Chinese entries are full names, so the two slots of the same
        /// camera type differ in length and form.
        /// </summary>
        public static string[] cameraTypeVirtual = new string[]
        {
            "虚拟",
            "Virtual"
        };
        public static string[] cameraTypeHIK = new string[]
        {
            "海康",
            "HIK"
        };
        public static string[] cameraTypeDH = new string[]
        {
            "大恒",
            "DH"
        };
        public static string[] cameraTypeAHUA = new string[]
        {
            "大华",
            "AHUA"
        };
        public static string[] cameraTypeMV = new string[]
        {
            "微视",
            "MV"
        };
        public static string[] cameraTypeTIS = new string[]
        {
            "映美精",
            "TIS"
        };

        /// <summary>
        /// Four scan-direction wordings, one per array, covering both vertical and both horizontal
        /// directions. Each English entry is a spaced phrase of the form start to end, for example
        /// Up to Down.
        /// </summary>
        public static string[] cbxLineDirectionItemsUp2Down = new string[] { "从上往下", "Up to Down" };
        public static string[] cbxLineDirectionItemsDown2Up = new string[] { "从下往上", "Down to Up" };
        public static string[] cbxLineDirectionItemsLeft2Right = new string[] { "从左往右", "Left to Right" };
        public static string[] cbxLineDirectionItemsRight2Left = new string[] { "从右往左", "Right to Left" };

        /// <summary>
        /// Yes and No are two separate arrays rather than one array of choices, so each answer is
        /// reached first by field name and then by language index.
        /// </summary>
        public static string[] cbxPICenterentItemsTrue = new string[] { "是", "Yes" };
        public static string[] cbxPICenterentItemsFalse = new string[] { "否", "No" };

        /// <summary>
        /// Two kinds of feature-color wording. This pair names a transition from one color to the
        /// other, in the order given. The pair below names a single color.
        /// </summary>
        public static string[] cbxMarkColorItemsWhite2Black = new string[] { "白到黑", "White to Black" };
        public static string[] cbxMarkColorItemsBlack2White = new string[] { "黑到白", "Black to White" };

        public static string[] cbxMarkColorItemsBlack = new string[] { "黑色", "Black" };
        public static string[] cbxMarkColorItemsWhite = new string[] { "白色", "White" };

        /// <summary>
        /// Grid type wordings for the five-cell and nine-cell layouts. The label text for choosing
        /// a grid type is targetDetectGridTypeRectangularText, at the end of the class.
        /// </summary>
        public static string[] cbxGridTypeFivePalace = new string[] { "五宫格", "Five palace" };
        public static string[] cbxGridTypeNinePalace = new string[] { "九宫格", "Nine palace" };
        /// <summary>
        /// Eight corner-direction wordings, declared clockwise from top-left: TopLeft, Top,
        /// TopRight, Right, BottomRight, Bottom, BottomLeft, Left. The English entries are joined
        /// without spaces. The four modelSetCornerDirection arrays further down spell the same
        /// corners with a space, such as Top Left.
        /// </summary>
        public static string[] cbxCornerDirectionItemsTopLeft = new string[] { "左上", "TopLeft" };
        public static string[] cbxCornerDirectionItemsTop = new string[] { "上", "Top" };
        public static string[] cbxCornerDirectionItemsTopRight = new string[] { "右上", "TopRight" };
        public static string[] cbxCornerDirectionItemsRight = new string[] { "右", "Right" };
        public static string[] cbxCornerDirectionItemsBottomRight = new string[] { "右下", "BottomRight" };
        public static string[] cbxCornerDirectionItemsBottom = new string[] { "下", "Bottom" };
        public static string[] cbxCornerDirectionItemsBottomLeft = new string[] { "左下", "BottomLeft" };
        public static string[] cbxCornerDirectionItemsLeft = new string[] { "左", "Left" };


        //FrmAbout
        public static string[] aboutLblExeNameText = new string[] { "程序名称：PririRa", "Program Name：PririRa" };
        /// <summary>
        /// The version and release-time labels end in a colon with nothing after it, and they carry
        /// no format placeholders. Any value shown beside them is therefore not produced by these
        /// strings.
        /// </summary>
        public static string[] aboutLblVersionText = new string[] { "版本号：", "Version Number:" };
        public static string[] aboutLblTimeText = new string[] { "发布时间：", "Release Time:" };
        /// <summary>
        /// Window title wording. Its pair matches main关于ToolStripMenuItemText, but they are
        /// separate arrays, so editing one leaves the other unchanged.
        /// </summary>
        public static string[] aboutFrmAboutText = new string[] { "关于", "About" };

        //FrmCameraCalibrate
        public static string[] cameraCalibrateGroupBox3Text = new string[] { "第三步：", "Step 3:" };
        public static string[] cameraCalibrateButtion1Text = new string[] { "切割", "Cut" };
        public static string[] cameraCalibrateBtnCalibrateExtrinsicText = new string[] { "标定外参", "Extrinsic Calibration" };
        /// <summary>
        /// The English entry is broken into three lines by carriage return plus line feed pairs,
        /// while the Chinese entry is one line. The breaks are part of the text itself, so a
        /// control showing the English needs room for the extra lines.
        /// </summary>
        public static string[] cameraCalibrateLblstep3Text = new string[] { "标定相机外参，先切割再标定。", "Extrinsic Camera Calibration. \r\ncutting first \r\nand then calibrating." };
        /// <summary>
        /// Step headings carry their numbers inside the text: GroupBox1 says Step 1, GroupBox2 says
        /// Step 2 and GroupBox3 says Step 3. They are declared here in reverse order. The numbers
        /// are not computed, so reordering the steps means editing these strings.
        /// </summary>
        public static string[] cameraCalibrateGroupBox2Text = new string[] { "第二步：", "Step 2:" };
        public static string[] cameraCalibrateBtnCalibrateIntrinsicText = new string[] { "标定内参", "Intrinsic Calibration" };
        public static string[] cameraCalibrateLabel3Text = new string[] { "标定板mark间距(mm)：", "Mark Distance(mm):" };
        public static string[] cameraCalibrateLabel2Text = new string[] { "标定板规格：", "Target Size:" };
        public static string[] cameraCalibrateLblstep2Text = new string[] { "标定相机内参。", "Intrinsic Camera Calibration." };
        public static string[] cameraCalibrateGroupBox1Text = new string[] { "第一步：", "Step 1:" };
        public static string[] cameraCalibrateChkReverseXText = new string[] { "镜像", "Mirror" };
        public static string[] cameraCalibrateBtnRotateText = new string[] { "旋转", "Rotate" };
        /// <summary>
        /// Both entries embed line breaks. The Chinese splits into two lines and the English into
        /// three, so the two languages need different label heights.
        /// </summary>
        public static string[] cameraCalibrateLblstep1Text = new string[] { "振镜和相机调焦，确保二者同焦。\r\n相机镜头/画面旋转。", "Adjust the galvanometer and \r\ncamera to align their focal lengths.\r\nCamera lens/screen rotation." };
        public static string[] cameraCalibrateBtnSaveText = new string[] { "保存", "Save" };
        public static string[] cameraCalibrateBtnCancelText = new string[] { "取消", "Cancel" };

        //FrmCameraIdSet
        public static string[] cameraIdSetBtnExitText = new string[] { "退出", "Exit" };
        public static string[] cameraIdSetBtnSaveAndExitText = new string[] { "保存并退出", "Save Exit" };
        public static string[] cameraIdSetGroupBoxText = new string[] { "相机画面顺序调整与ID绑定", "The display screen is bound to current camera ID" };
        public static string[] cameraIdSetButtonText = new string[] { "相机抓图", "Image Capture" };
        public static string[] cameraIdSetLabelText = new string[] { "设置相机序号：", "Set Camera ID:" };
        /// <summary>
        /// The label number in each field name is eight more than the screen number in its text.
        /// For example, cameraIdSetLabel9Text reads Display Screen 1, and cameraIdSetLabel13Text
        /// reads Display Screen 5. The eight labels are declared out of order: 13 to 16 first, then
        /// 12 down to 9.
        /// </summary>
        public static string[] cameraIdSetLabel13Text = new string[] { "显示位置5", "Display Screen 5" };
        public static string[] cameraIdSetLabel14Text = new string[] { "显示位置6", "Display Screen 6" };
        public static string[] cameraIdSetLabel15Text = new string[] { "显示位置7", "Display Screen 7" };
        public static string[] cameraIdSetLabel16Text = new string[] { "显示位置8", "Display Screen 8" };
        public static string[] cameraIdSetLabel12Text = new string[] { "显示位置4", "Display Screen 4" };
        public static string[] cameraIdSetLabel11Text = new string[] { "显示位置3", "Display Screen 3" };
        public static string[] cameraIdSetLabel10Text = new string[] { "显示位置2", "Display Screen 2" };
        public static string[] cameraIdSetLabel9Text = new string[] { "显示位置1", "Display Screen 1" };
        /// <summary>
        /// Warning text for a repeated camera ID. It has no placeholder, so the text itself cannot
        /// name which ID is repeated.
        /// </summary>
        public static string[] cameraIdSetMessageBox = new string[] { "相机序号重复，请检测序号设置", "Camera ID is duplicate, please check the camera ID setting" };

        //FrmCameraPara
        public static string[] cameraParaBtnPictureText = new string[] { "选择虚拟相机图片", "Virtual Camera" };
        /// <summary>
        /// Same pair as lblFrameRateText in the detection-result group. The two are kept as
        /// separate arrays.
        /// </summary>
        public static string[] cameraParaLblFrameRateText = new string[] { "显示帧率：", "Frame Rate:" };
        /// <summary>
        /// Same pair as cameraCalibrateChkReverseXText. Likewise, cameraParaBtnRotationText below
        /// matches cameraCalibrateBtnRotateText. Each is a separate array, so a wording change has
        /// to be made in both places to keep them alike.
        /// </summary>
        public static string[] cameraParaChkReverseXText = new string[] { "镜像", "Mirror" };
        public static string[] cameraParaBtnRotationText = new string[] { "旋转", "Rotate" };
        public static string[] cameraParaLblRotationText = new string[] { "旋转角度°", "Rotation angle" };
        //FrmCameraSet
        public static string[] cameraSetLblCameraTypeText = new string[] { "相机类型：", "Camera Brand:" };
        public static string[] cameraSetChkUseTriggerModeText = new string[] { "触发取图", "Use Trigger" };
        public static string[] cameraSetBtnSortCamIDText = new string[] { "相机ID绑定", "Camera ID Binding" };
        /// <summary>
        /// The software and hardware trigger wordings are two arrays of the same shape.
        /// cameraSetChkUseTriggerModeText above holds the general trigger wording.
        /// </summary>
        public static string[] cameraSetRbSoftTriggerModeText = new string[] { "软触发取图", "Software Trigger" };
        public static string[] cameraSetRbHardTriggerModeText = new string[] { "硬触发取图", "Hardware Trigger" };
        public static string[] cameraSetChkCheckCamTypeText = new string[] { "相机品牌检测", "Check Camera Brand" };
        public static string[] cameraSetBtnOKText = new string[] { "保存", "Save" };
        public static string[] cameraSetbtnCancelText = new string[] { "取消", "Cancel" };

        //FrmDetectResult
        public static string[] circleDetResultStr = new string[] {"x:{0:0.0},y:{1:0.0}像素, 真圆度:{2:0.000}像素",
                                                                    "x:{0:0.0},y:{1:0.0}Pixel, Roundness:{2:0.000}Pixel" };
        /// <summary>
        /// Composite format string with three slots: {0} and {1} take x and y with the custom
        /// format 0.0, and {2} takes the angle with 0.000. Under a culture whose decimal separator
        /// is a point, x 12.345, y 6.78 and angle 1.5 give x:12.3,y:6.8Pixel, Angle:1.500° in
        /// English. circleDetResultStr above uses the same three-slot layout, with roundness in
        /// {2}. Passing fewer than three arguments to String.Format throws FormatException.
        /// </summary>
        public static string[] detResultWithAngleStr = new string[] { "x:{0:0.0},y:{1:0.0}像素, 角度:{2:0.000}度",
                                                                    "x:{0:0.0},y:{1:0.0}Pixel, Angle:{2:0.000}°" };
        /// <summary>
        /// Two slots only, x then y. For example, 3 and 4.06 give x:3.0,y:4.1Pixel in English.
        /// String.Format ignores extra arguments, so passing an angle as well still yields this
        /// shorter text.
        /// </summary>
        public static string[] detResultWithoutAngleStr = new string[] {"x:{0:0.0},y:{1:0.0}像素", 
                                                                        "x:{0:0.0},y:{1:0.0}Pixel" };
        /// <summary>
        /// Capture-button wordings for the detection and evaluation areas.
        /// statusBarchkDetRegionText and statusBarChkEvaRegionText near the end hold shorter
        /// wordings for the same two areas.
        /// </summary>
        public static string[] btnGetDetRegionText = new string[] { "截取检测区域", "Detection Area" };
        public static string[] btnGetEvaRegionText = new string[] { "截取评价区域", "Evaluation Area" };
        public static string[] lblFrameRateText = new string[] { "显示帧率：", "Frame Rate:" };
        public static string[] lblImageSizeText = new string[] { "图像大小：", "Image Size:" };
        /// <summary>
        /// These result labels end in a colon and carry no placeholder, unlike the format strings
        /// just above.
        /// </summary>
        public static string[] lblDetecteTimeText = new string[] { "识别耗时：", "Detection Time:" };
        public static string[] lblDetecteResText = new string[] { "识别结果：", "Detection Result:" };
        public static string[] detModelNameText = new string[] { "识别模板名称：", "Detection Template Name:" };

        //FrmDetectWindow
        public static string[] main菜单ToolStripMenuItemText = new string[] { "菜单", "Menu" };
        /// <summary>
        /// Menu captions. The field names mix Chinese and Latin characters, which C# allows in
        /// identifiers, so every reference must match these names character for character.
        /// </summary>
        public static string[] main显示ToolStripMenuItemText = new string[] { "显示", "View" };
        public static string[] main日志ToolStripMenuItemText = new string[] { "日志", "Log" };
        public static string[] main信息栏ToolStripMenuItemText = new string[] { "信息栏", "Information" };
        public static string[] main十字线ToolStripMenuItemText = new string[] { "十字线", "Reference Line" };
        public static string[] main工具ToolStripMenuItemText = new string[] { "工具", "Tool" };
        public static string[] main配置工具ToolStripMenuItemText = new string[] { "配置工具", "Configuration Tool" };
        public static string[] main算法测试ToolStripMenuItemText = new string[] { "算法测试", "Algorithm Testing" };
        public static string[] main帮助ToolStripMenuItemText = new string[] { "帮助", "Help" };
        public static string[] main关于ToolStripMenuItemText = new string[] { "关于", "About" };
        public static string[] main用户手册ToolStripMenuItemText = new string[] { "用户手册", "User Manual" };
        public static string[] main语言ToolStripMenuItemText = new string[] { "语言", "Language" };
        /// <summary>
        /// Each of these two arrays names one language in both languages. Its index 0 is the
        /// Chinese word for that language, and its index 1 is the English word.
        /// </summary>
        public static string[] main中文ToolStripMenuItemText = new string[] { "中文", "Chinese" };
        public static string[] main英文ToolStripMenuItemText = new string[] { "英文", "English" };
        public static string[] main参数设置ToolStripMenuItemText = new string[] { "参数设置", "Parameter Setting" };
        public static string[] main相机标定ToolStripMenuItemText = new string[] { "相机标定", "Camera Calibration" };
        /// <summary>
        /// The program name "PririRa" is written into both texts, as it is in aboutLblExeNameText.
        /// </summary>
        public static string[] setCpuLowLimitText = new string[] { "设置PririRa程序CPU低占用", "Set CPU Low Usage of PririRa" };
        /// <summary>
        /// Counterpart of setCpuLowLimitText with the same sentence shape; the two differ only in
        /// the word for the usage level.
        /// </summary>
        public static string[] setCpuHighLimitText = new string[] { "设置PririRa程序CPU高占用", "Set CPU High Usage of PririRa" };
        /// <summary>
        /// Tab captions. tpgTempMatchText holds the same pair as
        /// modelSetChk_Line_NeedModelMatchText. modelSetChk_Arc_NeedModelMatchText shares that
        /// Chinese text but says Model Match in English.
        /// </summary>
        public static string[] tpgTempMatchText = new string[] { "模板匹配", "Template Matching" };
        public static string[] tpgTargetDetectText = new string[] { "目标检测", "Target Detection" };

        //ManualDetectForm
        public static string[] manualDetectLabel2Text = new string[] { "步进值", "Move Step" };
        /// <summary>
        /// Label1 and Label4 both say Rotation Step, and Label2 and Label3 both say Move Step. The
        /// rough and precise group wordings below are the only texts here that tell the two sets
        /// apart.
        /// </summary>
        public static string[] manualDetectLabel1Text = new string[] { "旋转值", "Rotation Step" };
        public static string[] manualDetectGbRoughText = new string[] { "粗调整", "Rough Alignment" };
        public static string[] manualDetectGbPreciseText = new string[] { "精调整", "Precise Alignment" };
        public static string[] manualDetectLabel4Text = new string[] { "旋转值", "Rotation Step" };
        public static string[] manualDetectLabel3Text = new string[] { "步进值", "Move Step" };
        public static string[] manualBtnAddArcPointText = new string[] { "添加圆弧点", "Add Arc Point" };
        /// <summary>
        /// The Chinese entry is only the word for position, while the English entry reads Arc
        /// Position.
        /// </summary>
        public static string[] manualLblArcPosText = new string[] { "位置", "Arc Position" };
        public static string[] manualBtnOKText = new string[] { "确定", "OK" };
        public static string[] manualBtnCancelText = new string[] { "取消", "Cancel" };
        public static string[] manualChkMouseLocateText = new string[] { "手动定位", "Manual Locate" };

        //markDetect main form
        public static string[] markDetectBtnCameraSetText = new string[] { "相机设置", "Camera Setting" };
        /// <summary>
        /// These camera image labels have no trailing colon, unlike the template-view labels
        /// further down, which end in one.
        /// </summary>
        public static string[] markDetectLabel_GamaText = new string[] { "伽马值", "Gamma" };
        public static string[] markDetectLabel_GainText = new string[] { "增益", "Gain" };
        public static string[] markDetectLabel_ExposureTimeText = new string[] { "曝光时间", "Exposure Time" };
        public static string[] markDetectBtnReconnectCamText = new string[] { "重连相机", "Reconnect Camera" };
        public static string[] markDetectGroupBoxModelLibraryText = new string[] { "模板库", "Template Library" };
        public static string[] markDetectBtnModelsModifyText = new string[] { "编辑模板", "Edit Template" };
        public static string[] markDetectBtnModelDeleteText = new string[] { "删除模板", "Delete Template" };
        public static string[] markDetectBtnDetecteText = new string[] { "识别", "Detect" };
        public static string[] markDetectBtnGetROIText = new string[] { "截取", "Get ROI" };
        public static string[] markDetectBtnMeasureDetectText = new string[] { "视觉检测", "Vision Detection" };
        public static string[] markDetectChkCircleROIText = new string[] { "圆模板", "Circle Template" };
        public static string[] markDetectColumnHeader1Text = new string[] { "图片", "Img" };
        /// <summary>
        /// Both entries begin with runs of spaces that are part of the text, so the header is shown
        /// indented. The Chinese and English runs differ in length, and trimming them changes what
        /// appears.
        /// </summary>
        public static string[] markDetectColumnHeader2Text = new string[] { "          模板名称", "      Template Name" };
        public static string[] markDetectGroupBoxModelViewText = new string[] { "当前模板", "Current Template" };
        public static string[] markDetectLabel_LineText = new string[] { "扫描方向：", "Scan Direction:" };
        public static string[] markDetectLabel_ColorText = new string[] { "特征颜色：", "Feature Color:" };
        public static string[] markDetectLabel_PICenterText = new string[] { "π心扫描：", "π - heart scan:" };
        public static string[] markDetectLabel_TypeText = new string[] { "模板类型：", "Template Type:" };
        public static string[] markDetect删除单个模板ToolStripMenuItemText = new string[] { "删除单个模板", "Delete This Template" };
        public static string[] markDetect删除所有模板ToolStripMenuItemText = new string[] { "删除所有模板", "Delete All Templates" };

        /// <summary>
        /// Message prefixes that end in a colon and contain no placeholder. Any template name shown
        /// with them is not formatted into these strings.
        /// </summary>
        public static string[] markDetectAppShowMessageAddTemplate = new string[] { "增加模板：", "Add Template:" };
        public static string[] markDetectAppShowMessageDeleteTemplate = new string[] { "删除模板：", "Delete Template:" };
        public static string[] markDetectAppShowMessageCurrentTemplate = new string[] { "当前模板：", "Current Template:" };
        /// <summary>
        /// This pair keeps the Latin word ModelListView in both languages.
        /// </summary>
        public static string[] markDetectAppShowMessageUpdateException = new string[] { "ModelListView 更新异常", "ModelListView Update Exception" };

        public static string[] markDetectAppShowMessageDeleteAllTemplates = new string[] { "删除所有模板", "Delete All Templates" };

        public static string[] markDetectWarningTipStr = new string[] { "警告" , "Warning" };
        /// <summary>
        /// Worded as a question asking whether to edit the template. markDetectGetModelFailedTipStr
        /// below states the failure alone.
        /// </summary>
        public static string[] markDetectGetModelFailedExpertTipStr = new string[] { "截取模板失败，是否编辑模板" , "Failed to get the template, Edit the template?" };
        public static string[] markDetectGetModelFailedTipStr = new string[] { "截取模板失败" , "Failed to get the template" };
        /// <summary>
        /// Same pair as modelSetMultiCirclesUnspportTipStr, and markDetectWarningTipStr matches
        /// modelSetWarningTipStr. All four are separate arrays.
        /// </summary>
        public static string[] markDetectMultiCirclesUnspportTipStr = new string[] { "多圆不支持模板编辑功能" , "Multiple circles do not support editing" };
        /// <summary>
        /// The initializer spans several source lines, but the array still holds exactly two
        /// entries, Chinese then English.
        /// </summary>
        public static string[] markDetectGetModelFailedNotWithinDetAreaTipStr = new string[]
        {
            "截取模板失败，截取模板不在检测区域内部" , 
            "Failed to get the template,the template is not within the detection area"
        };


        //ModelSetForm
        public static string[] modelSetMaxAngleBiasText = new string[] { "最大角度误差：", "Max Angle Error:" };
        public static string[] modelSetAngleText = new string[] { "理想角度：", "Ideal Angle:" };
        public static string[] modelCornerRotationAngle = new string[] { "模板旋转角度", "Model Rotation Angle" };
        public static string[] modelCornerDirection = new string[] { "角点方位", "Corner Direction" };
        /// <summary>
        /// Four corner wordings with spaced English. They are separate from the eight
        /// cbxCornerDirectionItems arrays, which write TopLeft and the like without a space.
        /// </summary>
        public static string[] modelSetCornerDirectionTlText = new string[] { "左上", "Top Left" };
        public static string[] modelSetCornerDirectionTrText = new string[] { "右上", "Top Right" };
        public static string[] modelSetCornerDirectionBlText = new string[] { "左下", "Bottom Left" };
        public static string[] modelSetCornerDirectionBrText = new string[] { "右下", "Bottom Right" };
        /// <summary>
        /// Tab and group headings carry their numbering in the text. The two tabs are 1. and 2.
        /// modelSetGBModelParaText, modelSetGBDetectStrategyText and modelSetGBFitParaText are (1),
        /// (2) and (3). Changing the step order means editing these strings.
        /// </summary>
        public static string[] modelSetTabModelParaText = new string[] { "1.确定模板参数", "1.Set Template Parameters" };
        public static string[] modelSetBtnCancelText = new string[] { "取消", "Cancel" };
        public static string[] modelSetBtnOkText = new string[] { "保存模板参数", "Save Parameters" };
        public static string[] modelSetRBshowCannyThresText = new string[] { "显示处理图", "Processed Img" };
        public static string[] modelSetRBshowOriText = new string[] { "显示原图", "Original Img" };
        public static string[] modelSetGBFitParaText = new string[] { "(3)确定拟合参数", "(3)Set Fitting Parameters" };
        public static string[] modelSetLabel2Text = new string[] { "拟合方法：", "Fit Method:" };
        public static string[] modelSetLblCutOffValText = new string[] { "截断值：", "Cutoff Value:" };
        /// <summary>
        /// Same notice pair as modelSetLbl_Cross_NoticeText, kept as a separate array.
        /// </summary>
        public static string[] modelSetLbl_Circle_NoticeText = new string[] { "注：绿色参数为模板当前识别结果", "Note: The green parameter is the current recognition result of the template" };
        public static string[] modelSetChk_Circle_RingText = new string[] { "优先拟合圆环外侧点", "Fitting of outer points of the circle" };
        public static string[] modelSetLbl_Circle_MaxRBiasText = new string[] { "最大半径偏差：", "Max Radius Error:" };
        public static string[] modelSetLbl_Circle_RText = new string[] { "理想半径：", "Radius:" };
        public static string[] modelSetLbl_Cross_WidthRatioText = new string[] { "最小宽度比：", "Min Width Ratio:" };
        public static string[] modelSetLbl_Cross_AngleText = new string[] { "理想倾角：", "Inclination Angle:" };
        public static string[] modelSetLbl_Cross_MaxWidthBiasText = new string[] { "最大边宽误差：", "Max Error:" };
        public static string[] modelSetLbl_Cross_VWidthText = new string[] { "理想竖直边宽：", "Vertical Edge Width:" };
        public static string[] modelSetLbl_Cross_HWidthText = new string[] { "理想水平边宽：", "Horizontal Edge Width:" };
        public static string[] modelSetLbl_Cross_NoticeText = new string[] { "注：绿色参数为模板当前识别结果", "Note: The green parameter is the current recognition result of the template" };
        public static string[] modelSetTabCornerParaText = new string[] { "角点", "Corner" };
        public static string[] modelSetTabGeneralLineParaText = new string[] { "通用(线)", "GenericLine" };
        public static string[] modelSetChk_GLine4Text = new string[] { "直线4", "Line4" };
        public static string[] modelSetChk_GLine3Text = new string[] { "直线3", "Line3" };
        public static string[] modelSetChk_GLine2Text = new string[] { "直线2", "Line2" };
        public static string[] modelSetChk_GLine1Text = new string[] { "直线1", "Line1" };
        /// <summary>
        /// Six constraint wordings, from here to modelSetRotateRectConstraint. Their label text is
        /// modelSetLbl_General_ConstrainTypeText.
        /// </summary>
        public static string[] modelSetCenterConstraint = new string[] { "中心约束", "Center Constraint" };
        public static string[] modelSetCircleConstraint = new string[] { "圆约束", "Circle constraint" };
        public static string[] modelSetHParallelConstraint = new string[] { "水平平行线约束", "Horizontal Parallel Constraint" };
        public static string[] modelSetVParallelConstraint = new string[] { "竖直平行线约束", "Vertical Parallel Constraint" };
        public static string[] modelSetRectOutlineConstraint = new string[] { "矩形外框约束", "Rectangular Outline Constraint" };
        public static string[] modelSetRotateRectConstraint = new string[] { "旋转矩形约束", "Rotation Rectangular Constraint" };
        public static string[] modelSetLbl_General_ConstrainTypeText = new string[] { "约束类型：", "Constraint type:" };
        public static string[] modelSetLbl_General_ContourNumText = new string[] { "轮廓个数：", "Number of Contours:" };
        public static string[] modelSetChk_Line_NeedModelMatchText = new string[] { "模板匹配", "Template Matching" };
        public static string[] modelSetChkOutsideArcFirstText = new string[] { "优先识别外侧圆弧", "Outer Arc" };
        /// <summary>
        /// Four arc positions, declared in the order left, up, right, down. modelSetLabel3Text
        /// holds their label.
        /// </summary>
        public static string[] modelSetLeftArc = new string[] { "左侧圆弧", "Left Arc" };
        public static string[] modelSetUpArc = new string[] { "上侧圆弧", "Upside Arc" };
        public static string[] modelSetRightArc = new string[] { "右侧圆弧", "Right Arc" };
        public static string[] modelSetDownArc = new string[] { "下侧圆弧", "Downside Arc" };
        public static string[] modelSetLabel3Text = new string[] { "圆弧方位：", "Arc Position:" };
        public static string[] modelSetChk_Arc_NeedModelMatchText = new string[] { "模板匹配", "Model Match" };
        public static string[] modelSetLbl_Arc_DetectArcBiasText = new string[] { "识别偏差：", "Detect Error" };
        public static string[] modelSetLbl_Arc_DecteArcRText = new string[] { "理想识别半径：", "Ideal Radius:" };
        public static string[] modelSetLbl_Arc_RealArcRText = new string[] { "实际半径：", "Actual radius:" };
        public static string[] modelSetLblToleCircumferenceText = new string[] { "周长容忍度：", "Circumf Diff:" };
        public static string[] modelSetGBDetectStrategyText = new string[] { "(2)确定识别策略", "(2)Set Identification Strategy" };
        public static string[] modelSetTabContourText = new string[] { "轮廓提取", "Contour Extraction" };
        public static string[] modelSetEnhanceText = new string[] { "图像增强", "Img Enhance" };
        /// <summary>
        /// Both entries keep the Latin word Log.
        /// </summary>
        public static string[] modelSetLogText = new string[] { "Log变换", "Log Trans" };
        public static string[] modelSetChk_Contour_ThresText = new string[] { "阈值化", "Thresholding" };
        public static string[] modelSetManualThresholds = new string[] { "手动阈值", "Manually Set Threshold" };
        public static string[] modelSetLbl_Contour_ThresAlgText = new string[] { "算法：", "Algorithm:" };
        public static string[] modelSetLbl_Contour_ThresValText = new string[] { "阈值：", "Threshold:" };
        public static string[] modelSetBtnFoldText = new string[] { "收起", "Fold" };
        /// <summary>
        /// Same pair as modelSetBtnFoldText above, in a separate array.
        /// </summary>
        public static string[] modelSetBtn_Contour_FoldText = new string[] { "收起", "Fold" };
        public static string[] modelSetBtn_Contour_AdvParaText = new string[] { "高级参数", "Adv Para" };
        public static string[] modelSetChk_Contour_MorhText = new string[] { "形态学", "Morphology" };
        /// <summary>
        /// Nine morphology operation wordings, from here to modelSetOpenClose. Within this group,
        /// modelSetHitmiss has the same upper-case text in both slots, so its index 0 is not
        /// Chinese.
        /// </summary>
        public static string[] modelSetErode = new string[] { "腐蚀", "Erode" };
        public static string[] modelSetDilate = new string[] { "膨胀", "Dilate" };
        public static string[] modelSetOpen = new string[] { "开运算", "Open" };
        public static string[] modelSetClose = new string[] { "闭运算", "Close" };
        public static string[] modelSetGradient = new string[] { "形态学梯度", "Gradient" };
        public static string[] modelSetTopHat = new string[] { "顶帽", "TopHat" };
        public static string[] modelSetBlackHat = new string[] { "黑帽", "BlackHat" };
        public static string[] modelSetHitmiss = new string[] { "HITMISS", "HITMISS" };
        public static string[] modelSetOpenClose = new string[] { "开闭运算", "OpenClose" };
        public static string[] modelSetType = new string[] { "类型：", "Type:" };
        public static string[] modelSetCoreWidth = new string[] { "核宽度：", "Core width:" };
        public static string[] modelSetBlurText = new string[] { "滤波", "Filtering" };
        /// <summary>
        /// Three filtering method wordings, under the heading modelSetBlurText.
        /// </summary>
        public static string[] modelSetMeanFiltering = new string[] { "均值滤波", "Mean" };
        public static string[] modelSetMedianFiltering = new string[] { "中值滤波", "Median" };
        public static string[] modelSetGaussianFiltering = new string[] { "高斯滤波", "Gaussian" };
        public static string[] modelSetTabEdgeText = new string[] { "边缘检测", "Edge Detection" };
        public static string[] modelSetChk_Edge_CannyText = new string[] { "边缘提取", "Edge Extraction" };
        public static string[] modelSetLbl_Edge_CannyLowThresText = new string[] { "低阈值：", "Low Threshold:" };
        public static string[] modelSetLbl_Edge_CannyHighThresText = new string[] { "高阈值：", "High Threshold:" };
        /// <summary>
        /// Two strategy wordings, one for running edge detection first and one for running contour
        /// search first.
        /// </summary>
        public static string[] modelSetRBStrategy_EdgeContourText = new string[] { "优先边缘检测", "Edge Detection" };
        public static string[] modelSetRBStrategy_Contour_EdgeText = new string[] { "优先轮廓查找", "Contour Search" };
        public static string[] modelSetGBModelParaText = new string[] { "(1)确定Mark参数", "(1)Set Mark Parameters" };
        public static string[] modelSetBtngetMaskText = new string[] { "截取掩膜", "Get Mask" };
        public static string[] modelSetBtnClearMaskText = new string[] { "清除掩膜", "Clear Mask" };
        public static string[] modelSetLabel_LineText = new string[] { "扫描方向：", "Scan Direction:" };
        public static string[] modelSetLabel_ColorText = new string[] { "特征颜色：", "Feature Color:" };
        public static string[] modelSetLabel_TypeText = new string[] { "模板类型：", "Template Type:" };
        public static string[] modelSetTabModelMatchText = new string[] { "2.确定匹配参数", "2.Set Matching Parameters" };
        public static string[] modelSetBtnCancel2Text = new string[] { "取消", "Cancel" };
        public static string[] modelSetBtnOK2Text = new string[] { "保存模板参数", "Save Template Parameters" };
        public static string[] modelSetLbl_DetectTimeText = new string[] { "耗时：", "Detection Time:" };
        public static string[] modelSetButton1Text = new string[] { "识别", "Detect" };
        public static string[] modelSetLblcamIdxText = new string[] { "相机：", "Camera" };
        public static string[] modelSetGBMatchParaText = new string[] { "匹配参数", "Matching Parameters" };
        public static string[] modelSetChkDebugText = new string[] { "调试模式", "Debug Mode" };
        public static string[] modelSetChkErrorDetectText = new string[] { "误识别增强限制", "Error Recognition Enhancement Restriction" };
        public static string[] modelSetLblModel_MatchScoreText = new string[] { "最小匹配分数：", "Min Match Score:" };
        /// <summary>
        /// Two match methods here and four downsampling methods below. Each method is its own array
        /// rather than one array of choices.
        /// </summary>
        public static string[] modelSetCbxModel_MatchAlgMatch = new string[] { "归一化相关匹配法", "Normalized Correlation Match Method" };
        public static string[] modelSetCbxModel_MatchAlgCoefficient = new string[] { "归一化相关系数法", "Normalized Correlation Coefficient Method" };
        public static string[] modelSetLblModel_MatchAlgText = new string[] { "匹配方法：", "Match Methods:" };
        public static string[] modelSetCbxModel_DownAlgLinear = new string[] { "线性插值", "Linear Interpolation" };
        public static string[] modelSetCbxModel_DownAlgPyramid = new string[] { "金字塔采样", "Pyramid Sampling" };
        public static string[] modelSetCbxModel_DownAlgNearestNeighbor = new string[] { "最邻近插值", "Nearest Neighbor Interpolation" };
        public static string[] modelSetCbxModel_DownAlgRegion = new string[] { "区域插值", "Region Interpolation" };
        public static string[] modelSetLblModel_DownAlgText = new string[] { "降采样方法：", "Downsample method:" };
        public static string[] modelSetlblModel_MatchLevelText = new string[] { "降采样层数：", "Downsample layers:" };
        /// <summary>
        /// Same pair as markDetectWarningTipStr.
        /// </summary>
        public static string[] modelSetWarningTipStr = new string[] { "警告", "Warning" };
        public static string[] modelSetMultiCirclesUnspportTipStr = new string[] { "多圆不支持模板编辑功能", "Multiple circles do not support editing" };


        //FrmParaSet
        public static string[] paraSetBtnExitText = new string[] { "退出", "Exit" };
        /// <summary>
        /// Same pair as cameraIdSetBtnSaveAndExitText, and paraSetBtnExitText above matches
        /// cameraIdSetBtnExitText.
        /// </summary>
        public static string[] paraSetBtnSaveAndExitText = new string[] { "保存并退出", "Save Exit" };
        /// <summary>
        /// The unit, minutes, is written into both entries as (min), so a change of unit means
        /// editing the text.
        /// </summary>
        public static string[] paraSetLbSaveImgInternalText = new string[] { "存图间隔(min)", "Save Image Interval(min)" };
        public static string[] paraSetChkExpertRightsText = new string[] { "专家操作权限", "Expert Permission" };
        public static string[] paraSetChkShowDetModelText = new string[] { "动态显示识别模板", "Dynamic Display Recognition Template" };
        public static string[] paraSetChkExternalOpenShowControlText = new string[] { "外部打开时显示控制面板", "Display Control Panel When External Open" };
        public static string[] paraSetChkMarkWithLightParaText = new string[] { "模板绑定光照参数", "Template Light Para" };
        public static string[] paraSetChkMultiCamShowOneViewText = new string[] { "仅显示一个相机画面", "Display Only One Camera Screen" };
        public static string[] paraSetGbDetParaText = new string[] { "算法参数", "Algorithm Parameters" };
        public static string[] paraSetLblValidScoreText = new string[] { "合格分数", "Qualified Score" };
        public static string[] paraSetLblDetecteThreadText = new string[] { "识别线程优先级", "Detection Thread Priority" };
        public static string[] paraSetGbMutiDetMethodText = new string[] { "多相机时算法识别策略", "Detection Strategy for Multiple Cameras" };
        /// <summary>
        /// The two multi-camera detection strategies, declared after their group heading
        /// paraSetGbMutiDetMethodText.
        /// </summary>
        public static string[] paraSetRdCamerasDetecteSameTimeText = new string[] { "同时识别", "Simultaneous Detection" };
        public static string[] paraSetRdCamerasDetecteOrderText = new string[] { "单次识别", "Single Detection" };
        /// <summary>
        /// paraSetGbCameraNumText and paraSetLblCameraNumText hold the same pair in separate
        /// arrays.
        /// </summary>
        public static string[] paraSetGbCameraNumText = new string[] { "相机个数", "Number of Cameras" };
        public static string[] paraSetLblCameraNumText = new string[] { "相机个数", "Number of Cameras" };
        public static string[] paraSetChkCompleteCamCntText = new string[] { "启用相机个数补全", "Enable Camera Number Completion" };
        public static string[] paraSetGbShowLowPixText = new string[] { "降低分辨率显示", "Reduce Resolution Display" };
        public static string[] paraSetLblLowScaleText = new string[] { "降低比例", "Reduced Proportion" };
        public static string[] paraSetGbLightControlText = new string[] { "光源控制", "Light Source Control" };
        public static string[] paraSetLabelPortText = new string[] { "端口号", "Port Number" };
        public static string[] paraSetLabelCHText = new string[] { "通道号", "Channel Number" };
        public static string[] paraSetGbTestDetectText = new string[] { "重复识别测试", "Repeat Detection Test" };
        public static string[] paraSetLabelTimesText = new string[] { "识别次数", "Detection Times" };
        public static string[] paraSetLblDetTestCamIdxText = new string[] { "相机ID", "Camera ID" };
        /// <summary>
        /// Same Chinese text as main参数设置ToolStripMenuItemText. The English reads Parameters Setting
        /// here and Parameter Setting there.
        /// </summary>
        public static string[] paraSetText = new string[] { "参数设置", "Parameters Setting" };

        //statusBar
        public static string[] statusBarchkDetRegionText = new string[] { "检测区域", "Detect Area" };
        public static string[] statusBarChkEvaRegionText = new string[] { "图像评价", "Evaluate Area" };
        public static string[] statusBarBtnMouseLocateText = new string[] { "鼠标定位", "Mouse Positioning" };
        public static string[] statusBarLblCameraTypeText = new string[] { "相机:", "Cam:" };
        public static string[] statusBarChkControlPanelText = new string[] { "控制面板", "Control Panel" };
        /// <summary>
        /// The Latin letters AI stay in both entries.
        /// </summary>
        public static string[] statusBarChkAIText = new string[] { "AI推理", "AI Inference" };
        //TargetDetectForm
        public static string[] targetDetectlblDetTypeText = new string[] { "检测类型:", "Detect Type:" };
        public static string[] targetDetectbtnSaveOptionsText = new string[] { "保存检测参数", "Save Params" };
        public static string[] targetDetectbtnRunDetText = new string[] { "检测", "Detection" };
        /// <summary>
        /// Exception message wordings for loading, saving, running a detection and switching tasks.
        /// None of them has a placeholder, so no exception detail can be formatted into them.
        /// </summary>
        public static string[] targetDetectAppShowMessageLoadException = new string[] { "配置参数加载异常" , "Configuration parameter loading exception" };
        public static string[] targetDetectAppShowMessageSaveException = new string[] { "配置参数保存异常" , "Configuration parameter saving exception" };
        public static string[] targetDetectAppShowMessageRunDetException = new string[] { "运行检测异常" , "Run Detection Exception" };
        public static string[] targetDetectAppShowMessageTaskException = new string[] { "检测任务切换异常" , "Detecting abnormal task switching" };
        public static string[] targetDetectcbxBlobDetText = new string[] { "斑点检测", "Blob Detection" };
        /// <summary>
        /// These grid and threshold labels end in an ASCII colon in both languages, while most
        /// Chinese labels above end in the full-width colon.
        /// </summary>
        public static string[] targetDetectFivePalaceGridAngleText = new string[] { "五宫格角度:" , "Five Palace Grid Angle:" };
        public static string[] targetDetectCellWidthText = new string[] { "单元格宽度:" , "Cell Width:" };
        public static string[] targetDetectCellHeightText = new string[] { "单元格高度:" , "Cell Height:" };
        public static string[] targetDetectAreaThresText = new string[] { "面积阈值:" , "Area Threshold:" };
        public static string[] targetDetectBinaryThresText = new string[] { "二值化阈值:" , "Binary Threshold:" };
        public static string[] targetDetectFeatureColorText = new string[]{"特征颜色:" , "Feature Color:" };
        /// <summary>
        /// Holds the Grid Type label text. The five-cell and nine-cell wordings themselves are
        /// cbxGridTypeFivePalace and cbxGridTypeNinePalace, near the top of the class.
        /// </summary>
        public static string[] targetDetectGridTypeRectangularText = new string[]{ "网格类型:" , "Grid Type:" };
    }
}
