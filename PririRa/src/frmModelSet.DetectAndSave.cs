/*
 * Runs template detection while the user edits template parameters, and saves the result when the
 * panel is confirmed. Value-change handlers only start mDoDetectTimer. Each tick compares mFModel,
 * refreshed from the controls, with the snapshot in mFLastmodel. Only when they differ does it run
 * doDetecte on the parameter tab or DoFindmode on any other tab, and then it takes mFModel as the
 * new snapshot. doDetecte swaps in the detector's result on success and flags key inputs red on
 * failure. The OK path detects once more through closeEvent, then adds a new template or
 * overwrites the current one; OK and Cancel both return to the main view, answer a calling process
 * and stop the timer.
 */
using CyvoZo;
using static PririRa.CommonFrm;
using System;
using System.Drawing;
using System.Windows.Forms;
using static CyvoZo.bcs;

namespace PririRa
{
    public partial class frmModelSet : UserControl
    {
        #region 方法
        /// <summary>
        /// Calls UpdatePara first so that mFModel holds what is on screen, then compares it field
        /// by field with mFLastmodel and returns true at the first difference. A field that is not
        /// listed here never triggers a new detection when it is edited alone. For example, if only
        /// thresContourParameters.blurSize differs, every earlier check passes and the blurSize
        /// check returns true.
        /// </summary>
        private bool IsUiParametersChanged()
        {
            UpdatePara();
            // The model type is checked first. doDetecte uses the same comparison to decide
            // whether detection starts from state 0 instead of the form state.
            if (mFModel.mFPara.kModelType != mFLastmodel.mFPara.kModelType)
            {
                return true;
            }

            if (mFModel.mFPara.modelMatchParas.modelMatchDownSamplingLevel != mFLastmodel.mFPara.modelMatchParas.modelMatchDownSamplingLevel)
            {
                return true;
            }

            if (mFModel.mFPara.modelMatchParas.minMatchScore != mFLastmodel.mFPara.modelMatchParas.minMatchScore)
            {
                return true;
            }

            if (mFModel.mFPara.modelMatchParas.mDownSampling != mFLastmodel.mFPara.modelMatchParas.mDownSampling)
            {
                return true;
            }

            if (mFModel.mFPara.modelMatchParas.modelMatchMethold != mFLastmodel.mFPara.modelMatchParas.modelMatchMethold)
            {
                return true;
            }

            if (mFModel.mFPara.modelParameters.maskPtList != mFLastmodel.mFPara.modelParameters.maskPtList)
            {
                return true;
            }

            if (mFModel.mFPara.modelParameters.kFeatureColor != mFLastmodel.mFPara.modelParameters.kFeatureColor)
            {
                return true;
            }

            if (mFModel.mFPara.fitLineParameters.kLinePolarity != mFLastmodel.mFPara.fitLineParameters.kLinePolarity)
            {
                return true;
            }

            if (mFModel.mFPara.fitGenericCornerParameters.cornerType.corner_direction != mFLastmodel.mFPara.fitGenericCornerParameters.cornerType.corner_direction)
            {
                return true;
            }

            if (mFModel.mFPara.thresContourParameters.needEnhancement != mFLastmodel.mFPara.thresContourParameters.needEnhancement)
            {
                return true;
            }

            if (mFModel.mFPara.thresContourParameters.needLog != mFLastmodel.mFPara.thresContourParameters.needLog)
            {
                return true;
            }

            if (mFModel.mFPara.thresContourParameters.needMorh != mFLastmodel.mFPara.thresContourParameters.needMorh)
            {
                return true;
            }

            if (mFModel.mFPara.thresContourParameters.morhType != mFLastmodel.mFPara.thresContourParameters.morhType)
            {
                return true;
            }

            if (mFModel.mFPara.thresContourParameters.morhSize != mFLastmodel.mFPara.thresContourParameters.morhSize)
            {
                return true;
            }

            if (mFModel.mFPara.thresContourParameters.needBlur != mFLastmodel.mFPara.thresContourParameters.needBlur)
            {
                return true;
            }

            if (mFModel.mFPara.thresContourParameters.blurType != mFLastmodel.mFPara.thresContourParameters.blurType)
            {
                return true;
            }

            if (mFModel.mFPara.thresContourParameters.blurSize != mFLastmodel.mFPara.thresContourParameters.blurSize)
            {
                return true;
            }

            if (mFModel.mFPara.thresContourParameters.needThres != mFLastmodel.mFPara.thresContourParameters.needThres)
            {
                return true;
            }

            if (mFModel.mFPara.thresContourParameters.thresMethold != mFLastmodel.mFPara.thresContourParameters.thresMethold)
            {
                return true;
            }

            if (mFModel.mFPara.thresContourParameters.thresvalue != mFLastmodel.mFPara.thresContourParameters.thresvalue)
            {
                return true;
            }

            if (mFModel.mFPara.cannyEdgeParameters.needLog != mFLastmodel.mFPara.cannyEdgeParameters.needLog)
            {
                return true;
            }

            if (mFModel.mFPara.cannyEdgeParameters.needEnhancement != mFLastmodel.mFPara.cannyEdgeParameters.needEnhancement)
            {
                return true;
            }

            if (mFModel.mFPara.cannyEdgeParameters.needCanny != mFLastmodel.mFPara.cannyEdgeParameters.needCanny)
            {
                return true;
            }

            if (mFModel.mFPara.cannyEdgeParameters.cannyLowThres != mFLastmodel.mFPara.cannyEdgeParameters.cannyLowThres)
            {
                return true;
            }

            if (mFModel.mFPara.cannyEdgeParameters.cannyHighThres != mFLastmodel.mFPara.cannyEdgeParameters.cannyHighThres)
            {
                return true;
            }

            if (mFModel.mFPara.cannyEdgeParameters.needBlur != mFLastmodel.mFPara.cannyEdgeParameters.needBlur)
            {
                return true;
            }

            if (mFModel.mFPara.cannyEdgeParameters.blurType != mFLastmodel.mFPara.cannyEdgeParameters.blurType)
            {
                return true;
            }

            if (mFModel.mFPara.cannyEdgeParameters.blurSize != mFLastmodel.mFPara.cannyEdgeParameters.blurSize)
            {
                return true;
            }

            if (mFModel.mFPara.fitCrossParameters.minSideLengthRatio != mFLastmodel.mFPara.fitCrossParameters.minSideLengthRatio)
            {
                return true;
            }

            if (mFModel.mFPara.fitCrossParameters.crossAngle != mFLastmodel.mFPara.fitCrossParameters.crossAngle)
            {
                return true;
            }

            if (mFModel.mFPara.fitCrossParameters.tolerateMaxAngleBias != mFLastmodel.mFPara.fitCrossParameters.tolerateMaxAngleBias)
            {
                return true;
            }

            if (mFModel.mFPara.fitCrossParameters.cross_Verticalwidth != mFLastmodel.mFPara.fitCrossParameters.cross_Verticalwidth)
            {
                return true;
            }

            if (mFModel.mFPara.fitCrossParameters.cross_Levelwidth != mFLastmodel.mFPara.fitCrossParameters.cross_Levelwidth)
            {
                return true;
            }

            if (mFModel.mFPara.fitCrossParameters.toleWidthLen != mFLastmodel.mFPara.fitCrossParameters.toleWidthLen)
            {
                return true;
            }

            if (mFModel.mFPara.fitCircleParameters.toleCircleR_Len != mFLastmodel.mFPara.fitCircleParameters.toleCircleR_Len)
            {
                return true;
            }

            if (mFModel.mFPara.fitCircleParameters.circleR_Res != mFLastmodel.mFPara.fitCircleParameters.circleR_Res)
            {
                return true;
            }

            if (mFModel.mFPara.fitCircleParameters.downSamplingFarest != mFLastmodel.mFPara.fitCircleParameters.downSamplingFarest)
            {
                return true;
            }

            if (mFModel.mFPara.fitCornerParameters.cornerAngle != mFLastmodel.mFPara.fitCornerParameters.cornerAngle)
            {
                return true;
            }

            if (mFModel.mFPara.fitCornerParameters.maxCornerAngleBias != mFLastmodel.mFPara.fitCornerParameters.maxCornerAngleBias)
            {
                return true;
            }

            if (mFModel.mFPara.fitCornerParameters.modelCornerRotationAngle != mFLastmodel.mFPara.fitCornerParameters.modelCornerRotationAngle)
            {
                return true;
            }

            if (mFModel.mFPara.fitCornerParameters.cornerType.corner_direction != mFLastmodel.mFPara.fitCornerParameters.cornerType.corner_direction)
            {
                return true;
            }

            if (mFModel.mFPara.fitUniversalParameters.constrainType != mFLastmodel.mFPara.fitUniversalParameters.constrainType)
            {
                return true;
            }

            if (mFModel.mFPara.fitUniversalParameters.contoursNum != mFLastmodel.mFPara.fitUniversalParameters.contoursNum)
            {
                return true;
            }

            // The four line atoms are checked in groups: first every isEffective flag, then every
            // lineAg, then every tolerateAg.
            if (mFModel.mFPara.genericLineFindParameters.lineAtom0.isEffective != mFLastmodel.mFPara.genericLineFindParameters.lineAtom0.isEffective)
            {
                return true;
            }

            if (mFModel.mFPara.genericLineFindParameters.lineAtom1.isEffective != mFLastmodel.mFPara.genericLineFindParameters.lineAtom1.isEffective)
            {
                return true;
            }

            if (mFModel.mFPara.genericLineFindParameters.lineAtom2.isEffective != mFLastmodel.mFPara.genericLineFindParameters.lineAtom2.isEffective)
            {
                return true;
            }

            if (mFModel.mFPara.genericLineFindParameters.lineAtom3.isEffective != mFLastmodel.mFPara.genericLineFindParameters.lineAtom3.isEffective)
            {
                return true;
            }

            if (mFModel.mFPara.genericLineFindParameters.lineAtom0.lineAg != mFLastmodel.mFPara.genericLineFindParameters.lineAtom0.lineAg)
            {
                return true;
            }

            if (mFModel.mFPara.genericLineFindParameters.lineAtom1.lineAg != mFLastmodel.mFPara.genericLineFindParameters.lineAtom1.lineAg)
            {
                return true;
            }

            if (mFModel.mFPara.genericLineFindParameters.lineAtom2.lineAg != mFLastmodel.mFPara.genericLineFindParameters.lineAtom2.lineAg)
            {
                return true;
            }

            if (mFModel.mFPara.genericLineFindParameters.lineAtom3.lineAg != mFLastmodel.mFPara.genericLineFindParameters.lineAtom3.lineAg)
            {
                return true;
            }

            if (mFModel.mFPara.genericLineFindParameters.lineAtom0.tolerateAg != mFLastmodel.mFPara.genericLineFindParameters.lineAtom0.tolerateAg)
            {
                return true;
            }

            if (mFModel.mFPara.genericLineFindParameters.lineAtom1.tolerateAg != mFLastmodel.mFPara.genericLineFindParameters.lineAtom1.tolerateAg)
            {
                return true;
            }

            if (mFModel.mFPara.genericLineFindParameters.lineAtom2.tolerateAg != mFLastmodel.mFPara.genericLineFindParameters.lineAtom2.tolerateAg)
            {
                return true;
            }

            if (mFModel.mFPara.genericLineFindParameters.lineAtom3.tolerateAg != mFLastmodel.mFPara.genericLineFindParameters.lineAtom3.tolerateAg)
            {
                return true;
            }

            if (mFModel.mFPara.fitArcParameters.toleCircleR_Len != mFLastmodel.mFPara.fitArcParameters.toleCircleR_Len)
            {
                return true;
            }

            if (mFModel.mFPara.fitArcParameters.circleRealR_Res != mFLastmodel.mFPara.fitArcParameters.circleRealR_Res)
            {
                return true;
            }

            if (mFModel.mFPara.fitArcParameters.circleR_Res != mFLastmodel.mFPara.fitArcParameters.circleR_Res)
            {
                return true;
            }

            if (mFModel.mFPara.fitArcParameters.arcDirection != mFLastmodel.mFPara.fitArcParameters.arcDirection)
            {
                return true;
            }

            if (mFModel.mFPara.fitArcParameters.needGetModelROI != mFLastmodel.mFPara.fitArcParameters.needGetModelROI)
            {
                return true;
            }

            if (mFModel.mFPara.fitArcParameters.outsideArcFirst != mFLastmodel.mFPara.fitArcParameters.outsideArcFirst)
            {
                return true;
            }

            if (mFModel.mFPara.fitLineParameters.kLinePolarity != mFLastmodel.mFPara.fitLineParameters.kLinePolarity)
            {
                return true;
            }

            if (mFModel.mFPara.fitLineParameters.kLineType != mFLastmodel.mFPara.fitLineParameters.kLineType)
            {
                return true;
            }

            if (mFModel.mFPara.detectMethold != mFLastmodel.mFPara.detectMethold)
            {
                return true;
            }

            if (mFModel.mFPara.fitLineParameters.fitOneLineParameters.lineFit_Methold != mFLastmodel.mFPara.fitLineParameters.fitOneLineParameters.lineFit_Methold)
            {
                return true;
            }

            if (mFModel.mFPara.fitLineParameters.fitOneLineParameters.lineFit_CutOffVal != mFLastmodel.mFPara.fitLineParameters.fitOneLineParameters.lineFit_CutOffVal)
            {
                return true;
            }

            if (mFModel.mFPara.fitCircleParameters.circleFit_CutOffVal != mFLastmodel.mFPara.fitCircleParameters.circleFit_CutOffVal)
            {
                return true;
            }

            if (mFModel.mFPara.fitCircleParameters.circleFit_Methold != mFLastmodel.mFPara.fitCircleParameters.circleFit_Methold)
            {
                return true;
            }

            if (mFModel.mFPara.fitRaceTrackParameters.lengthWidthRatio != mFLastmodel.mFPara.fitRaceTrackParameters.lengthWidthRatio)
            {
                return true;
            }
            // Reached only when every compared field matches, so that timer tick runs no
            // detection.
            return false;
        }



