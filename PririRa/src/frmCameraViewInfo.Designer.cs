namespace PririRa
{
    partial class frmCameraViewInfo
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Collections.Generic.List<int> frameList = new System.Collections.Generic.List<int>();
        private bool tipImgShowflag = false;
        private System.Threading.Mutex mutex = new System.Threading.Mutex();
        public CyvoZo.TDetectRes detectRes = new CyvoZo.TDetectRes();
        public System.Collections.Generic.List<CyvoZo.TDrawString> drawResString = new System.Collections.Generic.List<CyvoZo.TDrawString>();
        public TTargetDetectResCSharp targetDetectRes = new TTargetDetectResCSharp();
        public System.Drawing.Size mImgSize = new System.Drawing.Size();

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CameraViewInfoPanel = new System.Windows.Forms.TableLayoutPanel();
            this.InfoPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblFrameRate = new System.Windows.Forms.Label();
            this.lblImageSize = new System.Windows.Forms.Label();
            this.lblDetecteRes = new System.Windows.Forms.Label();
            this.lblDetecteTime = new System.Windows.Forms.Label();
            this.CameraViewPanel = new System.Windows.Forms.TableLayoutPanel();
            this.FuncPanel = new System.Windows.Forms.Panel();
            this.btnGetEvaRegion = new System.Windows.Forms.Button();
            this.btnGetDetRegion = new System.Windows.Forms.Button();
            this.CameraViewInfoPanel.SuspendLayout();
            this.InfoPanel.SuspendLayout();
            this.FuncPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // CameraViewInfoPanel
            // 
            this.CameraViewInfoPanel.ColumnCount = 1;
            this.CameraViewInfoPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.CameraViewInfoPanel.Controls.Add(this.InfoPanel, 0, 2);
            this.CameraViewInfoPanel.Controls.Add(this.CameraViewPanel, 0, 0);
            this.CameraViewInfoPanel.Controls.Add(this.FuncPanel, 0, 1);
            this.CameraViewInfoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CameraViewInfoPanel.Location = new System.Drawing.Point(0, 0);
            this.CameraViewInfoPanel.Margin = new System.Windows.Forms.Padding(0);
            this.CameraViewInfoPanel.Name = "CameraViewInfoPanel";
            this.CameraViewInfoPanel.RowCount = 3;
            this.CameraViewInfoPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.CameraViewInfoPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.CameraViewInfoPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.CameraViewInfoPanel.Size = new System.Drawing.Size(554, 463);
            this.CameraViewInfoPanel.TabIndex = 11;
            // 
            // InfoPanel
            // 
            this.InfoPanel.ColumnCount = 2;
            this.InfoPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.InfoPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.InfoPanel.Controls.Add(this.lblFrameRate, 0, 0);
            this.InfoPanel.Controls.Add(this.lblImageSize, 1, 0);
            this.InfoPanel.Controls.Add(this.lblDetecteRes, 1, 1);
            this.InfoPanel.Controls.Add(this.lblDetecteTime, 0, 1);
            this.InfoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoPanel.Location = new System.Drawing.Point(0, 428);
            this.InfoPanel.Margin = new System.Windows.Forms.Padding(0);
            this.InfoPanel.Name = "InfoPanel";
            this.InfoPanel.RowCount = 2;
            this.InfoPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.InfoPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.InfoPanel.Size = new System.Drawing.Size(554, 35);
            this.InfoPanel.TabIndex = 9;
            // 
            // lblFrameRate
            // 
            this.lblFrameRate.AutoSize = true;
            this.lblFrameRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFrameRate.Location = new System.Drawing.Point(3, 1);
            this.lblFrameRate.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.lblFrameRate.Name = "lblFrameRate";
            this.lblFrameRate.Size = new System.Drawing.Size(271, 15);
            this.lblFrameRate.TabIndex = 0;
            this.lblFrameRate.Text = "显示帧率：";
            // 
            // lblImageSize
            // 
            this.lblImageSize.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblImageSize.AutoSize = true;
            this.lblImageSize.Location = new System.Drawing.Point(280, 1);
            this.lblImageSize.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.lblImageSize.Name = "lblImageSize";
            this.lblImageSize.Size = new System.Drawing.Size(271, 15);
            this.lblImageSize.TabIndex = 1;
            this.lblImageSize.Text = "图像大小：";
            // 
            // lblDetecteRes
            // 
            this.lblDetecteRes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDetecteRes.AutoSize = true;
            this.lblDetecteRes.Location = new System.Drawing.Point(280, 20);
            this.lblDetecteRes.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.lblDetecteRes.Name = "lblDetecteRes";
            this.lblDetecteRes.Size = new System.Drawing.Size(271, 14);
            this.lblDetecteRes.TabIndex = 3;
            this.lblDetecteRes.Text = "识别结果：";
            // 
            // lblDetecteTime
            // 
            this.lblDetecteTime.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDetecteTime.AutoSize = true;
            this.lblDetecteTime.Location = new System.Drawing.Point(3, 20);
            this.lblDetecteTime.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.lblDetecteTime.Name = "lblDetecteTime";
            this.lblDetecteTime.Size = new System.Drawing.Size(271, 14);
            this.lblDetecteTime.TabIndex = 2;
            this.lblDetecteTime.Text = "识别耗时：";
            // 
            // CameraViewPanel
            // 
            this.CameraViewPanel.ColumnCount = 1;
            this.CameraViewPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.CameraViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CameraViewPanel.Location = new System.Drawing.Point(0, 0);
            this.CameraViewPanel.Margin = new System.Windows.Forms.Padding(0);
            this.CameraViewPanel.Name = "CameraViewPanel";
            this.CameraViewPanel.Padding = new System.Windows.Forms.Padding(3);
            this.CameraViewPanel.RowCount = 1;
            this.CameraViewPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.CameraViewPanel.Size = new System.Drawing.Size(554, 400);
            this.CameraViewPanel.TabIndex = 6;
            // 
            // FuncPanel
            // 
            this.FuncPanel.Controls.Add(this.btnGetEvaRegion);
            this.FuncPanel.Controls.Add(this.btnGetDetRegion);
            this.FuncPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FuncPanel.Location = new System.Drawing.Point(3, 403);
            this.FuncPanel.Name = "FuncPanel";
            this.FuncPanel.Size = new System.Drawing.Size(548, 22);
            this.FuncPanel.TabIndex = 10;
            // 
            // btnGetEvaRegion
            // 
            this.btnGetEvaRegion.Location = new System.Drawing.Point(101, 0);
            this.btnGetEvaRegion.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnGetEvaRegion.Name = "btnGetEvaRegion";
            this.btnGetEvaRegion.Size = new System.Drawing.Size(92, 22);
            this.btnGetEvaRegion.TabIndex = 11;
            this.btnGetEvaRegion.Text = "截取评价区域";
            this.btnGetEvaRegion.UseVisualStyleBackColor = true;
            this.btnGetEvaRegion.Visible = false;
            this.btnGetEvaRegion.VisibleChanged += new System.EventHandler(this.btnGetEvaRegionVisibleChange);
            this.btnGetEvaRegion.Click += new System.EventHandler(this.btnGetEvaRegion_Click);
            // 
            // btnGetDetRegion
            // 
            this.btnGetDetRegion.Location = new System.Drawing.Point(3, 0);
            this.btnGetDetRegion.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnGetDetRegion.Name = "btnGetDetRegion";
            this.btnGetDetRegion.Size = new System.Drawing.Size(92, 22);
            this.btnGetDetRegion.TabIndex = 10;
            this.btnGetDetRegion.Text = "截取检测区域";
            this.btnGetDetRegion.UseVisualStyleBackColor = true;
            this.btnGetDetRegion.Visible = false;
            this.btnGetDetRegion.VisibleChanged += new System.EventHandler(this.btnGetDetRegionVisibleChange);
            this.btnGetDetRegion.Click += new System.EventHandler(this.btnGetDetRegion_Click);
            // 
            // frmCameraViewInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CameraViewInfoPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "frmCameraViewInfo";
            this.Size = new System.Drawing.Size(554, 463);
            this.CameraViewInfoPanel.ResumeLayout(false);
            this.InfoPanel.ResumeLayout(false);
            this.InfoPanel.PerformLayout();
            this.FuncPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel CameraViewInfoPanel;
        private System.Windows.Forms.TableLayoutPanel CameraViewPanel;
        private System.Windows.Forms.TableLayoutPanel InfoPanel;
        private System.Windows.Forms.Label lblFrameRate;
        private System.Windows.Forms.Label lblImageSize;
        private System.Windows.Forms.Label lblDetecteRes;
        private System.Windows.Forms.Label lblDetecteTime;
        private System.Windows.Forms.Panel FuncPanel;
        private System.Windows.Forms.Button btnGetEvaRegion;
        private System.Windows.Forms.Button btnGetDetRegion;
        private CyvoZo.CameraView mFCameraView;
        private int mUpdateFrame;
        private int mShowFrame;
        System.Windows.Forms.PictureBox detModelPic;
        System.Windows.Forms.Label detModelName;
    }
}
