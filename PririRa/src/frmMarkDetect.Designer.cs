namespace PririRa
{
    partial class frmMarkDetect
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxModelLibrary = new System.Windows.Forms.GroupBox();
            this.btnModelsModify = new System.Windows.Forms.Button();
            this.btnModelDelete = new System.Windows.Forms.Button();
            this.ModelListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.ModelIconImageList = new System.Windows.Forms.ImageList(this.components);
            this.chkCircleROI = new System.Windows.Forms.CheckBox();
            this.btnDetecte = new System.Windows.Forms.Button();
            this.btnMeasureDetect = new System.Windows.Forms.Button();
            this.btnGetROI = new System.Windows.Forms.Button();
            this.groupBoxModelView = new System.Windows.Forms.GroupBox();
            this.ModelView = new System.Windows.Forms.PictureBox();
            this.groupBoxModelPara = new System.Windows.Forms.GroupBox();
            this.cbxPICenter = new System.Windows.Forms.ComboBox();
            this.lblPICenterScan = new System.Windows.Forms.Label();
            this.cbxLineDirection = new System.Windows.Forms.ComboBox();
            this.cbxMarkColor = new System.Windows.Forms.ComboBox();
            this.cbxMarkType = new System.Windows.Forms.ComboBox();
            this.label_Line = new System.Windows.Forms.Label();
            this.label_Color = new System.Windows.Forms.Label();
            this.label_Type = new System.Windows.Forms.Label();
            this.listViewMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除单个模板ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除所有模板ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frmOperatorPanel = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxModelLibrary.SuspendLayout();
            this.groupBoxModelView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelView)).BeginInit();
            this.groupBoxModelPara.SuspendLayout();
            this.listViewMenuStrip.SuspendLayout();
            this.frmOperatorPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxModelLibrary
            // 
            this.groupBoxModelLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxModelLibrary.Controls.Add(this.btnModelsModify);
            this.groupBoxModelLibrary.Controls.Add(this.btnModelDelete);
            this.groupBoxModelLibrary.Controls.Add(this.ModelListView);
            this.groupBoxModelLibrary.Controls.Add(this.chkCircleROI);
            this.groupBoxModelLibrary.Controls.Add(this.btnDetecte);
            this.groupBoxModelLibrary.Controls.Add(this.btnMeasureDetect);
            this.groupBoxModelLibrary.Controls.Add(this.btnGetROI);
            this.groupBoxModelLibrary.Location = new System.Drawing.Point(3, 280);
            this.groupBoxModelLibrary.Name = "groupBoxModelLibrary";
            this.groupBoxModelLibrary.Size = new System.Drawing.Size(214, 217);
            this.groupBoxModelLibrary.TabIndex = 9;
            this.groupBoxModelLibrary.TabStop = false;
            this.groupBoxModelLibrary.Text = "模板库";
            // 
            // btnModelsModify
            // 
            this.btnModelsModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModelsModify.Location = new System.Drawing.Point(112, 190);
            this.btnModelsModify.Name = "btnModelsModify";
            this.btnModelsModify.Size = new System.Drawing.Size(95, 23);
            this.btnModelsModify.TabIndex = 6;
            this.btnModelsModify.Text = "编辑模板";
            this.btnModelsModify.UseVisualStyleBackColor = true;
            this.btnModelsModify.Click += new System.EventHandler(this.btnModelsModify_Click);
            // 
            // btnModelDelete
            // 
            this.btnModelDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnModelDelete.Location = new System.Drawing.Point(6, 190);
            this.btnModelDelete.Name = "btnModelDelete";
            this.btnModelDelete.Size = new System.Drawing.Size(95, 23);
            this.btnModelDelete.TabIndex = 5;
            this.btnModelDelete.Text = "删除模板";
            this.btnModelDelete.UseVisualStyleBackColor = true;
            this.btnModelDelete.Click += new System.EventHandler(this.btnModelDelete_Click);
            // 
            // ModelListView
            // 
            this.ModelListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.ModelListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ModelListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.ModelListView.FullRowSelect = true;
            this.ModelListView.HideSelection = false;
            this.ModelListView.Location = new System.Drawing.Point(3, 15);
            this.ModelListView.MultiSelect = false;
            this.ModelListView.Name = "ModelListView";
            this.ModelListView.Size = new System.Drawing.Size(206, 116);
            this.ModelListView.SmallImageList = this.ModelIconImageList;
            this.ModelListView.TabIndex = 0;
            this.ModelListView.UseCompatibleStateImageBehavior = false;
            this.ModelListView.View = System.Windows.Forms.View.Details;
            this.ModelListView.SelectedIndexChanged += new System.EventHandler(this.ShowModelPic);
            this.ModelListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ModelListView_MouseClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "图片";
            this.columnHeader1.Width = 36;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "          模板名称";
            this.columnHeader2.Width = 200;
            // 
            // ModelIconImageList
            // 
            this.ModelIconImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ModelIconImageList.ImageSize = new System.Drawing.Size(36, 36);
            this.ModelIconImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // chkCircleROI
            // 
            this.chkCircleROI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkCircleROI.AutoSize = true;
            this.chkCircleROI.Location = new System.Drawing.Point(10, 136);
            this.chkCircleROI.Name = "chkCircleROI";
            this.chkCircleROI.Size = new System.Drawing.Size(60, 16);
            this.chkCircleROI.TabIndex = 1;
            this.chkCircleROI.Text = "圆模板";
            this.chkCircleROI.UseVisualStyleBackColor = true;
            this.chkCircleROI.CheckedChanged += new System.EventHandler(this.chkCircleROI_CheckedChanged);
            // 
            // btnDetecte
            // 
            this.btnDetecte.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDetecte.Location = new System.Drawing.Point(112, 161);
            this.btnDetecte.Name = "btnDetecte";
            this.btnDetecte.Size = new System.Drawing.Size(95, 23);
            this.btnDetecte.TabIndex = 4;
            this.btnDetecte.Text = "识别";
            this.btnDetecte.UseVisualStyleBackColor = true;
            this.btnDetecte.Click += new System.EventHandler(this.btnDetecte_Click);
            // 
            // btnMeasureDetect
            // 
            this.btnMeasureDetect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMeasureDetect.Location = new System.Drawing.Point(112, 132);
            this.btnMeasureDetect.Name = "btnMeasureDetect";
            this.btnMeasureDetect.Size = new System.Drawing.Size(95, 23);
            this.btnMeasureDetect.TabIndex = 2;
            this.btnMeasureDetect.Text = "视觉检测";
            this.btnMeasureDetect.UseVisualStyleBackColor = true;
            this.btnMeasureDetect.Visible = false;
            this.btnMeasureDetect.Click += new System.EventHandler(this.btnMeasureDetect_Click);
            // 
            // btnGetROI
            // 
            this.btnGetROI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGetROI.Location = new System.Drawing.Point(6, 161);
            this.btnGetROI.Name = "btnGetROI";
            this.btnGetROI.Size = new System.Drawing.Size(95, 23);
            this.btnGetROI.TabIndex = 3;
            this.btnGetROI.Text = "截取";
            this.btnGetROI.UseVisualStyleBackColor = true;
            this.btnGetROI.Click += new System.EventHandler(this.btnGetROI_Click);
            // 
            // groupBoxModelView
            // 
            this.groupBoxModelView.Controls.Add(this.ModelView);
            this.groupBoxModelView.Location = new System.Drawing.Point(3, 3);
            this.groupBoxModelView.Name = "groupBoxModelView";
            this.groupBoxModelView.Size = new System.Drawing.Size(212, 140);
            this.groupBoxModelView.TabIndex = 7;
            this.groupBoxModelView.TabStop = false;
            this.groupBoxModelView.Text = "当前模板";
            // 
            // ModelView
            // 
            this.ModelView.BackColor = System.Drawing.Color.White;
            this.ModelView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModelView.Location = new System.Drawing.Point(3, 17);
            this.ModelView.Name = "ModelView";
            this.ModelView.Size = new System.Drawing.Size(206, 120);
            this.ModelView.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ModelView.TabIndex = 0;
            this.ModelView.TabStop = false;
            // 
            // groupBoxModelPara
            // 
            this.groupBoxModelPara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxModelPara.Controls.Add(this.cbxPICenter);
            this.groupBoxModelPara.Controls.Add(this.lblPICenterScan);
            this.groupBoxModelPara.Controls.Add(this.cbxLineDirection);
            this.groupBoxModelPara.Controls.Add(this.cbxMarkColor);
            this.groupBoxModelPara.Controls.Add(this.cbxMarkType);
            this.groupBoxModelPara.Controls.Add(this.label_Line);
            this.groupBoxModelPara.Controls.Add(this.label_Color);
            this.groupBoxModelPara.Controls.Add(this.label_Type);
            this.groupBoxModelPara.Location = new System.Drawing.Point(3, 149);
            this.groupBoxModelPara.Name = "groupBoxModelPara";
            this.groupBoxModelPara.Size = new System.Drawing.Size(214, 120);
            this.groupBoxModelPara.TabIndex = 8;
            this.groupBoxModelPara.TabStop = false;
            // 
            // cbxPICenter
            // 
            this.cbxPICenter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPICenter.FormattingEnabled = true;
            this.cbxPICenter.Items.AddRange(new object[] {
            "否",
            "是"});
            this.cbxPICenter.Location = new System.Drawing.Point(96, 94);
            this.cbxPICenter.Name = "cbxPICenter";
            this.cbxPICenter.Size = new System.Drawing.Size(112, 20);
            this.cbxPICenter.TabIndex = 7;
            this.cbxPICenter.SelectedIndexChanged += new System.EventHandler(this.cbxPICenterent_SelectedIndexChanged);
            // 
            // lblPICenterScan
            // 
            this.lblPICenterScan.AutoSize = true;
            this.lblPICenterScan.Location = new System.Drawing.Point(12, 97);
            this.lblPICenterScan.Name = "lblPICenterScan";
            this.lblPICenterScan.Size = new System.Drawing.Size(65, 12);
            this.lblPICenterScan.TabIndex = 6;
            this.lblPICenterScan.Text = "π心扫描：";
            // 
            // cbxLineDirection
            // 
            this.cbxLineDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLineDirection.FormattingEnabled = true;
            this.cbxLineDirection.Items.AddRange(new object[] {
            "从上往下",
            "从下往上",
            "从左往右",
            "从右往左",
            "上下双向"});
            this.cbxLineDirection.Location = new System.Drawing.Point(96, 68);
            this.cbxLineDirection.Name = "cbxLineDirection";
            this.cbxLineDirection.Size = new System.Drawing.Size(112, 20);
            this.cbxLineDirection.TabIndex = 5;
            this.cbxLineDirection.SelectedIndexChanged += new System.EventHandler(this.cbxLineDirection_SelectedIndexChanged);
            // 
            // cbxMarkColor
            // 
            this.cbxMarkColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMarkColor.FormattingEnabled = true;
            this.cbxMarkColor.Items.AddRange(new object[] {
            "黑色",
            "白色"});
            this.cbxMarkColor.Location = new System.Drawing.Point(96, 42);
            this.cbxMarkColor.Name = "cbxMarkColor";
            this.cbxMarkColor.Size = new System.Drawing.Size(112, 20);
            this.cbxMarkColor.TabIndex = 4;
            this.cbxMarkColor.SelectedIndexChanged += new System.EventHandler(this.cbxMarkColor_SelectedIndexChanged);
            // 
            // cbxMarkType
            // 
            this.cbxMarkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.cbxMarkType.Location = new System.Drawing.Point(96, 16);
            this.cbxMarkType.Name = "cbxMarkType";
            this.cbxMarkType.Size = new System.Drawing.Size(112, 20);
            this.cbxMarkType.TabIndex = 3;
            this.cbxMarkType.SelectedIndexChanged += new System.EventHandler(this.ModelTypeChanged);
            // 
            // label_Line
            // 
            this.label_Line.AutoSize = true;
            this.label_Line.Location = new System.Drawing.Point(12, 71);
            this.label_Line.Name = "label_Line";
            this.label_Line.Size = new System.Drawing.Size(65, 12);
            this.label_Line.TabIndex = 2;
            this.label_Line.Text = "扫描方向：";
            // 
            // label_Color
            // 
            this.label_Color.AutoSize = true;
            this.label_Color.Location = new System.Drawing.Point(12, 45);
            this.label_Color.Name = "label_Color";
            this.label_Color.Size = new System.Drawing.Size(65, 12);
            this.label_Color.TabIndex = 1;
            this.label_Color.Text = "特征颜色：";
            // 
            // label_Type
            // 
            this.label_Type.AutoSize = true;
            this.label_Type.Location = new System.Drawing.Point(12, 20);
            this.label_Type.Name = "label_Type";
            this.label_Type.Size = new System.Drawing.Size(65, 12);
            this.label_Type.TabIndex = 0;
            this.label_Type.Text = "模板类型：";
            // 
            // listViewMenuStrip
            // 
            this.listViewMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除单个模板ToolStripMenuItem,
            this.删除所有模板ToolStripMenuItem});
            this.listViewMenuStrip.Name = "listViewMenuStrip";
            this.listViewMenuStrip.Size = new System.Drawing.Size(149, 48);
            // 
            // 删除单个模板ToolStripMenuItem
            // 
            this.删除单个模板ToolStripMenuItem.Name = "删除单个模板ToolStripMenuItem";
            this.删除单个模板ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.删除单个模板ToolStripMenuItem.Text = "删除单个模板";
            this.删除单个模板ToolStripMenuItem.Click += new System.EventHandler(this.删除单个模板ToolStripMenuItem_Click);
            // 
            // 删除所有模板ToolStripMenuItem
            // 
            this.删除所有模板ToolStripMenuItem.Name = "删除所有模板ToolStripMenuItem";
            this.删除所有模板ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.删除所有模板ToolStripMenuItem.Text = "删除所有模板";
            this.删除所有模板ToolStripMenuItem.Click += new System.EventHandler(this.删除所有模板ToolStripMenuItem_Click);
            // 
            // frmOperatorPanel
            // 
            this.frmOperatorPanel.ColumnCount = 1;
            this.frmOperatorPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.frmOperatorPanel.Controls.Add(this.groupBoxModelLibrary, 0, 2);
            this.frmOperatorPanel.Controls.Add(this.groupBoxModelView, 0, 0);
            this.frmOperatorPanel.Controls.Add(this.groupBoxModelPara, 0, 1);
            this.frmOperatorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmOperatorPanel.Location = new System.Drawing.Point(0, 0);
            this.frmOperatorPanel.Margin = new System.Windows.Forms.Padding(0);
            this.frmOperatorPanel.Name = "frmOperatorPanel";
            this.frmOperatorPanel.RowCount = 3;
            this.frmOperatorPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.3309F));
            this.frmOperatorPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 26.22081F));
            this.frmOperatorPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 44.44829F));
            this.frmOperatorPanel.Size = new System.Drawing.Size(220, 500);
            this.frmOperatorPanel.TabIndex = 6;
            // 
            // frmMarkDetect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.frmOperatorPanel);
            this.MaximumSize = new System.Drawing.Size(220, 0);
            this.MinimumSize = new System.Drawing.Size(0, 500);
            this.Name = "frmMarkDetect";
            this.Size = new System.Drawing.Size(220, 500);
            this.groupBoxModelLibrary.ResumeLayout(false);
            this.groupBoxModelLibrary.PerformLayout();
            this.groupBoxModelView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelView)).EndInit();
            this.groupBoxModelPara.ResumeLayout(false);
            this.groupBoxModelPara.PerformLayout();
            this.listViewMenuStrip.ResumeLayout(false);
            this.frmOperatorPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxModelLibrary;
        private System.Windows.Forms.Button btnModelsModify;
        private System.Windows.Forms.Button btnModelDelete;
        private System.Windows.Forms.Button btnDetecte;
        private System.Windows.Forms.Button btnGetROI;
        private System.Windows.Forms.Button btnMeasureDetect;
        private System.Windows.Forms.CheckBox chkCircleROI;
        private System.Windows.Forms.ListView ModelListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.GroupBox groupBoxModelView;
        private System.Windows.Forms.PictureBox ModelView;
        private System.Windows.Forms.GroupBox groupBoxModelPara;
        private System.Windows.Forms.ComboBox cbxLineDirection;
        private System.Windows.Forms.ComboBox cbxMarkColor;
        private System.Windows.Forms.ComboBox cbxMarkType;
        private System.Windows.Forms.Label label_Line;
        private System.Windows.Forms.Label label_Color;
        private System.Windows.Forms.Label label_Type;
        private System.Windows.Forms.ImageList ModelIconImageList;
        private System.Windows.Forms.ContextMenuStrip listViewMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem 删除单个模板ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除所有模板ToolStripMenuItem;
        private System.Windows.Forms.ComboBox cbxPICenter;
        private System.Windows.Forms.Label lblPICenterScan;
        private System.Windows.Forms.TableLayoutPanel frmOperatorPanel;
    }
}