        /// <summary>
        /// True paints nine numeric inputs red: circle radius, both cross widths, cross angle,
        /// corner angle and the four generic line angles. doDetecte does this when detection finds
        /// no result. False restores black after a successful detection.
        /// </summary>
        private void SetParametersRed(bool aSetFlag)
        {
            if (aSetFlag)
            {
                nud_Circle_R.ForeColor = Color.Red;
                nud_Cross_HWidth.ForeColor = Color.Red;
                nud_Cross_VWidth.ForeColor = Color.Red;
                nud_Cross_Angle.ForeColor = Color.Red;
                nud_Corner_Angle.ForeColor = Color.Red;
                nud_GLine1_Angle.ForeColor = Color.Red;
                nud_GLine2_Angle.ForeColor = Color.Red;
                nud_GLine3_Angle.ForeColor = Color.Red;
                nud_GLine4_Angle.ForeColor = Color.Red;
            }
            else
            {
                nud_Circle_R.ForeColor = Color.Black;
                nud_Cross_HWidth.ForeColor = Color.Black;
                nud_Cross_VWidth.ForeColor = Color.Black;
                nud_Cross_Angle.ForeColor = Color.Black;
                nud_Corner_Angle.ForeColor = Color.Black;
                nud_GLine1_Angle.ForeColor = Color.Black;
                nud_GLine2_Angle.ForeColor = Color.Black;
                nud_GLine3_Angle.ForeColor = Color.Black;
                nud_GLine4_Angle.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// True writes the detected values in green with two decimals; a radius of 12.3456, for
        /// example, shows as 12.35. Only the circle type and the two cross types have result
        /// labels, so other types leave every label untouched. False clears the result text and
        /// hides the notice label.
        /// </summary>
        private void SetLabelContent(bool aFlag)
        {
            if (aFlag)
            {
                if (mFModel.mFPara.kModelType == TModelTypeCSharp.eCircle)
                {
                    lbl_Circle_Notice.ForeColor = Color.Green;
                    lbl_Circle_Res_R.ForeColor = Color.Green;
                    lbl_Circle_Res_R.Text = string.Format("{0:0.00}", mFModel.mFPara.fitCircleParameters.detectd_Circle_R);
                }
                if (mFModel.mFPara.kModelType == TModelTypeCSharp.eCross ||
                    mFModel.mFPara.kModelType == TModelTypeCSharp.e12LinesCross)
                {
                    lbl_Cross_Notice.ForeColor = Color.Green;
                    lbl_Cross_HorWidthRes.ForeColor = Color.Green;
                    lbl_Cross_VerWidthRes.ForeColor = Color.Green;
                    lbl_Cross_AngleRes.ForeColor = Color.Green;

                    lbl_Cross_HorWidthRes.Text = string.Format("{0:0.00}", mFModel.mFPara.fitCrossParameters.detected_Cross_Levelwidth);
                    lbl_Cross_VerWidthRes.Text = string.Format("{0:0.00}", mFModel.mFPara.fitCrossParameters.detected_Cross_Verticalwidth);
                    lbl_Cross_AngleRes.Text = string.Format("{0:0.00}", mFModel.mFPara.fitCrossParameters.res_CrossAg);
                }
            }
            else
            {
                if (mFModel.mFPara.kModelType == TModelTypeCSharp.eCircle)
                {
                    lbl_Circle_Res_R.Text = "";
                    lbl_Circle_Notice.Visible = false;
                }
                if (mFModel.mFPara.kModelType == TModelTypeCSharp.eCross ||
                    mFModel.mFPara.kModelType == TModelTypeCSharp.e12LinesCross)
                {
                    lbl_Cross_Notice.Visible = false;
                    lbl_Cross_HorWidthRes.Text = "";
                    lbl_Cross_VerWidthRes.Text = "";
                    lbl_Cross_AngleRes.Text = "";
                }
            }
        }



        /// <summary>
        /// The timer tick calls this on every interval, so detection runs only when parameters have
        /// moved since the last run. The selected tab picks the kind of run: the parameter tab
        /// redoes model detection, and any other tab runs the match search.
        /// </summary>
        private void AlgParametersChange()
        {
            if (IsUiParametersChanged())
            {
                outputDebugString("change\n");
                if (tabMain.SelectedTab == tabModelPara)
                {
                    doDetecte();
                }
                else
                {
                    DoFindmode();
                }
                // Taken after detection, so when doDetecte has swapped in the detector's model,
                // the next comparison starts from that model rather than from the values that
                // triggered the run.
                mFLastmodel = mFModel;
            }
        }

        /// <summary>
        /// Returns whether the detector found a result, and keeps the model, the controls, the
        /// input colors and the result labels in step with that outcome.
        /// </summary>
        private bool doDetecte()
        {
            TModelCSharp aResModel;
            // When the model type differs from the last snapshot, state 0 is passed instead of the
            // form state, so a type switch is detected from that state. Otherwise the current
            // mFFormState is passed as an int.
            if (mFModel.mFPara.kModelType != mFLastmodel.mFPara.kModelType)
            {
                aResModel = Common.DetectSystem.doDetectModel(Common.UserConfig.currentCamID, 0, mFModel);
            }
            else
            {
                aResModel = Common.DetectSystem.doDetectModel(Common.UserConfig.currentCamID, (int)mFFormState, mFModel);
            }

            // The form's model rectangle overrides whatever rectangle came back from the detector.
            aResModel.mFPara.modelMatchParas.modelRect = mFModel.mFPara.modelMatchParas.modelRect;

            // The create state moves to the edit-created state only after the call above, so only
            // the first detection receives the create state. closeEvent treats both states as a
            // new template.
            if (mFFormState == TModelSetFormState.csCreateModel)
            {
                mFFormState = TModelSetFormState.csEditCreatedModel;
            }

            if (aResModel.mIsHaveRes)
            {
                // The result keeps the down-sampling level of the last snapshot instead of its
                // own.
                aResModel.mFPara.modelMatchParas.modelMatchDownSamplingLevel = mFLastmodel.mFPara.modelMatchParas.modelMatchDownSamplingLevel;
                mFModel = aResModel;

                // UpdateUI runs before UpdatePara, and UpdatePara is the same call that starts
                // IsUiParametersChanged, so mFModel is refreshed from the controls right after the
                // result is applied.
                UpdateUI();

                UpdatePara();

                SetParametersRed(false);

                SetLabelContent(aResModel.mIsHaveRes);
            }
            else
            {
                // On failure mFModel keeps the user's values; only the colors and labels change.
                SetParametersRed(true);

                SetLabelContent(aResModel.mIsHaveRes);
            }



            // The parameter image is refreshed for both outcomes.
            UpdateModelParaImg();

            return aResModel.mIsHaveRes;
        }

        /// <summary>
        /// Copies the debug checkbox into the model before the run so that the detector sees it.
        /// Unlike doDetecte, this uses the overload without a form state, and the result only
        /// decides whether lbl_DetectTime is shown in green or hidden; mFModel is not replaced. The
        /// match image and pBShowModel are refreshed on both outcomes, the latter from
        /// GetModelDownImg.
        /// </summary>
        private void DoFindmode()
        {
            mFModel.mFPara.usingDebugMode = chkDebug.Checked;
            bool isSuccess = Common.DetectSystem.doDetectModel(Common.UserConfig.currentCamID, mFModel).mIsHaveRes;
            if (isSuccess)
            {
                lbl_DetectTime.ForeColor = Color.Green;
                lbl_DetectTime.Visible = true;
            }
            else
            {
                lbl_DetectTime.Visible = false;
            }

            UpdateMatchParaImg();
            pBShowModel.Image = Common.DetectSystem.GetModelDownImg();
        }
        #endregion

        #region 事件


        /// <summary>
        /// The tick does not stop the timer, so change checks repeat every interval until a button
        /// or a combo box click stops it.
        /// </summary>
        private void mDoDetectTimer_Tick(object sender, EventArgs e)
        {
            AlgParametersChange();
        }

        /// <summary>
        /// Leaves without saving: switches to the main view, and when the form was opened by a
        /// process, reports the edit as not done with status 0. The timer is stopped last so that
        /// no detection runs after leaving.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {


            Common.frmChange.Invoke((int)TfrmType.eMainView);
            if (Common.IsOpenedByProcess)
            {
                Common.VisionSystem.replyEditModelDone(false);
                Common.VisionSystem.replyEditModelStatu(0);
            }
            if (mDoDetectTimer.Enabled)
                mDoDetectTimer.Stop();
        }

        /// <summary>
        /// Second cancel button; it forwards null sender and args, which the shared handler never
        /// reads.
        /// </summary>
        private void btnCancel2_Click(object sender, EventArgs e)
        {
            btnCancel_Click(null, null);
        }

        /// <summary>
        /// Second OK button; it forwards to btnOk_Click with null arguments, which that handler
        /// never reads.
        /// </summary>
        private void btnOK2_Click(object sender, EventArgs e)
        {
            btnOk_Click(null, null);
        }

        /// <summary>
        /// Switches view and reports status 0 only when closeEvent returns true, so a failed save
        /// keeps the panel open. The timer is stopped in both cases, and the next parameter edit
        /// starts it again.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (closeEvent())
            {
                Common.frmChange.Invoke((int)TfrmType.eMainView);

                if (Common.IsOpenedByProcess)
                {
                    Common.VisionSystem.replyEditModelStatu(0);
                }
            }
            if (mDoDetectTimer.Enabled)
                mDoDetectTimer.Stop();
        }

