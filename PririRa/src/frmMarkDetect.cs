/*
 * A user control for managing matching templates: it lists the templates held by
 * Common.ModelSystem, shows the selected one's picture, lets the user choose type, colour and
 * direction for new templates, and creates, edits, deletes and runs detection with them. A new
 * template starts when btnGetROI_Click asks each of the first currentCameraNum camera views for a
 * rectangle or circle; doAddModel then takes a camera index and region, builds a TModelCSharp
 * through UI2ModelPara and adds it to the database. Each list row carries "id:name" in its second
 * column, and selection, deletion and editing all parse the id back out of that text.
 * Common.mFCurrentModel and Common.UserConfig are the shared state: combo box handlers write the
 * chosen options into UserConfig, and selecting a row makes that template current. The public
 * entry points getModel, addMemoryModel, deleteModel, modifyModel and deleteAllModel post their
 * work with BeginInvoke, so it runs on the control's thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using static PririRa.CommonFrm;
using CyvoZo;
using BCClrLib.bcclr2cs;
using valreVo;

namespace PririRa
{
    public partial class frmMarkDetect : UserControl
    {
        #region 窗体管理模块
        public frmMarkDetect()
        {
            InitializeComponent();

            // Every caption is looked up in LanguageString by Common.UserConfig.languageType,
            // replacing the designer texts at run time. This has to come after
            // InitializeComponent, which creates the controls, and before InitControls, which
            // reads and refills them.
            groupBoxModelLibrary.Text = LanguageString.markDetectGroupBoxModelLibraryText[Common.UserConfig.languageType]; 
            btnModelsModify.Text = LanguageString.markDetectBtnModelsModifyText[Common.UserConfig.languageType];
            btnModelDelete.Text = LanguageString.markDetectBtnModelDeleteText[Common.UserConfig.languageType];
            btnDetecte.Text = LanguageString.markDetectBtnDetecteText[Common.UserConfig.languageType];
            btnGetROI.Text = LanguageString.markDetectBtnGetROIText[Common.UserConfig.languageType]; 
            btnMeasureDetect.Text = LanguageString.markDetectBtnMeasureDetectText[Common.UserConfig.languageType];
            chkCircleROI.Text = LanguageString.markDetectChkCircleROIText[Common.UserConfig.languageType];
            columnHeader1.Text = LanguageString.markDetectColumnHeader1Text[Common.UserConfig.languageType];
            columnHeader2.Text = LanguageString.markDetectColumnHeader2Text[Common.UserConfig.languageType];
            groupBoxModelView.Text = LanguageString.markDetectGroupBoxModelViewText[Common.UserConfig.languageType];
            label_Line.Text = LanguageString.markDetectLabel_LineText[Common.UserConfig.languageType];
            label_Color.Text = LanguageString.markDetectLabel_ColorText[Common.UserConfig.languageType];
            lblPICenterScan.Text = LanguageString.markDetectLabel_PICenterText[Common.UserConfig.languageType];
            label_Type.Text = LanguageString.markDetectLabel_TypeText[Common.UserConfig.languageType];
            删除单个模板ToolStripMenuItem.Text = LanguageString.markDetect删除单个模板ToolStripMenuItemText[Common.UserConfig.languageType];
            删除所有模板ToolStripMenuItem.Text = LanguageString.markDetect删除所有模板ToolStripMenuItemText[Common.UserConfig.languageType];
            InitControls();
        }

        /// <summary>
        /// Applies the expert-right button visibility first, then loads the template options and
        /// the template list from the shared configuration.
        /// </summary>
        void InitControls()
        {
            isEnterExpertRight();
            InitParas();
        }
        #endregion

        #region 逻辑处理
        /// <summary>
        /// Setting SelectedIndex on the combo boxes here raises their SelectedIndexChanged handlers
        /// whenever the index changes, and those handlers write the shown choices back into
        /// Common.UserConfig (markType, markColor, direction). So after this runs the configuration
        /// follows the current template rather than what was stored before.
        /// </summary>
        void InitParas()
        {
            chkCircleROI.Checked = (Common.UserConfig.ModelShape == 0 ? false : true);
            // The stored current template is loaded before any combo box is touched, because
            // ModelTypeChanged, raised by the type index below, reads its colour, polarity and
            // direction fields.
            Common.mFCurrentModel = Common.ModelSystem.getModelPara(Common.UserConfig.currentModelID);

            // When the list is not rebuilt (hidden in a standalone start), the combo boxes keep
            // the item lists from the designer and only the first type and first colour are
            // chosen.
            if (!UpdateModelListView())
            {
                cbxMarkType.SelectedIndex = 0;
                cbxMarkColor.SelectedIndex = 0;
                return;
            }

            // The type list is refilled in the configured language with fifteen entries. The
            // selected index is mapped from the template's model type by ModelTypeToUIIndex, not
            // taken from the enum value, so this order has to match that mapping and
            // StrToModelType.
            cbxMarkType.Items.Clear();
            cbxMarkType.Items.AddRange(new object[] {   LanguageString.markTypeCircle[Common.UserConfig.languageType],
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
            cbxMarkType.SelectedIndex = modelParaConvert.ModelTypeToUIIndex(Common.mFCurrentModel.mFPara.kModelType);

            // Line templates show two polarity items, white-to-black then black-to-white, indexed
            // by kLinePolarity; every other type shows black then white, indexed by kFeatureColor.
            if (cbxMarkType.SelectedIndex == modelParaConvert.ModelTypeToUIIndex(TModelTypeCSharp.eLine))
            {
                cbxMarkColor.Items.Clear();
                cbxMarkColor.Items.AddRange(new object[] {  LanguageString.cbxMarkColorItemsWhite2Black[Common.UserConfig.languageType],
                                                            LanguageString.cbxMarkColorItemsBlack2White[Common.UserConfig.languageType]});
                cbxMarkColor.SelectedIndex = (int)Common.mFCurrentModel.mFPara.fitLineParameters.kLinePolarity;
            }
            else
            {
                cbxMarkColor.Items.Clear();
                cbxMarkColor.Items.AddRange(new object[] {  LanguageString.cbxMarkColorItemsBlack[Common.UserConfig.languageType],
                                                            LanguageString.cbxMarkColorItemsWhite[Common.UserConfig.languageType]});
                cbxMarkColor.SelectedIndex = (int)Common.mFCurrentModel.mFPara.modelParameters.kFeatureColor;
            }

            // The direction index is taken from kLineType for every template type.
            cbxLineDirection.SelectedIndex = (int)Common.mFCurrentModel.mFPara.fitLineParameters.kLineType;
            // The stored template's circle flag overrides the value taken from
            // UserConfig.ModelShape at the top; if it changes, chkCircleROI_CheckedChanged writes
            // it back to ModelShape.
            chkCircleROI.Checked = Common.mFCurrentModel.mFPara.modelParameters.usingCircleModel;

            ModelView.Image = Common.mFCurrentModel.mImage;
        }

        /// <summary>
        /// Builds an unsaved template from the drawn rectangle (already in full-resolution pixels),
        /// the type, colour, mode, priority, score and constraint in Common.UserConfig, and the
        /// exposure, gain and gamma of camera camIdx.
        /// </summary>
        TModelCSharp UI2ModelPara(Rectangle aModelRect, int camIdx)
        {
            TModelCSharp mTempModelPara = new TModelCSharp();
            mTempModelPara.init();

            mTempModelPara.mFPara.modelMatchParas.modelRect.x = aModelRect.X;
            mTempModelPara.mFPara.modelMatchParas.modelRect.y = aModelRect.Y;
            mTempModelPara.mFPara.modelMatchParas.modelRect.width = aModelRect.Width;
            mTempModelPara.mFPara.modelMatchParas.modelRect.height = aModelRect.Height;
            // markType and markColor are stored ints cast straight to the library enums, so their
            // values must follow the enum numbering that the combo box handlers produce through
            // modelParaConvert.
            mTempModelPara.mFPara.kModelType = (TModelTypeCSharp)Common.UserConfig.markType;
            mTempModelPara.mFPara.kAlgorithmVerion = TAlgorithmVerionCSharp.Verion_Non_mental;
            mTempModelPara.mFPara.modelParameters.kFeatureColor = (TFeatureColorCSharp)Common.UserConfig.markColor;
            mTempModelPara.mCreateModelMode = Common.UserConfig.ModelMode;
            mTempModelPara.mFPara.modelParameters.usingCircleModel = (Common.UserConfig.ModelShape == 0 ? false : true);
            mTempModelPara.mFPara.modelParameters.mDetectPriority = (TDetectMetholdPriorityCSharp)Common.UserConfig.currentDetectPriority;
            mTempModelPara.mFPara.fitLineParameters.kLinePolarity = (TLinePolarityCSharp)Common.UserConfig.markColor;
            // Only the line type takes the scan direction and only the generic corner type takes
            // the corner direction; both settings come from the one shared direction box.
            if (Common.UserConfig.markType == (int)(TModelTypeCSharp.eLine))
            {
                mTempModelPara.mFPara.fitLineParameters.kLineType = (TLineTypeCSharp)Common.UserConfig.LineMarkDirection;
            }
            else if (Common.UserConfig.markType == (int)(TModelTypeCSharp.eGenericCorner))
            {
                mTempModelPara.mFPara.fitGenericCornerParameters.cornerType.corner_direction = (TGenericCornerDirectionCSharp)Common.UserConfig.GenericCornerDirection;
            }
            mTempModelPara.mFPara.detectMinScore = Common.UserConfig.FValidScore;

            if (mTempModelPara.mFPara.kModelType == TModelTypeCSharp.eLine)
            {
                // For a line the colour part of the name is a polarity label: feature colour
                // eBlack gets the white-to-black text, any other colour black-to-white. A black
                // line template is named type text, then the white-to-black text, then
                // bcs.getCurrentTime(1).
                if (mTempModelPara.mFPara.modelParameters.kFeatureColor == TFeatureColorCSharp.eBlack)
                {
                    mTempModelPara.mName = modelParaConvert.ModelTypeToStr(mTempModelPara.mFPara.kModelType) 
                        + LanguageString.cbxMarkColorItemsWhite2Black[Common.UserConfig.languageType] + bcs.getCurrentTime(1);
                }
                else
                {
                    mTempModelPara.mName = modelParaConvert.ModelTypeToStr(mTempModelPara.mFPara.kModelType) 
                        + LanguageString.cbxMarkColorItemsBlack2White[Common.UserConfig.languageType] + bcs.getCurrentTime(1);
                }
            }
            else
            {
                // Other types are named type text, colour text and time; a black cross, for
                // example, becomes the cross text, the black text and the time string.
                mTempModelPara.mName = modelParaConvert.ModelTypeToStr(mTempModelPara.mFPara.kModelType) 
                    + modelParaConvert.ModelMarkColorToStr(mTempModelPara.mFPara.modelParameters.kFeatureColor) 
                    + bcs.getCurrentTime(1);
            }

            mTempModelPara.mCreateTime = bcs.getCurrentTime(2);

            // The camera's exposure, gain and gamma at capture are logged and kept with the
            // template as the string from LightParaToStr.
            TLightParaCSharp Light = new TLightParaCSharp();
            Light.exploreTime = Common.UserConfig.cameraConfig[camIdx].cameraPara.exploreTime;
            bcs.outputDebugString("  exploreTime  " + Light.exploreTime.ToString());
            Light.gain = Common.UserConfig.cameraConfig[camIdx].cameraPara.gain;
            bcs.outputDebugString("  gain  " + Light.gain.ToString());
            Light.gamma = Common.UserConfig.cameraConfig[camIdx].cameraPara.gamma;
            bcs.outputDebugString("  gamma  " + Light.gamma.ToString());
            mTempModelPara.mLightParas = modelParaConvert.LightParaToStr(Light);

            mTempModelPara.mFPara.fitUniversalParameters.constrainType = Common.UserConfig.GenericMarkConstrain;
            // The detect priority is reset to 0 once it has been copied into this template, so a
            // non-default priority applies only to the next template built.
            Common.UserConfig.currentDetectPriority = 0;
            return mTempModelPara;
        }
        #endregion

        /// <summary>
        /// Makes template aID current in UserConfig, the model system and Common.mFCurrentModel on
        /// the control's thread. The list and preview are left as they are, so the highlighted row
        /// can differ from the current template afterwards.
        /// </summary>
        public void addMemoryModel(int aID)
        {
            this.BeginInvoke(new Action(() =>
            {
                Common.UserConfig.currentModelID = aID;
                Common.ModelSystem.setCurrentModelPara(aID);
                Common.mFCurrentModel = Common.ModelSystem.getCurrentModelPara();
                valreVo.LogView.Log(LogLevel.eDebug, "addMemoryModel ModelID:" + aID.ToString() + " to EVVIZA");
            }));
        }

        #region 模板操作

        /// <summary>
        /// Turns a region drawn on camera camIdx into a stored template. camIdx also becomes
        /// currentCamID, which btnDetecte_Click uses when detection runs on a single camera.
        /// </summary>
        public void doAddModel(int camIdx, Rectangle aModelRect)
        {
            // The ROI tool is closed through BeginInvoke, so when this runs on the UI thread the
            // close happens only after the method returns.
            closeGetModel(camIdx);
            Common.UserConfig.currentCamID = camIdx;
            // Views that show a reduced image report the region in reduced pixels, so each
            // coordinate is scaled back up; with lowPixelScale 2 the rectangle at (10, 20) sized
            // 30×40 becomes (20, 40) sized 60×80.
            if (Common.UserConfig.cameraConfig[camIdx].cameraPara.needShowLowPixel)
            {
                aModelRect.X = aModelRect.X * Common.UserConfig.cameraConfig[camIdx].cameraPara.lowPixelScale;
                aModelRect.Y = aModelRect.Y * Common.UserConfig.cameraConfig[camIdx].cameraPara.lowPixelScale;
                aModelRect.Width = aModelRect.Width * Common.UserConfig.cameraConfig[camIdx].cameraPara.lowPixelScale;
                aModelRect.Height = aModelRect.Height * Common.UserConfig.cameraConfig[camIdx].cameraPara.lowPixelScale;
            }

            // With the detect area shown, a region not wholly inside the camera's ImgDetectROI is
            // refused before anything is built; Rectangle.Contains also accepts a region whose
            // edges lie on the area's edges.
            if (Common.UserConfig.showDetecteROI)
            {
                if (!Common.UserConfig.cameraConfig[camIdx].ImgDetectROI.toRectangle().Contains(aModelRect))
                {
                    MessageBox.Show(LanguageString.markDetectGetModelFailedNotWithinDetAreaTipStr[Common.UserConfig.languageType], 
                        LanguageString.markDetectWarningTipStr[Common.UserConfig.languageType], MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    return;
                }
            }

            TModelCSharp mTempModelPara = this.UI2ModelPara(aModelRect, camIdx);

            // EXGProcessType 4 or 5 passes changeMarkColor as true to AddModelToDataBase; any
            // other value passes false.
            bool changeMarkColor = false;
            if (Common.UserConfig.EXGProcessType == 5 || Common.UserConfig.EXGProcessType == 4)
            {
                changeMarkColor = true;
            }
            // The GetModelMode application parameter overrides the mode copied from
            // UserConfig.ModelMode: CreateEdge gives 1, CreateCali 2, CreateAOI 3, and any other
            // value 0.
            string mode = csUse.APPgetParamString("GetModelMode");
            if (mode == "CreateEdge")
                mTempModelPara.mCreateModelMode = 1;
            else if (mode == "CreateCali")
                mTempModelPara.mCreateModelMode = 2;
            else if (mode == "CreateAOI")
                mTempModelPara.mCreateModelMode = 3;
            else
                mTempModelPara.mCreateModelMode = 0;

            TModelCSharp mAddModel = Common.ModelSystem.AddModelToDataBase(camIdx, mTempModelPara, changeMarkColor);

            // On success the list is rebuilt and its last row selected, which raises ShowModelPic
            // and loads that row's template; Common.mFCurrentModel and currentModelID are then set
            // from the returned template itself.
            if (mAddModel.mIsHaveRes == true)
            {
                UpdateModelListView();
                SelectLastModel();
                Common.mFCurrentModel = mAddModel;
                Common.UserConfig.currentModelID = mAddModel.mID;
                // When the program was opened by a host process, the host is told the new
                // template's id.
                if (Common.IsOpenedByProcess == true)
                {
                    Common.VisionSystem.replyGetModelDone(mAddModel.mID);
                }
                bcs.appShowMessage(LanguageString.markDetectAppShowMessageAddTemplate[Common.UserConfig.languageType] + mAddModel.mName, 2);
            }
            else
            {
                // On failure an expert may confirm to open the template editor in create mode with
                // the returned template, except for multi-circle templates, which the editor does
                // not take; other users only get a warning.
                if (Common.UserConfig.expertRights == true)
                {
                    if (MessageBox.Show(LanguageString.markDetectGetModelFailedExpertTipStr[Common.UserConfig.languageType], 
                            LanguageString.markDetectWarningTipStr[Common.UserConfig.languageType], MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        if (mAddModel.mFPara.kModelType == TModelTypeCSharp.eCircles)
                        {
                            MessageBox.Show(LanguageString.markDetectMultiCirclesUnspportTipStr[Common.UserConfig.languageType], 
                                LanguageString.markDetectWarningTipStr[Common.UserConfig.languageType], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                            FfrmModelSet.ShowForm(mAddModel, TModelSetFormState.csCreateModel, camIdx);

                    }
                }
                else
                {
                    MessageBox.Show(LanguageString.markDetectGetModelFailedTipStr[Common.UserConfig.languageType], 
                        LanguageString.markDetectWarningTipStr[Common.UserConfig.languageType], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

        }

        /// <summary>
        /// Deletes each selected row's template, then rebuilds the list and selects the last row,
        /// which makes that template current through ShowModelPic. The row text is split at its
        /// first colon, so "12:name" gives id 12 and the name keeps any later colons; each row text
        /// must contain a colon, as UpdateModelListView writes it, or Substring throws.
        /// </summary>
        void doDeleteModel()
        {
            foreach (ListViewItem item in ModelListView.SelectedItems)
            {
                string text = item.SubItems[1].Text;
                int index = text.IndexOf(":");
                string prefix = text.Substring(0, index);
                string orignl = text.Substring(index + 1, text.Length - index - 1);
                int mID = Convert.ToInt32(prefix);

                ExecuteDeleteModel(mID, orignl);

                bcs.appShowMessage(LanguageString.markDetectAppShowMessageDeleteTemplate[Common.UserConfig.languageType] + orignl, 2);
            }
            UpdateModelListView();
            SelectLastModel();
        }

        /// <summary>
        /// Removes the database record and then the preview bitmap at GAppModelConfigPath + name +
        /// ".bmp" if that file exists. aModelName must be the stored mName, without the id prefix
        /// the list adds.
        /// </summary>
        void ExecuteDeleteModel(int aID, string aModelName)
        {
            Common.ModelSystem.DeleteModelToDataBase(aID);
            string picPath = Common.GAppModelConfigPath + aModelName + ".bmp";
            if (File.Exists(picPath))
            {
                System.IO.File.Delete(picPath);
            }
        }
        /// <summary>
        /// Selecting a row raises SelectedIndexChanged, so ShowModelPic makes the last template
        /// current; with an empty list nothing changes.
        /// </summary>
        public void SelectLastModel()
        {
            if (ModelListView.Items.Count > 0)
                ModelListView.Items[ModelListView.Items.Count - 1].Selected = true;
        }
        /// <summary>
        /// Makes the selected row's template current in UserConfig, the model system and
        /// Common.mFCurrentModel, then shows its picture and names it in the message bar.
        /// MultiSelect is off, so the loop sees at most one row, and none when the event comes from
        /// a selection being cleared.
        /// </summary>
        void ShowModelPic(object sender, EventArgs e)
        {
            foreach (ListViewItem item in ModelListView.SelectedItems)
            {
                string text = item.SubItems[1].Text;
                int index = text.IndexOf(":");
                string prefix = text.Substring(0, index);
                string orignl = text.Substring(index + 1, text.Length - index - 1);
                int mID = Convert.ToInt32(prefix);

                Common.UserConfig.currentModelID = mID;
                Common.ModelSystem.setCurrentModelPara(mID);
                Common.mFCurrentModel = Common.ModelSystem.getCurrentModelPara();

                // Circle templates are shown cut to an ellipse. getCircleROIPic disposes the
                // bitmap it is given, so it receives a copy and the template's own mImage stays
                // usable.
                if (Common.mFCurrentModel.mFPara.modelParameters.usingCircleModel == true)
                {
                    Bitmap picModel = Common.mFCurrentModel.mImage;
                    this.ModelView.Image = getCircleROIPic(new Bitmap(picModel));
                }
                else
                {
                    ModelView.Image = Common.mFCurrentModel.mImage;
                }

                bcs.appShowMessage(LanguageString.markDetectAppShowMessageCurrentTemplate[Common.UserConfig.languageType] + orignl, 2);
            }
        }
        /// <summary>
        /// The context menu opens only on a right click that lands on a row; clicks on empty space
        /// or with other buttons do nothing here.
        /// </summary>
        void ModelListView_MouseClick(object sender, MouseEventArgs e)
        {
            ListView lstView = (ListView)sender;
            ListViewItem item = lstView.GetItemAt(e.X, e.Y);
            if (item != null && e.Button == MouseButtons.Right)
            {
                listViewMenuStrip.Show(lstView, e.X, e.Y);
            }
        }

        /// <summary>
        /// Rebuilds the list and its icons from the model database. It returns false, and changes
        /// nothing, while the list is hidden in a standalone start.
        /// </summary>
        public bool UpdateModelListView()
        {
            try
            {
                // A host hides this panel for good but edits and deletes templates by id in this list.
                if (ModelListView.Visible == true || Common.IsOpenedByProcess)
                {
                    // The image list is cleared and rebuilt together with the rows, so each row's
                    // ImageIndex stays equal to its icon's position.
                    ModelListView.BeginUpdate();
                    ModelListView.Items.Clear();
                    ModelIconImageList.Images.Clear();
                    List<TModelCSharp> modelParams = Common.ModelSystem.getAllModelPara();

                    for (int i = 0; i < modelParams.Count; i++)
                    {
                        // add new listview
                        int aId = Convert.ToInt32(modelParams[i].mID);
                        string aName = modelParams[i].mName;
                        Bitmap aBmp = modelParams[i].mImage;
                        // A template with no picture is deleted from the database and disk rather
                        // than just hidden, so every refresh also prunes such records. Skipped
                        // entries add neither an icon nor a row, keeping the indexes aligned.
                        if (aBmp == null)
                        {
                            ExecuteDeleteModel(aId, aName);
                            continue;
                        }
                            
                        ModelIconImageList.Images.Add(aBmp);
                        ListViewItem lItem = new ListViewItem();
                        lItem.ImageIndex = ModelIconImageList.Images.Count - 1;
                        // The second column holds "id:name", e.g. "7:" followed by the template
                        // name; every handler that acts on a row parses the id back from this
                        // text.
                        lItem.SubItems.Add(aId.ToString() + ":" + aName);
                        ModelListView.Items.Add(lItem);
                    }
                    ModelListView.EndUpdate();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Any exception shows a message and returns false, the same result as the hidden
                // case, so InitParas falls back to the default type and colour.
                bcs.appShowMessage(LanguageString.markDetectAppShowMessageUpdateException[Common.UserConfig.languageType], 0);
                return false;
            }
        }
        #endregion

        #region 模板类型&对应模板可选参数

        /// <summary>
        /// Shows the options that fit the chosen type by comparing the shown text with the language
        /// strings: the line type shows the π-centre and direction rows, generic corner shows only
        /// the direction row, and every other type hides both. Each branch refills the colour box
        /// and, where shown, the direction box from Common.mFCurrentModel.
        /// </summary>
        void ModelTypeChanged(object sender, EventArgs e)
        {
            if (cbxMarkType.Text == LanguageString.markTypeLine[Common.UserConfig.languageType])
            {
                // Each visibility switch is guarded by the current state, and ShowLineControls or
                // HideLineControls runs only when the direction row really appears or disappears,
                // so repeated selections do not stack their 15-pixel shifts.
                if ((!lblPICenterScan.Visible) && (!cbxPICenter.Visible))
                {
                    lblPICenterScan.Visible = true;
                    cbxPICenter.Visible = true;
                }

                if ((!label_Line.Visible) && (!cbxLineDirection.Visible))
                {
                    label_Line.Visible = true;
                    cbxLineDirection.Visible = true;
                    ShowLineControls();
                }
                cbxMarkColor.Items.Clear();
                cbxMarkColor.Items.AddRange(new object[] {  LanguageString.cbxMarkColorItemsWhite2Black[Common.UserConfig.languageType],
                                                            LanguageString.cbxMarkColorItemsBlack2White[Common.UserConfig.languageType]});
                cbxMarkColor.SelectedIndex = (int)Common.mFCurrentModel.mFPara.fitLineParameters.kLinePolarity;

                // Line directions are four scan directions indexed by kLineType, one fewer than
                // the designer list.
                cbxLineDirection.Items.Clear();
                cbxLineDirection.Items.AddRange(new object[]{ LanguageString.cbxLineDirectionItemsUp2Down[Common.UserConfig.languageType],
                                                            LanguageString.cbxLineDirectionItemsDown2Up[Common.UserConfig.languageType],
                                                            LanguageString.cbxLineDirectionItemsLeft2Right[Common.UserConfig.languageType],
                                                            LanguageString.cbxLineDirectionItemsRight2Left[Common.UserConfig.languageType]});
                cbxLineDirection.SelectedIndex = (int)Common.mFCurrentModel.mFPara.fitLineParameters.kLineType;

                cbxPICenter.Items.Clear();
                cbxPICenter.Items.AddRange(new object[] {LanguageString.cbxPICenterentItemsFalse[Common.UserConfig.languageType], 
                                                        LanguageString.cbxPICenterentItemsTrue[Common.UserConfig.languageType]});
                // The π-centre choice comes from UserConfig, not from the template; index 1 means
                // enabled.
                cbxPICenter.SelectedIndex = Common.UserConfig.PICenterScanEnable ? 1 : 0;
            }
            else if (cbxMarkType.Text == LanguageString.markTypeGenericCorner[Common.UserConfig.languageType])
            {
                if ((lblPICenterScan.Visible) && (cbxPICenter.Visible))
                {
                    lblPICenterScan.Visible = false;
                    cbxPICenter.Visible = false;
                }

                if ((!label_Line.Visible) && (!cbxLineDirection.Visible))
                {
                    label_Line.Visible = true;
                    cbxLineDirection.Visible = true;
                    ShowLineControls();
                }

                // For generic corners the colour order is black then white, as in the other
                // branch, so the index comes from the same kFeatureColor value.
                cbxMarkColor.Items.Clear();
                cbxMarkColor.Items.AddRange(new object[] {  LanguageString.cbxMarkColorItemsBlack[Common.UserConfig.languageType],
                                                            LanguageString.cbxMarkColorItemsWhite[Common.UserConfig.languageType]});
                cbxMarkColor.SelectedIndex = (int)Common.mFCurrentModel.mFPara.modelParameters.kFeatureColor;

                // For a generic corner the same box lists eight corner directions, indexed by
                // corner_direction.
                cbxLineDirection.Items.Clear();
                cbxLineDirection.Items.AddRange(new object[]{ LanguageString.cbxCornerDirectionItemsTopLeft[Common.UserConfig.languageType],
                                                            LanguageString.cbxCornerDirectionItemsTop[Common.UserConfig.languageType],
                                                            LanguageString.cbxCornerDirectionItemsTopRight[Common.UserConfig.languageType],
                                                            LanguageString.cbxCornerDirectionItemsRight[Common.UserConfig.languageType],
                                                            LanguageString.cbxCornerDirectionItemsBottomRight[Common.UserConfig.languageType],
                                                            LanguageString.cbxCornerDirectionItemsBottom[Common.UserConfig.languageType],
                                                            LanguageString.cbxCornerDirectionItemsBottomLeft[Common.UserConfig.languageType],
                                                            LanguageString.cbxCornerDirectionItemsLeft[Common.UserConfig.languageType]
                });
                cbxLineDirection.SelectedIndex = (int)Common.mFCurrentModel.mFPara.fitGenericCornerParameters.cornerType.corner_direction;
            }
            else
            {
                if ((lblPICenterScan.Visible) && (cbxPICenter.Visible))
                {
                    lblPICenterScan.Visible = false;
                    cbxPICenter.Visible = false;
                }

                if ((label_Line.Visible) && (cbxLineDirection.Visible))
                {
                    label_Line.Visible = false;
                    cbxLineDirection.Visible = false;
                    HideLineControls();
                }

                cbxMarkColor.Items.Clear();
                cbxMarkColor.Items.AddRange(new object[] {  LanguageString.cbxMarkColorItemsBlack[Common.UserConfig.languageType],
                                                            LanguageString.cbxMarkColorItemsWhite[Common.UserConfig.languageType]});
                cbxMarkColor.SelectedIndex = (int)Common.mFCurrentModel.mFPara.modelParameters.kFeatureColor;
            }
            // The type is stored by converting the shown text, after the colour and direction
            // boxes have been refilled and their own handlers have stored their values.
            Common.UserConfig.markType = (int)(modelParaConvert.StrToModelType(cbxMarkType.Text));
        }
        /// <summary>
        /// Stores the colour by converting the shown text, which for lines is the polarity text.
        /// </summary>
        void cbxMarkColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            Common.UserConfig.markColor = (int)(modelParaConvert.StrToModelMarkColor(cbxMarkColor.Text));

        }
        /// <summary>
        /// The direction box holds two settings: for the generic corner it stores the corner
        /// direction, for any other type the line scan direction.
        /// </summary>
        void cbxLineDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxMarkType.Text == LanguageString.markTypeGenericCorner[Common.UserConfig.languageType])
            {
                Common.UserConfig.GenericCornerDirection = (int)(modelParaConvert.StrToModelGenericCornerMarkDirection(cbxLineDirection.Text));
            }
            else
            {
                Common.UserConfig.LineMarkDirection = (int)(modelParaConvert.StrToModelLineMarkDirection(cbxLineDirection.Text));
            }

        }
        /// <summary>
        /// Grows the parameter box by 15 pixels and moves the library box down by 15 while
        /// shrinking it by 15, so its bottom edge stays put; from the designer values the library
        /// goes from y 280, height 217 to y 295, height 202, ending at 497 both times.
        /// HideLineControls undoes each step.
        /// </summary>
        void ShowLineControls()
        {
            groupBoxModelPara.Height = groupBoxModelPara.Height + 15;
            groupBoxModelLibrary.Height = groupBoxModelLibrary.Height - 15;
            groupBoxModelLibrary.Location = new Point(groupBoxModelLibrary.Location.X, groupBoxModelLibrary.Location.Y + 15);
        }
        void HideLineControls()
        {
            groupBoxModelPara.Height = groupBoxModelPara.Height - 15;
            groupBoxModelLibrary.Height = groupBoxModelLibrary.Height + 15;
            groupBoxModelLibrary.Location = new Point(groupBoxModelLibrary.Location.X, groupBoxModelLibrary.Location.Y - 15);
        }

       
        #endregion

        #region 按钮响应
        /// <summary>
        /// Starts region drawing on the control's thread, so callers on other threads can trigger
        /// it.
        /// </summary>
        public void getModel()
        {
            this.BeginInvoke(new Action(() =>
            {
                btnGetROI_Click(null, null);
            }));
        }
        void closeGetModel(int camIdx)
        {
            this.BeginInvoke(new Action(() =>
            {
                FfrmCameraView.FCameraViewList[camIdx].CloseGetROI();
            }));
        }
        /// <summary>
        /// Starts region drawing in each of the first currentCameraNum camera views, as a rectangle
        /// when ModelShape equals csROIShapeRect and as a circle otherwise; ModelShape follows the
        /// circle checkbox.
        /// </summary>
        void btnGetROI_Click(object sender, EventArgs e)
        {
            if (Common.UserConfig.ModelShape == (int)TROIShapeCSharp.csROIShapeRect)
            {
                for (int i = 0; i < Common.UserConfig.currentCameraNum; ++i)
                {
                    FfrmCameraView.FCameraViewList[i].GetRectROI();
                }
            }
            else
            {
                for (int i = 0; i < Common.UserConfig.currentCameraNum; ++i)
                {
                    FfrmCameraView.FCameraViewList[i].GetCircleROI();
                }
            }
        }

        /// <summary>
        /// With camerasDetecteMethod 0 the loop adds currentCameraNum entries, all with the current
        /// template id; any other value sends one entry for currentCamID, the camera that last
        /// supplied a template through doAddModel.
        /// </summary>
        void btnDetecte_Click(object sender, EventArgs e)
        {
            TCommandDetecteParaCSharp para = new TCommandDetecteParaCSharp();
            List<TCommandDetecteParaCSharp> paraList = new List<TCommandDetecteParaCSharp>();
            if (Common.UserConfig.camerasDetecteMethod == 0)
            {
                for (int i = 0; i < Common.UserConfig.currentCameraNum; ++i)
                {
                    para.mCamerIdx = i;
                    para.mModelId = Common.UserConfig.currentModelID;
                    paraList.Add(para);
                }
            }
            else
            {
                para.mCamerIdx = Common.UserConfig.currentCamID;
                para.mModelId = Common.UserConfig.currentModelID;
                paraList.Add(para);
            }
            Common.DetectSystem.doDetectTask(paraList);
        }

        /// <summary>
        /// Selects the row for aID and deletes the selection, both on the control's thread.
        /// </summary>
        public void deleteModel(int aID)
        {
            this.BeginInvoke(new Action(() =>
            {
                // Mono keeps no ListView selection before the list has a window, and in host mode
                // this panel is hidden before it gets one; reading Handle creates it.
                IntPtr aListHandle = ModelListView.Handle;
                foreachListView(aID);
                btnModelDelete_Click(null, null);
            }));
        }

        void btnModelDelete_Click(object sender, EventArgs e)
        {
            doDeleteModel();
        }

        /// <summary>
        /// Selects the row for aID, makes that template current and opens the editor; when no row
        /// has aID the editor opens on the template that was current already.
        /// </summary>
        public void modifyModel(int aID)
        {
            this.BeginInvoke(new Action(() =>
            {
                foreach (ListViewItem item in ModelListView.Items)
                {
                    string text = item.SubItems[1].Text;
                    int index = text.IndexOf(":");
                    string prefix = text.Substring(0, index);
                    string orignl = text.Substring(index + 1, text.Length - index - 1);
                    int mID = Convert.ToInt32(prefix);

                    if (aID == mID)
                    {
                        item.Selected = true;
                        Common.ModelSystem.setCurrentModelPara(aID);
                        Common.mFCurrentModel = Common.ModelSystem.getCurrentModelPara();
                    }

                }
                btnModelsModify_Click(null, null);
            }));
        }

        /// <summary>
        /// Clears the selection and selects the row whose parsed id equals aID; with no matching
        /// row the selection stays as it was.
        /// </summary>
        public void foreachListView(int aID)
        {
            foreach (ListViewItem item in ModelListView.Items)
            {
                string text = item.SubItems[1].Text;
                int index = text.IndexOf(":");
                string prefix = text.Substring(0, index);
                string orignl = text.Substring(index + 1, text.Length - index - 1);
                int mID = Convert.ToInt32(prefix);

                if (aID == mID)
                {
                    ModelListView.SelectedItems.Clear();
                    item.Selected = true;
                }

            }
        }

        /// <summary>
        /// Opens the editor on Common.mFCurrentModel in the edit-in-library state with camera index
        /// 0; multi-circle templates are refused with a warning.
        /// </summary>
        void btnModelsModify_Click(object sender, EventArgs e)
        {
            if (Common.mFCurrentModel.mFPara.kModelType == TModelTypeCSharp.eCircles)
            {
                MessageBox.Show(LanguageString.markDetectMultiCirclesUnspportTipStr[Common.UserConfig.languageType], 
                    LanguageString.markDetectWarningTipStr[Common.UserConfig.languageType], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
                FfrmModelSet.ShowForm(Common.mFCurrentModel, TModelSetFormState.csEditModelInLib, 0);
        }

        void btnReconnectCam_Click(object sender, EventArgs e)
        {
            Common.CameraOperator.reconnectCamera();
        }

        void btnCameraSet_Click(object sender, EventArgs e)
        {
            Common.frmChange.Invoke((int)TChangeFormCSharp.OP_CHANGE_TO_CAMERA);
        }

        /// <summary>
        /// Asks the form switcher to show the vision page; the designer hides this button.
        /// </summary>
        void btnMeasureDetect_Click(object sender, EventArgs e)
        {
            Common.frmChange.Invoke((int)TChangeFormCSharp.OP_CHANGE_TO_VISION);
        }

        /// <summary>
        /// Stores 1 for circle and 0 for rectangle; btnGetROI_Click, UI2ModelPara and InitParas
        /// read this value.
        /// </summary>
        private void chkCircleROI_CheckedChanged(object sender, EventArgs e)
        {
            Common.UserConfig.ModelShape = chkCircleROI.Checked == true ? 1 : 0;
        }

        /// <summary>
        /// Only users with expert rights see the delete and edit buttons; public so the rights can
        /// be reapplied after they change.
        /// </summary>
        public void isEnterExpertRight()
        {
            if (Common.UserConfig.expertRights == true)
            {
                btnModelDelete.Visible = true;
                btnModelsModify.Visible = true;
            }
            else
            {
                btnModelDelete.Visible = false;
                btnModelsModify.Visible = false;
            }
        }
        #endregion

        #region 提取原图中的感兴趣区域
        /// <summary>
        /// Returns a bitmap of the same size in which only the ellipse inscribed in the image is
        /// painted with the image as a texture; outside it the pixels stay transparent, since a new
        /// Bitmap starts with zero alpha. A 200×100 picture keeps a 200-wide, 100-high ellipse. The
        /// using block disposes the argument once drawing is done.
        /// </summary>
        Bitmap getCircleROIPic(Bitmap aBitmap)
        {
            using (var img = aBitmap)
            {
                Bitmap bmp = new Bitmap(img.Width, img.Height);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.FillEllipse(new TextureBrush(img), 0, 0, img.Width, img.Height);
                }
                return bmp;
            }
        }
        #endregion

        /// <summary>
        /// The context-menu delete acts on the selected row, as the delete button does.
        /// </summary>
        private void 删除单个模板ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnModelDelete_Click(null, null);
        }

        /// <summary>
        /// Deletes every listed template on the control's thread.
        /// </summary>
        public void deleteAllModel()
        {
            this.BeginInvoke(new Action(() =>
            {
                删除所有模板ToolStripMenuItem_Click(null, null);
            }));
        }

        /// <summary>
        /// Deletes every row's template by its parsed id and name, then rebuilds the list.
        /// Templates without a picture were already removed during the last rebuild, so this
        /// removes all templates the list showed.
        /// </summary>
        private void 删除所有模板ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in ModelListView.Items)
            {
                string text = item.SubItems[1].Text;
                int index = text.IndexOf(":");
                string prefix = text.Substring(0, index);
                string orignl = text.Substring(index + 1, text.Length - index - 1);
                int mID = Convert.ToInt32(prefix);
                ExecuteDeleteModel(mID, orignl);
            }
            UpdateModelListView();
            bcs.appShowMessage(LanguageString.markDetectAppShowMessageDeleteAllTemplates[Common.UserConfig.languageType], 2);
        }

        /// <summary>
        /// Index 1 enables π-centre scanning; after storing it the whole user configuration is sent
        /// to the vision system through setUserConfigTCP.
        /// </summary>
        private void cbxPICenterent_SelectedIndexChanged(object sender, EventArgs e)
        {
            Common.UserConfig.PICenterScanEnable = (cbxPICenter.SelectedIndex == 1 ? true : false);
            Common.VisionSystem.setUserConfigTCP(Common.UserConfig.toTCPUserConfigPara());
        }
    }
}
