/*
 * Declares the child controls and working state of a WinForms user control for setting up a
 * detection model. One tab page holds model parameters: detection strategy, mark type, color and
 * line direction, contour and edge preprocessing, and per-shape fit settings. A second tab page
 * holds match settings: score, level, algorithms, debug and error-detect switches, and the camera
 * index. Next to the controls the class keeps two camera views, two model objects, a form state, a
 * camera index and a model position. Its Dispose override releases the component container before
 * handing off to the base control.
 */
using CyvoZo;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PririRa
{
    public partial class frmModelSet : UserControl
    {
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Top-level tab control; the two tab pages that follow are named for model parameter setup
        /// and model matching.
        /// </summary>
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabModelPara;
        private System.Windows.Forms.TabPage tabModelMatch;
        private System.Windows.Forms.Panel ModelParaPanel;
        private System.Windows.Forms.TableLayoutPanel ModelParaMainLayout;
        /// <summary>
        /// Two radio buttons name the same pair of detection stages, contour and edge, in opposite
        /// order, so the checked one selects which stage comes first.
        /// </summary>
        private System.Windows.Forms.GroupBox gBDetectStrategy;
        private System.Windows.Forms.RadioButton rBStrategy_EdgeContour;
        private System.Windows.Forms.RadioButton rBStrategy_Contour_Edge;
        private System.Windows.Forms.GroupBox gBModelPara;
        /// <summary>
        /// Buttons to get and to clear a mask; the combo boxes below pick line direction, mark
        /// color and mark type, each with its own caption label.
        /// </summary>
        private System.Windows.Forms.Button btngetMask;
        private System.Windows.Forms.Button btnClearMask;
        private System.Windows.Forms.ComboBox cbxLineDirection;
        private System.Windows.Forms.ComboBox cbxMarkColor;
        private System.Windows.Forms.ComboBox cbxMarkType;
        private System.Windows.Forms.Label label_Line;
        private System.Windows.Forms.Label label_Color;
        private System.Windows.Forms.Label label_Type;
        /// <summary>
        /// Preprocessing is split into a contour tab and an edge tab. Each tab has a blur group
        /// (type plus size), enhance and log check boxes, and an advanced-parameter button. The
        /// contour tab adds morphology (algorithm plus size) and threshold (algorithm plus value)
        /// groups. The edge tab adds a Canny group with low and high thresholds.
        /// </summary>
        private System.Windows.Forms.TabControl tabImgProcess;
        private System.Windows.Forms.TabPage tabContour;
        private System.Windows.Forms.GroupBox gb_Contour_Other;
        private System.Windows.Forms.CheckBox chk_Contour_Enhance;
        private System.Windows.Forms.CheckBox chk_Contour_Log;
        private System.Windows.Forms.GroupBox gb_Contour_Thres;
        private System.Windows.Forms.CheckBox chk_Contour_Thres;
        private System.Windows.Forms.ComboBox cb_Contour_ThresAlg;
        private System.Windows.Forms.Label lbl_Contour_ThresAlg;
        /// <summary>
        /// NumericUpDown.Value is a decimal and is clamped to the control's Minimum and Maximum, so
        /// every threshold, size and angle in this class is read within that range.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nud_Contour_ThresVal;
        private System.Windows.Forms.Label lbl_Contour_ThresVal;
        private System.Windows.Forms.Button btn_Contour_AdvPara;
        private System.Windows.Forms.GroupBox gb_Contour_Morh;
        private System.Windows.Forms.CheckBox chk_Contour_Morh;
        private System.Windows.Forms.ComboBox cb_Contour_MorhAlg;
        private System.Windows.Forms.Label lbl_Contour_MorhAlg;
        private System.Windows.Forms.NumericUpDown nud_Contour_MorhSize;
        private System.Windows.Forms.Label lbl_Contour_MorhSize;
        private System.Windows.Forms.GroupBox gb_Contour_Blur;
        private System.Windows.Forms.CheckBox chk_Contour_Blur;
        private System.Windows.Forms.ComboBox cb_Contour_BlurType;
        private System.Windows.Forms.Label lbl_Contour_BlurType;
        private System.Windows.Forms.NumericUpDown nud_Contour_BlurSize;
        private System.Windows.Forms.Label lbl_Contour_BlurSize;
        private System.Windows.Forms.TabPage tabEdge;
        private System.Windows.Forms.GroupBox gb_Edge_Other;
        private System.Windows.Forms.CheckBox chk_Edge_Enhance;
        private System.Windows.Forms.CheckBox chk_Edge_Log;
        private System.Windows.Forms.Button btn_Edge_AdvPara;
        private System.Windows.Forms.GroupBox gb_Edge_Canny;
        private System.Windows.Forms.NumericUpDown nud_Edge_CannyLowThres;
        private System.Windows.Forms.CheckBox chk_Edge_Canny;
        private System.Windows.Forms.Label lbl_Edge_CannyLowThres;
        private System.Windows.Forms.NumericUpDown nud_Edge_CannyHighThres;
        private System.Windows.Forms.Label lbl_Edge_CannyHighThres;
        private System.Windows.Forms.GroupBox gb_Edge_Blur;
        private System.Windows.Forms.CheckBox chk_Edge_Blur;
        private System.Windows.Forms.ComboBox cb_Edge_BlurType;
        private System.Windows.Forms.Label lbl_Edge_BlurType;
        private System.Windows.Forms.NumericUpDown nud_Edge_BlurSize;
        private System.Windows.Forms.Label lbl_Edge_BlurSize;
        /// <summary>
        /// Fit parameters get one tab per shape, in the declared order: circle, cross, corner,
        /// general lines, general, line, arc, QR code, laser code, race track, and generic corner.
        /// </summary>
        private System.Windows.Forms.GroupBox gBFitPara;
        private System.Windows.Forms.TabControl tabFitPara;
        private System.Windows.Forms.TabPage tabCirclePara;
        /// <summary>
        /// Circle settings are a nominal radius and a maximum radius bias, a ring check box, a
        /// notice label, and a result label for the radius.
        /// </summary>
        private System.Windows.Forms.Label lbl_Circle_Res_R;
        private System.Windows.Forms.NumericUpDown nud_Circle_maxRBias;
        private System.Windows.Forms.NumericUpDown nud_Circle_R;
        private System.Windows.Forms.Label lbl_Circle_Notice;
        private System.Windows.Forms.CheckBox chk_Circle_Ring;
        private System.Windows.Forms.Label lbl_Circle_MaxRBias;
        private System.Windows.Forms.Label lbl_Circle_R;
        private System.Windows.Forms.TabPage tabCrossPara;
        /// <summary>
        /// Cross settings are horizontal and vertical widths with a maximum width bias, a width
        /// ratio, and an angle with a maximum angle bias; three result labels report angle,
        /// vertical width and horizontal width.
        /// </summary>
        private System.Windows.Forms.Label lbl_Cross_AngleRes;
        private System.Windows.Forms.Label lbl_Cross_VerWidthRes;
        private System.Windows.Forms.Label lbl_Cross_HorWidthRes;
        private System.Windows.Forms.NumericUpDown nud_Cross_WidthRatio;
        private System.Windows.Forms.Label lbl_Cross_WidthRatio;
        private System.Windows.Forms.NumericUpDown nud_Cross_MaxAngleBias;
        private System.Windows.Forms.Label lbl_Cross_MaxAngleBias;
        private System.Windows.Forms.NumericUpDown nud_Cross_Angle;
        private System.Windows.Forms.Label lbl_Cross_Angle;
        private System.Windows.Forms.NumericUpDown nud_Cross_MaxWidthBias;
        private System.Windows.Forms.Label lbl_Cross_MaxWidthBias;
        private System.Windows.Forms.NumericUpDown nud_Cross_VWidth;
        private System.Windows.Forms.Label lbl_Cross_VWidth;
        private System.Windows.Forms.NumericUpDown nud_Cross_HWidth;
        private System.Windows.Forms.Label lbl_Cross_HWidth;
        private System.Windows.Forms.Label lbl_Cross_Notice;
        private System.Windows.Forms.TabPage tabCornerPara;
        /// <summary>
        /// Corner settings are an angle and a maximum angle bias; a model rotation angle and a
        /// direction combo are declared further down with the same prefix.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nud_Corner_MaxAngleBias;
        private System.Windows.Forms.NumericUpDown nud_Corner_Angle;
        private System.Windows.Forms.Label lbl_Corner_MaxAngleBias;
        private System.Windows.Forms.Label lbl_Corner_Angle;
        /// <summary>
        /// Four general-line groups share one layout, each with an enable check box, an expected
        /// angle and a maximum angle bias.
        /// </summary>
        private System.Windows.Forms.TabPage tabGeneralLinePara;
        private System.Windows.Forms.GroupBox gb_GLine4;
        private System.Windows.Forms.NumericUpDown nud_GLine4_MaxAngleBias;
        private System.Windows.Forms.NumericUpDown nud_GLine4_Angle;
        private System.Windows.Forms.Label lbl_GLine4_MaxAngleBias;
        private System.Windows.Forms.Label lbl_GLine4_Angle;
        private System.Windows.Forms.CheckBox chk_GLine4;
        private System.Windows.Forms.GroupBox gb_GLine3;
        private System.Windows.Forms.NumericUpDown nud_GLine3_MaxAngleBias;
        private System.Windows.Forms.NumericUpDown nud_GLine3_Angle;
        private System.Windows.Forms.Label lbl_GLine3_MaxAngleBias;
        private System.Windows.Forms.Label lbl_GLine3_Angle;
        private System.Windows.Forms.CheckBox chk_GLine3;
        private System.Windows.Forms.GroupBox gb_GLine2;
        private System.Windows.Forms.NumericUpDown nud_GLine2_MaxAngleBias;
        private System.Windows.Forms.NumericUpDown nud_GLine2_Angle;
        private System.Windows.Forms.Label lbl_GLine2_MaxAngleBias;
        private System.Windows.Forms.Label lbl_GLine2_Angle;
        private System.Windows.Forms.CheckBox chk_GLine2;
        private System.Windows.Forms.GroupBox gb_GLine1;
        private System.Windows.Forms.NumericUpDown nud_GLine1_MaxAngleBias;
        private System.Windows.Forms.NumericUpDown nud_GLine1_Angle;
        private System.Windows.Forms.Label lbl_GLine1_MaxAngleBias;
        private System.Windows.Forms.Label lbl_GLine1_Angle;
        private System.Windows.Forms.CheckBox chk_GLine1;
        private System.Windows.Forms.TabPage tabGeneralPara;
        /// <summary>
        /// General settings are a contour count and a constraint type.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_General_ConstrainType;
        private System.Windows.Forms.Label lbl_General_ConstrainType;
        private System.Windows.Forms.NumericUpDown nud_General_ContourNum;
        private System.Windows.Forms.Label lbl_General_ContourNum;
        private System.Windows.Forms.TabPage tabLinePara;
        /// <summary>
        /// The line tab declares only a check box for whether model matching is needed.
        /// </summary>
        private System.Windows.Forms.CheckBox chk_Line_NeedModelMatch;
        private System.Windows.Forms.TabPage tabArcPara;
        private System.Windows.Forms.CheckBox chk_Arc_NeedModelMatch;
        /// <summary>
        /// Arc settings are the real arc radius, the detected arc radius and the detected arc bias,
        /// plus three unit labels and a model-match check box; an outside-arc-first check box and
        /// an arc direction combo appear further down.
        /// </summary>
        private System.Windows.Forms.Label lbl_Arc_unit3;
        private System.Windows.Forms.Label lbl_Arc_unit2;
        private System.Windows.Forms.Label lbl_Arc_unit1;
        private System.Windows.Forms.NumericUpDown nud_Arc_DetectArcBias;
        private System.Windows.Forms.Label lbl_Arc_DetectArcBias;
        private System.Windows.Forms.NumericUpDown nud_Arc_DecteArcR;
        private System.Windows.Forms.Label lbl_Arc_DecteArcR;
        private System.Windows.Forms.NumericUpDown nud_Arc_RealArcR;
        private System.Windows.Forms.Label lbl_Arc_RealArcR;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Cut-off value with its caption label.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudCutOffVal;
        private System.Windows.Forms.Label lblCutOffVal;
        /// <summary>
        /// Each tab page has its own pair of buttons, with btnOk and btnCancel here and btnOK2 and
        /// btnCancel2 declared later.
        /// </summary>
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// These radio buttons choose between showing the original image and the Canny-threshold
        /// result.
        /// </summary>
        private System.Windows.Forms.RadioButton rBshowCannyThres;
        private System.Windows.Forms.RadioButton rBshowOri;
        private System.Windows.Forms.TableLayoutPanel ModelParaCameraLayout;
        private System.Windows.Forms.Panel ModelMatchPara;
        private System.Windows.Forms.GroupBox gBMatchPara;
        /// <summary>
        /// Match settings are the score and level numerics, match and down-sampling algorithm
        /// combos, and debug and error-detect check boxes.
        /// </summary>
        private System.Windows.Forms.CheckBox chkDebug;
        private System.Windows.Forms.CheckBox chkErrorDetect;
        private System.Windows.Forms.Label lblModel_MatchScore;
        private System.Windows.Forms.NumericUpDown nudModel_MatchScore;
        private System.Windows.Forms.NumericUpDown nudModel_MatchLevel;
        private System.Windows.Forms.ComboBox cbxModel_MatchAlg;
        private System.Windows.Forms.Label lblModel_MatchAlg;
        private System.Windows.Forms.ComboBox cbxModel_DownAlg;
        private System.Windows.Forms.Label lblModel_DownAlg;
        private System.Windows.Forms.Label lblModel_MatchLevel;
        private System.Windows.Forms.Label lbl_DetectTime;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblcamIdx;
        /// <summary>
        /// Camera index picker on the match page; mCamIdx below keeps the numeric index separately.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxCamIdx;
        private System.Windows.Forms.Button btnCancel2;
        private System.Windows.Forms.Button btnOK2;
        private System.Windows.Forms.TableLayoutPanel MatchParaMainLayout;
        private System.Windows.Forms.TableLayoutPanel MatchParaCameraLayout;
        /// <summary>
        /// Combo box selecting the fit method.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxFitMethold;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handler can read and
        /// write these controls without marshalling.
        /// </summary>
        private System.Windows.Forms.Timer mDoDetectTimer;
        /// <summary>
        /// Picture box for showing the model image.
        /// </summary>
        private System.Windows.Forms.PictureBox pBShowModel;
        private System.Windows.Forms.CheckBox chkOutsideArcFirst;
        private System.Windows.Forms.ComboBox cbxArcDirection;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabQRCode;
        /// <summary>
        /// The QR code and laser code tabs each have only a tolerance circumference value.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudQRToleCircumference;
        private System.Windows.Forms.Label lblQRToleCircumference;
        private System.Windows.Forms.TabPage tabLaserCode;
        private System.Windows.Forms.Label lblLaserToleCircumference;
        private System.Windows.Forms.NumericUpDown nudLaserToleCircumference;
        private System.Windows.Forms.TabPage tabRaceTrack;
        /// <summary>
        /// Three separate tool tips, one each for the cross, arc and circle settings.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTipCross;
        private System.Windows.Forms.ToolTip toolTipArc;
        private System.Windows.Forms.ToolTip toolTipCircle;
        private System.Windows.Forms.NumericUpDown nud_Corner_ModelRotationAngle;
        private System.Windows.Forms.Label lbl_Corner_ModelRotationAngle;
        private System.Windows.Forms.ComboBox cbx_Corner_Direction;
        private System.Windows.Forms.Label lbl_Corner_Direction;
        private System.Windows.Forms.TabPage tabGenericCornerPara;
        /// <summary>
        /// Race-track settings are a length-to-width ratio and an angle step.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudRaceTrackLengthWidthRatio;
        private System.Windows.Forms.Label lbl_RaceTrack_LengthWidthRatio;
        private System.Windows.Forms.NumericUpDown nud_RaceTrack_AngleStep;
        private System.Windows.Forms.Label lbl_RaceTrack_AngleStep;
        /// <summary>
        /// Declared as a CheckBox despite the cbx prefix, so it is an on/off switch for fitting
        /// lines; lbl_ and nud_angle_FindLines hold a caption and an angle value.
        /// </summary>
        private System.Windows.Forms.CheckBox cbx_OpenFitLines;
        private System.Windows.Forms.Label lbl_;
        private System.Windows.Forms.NumericUpDown nud_angle_FindLines;

        /// <summary>
        /// Two camera views of the CyvoZo type, named one for the parameter page and one for the
        /// match page.
        /// </summary>
        private CyvoZo.CameraView mFCameraViewModelPara;
        private CyvoZo.CameraView mFCameraViewModelMatch;
        /// <summary>
        /// Two model instances of the same type, named as the current model and the last one.
        /// </summary>
        private TModelCSharp mFModel;
        private TModelCSharp mFLastmodel;

        /// <summary>
        /// The form state starts as msfs_APP_REQ_CLOSE before any code changes it.
        /// </summary>
        private TModelSetFormState mFFormState = TModelSetFormState.msfs_APP_REQ_CLOSE;

        /// <summary>
        /// Camera index starts at 0, and both model coordinates start at 0.0 as field defaults.
        /// </summary>
        private int mCamIdx = 0;
        private double mModelLocalx;
        private double mModelLocaly;

        /// <summary>
        /// Standard WinForms dispose pattern; disposing is true when called through Dispose() and
        /// false from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on the explicit path, because other managed
            // objects may already have been finalized during finalization; the null check covers
            // the case where no component container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always reached, so the base UserControl releases its handle and child controls
            // whether or not components existed.
            base.Dispose(disposing);
        }
    }
}