        /// <summary>
        /// Returns false when detection fails or a new template cannot be added, after a warning,
        /// so the panel stays open. Otherwise it saves the template, either as a new one
        /// or over the existing one.
        /// </summary>
        private bool closeEvent()
        {
            // Detection runs once more on the current parameters, so the saved template matches a
            // fresh result. On failure a warning appears, and false is returned once it is closed
            // with OK.
            if (!doDetecte())
            {
                if (MessageBox.Show(Common.GPririRaStr.strSaveModelFailNoticeCLR, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    return false;
                }
            }
            else
            {
                // A line template's name joins the type text, a fixed edge-direction phrase picked
                // by feature color (black gives the white-to-black phrase) and time text. Other
                // types join type text, color text and time text.
                if (mFModel.mFPara.kModelType == TModelTypeCSharp.eLine)
                {
                    if (mFModel.mFPara.modelParameters.kFeatureColor == TFeatureColorCSharp.eBlack)
                    {
                        mFModel.mName = string.Format("{0}白到黑{1}", modelParaConvert.ModelTypeToStr(mFModel.mFPara.kModelType), bcs.getCurrentTime(1));
                    }
                    else
                    {
                        mFModel.mName = string.Format("{0}黑到白{1}", modelParaConvert.ModelTypeToStr(mFModel.mFPara.kModelType), bcs.getCurrentTime(1));
                    }
                }
                else
                {
                    mFModel.mName = string.Format("{0}{1}{2}",
                            modelParaConvert.ModelTypeToStr(mFModel.mFPara.kModelType),
                            modelParaConvert.ModelMarkColorToStr(mFModel.mFPara.modelParameters.kFeatureColor),
                            bcs.getCurrentTime(1));
                }

                // getCurrentTime gets argument 2 here but 1 inside the name.
                mFModel.mCreateTime = bcs.getCurrentTime(2);

                // Both create states add a new database entry. Any other state overwrites the
                // stored template that has mFModel.mID.
                if (mFFormState == TModelSetFormState.csCreateModel || mFFormState == TModelSetFormState.csEditCreatedModel)
                {
                    TLightParaCSharp mLightPara = new TLightParaCSharp();
                    // Exposure, gain and gamma of the camera at mCamIdx are stored with the new
                    // template as one text value.
                    mLightPara.exploreTime = Common.UserConfig.cameraConfig[mCamIdx].cameraPara.exploreTime;
                    mLightPara.gain = Common.UserConfig.cameraConfig[mCamIdx].cameraPara.gain;
                    mLightPara.gamma = Common.UserConfig.cameraConfig[mCamIdx].cameraPara.gamma;

                    mFModel.mLightParas = modelParaConvert.LightParaToStr(mLightPara);

                    // mModelLocalx and mModelLocaly set the rectangle origin here, after
                    // detection, replacing the origin that doDetecte copied from the form.
                    mFModel.mFPara.modelMatchParas.modelRect.x = mModelLocalx;
                    mFModel.mFPara.modelMatchParas.modelRect.y = mModelLocaly;

                    // mFModel is passed by ref, so the call may replace it. Its mID is read
                    // afterwards for the reply to the calling process.
                    if (Common.ModelSystem.AddModelToDataBase(ref mFModel))
                    {
                        FfrmMarkDetect.UpdateModelListView();

                        Common.mFCurrentModel = mFModel;

                        // The list is refreshed before the last entry is selected, so the
                        // selection can reach the template that was just added.
                        FfrmMarkDetect.SelectLastModel();

                        if (Common.IsOpenedByProcess)
                        {
                            Common.VisionSystem.replyGetModelDone(mFModel.mID);
                        }

                        appShowMessage(LanguageString.markDetectAppShowMessageAddTemplate[Common.UserConfig.languageType] + mFModel.mName, 2);
                    }
                    else
                    {
                        // A failed add warns and returns false before the final list refresh, so
                        // the panel stays open.
                        MessageBox.Show(Common.GPririRaStr.strSaveModelFailNoticeCLR, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                else
                {
                    // Overwrites by ID, then makes the edited model current and, for a calling
                    // process, reports the edit as done.
                    Common.ModelSystem.setModelPara(mFModel, mFModel.mID);
                    Common.mFCurrentModel = mFModel;
                    if (Common.IsOpenedByProcess)
                    {
                        Common.VisionSystem.replyEditModelDone(true);
                    }
                    appShowMessage(LanguageString.markDetectBtnModelsModifyText[Common.UserConfig.languageType] + mFModel.mName, 2);
                }
            }

            // Reached after either kind of save, and also if the failure warning returns anything
            // other than OK.
            FfrmMarkDetect.UpdateModelListView();

            return true;
        }

        #region Contour
        /// <summary>
        /// Enables or disables the contour blur type and size controls together. Only Enabled
        /// changes, so their values are kept.
        /// </summary>
        private void chk_Contour_Blur_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_Contour_Blur.Checked)
            {
                lbl_Contour_BlurType.Enabled = true;
                cb_Contour_BlurType.Enabled = true;
                lbl_Contour_BlurSize.Enabled = true;
                nud_Contour_BlurSize.Enabled = true;
            }
            else
            {
                lbl_Contour_BlurType.Enabled = false;
                cb_Contour_BlurType.Enabled = false;
                lbl_Contour_BlurSize.Enabled = false;
                nud_Contour_BlurSize.Enabled = false;
            }
        }

        /// <summary>
        /// Enables or disables the morphology method and size controls together, keeping their
        /// values.
        /// </summary>
        private void chk_Contour_Morh_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_Contour_Morh.Checked)
            {
                lbl_Contour_MorhAlg.Enabled = true;
                cb_Contour_MorhAlg.Enabled = true;
                lbl_Contour_MorhSize.Enabled = true;
                nud_Contour_MorhSize.Enabled = true;
            }
            else
            {
                lbl_Contour_MorhAlg.Enabled = false;
                cb_Contour_MorhAlg.Enabled = false;
                lbl_Contour_MorhSize.Enabled = false;
                nud_Contour_MorhSize.Enabled = false;
            }

        }

