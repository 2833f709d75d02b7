/*
 * Moves settings in both directions between the model's parameter object `mFModel.mFPara` and the
 * form's controls, and reshapes the form when the detection strategy or mark type changes.
 * `FitPara2Ui` and `ModelMatchPara2Ui` load stored values into controls, passing each number
 * through `Common.CheckControlValue` with its target control first. `UpdatePara` runs the four
 * `Ui2*` methods to write the controls back into the same object. Some values are converted on the
 * way: the cross angle is stored in radians but shown in degrees, and the line fit method is
 * offset by one between enum and combo index. `ModelTypeChanged` swaps the single fit page,
 * refills the color list, rebuilds the model name and starts the detect timer if it is stopped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using PeldaVio;
using CyvoZo;

namespace PririRa
{
	public partial class frmModelSet : UserControl
	{
		/// <summary>
		/// Loads the fit settings of every mark type into their controls, not only those of the
		/// current type. It is the mirror of `Ui2FitPara`, so a field added to one needs the
		/// matching line in the other. Each numeric value is passed together with its own control
		/// to `Common.CheckControlValue` before it is assigned.
		/// </summary>
		private void FitPara2Ui()
		{
			nud_Circle_R.Value = Common.CheckControlValue(mFModel.mFPara.fitCircleParameters.circleR_Res, nud_Circle_R);
			nud_Circle_maxRBias.Value = Common.CheckControlValue(mFModel.mFPara.fitCircleParameters.toleCircleR_Len, nud_Circle_maxRBias);
			chk_Circle_Ring.Checked = mFModel.mFPara.fitCircleParameters.downSamplingFarest;

			nud_Cross_HWidth.Value = Common.CheckControlValue(mFModel.mFPara.fitCrossParameters.cross_Levelwidth, nud_Cross_HWidth);
			nud_Cross_VWidth.Value = Common.CheckControlValue(mFModel.mFPara.fitCrossParameters.cross_Verticalwidth, nud_Cross_VWidth);
			nud_Cross_MaxWidthBias.Value = Common.CheckControlValue(mFModel.mFPara.fitCrossParameters.toleWidthLen, nud_Cross_MaxWidthBias);
			// `crossAngle` is held in radians but the control shows degrees, so it is multiplied
			// by 180/π; for example, π/2 becomes 90. `Ui2FitPara` reverses this conversion when
			// writing back.
			nud_Cross_Angle.Value = Common.CheckControlValue(mFModel.mFPara.fitCrossParameters.crossAngle / Math.PI * 180, nud_Cross_Angle);
			nud_Cross_MaxAngleBias.Value = Common.CheckControlValue(mFModel.mFPara.fitCrossParameters.tolerateMaxAngleBias, nud_Cross_MaxAngleBias);
			nud_Cross_WidthRatio.Value = Common.CheckControlValue(mFModel.mFPara.fitCrossParameters.minSideLengthRatio, nud_Cross_WidthRatio);

			nud_Corner_Angle.Value = Common.CheckControlValue(mFModel.mFPara.fitCornerParameters.cornerAngle, nud_Corner_Angle);
			nud_Corner_MaxAngleBias.Value = Common.CheckControlValue(mFModel.mFPara.fitCornerParameters.maxCornerAngleBias, nud_Corner_MaxAngleBias);
			nud_Corner_ModelRotationAngle.Value = Common.CheckControlValue(mFModel.mFPara.fitCornerParameters.modelCornerRotationAngle, nud_Corner_ModelRotationAngle);
			// The corner direction enum is used directly as the combo index, so the combo items
			// must be listed in the same order as the enum values.
			cbx_Corner_Direction.SelectedIndex = (int)mFModel.mFPara.fitCornerParameters.cornerType.corner_direction;

			chk_GLine1.Checked = mFModel.mFPara.genericLineFindParameters.lineAtom0.isEffective;
			chk_GLine2.Checked = mFModel.mFPara.genericLineFindParameters.lineAtom1.isEffective;
			chk_GLine3.Checked = mFModel.mFPara.genericLineFindParameters.lineAtom2.isEffective;
			chk_GLine4.Checked = mFModel.mFPara.genericLineFindParameters.lineAtom3.isEffective;

			nud_GLine1_Angle.Value = Common.CheckControlValue(mFModel.mFPara.genericLineFindParameters.lineAtom0.lineAg, nud_GLine1_Angle);
			nud_GLine2_Angle.Value = Common.CheckControlValue(mFModel.mFPara.genericLineFindParameters.lineAtom1.lineAg, nud_GLine2_Angle);
			nud_GLine3_Angle.Value = Common.CheckControlValue(mFModel.mFPara.genericLineFindParameters.lineAtom2.lineAg, nud_GLine3_Angle);
			nud_GLine4_Angle.Value = Common.CheckControlValue(mFModel.mFPara.genericLineFindParameters.lineAtom3.lineAg, nud_GLine4_Angle);
			nud_GLine1_MaxAngleBias.Value = Common.CheckControlValue(mFModel.mFPara.genericLineFindParameters.lineAtom0.tolerateAg, nud_GLine1_MaxAngleBias);
			nud_GLine2_MaxAngleBias.Value = Common.CheckControlValue(mFModel.mFPara.genericLineFindParameters.lineAtom1.tolerateAg, nud_GLine2_MaxAngleBias);
			nud_GLine3_MaxAngleBias.Value = Common.CheckControlValue(mFModel.mFPara.genericLineFindParameters.lineAtom2.tolerateAg, nud_GLine3_MaxAngleBias);
			nud_GLine4_MaxAngleBias.Value = Common.CheckControlValue(mFModel.mFPara.genericLineFindParameters.lineAtom3.tolerateAg, nud_GLine4_MaxAngleBias);

			// The constraint type enum value is the combo index, so the item order must follow the
			// enum order.
			cb_General_ConstrainType.SelectedIndex = (int)mFModel.mFPara.fitUniversalParameters.constrainType;
			nud_General_ContourNum.Value = Common.CheckControlValue(mFModel.mFPara.fitUniversalParameters.contoursNum, nud_General_ContourNum);

			nudQRToleCircumference.Value = Common.CheckControlValue(mFModel.mFPara.fitQRCodeParameters.toleCircumference, nudQRToleCircumference);
			nudLaserToleCircumference.Value = Common.CheckControlValue(mFModel.mFPara.fitLaserCodeParameters.toleCircumference, nudLaserToleCircumference);

			nudRaceTrackLengthWidthRatio.Value = Common.CheckControlValue(mFModel.mFPara.fitRaceTrackParameters.lengthWidthRatio, nudRaceTrackLengthWidthRatio);
			nud_RaceTrack_AngleStep.Value = Common.CheckControlValue(mFModel.mFPara.fitRaceTrackParameters.angle_step, nud_RaceTrack_AngleStep);
			cbx_OpenFitLines.Checked = mFModel.mFPara.fitRaceTrackParameters.IsOpenFitLines;
			nud_angle_FindLines.Value = Common.CheckControlValue(mFModel.mFPara.fitRaceTrackParameters.angle_FindLines, nud_angle_FindLines);

			chk_Line_NeedModelMatch.Checked = mFModel.mFPara.fitLineParameters.needGetModelROI;

			nud_Arc_RealArcR.Value = Common.CheckControlValue(mFModel.mFPara.fitArcParameters.circleRealR_Res, nud_Arc_RealArcR);
			nud_Arc_DecteArcR.Value = Common.CheckControlValue(mFModel.mFPara.fitArcParameters.circleR_Res, nud_Arc_DecteArcR);
			nud_Arc_DetectArcBias.Value = Common.CheckControlValue(mFModel.mFPara.fitArcParameters.toleCircleR_Len, nud_Arc_DetectArcBias);
            chk_Arc_NeedModelMatch.Checked = mFModel.mFPara.fitArcParameters.needGetModelROI;
			// The arc direction enum maps straight to the combo index, which `Ui2FitPara` casts
			// back the same way.
			cbxArcDirection.SelectedIndex = (int)mFModel.mFPara.fitArcParameters.arcDirection;
			chkOutsideArcFirst.Checked = mFModel.mFPara.fitArcParameters.outsideArcFirst;

			// The combo index is the enum value plus one, so an enum value of −1 selects the first
			// item and 0 selects the second. `Ui2FitPara` subtracts the same one when reading the
			// combo back.
			cbxFitMethold.SelectedIndex = (int)(mFModel.mFPara.fitLineParameters.fitOneLineParameters.lineFit_Methold + 1);
			nudCutOffVal.Value = Common.CheckControlValue(mFModel.mFPara.fitLineParameters.fitOneLineParameters.lineFit_CutOffVal, nudCutOffVal);

		}

		/// <summary>
		/// Loads the model matching settings into their controls. The match method is stored as a
		/// plain int and used as the combo index unchanged, while the down-sampling mode is an enum
		/// cast to its index.
		/// </summary>
		private void ModelMatchPara2Ui()
		{
			nudModel_MatchLevel.Value = Common.CheckControlValue(mFModel.mFPara.modelMatchParas.modelMatchDownSamplingLevel, nudModel_MatchLevel);
			cbxModel_DownAlg.SelectedIndex = (int)mFModel.mFPara.modelMatchParas.mDownSampling;
			cbxModel_MatchAlg.SelectedIndex = mFModel.mFPara.modelMatchParas.modelMatchMethold;
			nudModel_MatchScore.Value = Common.CheckControlValue(mFModel.mFPara.modelMatchParas.minMatchScore, nudModel_MatchScore);
		}


		/// <summary>
		/// Writes every settings control back into `mFModel.mFPara`, grouped as model, detection
		/// strategy, fit and model matching values. It returns nothing; the caller reads the
		/// updated object afterwards.
		/// </summary>
		private void UpdatePara()
		{
			Ui2ModelPara();
			Ui2DetectStrategyPara();
			Ui2FitPara();
			Ui2ModelMatchPara();
		}
		private void Ui2ModelPara()
		{
			// The model type is parsed from the combo's displayed text rather than its index, so
			// the text must be one the converter recognizes.
			mFModel.mFPara.kModelType = modelParaConvert.StrToModelType(cbxMarkType.Text);
            // For a line mark, the same color text is converted twice, once as line polarity and
            // once as feature color. `ModelTypeChanged` fills the color box with edge-direction
            // labels for lines, so both converters receive those labels. Every other type sets
            // only the feature color.
            if (mFModel.mFPara.kModelType == TModelTypeCSharp.eLine)
            {
				mFModel.mFPara.fitLineParameters.kLinePolarity = modelParaConvert.StrToModelLineMarkColor(cbxMarkColor.Text);
				mFModel.mFPara.modelParameters.kFeatureColor = modelParaConvert.StrToModelMarkColor(cbxMarkColor.Text);
			}
			else
				mFModel.mFPara.modelParameters.kFeatureColor = modelParaConvert.StrToModelMarkColor(cbxMarkColor.Text);
			

			// The direction box feeds the generic corner direction only for the generic corner
			// type. For all other types it is written to `kLineType`, even when `ModelTypeChanged`
			// has hidden the box.
			if (mFModel.mFPara.kModelType == TModelTypeCSharp.eGenericCorner)
			{
				this.mFModel.mFPara.fitGenericCornerParameters.cornerType.corner_direction = modelParaConvert.StrToModelGenericCornerMarkDirection(cbxLineDirection.Text);
            }
			else
				mFModel.mFPara.fitLineParameters.kLineType = modelParaConvert.StrToModelLineMarkDirection(cbxLineDirection.Text);
					
		}

		/// <summary>
		/// If neither strategy radio button is checked, `detectMethold` keeps its previous value.
		/// The threshold-contour and Canny settings below are both written regardless of which
		/// strategy is selected.
		/// </summary>
		private void Ui2DetectStrategyPara()
		{
			if (rBStrategy_Contour_Edge.Checked)
				mFModel.mFPara.detectMethold = TDetectStrategyCSharp.eThres_first;
			else if (rBStrategy_EdgeContour.Checked)
				mFModel.mFPara.detectMethold = TDetectStrategyCSharp.eCanny_first;

			mFModel.mFPara.thresContourParameters.needBlur = chk_Contour_Blur.Checked;
			// Enum fields are cast from `SelectedIndex`, so each combo's item order must match its
			// enum order.
			mFModel.mFPara.thresContourParameters.blurType = (TBlurMetholdCSharp)cb_Contour_BlurType.SelectedIndex;
			// Casting a decimal to int truncates toward zero; for example, a blur size of 3.7 is
			// stored as 3.
			mFModel.mFPara.thresContourParameters.blurSize = (int)nud_Contour_BlurSize.Value;

			mFModel.mFPara.thresContourParameters.needMorh = chk_Contour_Morh.Checked;
			mFModel.mFPara.thresContourParameters.morhType = (TMorhTypeCSharp)cb_Contour_MorhAlg.SelectedIndex;
			mFModel.mFPara.thresContourParameters.morhSize = (int)nud_Contour_MorhSize.Value;

			mFModel.mFPara.thresContourParameters.needThres = chk_Contour_Thres.Checked;
			// The threshold method is stored as the raw combo index, with no enum in between.
			mFModel.mFPara.thresContourParameters.thresMethold = cb_Contour_ThresAlg.SelectedIndex;
			mFModel.mFPara.thresContourParameters.thresvalue = (int)nud_Contour_ThresVal.Value;

			mFModel.mFPara.thresContourParameters.needEnhancement = chk_Contour_Enhance.Checked;
			mFModel.mFPara.thresContourParameters.needLog = chk_Contour_Log.Checked;

			mFModel.mFPara.cannyEdgeParameters.needBlur = chk_Edge_Blur.Checked;
			mFModel.mFPara.cannyEdgeParameters.blurType = (TBlurMetholdCSharp)cb_Edge_BlurType.SelectedIndex;
			mFModel.mFPara.cannyEdgeParameters.blurSize = (int)nud_Edge_BlurSize.Value;

			mFModel.mFPara.cannyEdgeParameters.needCanny = chk_Edge_Canny.Checked;
			mFModel.mFPara.cannyEdgeParameters.cannyLowThres = (double)nud_Edge_CannyLowThres.Value;
			mFModel.mFPara.cannyEdgeParameters.cannyHighThres = (double)nud_Edge_CannyHighThres.Value;

			mFModel.mFPara.cannyEdgeParameters.needEnhancement = chk_Edge_Enhance.Checked;
			mFModel.mFPara.cannyEdgeParameters.needLog = chk_Edge_Log.Checked;
		}

		/// <summary>
		/// Writes the fit settings of every mark type from the controls, whichever type is
		/// selected, reversing `FitPara2Ui` field by field.
		/// </summary>
		private void Ui2FitPara()
		{
			mFModel.mFPara.fitCircleParameters.circleR_Res = (double)nud_Circle_R.Value;
			mFModel.mFPara.fitCircleParameters.toleCircleR_Len = (double)nud_Circle_maxRBias.Value;
			mFModel.mFPara.fitCircleParameters.downSamplingFarest = chk_Circle_Ring.Checked;

			mFModel.mFPara.fitCrossParameters.cross_Levelwidth = (double)nud_Cross_HWidth.Value;
			mFModel.mFPara.fitCrossParameters.cross_Verticalwidth = (double)nud_Cross_VWidth.Value;
			// The width tolerance is truncated to an int, so a control value of 2.9 is stored as
			// 2.
			mFModel.mFPara.fitCrossParameters.toleWidthLen = (int)nud_Cross_MaxWidthBias.Value;
			// Converts degrees from the control back to radians; for example, 90 becomes π/2,
			// matching the conversion in `FitPara2Ui`.
			mFModel.mFPara.fitCrossParameters.crossAngle = (double)nud_Cross_Angle.Value / 180 * Math.PI;
			mFModel.mFPara.fitCrossParameters.tolerateMaxAngleBias = (double)nud_Cross_MaxAngleBias.Value;
			mFModel.mFPara.fitCrossParameters.minSideLengthRatio = (double)nud_Cross_WidthRatio.Value;

			mFModel.mFPara.fitCornerParameters.cornerAngle = (double)nud_Corner_Angle.Value;
			mFModel.mFPara.fitCornerParameters.maxCornerAngleBias = (double)nud_Corner_MaxAngleBias.Value;
			mFModel.mFPara.fitCornerParameters.modelCornerRotationAngle = (double)nud_Corner_ModelRotationAngle.Value;
			mFModel.mFPara.fitCornerParameters.cornerType.corner_direction = (TCornerDirectionCSharp)cbx_Corner_Direction.SelectedIndex;

			mFModel.mFPara.genericLineFindParameters.lineAtom0.isEffective = chk_GLine1.Checked;
			mFModel.mFPara.genericLineFindParameters.lineAtom1.isEffective = chk_GLine2.Checked;
			mFModel.mFPara.genericLineFindParameters.lineAtom2.isEffective = chk_GLine3.Checked;
			mFModel.mFPara.genericLineFindParameters.lineAtom3.isEffective = chk_GLine4.Checked;

			// The line angles and their tolerances are stored as whole numbers, so any fractional
			// part in the controls is dropped.
			mFModel.mFPara.genericLineFindParameters.lineAtom0.lineAg = (int)nud_GLine1_Angle.Value;
			mFModel.mFPara.genericLineFindParameters.lineAtom1.lineAg = (int)nud_GLine2_Angle.Value;
			mFModel.mFPara.genericLineFindParameters.lineAtom2.lineAg = (int)nud_GLine3_Angle.Value;
			mFModel.mFPara.genericLineFindParameters.lineAtom3.lineAg = (int)nud_GLine4_Angle.Value;
			mFModel.mFPara.genericLineFindParameters.lineAtom0.tolerateAg = (int)nud_GLine1_MaxAngleBias.Value;
			mFModel.mFPara.genericLineFindParameters.lineAtom1.tolerateAg = (int)nud_GLine2_MaxAngleBias.Value;
			mFModel.mFPara.genericLineFindParameters.lineAtom2.tolerateAg = (int)nud_GLine3_MaxAngleBias.Value;
			mFModel.mFPara.genericLineFindParameters.lineAtom3.tolerateAg = (int)nud_GLine4_MaxAngleBias.Value;

			mFModel.mFPara.fitUniversalParameters.constrainType = (TGenericMarkConstrainTypeCSharp)cb_General_ConstrainType.SelectedIndex;
			mFModel.mFPara.fitUniversalParameters.contoursNum = (int)nud_General_ContourNum.Value;

			mFModel.mFPara.fitQRCodeParameters.toleCircumference = (double)nudQRToleCircumference.Value;
			mFModel.mFPara.fitLaserCodeParameters.toleCircumference = (double)nudLaserToleCircumference.Value;

			mFModel.mFPara.fitRaceTrackParameters.lengthWidthRatio = (double)nudRaceTrackLengthWidthRatio.Value;
			mFModel.mFPara.fitRaceTrackParameters.angle_step = (double)nud_RaceTrack_AngleStep.Value;
			mFModel.mFPara.fitRaceTrackParameters.IsOpenFitLines =  cbx_OpenFitLines.Checked; 
			mFModel.mFPara.fitRaceTrackParameters.angle_FindLines = (int)nud_angle_FindLines.Value;

            mFModel.mFPara.fitLineParameters.needGetModelROI = chk_Line_NeedModelMatch.Checked;

			mFModel.mFPara.fitArcParameters.circleRealR_Res = (double)nud_Arc_RealArcR.Value;
			mFModel.mFPara.fitArcParameters.circleR_Res = (double)nud_Arc_DecteArcR.Value;
			mFModel.mFPara.fitArcParameters.toleCircleR_Len = (double)nud_Arc_DetectArcBias.Value;
			mFModel.mFPara.fitArcParameters.needGetModelROI = chk_Arc_NeedModelMatch.Checked;
			mFModel.mFPara.fitArcParameters.arcDirection = (TArcDirectionCSharp)cbxArcDirection.SelectedIndex;
			mFModel.mFPara.fitArcParameters.outsideArcFirst = chkOutsideArcFirst.Checked;

			// Reverses the +1 offset applied in `FitPara2Ui`: combo index 0 is stored as enum
			// value −1, and index 1 as 0.
			mFModel.mFPara.fitLineParameters.fitOneLineParameters.lineFit_Methold = (TFitMetholdCSharp)(cbxFitMethold.SelectedIndex - 1);
			mFModel.mFPara.fitLineParameters.fitOneLineParameters.lineFit_CutOffVal = (double)nudCutOffVal.Value;
		}

		/// <summary>
		/// Reads the matching level, down-sampling mode, match method and minimum score back from
		/// the controls. The level is truncated to an int, and the method is stored as the raw
		/// combo index.
		/// </summary>
		private void Ui2ModelMatchPara()
		{
			mFModel.mFPara.modelMatchParas.modelMatchDownSamplingLevel = (int)nudModel_MatchLevel.Value;
			mFModel.mFPara.modelMatchParas.mDownSampling = (TMetholdDownSamplingCSharp)cbxModel_DownAlg.SelectedIndex;
			mFModel.mFPara.modelMatchParas.modelMatchMethold = cbxModel_MatchAlg.SelectedIndex;
			mFModel.mFPara.modelMatchParas.minMatchScore = (double)nudModel_MatchScore.Value;
		}

		#region event处理函数
		/// <summary>
		/// 更改检测strategy设置界面的显示
		/// </summary>
		private void DetectStrategyChanged(Object sender, EventArgs e)
		{
			// Exactly one of the two processing pages is attached to `tabImgProcess` at a time.
			// Setting `Parent` to null detaches a page, and any state other than the contour-first
			// button being checked shows the edge page.
			if (rBStrategy_Contour_Edge.Checked)
			{
				tabContour.Parent = tabImgProcess;
				tabEdge.Parent = null;
			}
			else
			{
				tabContour.Parent = null;
				tabEdge.Parent = tabImgProcess;
			}
		}

		/// <summary>
		/// 更改匹配模板模式
		/// </summary>
		private void ModelTypeChanged(Object sender, EventArgs e)
		{
            // Each listed type clears the fit tab and adds back one page titled with the type
            // text, so only one fit page is ever shown. Several types share a page: cross, 12-line
            // cross and T mark use the cross page, and rectangle and generic line use the general
            // line page. A type not listed here leaves the pages as they are.
            switch (modelParaConvert.StrToModelType(cbxMarkType.Text))
            {
                case TModelTypeCSharp.eCircle:
                    tabFitPara.TabPages.Clear();
                    tabCirclePara.Text = cbxMarkType.Text;
                    tabFitPara.TabPages.Add(tabCirclePara);
					break;
                case TModelTypeCSharp.eCross:
                    tabFitPara.TabPages.Clear();
                    tabCrossPara.Text = cbxMarkType.Text;
                    tabFitPara.TabPages.Add(tabCrossPara);
					break;
                case TModelTypeCSharp.e12LinesCross:
                    tabFitPara.TabPages.Clear();
                    tabCrossPara.Text = cbxMarkType.Text;
                    tabFitPara.TabPages.Add(tabCrossPara);
					break;
                case TModelTypeCSharp.eTMark:
                    tabFitPara.TabPages.Clear();
                    tabCrossPara.Text = cbxMarkType.Text;
                    tabFitPara.TabPages.Add(tabCrossPara);
					break;
                case TModelTypeCSharp.eCorner:
                    tabFitPara.TabPages.Clear();
                    tabCornerPara.Text = cbxMarkType.Text;
                    tabFitPara.TabPages.Add(tabCornerPara);
					break;
                case TModelTypeCSharp.eRect:
                    tabFitPara.TabPages.Clear();
                    tabGeneralLinePara.Text = cbxMarkType.Text;
                    tabFitPara.TabPages.Add(tabGeneralLinePara);
					break;
                case TModelTypeCSharp.eGenericCorner:
                    tabFitPara.TabPages.Clear();
                    tabGenericCornerPara.Text = cbxMarkType.Text;
                    tabFitPara.TabPages.Add(tabGenericCornerPara);
					break;
                case TModelTypeCSharp.eGenericLine:
                    tabFitPara.TabPages.Clear();
                    tabGeneralLinePara.Text = cbxMarkType.Text;
                    tabFitPara.TabPages.Add(tabGeneralLinePara);
					break;
                case TModelTypeCSharp.eUniversal:
                    tabFitPara.TabPages.Clear();
                    tabGeneralPara.Text = cbxMarkType.Text;
                    tabFitPara.TabPages.Add(tabGeneralPara);
					break;
				case TModelTypeCSharp.eQRCode:
					tabFitPara.TabPages.Clear();
					tabQRCode.Text = cbxMarkType.Text;
					tabFitPara.TabPages.Add(tabQRCode);
					break;
				case TModelTypeCSharp.eLaserCode:
					tabFitPara.TabPages.Clear();
					tabLaserCode.Text = cbxMarkType.Text;
					tabFitPara.TabPages.Add(tabLaserCode);
					break;
				case TModelTypeCSharp.eRaceTrack:
					tabFitPara.TabPages.Clear();
					tabRaceTrack.Text = cbxMarkType.Text;
					tabFitPara.TabPages.Add(tabRaceTrack);
					break;
				case TModelTypeCSharp.eLine:
                    tabFitPara.TabPages.Clear();
                    tabLinePara.Text = cbxMarkType.Text;
                    tabFitPara.TabPages.Add(tabLinePara);
					break;
                case TModelTypeCSharp.eArc:
                    tabFitPara.TabPages.Clear();
                    tabArcPara.Text = cbxMarkType.Text;
                    tabFitPara.TabPages.Add(tabArcPara);
					break;
				case TModelTypeCSharp.eCircles:
					// eCircles has no fit page, so the type box is set back to the title of
					// the page still shown; this works only because every other case names its
					// page after the type text. Setting Text can raise this handler again for the
					// restored type.
					cbxMarkType.Text = tabFitPara.TabPages[0].Text;
					MessageBox.Show(LanguageString.modelSetMultiCirclesUnspportTipStr[Common.UserConfig.languageType], LanguageString.modelSetWarningTipStr[Common.UserConfig.languageType], MessageBoxButtons.OK, MessageBoxIcon.Warning);
					break;
            }

			// Compares the displayed text with the localized line name for the current language.
			// Reaching this branch therefore depends on the combo text rather than on the parsed
			// type.
			if (cbxMarkType.Text == LanguageString.markTypeLine[Common.UserConfig.languageType])
			{
				// The line label and the direction box are shown together, and only when both are
				// currently hidden.
				if (!label_Line.Visible && !cbxLineDirection.Visible)
				{
					label_Line.Visible = true;
					cbxLineDirection.Visible = true;
				}

				cbxMarkColor.Items.Clear();
				cbxMarkColor.Items.AddRange(new Object[] { LanguageString.cbxMarkColorItemsWhite2Black[Common.UserConfig.languageType], LanguageString.cbxMarkColorItemsBlack2White[Common.UserConfig.languageType] });
                // For lines, the selection comes from the line polarity, but the name suffix below
                // is chosen from the feature color. When that color is `eBlack`, the
                // white-to-black label is used.
                cbxMarkColor.SelectedIndex = (int)mFModel.mFPara.fitLineParameters.kLinePolarity;
                if (this.mFModel.mFPara.modelParameters.kFeatureColor == TFeatureColorCSharp.eBlack)
                {
                    // The model name is the type text followed by an edge-direction label and the
                    // value of `bcs.getCurrentTime(1)`.
                    mFModel.mName = cbxMarkType.Text + LanguageString.cbxMarkColorItemsWhite2Black[Common.UserConfig.languageType] + bcs.getCurrentTime(1);
                }
                else
                {
                    mFModel.mName = cbxMarkType.Text + LanguageString.cbxMarkColorItemsBlack2White[Common.UserConfig.languageType] + bcs.getCurrentTime(1);
                }
            }
			else  if (cbxMarkType.Text == LanguageString.markTypeGenericCorner[Common.UserConfig.languageType])
			{

				if (!label_Line.Visible && !cbxLineDirection.Visible)
				{
					label_Line.Visible = true;
					cbxLineDirection.Visible = true;
				}

				cbxMarkColor.Items.Clear();
				// The generic corner type uses the same black and white color items as the other
				// non-line types, but it keeps the direction controls visible.
				cbxMarkColor.Items.AddRange(new Object[] { LanguageString.cbxMarkColorItemsBlack[Common.UserConfig.languageType], LanguageString.cbxMarkColorItemsWhite[Common.UserConfig.languageType] });
				// The feature color enum is the combo index, so the black and white items must
				// stay in enum order.
				cbxMarkColor.SelectedIndex = (int)mFModel.mFPara.modelParameters.kFeatureColor;

				// The name is built after the selection is set, so it uses the label that was just
				// selected.
				mFModel.mName = cbxMarkType.Text + cbxMarkColor.Text + bcs.getCurrentTime(1);

			}
			else
			{
				// Every type other than line and generic corner hides the label and the direction
				// box, doing so only when both are currently visible.
				if (label_Line.Visible && cbxLineDirection.Visible)
				{
					label_Line.Visible = false;
					cbxLineDirection.Visible = false;
				}

				cbxMarkColor.Items.Clear();
		        cbxMarkColor.Items.AddRange(new Object[] { LanguageString.cbxMarkColorItemsBlack[Common.UserConfig.languageType], LanguageString.cbxMarkColorItemsWhite[Common.UserConfig.languageType] });
		        cbxMarkColor.SelectedIndex = (int)mFModel.mFPara.modelParameters.kFeatureColor;
                // The name combines the type text, the selected color label and the value of
                // `bcs.getCurrentTime(1)`.
                mFModel.mName = cbxMarkType.Text + cbxMarkColor.Text + bcs.getCurrentTime(1);
            }

			// The detect timer is started only when it is not already enabled, so repeated type
			// changes do not call `Start` again.
			if (!mDoDetectTimer.Enabled) mDoDetectTimer.Start();
		}

		/// <summary>
		/// Shows or hides both contour group boxes together: if either one is hidden, both are
		/// shown; otherwise both are hidden. The button caption switches between the fold label and
		/// the advanced label to match.
		/// </summary>
		private void btn_Contour_AdvPara_Click(Object sender, EventArgs e)
		{
			if (!gb_Contour_Thres.Visible || !gb_Contour_Other.Visible)
			{
				gb_Contour_Thres.Visible = true;
				gb_Contour_Other.Visible = true;
				btn_Contour_AdvPara.Text = LanguageString.modelSetBtn_Contour_FoldText[Common.UserConfig.languageType];
			}
			else
			{
				gb_Contour_Other.Visible = false;
				gb_Contour_Thres.Visible = false;
				btn_Contour_AdvPara.Text = LanguageString.modelSetBtn_Contour_AdvParaText[Common.UserConfig.languageType];
			}
		}

		/// <summary>
		/// Toggles the single edge group box and reuses the contour button's fold and advanced
		/// captions for its own button.
		/// </summary>
		private void btn_Edge_AdvPara_Click(Object sender, EventArgs e)
		{
			if (!gb_Edge_Other.Visible)
			{
				gb_Edge_Other.Visible = true;
				btn_Edge_AdvPara.Text = LanguageString.modelSetBtn_Contour_FoldText[Common.UserConfig.languageType];
			}
			else
			{
				gb_Edge_Other.Visible = false;
				btn_Edge_AdvPara.Text = LanguageString.modelSetBtn_Contour_AdvParaText[Common.UserConfig.languageType];
			}
		}
		#endregion

		#region 控件位置变换
		/// <summary>
		/// Grows the model group by `len` and shrinks the strategy group by the same amount while
		/// moving it and both mask buttons down. This keeps the strategy group's bottom edge in
		/// place.
		/// </summary>
		private void ShowLineControls(int len)
		{
			gBModelPara.Height += (int)len;
			gBDetectStrategy.Height -= (int)len;
			gBDetectStrategy.Location = new Point(gBDetectStrategy.Location.X, gBDetectStrategy.Location.Y + (int)len);
			btnClearMask.Location = new Point(btnClearMask.Location.X, btnClearMask.Location.Y + (int)len);
			btngetMask.Location = new Point(btngetMask.Location.X, btngetMask.Location.Y + (int)len);
		}

		/// <summary>
		/// Exact inverse of `ShowLineControls`. Calls must be paired with the same `len`, otherwise
		/// the heights and positions drift by the difference.
		/// </summary>
		private void HideLineControls(int len)
		{
			gBModelPara.Height -= (int)len;
			gBDetectStrategy.Height += (int)len;
			gBDetectStrategy.Location = new Point(gBDetectStrategy.Location.X, gBDetectStrategy.Location.Y - (int)len);
			btnClearMask.Location = new Point(btnClearMask.Location.X, btnClearMask.Location.Y - (int)len);
			btngetMask.Location = new Point(btngetMask.Location.X, btngetMask.Location.Y - (int)len);
		}
		#endregion
	}
}
