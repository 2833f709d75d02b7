namespace PririRa
{
    public partial class frmModelSet
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabModelPara = new System.Windows.Forms.TabPage();
            this.ModelParaMainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.ModelParaPanel = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.rBshowCannyThres = new System.Windows.Forms.RadioButton();
            this.rBshowOri = new System.Windows.Forms.RadioButton();
            this.gBFitPara = new System.Windows.Forms.GroupBox();
            this.cbxFitMethold = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudCutOffVal = new System.Windows.Forms.NumericUpDown();
            this.lblCutOffVal = new System.Windows.Forms.Label();
            this.tabFitPara = new System.Windows.Forms.TabControl();
            this.tabCirclePara = new System.Windows.Forms.TabPage();
            this.lbl_Circle_Res_R = new System.Windows.Forms.Label();
            this.nud_Circle_maxRBias = new System.Windows.Forms.NumericUpDown();
            this.nud_Circle_R = new System.Windows.Forms.NumericUpDown();
            this.lbl_Circle_Notice = new System.Windows.Forms.Label();
            this.chk_Circle_Ring = new System.Windows.Forms.CheckBox();
            this.lbl_Circle_MaxRBias = new System.Windows.Forms.Label();
            this.lbl_Circle_R = new System.Windows.Forms.Label();
            this.tabCrossPara = new System.Windows.Forms.TabPage();
            this.lbl_Cross_AngleRes = new System.Windows.Forms.Label();
            this.lbl_Cross_VerWidthRes = new System.Windows.Forms.Label();
            this.lbl_Cross_HorWidthRes = new System.Windows.Forms.Label();
            this.nud_Cross_WidthRatio = new System.Windows.Forms.NumericUpDown();
            this.lbl_Cross_WidthRatio = new System.Windows.Forms.Label();
            this.nud_Cross_MaxAngleBias = new System.Windows.Forms.NumericUpDown();
            this.lbl_Cross_MaxAngleBias = new System.Windows.Forms.Label();
            this.nud_Cross_Angle = new System.Windows.Forms.NumericUpDown();
            this.lbl_Cross_Angle = new System.Windows.Forms.Label();
            this.nud_Cross_MaxWidthBias = new System.Windows.Forms.NumericUpDown();
            this.lbl_Cross_MaxWidthBias = new System.Windows.Forms.Label();
            this.nud_Cross_VWidth = new System.Windows.Forms.NumericUpDown();
            this.lbl_Cross_VWidth = new System.Windows.Forms.Label();
            this.nud_Cross_HWidth = new System.Windows.Forms.NumericUpDown();
            this.lbl_Cross_HWidth = new System.Windows.Forms.Label();
            this.lbl_Cross_Notice = new System.Windows.Forms.Label();
            this.tabCornerPara = new System.Windows.Forms.TabPage();
            this.cbx_Corner_Direction = new System.Windows.Forms.ComboBox();
            this.lbl_Corner_Direction = new System.Windows.Forms.Label();
            this.nud_Corner_ModelRotationAngle = new System.Windows.Forms.NumericUpDown();
            this.lbl_Corner_ModelRotationAngle = new System.Windows.Forms.Label();
            this.nud_Corner_MaxAngleBias = new System.Windows.Forms.NumericUpDown();
            this.nud_Corner_Angle = new System.Windows.Forms.NumericUpDown();
            this.lbl_Corner_MaxAngleBias = new System.Windows.Forms.Label();
            this.lbl_Corner_Angle = new System.Windows.Forms.Label();
            this.tabGeneralLinePara = new System.Windows.Forms.TabPage();
            this.gb_GLine4 = new System.Windows.Forms.GroupBox();
            this.nud_GLine4_MaxAngleBias = new System.Windows.Forms.NumericUpDown();
            this.nud_GLine4_Angle = new System.Windows.Forms.NumericUpDown();
            this.lbl_GLine4_MaxAngleBias = new System.Windows.Forms.Label();
            this.lbl_GLine4_Angle = new System.Windows.Forms.Label();
            this.chk_GLine4 = new System.Windows.Forms.CheckBox();
            this.gb_GLine3 = new System.Windows.Forms.GroupBox();
            this.nud_GLine3_MaxAngleBias = new System.Windows.Forms.NumericUpDown();
            this.nud_GLine3_Angle = new System.Windows.Forms.NumericUpDown();
            this.lbl_GLine3_MaxAngleBias = new System.Windows.Forms.Label();
            this.lbl_GLine3_Angle = new System.Windows.Forms.Label();
            this.chk_GLine3 = new System.Windows.Forms.CheckBox();
            this.gb_GLine2 = new System.Windows.Forms.GroupBox();
            this.nud_GLine2_MaxAngleBias = new System.Windows.Forms.NumericUpDown();
            this.nud_GLine2_Angle = new System.Windows.Forms.NumericUpDown();
            this.lbl_GLine2_MaxAngleBias = new System.Windows.Forms.Label();
            this.lbl_GLine2_Angle = new System.Windows.Forms.Label();
            this.chk_GLine2 = new System.Windows.Forms.CheckBox();
            this.gb_GLine1 = new System.Windows.Forms.GroupBox();
            this.nud_GLine1_MaxAngleBias = new System.Windows.Forms.NumericUpDown();
            this.nud_GLine1_Angle = new System.Windows.Forms.NumericUpDown();
            this.lbl_GLine1_MaxAngleBias = new System.Windows.Forms.Label();
            this.lbl_GLine1_Angle = new System.Windows.Forms.Label();
            this.chk_GLine1 = new System.Windows.Forms.CheckBox();
            this.tabGeneralPara = new System.Windows.Forms.TabPage();
            this.cb_General_ConstrainType = new System.Windows.Forms.ComboBox();
            this.lbl_General_ConstrainType = new System.Windows.Forms.Label();
            this.nud_General_ContourNum = new System.Windows.Forms.NumericUpDown();
            this.lbl_General_ContourNum = new System.Windows.Forms.Label();
            this.tabLinePara = new System.Windows.Forms.TabPage();
            this.chk_Line_NeedModelMatch = new System.Windows.Forms.CheckBox();
            this.tabArcPara = new System.Windows.Forms.TabPage();
            this.chkOutsideArcFirst = new System.Windows.Forms.CheckBox();
            this.cbxArcDirection = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chk_Arc_NeedModelMatch = new System.Windows.Forms.CheckBox();
            this.lbl_Arc_unit3 = new System.Windows.Forms.Label();
            this.lbl_Arc_unit2 = new System.Windows.Forms.Label();
            this.lbl_Arc_unit1 = new System.Windows.Forms.Label();
            this.nud_Arc_DetectArcBias = new System.Windows.Forms.NumericUpDown();
            this.lbl_Arc_DetectArcBias = new System.Windows.Forms.Label();
            this.nud_Arc_DecteArcR = new System.Windows.Forms.NumericUpDown();
            this.lbl_Arc_DecteArcR = new System.Windows.Forms.Label();
            this.nud_Arc_RealArcR = new System.Windows.Forms.NumericUpDown();
            this.lbl_Arc_RealArcR = new System.Windows.Forms.Label();
            this.tabQRCode = new System.Windows.Forms.TabPage();
            this.nudQRToleCircumference = new System.Windows.Forms.NumericUpDown();
            this.lblQRToleCircumference = new System.Windows.Forms.Label();
            this.tabLaserCode = new System.Windows.Forms.TabPage();
            this.nudLaserToleCircumference = new System.Windows.Forms.NumericUpDown();
            this.lblLaserToleCircumference = new System.Windows.Forms.Label();
            this.tabRaceTrack = new System.Windows.Forms.TabPage();
            this.nud_angle_FindLines = new System.Windows.Forms.NumericUpDown();
            this.lbl_ = new System.Windows.Forms.Label();
            this.cbx_OpenFitLines = new System.Windows.Forms.CheckBox();
            this.nud_RaceTrack_AngleStep = new System.Windows.Forms.NumericUpDown();
            this.lbl_RaceTrack_AngleStep = new System.Windows.Forms.Label();
            this.lbl_RaceTrack_LengthWidthRatio = new System.Windows.Forms.Label();
            this.nudRaceTrackLengthWidthRatio = new System.Windows.Forms.NumericUpDown();
            this.tabGenericCornerPara = new System.Windows.Forms.TabPage();
            this.gBDetectStrategy = new System.Windows.Forms.GroupBox();
            this.tabImgProcess = new System.Windows.Forms.TabControl();
            this.tabContour = new System.Windows.Forms.TabPage();
            this.gb_Contour_Other = new System.Windows.Forms.GroupBox();
            this.chk_Contour_Enhance = new System.Windows.Forms.CheckBox();
            this.chk_Contour_Log = new System.Windows.Forms.CheckBox();
            this.gb_Contour_Thres = new System.Windows.Forms.GroupBox();
            this.chk_Contour_Thres = new System.Windows.Forms.CheckBox();
            this.cb_Contour_ThresAlg = new System.Windows.Forms.ComboBox();
            this.lbl_Contour_ThresAlg = new System.Windows.Forms.Label();
            this.nud_Contour_ThresVal = new System.Windows.Forms.NumericUpDown();
            this.lbl_Contour_ThresVal = new System.Windows.Forms.Label();
            this.btn_Contour_AdvPara = new System.Windows.Forms.Button();
            this.gb_Contour_Morh = new System.Windows.Forms.GroupBox();
            this.chk_Contour_Morh = new System.Windows.Forms.CheckBox();
            this.cb_Contour_MorhAlg = new System.Windows.Forms.ComboBox();
            this.lbl_Contour_MorhAlg = new System.Windows.Forms.Label();
            this.nud_Contour_MorhSize = new System.Windows.Forms.NumericUpDown();
            this.lbl_Contour_MorhSize = new System.Windows.Forms.Label();
            this.gb_Contour_Blur = new System.Windows.Forms.GroupBox();
            this.chk_Contour_Blur = new System.Windows.Forms.CheckBox();
            this.cb_Contour_BlurType = new System.Windows.Forms.ComboBox();
            this.lbl_Contour_BlurType = new System.Windows.Forms.Label();
            this.nud_Contour_BlurSize = new System.Windows.Forms.NumericUpDown();
            this.lbl_Contour_BlurSize = new System.Windows.Forms.Label();
            this.tabEdge = new System.Windows.Forms.TabPage();
            this.gb_Edge_Other = new System.Windows.Forms.GroupBox();
            this.chk_Edge_Enhance = new System.Windows.Forms.CheckBox();
            this.chk_Edge_Log = new System.Windows.Forms.CheckBox();
            this.btn_Edge_AdvPara = new System.Windows.Forms.Button();
            this.gb_Edge_Canny = new System.Windows.Forms.GroupBox();
            this.nud_Edge_CannyLowThres = new System.Windows.Forms.NumericUpDown();
            this.chk_Edge_Canny = new System.Windows.Forms.CheckBox();
            this.lbl_Edge_CannyLowThres = new System.Windows.Forms.Label();
            this.nud_Edge_CannyHighThres = new System.Windows.Forms.NumericUpDown();
            this.lbl_Edge_CannyHighThres = new System.Windows.Forms.Label();
            this.gb_Edge_Blur = new System.Windows.Forms.GroupBox();
            this.chk_Edge_Blur = new System.Windows.Forms.CheckBox();
            this.cb_Edge_BlurType = new System.Windows.Forms.ComboBox();
            this.lbl_Edge_BlurType = new System.Windows.Forms.Label();
            this.nud_Edge_BlurSize = new System.Windows.Forms.NumericUpDown();
            this.lbl_Edge_BlurSize = new System.Windows.Forms.Label();
            this.rBStrategy_EdgeContour = new System.Windows.Forms.RadioButton();
            this.rBStrategy_Contour_Edge = new System.Windows.Forms.RadioButton();
            this.gBModelPara = new System.Windows.Forms.GroupBox();
            this.btngetMask = new System.Windows.Forms.Button();
            this.btnClearMask = new System.Windows.Forms.Button();
            this.cbxLineDirection = new System.Windows.Forms.ComboBox();
            this.cbxMarkColor = new System.Windows.Forms.ComboBox();
            this.cbxMarkType = new System.Windows.Forms.ComboBox();
            this.label_Line = new System.Windows.Forms.Label();
            this.label_Color = new System.Windows.Forms.Label();
            this.label_Type = new System.Windows.Forms.Label();
            this.ModelParaCameraLayout = new System.Windows.Forms.TableLayoutPanel();
            this.tabModelMatch = new System.Windows.Forms.TabPage();
            this.MatchParaMainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.ModelMatchPara = new System.Windows.Forms.Panel();
            this.pBShowModel = new System.Windows.Forms.PictureBox();
            this.btnCancel2 = new System.Windows.Forms.Button();
            this.btnOK2 = new System.Windows.Forms.Button();
            this.lbl_DetectTime = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.lblcamIdx = new System.Windows.Forms.Label();
            this.cbxCamIdx = new System.Windows.Forms.ComboBox();
            this.gBMatchPara = new System.Windows.Forms.GroupBox();
            this.chkDebug = new System.Windows.Forms.CheckBox();
            this.chkErrorDetect = new System.Windows.Forms.CheckBox();
            this.lblModel_MatchScore = new System.Windows.Forms.Label();
            this.nudModel_MatchScore = new System.Windows.Forms.NumericUpDown();
            this.nudModel_MatchLevel = new System.Windows.Forms.NumericUpDown();
            this.cbxModel_MatchAlg = new System.Windows.Forms.ComboBox();
            this.lblModel_MatchAlg = new System.Windows.Forms.Label();
            this.cbxModel_DownAlg = new System.Windows.Forms.ComboBox();
            this.lblModel_DownAlg = new System.Windows.Forms.Label();
            this.lblModel_MatchLevel = new System.Windows.Forms.Label();
            this.MatchParaCameraLayout = new System.Windows.Forms.TableLayoutPanel();
            this.mDoDetectTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTipCross = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipArc = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipCircle = new System.Windows.Forms.ToolTip(this.components);
            this.tabMain.SuspendLayout();
            this.tabModelPara.SuspendLayout();
            this.ModelParaMainLayout.SuspendLayout();
            this.ModelParaPanel.SuspendLayout();
            this.gBFitPara.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCutOffVal)).BeginInit();
            this.tabFitPara.SuspendLayout();
            this.tabCirclePara.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Circle_maxRBias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Circle_R)).BeginInit();
            this.tabCrossPara.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Cross_WidthRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Cross_MaxAngleBias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Cross_Angle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Cross_MaxWidthBias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Cross_VWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Cross_HWidth)).BeginInit();
            this.tabCornerPara.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Corner_ModelRotationAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Corner_MaxAngleBias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Corner_Angle)).BeginInit();
            this.tabGeneralLinePara.SuspendLayout();
            this.gb_GLine4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_GLine4_MaxAngleBias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_GLine4_Angle)).BeginInit();
            this.gb_GLine3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_GLine3_MaxAngleBias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_GLine3_Angle)).BeginInit();
            this.gb_GLine2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_GLine2_MaxAngleBias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_GLine2_Angle)).BeginInit();
            this.gb_GLine1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_GLine1_MaxAngleBias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_GLine1_Angle)).BeginInit();
            this.tabGeneralPara.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_General_ContourNum)).BeginInit();
            this.tabLinePara.SuspendLayout();
            this.tabArcPara.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Arc_DetectArcBias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Arc_DecteArcR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Arc_RealArcR)).BeginInit();
            this.tabQRCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudQRToleCircumference)).BeginInit();
            this.tabLaserCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLaserToleCircumference)).BeginInit();
            this.tabRaceTrack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_angle_FindLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_RaceTrack_AngleStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRaceTrackLengthWidthRatio)).BeginInit();
            this.gBDetectStrategy.SuspendLayout();
            this.tabImgProcess.SuspendLayout();
            this.tabContour.SuspendLayout();
            this.gb_Contour_Other.SuspendLayout();
            this.gb_Contour_Thres.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Contour_ThresVal)).BeginInit();
            this.gb_Contour_Morh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Contour_MorhSize)).BeginInit();
            this.gb_Contour_Blur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Contour_BlurSize)).BeginInit();
            this.tabEdge.SuspendLayout();
            this.gb_Edge_Other.SuspendLayout();
            this.gb_Edge_Canny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Edge_CannyLowThres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Edge_CannyHighThres)).BeginInit();
            this.gb_Edge_Blur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Edge_BlurSize)).BeginInit();
            this.gBModelPara.SuspendLayout();
            this.tabModelMatch.SuspendLayout();
            this.MatchParaMainLayout.SuspendLayout();
            this.ModelMatchPara.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBShowModel)).BeginInit();
            this.gBMatchPara.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudModel_MatchScore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudModel_MatchLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 2;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabModelPara);
            this.tabMain.Controls.Add(this.tabModelMatch);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Margin = new System.Windows.Forms.Padding(0);
            this.tabMain.MinimumSize = new System.Drawing.Size(0, 620);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(653, 620);
            this.tabMain.TabIndex = 1;
            // 
            // tabModelPara
            // 
            this.tabModelPara.Controls.Add(this.ModelParaMainLayout);
            this.tabModelPara.Location = new System.Drawing.Point(4, 22);
            this.tabModelPara.Name = "tabModelPara";
            this.tabModelPara.Padding = new System.Windows.Forms.Padding(3);
            this.tabModelPara.Size = new System.Drawing.Size(645, 594);
            this.tabModelPara.TabIndex = 0;
            this.tabModelPara.Text = "1.确定模板参数";
            this.tabModelPara.UseVisualStyleBackColor = true;
            // 
            // ModelParaMainLayout
            // 
            this.ModelParaMainLayout.ColumnCount = 2;
            this.ModelParaMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ModelParaMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 245F));
            this.ModelParaMainLayout.Controls.Add(this.ModelParaPanel, 1, 0);
            this.ModelParaMainLayout.Controls.Add(this.ModelParaCameraLayout, 0, 0);
            this.ModelParaMainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModelParaMainLayout.Location = new System.Drawing.Point(3, 3);
            this.ModelParaMainLayout.Margin = new System.Windows.Forms.Padding(0);
            this.ModelParaMainLayout.Name = "ModelParaMainLayout";
            this.ModelParaMainLayout.RowCount = 1;
            this.ModelParaMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ModelParaMainLayout.Size = new System.Drawing.Size(639, 588);
            this.ModelParaMainLayout.TabIndex = 0;
            // 
            // ModelParaPanel
            // 
            this.ModelParaPanel.Controls.Add(this.btnCancel);
            this.ModelParaPanel.Controls.Add(this.btnOk);
            this.ModelParaPanel.Controls.Add(this.rBshowCannyThres);
            this.ModelParaPanel.Controls.Add(this.rBshowOri);
            this.ModelParaPanel.Controls.Add(this.gBFitPara);
            this.ModelParaPanel.Controls.Add(this.gBDetectStrategy);
            this.ModelParaPanel.Controls.Add(this.gBModelPara);
            this.ModelParaPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModelParaPanel.Location = new System.Drawing.Point(394, 0);
            this.ModelParaPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ModelParaPanel.MinimumSize = new System.Drawing.Size(245, 0);
            this.ModelParaPanel.Name = "ModelParaPanel";
            this.ModelParaPanel.Size = new System.Drawing.Size(245, 588);
            this.ModelParaPanel.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(139, 558);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Location = new System.Drawing.Point(10, 558);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(98, 23);
            this.btnOk.TabIndex = 15;
            this.btnOk.Text = "保存模板参数";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // rBshowCannyThres
            // 
            this.rBshowCannyThres.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rBshowCannyThres.AutoSize = true;
            this.rBshowCannyThres.Location = new System.Drawing.Point(134, 528);
            this.rBshowCannyThres.Name = "rBshowCannyThres";
            this.rBshowCannyThres.Size = new System.Drawing.Size(83, 16);
            this.rBshowCannyThres.TabIndex = 14;
            this.rBshowCannyThres.TabStop = true;
            this.rBshowCannyThres.Text = "显示处理图";
            this.rBshowCannyThres.UseVisualStyleBackColor = true;
            this.rBshowCannyThres.CheckedChanged += new System.EventHandler(this.ShowImgChanged);
            // 
            // rBshowOri
            // 
            this.rBshowOri.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rBshowOri.AutoSize = true;
            this.rBshowOri.Checked = true;
            this.rBshowOri.Location = new System.Drawing.Point(18, 528);
            this.rBshowOri.Name = "rBshowOri";
            this.rBshowOri.Size = new System.Drawing.Size(71, 16);
            this.rBshowOri.TabIndex = 13;
            this.rBshowOri.TabStop = true;
            this.rBshowOri.Text = "显示原图";
            this.rBshowOri.UseVisualStyleBackColor = true;
            this.rBshowOri.CheckedChanged += new System.EventHandler(this.ShowImgChanged);
            // 
            // gBFitPara
            // 
            this.gBFitPara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gBFitPara.Controls.Add(this.cbxFitMethold);
            this.gBFitPara.Controls.Add(this.label2);
            this.gBFitPara.Controls.Add(this.nudCutOffVal);
            this.gBFitPara.Controls.Add(this.lblCutOffVal);
            this.gBFitPara.Controls.Add(this.tabFitPara);
            this.gBFitPara.Location = new System.Drawing.Point(3, 311);
            this.gBFitPara.Name = "gBFitPara";
            this.gBFitPara.Size = new System.Drawing.Size(239, 211);
            this.gBFitPara.TabIndex = 12;
            this.gBFitPara.TabStop = false;
            this.gBFitPara.Text = "(3)确定拟合参数";
            // 
            // cbxFitMethold
            // 
            this.cbxFitMethold.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxFitMethold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFitMethold.FormattingEnabled = true;
            this.cbxFitMethold.Items.AddRange(new object[] {
            "L2",
            "L12",
            "L1",
            "Fair",
            "Welsch",
            "Huber",
            "Turkey",
            "Ransac"});
            this.cbxFitMethold.Location = new System.Drawing.Point(108, 158);
            this.cbxFitMethold.Name = "cbxFitMethold";
            this.cbxFitMethold.Size = new System.Drawing.Size(122, 20);
            this.cbxFitMethold.TabIndex = 25;
            this.cbxFitMethold.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
            this.cbxFitMethold.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbx_MouseClick);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 163);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 24;
            this.label2.Text = "拟合方法：";
            // 
            // nudCutOffVal
            // 
            this.nudCutOffVal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nudCutOffVal.Location = new System.Drawing.Point(108, 187);
            this.nudCutOffVal.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCutOffVal.Name = "nudCutOffVal";
            this.nudCutOffVal.Size = new System.Drawing.Size(122, 21);
            this.nudCutOffVal.TabIndex = 23;
            this.nudCutOffVal.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCutOffVal.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // lblCutOffVal
            // 
            this.lblCutOffVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCutOffVal.AutoSize = true;
            this.lblCutOffVal.Location = new System.Drawing.Point(21, 191);
            this.lblCutOffVal.Name = "lblCutOffVal";
            this.lblCutOffVal.Size = new System.Drawing.Size(53, 12);
            this.lblCutOffVal.TabIndex = 22;
            this.lblCutOffVal.Text = "截断值：";
            // 
            // tabFitPara
            // 
            this.tabFitPara.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabFitPara.Controls.Add(this.tabCirclePara);
            this.tabFitPara.Controls.Add(this.tabCrossPara);
            this.tabFitPara.Controls.Add(this.tabCornerPara);
            this.tabFitPara.Controls.Add(this.tabGeneralLinePara);
            this.tabFitPara.Controls.Add(this.tabGeneralPara);
            this.tabFitPara.Controls.Add(this.tabLinePara);
            this.tabFitPara.Controls.Add(this.tabArcPara);
            this.tabFitPara.Controls.Add(this.tabQRCode);
            this.tabFitPara.Controls.Add(this.tabLaserCode);
            this.tabFitPara.Controls.Add(this.tabRaceTrack);
            this.tabFitPara.Controls.Add(this.tabGenericCornerPara);
            this.tabFitPara.Location = new System.Drawing.Point(3, 16);
            this.tabFitPara.Name = "tabFitPara";
            this.tabFitPara.SelectedIndex = 0;
            this.tabFitPara.Size = new System.Drawing.Size(236, 136);
            this.tabFitPara.TabIndex = 1;
            // 
            // tabCirclePara
            // 
            this.tabCirclePara.AutoScroll = true;
            this.tabCirclePara.Controls.Add(this.lbl_Circle_Res_R);
            this.tabCirclePara.Controls.Add(this.nud_Circle_maxRBias);
            this.tabCirclePara.Controls.Add(this.nud_Circle_R);
            this.tabCirclePara.Controls.Add(this.lbl_Circle_Notice);
            this.tabCirclePara.Controls.Add(this.chk_Circle_Ring);
            this.tabCirclePara.Controls.Add(this.lbl_Circle_MaxRBias);
            this.tabCirclePara.Controls.Add(this.lbl_Circle_R);
            this.tabCirclePara.Location = new System.Drawing.Point(4, 22);
            this.tabCirclePara.Name = "tabCirclePara";
            this.tabCirclePara.Padding = new System.Windows.Forms.Padding(3);
            this.tabCirclePara.Size = new System.Drawing.Size(228, 110);
            this.tabCirclePara.TabIndex = 0;
            this.tabCirclePara.Text = "圆";
            this.tabCirclePara.UseVisualStyleBackColor = true;
            // 
            // lbl_Circle_Res_R
            // 
            this.lbl_Circle_Res_R.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Circle_Res_R.AutoSize = true;
            this.lbl_Circle_Res_R.Location = new System.Drawing.Point(169, 19);
            this.lbl_Circle_Res_R.Name = "lbl_Circle_Res_R";
            this.lbl_Circle_Res_R.Size = new System.Drawing.Size(59, 12);
            this.lbl_Circle_Res_R.TabIndex = 6;
            this.lbl_Circle_Res_R.Text = "(2000.00)";
            // 
            // nud_Circle_maxRBias
            // 
            this.nud_Circle_maxRBias.DecimalPlaces = 2;
            this.nud_Circle_maxRBias.Location = new System.Drawing.Point(92, 48);
            this.nud_Circle_maxRBias.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nud_Circle_maxRBias.Name = "nud_Circle_maxRBias";
            this.nud_Circle_maxRBias.Size = new System.Drawing.Size(72, 21);
            this.nud_Circle_maxRBias.TabIndex = 5;
            // 
            // nud_Circle_R
            // 
            this.nud_Circle_R.DecimalPlaces = 2;
            this.nud_Circle_R.Location = new System.Drawing.Point(92, 15);
            this.nud_Circle_R.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nud_Circle_R.Name = "nud_Circle_R";
            this.nud_Circle_R.Size = new System.Drawing.Size(72, 21);
            this.nud_Circle_R.TabIndex = 4;
            // 
            // lbl_Circle_Notice
            // 
            this.lbl_Circle_Notice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Circle_Notice.AutoSize = true;
            this.lbl_Circle_Notice.Location = new System.Drawing.Point(5, 95);
            this.lbl_Circle_Notice.Name = "lbl_Circle_Notice";
            this.lbl_Circle_Notice.Size = new System.Drawing.Size(185, 12);
            this.lbl_Circle_Notice.TabIndex = 3;
            this.lbl_Circle_Notice.Text = "注：绿色参数为模板当前识别结果";
            // 
            // chk_Circle_Ring
            // 
            this.chk_Circle_Ring.AutoSize = true;
            this.chk_Circle_Ring.Location = new System.Drawing.Point(8, 79);
            this.chk_Circle_Ring.Name = "chk_Circle_Ring";
            this.chk_Circle_Ring.Size = new System.Drawing.Size(132, 16);
            this.chk_Circle_Ring.TabIndex = 2;
            this.chk_Circle_Ring.Text = "优先拟合圆环外侧点";
            this.chk_Circle_Ring.UseVisualStyleBackColor = true;
            // 
            // lbl_Circle_MaxRBias
            // 
            this.lbl_Circle_MaxRBias.AutoSize = true;
            this.lbl_Circle_MaxRBias.Location = new System.Drawing.Point(6, 52);
            this.lbl_Circle_MaxRBias.Name = "lbl_Circle_MaxRBias";
            this.lbl_Circle_MaxRBias.Size = new System.Drawing.Size(89, 12);
            this.lbl_Circle_MaxRBias.TabIndex = 1;
            this.lbl_Circle_MaxRBias.Text = "最大半径偏差：";
            this.toolTipCircle.SetToolTip(this.lbl_Circle_MaxRBias, "拟合圆半径允许偏差");
            // 
            // lbl_Circle_R
            // 
            this.lbl_Circle_R.AutoSize = true;
            this.lbl_Circle_R.Location = new System.Drawing.Point(6, 19);
            this.lbl_Circle_R.Name = "lbl_Circle_R";
            this.lbl_Circle_R.Size = new System.Drawing.Size(65, 12);
            this.lbl_Circle_R.TabIndex = 0;
            this.lbl_Circle_R.Text = "理想半径：";
            this.toolTipCircle.SetToolTip(this.lbl_Circle_R, "理想拟合的圆半径，单位pixel");
            // 
            // tabCrossPara
            // 
            this.tabCrossPara.AutoScroll = true;
            this.tabCrossPara.Controls.Add(this.lbl_Cross_AngleRes);
            this.tabCrossPara.Controls.Add(this.lbl_Cross_VerWidthRes);
            this.tabCrossPara.Controls.Add(this.lbl_Cross_HorWidthRes);
            this.tabCrossPara.Controls.Add(this.nud_Cross_WidthRatio);
            this.tabCrossPara.Controls.Add(this.lbl_Cross_WidthRatio);
            this.tabCrossPara.Controls.Add(this.nud_Cross_MaxAngleBias);
            this.tabCrossPara.Controls.Add(this.lbl_Cross_MaxAngleBias);
            this.tabCrossPara.Controls.Add(this.nud_Cross_Angle);
            this.tabCrossPara.Controls.Add(this.lbl_Cross_Angle);
            this.tabCrossPara.Controls.Add(this.nud_Cross_MaxWidthBias);
            this.tabCrossPara.Controls.Add(this.lbl_Cross_MaxWidthBias);
            this.tabCrossPara.Controls.Add(this.nud_Cross_VWidth);
            this.tabCrossPara.Controls.Add(this.lbl_Cross_VWidth);
            this.tabCrossPara.Controls.Add(this.nud_Cross_HWidth);
            this.tabCrossPara.Controls.Add(this.lbl_Cross_HWidth);
            this.tabCrossPara.Controls.Add(this.lbl_Cross_Notice);
            this.tabCrossPara.Location = new System.Drawing.Point(4, 22);
            this.tabCrossPara.Name = "tabCrossPara";
            this.tabCrossPara.Padding = new System.Windows.Forms.Padding(3);
            this.tabCrossPara.Size = new System.Drawing.Size(228, 110);
            this.tabCrossPara.TabIndex = 1;
            this.tabCrossPara.Text = "十字";
            this.tabCrossPara.UseVisualStyleBackColor = true;
            // 
            // lbl_Cross_AngleRes
            // 
            this.lbl_Cross_AngleRes.AutoSize = true;
            this.lbl_Cross_AngleRes.Location = new System.Drawing.Point(155, 100);
            this.lbl_Cross_AngleRes.Name = "lbl_Cross_AngleRes";
            this.lbl_Cross_AngleRes.Size = new System.Drawing.Size(59, 12);
            this.lbl_Cross_AngleRes.TabIndex = 19;
            this.lbl_Cross_AngleRes.Text = "(2000.00)";
            // 
            // lbl_Cross_VerWidthRes
            // 
            this.lbl_Cross_VerWidthRes.AutoSize = true;
            this.lbl_Cross_VerWidthRes.Location = new System.Drawing.Point(155, 47);
            this.lbl_Cross_VerWidthRes.Name = "lbl_Cross_VerWidthRes";
            this.lbl_Cross_VerWidthRes.Size = new System.Drawing.Size(59, 12);
            this.lbl_Cross_VerWidthRes.TabIndex = 18;
            this.lbl_Cross_VerWidthRes.Text = "(2000.00)";
            // 
            // lbl_Cross_HorWidthRes
            // 
            this.lbl_Cross_HorWidthRes.AutoSize = true;
            this.lbl_Cross_HorWidthRes.Location = new System.Drawing.Point(155, 16);
            this.lbl_Cross_HorWidthRes.Name = "lbl_Cross_HorWidthRes";
            this.lbl_Cross_HorWidthRes.Size = new System.Drawing.Size(59, 12);
            this.lbl_Cross_HorWidthRes.TabIndex = 17;
            this.lbl_Cross_HorWidthRes.Text = "(2000.00)";
            // 
            // nud_Cross_WidthRatio
            // 
            this.nud_Cross_WidthRatio.DecimalPlaces = 2;
            this.nud_Cross_WidthRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nud_Cross_WidthRatio.Location = new System.Drawing.Point(89, 154);
            this.nud_Cross_WidthRatio.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            131072});
            this.nud_Cross_WidthRatio.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nud_Cross_WidthRatio.Name = "nud_Cross_WidthRatio";
            this.nud_Cross_WidthRatio.Size = new System.Drawing.Size(66, 21);
            this.nud_Cross_WidthRatio.TabIndex = 16;
            this.nud_Cross_WidthRatio.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // lbl_Cross_WidthRatio
            // 
            this.lbl_Cross_WidthRatio.AutoSize = true;
            this.lbl_Cross_WidthRatio.Location = new System.Drawing.Point(6, 158);
            this.lbl_Cross_WidthRatio.Name = "lbl_Cross_WidthRatio";
            this.lbl_Cross_WidthRatio.Size = new System.Drawing.Size(77, 12);
            this.lbl_Cross_WidthRatio.TabIndex = 15;
            this.lbl_Cross_WidthRatio.Text = "最小宽度比：";
            this.toolTipCross.SetToolTip(this.lbl_Cross_WidthRatio, "十字水平和竖直直线允许的最小线宽比值");
            // 
            // nud_Cross_MaxAngleBias
            // 
            this.nud_Cross_MaxAngleBias.DecimalPlaces = 2;
            this.nud_Cross_MaxAngleBias.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nud_Cross_MaxAngleBias.Location = new System.Drawing.Point(89, 125);
            this.nud_Cross_MaxAngleBias.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.nud_Cross_MaxAngleBias.Name = "nud_Cross_MaxAngleBias";
            this.nud_Cross_MaxAngleBias.Size = new System.Drawing.Size(66, 21);
            this.nud_Cross_MaxAngleBias.TabIndex = 14;
            // 
            // lbl_Cross_MaxAngleBias
            // 
            this.lbl_Cross_MaxAngleBias.AutoSize = true;
            this.lbl_Cross_MaxAngleBias.Location = new System.Drawing.Point(6, 129);
            this.lbl_Cross_MaxAngleBias.Name = "lbl_Cross_MaxAngleBias";
            this.lbl_Cross_MaxAngleBias.Size = new System.Drawing.Size(89, 12);
            this.lbl_Cross_MaxAngleBias.TabIndex = 13;
            this.lbl_Cross_MaxAngleBias.Text = "最大角度误差：";
            this.toolTipCross.SetToolTip(this.lbl_Cross_MaxAngleBias, "十字水平直线的理想倾角允许的偏差");
            // 
            // nud_Cross_Angle
            // 
            this.nud_Cross_Angle.DecimalPlaces = 2;
            this.nud_Cross_Angle.Location = new System.Drawing.Point(89, 98);
            this.nud_Cross_Angle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.nud_Cross_Angle.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.nud_Cross_Angle.Name = "nud_Cross_Angle";
            this.nud_Cross_Angle.Size = new System.Drawing.Size(66, 21);
            this.nud_Cross_Angle.TabIndex = 12;
            // 
            // lbl_Cross_Angle
            // 
            this.lbl_Cross_Angle.AutoSize = true;
            this.lbl_Cross_Angle.Location = new System.Drawing.Point(6, 102);
            this.lbl_Cross_Angle.Name = "lbl_Cross_Angle";
            this.lbl_Cross_Angle.Size = new System.Drawing.Size(65, 12);
            this.lbl_Cross_Angle.TabIndex = 11;
            this.lbl_Cross_Angle.Text = "理想倾角：";
            this.toolTipCross.SetToolTip(this.lbl_Cross_Angle, "十字水平直线的理想角度");
            // 
            // nud_Cross_MaxWidthBias
            // 
            this.nud_Cross_MaxWidthBias.DecimalPlaces = 2;
            this.nud_Cross_MaxWidthBias.Location = new System.Drawing.Point(89, 70);
            this.nud_Cross_MaxWidthBias.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nud_Cross_MaxWidthBias.Name = "nud_Cross_MaxWidthBias";
            this.nud_Cross_MaxWidthBias.Size = new System.Drawing.Size(66, 21);
            this.nud_Cross_MaxWidthBias.TabIndex = 10;
            // 
            // lbl_Cross_MaxWidthBias
            // 
            this.lbl_Cross_MaxWidthBias.AutoSize = true;
            this.lbl_Cross_MaxWidthBias.Location = new System.Drawing.Point(6, 74);
            this.lbl_Cross_MaxWidthBias.Name = "lbl_Cross_MaxWidthBias";
            this.lbl_Cross_MaxWidthBias.Size = new System.Drawing.Size(89, 12);
            this.lbl_Cross_MaxWidthBias.TabIndex = 9;
            this.lbl_Cross_MaxWidthBias.Text = "最大边宽误差：";
            this.toolTipCross.SetToolTip(this.lbl_Cross_MaxWidthBias, "十字水平和竖直宽带允许的偏差");
            // 
            // nud_Cross_VWidth
            // 
            this.nud_Cross_VWidth.DecimalPlaces = 2;
            this.nud_Cross_VWidth.Location = new System.Drawing.Point(89, 43);
            this.nud_Cross_VWidth.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nud_Cross_VWidth.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nud_Cross_VWidth.Name = "nud_Cross_VWidth";
            this.nud_Cross_VWidth.Size = new System.Drawing.Size(66, 21);
            this.nud_Cross_VWidth.TabIndex = 8;
            this.nud_Cross_VWidth.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // lbl_Cross_VWidth
            // 
            this.lbl_Cross_VWidth.AutoSize = true;
            this.lbl_Cross_VWidth.Location = new System.Drawing.Point(6, 47);
            this.lbl_Cross_VWidth.Name = "lbl_Cross_VWidth";
            this.lbl_Cross_VWidth.Size = new System.Drawing.Size(89, 12);
            this.lbl_Cross_VWidth.TabIndex = 7;
            this.lbl_Cross_VWidth.Text = "理想竖直边宽：";
            this.toolTipCross.SetToolTip(this.lbl_Cross_VWidth, "十字竖直直线的像素宽度");
            // 
            // nud_Cross_HWidth
            // 
            this.nud_Cross_HWidth.DecimalPlaces = 2;
            this.nud_Cross_HWidth.Location = new System.Drawing.Point(89, 14);
            this.nud_Cross_HWidth.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nud_Cross_HWidth.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nud_Cross_HWidth.Name = "nud_Cross_HWidth";
            this.nud_Cross_HWidth.Size = new System.Drawing.Size(66, 21);
            this.nud_Cross_HWidth.TabIndex = 6;
            this.nud_Cross_HWidth.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // lbl_Cross_HWidth
            // 
            this.lbl_Cross_HWidth.AutoSize = true;
            this.lbl_Cross_HWidth.Location = new System.Drawing.Point(6, 18);
            this.lbl_Cross_HWidth.Name = "lbl_Cross_HWidth";
            this.lbl_Cross_HWidth.Size = new System.Drawing.Size(89, 12);
            this.lbl_Cross_HWidth.TabIndex = 5;
            this.lbl_Cross_HWidth.Text = "理想水平边宽：";
            this.toolTipCross.SetToolTip(this.lbl_Cross_HWidth, "十字水平直线的像素宽度");
            // 
            // lbl_Cross_Notice
            // 
            this.lbl_Cross_Notice.AutoSize = true;
            this.lbl_Cross_Notice.Location = new System.Drawing.Point(6, 187);
            this.lbl_Cross_Notice.Name = "lbl_Cross_Notice";
            this.lbl_Cross_Notice.Size = new System.Drawing.Size(185, 12);
            this.lbl_Cross_Notice.TabIndex = 4;
            this.lbl_Cross_Notice.Text = "注：绿色参数为模板当前识别结果";
            // 
            // tabCornerPara
            // 
            this.tabCornerPara.AutoScroll = true;
            this.tabCornerPara.Controls.Add(this.cbx_Corner_Direction);
            this.tabCornerPara.Controls.Add(this.lbl_Corner_Direction);
            this.tabCornerPara.Controls.Add(this.nud_Corner_ModelRotationAngle);
            this.tabCornerPara.Controls.Add(this.lbl_Corner_ModelRotationAngle);
            this.tabCornerPara.Controls.Add(this.nud_Corner_MaxAngleBias);
            this.tabCornerPara.Controls.Add(this.nud_Corner_Angle);
            this.tabCornerPara.Controls.Add(this.lbl_Corner_MaxAngleBias);
            this.tabCornerPara.Controls.Add(this.lbl_Corner_Angle);
            this.tabCornerPara.Location = new System.Drawing.Point(4, 22);
            this.tabCornerPara.Name = "tabCornerPara";
            this.tabCornerPara.Padding = new System.Windows.Forms.Padding(3);
            this.tabCornerPara.Size = new System.Drawing.Size(228, 110);
            this.tabCornerPara.TabIndex = 2;
            this.tabCornerPara.Text = "角点";
            this.tabCornerPara.UseVisualStyleBackColor = true;
            // 
            // cbx_Corner_Direction
            // 
            this.cbx_Corner_Direction.FormattingEnabled = true;
            this.cbx_Corner_Direction.Location = new System.Drawing.Point(92, 87);
            this.cbx_Corner_Direction.Name = "cbx_Corner_Direction";
            this.cbx_Corner_Direction.Size = new System.Drawing.Size(91, 20);
            this.cbx_Corner_Direction.TabIndex = 13;
            this.cbx_Corner_Direction.SelectedIndexChanged += new System.EventHandler(this.cbx_Corner_Direction_SelectedIndexChanged);
            this.cbx_Corner_Direction.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbx_Corner_Direction_MouseClick);
            // 
            // lbl_Corner_Direction
            // 
            this.lbl_Corner_Direction.AutoSize = true;
            this.lbl_Corner_Direction.Location = new System.Drawing.Point(10, 91);
            this.lbl_Corner_Direction.Name = "lbl_Corner_Direction";
            this.lbl_Corner_Direction.Size = new System.Drawing.Size(53, 12);
            this.lbl_Corner_Direction.TabIndex = 12;
            this.lbl_Corner_Direction.Text = "角点方位";
            // 
            // nud_Corner_ModelRotationAngle
            // 
            this.nud_Corner_ModelRotationAngle.DecimalPlaces = 2;
            this.nud_Corner_ModelRotationAngle.Location = new System.Drawing.Point(92, 60);
            this.nud_Corner_ModelRotationAngle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.nud_Corner_ModelRotationAngle.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.nud_Corner_ModelRotationAngle.Name = "nud_Corner_ModelRotationAngle";
            this.nud_Corner_ModelRotationAngle.Size = new System.Drawing.Size(91, 21);
            this.nud_Corner_ModelRotationAngle.TabIndex = 11;
            // 
            // lbl_Corner_ModelRotationAngle
            // 
            this.lbl_Corner_ModelRotationAngle.AutoSize = true;
            this.lbl_Corner_ModelRotationAngle.Location = new System.Drawing.Point(4, 63);
            this.lbl_Corner_ModelRotationAngle.Name = "lbl_Corner_ModelRotationAngle";
            this.lbl_Corner_ModelRotationAngle.Size = new System.Drawing.Size(89, 12);
            this.lbl_Corner_ModelRotationAngle.TabIndex = 10;
            this.lbl_Corner_ModelRotationAngle.Text = "模板旋转角度：";
            // 
            // nud_Corner_MaxAngleBias
            // 
            this.nud_Corner_MaxAngleBias.DecimalPlaces = 2;
            this.nud_Corner_MaxAngleBias.Location = new System.Drawing.Point(92, 33);
            this.nud_Corner_MaxAngleBias.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nud_Corner_MaxAngleBias.Name = "nud_Corner_MaxAngleBias";
            this.nud_Corner_MaxAngleBias.Size = new System.Drawing.Size(91, 21);
            this.nud_Corner_MaxAngleBias.TabIndex = 9;
            // 
            // nud_Corner_Angle
            // 
            this.nud_Corner_Angle.DecimalPlaces = 2;
            this.nud_Corner_Angle.Location = new System.Drawing.Point(92, 6);
            this.nud_Corner_Angle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.nud_Corner_Angle.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.nud_Corner_Angle.Name = "nud_Corner_Angle";
            this.nud_Corner_Angle.Size = new System.Drawing.Size(91, 21);
            this.nud_Corner_Angle.TabIndex = 8;
            // 
            // lbl_Corner_MaxAngleBias
            // 
            this.lbl_Corner_MaxAngleBias.AutoSize = true;
            this.lbl_Corner_MaxAngleBias.Location = new System.Drawing.Point(6, 35);
            this.lbl_Corner_MaxAngleBias.Name = "lbl_Corner_MaxAngleBias";
            this.lbl_Corner_MaxAngleBias.Size = new System.Drawing.Size(89, 12);
            this.lbl_Corner_MaxAngleBias.TabIndex = 7;
            this.lbl_Corner_MaxAngleBias.Text = "最大角度偏差：";
            // 
            // lbl_Corner_Angle
            // 
            this.lbl_Corner_Angle.AutoSize = true;
            this.lbl_Corner_Angle.Location = new System.Drawing.Point(6, 8);
            this.lbl_Corner_Angle.Name = "lbl_Corner_Angle";
            this.lbl_Corner_Angle.Size = new System.Drawing.Size(65, 12);
            this.lbl_Corner_Angle.TabIndex = 6;
            this.lbl_Corner_Angle.Text = "理想角度：";
            // 
            // tabGeneralLinePara
            // 
            this.tabGeneralLinePara.AutoScroll = true;
            this.tabGeneralLinePara.Controls.Add(this.gb_GLine4);
            this.tabGeneralLinePara.Controls.Add(this.gb_GLine3);
            this.tabGeneralLinePara.Controls.Add(this.gb_GLine2);
            this.tabGeneralLinePara.Controls.Add(this.gb_GLine1);
            this.tabGeneralLinePara.Location = new System.Drawing.Point(4, 22);
            this.tabGeneralLinePara.Name = "tabGeneralLinePara";
            this.tabGeneralLinePara.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneralLinePara.Size = new System.Drawing.Size(228, 110);
            this.tabGeneralLinePara.TabIndex = 3;
            this.tabGeneralLinePara.Text = "通用(线)";
            this.tabGeneralLinePara.UseVisualStyleBackColor = true;
            // 
            // gb_GLine4
            // 
            this.gb_GLine4.Controls.Add(this.nud_GLine4_MaxAngleBias);
            this.gb_GLine4.Controls.Add(this.nud_GLine4_Angle);
            this.gb_GLine4.Controls.Add(this.lbl_GLine4_MaxAngleBias);
            this.gb_GLine4.Controls.Add(this.lbl_GLine4_Angle);
            this.gb_GLine4.Controls.Add(this.chk_GLine4);
            this.gb_GLine4.Location = new System.Drawing.Point(6, 258);
            this.gb_GLine4.Name = "gb_GLine4";
            this.gb_GLine4.Size = new System.Drawing.Size(201, 78);
            this.gb_GLine4.TabIndex = 15;
            this.gb_GLine4.TabStop = false;
            // 
            // nud_GLine4_MaxAngleBias
            // 
            this.nud_GLine4_MaxAngleBias.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nud_GLine4_MaxAngleBias.DecimalPlaces = 2;
            this.nud_GLine4_MaxAngleBias.Location = new System.Drawing.Point(103, 48);
            this.nud_GLine4_MaxAngleBias.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.nud_GLine4_MaxAngleBias.Name = "nud_GLine4_MaxAngleBias";
            this.nud_GLine4_MaxAngleBias.Size = new System.Drawing.Size(81, 21);
            this.nud_GLine4_MaxAngleBias.TabIndex = 13;
            // 
            // nud_GLine4_Angle
            // 
            this.nud_GLine4_Angle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nud_GLine4_Angle.DecimalPlaces = 2;
            this.nud_GLine4_Angle.Location = new System.Drawing.Point(103, 15);
            this.nud_GLine4_Angle.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.nud_GLine4_Angle.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.nud_GLine4_Angle.Name = "nud_GLine4_Angle";
            this.nud_GLine4_Angle.Size = new System.Drawing.Size(81, 21);
            this.nud_GLine4_Angle.TabIndex = 12;
            // 
            // lbl_GLine4_MaxAngleBias
            // 
            this.lbl_GLine4_MaxAngleBias.AutoSize = true;
            this.lbl_GLine4_MaxAngleBias.Location = new System.Drawing.Point(17, 52);
            this.lbl_GLine4_MaxAngleBias.Name = "lbl_GLine4_MaxAngleBias";
            this.lbl_GLine4_MaxAngleBias.Size = new System.Drawing.Size(89, 12);
            this.lbl_GLine4_MaxAngleBias.TabIndex = 11;
            this.lbl_GLine4_MaxAngleBias.Text = "最大角度偏差：";
            // 
            // lbl_GLine4_Angle
            // 
            this.lbl_GLine4_Angle.AutoSize = true;
            this.lbl_GLine4_Angle.Location = new System.Drawing.Point(17, 19);
            this.lbl_GLine4_Angle.Name = "lbl_GLine4_Angle";
            this.lbl_GLine4_Angle.Size = new System.Drawing.Size(65, 12);
            this.lbl_GLine4_Angle.TabIndex = 10;
            this.lbl_GLine4_Angle.Text = "理想角度：";
            // 
            // chk_GLine4
            // 
            this.chk_GLine4.AutoSize = true;
            this.chk_GLine4.Location = new System.Drawing.Point(6, 0);
            this.chk_GLine4.Name = "chk_GLine4";
            this.chk_GLine4.Size = new System.Drawing.Size(54, 16);
            this.chk_GLine4.TabIndex = 0;
            this.chk_GLine4.Text = "直线4";
            this.chk_GLine4.UseVisualStyleBackColor = true;
            // 
            // gb_GLine3
            // 
            this.gb_GLine3.Controls.Add(this.nud_GLine3_MaxAngleBias);
            this.gb_GLine3.Controls.Add(this.nud_GLine3_Angle);
            this.gb_GLine3.Controls.Add(this.lbl_GLine3_MaxAngleBias);
            this.gb_GLine3.Controls.Add(this.lbl_GLine3_Angle);
            this.gb_GLine3.Controls.Add(this.chk_GLine3);
            this.gb_GLine3.Location = new System.Drawing.Point(6, 174);
            this.gb_GLine3.Name = "gb_GLine3";
            this.gb_GLine3.Size = new System.Drawing.Size(199, 78);
            this.gb_GLine3.TabIndex = 14;
            this.gb_GLine3.TabStop = false;
            // 
            // nud_GLine3_MaxAngleBias
            // 
            this.nud_GLine3_MaxAngleBias.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nud_GLine3_MaxAngleBias.DecimalPlaces = 2;
            this.nud_GLine3_MaxAngleBias.Location = new System.Drawing.Point(103, 48);
            this.nud_GLine3_MaxAngleBias.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.nud_GLine3_MaxAngleBias.Name = "nud_GLine3_MaxAngleBias";
            this.nud_GLine3_MaxAngleBias.Size = new System.Drawing.Size(79, 21);
            this.nud_GLine3_MaxAngleBias.TabIndex = 13;
            // 
            // nud_GLine3_Angle
            // 
            this.nud_GLine3_Angle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nud_GLine3_Angle.DecimalPlaces = 2;
            this.nud_GLine3_Angle.Location = new System.Drawing.Point(103, 15);
            this.nud_GLine3_Angle.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.nud_GLine3_Angle.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.nud_GLine3_Angle.Name = "nud_GLine3_Angle";
            this.nud_GLine3_Angle.Size = new System.Drawing.Size(79, 21);
            this.nud_GLine3_Angle.TabIndex = 12;
            // 
            // lbl_GLine3_MaxAngleBias
            // 
            this.lbl_GLine3_MaxAngleBias.AutoSize = true;
            this.lbl_GLine3_MaxAngleBias.Location = new System.Drawing.Point(17, 52);
            this.lbl_GLine3_MaxAngleBias.Name = "lbl_GLine3_MaxAngleBias";
            this.lbl_GLine3_MaxAngleBias.Size = new System.Drawing.Size(89, 12);
            this.lbl_GLine3_MaxAngleBias.TabIndex = 11;
            this.lbl_GLine3_MaxAngleBias.Text = "最大角度偏差：";
            // 
            // lbl_GLine3_Angle
            // 
            this.lbl_GLine3_Angle.AutoSize = true;
            this.lbl_GLine3_Angle.Location = new System.Drawing.Point(17, 19);
            this.lbl_GLine3_Angle.Name = "lbl_GLine3_Angle";
            this.lbl_GLine3_Angle.Size = new System.Drawing.Size(65, 12);
            this.lbl_GLine3_Angle.TabIndex = 10;
            this.lbl_GLine3_Angle.Text = "理想角度：";
            // 
            // chk_GLine3
            // 
            this.chk_GLine3.AutoSize = true;
            this.chk_GLine3.Location = new System.Drawing.Point(6, 0);
            this.chk_GLine3.Name = "chk_GLine3";
            this.chk_GLine3.Size = new System.Drawing.Size(54, 16);
            this.chk_GLine3.TabIndex = 0;
            this.chk_GLine3.Text = "直线3";
            this.chk_GLine3.UseVisualStyleBackColor = true;
            // 
            // gb_GLine2
            // 
            this.gb_GLine2.Controls.Add(this.nud_GLine2_MaxAngleBias);
            this.gb_GLine2.Controls.Add(this.nud_GLine2_Angle);
            this.gb_GLine2.Controls.Add(this.lbl_GLine2_MaxAngleBias);
            this.gb_GLine2.Controls.Add(this.lbl_GLine2_Angle);
            this.gb_GLine2.Controls.Add(this.chk_GLine2);
            this.gb_GLine2.Location = new System.Drawing.Point(6, 90);
            this.gb_GLine2.Name = "gb_GLine2";
            this.gb_GLine2.Size = new System.Drawing.Size(199, 78);
            this.gb_GLine2.TabIndex = 1;
            this.gb_GLine2.TabStop = false;
            // 
            // nud_GLine2_MaxAngleBias
            // 
            this.nud_GLine2_MaxAngleBias.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nud_GLine2_MaxAngleBias.DecimalPlaces = 2;
            this.nud_GLine2_MaxAngleBias.Location = new System.Drawing.Point(103, 48);
            this.nud_GLine2_MaxAngleBias.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.nud_GLine2_MaxAngleBias.Name = "nud_GLine2_MaxAngleBias";
            this.nud_GLine2_MaxAngleBias.Size = new System.Drawing.Size(79, 21);
            this.nud_GLine2_MaxAngleBias.TabIndex = 13;
            // 
            // nud_GLine2_Angle
            // 
            this.nud_GLine2_Angle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nud_GLine2_Angle.DecimalPlaces = 2;
            this.nud_GLine2_Angle.Location = new System.Drawing.Point(103, 15);
            this.nud_GLine2_Angle.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.nud_GLine2_Angle.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.nud_GLine2_Angle.Name = "nud_GLine2_Angle";
            this.nud_GLine2_Angle.Size = new System.Drawing.Size(79, 21);
            this.nud_GLine2_Angle.TabIndex = 12;
            // 
            // lbl_GLine2_MaxAngleBias
            // 
            this.lbl_GLine2_MaxAngleBias.AutoSize = true;
            this.lbl_GLine2_MaxAngleBias.Location = new System.Drawing.Point(17, 52);
            this.lbl_GLine2_MaxAngleBias.Name = "lbl_GLine2_MaxAngleBias";
            this.lbl_GLine2_MaxAngleBias.Size = new System.Drawing.Size(89, 12);
            this.lbl_GLine2_MaxAngleBias.TabIndex = 11;
            this.lbl_GLine2_MaxAngleBias.Text = "最大角度偏差：";
            // 
            // lbl_GLine2_Angle
            // 
            this.lbl_GLine2_Angle.AutoSize = true;
            this.lbl_GLine2_Angle.Location = new System.Drawing.Point(17, 19);
            this.lbl_GLine2_Angle.Name = "lbl_GLine2_Angle";
            this.lbl_GLine2_Angle.Size = new System.Drawing.Size(65, 12);
            this.lbl_GLine2_Angle.TabIndex = 10;
            this.lbl_GLine2_Angle.Text = "理想角度：";
            // 
            // chk_GLine2
            // 
            this.chk_GLine2.AutoSize = true;
            this.chk_GLine2.Location = new System.Drawing.Point(6, 0);
            this.chk_GLine2.Name = "chk_GLine2";
            this.chk_GLine2.Size = new System.Drawing.Size(54, 16);
            this.chk_GLine2.TabIndex = 0;
            this.chk_GLine2.Text = "直线2";
            this.chk_GLine2.UseVisualStyleBackColor = true;
            // 
            // gb_GLine1
            // 
            this.gb_GLine1.Controls.Add(this.nud_GLine1_MaxAngleBias);
            this.gb_GLine1.Controls.Add(this.nud_GLine1_Angle);
            this.gb_GLine1.Controls.Add(this.lbl_GLine1_MaxAngleBias);
            this.gb_GLine1.Controls.Add(this.lbl_GLine1_Angle);
            this.gb_GLine1.Controls.Add(this.chk_GLine1);
            this.gb_GLine1.Location = new System.Drawing.Point(6, 6);
            this.gb_GLine1.Name = "gb_GLine1";
            this.gb_GLine1.Size = new System.Drawing.Size(199, 78);
            this.gb_GLine1.TabIndex = 0;
            this.gb_GLine1.TabStop = false;
            // 
            // nud_GLine1_MaxAngleBias
            // 
            this.nud_GLine1_MaxAngleBias.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nud_GLine1_MaxAngleBias.DecimalPlaces = 2;
            this.nud_GLine1_MaxAngleBias.Location = new System.Drawing.Point(103, 48);
            this.nud_GLine1_MaxAngleBias.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.nud_GLine1_MaxAngleBias.Name = "nud_GLine1_MaxAngleBias";
            this.nud_GLine1_MaxAngleBias.Size = new System.Drawing.Size(79, 21);
            this.nud_GLine1_MaxAngleBias.TabIndex = 13;
            // 
            // nud_GLine1_Angle
            // 
            this.nud_GLine1_Angle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nud_GLine1_Angle.DecimalPlaces = 2;
            this.nud_GLine1_Angle.Location = new System.Drawing.Point(103, 15);
            this.nud_GLine1_Angle.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.nud_GLine1_Angle.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.nud_GLine1_Angle.Name = "nud_GLine1_Angle";
            this.nud_GLine1_Angle.Size = new System.Drawing.Size(79, 21);
            this.nud_GLine1_Angle.TabIndex = 12;
            // 
            // lbl_GLine1_MaxAngleBias
            // 
            this.lbl_GLine1_MaxAngleBias.AutoSize = true;
            this.lbl_GLine1_MaxAngleBias.Location = new System.Drawing.Point(17, 52);
            this.lbl_GLine1_MaxAngleBias.Name = "lbl_GLine1_MaxAngleBias";
            this.lbl_GLine1_MaxAngleBias.Size = new System.Drawing.Size(89, 12);
            this.lbl_GLine1_MaxAngleBias.TabIndex = 11;
            this.lbl_GLine1_MaxAngleBias.Text = "最大角度偏差：";
            // 
            // lbl_GLine1_Angle
            // 
            this.lbl_GLine1_Angle.AutoSize = true;
            this.lbl_GLine1_Angle.Location = new System.Drawing.Point(17, 19);
            this.lbl_GLine1_Angle.Name = "lbl_GLine1_Angle";
            this.lbl_GLine1_Angle.Size = new System.Drawing.Size(65, 12);
            this.lbl_GLine1_Angle.TabIndex = 10;
            this.lbl_GLine1_Angle.Text = "理想角度：";
            // 
            // chk_GLine1
            // 
            this.chk_GLine1.AutoSize = true;
            this.chk_GLine1.Location = new System.Drawing.Point(6, 0);
            this.chk_GLine1.Name = "chk_GLine1";
            this.chk_GLine1.Size = new System.Drawing.Size(54, 16);
            this.chk_GLine1.TabIndex = 0;
            this.chk_GLine1.Text = "直线1";
            this.chk_GLine1.UseVisualStyleBackColor = true;
            // 
            // tabGeneralPara
            // 
            this.tabGeneralPara.AutoScroll = true;
            this.tabGeneralPara.Controls.Add(this.cb_General_ConstrainType);
            this.tabGeneralPara.Controls.Add(this.lbl_General_ConstrainType);
            this.tabGeneralPara.Controls.Add(this.nud_General_ContourNum);
            this.tabGeneralPara.Controls.Add(this.lbl_General_ContourNum);
            this.tabGeneralPara.Location = new System.Drawing.Point(4, 22);
            this.tabGeneralPara.Name = "tabGeneralPara";
            this.tabGeneralPara.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneralPara.Size = new System.Drawing.Size(228, 110);
            this.tabGeneralPara.TabIndex = 4;
            this.tabGeneralPara.Text = "通用";
            this.tabGeneralPara.UseVisualStyleBackColor = true;
            // 
            // cb_General_ConstrainType
            // 
            this.cb_General_ConstrainType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_General_ConstrainType.FormattingEnabled = true;
            this.cb_General_ConstrainType.Items.AddRange(new object[] {
            "中心约束",
            "圆约束",
            "水平平行线约束",
            "竖直平行线约束",
            "矩形外框约束",
            "旋转矩形约束"});
            this.cb_General_ConstrainType.Location = new System.Drawing.Point(108, 11);
            this.cb_General_ConstrainType.Name = "cb_General_ConstrainType";
            this.cb_General_ConstrainType.Size = new System.Drawing.Size(100, 20);
            this.cb_General_ConstrainType.TabIndex = 17;
            this.cb_General_ConstrainType.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
            this.cb_General_ConstrainType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbx_MouseClick);
            // 
            // lbl_General_ConstrainType
            // 
            this.lbl_General_ConstrainType.AutoSize = true;
            this.lbl_General_ConstrainType.Location = new System.Drawing.Point(6, 14);
            this.lbl_General_ConstrainType.Name = "lbl_General_ConstrainType";
            this.lbl_General_ConstrainType.Size = new System.Drawing.Size(65, 12);
            this.lbl_General_ConstrainType.TabIndex = 16;
            this.lbl_General_ConstrainType.Text = "约束类型：";
            // 
            // nud_General_ContourNum
            // 
            this.nud_General_ContourNum.Location = new System.Drawing.Point(108, 43);
            this.nud_General_ContourNum.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nud_General_ContourNum.Name = "nud_General_ContourNum";
            this.nud_General_ContourNum.Size = new System.Drawing.Size(100, 21);
            this.nud_General_ContourNum.TabIndex = 15;
            this.nud_General_ContourNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbl_General_ContourNum
            // 
            this.lbl_General_ContourNum.AutoSize = true;
            this.lbl_General_ContourNum.Location = new System.Drawing.Point(6, 46);
            this.lbl_General_ContourNum.Name = "lbl_General_ContourNum";
            this.lbl_General_ContourNum.Size = new System.Drawing.Size(59, 12);
            this.lbl_General_ContourNum.TabIndex = 14;
            this.lbl_General_ContourNum.Text = "轮廓个数:";
            // 
            // tabLinePara
            // 
            this.tabLinePara.AutoScroll = true;
            this.tabLinePara.Controls.Add(this.chk_Line_NeedModelMatch);
            this.tabLinePara.Location = new System.Drawing.Point(4, 22);
            this.tabLinePara.Name = "tabLinePara";
            this.tabLinePara.Padding = new System.Windows.Forms.Padding(3);
            this.tabLinePara.Size = new System.Drawing.Size(228, 110);
            this.tabLinePara.TabIndex = 5;
            this.tabLinePara.Text = "直线";
            this.tabLinePara.UseVisualStyleBackColor = true;
            // 
            // chk_Line_NeedModelMatch
            // 
            this.chk_Line_NeedModelMatch.AutoSize = true;
            this.chk_Line_NeedModelMatch.Location = new System.Drawing.Point(7, 19);
            this.chk_Line_NeedModelMatch.Name = "chk_Line_NeedModelMatch";
            this.chk_Line_NeedModelMatch.Size = new System.Drawing.Size(72, 16);
            this.chk_Line_NeedModelMatch.TabIndex = 0;
            this.chk_Line_NeedModelMatch.Text = "模板匹配";
            this.chk_Line_NeedModelMatch.UseVisualStyleBackColor = true;
            // 
            // tabArcPara
            // 
            this.tabArcPara.AutoScroll = true;
            this.tabArcPara.Controls.Add(this.chkOutsideArcFirst);
            this.tabArcPara.Controls.Add(this.cbxArcDirection);
            this.tabArcPara.Controls.Add(this.label3);
            this.tabArcPara.Controls.Add(this.chk_Arc_NeedModelMatch);
            this.tabArcPara.Controls.Add(this.lbl_Arc_unit3);
            this.tabArcPara.Controls.Add(this.lbl_Arc_unit2);
            this.tabArcPara.Controls.Add(this.lbl_Arc_unit1);
            this.tabArcPara.Controls.Add(this.nud_Arc_DetectArcBias);
            this.tabArcPara.Controls.Add(this.lbl_Arc_DetectArcBias);
            this.tabArcPara.Controls.Add(this.nud_Arc_DecteArcR);
            this.tabArcPara.Controls.Add(this.lbl_Arc_DecteArcR);
            this.tabArcPara.Controls.Add(this.nud_Arc_RealArcR);
            this.tabArcPara.Controls.Add(this.lbl_Arc_RealArcR);
            this.tabArcPara.Location = new System.Drawing.Point(4, 22);
            this.tabArcPara.Name = "tabArcPara";
            this.tabArcPara.Padding = new System.Windows.Forms.Padding(3);
            this.tabArcPara.Size = new System.Drawing.Size(228, 110);
            this.tabArcPara.TabIndex = 6;
            this.tabArcPara.Text = "圆弧";
            this.tabArcPara.UseVisualStyleBackColor = true;
            // 
            // chkOutsideArcFirst
            // 
            this.chkOutsideArcFirst.AutoSize = true;
            this.chkOutsideArcFirst.Location = new System.Drawing.Point(95, 127);
            this.chkOutsideArcFirst.Name = "chkOutsideArcFirst";
            this.chkOutsideArcFirst.Size = new System.Drawing.Size(120, 16);
            this.chkOutsideArcFirst.TabIndex = 27;
            this.chkOutsideArcFirst.Text = "优先识别外侧圆弧";
            this.chkOutsideArcFirst.UseVisualStyleBackColor = true;
            // 
            // cbxArcDirection
            // 
            this.cbxArcDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxArcDirection.FormattingEnabled = true;
            this.cbxArcDirection.Items.AddRange(new object[] {
            "左侧圆弧",
            "上侧圆弧",
            "右侧圆弧",
            "下侧圆弧",
            "None"});
            this.cbxArcDirection.Location = new System.Drawing.Point(94, 86);
            this.cbxArcDirection.Name = "cbxArcDirection";
            this.cbxArcDirection.Size = new System.Drawing.Size(90, 20);
            this.cbxArcDirection.TabIndex = 26;
            this.cbxArcDirection.SelectedIndexChanged += new System.EventHandler(this.cbxArcDirection_SelectedIndexChanged);
            this.cbxArcDirection.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbx_MouseClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 23;
            this.label3.Text = "圆弧方位：";
            this.toolTipArc.SetToolTip(this.label3, "针对圆环，根据方位选择要内/外侧圆弧");
            // 
            // chk_Arc_NeedModelMatch
            // 
            this.chk_Arc_NeedModelMatch.AutoSize = true;
            this.chk_Arc_NeedModelMatch.Location = new System.Drawing.Point(9, 127);
            this.chk_Arc_NeedModelMatch.Name = "chk_Arc_NeedModelMatch";
            this.chk_Arc_NeedModelMatch.Size = new System.Drawing.Size(72, 16);
            this.chk_Arc_NeedModelMatch.TabIndex = 22;
            this.chk_Arc_NeedModelMatch.Text = "模板匹配";
            this.chk_Arc_NeedModelMatch.UseVisualStyleBackColor = true;
            // 
            // lbl_Arc_unit3
            // 
            this.lbl_Arc_unit3.AutoSize = true;
            this.lbl_Arc_unit3.Location = new System.Drawing.Point(165, 63);
            this.lbl_Arc_unit3.Name = "lbl_Arc_unit3";
            this.lbl_Arc_unit3.Size = new System.Drawing.Size(35, 12);
            this.lbl_Arc_unit3.TabIndex = 21;
            this.lbl_Arc_unit3.Text = "pixel";
            // 
            // lbl_Arc_unit2
            // 
            this.lbl_Arc_unit2.AutoSize = true;
            this.lbl_Arc_unit2.Location = new System.Drawing.Point(165, 36);
            this.lbl_Arc_unit2.Name = "lbl_Arc_unit2";
            this.lbl_Arc_unit2.Size = new System.Drawing.Size(35, 12);
            this.lbl_Arc_unit2.TabIndex = 20;
            this.lbl_Arc_unit2.Text = "pixel";
            // 
            // lbl_Arc_unit1
            // 
            this.lbl_Arc_unit1.AutoSize = true;
            this.lbl_Arc_unit1.Location = new System.Drawing.Point(166, 11);
            this.lbl_Arc_unit1.Name = "lbl_Arc_unit1";
            this.lbl_Arc_unit1.Size = new System.Drawing.Size(17, 12);
            this.lbl_Arc_unit1.TabIndex = 19;
            this.lbl_Arc_unit1.Text = "mm";
            // 
            // nud_Arc_DetectArcBias
            // 
            this.nud_Arc_DetectArcBias.DecimalPlaces = 2;
            this.nud_Arc_DetectArcBias.Location = new System.Drawing.Point(95, 61);
            this.nud_Arc_DetectArcBias.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nud_Arc_DetectArcBias.Name = "nud_Arc_DetectArcBias";
            this.nud_Arc_DetectArcBias.Size = new System.Drawing.Size(65, 21);
            this.nud_Arc_DetectArcBias.TabIndex = 18;
            // 
            // lbl_Arc_DetectArcBias
            // 
            this.lbl_Arc_DetectArcBias.AutoSize = true;
            this.lbl_Arc_DetectArcBias.Location = new System.Drawing.Point(7, 65);
            this.lbl_Arc_DetectArcBias.Name = "lbl_Arc_DetectArcBias";
            this.lbl_Arc_DetectArcBias.Size = new System.Drawing.Size(65, 12);
            this.lbl_Arc_DetectArcBias.TabIndex = 17;
            this.lbl_Arc_DetectArcBias.Text = "识别偏差：";
            this.toolTipArc.SetToolTip(this.lbl_Arc_DetectArcBias, "圆弧拟合圆时允许的偏差");
            // 
            // nud_Arc_DecteArcR
            // 
            this.nud_Arc_DecteArcR.DecimalPlaces = 2;
            this.nud_Arc_DecteArcR.Location = new System.Drawing.Point(94, 34);
            this.nud_Arc_DecteArcR.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.nud_Arc_DecteArcR.Name = "nud_Arc_DecteArcR";
            this.nud_Arc_DecteArcR.Size = new System.Drawing.Size(65, 21);
            this.nud_Arc_DecteArcR.TabIndex = 16;
            // 
            // lbl_Arc_DecteArcR
            // 
            this.lbl_Arc_DecteArcR.AutoSize = true;
            this.lbl_Arc_DecteArcR.Location = new System.Drawing.Point(6, 38);
            this.lbl_Arc_DecteArcR.Name = "lbl_Arc_DecteArcR";
            this.lbl_Arc_DecteArcR.Size = new System.Drawing.Size(89, 12);
            this.lbl_Arc_DecteArcR.TabIndex = 15;
            this.lbl_Arc_DecteArcR.Text = "理想识别半径：";
            this.toolTipArc.SetToolTip(this.lbl_Arc_DecteArcR, "根据上位机图纸和标定结果计算的像素半径");
            // 
            // nud_Arc_RealArcR
            // 
            this.nud_Arc_RealArcR.DecimalPlaces = 2;
            this.nud_Arc_RealArcR.Location = new System.Drawing.Point(95, 7);
            this.nud_Arc_RealArcR.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nud_Arc_RealArcR.Name = "nud_Arc_RealArcR";
            this.nud_Arc_RealArcR.Size = new System.Drawing.Size(65, 21);
            this.nud_Arc_RealArcR.TabIndex = 14;
            // 
            // lbl_Arc_RealArcR
            // 
            this.lbl_Arc_RealArcR.AutoSize = true;
            this.lbl_Arc_RealArcR.Location = new System.Drawing.Point(6, 11);
            this.lbl_Arc_RealArcR.Name = "lbl_Arc_RealArcR";
            this.lbl_Arc_RealArcR.Size = new System.Drawing.Size(65, 12);
            this.lbl_Arc_RealArcR.TabIndex = 13;
            this.lbl_Arc_RealArcR.Text = "实际半径：";
            this.toolTipArc.SetToolTip(this.lbl_Arc_RealArcR, "上位机图纸中mark的半径");
            // 
            // tabQRCode
            // 
            this.tabQRCode.AutoScroll = true;
            this.tabQRCode.Controls.Add(this.nudQRToleCircumference);
            this.tabQRCode.Controls.Add(this.lblQRToleCircumference);
            this.tabQRCode.Location = new System.Drawing.Point(4, 22);
            this.tabQRCode.Name = "tabQRCode";
            this.tabQRCode.Padding = new System.Windows.Forms.Padding(3);
            this.tabQRCode.Size = new System.Drawing.Size(228, 110);
            this.tabQRCode.TabIndex = 7;
            this.tabQRCode.Text = "二维码";
            this.tabQRCode.UseVisualStyleBackColor = true;
            // 
            // nudQRToleCircumference
            // 
            this.nudQRToleCircumference.Location = new System.Drawing.Point(104, 24);
            this.nudQRToleCircumference.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudQRToleCircumference.Name = "nudQRToleCircumference";
            this.nudQRToleCircumference.Size = new System.Drawing.Size(74, 21);
            this.nudQRToleCircumference.TabIndex = 1;
            // 
            // lblQRToleCircumference
            // 
            this.lblQRToleCircumference.AutoSize = true;
            this.lblQRToleCircumference.Location = new System.Drawing.Point(10, 27);
            this.lblQRToleCircumference.Name = "lblQRToleCircumference";
            this.lblQRToleCircumference.Size = new System.Drawing.Size(77, 12);
            this.lblQRToleCircumference.TabIndex = 0;
            this.lblQRToleCircumference.Text = "周长容忍度：";
            // 
            // tabLaserCode
            // 
            this.tabLaserCode.AutoScroll = true;
            this.tabLaserCode.Controls.Add(this.nudLaserToleCircumference);
            this.tabLaserCode.Controls.Add(this.lblLaserToleCircumference);
            this.tabLaserCode.Location = new System.Drawing.Point(4, 22);
            this.tabLaserCode.Name = "tabLaserCode";
            this.tabLaserCode.Padding = new System.Windows.Forms.Padding(3);
            this.tabLaserCode.Size = new System.Drawing.Size(228, 110);
            this.tabLaserCode.TabIndex = 8;
            this.tabLaserCode.Text = "镭雕码";
            this.tabLaserCode.UseVisualStyleBackColor = true;
            // 
            // nudLaserToleCircumference
            // 
            this.nudLaserToleCircumference.Location = new System.Drawing.Point(104, 24);
            this.nudLaserToleCircumference.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudLaserToleCircumference.Name = "nudLaserToleCircumference";
            this.nudLaserToleCircumference.Size = new System.Drawing.Size(74, 21);
            this.nudLaserToleCircumference.TabIndex = 2;
            // 
            // lblLaserToleCircumference
            // 
            this.lblLaserToleCircumference.AutoSize = true;
            this.lblLaserToleCircumference.Location = new System.Drawing.Point(10, 27);
            this.lblLaserToleCircumference.Name = "lblLaserToleCircumference";
            this.lblLaserToleCircumference.Size = new System.Drawing.Size(77, 12);
            this.lblLaserToleCircumference.TabIndex = 1;
            this.lblLaserToleCircumference.Text = "周长容忍度：";
            // 
            // tabRaceTrack
            // 
            this.tabRaceTrack.AutoScroll = true;
            this.tabRaceTrack.Controls.Add(this.nud_angle_FindLines);
            this.tabRaceTrack.Controls.Add(this.lbl_);
            this.tabRaceTrack.Controls.Add(this.cbx_OpenFitLines);
            this.tabRaceTrack.Controls.Add(this.nud_RaceTrack_AngleStep);
            this.tabRaceTrack.Controls.Add(this.lbl_RaceTrack_AngleStep);
            this.tabRaceTrack.Controls.Add(this.lbl_RaceTrack_LengthWidthRatio);
            this.tabRaceTrack.Controls.Add(this.nudRaceTrackLengthWidthRatio);
            this.tabRaceTrack.Location = new System.Drawing.Point(4, 22);
            this.tabRaceTrack.Name = "tabRaceTrack";
            this.tabRaceTrack.Padding = new System.Windows.Forms.Padding(3);
            this.tabRaceTrack.Size = new System.Drawing.Size(228, 110);
            this.tabRaceTrack.TabIndex = 9;
            this.tabRaceTrack.Text = "跑道型";
            this.tabRaceTrack.UseVisualStyleBackColor = true;
            // 
            // nud_angle_FindLines
            // 
            this.nud_angle_FindLines.Location = new System.Drawing.Point(132, 74);
            this.nud_angle_FindLines.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.nud_angle_FindLines.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nud_angle_FindLines.Name = "nud_angle_FindLines";
            this.nud_angle_FindLines.Size = new System.Drawing.Size(62, 21);
            this.nud_angle_FindLines.TabIndex = 9;
            this.nud_angle_FindLines.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // lbl_
            // 
            this.lbl_.AutoSize = true;
            this.lbl_.Location = new System.Drawing.Point(12, 78);
            this.lbl_.Name = "lbl_";
            this.lbl_.Size = new System.Drawing.Size(125, 12);
            this.lbl_.TabIndex = 8;
            this.lbl_.Text = "拟合上边缘起始角度：";
            // 
            // cbx_OpenFitLines
            // 
            this.cbx_OpenFitLines.AutoSize = true;
            this.cbx_OpenFitLines.Location = new System.Drawing.Point(12, 59);
            this.cbx_OpenFitLines.Name = "cbx_OpenFitLines";
            this.cbx_OpenFitLines.Size = new System.Drawing.Size(168, 16);
            this.cbx_OpenFitLines.TabIndex = 7;
            this.cbx_OpenFitLines.Text = "是否开启拟合上下边缘功能";
            this.cbx_OpenFitLines.UseVisualStyleBackColor = true;
            // 
            // nud_RaceTrack_AngleStep
            // 
            this.nud_RaceTrack_AngleStep.DecimalPlaces = 2;
            this.nud_RaceTrack_AngleStep.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nud_RaceTrack_AngleStep.Location = new System.Drawing.Point(104, 34);
            this.nud_RaceTrack_AngleStep.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nud_RaceTrack_AngleStep.Name = "nud_RaceTrack_AngleStep";
            this.nud_RaceTrack_AngleStep.Size = new System.Drawing.Size(74, 21);
            this.nud_RaceTrack_AngleStep.TabIndex = 6;
            // 
            // lbl_RaceTrack_AngleStep
            // 
            this.lbl_RaceTrack_AngleStep.AutoSize = true;
            this.lbl_RaceTrack_AngleStep.Location = new System.Drawing.Point(12, 36);
            this.lbl_RaceTrack_AngleStep.Name = "lbl_RaceTrack_AngleStep";
            this.lbl_RaceTrack_AngleStep.Size = new System.Drawing.Size(65, 12);
            this.lbl_RaceTrack_AngleStep.TabIndex = 5;
            this.lbl_RaceTrack_AngleStep.Text = "扫描分度：";
            // 
            // lbl_RaceTrack_LengthWidthRatio
            // 
            this.lbl_RaceTrack_LengthWidthRatio.AutoSize = true;
            this.lbl_RaceTrack_LengthWidthRatio.Location = new System.Drawing.Point(12, 13);
            this.lbl_RaceTrack_LengthWidthRatio.Name = "lbl_RaceTrack_LengthWidthRatio";
            this.lbl_RaceTrack_LengthWidthRatio.Size = new System.Drawing.Size(77, 12);
            this.lbl_RaceTrack_LengthWidthRatio.TabIndex = 4;
            this.lbl_RaceTrack_LengthWidthRatio.Text = "跑道长宽比：";
            this.lbl_RaceTrack_LengthWidthRatio.Visible = false;
            // 
            // nudRaceTrackLengthWidthRatio
            // 
            this.nudRaceTrackLengthWidthRatio.DecimalPlaces = 2;
            this.nudRaceTrackLengthWidthRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudRaceTrackLengthWidthRatio.Location = new System.Drawing.Point(104, 9);
            this.nudRaceTrackLengthWidthRatio.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudRaceTrackLengthWidthRatio.Name = "nudRaceTrackLengthWidthRatio";
            this.nudRaceTrackLengthWidthRatio.Size = new System.Drawing.Size(74, 21);
            this.nudRaceTrackLengthWidthRatio.TabIndex = 3;
            this.nudRaceTrackLengthWidthRatio.Visible = false;
            // 
            // tabGenericCornerPara
            // 
            this.tabGenericCornerPara.Location = new System.Drawing.Point(4, 22);
            this.tabGenericCornerPara.Name = "tabGenericCornerPara";
            this.tabGenericCornerPara.Size = new System.Drawing.Size(228, 110);
            this.tabGenericCornerPara.TabIndex = 0;
            this.tabGenericCornerPara.Text = "通用(角)";
            this.tabGenericCornerPara.UseVisualStyleBackColor = true;
            // 
            // gBDetectStrategy
            // 
            this.gBDetectStrategy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gBDetectStrategy.Controls.Add(this.tabImgProcess);
            this.gBDetectStrategy.Controls.Add(this.rBStrategy_EdgeContour);
            this.gBDetectStrategy.Controls.Add(this.rBStrategy_Contour_Edge);
            this.gBDetectStrategy.Location = new System.Drawing.Point(3, 150);
            this.gBDetectStrategy.Name = "gBDetectStrategy";
            this.gBDetectStrategy.Size = new System.Drawing.Size(239, 155);
            this.gBDetectStrategy.TabIndex = 11;
            this.gBDetectStrategy.TabStop = false;
            this.gBDetectStrategy.Text = "(2)确定识别策略";
            // 
            // tabImgProcess
            // 
            this.tabImgProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabImgProcess.Controls.Add(this.tabContour);
            this.tabImgProcess.Controls.Add(this.tabEdge);
            this.tabImgProcess.Location = new System.Drawing.Point(3, 40);
            this.tabImgProcess.Margin = new System.Windows.Forms.Padding(0);
            this.tabImgProcess.Name = "tabImgProcess";
            this.tabImgProcess.SelectedIndex = 0;
            this.tabImgProcess.Size = new System.Drawing.Size(231, 112);
            this.tabImgProcess.TabIndex = 2;
            // 
            // tabContour
            // 
            this.tabContour.AutoScroll = true;
            this.tabContour.Controls.Add(this.gb_Contour_Other);
            this.tabContour.Controls.Add(this.gb_Contour_Thres);
            this.tabContour.Controls.Add(this.btn_Contour_AdvPara);
            this.tabContour.Controls.Add(this.gb_Contour_Morh);
            this.tabContour.Controls.Add(this.gb_Contour_Blur);
            this.tabContour.Location = new System.Drawing.Point(4, 22);
            this.tabContour.Name = "tabContour";
            this.tabContour.Padding = new System.Windows.Forms.Padding(3);
            this.tabContour.Size = new System.Drawing.Size(223, 86);
            this.tabContour.TabIndex = 0;
            this.tabContour.Text = "轮廓提取";
            this.tabContour.UseVisualStyleBackColor = true;
            // 
            // gb_Contour_Other
            // 
            this.gb_Contour_Other.Controls.Add(this.chk_Contour_Enhance);
            this.gb_Contour_Other.Controls.Add(this.chk_Contour_Log);
            this.gb_Contour_Other.Location = new System.Drawing.Point(6, 299);
            this.gb_Contour_Other.Name = "gb_Contour_Other";
            this.gb_Contour_Other.Size = new System.Drawing.Size(194, 38);
            this.gb_Contour_Other.TabIndex = 4;
            this.gb_Contour_Other.TabStop = false;
            // 
            // chk_Contour_Enhance
            // 
            this.chk_Contour_Enhance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_Contour_Enhance.AutoSize = true;
            this.chk_Contour_Enhance.Location = new System.Drawing.Point(107, 16);
            this.chk_Contour_Enhance.Name = "chk_Contour_Enhance";
            this.chk_Contour_Enhance.Size = new System.Drawing.Size(72, 16);
            this.chk_Contour_Enhance.TabIndex = 1;
            this.chk_Contour_Enhance.Text = "图像增强";
            this.chk_Contour_Enhance.UseVisualStyleBackColor = true;
            // 
            // chk_Contour_Log
            // 
            this.chk_Contour_Log.AutoSize = true;
            this.chk_Contour_Log.Location = new System.Drawing.Point(10, 16);
            this.chk_Contour_Log.Name = "chk_Contour_Log";
            this.chk_Contour_Log.Size = new System.Drawing.Size(66, 16);
            this.chk_Contour_Log.TabIndex = 0;
            this.chk_Contour_Log.Text = "Log变换";
            this.chk_Contour_Log.UseVisualStyleBackColor = true;
            // 
            // gb_Contour_Thres
            // 
            this.gb_Contour_Thres.Controls.Add(this.chk_Contour_Thres);
            this.gb_Contour_Thres.Controls.Add(this.cb_Contour_ThresAlg);
            this.gb_Contour_Thres.Controls.Add(this.lbl_Contour_ThresAlg);
            this.gb_Contour_Thres.Controls.Add(this.nud_Contour_ThresVal);
            this.gb_Contour_Thres.Controls.Add(this.lbl_Contour_ThresVal);
            this.gb_Contour_Thres.Location = new System.Drawing.Point(6, 211);
            this.gb_Contour_Thres.Name = "gb_Contour_Thres";
            this.gb_Contour_Thres.Size = new System.Drawing.Size(194, 82);
            this.gb_Contour_Thres.TabIndex = 3;
            this.gb_Contour_Thres.TabStop = false;
            // 
            // chk_Contour_Thres
            // 
            this.chk_Contour_Thres.AutoSize = true;
            this.chk_Contour_Thres.Location = new System.Drawing.Point(6, 0);
            this.chk_Contour_Thres.Name = "chk_Contour_Thres";
            this.chk_Contour_Thres.Size = new System.Drawing.Size(60, 16);
            this.chk_Contour_Thres.TabIndex = 22;
            this.chk_Contour_Thres.Text = "阈值化";
            this.chk_Contour_Thres.UseVisualStyleBackColor = true;
            this.chk_Contour_Thres.CheckedChanged += new System.EventHandler(this.chk_Contour_Thres_CheckedChanged);
            // 
            // cb_Contour_ThresAlg
            // 
            this.cb_Contour_ThresAlg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Contour_ThresAlg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Contour_ThresAlg.FormattingEnabled = true;
            this.cb_Contour_ThresAlg.Items.AddRange(new object[] {
            "OSTU",
            "手动阈值"});
            this.cb_Contour_ThresAlg.Location = new System.Drawing.Point(98, 22);
            this.cb_Contour_ThresAlg.Name = "cb_Contour_ThresAlg";
            this.cb_Contour_ThresAlg.Size = new System.Drawing.Size(74, 20);
            this.cb_Contour_ThresAlg.TabIndex = 21;
            this.cb_Contour_ThresAlg.SelectedIndexChanged += new System.EventHandler(this.cb_Contour_ThresAlg_SelectedIndexChanged);
            this.cb_Contour_ThresAlg.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbx_MouseClick);
            // 
            // lbl_Contour_ThresAlg
            // 
            this.lbl_Contour_ThresAlg.AutoSize = true;
            this.lbl_Contour_ThresAlg.Location = new System.Drawing.Point(8, 26);
            this.lbl_Contour_ThresAlg.Name = "lbl_Contour_ThresAlg";
            this.lbl_Contour_ThresAlg.Size = new System.Drawing.Size(41, 12);
            this.lbl_Contour_ThresAlg.TabIndex = 20;
            this.lbl_Contour_ThresAlg.Text = "算法：";
            // 
            // nud_Contour_ThresVal
            // 
            this.nud_Contour_ThresVal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nud_Contour_ThresVal.Location = new System.Drawing.Point(98, 52);
            this.nud_Contour_ThresVal.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_Contour_ThresVal.Name = "nud_Contour_ThresVal";
            this.nud_Contour_ThresVal.Size = new System.Drawing.Size(74, 21);
            this.nud_Contour_ThresVal.TabIndex = 19;
            this.nud_Contour_ThresVal.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // lbl_Contour_ThresVal
            // 
            this.lbl_Contour_ThresVal.AutoSize = true;
            this.lbl_Contour_ThresVal.Location = new System.Drawing.Point(8, 56);
            this.lbl_Contour_ThresVal.Name = "lbl_Contour_ThresVal";
            this.lbl_Contour_ThresVal.Size = new System.Drawing.Size(41, 12);
            this.lbl_Contour_ThresVal.TabIndex = 18;
            this.lbl_Contour_ThresVal.Text = "阈值：";
            // 
            // btn_Contour_AdvPara
            // 
            this.btn_Contour_AdvPara.Location = new System.Drawing.Point(114, 188);
            this.btn_Contour_AdvPara.Name = "btn_Contour_AdvPara";
            this.btn_Contour_AdvPara.Size = new System.Drawing.Size(86, 24);
            this.btn_Contour_AdvPara.TabIndex = 2;
            this.btn_Contour_AdvPara.Text = "收起";
            this.btn_Contour_AdvPara.UseVisualStyleBackColor = true;
            this.btn_Contour_AdvPara.Click += new System.EventHandler(this.btn_Contour_AdvPara_Click);
            // 
            // gb_Contour_Morh
            // 
            this.gb_Contour_Morh.Controls.Add(this.chk_Contour_Morh);
            this.gb_Contour_Morh.Controls.Add(this.cb_Contour_MorhAlg);
            this.gb_Contour_Morh.Controls.Add(this.lbl_Contour_MorhAlg);
            this.gb_Contour_Morh.Controls.Add(this.nud_Contour_MorhSize);
            this.gb_Contour_Morh.Controls.Add(this.lbl_Contour_MorhSize);
            this.gb_Contour_Morh.Location = new System.Drawing.Point(6, 94);
            this.gb_Contour_Morh.Name = "gb_Contour_Morh";
            this.gb_Contour_Morh.Size = new System.Drawing.Size(194, 82);
            this.gb_Contour_Morh.TabIndex = 1;
            this.gb_Contour_Morh.TabStop = false;
            // 
            // chk_Contour_Morh
            // 
            this.chk_Contour_Morh.AutoSize = true;
            this.chk_Contour_Morh.Location = new System.Drawing.Point(6, 0);
            this.chk_Contour_Morh.Name = "chk_Contour_Morh";
            this.chk_Contour_Morh.Size = new System.Drawing.Size(60, 16);
            this.chk_Contour_Morh.TabIndex = 22;
            this.chk_Contour_Morh.Text = "形态学";
            this.chk_Contour_Morh.UseVisualStyleBackColor = true;
            this.chk_Contour_Morh.CheckedChanged += new System.EventHandler(this.chk_Contour_Morh_CheckedChanged);
            // 
            // cb_Contour_MorhAlg
            // 
            this.cb_Contour_MorhAlg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Contour_MorhAlg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Contour_MorhAlg.FormattingEnabled = true;
            this.cb_Contour_MorhAlg.Items.AddRange(new object[] {
            "腐蚀",
            "膨胀",
            "开运算",
            "闭运算",
            "形态学梯度",
            "顶帽",
            "黑帽",
            "HITMISS",
            "开闭运算"});
            this.cb_Contour_MorhAlg.Location = new System.Drawing.Point(98, 22);
            this.cb_Contour_MorhAlg.Name = "cb_Contour_MorhAlg";
            this.cb_Contour_MorhAlg.Size = new System.Drawing.Size(74, 20);
            this.cb_Contour_MorhAlg.TabIndex = 21;
            this.cb_Contour_MorhAlg.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
            this.cb_Contour_MorhAlg.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbx_MouseClick);
            // 
            // lbl_Contour_MorhAlg
            // 
            this.lbl_Contour_MorhAlg.AutoSize = true;
            this.lbl_Contour_MorhAlg.Location = new System.Drawing.Point(8, 26);
            this.lbl_Contour_MorhAlg.Name = "lbl_Contour_MorhAlg";
            this.lbl_Contour_MorhAlg.Size = new System.Drawing.Size(41, 12);
            this.lbl_Contour_MorhAlg.TabIndex = 20;
            this.lbl_Contour_MorhAlg.Text = "类型：";
            // 
            // nud_Contour_MorhSize
            // 
            this.nud_Contour_MorhSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nud_Contour_MorhSize.Location = new System.Drawing.Point(98, 52);
            this.nud_Contour_MorhSize.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nud_Contour_MorhSize.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nud_Contour_MorhSize.Name = "nud_Contour_MorhSize";
            this.nud_Contour_MorhSize.Size = new System.Drawing.Size(74, 21);
            this.nud_Contour_MorhSize.TabIndex = 19;
            this.nud_Contour_MorhSize.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nud_Contour_MorhSize.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // lbl_Contour_MorhSize
            // 
            this.lbl_Contour_MorhSize.AutoSize = true;
            this.lbl_Contour_MorhSize.Location = new System.Drawing.Point(8, 56);
            this.lbl_Contour_MorhSize.Name = "lbl_Contour_MorhSize";
            this.lbl_Contour_MorhSize.Size = new System.Drawing.Size(53, 12);
            this.lbl_Contour_MorhSize.TabIndex = 18;
            this.lbl_Contour_MorhSize.Text = "核宽度：";
            // 
            // gb_Contour_Blur
            // 
            this.gb_Contour_Blur.Controls.Add(this.chk_Contour_Blur);
            this.gb_Contour_Blur.Controls.Add(this.cb_Contour_BlurType);
            this.gb_Contour_Blur.Controls.Add(this.lbl_Contour_BlurType);
            this.gb_Contour_Blur.Controls.Add(this.nud_Contour_BlurSize);
            this.gb_Contour_Blur.Controls.Add(this.lbl_Contour_BlurSize);
            this.gb_Contour_Blur.Location = new System.Drawing.Point(6, 6);
            this.gb_Contour_Blur.Name = "gb_Contour_Blur";
            this.gb_Contour_Blur.Size = new System.Drawing.Size(194, 82);
            this.gb_Contour_Blur.TabIndex = 0;
            this.gb_Contour_Blur.TabStop = false;
            // 
            // chk_Contour_Blur
            // 
            this.chk_Contour_Blur.AutoSize = true;
            this.chk_Contour_Blur.Location = new System.Drawing.Point(6, 0);
            this.chk_Contour_Blur.Name = "chk_Contour_Blur";
            this.chk_Contour_Blur.Size = new System.Drawing.Size(48, 16);
            this.chk_Contour_Blur.TabIndex = 22;
            this.chk_Contour_Blur.Text = "滤波";
            this.chk_Contour_Blur.UseVisualStyleBackColor = true;
            this.chk_Contour_Blur.CheckedChanged += new System.EventHandler(this.chk_Contour_Blur_CheckedChanged);
            // 
            // cb_Contour_BlurType
            // 
            this.cb_Contour_BlurType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Contour_BlurType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Contour_BlurType.FormattingEnabled = true;
            this.cb_Contour_BlurType.Items.AddRange(new object[] {
            "均值滤波",
            "中值滤波",
            "高斯滤波"});
            this.cb_Contour_BlurType.Location = new System.Drawing.Point(98, 22);
            this.cb_Contour_BlurType.Name = "cb_Contour_BlurType";
            this.cb_Contour_BlurType.Size = new System.Drawing.Size(74, 20);
            this.cb_Contour_BlurType.TabIndex = 21;
            this.cb_Contour_BlurType.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
            this.cb_Contour_BlurType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbx_MouseClick);
            // 
            // lbl_Contour_BlurType
            // 
            this.lbl_Contour_BlurType.AutoSize = true;
            this.lbl_Contour_BlurType.Location = new System.Drawing.Point(8, 26);
            this.lbl_Contour_BlurType.Name = "lbl_Contour_BlurType";
            this.lbl_Contour_BlurType.Size = new System.Drawing.Size(41, 12);
            this.lbl_Contour_BlurType.TabIndex = 20;
            this.lbl_Contour_BlurType.Text = "类型：";
            // 
            // nud_Contour_BlurSize
            // 
            this.nud_Contour_BlurSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nud_Contour_BlurSize.Location = new System.Drawing.Point(98, 52);
            this.nud_Contour_BlurSize.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nud_Contour_BlurSize.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nud_Contour_BlurSize.Name = "nud_Contour_BlurSize";
            this.nud_Contour_BlurSize.Size = new System.Drawing.Size(74, 21);
            this.nud_Contour_BlurSize.TabIndex = 19;
            this.nud_Contour_BlurSize.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nud_Contour_BlurSize.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // lbl_Contour_BlurSize
            // 
            this.lbl_Contour_BlurSize.AutoSize = true;
            this.lbl_Contour_BlurSize.Location = new System.Drawing.Point(8, 56);
            this.lbl_Contour_BlurSize.Name = "lbl_Contour_BlurSize";
            this.lbl_Contour_BlurSize.Size = new System.Drawing.Size(53, 12);
            this.lbl_Contour_BlurSize.TabIndex = 18;
            this.lbl_Contour_BlurSize.Text = "核宽度：";
            // 
            // tabEdge
            // 
            this.tabEdge.AutoScroll = true;
            this.tabEdge.Controls.Add(this.gb_Edge_Other);
            this.tabEdge.Controls.Add(this.btn_Edge_AdvPara);
            this.tabEdge.Controls.Add(this.gb_Edge_Canny);
            this.tabEdge.Controls.Add(this.gb_Edge_Blur);
            this.tabEdge.Location = new System.Drawing.Point(4, 22);
            this.tabEdge.Name = "tabEdge";
            this.tabEdge.Padding = new System.Windows.Forms.Padding(3);
            this.tabEdge.Size = new System.Drawing.Size(223, 86);
            this.tabEdge.TabIndex = 1;
            this.tabEdge.Text = "边缘检测";
            this.tabEdge.UseVisualStyleBackColor = true;
            // 
            // gb_Edge_Other
            // 
            this.gb_Edge_Other.Controls.Add(this.chk_Edge_Enhance);
            this.gb_Edge_Other.Controls.Add(this.chk_Edge_Log);
            this.gb_Edge_Other.Location = new System.Drawing.Point(6, 211);
            this.gb_Edge_Other.Name = "gb_Edge_Other";
            this.gb_Edge_Other.Size = new System.Drawing.Size(194, 38);
            this.gb_Edge_Other.TabIndex = 6;
            this.gb_Edge_Other.TabStop = false;
            // 
            // chk_Edge_Enhance
            // 
            this.chk_Edge_Enhance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_Edge_Enhance.AutoSize = true;
            this.chk_Edge_Enhance.Location = new System.Drawing.Point(107, 16);
            this.chk_Edge_Enhance.Name = "chk_Edge_Enhance";
            this.chk_Edge_Enhance.Size = new System.Drawing.Size(72, 16);
            this.chk_Edge_Enhance.TabIndex = 1;
            this.chk_Edge_Enhance.Text = "图像增强";
            this.chk_Edge_Enhance.UseVisualStyleBackColor = true;
            // 
            // chk_Edge_Log
            // 
            this.chk_Edge_Log.AutoSize = true;
            this.chk_Edge_Log.Location = new System.Drawing.Point(10, 16);
            this.chk_Edge_Log.Name = "chk_Edge_Log";
            this.chk_Edge_Log.Size = new System.Drawing.Size(66, 16);
            this.chk_Edge_Log.TabIndex = 0;
            this.chk_Edge_Log.Text = "Log变化";
            this.chk_Edge_Log.UseVisualStyleBackColor = true;
            // 
            // btn_Edge_AdvPara
            // 
            this.btn_Edge_AdvPara.Location = new System.Drawing.Point(114, 188);
            this.btn_Edge_AdvPara.Name = "btn_Edge_AdvPara";
            this.btn_Edge_AdvPara.Size = new System.Drawing.Size(86, 23);
            this.btn_Edge_AdvPara.TabIndex = 5;
            this.btn_Edge_AdvPara.Text = "收起";
            this.btn_Edge_AdvPara.UseVisualStyleBackColor = true;
            this.btn_Edge_AdvPara.Click += new System.EventHandler(this.btn_Edge_AdvPara_Click);
            // 
            // gb_Edge_Canny
            // 
            this.gb_Edge_Canny.Controls.Add(this.nud_Edge_CannyLowThres);
            this.gb_Edge_Canny.Controls.Add(this.chk_Edge_Canny);
            this.gb_Edge_Canny.Controls.Add(this.lbl_Edge_CannyLowThres);
            this.gb_Edge_Canny.Controls.Add(this.nud_Edge_CannyHighThres);
            this.gb_Edge_Canny.Controls.Add(this.lbl_Edge_CannyHighThres);
            this.gb_Edge_Canny.Location = new System.Drawing.Point(6, 94);
            this.gb_Edge_Canny.Name = "gb_Edge_Canny";
            this.gb_Edge_Canny.Size = new System.Drawing.Size(194, 82);
            this.gb_Edge_Canny.TabIndex = 2;
            this.gb_Edge_Canny.TabStop = false;
            // 
            // nud_Edge_CannyLowThres
            // 
            this.nud_Edge_CannyLowThres.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nud_Edge_CannyLowThres.Location = new System.Drawing.Point(98, 20);
            this.nud_Edge_CannyLowThres.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_Edge_CannyLowThres.Name = "nud_Edge_CannyLowThres";
            this.nud_Edge_CannyLowThres.Size = new System.Drawing.Size(74, 21);
            this.nud_Edge_CannyLowThres.TabIndex = 23;
            this.nud_Edge_CannyLowThres.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // chk_Edge_Canny
            // 
            this.chk_Edge_Canny.AutoSize = true;
            this.chk_Edge_Canny.Location = new System.Drawing.Point(6, 0);
            this.chk_Edge_Canny.Name = "chk_Edge_Canny";
            this.chk_Edge_Canny.Size = new System.Drawing.Size(72, 16);
            this.chk_Edge_Canny.TabIndex = 22;
            this.chk_Edge_Canny.Text = "边缘提取";
            this.chk_Edge_Canny.UseVisualStyleBackColor = true;
            this.chk_Edge_Canny.CheckedChanged += new System.EventHandler(this.chk_Edge_Canny_CheckedChanged);
            // 
            // lbl_Edge_CannyLowThres
            // 
            this.lbl_Edge_CannyLowThres.AutoSize = true;
            this.lbl_Edge_CannyLowThres.Location = new System.Drawing.Point(8, 26);
            this.lbl_Edge_CannyLowThres.Name = "lbl_Edge_CannyLowThres";
            this.lbl_Edge_CannyLowThres.Size = new System.Drawing.Size(53, 12);
            this.lbl_Edge_CannyLowThres.TabIndex = 20;
            this.lbl_Edge_CannyLowThres.Text = "低阈值：";
            // 
            // nud_Edge_CannyHighThres
            // 
            this.nud_Edge_CannyHighThres.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nud_Edge_CannyHighThres.Location = new System.Drawing.Point(98, 52);
            this.nud_Edge_CannyHighThres.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_Edge_CannyHighThres.Name = "nud_Edge_CannyHighThres";
            this.nud_Edge_CannyHighThres.Size = new System.Drawing.Size(74, 21);
            this.nud_Edge_CannyHighThres.TabIndex = 19;
            this.nud_Edge_CannyHighThres.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_Edge_CannyHighThres.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // lbl_Edge_CannyHighThres
            // 
            this.lbl_Edge_CannyHighThres.AutoSize = true;
            this.lbl_Edge_CannyHighThres.Location = new System.Drawing.Point(8, 56);
            this.lbl_Edge_CannyHighThres.Name = "lbl_Edge_CannyHighThres";
            this.lbl_Edge_CannyHighThres.Size = new System.Drawing.Size(53, 12);
            this.lbl_Edge_CannyHighThres.TabIndex = 18;
            this.lbl_Edge_CannyHighThres.Text = "高阈值：";
            // 
            // gb_Edge_Blur
            // 
            this.gb_Edge_Blur.Controls.Add(this.chk_Edge_Blur);
            this.gb_Edge_Blur.Controls.Add(this.cb_Edge_BlurType);
            this.gb_Edge_Blur.Controls.Add(this.lbl_Edge_BlurType);
            this.gb_Edge_Blur.Controls.Add(this.nud_Edge_BlurSize);
            this.gb_Edge_Blur.Controls.Add(this.lbl_Edge_BlurSize);
            this.gb_Edge_Blur.Location = new System.Drawing.Point(6, 6);
            this.gb_Edge_Blur.Name = "gb_Edge_Blur";
            this.gb_Edge_Blur.Size = new System.Drawing.Size(194, 82);
            this.gb_Edge_Blur.TabIndex = 1;
            this.gb_Edge_Blur.TabStop = false;
            // 
            // chk_Edge_Blur
            // 
            this.chk_Edge_Blur.AutoSize = true;
            this.chk_Edge_Blur.Location = new System.Drawing.Point(6, 0);
            this.chk_Edge_Blur.Name = "chk_Edge_Blur";
            this.chk_Edge_Blur.Size = new System.Drawing.Size(48, 16);
            this.chk_Edge_Blur.TabIndex = 22;
            this.chk_Edge_Blur.Text = "滤波";
            this.chk_Edge_Blur.UseVisualStyleBackColor = true;
            this.chk_Edge_Blur.CheckedChanged += new System.EventHandler(this.chk_Edge_Blur_CheckedChanged);
            // 
            // cb_Edge_BlurType
            // 
            this.cb_Edge_BlurType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Edge_BlurType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Edge_BlurType.FormattingEnabled = true;
            this.cb_Edge_BlurType.Items.AddRange(new object[] {
            "均值滤波",
            "中值滤波",
            "高斯滤波"});
            this.cb_Edge_BlurType.Location = new System.Drawing.Point(98, 22);
            this.cb_Edge_BlurType.Name = "cb_Edge_BlurType";
            this.cb_Edge_BlurType.Size = new System.Drawing.Size(74, 20);
            this.cb_Edge_BlurType.TabIndex = 21;
            this.cb_Edge_BlurType.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
            this.cb_Edge_BlurType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbx_MouseClick);
            // 
            // lbl_Edge_BlurType
            // 
            this.lbl_Edge_BlurType.AutoSize = true;
            this.lbl_Edge_BlurType.Location = new System.Drawing.Point(8, 26);
            this.lbl_Edge_BlurType.Name = "lbl_Edge_BlurType";
            this.lbl_Edge_BlurType.Size = new System.Drawing.Size(41, 12);
            this.lbl_Edge_BlurType.TabIndex = 20;
            this.lbl_Edge_BlurType.Text = "类型：";
            // 
            // nud_Edge_BlurSize
            // 
            this.nud_Edge_BlurSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nud_Edge_BlurSize.Location = new System.Drawing.Point(98, 52);
            this.nud_Edge_BlurSize.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nud_Edge_BlurSize.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nud_Edge_BlurSize.Name = "nud_Edge_BlurSize";
            this.nud_Edge_BlurSize.Size = new System.Drawing.Size(74, 21);
            this.nud_Edge_BlurSize.TabIndex = 19;
            this.nud_Edge_BlurSize.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nud_Edge_BlurSize.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // lbl_Edge_BlurSize
            // 
            this.lbl_Edge_BlurSize.AutoSize = true;
            this.lbl_Edge_BlurSize.Location = new System.Drawing.Point(8, 56);
            this.lbl_Edge_BlurSize.Name = "lbl_Edge_BlurSize";
            this.lbl_Edge_BlurSize.Size = new System.Drawing.Size(53, 12);
            this.lbl_Edge_BlurSize.TabIndex = 18;
            this.lbl_Edge_BlurSize.Text = "核宽度：";
            // 
            // rBStrategy_EdgeContour
            // 
            this.rBStrategy_EdgeContour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rBStrategy_EdgeContour.AutoSize = true;
            this.rBStrategy_EdgeContour.Location = new System.Drawing.Point(139, 20);
            this.rBStrategy_EdgeContour.Name = "rBStrategy_EdgeContour";
            this.rBStrategy_EdgeContour.Size = new System.Drawing.Size(95, 16);
            this.rBStrategy_EdgeContour.TabIndex = 1;
            this.rBStrategy_EdgeContour.TabStop = true;
            this.rBStrategy_EdgeContour.Text = "优先边缘检测";
            this.rBStrategy_EdgeContour.UseVisualStyleBackColor = true;
            this.rBStrategy_EdgeContour.CheckedChanged += new System.EventHandler(this.DetectStrategyChanged);
            // 
            // rBStrategy_Contour_Edge
            // 
            this.rBStrategy_Contour_Edge.AutoSize = true;
            this.rBStrategy_Contour_Edge.Location = new System.Drawing.Point(7, 21);
            this.rBStrategy_Contour_Edge.Name = "rBStrategy_Contour_Edge";
            this.rBStrategy_Contour_Edge.Size = new System.Drawing.Size(95, 16);
            this.rBStrategy_Contour_Edge.TabIndex = 0;
            this.rBStrategy_Contour_Edge.TabStop = true;
            this.rBStrategy_Contour_Edge.Text = "优先轮廓查找";
            this.rBStrategy_Contour_Edge.UseVisualStyleBackColor = true;
            this.rBStrategy_Contour_Edge.CheckedChanged += new System.EventHandler(this.DetectStrategyChanged);
            // 
            // gBModelPara
            // 
            this.gBModelPara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gBModelPara.Controls.Add(this.btngetMask);
            this.gBModelPara.Controls.Add(this.btnClearMask);
            this.gBModelPara.Controls.Add(this.cbxLineDirection);
            this.gBModelPara.Controls.Add(this.cbxMarkColor);
            this.gBModelPara.Controls.Add(this.cbxMarkType);
            this.gBModelPara.Controls.Add(this.label_Line);
            this.gBModelPara.Controls.Add(this.label_Color);
            this.gBModelPara.Controls.Add(this.label_Type);
            this.gBModelPara.Location = new System.Drawing.Point(3, 3);
            this.gBModelPara.Name = "gBModelPara";
            this.gBModelPara.Size = new System.Drawing.Size(239, 141);
            this.gBModelPara.TabIndex = 9;
            this.gBModelPara.TabStop = false;
            this.gBModelPara.Text = "(1)确定Mark参数";
            // 
            // btngetMask
            // 
            this.btngetMask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btngetMask.Location = new System.Drawing.Point(141, 113);
            this.btngetMask.Name = "btngetMask";
            this.btngetMask.Size = new System.Drawing.Size(94, 23);
            this.btngetMask.TabIndex = 7;
            this.btngetMask.Text = "截取掩膜";
            this.btngetMask.UseVisualStyleBackColor = true;
            // 
            // btnClearMask
            // 
            this.btnClearMask.Location = new System.Drawing.Point(7, 113);
            this.btnClearMask.Name = "btnClearMask";
            this.btnClearMask.Size = new System.Drawing.Size(94, 23);
            this.btnClearMask.TabIndex = 6;
            this.btnClearMask.Text = "清除掩膜";
            this.btnClearMask.UseVisualStyleBackColor = true;
            // 
            // cbxLineDirection
            // 
            this.cbxLineDirection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxLineDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLineDirection.FormattingEnabled = true;
            this.cbxLineDirection.Items.AddRange(new object[] {
            "从上往下",
            "从下往上",
            "从左往右",
            "从右往左"});
            this.cbxLineDirection.Location = new System.Drawing.Point(108, 84);
            this.cbxLineDirection.Name = "cbxLineDirection";
            this.cbxLineDirection.Size = new System.Drawing.Size(126, 20);
            this.cbxLineDirection.TabIndex = 5;
            this.cbxLineDirection.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
            this.cbxLineDirection.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbx_MouseClick);
            // 
            // cbxMarkColor
            // 
            this.cbxMarkColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxMarkColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMarkColor.FormattingEnabled = true;
            this.cbxMarkColor.Items.AddRange(new object[] {
            "黑色",
            "白色"});
            this.cbxMarkColor.Location = new System.Drawing.Point(108, 51);
            this.cbxMarkColor.Name = "cbxMarkColor";
            this.cbxMarkColor.Size = new System.Drawing.Size(126, 20);
            this.cbxMarkColor.TabIndex = 4;
            this.cbxMarkColor.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
            this.cbxMarkColor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbx_MouseClick);
            // 
            // cbxMarkType
            // 
            this.cbxMarkType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxMarkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMarkType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbxMarkType.FormattingEnabled = true;
            this.cbxMarkType.Items.AddRange(new object[] {
            "圆",
            "十字",
            "L型",
            "通用",
            "通用(直线)",
            "多圆",
            "直线",
            "矩形",
            "十字(12边)",
            "T型十字",
            "圆弧"});
            this.cbxMarkType.Location = new System.Drawing.Point(108, 18);
            this.cbxMarkType.Name = "cbxMarkType";
            this.cbxMarkType.Size = new System.Drawing.Size(126, 20);
            this.cbxMarkType.TabIndex = 3;
            this.cbxMarkType.SelectedIndexChanged += new System.EventHandler(this.ModelTypeChanged);
            this.cbxMarkType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbx_MouseClick);
            // 
            // label_Line
            // 
            this.label_Line.AutoSize = true;
            this.label_Line.Location = new System.Drawing.Point(12, 87);
            this.label_Line.Name = "label_Line";
            this.label_Line.Size = new System.Drawing.Size(65, 12);
            this.label_Line.TabIndex = 2;
            this.label_Line.Text = "扫描方向：";
            // 
            // label_Color
            // 
            this.label_Color.AutoSize = true;
            this.label_Color.Location = new System.Drawing.Point(12, 54);
            this.label_Color.Name = "label_Color";
            this.label_Color.Size = new System.Drawing.Size(65, 12);
            this.label_Color.TabIndex = 1;
            this.label_Color.Text = "特征颜色：";
            // 
            // label_Type
            // 
            this.label_Type.AutoSize = true;
            this.label_Type.Location = new System.Drawing.Point(12, 21);
            this.label_Type.Name = "label_Type";
            this.label_Type.Size = new System.Drawing.Size(65, 12);
            this.label_Type.TabIndex = 0;
            this.label_Type.Text = "模板类型：";
            // 
            // ModelParaCameraLayout
            // 
            this.ModelParaCameraLayout.ColumnCount = 1;
            this.ModelParaCameraLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ModelParaCameraLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ModelParaCameraLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModelParaCameraLayout.Location = new System.Drawing.Point(0, 0);
            this.ModelParaCameraLayout.Margin = new System.Windows.Forms.Padding(0);
            this.ModelParaCameraLayout.Name = "ModelParaCameraLayout";
            this.ModelParaCameraLayout.RowCount = 1;
            this.ModelParaCameraLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ModelParaCameraLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ModelParaCameraLayout.Size = new System.Drawing.Size(394, 588);
            this.ModelParaCameraLayout.TabIndex = 2;
            // 
            // tabModelMatch
            // 
            this.tabModelMatch.Controls.Add(this.MatchParaMainLayout);
            this.tabModelMatch.Location = new System.Drawing.Point(4, 22);
            this.tabModelMatch.Name = "tabModelMatch";
            this.tabModelMatch.Padding = new System.Windows.Forms.Padding(3);
            this.tabModelMatch.Size = new System.Drawing.Size(645, 594);
            this.tabModelMatch.TabIndex = 1;
            this.tabModelMatch.Text = "2.确定匹配参数";
            this.tabModelMatch.UseVisualStyleBackColor = true;
            // 
            // MatchParaMainLayout
            // 
            this.MatchParaMainLayout.ColumnCount = 2;
            this.MatchParaMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MatchParaMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.MatchParaMainLayout.Controls.Add(this.ModelMatchPara, 1, 0);
            this.MatchParaMainLayout.Controls.Add(this.MatchParaCameraLayout, 0, 0);
            this.MatchParaMainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MatchParaMainLayout.Location = new System.Drawing.Point(3, 3);
            this.MatchParaMainLayout.Margin = new System.Windows.Forms.Padding(0);
            this.MatchParaMainLayout.Name = "MatchParaMainLayout";
            this.MatchParaMainLayout.RowCount = 1;
            this.MatchParaMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MatchParaMainLayout.Size = new System.Drawing.Size(639, 588);
            this.MatchParaMainLayout.TabIndex = 1;
            // 
            // ModelMatchPara
            // 
            this.ModelMatchPara.Controls.Add(this.pBShowModel);
            this.ModelMatchPara.Controls.Add(this.btnCancel2);
            this.ModelMatchPara.Controls.Add(this.btnOK2);
            this.ModelMatchPara.Controls.Add(this.lbl_DetectTime);
            this.ModelMatchPara.Controls.Add(this.button1);
            this.ModelMatchPara.Controls.Add(this.lblcamIdx);
            this.ModelMatchPara.Controls.Add(this.cbxCamIdx);
            this.ModelMatchPara.Controls.Add(this.gBMatchPara);
            this.ModelMatchPara.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModelMatchPara.Location = new System.Drawing.Point(409, 0);
            this.ModelMatchPara.Margin = new System.Windows.Forms.Padding(0);
            this.ModelMatchPara.MinimumSize = new System.Drawing.Size(245, 0);
            this.ModelMatchPara.Name = "ModelMatchPara";
            this.ModelMatchPara.Size = new System.Drawing.Size(245, 588);
            this.ModelMatchPara.TabIndex = 0;
            // 
            // pBShowModel
            // 
            this.pBShowModel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pBShowModel.Location = new System.Drawing.Point(3, 187);
            this.pBShowModel.Name = "pBShowModel";
            this.pBShowModel.Size = new System.Drawing.Size(227, 175);
            this.pBShowModel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBShowModel.TabIndex = 14;
            this.pBShowModel.TabStop = false;
            // 
            // btnCancel2
            // 
            this.btnCancel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel2.Location = new System.Drawing.Point(127, 456);
            this.btnCancel2.Name = "btnCancel2";
            this.btnCancel2.Size = new System.Drawing.Size(95, 23);
            this.btnCancel2.TabIndex = 13;
            this.btnCancel2.Text = "取消";
            this.btnCancel2.UseVisualStyleBackColor = true;
            this.btnCancel2.Click += new System.EventHandler(this.btnCancel2_Click);
            // 
            // btnOK2
            // 
            this.btnOK2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK2.Location = new System.Drawing.Point(17, 456);
            this.btnOK2.Name = "btnOK2";
            this.btnOK2.Size = new System.Drawing.Size(95, 23);
            this.btnOK2.TabIndex = 12;
            this.btnOK2.Text = "保存模板参数";
            this.btnOK2.UseVisualStyleBackColor = true;
            this.btnOK2.Click += new System.EventHandler(this.btnOK2_Click);
            // 
            // lbl_DetectTime
            // 
            this.lbl_DetectTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_DetectTime.AutoSize = true;
            this.lbl_DetectTime.Location = new System.Drawing.Point(127, 371);
            this.lbl_DetectTime.Name = "lbl_DetectTime";
            this.lbl_DetectTime.Size = new System.Drawing.Size(41, 12);
            this.lbl_DetectTime.TabIndex = 11;
            this.lbl_DetectTime.Text = "耗时：";
            this.lbl_DetectTime.Visible = false;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(129, 396);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(95, 23);
            this.button1.TabIndex = 10;
            this.button1.Text = "识别";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // lblcamIdx
            // 
            this.lblcamIdx.AutoSize = true;
            this.lblcamIdx.Location = new System.Drawing.Point(9, 371);
            this.lblcamIdx.Name = "lblcamIdx";
            this.lblcamIdx.Size = new System.Drawing.Size(41, 12);
            this.lblcamIdx.TabIndex = 9;
            this.lblcamIdx.Text = "相机：";
            this.lblcamIdx.Visible = false;
            // 
            // cbxCamIdx
            // 
            this.cbxCamIdx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCamIdx.FormattingEnabled = true;
            this.cbxCamIdx.Items.AddRange(new object[] {
            "圆",
            "十字",
            "L型",
            "通用",
            "通用（直线）",
            "多圆",
            "直线",
            "矩形",
            "十字12边",
            "T型十字",
            "圆弧"});
            this.cbxCamIdx.Location = new System.Drawing.Point(53, 368);
            this.cbxCamIdx.Name = "cbxCamIdx";
            this.cbxCamIdx.Size = new System.Drawing.Size(59, 20);
            this.cbxCamIdx.TabIndex = 8;
            this.cbxCamIdx.Visible = false;
            // 
            // gBMatchPara
            // 
            this.gBMatchPara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gBMatchPara.Controls.Add(this.chkDebug);
            this.gBMatchPara.Controls.Add(this.chkErrorDetect);
            this.gBMatchPara.Controls.Add(this.lblModel_MatchScore);
            this.gBMatchPara.Controls.Add(this.nudModel_MatchScore);
            this.gBMatchPara.Controls.Add(this.nudModel_MatchLevel);
            this.gBMatchPara.Controls.Add(this.cbxModel_MatchAlg);
            this.gBMatchPara.Controls.Add(this.lblModel_MatchAlg);
            this.gBMatchPara.Controls.Add(this.cbxModel_DownAlg);
            this.gBMatchPara.Controls.Add(this.lblModel_DownAlg);
            this.gBMatchPara.Controls.Add(this.lblModel_MatchLevel);
            this.gBMatchPara.Location = new System.Drawing.Point(3, 3);
            this.gBMatchPara.Name = "gBMatchPara";
            this.gBMatchPara.Size = new System.Drawing.Size(239, 185);
            this.gBMatchPara.TabIndex = 0;
            this.gBMatchPara.TabStop = false;
            this.gBMatchPara.Text = "匹配参数";
            // 
            // chkDebug
            // 
            this.chkDebug.AutoSize = true;
            this.chkDebug.Location = new System.Drawing.Point(151, 162);
            this.chkDebug.Name = "chkDebug";
            this.chkDebug.Size = new System.Drawing.Size(72, 16);
            this.chkDebug.TabIndex = 28;
            this.chkDebug.Text = "调试模式";
            this.chkDebug.UseVisualStyleBackColor = true;
            // 
            // chkErrorDetect
            // 
            this.chkErrorDetect.AutoSize = true;
            this.chkErrorDetect.Location = new System.Drawing.Point(17, 162);
            this.chkErrorDetect.Name = "chkErrorDetect";
            this.chkErrorDetect.Size = new System.Drawing.Size(108, 16);
            this.chkErrorDetect.TabIndex = 27;
            this.chkErrorDetect.Text = "误识别增强限制";
            this.chkErrorDetect.UseVisualStyleBackColor = true;
            this.chkErrorDetect.Visible = false;
            // 
            // lblModel_MatchScore
            // 
            this.lblModel_MatchScore.AutoSize = true;
            this.lblModel_MatchScore.Location = new System.Drawing.Point(6, 126);
            this.lblModel_MatchScore.Name = "lblModel_MatchScore";
            this.lblModel_MatchScore.Size = new System.Drawing.Size(89, 12);
            this.lblModel_MatchScore.TabIndex = 26;
            this.lblModel_MatchScore.Text = "最小匹配分数：";
            // 
            // nudModel_MatchScore
            // 
            this.nudModel_MatchScore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nudModel_MatchScore.DecimalPlaces = 2;
            this.nudModel_MatchScore.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudModel_MatchScore.Location = new System.Drawing.Point(119, 123);
            this.nudModel_MatchScore.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudModel_MatchScore.Name = "nudModel_MatchScore";
            this.nudModel_MatchScore.ReadOnly = true;
            this.nudModel_MatchScore.Size = new System.Drawing.Size(101, 21);
            this.nudModel_MatchScore.TabIndex = 25;
            // 
            // nudModel_MatchLevel
            // 
            this.nudModel_MatchLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nudModel_MatchLevel.Location = new System.Drawing.Point(119, 24);
            this.nudModel_MatchLevel.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudModel_MatchLevel.Name = "nudModel_MatchLevel";
            this.nudModel_MatchLevel.ReadOnly = true;
            this.nudModel_MatchLevel.Size = new System.Drawing.Size(101, 21);
            this.nudModel_MatchLevel.TabIndex = 24;
            // 
            // cbxModel_MatchAlg
            // 
            this.cbxModel_MatchAlg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxModel_MatchAlg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxModel_MatchAlg.FormattingEnabled = true;
            this.cbxModel_MatchAlg.Items.AddRange(new object[] {
            "归一化相关匹配法",
            "归一化相关系数法"});
            this.cbxModel_MatchAlg.Location = new System.Drawing.Point(119, 90);
            this.cbxModel_MatchAlg.Name = "cbxModel_MatchAlg";
            this.cbxModel_MatchAlg.Size = new System.Drawing.Size(100, 20);
            this.cbxModel_MatchAlg.TabIndex = 9;
            // 
            // lblModel_MatchAlg
            // 
            this.lblModel_MatchAlg.AutoSize = true;
            this.lblModel_MatchAlg.Location = new System.Drawing.Point(6, 93);
            this.lblModel_MatchAlg.Name = "lblModel_MatchAlg";
            this.lblModel_MatchAlg.Size = new System.Drawing.Size(65, 12);
            this.lblModel_MatchAlg.TabIndex = 8;
            this.lblModel_MatchAlg.Text = "匹配方法：";
            // 
            // cbxModel_DownAlg
            // 
            this.cbxModel_DownAlg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxModel_DownAlg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxModel_DownAlg.FormattingEnabled = true;
            this.cbxModel_DownAlg.Items.AddRange(new object[] {
            "线性插值",
            "金字塔采样",
            "最邻近插值",
            "区域插值"});
            this.cbxModel_DownAlg.Location = new System.Drawing.Point(120, 58);
            this.cbxModel_DownAlg.Name = "cbxModel_DownAlg";
            this.cbxModel_DownAlg.Size = new System.Drawing.Size(100, 20);
            this.cbxModel_DownAlg.TabIndex = 7;
            // 
            // lblModel_DownAlg
            // 
            this.lblModel_DownAlg.AutoSize = true;
            this.lblModel_DownAlg.Location = new System.Drawing.Point(6, 61);
            this.lblModel_DownAlg.Name = "lblModel_DownAlg";
            this.lblModel_DownAlg.Size = new System.Drawing.Size(77, 12);
            this.lblModel_DownAlg.TabIndex = 6;
            this.lblModel_DownAlg.Text = "降采样方法：";
            // 
            // lblModel_MatchLevel
            // 
            this.lblModel_MatchLevel.AutoSize = true;
            this.lblModel_MatchLevel.Location = new System.Drawing.Point(6, 28);
            this.lblModel_MatchLevel.Name = "lblModel_MatchLevel";
            this.lblModel_MatchLevel.Size = new System.Drawing.Size(77, 12);
            this.lblModel_MatchLevel.TabIndex = 4;
            this.lblModel_MatchLevel.Text = "降采样层数：";
            // 
            // MatchParaCameraLayout
            // 
            this.MatchParaCameraLayout.ColumnCount = 1;
            this.MatchParaCameraLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.MatchParaCameraLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.MatchParaCameraLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MatchParaCameraLayout.Location = new System.Drawing.Point(0, 0);
            this.MatchParaCameraLayout.Margin = new System.Windows.Forms.Padding(0);
            this.MatchParaCameraLayout.Name = "MatchParaCameraLayout";
            this.MatchParaCameraLayout.RowCount = 1;
            this.MatchParaCameraLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.MatchParaCameraLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.MatchParaCameraLayout.Size = new System.Drawing.Size(409, 588);
            this.MatchParaCameraLayout.TabIndex = 1;
            // 
            // mDoDetectTimer
            // 
            this.mDoDetectTimer.Interval = 200;
            this.mDoDetectTimer.Tick += new System.EventHandler(this.mDoDetectTimer_Tick);
            // 
            // toolTipCross
            // 
            this.toolTipCross.ToolTipTitle = "参数说明";
            // 
            // toolTipArc
            // 
            this.toolTipArc.ToolTipTitle = "参数说明";
            // 
            // toolTipCircle
            // 
            this.toolTipCircle.ToolTipTitle = "参数说明";
            // 
            // frmModelSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(0, 620);
            this.Name = "frmModelSet";
            this.Size = new System.Drawing.Size(653, 620);
            this.tabMain.ResumeLayout(false);
            this.tabModelPara.ResumeLayout(false);
            this.ModelParaMainLayout.ResumeLayout(false);
            this.ModelParaPanel.ResumeLayout(false);
            this.ModelParaPanel.PerformLayout();
            this.gBFitPara.ResumeLayout(false);
            this.gBFitPara.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCutOffVal)).EndInit();
            this.tabFitPara.ResumeLayout(false);
            this.tabCirclePara.ResumeLayout(false);
            this.tabCirclePara.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Circle_maxRBias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Circle_R)).EndInit();
            this.tabCrossPara.ResumeLayout(false);
            this.tabCrossPara.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Cross_WidthRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Cross_MaxAngleBias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Cross_Angle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Cross_MaxWidthBias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Cross_VWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Cross_HWidth)).EndInit();
            this.tabCornerPara.ResumeLayout(false);
            this.tabCornerPara.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Corner_ModelRotationAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Corner_MaxAngleBias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Corner_Angle)).EndInit();
            this.tabGeneralLinePara.ResumeLayout(false);
            this.gb_GLine4.ResumeLayout(false);
            this.gb_GLine4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_GLine4_MaxAngleBias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_GLine4_Angle)).EndInit();
            this.gb_GLine3.ResumeLayout(false);
            this.gb_GLine3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_GLine3_MaxAngleBias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_GLine3_Angle)).EndInit();
            this.gb_GLine2.ResumeLayout(false);
            this.gb_GLine2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_GLine2_MaxAngleBias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_GLine2_Angle)).EndInit();
            this.gb_GLine1.ResumeLayout(false);
            this.gb_GLine1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_GLine1_MaxAngleBias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_GLine1_Angle)).EndInit();
            this.tabGeneralPara.ResumeLayout(false);
            this.tabGeneralPara.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_General_ContourNum)).EndInit();
            this.tabLinePara.ResumeLayout(false);
            this.tabLinePara.PerformLayout();
            this.tabArcPara.ResumeLayout(false);
            this.tabArcPara.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Arc_DetectArcBias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Arc_DecteArcR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Arc_RealArcR)).EndInit();
            this.tabQRCode.ResumeLayout(false);
            this.tabQRCode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudQRToleCircumference)).EndInit();
            this.tabLaserCode.ResumeLayout(false);
            this.tabLaserCode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLaserToleCircumference)).EndInit();
            this.tabRaceTrack.ResumeLayout(false);
            this.tabRaceTrack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_angle_FindLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_RaceTrack_AngleStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRaceTrackLengthWidthRatio)).EndInit();
            this.gBDetectStrategy.ResumeLayout(false);
            this.gBDetectStrategy.PerformLayout();
            this.tabImgProcess.ResumeLayout(false);
            this.tabContour.ResumeLayout(false);
            this.gb_Contour_Other.ResumeLayout(false);
            this.gb_Contour_Other.PerformLayout();
            this.gb_Contour_Thres.ResumeLayout(false);
            this.gb_Contour_Thres.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Contour_ThresVal)).EndInit();
            this.gb_Contour_Morh.ResumeLayout(false);
            this.gb_Contour_Morh.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Contour_MorhSize)).EndInit();
            this.gb_Contour_Blur.ResumeLayout(false);
            this.gb_Contour_Blur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Contour_BlurSize)).EndInit();
            this.tabEdge.ResumeLayout(false);
            this.gb_Edge_Other.ResumeLayout(false);
            this.gb_Edge_Other.PerformLayout();
            this.gb_Edge_Canny.ResumeLayout(false);
            this.gb_Edge_Canny.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Edge_CannyLowThres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Edge_CannyHighThres)).EndInit();
            this.gb_Edge_Blur.ResumeLayout(false);
            this.gb_Edge_Blur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Edge_BlurSize)).EndInit();
            this.gBModelPara.ResumeLayout(false);
            this.gBModelPara.PerformLayout();
            this.tabModelMatch.ResumeLayout(false);
            this.MatchParaMainLayout.ResumeLayout(false);
            this.ModelMatchPara.ResumeLayout(false);
            this.ModelMatchPara.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBShowModel)).EndInit();
            this.gBMatchPara.ResumeLayout(false);
            this.gBMatchPara.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudModel_MatchScore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudModel_MatchLevel)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
