/*
 * Builds the mark-model editor control and fills it from one model. The constructor sets every
 * caption and dropdown list from LanguageString tables indexed by Common.UserConfig.languageType,
 * then adds two camera views. ShowForm is the per-edit entry point. It switches the main window,
 * stores the model, camera index and model-rect origin, and calls InitControls, which copies model
 * fields into controls through UpdateUI and then replays the checkbox handlers. Only after that
 * does it start the detect timer, run a detection and a model search, and notify an external
 * caller if there is one. UpdateModelParaImg and UpdateMatchParaImg pull images from
 * Common.DetectSystem into the two views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PeldaVio;
using Newtonsoft.Json;
using CyvoZo;
using Newtonsoft.Json.Linq;
namespace PririRa
{
    public partial class frmModelSet : UserControl
    {

        #region 构造函数和初始化
        /// <summary>
        /// Runs once per control instance, so every caption set here reflects the language
        /// configured at construction. Only the lists rebuilt in ModelPara2Ui pick up a changed
        /// language later.
        /// </summary>
        public frmModelSet()
        {
            // Must come first: the designer code creates every control assigned below, and without
            // it each property access would throw NullReferenceException.
            InitializeComponent();
            // Each string table is indexed by the configured language type, so every table must
            // hold an entry for every language value the configuration can hold.
            tabModelPara.Text = LanguageString.modelSetTabModelParaText[Common.UserConfig.languageType];
            btnCancel.Text = LanguageString.modelSetBtnCancelText[Common.UserConfig.languageType];
            btnOk.Text = LanguageString.modelSetBtnOkText[Common.UserConfig.languageType];
            rBshowCannyThres.Text = LanguageString.modelSetRBshowCannyThresText[Common.UserConfig.languageType];
            rBshowOri.Text = LanguageString.modelSetRBshowOriText[Common.UserConfig.languageType];
            gBFitPara.Text = LanguageString.modelSetGBFitParaText[Common.UserConfig.languageType];
            label2.Text = LanguageString.modelSetLabel2Text[Common.UserConfig.languageType];
            lblCutOffVal.Text = LanguageString.modelSetLblCutOffValText[Common.UserConfig.languageType];
            // Tab captions reuse the markType strings that also fill cbxMarkType, so a tab's title
            // and its mark type's name stay identical.
            tabCirclePara.Text = LanguageString.markTypeCircle[Common.UserConfig.languageType];
            lbl_Circle_Notice.Text = LanguageString.modelSetLbl_Circle_NoticeText[Common.UserConfig.languageType];
            chk_Circle_Ring.Text = LanguageString.modelSetChk_Circle_RingText[Common.UserConfig.languageType];
            lbl_Circle_MaxRBias.Text = LanguageString.modelSetLbl_Circle_MaxRBiasText[Common.UserConfig.languageType];
            lbl_Circle_R.Text = LanguageString.modelSetLbl_Circle_RText[Common.UserConfig.languageType];
            tabCrossPara.Text = LanguageString.markTypeCross[Common.UserConfig.languageType];
            lbl_Cross_WidthRatio.Text = LanguageString.modelSetLbl_Cross_WidthRatioText[Common.UserConfig.languageType];
            lbl_Cross_MaxAngleBias.Text = LanguageString.modelSetMaxAngleBiasText[Common.UserConfig.languageType];
            lbl_Cross_Angle.Text = LanguageString.modelSetLbl_Cross_AngleText[Common.UserConfig.languageType];
            lbl_Cross_MaxWidthBias.Text = LanguageString.modelSetLbl_Cross_MaxWidthBiasText[Common.UserConfig.languageType];
            lbl_Cross_VWidth.Text = LanguageString.modelSetLbl_Cross_VWidthText[Common.UserConfig.languageType];
            lbl_Cross_HWidth.Text = LanguageString.modelSetLbl_Cross_HWidthText[Common.UserConfig.languageType];
            lbl_Cross_Notice.Text = LanguageString.modelSetLbl_Cross_NoticeText[Common.UserConfig.languageType];
            tabCornerPara.Text = LanguageString.modelSetTabCornerParaText[Common.UserConfig.languageType];
            lbl_Corner_MaxAngleBias.Text = LanguageString.modelSetMaxAngleBiasText[Common.UserConfig.languageType];
            lbl_Corner_Angle.Text = LanguageString.modelSetAngleText[Common.UserConfig.languageType];
            lbl_Corner_ModelRotationAngle.Text = LanguageString.modelCornerRotationAngle[Common.UserConfig.languageType];
            lbl_Corner_Direction.Text = LanguageString.modelCornerDirection[Common.UserConfig.languageType];
            lbl_GLine4_MaxAngleBias.Text = LanguageString.modelSetMaxAngleBiasText[Common.UserConfig.languageType];
            lbl_GLine4_Angle.Text = LanguageString.modelSetAngleText[Common.UserConfig.languageType];
            chk_GLine4.Text = LanguageString.modelSetChk_GLine4Text[Common.UserConfig.languageType];
            lbl_GLine3_MaxAngleBias.Text = LanguageString.modelSetMaxAngleBiasText[Common.UserConfig.languageType];
            lbl_GLine3_Angle.Text = LanguageString.modelSetAngleText[Common.UserConfig.languageType];
            chk_GLine3.Text = LanguageString.modelSetChk_GLine3Text[Common.UserConfig.languageType];
            lbl_GLine2_MaxAngleBias.Text = LanguageString.modelSetMaxAngleBiasText[Common.UserConfig.languageType];
            lbl_GLine2_Angle.Text = LanguageString.modelSetAngleText[Common.UserConfig.languageType];
            chk_GLine2.Text = LanguageString.modelSetChk_GLine2Text[Common.UserConfig.languageType];
            lbl_GLine1_MaxAngleBias.Text = LanguageString.modelSetMaxAngleBiasText[Common.UserConfig.languageType];
            lbl_GLine1_Angle.Text = LanguageString.modelSetAngleText[Common.UserConfig.languageType];
            chk_GLine1.Text = LanguageString.modelSetChk_GLine1Text[Common.UserConfig.languageType];
            tabGeneralPara.Text = LanguageString.markTypeUniversal[Common.UserConfig.languageType];
            // Clearing first drops any designer-time items, so the list holds exactly these six
            // constraint names in this order.
            cb_General_ConstrainType.Items.Clear();
            cb_General_ConstrainType.Items.AddRange(new object[] {
            LanguageString.modelSetCenterConstraint[Common.UserConfig.languageType],
            LanguageString.modelSetCircleConstraint[Common.UserConfig.languageType],
            LanguageString.modelSetHParallelConstraint[Common.UserConfig.languageType],
            LanguageString.modelSetVParallelConstraint[Common.UserConfig.languageType],
            LanguageString.modelSetRectOutlineConstraint[Common.UserConfig.languageType],
            LanguageString.modelSetRotateRectConstraint[Common.UserConfig.languageType],
            });
            // Both code tabs share one tolerance caption.
            lblQRToleCircumference.Text = LanguageString.modelSetLblToleCircumferenceText[Common.UserConfig.languageType];
            lblLaserToleCircumference.Text = LanguageString.modelSetLblToleCircumferenceText[Common.UserConfig.languageType];
            lbl_General_ConstrainType.Text = LanguageString.modelSetLbl_General_ConstrainTypeText[Common.UserConfig.languageType];
            lbl_General_ContourNum.Text = LanguageString.modelSetLbl_General_ContourNumText[Common.UserConfig.languageType];
            tabLinePara.Text = LanguageString.markTypeLine[Common.UserConfig.languageType];
            chk_Line_NeedModelMatch.Text = LanguageString.modelSetChk_Line_NeedModelMatchText[Common.UserConfig.languageType];
            tabArcPara.Text = LanguageString.markTypeArc[Common.UserConfig.languageType];
            label3.Text = LanguageString.modelSetLabel3Text[Common.UserConfig.languageType];
            chk_Arc_NeedModelMatch.Text = LanguageString.modelSetChk_Arc_NeedModelMatchText[Common.UserConfig.languageType];
            lbl_Arc_DetectArcBias.Text = LanguageString.modelSetLbl_Arc_DetectArcBiasText[Common.UserConfig.languageType];
            lbl_Arc_DecteArcR.Text = LanguageString.modelSetLbl_Arc_DecteArcRText[Common.UserConfig.languageType];
            lbl_Arc_RealArcR.Text = LanguageString.modelSetLbl_Arc_RealArcRText[Common.UserConfig.languageType];
            tabQRCode.Text = LanguageString.markTypeQRCode[Common.UserConfig.languageType];
            tabLaserCode.Text = LanguageString.markTypeLaserCode[Common.UserConfig.languageType];
            chkOutsideArcFirst.Text = LanguageString.modelSetChkOutsideArcFirstText[Common.UserConfig.languageType];
            // The fifth entry, at index 4, is the literal "None", which is not translated, so it
            // reads the same in every language.
            cbxArcDirection.Items.Clear();
            cbxArcDirection.Items.AddRange(new Object[] {
             LanguageString.modelSetLeftArc[Common.UserConfig.languageType],
             LanguageString.modelSetUpArc[Common.UserConfig.languageType],
             LanguageString.modelSetRightArc[Common.UserConfig.languageType],
             LanguageString.modelSetDownArc[Common.UserConfig.languageType],
             "None"});
            // Same layout as the arc list: four translated corners, then an untranslated "None" at
            // index 4.
            cbx_Corner_Direction.Items.Clear();
             cbx_Corner_Direction.Items.AddRange(new Object[] {
             LanguageString.modelSetCornerDirectionTlText[Common.UserConfig.languageType],
             LanguageString.modelSetCornerDirectionTrText[Common.UserConfig.languageType],
             LanguageString.modelSetCornerDirectionBlText[Common.UserConfig.languageType],
             LanguageString.modelSetCornerDirectionBrText[Common.UserConfig.languageType],
             "None"});
            gBDetectStrategy.Text = LanguageString.modelSetGBDetectStrategyText[Common.UserConfig.languageType];
            tabContour.Text = LanguageString.modelSetTabContourText[Common.UserConfig.languageType];
            chk_Contour_Enhance.Text = LanguageString.modelSetEnhanceText[Common.UserConfig.languageType];
            chk_Contour_Log.Text = LanguageString.modelSetLogText[Common.UserConfig.languageType];
            chk_Contour_Thres.Text = LanguageString.modelSetChk_Contour_ThresText[Common.UserConfig.languageType];
            // DetectStrategyPara2Ui sets SelectedIndex straight from thresMethold, so 0 selects
            // the literal "OSTU" entry and 1 selects the manual-threshold entry. Reordering these
            // two would silently swap the stored meaning.
            cb_Contour_ThresAlg.Items.Clear();
            cb_Contour_ThresAlg.Items.AddRange(new Object[] {
                "OSTU",
                LanguageString.modelSetManualThresholds[Common.UserConfig.languageType]
            });
            lbl_Contour_ThresAlg.Text = LanguageString.modelSetLbl_Contour_ThresAlgText[Common.UserConfig.languageType];
            lbl_Contour_ThresVal.Text = LanguageString.modelSetLbl_Contour_ThresValText[Common.UserConfig.languageType];
            // Both advanced-parameter buttons start with the fold caption.
            btn_Contour_AdvPara.Text = LanguageString.modelSetBtnFoldText[Common.UserConfig.languageType];
            chk_Contour_Morh.Text = LanguageString.modelSetChk_Contour_MorhText[Common.UserConfig.languageType];
            // SelectedIndex is later set to (int)morhType, so this nine-item order must match that
            // enum. For example, value 7 would select the literal "HITMISS" entry.
            cb_Contour_MorhAlg.Items.Clear();
            cb_Contour_MorhAlg.Items.AddRange(new Object[] {
                LanguageString.modelSetErode[Common.UserConfig.languageType],
                LanguageString.modelSetDilate[Common.UserConfig.languageType],
                LanguageString.modelSetOpen[Common.UserConfig.languageType],
                LanguageString.modelSetClose[Common.UserConfig.languageType],
                LanguageString.modelSetGradient[Common.UserConfig.languageType],
                LanguageString.modelSetTopHat[Common.UserConfig.languageType],
                LanguageString.modelSetBlackHat[Common.UserConfig.languageType],
                "HITMISS",
                LanguageString.modelSetOpenClose[Common.UserConfig.languageType]
            });
            lbl_Contour_MorhAlg.Text = LanguageString.modelSetType[Common.UserConfig.languageType];
            lbl_Contour_MorhSize.Text = LanguageString.modelSetCoreWidth[Common.UserConfig.languageType];
            chk_Contour_Blur.Text = LanguageString.modelSetBlurText[Common.UserConfig.languageType];
            // The index comes from (int)blurType: 0 mean, 1 median, 2 Gaussian. The edge list
            // below uses the same order for the same reason.
            cb_Contour_BlurType.Items.Clear();
            cb_Contour_BlurType.Items.AddRange(new Object[] {
                LanguageString.modelSetMeanFiltering[Common.UserConfig.languageType],
                LanguageString.modelSetMedianFiltering[Common.UserConfig.languageType],
                LanguageString.modelSetGaussianFiltering[Common.UserConfig.languageType]
            });
            lbl_Contour_BlurType.Text = LanguageString.modelSetType[Common.UserConfig.languageType];
            lbl_Contour_BlurSize.Text = LanguageString.modelSetCoreWidth[Common.UserConfig.languageType];
            tabEdge.Text = LanguageString.modelSetTabEdgeText[Common.UserConfig.languageType];
            chk_Edge_Enhance.Text = LanguageString.modelSetEnhanceText[Common.UserConfig.languageType];
            chk_Edge_Log.Text = LanguageString.modelSetLogText[Common.UserConfig.languageType];
            btn_Edge_AdvPara.Text = LanguageString.modelSetBtnFoldText[Common.UserConfig.languageType];
            chk_Edge_Canny.Text = LanguageString.modelSetChk_Edge_CannyText[Common.UserConfig.languageType];
            lbl_Edge_CannyLowThres.Text = LanguageString.modelSetLbl_Edge_CannyLowThresText[Common.UserConfig.languageType];
            lbl_Edge_CannyHighThres.Text = LanguageString.modelSetLbl_Edge_CannyHighThresText[Common.UserConfig.languageType];
            chk_Edge_Blur.Text = LanguageString.modelSetBlurText[Common.UserConfig.languageType];
            // Mirrors the contour blur list, since cannyEdgeParameters.blurType is mapped by the
            // same index rule.
            cb_Edge_BlurType.Items.Clear();
            cb_Edge_BlurType.Items.AddRange(new Object[] {
                LanguageString.modelSetMeanFiltering[Common.UserConfig.languageType],
                LanguageString.modelSetMedianFiltering[Common.UserConfig.languageType],
                LanguageString.modelSetGaussianFiltering[Common.UserConfig.languageType]
            });
            lbl_Edge_BlurType.Text = LanguageString.modelSetType[Common.UserConfig.languageType];
            lbl_Edge_BlurSize.Text = LanguageString.modelSetCoreWidth[Common.UserConfig.languageType];
            // The two strategy radio buttons are set from detectMethold in DetectStrategyPara2Ui.
            rBStrategy_EdgeContour.Text = LanguageString.modelSetRBStrategy_EdgeContourText[Common.UserConfig.languageType];
            rBStrategy_Contour_Edge.Text = LanguageString.modelSetRBStrategy_Contour_EdgeText[Common.UserConfig.languageType];
            gBModelPara.Text = LanguageString.modelSetGBModelParaText[Common.UserConfig.languageType];
            btngetMask.Text = LanguageString.modelSetBtngetMaskText[Common.UserConfig.languageType];
            btnClearMask.Text = LanguageString.modelSetBtnClearMaskText[Common.UserConfig.languageType];



            // Starting list only. ModelPara2Ui replaces it for eLine and eGenericCorner models;
            // for other types this list stays and no selection is set.
            cbxLineDirection.Items.Clear();
            cbxLineDirection.Items.AddRange(new object[] {
                LanguageString.cbxLineDirectionItemsUp2Down[Common.UserConfig.languageType],
                LanguageString.cbxLineDirectionItemsDown2Up[Common.UserConfig.languageType],
                LanguageString.cbxLineDirectionItemsLeft2Right[Common.UserConfig.languageType],
                LanguageString.cbxLineDirectionItemsRight2Left[Common.UserConfig.languageType]
            });
            // Starting list only. ModelPara2Ui rebuilds it on every load, with polarity names for
            // eLine and black and white otherwise.
            cbxMarkColor.Items.Clear();
            cbxMarkColor.Items.AddRange(new object[] {
                LanguageString.cbxMarkColorItemsBlack[Common.UserConfig.languageType],
                LanguageString.cbxMarkColorItemsWhite[Common.UserConfig.languageType]
            });

            label_Line.Text = LanguageString.modelSetLabel_LineText[Common.UserConfig.languageType];
            label_Color.Text = LanguageString.modelSetLabel_ColorText[Common.UserConfig.languageType];
            label_Type.Text = LanguageString.modelSetLabel_TypeText[Common.UserConfig.languageType];
            tabModelMatch.Text = LanguageString.modelSetTabModelMatchText[Common.UserConfig.languageType];
            btnCancel2.Text = LanguageString.modelSetBtnCancel2Text[Common.UserConfig.languageType];
            btnOK2.Text = LanguageString.modelSetBtnOK2Text[Common.UserConfig.languageType];
            lbl_DetectTime.Text = LanguageString.modelSetLbl_DetectTimeText[Common.UserConfig.languageType];
            button1.Text = LanguageString.modelSetButton1Text[Common.UserConfig.languageType];
            lblcamIdx.Text = LanguageString.modelSetLblcamIdxText[Common.UserConfig.languageType];



            gBMatchPara.Text = LanguageString.modelSetGBMatchParaText[Common.UserConfig.languageType];
            chkDebug.Text = LanguageString.modelSetChkDebugText[Common.UserConfig.languageType];
            chkErrorDetect.Text = LanguageString.modelSetChkErrorDetectText[Common.UserConfig.languageType];

            lblModel_MatchScore.Text = LanguageString.modelSetLblModel_MatchScoreText[Common.UserConfig.languageType];
            // Two match algorithms and, below, four downsampling algorithms; their selections are
            // applied elsewhere from the match parameters.
            cbxModel_MatchAlg.Items.Clear();
            cbxModel_MatchAlg.Items.AddRange(new object[]{
                 LanguageString.modelSetCbxModel_MatchAlgMatch[Common.UserConfig.languageType],
                 LanguageString.modelSetCbxModel_MatchAlgCoefficient[Common.UserConfig.languageType]});
            lblModel_MatchAlg.Text = LanguageString.modelSetLblModel_MatchAlgText[Common.UserConfig.languageType];
            cbxModel_DownAlg.Items.Clear();
            cbxModel_DownAlg.Items.AddRange(new object[] {
                LanguageString.modelSetCbxModel_DownAlgLinear[Common.UserConfig.languageType],
                LanguageString.modelSetCbxModel_DownAlgPyramid[Common.UserConfig.languageType],
                LanguageString.modelSetCbxModel_DownAlgNearestNeighbor[Common.UserConfig.languageType],
                LanguageString.modelSetCbxModel_DownAlgRegion[Common.UserConfig.languageType]});
            lblModel_DownAlg.Text = LanguageString.modelSetLblModel_DownAlgText[Common.UserConfig.languageType];
            lblModel_MatchLevel.Text = LanguageString.modelSetlblModel_MatchLevelText[Common.UserConfig.languageType];

            // Called last because it sizes the views from the layout panels, which exist only
            // after InitializeComponent.
            SetCameraView();
        }
        // 初始化相机图像
        //相机放进，不能在main initialize中初始化
        private void SetCameraView()
        {
            // The view is created with the panel's size at construction time, then Dock.Fill makes
            // it follow the panel from then on.
            mFCameraViewModelPara = new CyvoZo.CameraView(ModelParaCameraLayout.Width, ModelParaCameraLayout.Height)
            {
                Dock = DockStyle.Fill,
                Margin = new Padding(0, 0, 0, 0)
            };
            ModelParaCameraLayout.Controls.Add(mFCameraViewModelPara);
            // The second view goes into the match tab's panel; UpdateMatchParaImg draws on it,
            // while UpdateModelParaImg draws on the first.
            mFCameraViewModelMatch = new CyvoZo.CameraView(ModelParaCameraLayout.Width, ModelParaCameraLayout.Height)
            {
                Dock = DockStyle.Fill,
                Margin = new Padding(0, 0, 0, 0)
            };
            MatchParaCameraLayout.Controls.Add(mFCameraViewModelMatch);
        }

        /// <summary>
        /// Prepares the editor for one model and camera. aModel must be non-null with its
        /// parameters filled in, because the model rectangle is read from it immediately.
        /// </summary>
        public void ShowForm(TModelCSharp aModel, TModelSetFormState aType, int aCamIdx)
        {
            // The main window switches to the editor before any fields change.
            Common.frmChange.Invoke((int)TfrmType.eModelSetView);
            // The state value is kept for later handlers; this method does not branch on it.
            mFFormState = aType;
            mFModel = aModel;
            // Both fields are assigned the same argument here.
            mFLastmodel = aModel;
            // The model rectangle's top-left corner is cached before any control is touched, so
            // later code can compare against or restore the position the model was loaded with.
            mModelLocalx = mFModel.mFPara.modelMatchParas.modelRect.x;
            mModelLocaly = mFModel.mFPara.modelMatchParas.modelRect.y;
            mCamIdx = aCamIdx;
            // Controls are filled before the timer and detection start, so the first detection
            // runs with the loaded parameters shown in the UI.
            InitControls();
            // Checking Enabled leaves an already running timer alone when ShowForm is called again
            // for another model.
            if (!mDoDetectTimer.Enabled) mDoDetectTimer.Start();
            // An immediate detection runs first, then the model search, rather than waiting for
            // the first timer tick.
            doDetecte();
            DoFindmode();
            // Status 1 is reported to the calling process only after the editor is fully set up.
            if(Common.IsOpenedByProcess) Common.VisionSystem.replyEditModelStatu(1);
        }

        // 初始化按钮和选择框，不重新检测
        private void InitControls()
        {
            // Values are loaded first, so each handler below runs once against the model's
            // settings rather than the designer defaults.
            UpdateUI();

            // Handlers are called directly with null sender and null event args, so any change to
            // them must tolerate both being null.
            DetectStrategyChanged(null, null);
            chk_Contour_Blur_CheckedChanged(null, null);
            chk_Contour_Morh_CheckedChanged(null, null);
            chk_Contour_Thres_CheckedChanged(null, null);
            chk_Edge_Blur_CheckedChanged(null, null);
            chk_Edge_Canny_CheckedChanged(null, null);

            // The comparison uses the displayed caption in the current language, so it depends on
            // ModelPara2Ui having just set cbxMarkType to the translated name. For example, a
            // Circle model matches neither branch and the row stays hidden.
            if(cbxMarkType.Text==LanguageString.markTypeLine[Common.UserConfig.languageType])
            {
                label_Line.Visible = true;
                cbxLineDirection.Visible = true;
            }
            else if(cbxMarkType.Text == LanguageString.markTypeGenericCorner[Common.UserConfig.languageType])
            {
                // Generic corners reuse the line-direction row, which ModelPara2Ui filled with the
                // eight corner directions.
                label_Line.Visible = true;
                cbxLineDirection.Visible = true;
            }
            else
            {
                label_Line.Visible = false;
                cbxLineDirection.Visible = false;
            }

        }
        #endregion

        #region 帮助函数

        // 更新模板配置参数图像
        private void UpdateModelParaImg()
        {

            // Picks one of four images from two choices: original versus processed view, and
            // threshold-first versus Canny-first strategy. For example, with "original" and the
            // threshold-first strategy checked it shows GetOriContourImg; with neither checked it
            // shows GetEdgeImg.
            if (rBshowOri.Checked)
            {
                if (rBStrategy_Contour_Edge.Checked)
                {
                    mFCameraViewModelPara.ShowImage(Common.DetectSystem.GetOriContourImg());
                }
                else
                {
                    mFCameraViewModelPara.ShowImage(Common.DetectSystem.GetOriEdgeImg());

                }
            }
            else
            {
                if (rBStrategy_Contour_Edge.Checked)
                {
                    mFCameraViewModelPara.ShowImage(Common.DetectSystem.GetContourImg());
                }
                else
                {
                    mFCameraViewModelPara.ShowImage(Common.DetectSystem.GetEdgeImg());
                }
            }
        }

        // 更新模板匹配参数图像
        private void UpdateMatchParaImg()
        {
            // The match view always shows the unprocessed image, whatever the strategy or view
            // radios say.
            mFCameraViewModelMatch.ShowImage(Common.DetectSystem.GetOriImg());
        }

        // 更新界面数据
        private void UpdateUI()
        {
            // The mark type and its lists are loaded first, then detection strategy, fit and match
            // parameters.
            ModelPara2Ui();
            DetectStrategyPara2Ui();
            FitPara2Ui();
            ModelMatchPara2Ui();
        }

        private void ModelPara2Ui()
        {
            // The final selection comes from the SelectedIndex assignment after the list is
            // rebuilt. ModelTypeToUIIndex must therefore return each type's position in this
            // fifteen-item list; for example, Circle is index 0 and RaceTrack is index 14.
            cbxMarkType.Text = modelParaConvert.ModelTypeToStr(mFModel.mFPara.kModelType);
            cbxMarkType.Items.Clear();
            cbxMarkType.Items.AddRange(new object[] {
                LanguageString.markTypeCircle[Common.UserConfig.languageType],
            LanguageString.markTypeCross[Common.UserConfig.languageType],
            LanguageString.markTypeCorner[Common.UserConfig.languageType],
            LanguageString.markTypeUniversal[Common.UserConfig.languageType],
            LanguageString.markTypeGenericLine[Common.UserConfig.languageType],
            LanguageString.markTypeGenericCorner[Common.UserConfig.languageType],
            LanguageString.markTypeMultipleCircles[Common.UserConfig.languageType],
            LanguageString.markTypeLine[Common.UserConfig.languageType],
            LanguageString.markTypeRect[Common.UserConfig.languageType],
            LanguageString.markType12LinesCross[Common.UserConfig.languageType],
            LanguageString.markTypeTMark[Common.UserConfig.languageType],
            LanguageString.markTypeArc[Common.UserConfig.languageType],
            LanguageString.markTypeQRCode[Common.UserConfig.languageType],
            LanguageString.markTypeLaserCode[Common.UserConfig.languageType],
            LanguageString.markTypeRaceTrack[Common.UserConfig.languageType]});
            cbxMarkType.SelectedIndex = modelParaConvert.ModelTypeToUIIndex(mFModel.mFPara.kModelType);

            // For eLine the colour box lists edge polarities instead of black and white,
            // and its index comes from fitLineParameters.kLinePolarity rather than kFeatureColor,
            // so the two enums must keep the item order shown.
            if (mFModel.mFPara.kModelType == TModelTypeCSharp.eLine)
            {
                cbxMarkColor.Items.Clear();
                cbxMarkColor.Items.AddRange(new object[] {
                    LanguageString.cbxMarkColorItemsWhite2Black[Common.UserConfig.languageType],
                    LanguageString.cbxMarkColorItemsBlack2White[Common.UserConfig.languageType]
                });
                // Example: a kLinePolarity value of 1 selects the Black2White entry.
                cbxMarkColor.SelectedIndex = (int)mFModel.mFPara.fitLineParameters.kLinePolarity;
            }
            else
            {
                cbxMarkColor.Items.Clear();
                cbxMarkColor.Items.AddRange(new object[] {
                    LanguageString.cbxMarkColorItemsBlack[Common.UserConfig.languageType],
                    LanguageString.cbxMarkColorItemsWhite[Common.UserConfig.languageType]
                });
                // Example: kFeatureColor 0 selects black and 1 selects white.
                cbxMarkColor.SelectedIndex = (int)mFModel.mFPara.modelParameters.kFeatureColor;
            }

            if (mFModel.mFPara.kModelType == TModelTypeCSharp.eLine)
            {
                cbxLineDirection.Items.Clear();
                cbxLineDirection.Items.AddRange(new object[] {
                    LanguageString.cbxLineDirectionItemsUp2Down[Common.UserConfig.languageType],
                    LanguageString.cbxLineDirectionItemsDown2Up[Common.UserConfig.languageType],
                    LanguageString.cbxLineDirectionItemsLeft2Right[Common.UserConfig.languageType],
                    LanguageString.cbxLineDirectionItemsRight2Left[Common.UserConfig.languageType]
                    });
                // The index is (int)kLineType over four entries, so the enum order must be
                // up-to-down, down-to-up, left-to-right, right-to-left.
                cbxLineDirection.SelectedIndex = (int)mFModel.mFPara.fitLineParameters.kLineType;

            }
            else if (mFModel.mFPara.kModelType == TModelTypeCSharp.eGenericCorner)
            {
                cbxLineDirection.Items.Clear();
                cbxLineDirection.Items.AddRange(new object[] {
                    LanguageString.cbxCornerDirectionItemsTopLeft[Common.UserConfig.languageType],
                    LanguageString.cbxCornerDirectionItemsTop[Common.UserConfig.languageType],
                    LanguageString.cbxCornerDirectionItemsTopRight[Common.UserConfig.languageType],
                    LanguageString.cbxCornerDirectionItemsRight[Common.UserConfig.languageType],
                    LanguageString.cbxCornerDirectionItemsBottomRight[Common.UserConfig.languageType],
                    LanguageString.cbxCornerDirectionItemsBottom[Common.UserConfig.languageType],
                    LanguageString.cbxCornerDirectionItemsBottomLeft[Common.UserConfig.languageType],
                    LanguageString.cbxCornerDirectionItemsLeft[Common.UserConfig.languageType]
                });
                // Eight directions run clockwise from top-left, so corner_direction 3 selects
                // Right and 7 selects Left.
                cbxLineDirection.SelectedIndex = (int)mFModel.mFPara.fitGenericCornerParameters.cornerType.corner_direction;
            }
        }

        private void DetectStrategyPara2Ui()
        {
            // If detectMethold holds any other value, both radio buttons end up unchecked.
            rBStrategy_Contour_Edge.Checked = mFModel.mFPara.detectMethold == TDetectStrategyCSharp.eThres_first ? true : false;
            rBStrategy_EdgeContour.Checked = mFModel.mFPara.detectMethold == TDetectStrategyCSharp.eCanny_first ? true : false;
            chk_Contour_Blur.Checked = mFModel.mFPara.thresContourParameters.needBlur;
            cb_Contour_BlurType.SelectedIndex = (int)mFModel.mFPara.thresContourParameters.blurType;
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside the control's Minimum
            // and Maximum. Each stored number is therefore passed through
            // Common.CheckControlValue, together with its target control, before assignment.
            nud_Contour_BlurSize.Value = Common.CheckControlValue(mFModel.mFPara.thresContourParameters.blurSize, nud_Contour_BlurSize);
            chk_Contour_Morh.Checked = mFModel.mFPara.thresContourParameters.needMorh;
            cb_Contour_MorhAlg.SelectedIndex = (int)mFModel.mFPara.thresContourParameters.morhType;
            nud_Contour_MorhSize.Value = Common.CheckControlValue(mFModel.mFPara.thresContourParameters.morhSize, nud_Contour_MorhSize);
            chk_Contour_Thres.Checked = mFModel.mFPara.thresContourParameters.needThres;
            // thresMethold is used as the index without a cast, so 0 selects "OSTU" and 1 selects
            // manual.
            cb_Contour_ThresAlg.SelectedIndex = mFModel.mFPara.thresContourParameters.thresMethold;
            nud_Contour_ThresVal.Value = Common.CheckControlValue(mFModel.mFPara.thresContourParameters.thresvalue, nud_Contour_ThresVal);
            chk_Contour_Enhance.Checked = mFModel.mFPara.thresContourParameters.needEnhancement;
            chk_Contour_Log.Checked = mFModel.mFPara.thresContourParameters.needLog;

            // The edge group mirrors the contour group's blur, enhancement and log settings, but
            // has Canny thresholds instead of morphology and thresholding.
            chk_Edge_Blur.Checked = mFModel.mFPara.cannyEdgeParameters.needBlur;
            cb_Edge_BlurType.SelectedIndex = (int)mFModel.mFPara.cannyEdgeParameters.blurType;
            nud_Edge_BlurSize.Value = Common.CheckControlValue(mFModel.mFPara.cannyEdgeParameters.blurSize,nud_Edge_BlurSize);
            chk_Edge_Canny.Checked = mFModel.mFPara.cannyEdgeParameters.needCanny;
            nud_Edge_CannyLowThres.Value = Common.CheckControlValue(mFModel.mFPara.cannyEdgeParameters.cannyLowThres,nud_Edge_CannyLowThres);
            nud_Edge_CannyHighThres.Value = Common.CheckControlValue(mFModel.mFPara.cannyEdgeParameters.cannyHighThres,nud_Edge_CannyHighThres);
            chk_Edge_Enhance.Checked = mFModel.mFPara.cannyEdgeParameters.needEnhancement;
            chk_Edge_Log.Checked = mFModel.mFPara.cannyEdgeParameters.needLog;
        }
        #endregion

        /// <summary>
        /// Designer container for components; it stays null unless designer code assigns it.
        /// </summary>
        private IContainer components = null;
    }
}
