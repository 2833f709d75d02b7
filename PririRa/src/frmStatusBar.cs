/*
 * Builds a one-row status strip of toggles and a button, and sets their captions from
 * Common.UserConfig.languageType. At construction loadPara copies the saved flags into the check
 * boxes. For each overlay saved as on, it also pushes every camera's rectangle to
 * Common.VisionSystem. After that, each toggle writes its flag back into Common.UserConfig and
 * drives the camera view through CommonFrm.FfrmCameraView, and three of them resend the
 * configuration with setUserConfigTCP. OpenDetRegion and OpenEvaRegion let other code switch the
 * overlays by posting to the UI thread, which then runs the same handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyvoZo;
using Newtonsoft.Json.Linq;

namespace PririRa
{
    public class frmStatusBar : UserControl
    {
        private IContainer components = null;
        private Button btnMouseLocate;
        private Label lblCameraType;
        private CheckBox chkEvaRegion;
        private CheckBox chkControlPanel;
        private CheckBox chkDetRegion;
        private CheckBox chkAIseg;
        private TableLayoutPanel tableLayoutPanel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnMouseLocate = new System.Windows.Forms.Button();
            this.lblCameraType = new System.Windows.Forms.Label();
            this.chkEvaRegion = new System.Windows.Forms.CheckBox();
            this.chkControlPanel = new System.Windows.Forms.CheckBox();
            this.chkDetRegion = new System.Windows.Forms.CheckBox();
            this.chkAIseg = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMouseLocate
            // 
            this.btnMouseLocate.Location = new System.Drawing.Point(261, 0);
            this.btnMouseLocate.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnMouseLocate.Name = "btnMouseLocate";
            this.btnMouseLocate.Size = new System.Drawing.Size(71, 22);
            this.btnMouseLocate.TabIndex = 2;
            this.btnMouseLocate.Text = "鼠标定位";
            this.btnMouseLocate.UseVisualStyleBackColor = true;
            this.btnMouseLocate.Click += new System.EventHandler(this.btnMouseLocate_Click);
            // 
            // lblCameraType
            // 
            this.lblCameraType.AutoSize = true;
            this.lblCameraType.Location = new System.Drawing.Point(433, 5);
            this.lblCameraType.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblCameraType.Name = "lblCameraType";
            this.lblCameraType.Size = new System.Drawing.Size(35, 12);
            this.lblCameraType.TabIndex = 3;
            this.lblCameraType.Text = "相机:";
            this.lblCameraType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkEvaRegion
            // 
            this.chkEvaRegion.AutoSize = true;
            this.chkEvaRegion.Location = new System.Drawing.Point(175, 3);
            this.chkEvaRegion.Name = "chkEvaRegion";
            this.chkEvaRegion.Size = new System.Drawing.Size(72, 16);
            this.chkEvaRegion.TabIndex = 1;
            this.chkEvaRegion.Text = "图像评价";
            this.chkEvaRegion.UseVisualStyleBackColor = true;
            // 
            // chkControlPanel
            // 
            this.chkControlPanel.AutoSize = true;
            this.chkControlPanel.Location = new System.Drawing.Point(347, 3);
            this.chkControlPanel.Name = "chkControlPanel";
            this.chkControlPanel.Size = new System.Drawing.Size(72, 16);
            this.chkControlPanel.TabIndex = 4;
            this.chkControlPanel.Text = "控制面板";
            this.chkControlPanel.UseVisualStyleBackColor = true;
            this.chkControlPanel.CheckedChanged += new System.EventHandler(this.chkControlPanel_CheckedChanged);
            // 
            // chkDetRegion
            // 
            this.chkDetRegion.AutoSize = true;
            this.chkDetRegion.Location = new System.Drawing.Point(89, 3);
            this.chkDetRegion.Name = "chkDetRegion";
            this.chkDetRegion.Size = new System.Drawing.Size(72, 16);
            this.chkDetRegion.TabIndex = 0;
            this.chkDetRegion.Text = "检测区域";
            this.chkDetRegion.UseVisualStyleBackColor = true;
            // 
            // chkAIseg
            // 
            this.chkAIseg.AutoSize = true;
            this.chkAIseg.Location = new System.Drawing.Point(3, 3);
            this.chkAIseg.Name = "chkAIseg";
            this.chkAIseg.Size = new System.Drawing.Size(60, 16);
            this.chkAIseg.TabIndex = 0;
            this.chkAIseg.Text = "AI推理";
            this.chkAIseg.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.Controls.Add(this.chkAIseg, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkDetRegion, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkControlPanel, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkEvaRegion, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCameraType, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnMouseLocate, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(362, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(521, 22);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // frmStatusBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximumSize = new System.Drawing.Size(0, 22);
            this.MinimumSize = new System.Drawing.Size(0, 22);
            this.Name = "frmStatusBar";
            this.Size = new System.Drawing.Size(883, 22);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 状态栏构造函数
        /// </summary>
        public frmStatusBar()
        {
            InitializeComponent();

            // Each caption array is indexed by the integer value of the language type, so every
            // array needs an entry for each language value or the lookup throws.
            this.chkDetRegion.Text = LanguageString.statusBarchkDetRegionText[(int)Common.UserConfig.languageType];   ////检测区域
            this.chkEvaRegion.Text = LanguageString.statusBarChkEvaRegionText[(int)Common.UserConfig.languageType];  ////评价区域
            this.btnMouseLocate.Text = LanguageString.statusBarBtnMouseLocateText[(int)Common.UserConfig.languageType];  ////鼠标定位
            this.lblCameraType.Text = LanguageString.statusBarLblCameraTypeText[(int)Common.UserConfig.languageType];  ////相机：
            this.chkControlPanel.Text = LanguageString.statusBarChkControlPanelText[(int)Common.UserConfig.languageType];  ///控制面板
            this.chkAIseg.Text = LanguageString.statusBarChkAIText[(int)Common.UserConfig.languageType];  //"AI推理";

            // loadPara runs before the three handlers below are attached, so restoring those flags
            // does not reopen overlays or resend the config. chkControlPanel is wired in
            // InitializeComponent, so its handler does run if the saved value is checked.
            loadPara();
            this.chkDetRegion.CheckedChanged += new System.EventHandler(this.chkDetRegion_CheckedChanged);
            this.chkEvaRegion.CheckedChanged += new System.EventHandler(this.chkEvaRegion_CheckedChanged);
            this.chkAIseg.CheckedChanged += new System.EventHandler(this.chkAIseg_CheckedChanged);
        }

        public void updateCamType()
        {
            // The label is the localized prefix followed by the camera type's text; loadPara calls
            // this at its end, and it can be called again to refresh the label.
            TCamType t = (TCamType)(Common.UserConfig.cameraType);
            lblCameraType.Text = LanguageString.statusBarLblCameraTypeText[(int)Common.UserConfig.languageType] + camIdxConvert.CamTypeToString(t);  //相机：
        }

        /// <summary>
        /// 加载参数
        /// </summary>
        private void loadPara()
        {
            chkDetRegion.Checked = Common.UserConfig.showDetecteROI;
            chkAIseg.Checked = Common.UserConfig.aiSegEnable;
            chkEvaRegion.Checked = Common.UserConfig.showEvaROI;
            chkControlPanel.Checked = Common.UserConfig.showModelsForm;
            // Rectangles go to cameras 0 through currentCameraNum-1; with two cameras that is
            // setDetectRect for index 0, then for index 1.
            if (chkDetRegion.Checked)
            {
                for (int i = 0; i < Common.UserConfig.currentCameraNum; i++)
                {
                    Common.VisionSystem.setDetectRect(Common.UserConfig.cameraConfig[i].ImgDetectROI, i);
                }
            }

            if (chkEvaRegion.Checked)
            {
                for (int i = 0; i < Common.UserConfig.currentCameraNum; i++)
                {
                    Common.VisionSystem.setEvaluateRect(Common.UserConfig.cameraConfig[i].ImgEvaRect, i);
                }
            }
            updateCamType();
        }

        /// <summary>
        /// 打开检测区域
        /// </summary>
        public void OpenDetRegion(bool isOpen)
        {
            // BeginInvoke queues the change on the UI thread and returns at once, so any thread
            // can call this once the control's handle exists. Assigning Checked raises
            // chkDetRegion_CheckedChanged only when the value actually changes.
            this.BeginInvoke(new Action(() =>
            {
                chkDetRegion.Checked = isOpen;
            }));
        }

        /// <summary>
        /// 打开评价区域
        /// </summary>
        public void OpenEvaRegion(bool isOpen)
        {
            this.BeginInvoke(new Action(() =>
            {
                chkEvaRegion.Checked = isOpen;
            }));
        }

      
        /// <summary>
        /// AI推理
        /// </summary>
        private void chkAIseg_CheckedChanged(object sender, EventArgs e)
        {
            Common.UserConfig.aiSegEnable = chkAIseg.Checked;

            // The whole user config is converted and sent, not just the changed flag.
            Common.VisionSystem.setUserConfigTCP(Common.UserConfig.toTCPUserConfigPara());
        }
        /// <summary>
        /// 检测区域
        /// </summary>
        private void chkDetRegion_CheckedChanged(object sender, EventArgs e)
        {
            Common.UserConfig.showDetecteROI = chkDetRegion.Checked;
            if (chkDetRegion.Checked)
            {
                CommonFrm.FfrmCameraView.OpenDetRegion();
            }
            else
            {
                CommonFrm.FfrmCameraView.CloseDetRegion();
            }

            Common.VisionSystem.setUserConfigTCP(Common.UserConfig.toTCPUserConfigPara());
        }
        /// <summary>
        /// 评价区域
        /// </summary>
        private void chkEvaRegion_CheckedChanged(object sender, EventArgs e)
        {
            Common.UserConfig.showEvaROI = chkEvaRegion.Checked;
            if (chkEvaRegion.Checked)
            {
                CommonFrm.FfrmCameraView.OpenEvaRegion();
            }
            else
            {
                CommonFrm.FfrmCameraView.CloseEvaRegion();
            }

            Common.VisionSystem.setUserConfigTCP(Common.UserConfig.toTCPUserConfigPara());
        }

        /// <summary>
        /// 鼠标定位
        /// </summary>
        private void btnMouseLocate_Click(object sender, EventArgs e)
        {
            CommonFrm.FfrmCameraView.OpenMouseLocate(true);
        }


        /// <summary>
        /// 操作面板
        /// </summary>
        private void chkControlPanel_CheckedChanged(object sender, EventArgs e)
        {
            Common.UserConfig.showModelsForm = chkControlPanel.Checked;

            // The flag is stored even when no control-panel callback is registered; a registered
            // one is passed the new state.
            if (Common.controlPanel != null) Common.controlPanel.Invoke(chkControlPanel.Checked);
        }
    }
}