        /// <summary>
        /// Enables or disables the threshold method and value controls together, keeping their
        /// values.
        /// </summary>
        private void chk_Contour_Thres_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_Contour_Thres.Checked)
            {
                lbl_Contour_ThresAlg.Enabled = true;
                cb_Contour_ThresAlg.Enabled = true;
                lbl_Contour_ThresVal.Enabled = true;
                nud_Contour_ThresVal.Enabled = true;
            }
            else
            {
                lbl_Contour_ThresAlg.Enabled = false;
                cb_Contour_ThresAlg.Enabled = false;
                lbl_Contour_ThresVal.Enabled = false;
                nud_Contour_ThresVal.Enabled = false;
            }

        }
        /// <summary>
        /// Index 0 hides the threshold value, shrinks gb_Contour_Thres by 23 pixels and moves
        /// gb_Contour_Other up 23 so no gap is left. Any other index shows the value and grows and
        /// moves both back by 23. The changes are relative: a group 100 high becomes 77, then 100
        /// again.
        /// </summary>
        private void cb_Contour_ThresAlg_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_Contour_ThresAlg.SelectedIndex == 0)
            {
                lbl_Contour_ThresVal.Visible = false;
                nud_Contour_ThresVal.Visible = false;
                gb_Contour_Thres.Height -= 23;
                gb_Contour_Other.Location = new Point(gb_Contour_Other.Location.X, gb_Contour_Other.Location.Y - 23);
            }
            else
            {
                lbl_Contour_ThresVal.Visible = true;
                nud_Contour_ThresVal.Visible = true;
                gb_Contour_Thres.Height += 23;
                gb_Contour_Other.Location = new Point(gb_Contour_Other.Location.X, gb_Contour_Other.Location.Y + 23);
            }
            // Starting the timer only when it is stopped leaves a pending tick where it is; the
            // change check runs on that tick.
            if (!mDoDetectTimer.Enabled)
                mDoDetectTimer.Start();

        }

        #endregion

        #region Edge
        /// <summary>
        /// Enables or disables the edge blur type and size controls together, keeping their values.
        /// </summary>
        private void chk_Edge_Blur_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_Edge_Blur.Checked)
            {
                lbl_Edge_BlurType.Enabled = true;
                cb_Edge_BlurType.Enabled = true;
                lbl_Edge_BlurSize.Enabled = true;
                nud_Edge_BlurSize.Enabled = true;
            }
            else
            {
                lbl_Edge_BlurType.Enabled = false;
                cb_Edge_BlurType.Enabled = false;
                lbl_Edge_BlurSize.Enabled = false;
                nud_Edge_BlurSize.Enabled = false;
            }
        }

        /// <summary>
        /// Enables or disables both Canny threshold controls together, keeping their values.
        /// </summary>
        private void chk_Edge_Canny_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_Edge_Canny.Checked)
            {
                lbl_Edge_CannyLowThres.Enabled = true;
                nud_Edge_CannyLowThres.Enabled = true;
                lbl_Edge_CannyHighThres.Enabled = true;
                nud_Edge_CannyHighThres.Enabled = true;
            }
            else
            {
                lbl_Edge_CannyLowThres.Enabled = false;
                nud_Edge_CannyLowThres.Enabled = false;
                lbl_Edge_CannyHighThres.Enabled = false;
                nud_Edge_CannyHighThres.Enabled = false;
            }
        }
        #endregion



        /// <summary>
        /// Redraws only the parameter image: no detection runs and the timer is not started.
        /// </summary>
        private void ShowImgChanged(object sender, EventArgs e)
        {
            UpdateModelParaImg();
        }

        /// <summary>
        /// Shared change handler: it only starts the timer, and detection waits for the next tick's
        /// comparison.
        /// </summary>
        private void cbx_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!mDoDetectTimer.Enabled)
                mDoDetectTimer.Start();
        }

        /// <summary>
        /// Numeric inputs follow the same pattern: each change only makes sure the timer is
        /// running.
        /// </summary>
        private void nud_ValueChanged(object sender, System.EventArgs e)
        {
            if (!mDoDetectTimer.Enabled)
                mDoDetectTimer.Start();

        }

        /// <summary>
        /// The direction text "None" hides chkOutsideArcFirst and any other direction shows it,
        /// then the timer is started so that the change is detected.
        /// </summary>
        private void cbxArcDirection_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cbxArcDirection.Text=="None")
            {
                chkOutsideArcFirst.Visible = false;
            }
            else
            {
                chkOutsideArcFirst.Visible = true;
            }
            if (!mDoDetectTimer.Enabled)
                mDoDetectTimer.Start();
        }
        private void cbx_Corner_Direction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!mDoDetectTimer.Enabled)
                mDoDetectTimer.Start();
        }
        /// <summary>
        /// Stops the timer when the corner direction list is clicked, so no detection runs while a
        /// choice is being made. The selection handler above starts it again.
        /// </summary>
        private void cbx_Corner_Direction_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (mDoDetectTimer.Enabled)
                mDoDetectTimer.Stop();
        }
        /// <summary>
        /// Same pause for the other combo boxes. cbx_SelectedIndexChanged restarts the timer once a
        /// value is picked.
        /// </summary>
        private void cbx_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (mDoDetectTimer.Enabled)
                mDoDetectTimer.Stop();
        }
        #endregion
    }
}
