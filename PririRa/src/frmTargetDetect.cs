/*
 * Hosts a side panel where the user picks a detection task, edits its options in a panel made by
 * that task's builder, saves them and starts detection. initTasks registers the blob-detect
 * builder and its options with TaskManager.Instance and fills the selector with the registered
 * names. Choosing an entry fetches that task's builder and options and rebuilds optionsPanel from
 * them. The selector position doubles as the detect type: it is set from the saved config type and
 * cast back to TDetectTypeCSharp when running, so list order must match the enum order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CyvoZo;
using PririRa.BlobDetect;

namespace PririRa
{
    public class frmTargetDetect : UserControl
    {
        private TableLayoutPanel frmMainPanel;
        private TableLayoutPanel taskSelectorPanel;
        private ComboBox cbxTaskSelector;
        private Label lblTaskSelector;
        private Panel optionsPanel;
        private TableLayoutPanel buttonPanel;
        private Button btnSaveOptions;
        private Button btnRunDetect;

        // 当前任务相关
        private ITaskOptions mCurrentOptions;
        /// <summary>
        /// Set together with mCurrentOptions by the selector handler. It stays null until a task is
        /// selected, and while it is null the save button does nothing.
        /// </summary>
        private ITaskUIBuilder mCurrentBuilder;
        private IContainer components = null;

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
            this.frmMainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.taskSelectorPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cbxTaskSelector = new System.Windows.Forms.ComboBox();
            this.lblTaskSelector = new System.Windows.Forms.Label();
            this.optionsPanel = new System.Windows.Forms.Panel();
            this.buttonPanel = new System.Windows.Forms.TableLayoutPanel();
            this.btnSaveOptions = new System.Windows.Forms.Button();
            this.btnRunDetect = new System.Windows.Forms.Button();
            this.frmMainPanel.SuspendLayout();
            this.taskSelectorPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // frmMainPanel
            // 
            this.frmMainPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.frmMainPanel.ColumnCount = 1;
            this.frmMainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.frmMainPanel.Controls.Add(this.taskSelectorPanel, 0, 0);
            this.frmMainPanel.Controls.Add(this.optionsPanel, 0, 1);
            this.frmMainPanel.Controls.Add(this.buttonPanel, 0, 2);
            this.frmMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmMainPanel.Location = new System.Drawing.Point(0, 0);
            this.frmMainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.frmMainPanel.Name = "frmMainPanel";
            this.frmMainPanel.RowCount = 3;
            this.frmMainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.frmMainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 84F));
            this.frmMainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.frmMainPanel.Size = new System.Drawing.Size(220, 500);
            this.frmMainPanel.TabIndex = 0;
            // 
            // taskSelectorPanel
            // 
            this.taskSelectorPanel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.taskSelectorPanel.ColumnCount = 2;
            this.taskSelectorPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.taskSelectorPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.taskSelectorPanel.Controls.Add(this.cbxTaskSelector, 1, 0);
            this.taskSelectorPanel.Controls.Add(this.lblTaskSelector, 0, 0);
            this.taskSelectorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taskSelectorPanel.Location = new System.Drawing.Point(3, 3);
            this.taskSelectorPanel.Name = "taskSelectorPanel";
            this.taskSelectorPanel.Padding = new System.Windows.Forms.Padding(3);
            this.taskSelectorPanel.RowCount = 1;
            this.taskSelectorPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.taskSelectorPanel.Size = new System.Drawing.Size(214, 34);
            this.taskSelectorPanel.TabIndex = 1;
            // 
            // cbxTaskSelector
            // 
            this.cbxTaskSelector.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cbxTaskSelector.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxTaskSelector.FormattingEnabled = true;
            this.cbxTaskSelector.Items.AddRange(new object[] {
            "斑点检测"});
            this.cbxTaskSelector.Location = new System.Drawing.Point(110, 6);
            this.cbxTaskSelector.Name = "cbxTaskSelector";
            this.cbxTaskSelector.Size = new System.Drawing.Size(98, 20);
            this.cbxTaskSelector.TabIndex = 0;
            this.cbxTaskSelector.SelectedIndexChanged += new System.EventHandler(this.cbxTaskSelector_SelectedIndexChanged);
            // 
            // lblTaskSelector
            // 
            this.lblTaskSelector.AutoSize = true;
            this.lblTaskSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTaskSelector.Location = new System.Drawing.Point(6, 3);
            this.lblTaskSelector.Name = "lblTaskSelector";
            this.lblTaskSelector.Size = new System.Drawing.Size(98, 28);
            this.lblTaskSelector.TabIndex = 1;
            this.lblTaskSelector.Text = "检测类型";
            this.lblTaskSelector.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // optionsPanel
            // 
            this.optionsPanel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.optionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionsPanel.Location = new System.Drawing.Point(3, 43);
            this.optionsPanel.Name = "optionsPanel";
            this.optionsPanel.Size = new System.Drawing.Size(214, 414);
            this.optionsPanel.TabIndex = 2;
            // 
            // buttonPanel
            // 
            this.buttonPanel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.buttonPanel.ColumnCount = 2;
            this.buttonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonPanel.Controls.Add(this.btnSaveOptions, 0, 0);
            this.buttonPanel.Controls.Add(this.btnRunDetect, 1, 0);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPanel.Location = new System.Drawing.Point(3, 463);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.RowCount = 1;
            this.buttonPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonPanel.Size = new System.Drawing.Size(214, 34);
            this.buttonPanel.TabIndex = 3;
            // 
            // btnSaveOptions
            // 
            this.btnSaveOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSaveOptions.Location = new System.Drawing.Point(3, 3);
            this.btnSaveOptions.Name = "btnSaveOptions";
            this.btnSaveOptions.Size = new System.Drawing.Size(101, 28);
            this.btnSaveOptions.TabIndex = 0;
            this.btnSaveOptions.Text = "保存检测参数";
            this.btnSaveOptions.UseVisualStyleBackColor = true;
            this.btnSaveOptions.Click += new System.EventHandler(this.btnSaveOptions_Click);
            // 
            // btnRunDetect
            // 
            this.btnRunDetect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRunDetect.Location = new System.Drawing.Point(110, 3);
            this.btnRunDetect.Name = "btnRunDetect";
            this.btnRunDetect.Size = new System.Drawing.Size(101, 28);
            this.btnRunDetect.TabIndex = 1;
            this.btnRunDetect.Text = "检测";
            this.btnRunDetect.UseVisualStyleBackColor = true;
            this.btnRunDetect.Click += new System.EventHandler(this.btnRunDetect_Click);
            // 
            // frmTargetDetect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.frmMainPanel);
            this.MaximumSize = new System.Drawing.Size(220, 0);
            this.MinimumSize = new System.Drawing.Size(0, 500);
            this.Name = "frmTargetDetect";
            this.Size = new System.Drawing.Size(220, 500);
            this.frmMainPanel.ResumeLayout(false);
            this.taskSelectorPanel.ResumeLayout(false);
            this.taskSelectorPanel.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmTargetDetect()
        {
            InitializeComponent();
            // initTasks must come after InitializeComponent, because it fills and selects in
            // cbxTaskSelector, and that selection builds the options panel.
            initUI();
            initTasks();
        }

        /// <summary>
        /// 初始检测界面参数
        /// </summary>
        private void initUI()
        {
            this.lblTaskSelector.Text = LanguageString.targetDetectlblDetTypeText[(int)Common.UserConfig.languageType];  ////"检测类型";
            this.btnSaveOptions.Text = LanguageString.targetDetectbtnSaveOptionsText[(int)Common.UserConfig.languageType];  ////"保存检测参数"
            this.btnRunDetect.Text = LanguageString.targetDetectbtnRunDetText[(int)Common.UserConfig.languageType];  ////"检测";
        }

        /// <summary>
        /// 初始化检测任务
        /// </summary>
        private void initTasks()
        {
            // 创建并注册斑点检测任务
            var blobDetectBuilder = new BlobDetectUIBuilder();
            blobDetectBuilder.LoadConfig();
            var blobDetectOptions = blobDetectBuilder.CreateDefaultOptions();
            TaskManager.Instance.RegisterTask(blobDetectBuilder, blobDetectOptions);

            // 填充任务选择器
            cbxTaskSelector.DataSource = TaskManager.Instance.GetTaskNames().ToList();
            if (cbxTaskSelector.Items.Count > 0)
            {
                // Setting the index raises cbxTaskSelector_SelectedIndexChanged, which builds the
                // options UI. A saved type outside 0..Count-1 makes this assignment throw.
                cbxTaskSelector.SelectedIndex = (int)Common.mFCurrentDetectConfig.mFPara.type;
            }
        }

        /// <summary>
        /// 检测类型切换
        /// </summary>
        private void cbxTaskSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With no selection, SelectedItem is null and ToString throws. The catch turns
                // that, and any failure while building, into a localized message.
                var taskName = cbxTaskSelector.SelectedItem.ToString();
                mCurrentBuilder = TaskManager.Instance.GetBuilder(taskName);
                mCurrentOptions = TaskManager.Instance.GetOptions(taskName);

                if (mCurrentBuilder != null && mCurrentOptions != null)
                {
                    // 清空当前参数面板
                    optionsPanel.Controls.Clear();

                    // 构建并显示新任务的参数界面
                    Control optionsUI = mCurrentBuilder.BuildUI(mCurrentOptions);
                    optionsPanel.Controls.Add(optionsUI);
                }
            }
            catch (Exception)
            {
                bcs.appShowMessage(LanguageString.targetDetectAppShowMessageTaskException[(int)Common.UserConfig.languageType], 0);
            }
        }

        /// <summary>
        /// 保存检测配置
        /// </summary>
        private void btnSaveOptions_Click(object sender, EventArgs e)
        {
            if (mCurrentBuilder != null)
            {
                // The light parameters are refreshed from the selected camera's exposure, gain and
                // gamma before saving, so the saved detect config carries that camera's settings.
                Common.mFCurrentDetectConfig.mLightPara.exploreTime = Common.UserConfig.cameraConfig[Common.UserConfig.currentCamID].cameraPara.exploreTime;
                Common.mFCurrentDetectConfig.mLightPara.gain = Common.UserConfig.cameraConfig[Common.UserConfig.currentCamID].cameraPara.gain;
                Common.mFCurrentDetectConfig.mLightPara.gamma = Common.UserConfig.cameraConfig[Common.UserConfig.currentCamID].cameraPara.gamma;
  
                mCurrentBuilder.SaveConfig();
            }
        }

        /// <summary>
        /// 执行目标检测
        /// </summary>
        private void btnRunDetect_Click(object sender, EventArgs e)
        {
            TCommandTargetDetecteParaCSharp para;
            para = new TCommandTargetDetecteParaCSharp();
            List<TCommandTargetDetecteParaCSharp> paras = new List<TCommandTargetDetecteParaCSharp>();
            // Method 0 adds one request per camera, and any other value adds a single request for
            // currentCamID. With three cameras and method 0, mCamerIdx is set to 0, 1 and 2 in
            // turn before each Add, each time with the selected detect type.
            if (Common.UserConfig.camerasDetecteMethod == 0)
            {
                for (int i = 0; i < Common.UserConfig.currentCameraNum; i++)
                {
                    para.mCamerIdx = i;
                    para.mDetType = (TDetectTypeCSharp)(cbxTaskSelector.SelectedIndex);
                    paras.Add(para);
                }
            }
            else
            {
                para.mCamerIdx = Common.UserConfig.currentCamID;
                para.mDetType = (TDetectTypeCSharp)(cbxTaskSelector.SelectedIndex);
                paras.Add(para);
            }
           
            Common.DetectSystem.doTargetDetectTask(paras);
        }

    }
}
