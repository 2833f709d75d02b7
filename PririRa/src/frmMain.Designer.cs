namespace PririRa
{
    partial class frmMain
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.timerLog = new System.Windows.Forms.Timer(this.components);
            this.frmMasterPanel = new System.Windows.Forms.TableLayoutPanel();
            this.frmMainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cameraViewAndLogPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_UserControl = new System.Windows.Forms.TableLayoutPanel();
            this.tabShowFrm = new System.Windows.Forms.TabControl();
            this.tpgTempMatch = new System.Windows.Forms.TabPage();
            this.tpgTargetDetect = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_CameraControl = new System.Windows.Forms.TableLayoutPanel();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.菜单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.显示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.日志ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.信息栏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.十字线ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.配置工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.用户手册ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.语言ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.中文ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.英文ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.参数设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frmMasterPanel.SuspendLayout();
            this.frmMainPanel.SuspendLayout();
            this.tableLayoutPanel_UserControl.SuspendLayout();
            this.tabShowFrm.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerLog
            // 
            this.timerLog.Tick += new System.EventHandler(this.timerLog_Tick);
            // 
            // frmMasterPanel
            // 
            this.frmMasterPanel.ColumnCount = 2;
            this.frmMasterPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.6065F));
            this.frmMasterPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 83.3935F));
            this.frmMasterPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.frmMasterPanel.Controls.Add(this.frmMainPanel, 1, 0);
            this.frmMasterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmMasterPanel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            this.frmMasterPanel.Location = new System.Drawing.Point(0, 24);
            this.frmMasterPanel.Margin = new System.Windows.Forms.Padding(0);
            this.frmMasterPanel.Name = "frmMasterPanel";
            this.frmMasterPanel.RowCount = 1;
            this.frmMasterPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.frmMasterPanel.Size = new System.Drawing.Size(964, 712);
            this.frmMasterPanel.TabIndex = 11;
            // 
            // frmMainPanel
            // 
            this.frmMainPanel.ColumnCount = 2;
            this.frmMainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.frmMainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.frmMainPanel.Controls.Add(this.cameraViewAndLogPanel, 0, 0);
            this.frmMainPanel.Controls.Add(this.tableLayoutPanel_UserControl, 1, 0);
            this.frmMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmMainPanel.Location = new System.Drawing.Point(163, 3);
            this.frmMainPanel.MinimumSize = new System.Drawing.Size(500, 678);
            this.frmMainPanel.Name = "frmMainPanel";
            this.frmMainPanel.RowCount = 2;
            this.frmMainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.frmMainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.frmMainPanel.Size = new System.Drawing.Size(798, 706);
            this.frmMainPanel.TabIndex = 12;
            // 
            // cameraViewAndLogPanel
            // 
            this.cameraViewAndLogPanel.ColumnCount = 1;
            this.cameraViewAndLogPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.cameraViewAndLogPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cameraViewAndLogPanel.Location = new System.Drawing.Point(0, 0);
            this.cameraViewAndLogPanel.Margin = new System.Windows.Forms.Padding(0);
            this.cameraViewAndLogPanel.Name = "cameraViewAndLogPanel";
            this.cameraViewAndLogPanel.RowCount = 2;
            this.cameraViewAndLogPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.cameraViewAndLogPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.cameraViewAndLogPanel.Size = new System.Drawing.Size(558, 668);
            this.cameraViewAndLogPanel.TabIndex = 0;
            // 
            // tableLayoutPanel_UserControl
            // 
            this.tableLayoutPanel_UserControl.ColumnCount = 1;
            this.tableLayoutPanel_UserControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_UserControl.Controls.Add(this.tabShowFrm, 0, 0);
            this.tableLayoutPanel_UserControl.Controls.Add(this.tableLayoutPanel_CameraControl, 0, 1);
            this.tableLayoutPanel_UserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_UserControl.Location = new System.Drawing.Point(558, 0);
            this.tableLayoutPanel_UserControl.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_UserControl.Name = "tableLayoutPanel_UserControl";
            this.tableLayoutPanel_UserControl.RowCount = 2;
            this.tableLayoutPanel_UserControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_UserControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel_UserControl.Size = new System.Drawing.Size(240, 668);
            this.tableLayoutPanel_UserControl.TabIndex = 1;
            // 
            // tabShowFrm
            // 
            this.tabShowFrm.Controls.Add(this.tpgTempMatch);
            this.tabShowFrm.Controls.Add(this.tpgTargetDetect);
            this.tabShowFrm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabShowFrm.Location = new System.Drawing.Point(0, 0);
            this.tabShowFrm.Margin = new System.Windows.Forms.Padding(0);
            this.tabShowFrm.MinimumSize = new System.Drawing.Size(234, 0);
            this.tabShowFrm.Name = "tabShowFrm";
            this.tabShowFrm.Padding = new System.Drawing.Point(0, 0);
            this.tabShowFrm.SelectedIndex = 0;
            this.tabShowFrm.Size = new System.Drawing.Size(240, 508);
            this.tabShowFrm.TabIndex = 3;
            // 
            // tpgTempMatch
            // 
            this.tpgTempMatch.Location = new System.Drawing.Point(4, 22);
            this.tpgTempMatch.Margin = new System.Windows.Forms.Padding(0);
            this.tpgTempMatch.Name = "tpgTempMatch";
            this.tpgTempMatch.Size = new System.Drawing.Size(232, 482);
            this.tpgTempMatch.TabIndex = 0;
            this.tpgTempMatch.Text = "模板匹配";
            this.tpgTempMatch.UseVisualStyleBackColor = true;
            // 
            // tpgTargetDetect
            // 
            this.tpgTargetDetect.Location = new System.Drawing.Point(4, 22);
            this.tpgTargetDetect.Margin = new System.Windows.Forms.Padding(0);
            this.tpgTargetDetect.Name = "tpgTargetDetect";
            this.tpgTargetDetect.Size = new System.Drawing.Size(232, 482);
            this.tpgTargetDetect.TabIndex = 1;
            this.tpgTargetDetect.Text = "目标检测";
            this.tpgTargetDetect.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_CameraControl
            // 
            this.tableLayoutPanel_CameraControl.ColumnCount = 1;
            this.tableLayoutPanel_CameraControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_CameraControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_CameraControl.Location = new System.Drawing.Point(0, 508);
            this.tableLayoutPanel_CameraControl.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_CameraControl.Name = "tableLayoutPanel_CameraControl";
            this.tableLayoutPanel_CameraControl.RowCount = 1;
            this.tableLayoutPanel_CameraControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_CameraControl.Size = new System.Drawing.Size(240, 160);
            this.tableLayoutPanel_CameraControl.TabIndex = 4;
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.菜单ToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(0);
            this.menuStrip.Size = new System.Drawing.Size(964, 24);
            this.menuStrip.TabIndex = 12;
            this.menuStrip.Text = "menuStrip";
            // 
            // 菜单ToolStripMenuItem
            // 
            this.菜单ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.显示ToolStripMenuItem,
            this.工具ToolStripMenuItem,
            this.帮助ToolStripMenuItem,
            this.语言ToolStripMenuItem,
            this.参数设置ToolStripMenuItem});
            this.菜单ToolStripMenuItem.Name = "菜单ToolStripMenuItem";
            this.菜单ToolStripMenuItem.Size = new System.Drawing.Size(44, 24);
            this.菜单ToolStripMenuItem.Text = "菜单";
            // 
            // 显示ToolStripMenuItem
            // 
            this.显示ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.日志ToolStripMenuItem,
            this.信息栏ToolStripMenuItem,
            this.十字线ToolStripMenuItem});
            this.显示ToolStripMenuItem.Name = "显示ToolStripMenuItem";
            this.显示ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.显示ToolStripMenuItem.Text = "显示";
            // 
            // 日志ToolStripMenuItem
            // 
            this.日志ToolStripMenuItem.Name = "日志ToolStripMenuItem";
            this.日志ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.日志ToolStripMenuItem.Text = "日志";
            this.日志ToolStripMenuItem.Click += new System.EventHandler(this.日志ToolStripMenuItem_Click);
            // 
            // 信息栏ToolStripMenuItem
            // 
            this.信息栏ToolStripMenuItem.Name = "信息栏ToolStripMenuItem";
            this.信息栏ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.信息栏ToolStripMenuItem.Text = "信息栏";
            this.信息栏ToolStripMenuItem.Click += new System.EventHandler(this.信息栏ToolStripMenuItem_Click);
            // 
            // 十字线ToolStripMenuItem
            // 
            this.十字线ToolStripMenuItem.Name = "十字线ToolStripMenuItem";
            this.十字线ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.十字线ToolStripMenuItem.Text = "十字线";
            this.十字线ToolStripMenuItem.Click += new System.EventHandler(this.十字线ToolStripMenuItem_Click);
            // 
            // 工具ToolStripMenuItem
            // 
            this.工具ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.配置工具ToolStripMenuItem});
            this.工具ToolStripMenuItem.Name = "工具ToolStripMenuItem";
            this.工具ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.工具ToolStripMenuItem.Text = "工具";
            // 
            // 配置工具ToolStripMenuItem
            // 
            this.配置工具ToolStripMenuItem.Name = "配置工具ToolStripMenuItem";
            this.配置工具ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.配置工具ToolStripMenuItem.Text = "配置工具";
            this.配置工具ToolStripMenuItem.Click += new System.EventHandler(this.配置工具ToolStripMenuItem_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.关于ToolStripMenuItem,
            this.用户手册ToolStripMenuItem});
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.帮助ToolStripMenuItem.Text = "帮助";
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.关于ToolStripMenuItem.Text = "关于";
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // 用户手册ToolStripMenuItem
            // 
            this.用户手册ToolStripMenuItem.Name = "用户手册ToolStripMenuItem";
            this.用户手册ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.用户手册ToolStripMenuItem.Text = "用户手册";
            this.用户手册ToolStripMenuItem.Click += new System.EventHandler(this.用户手册ToolStripMenuItem_Click);
            // 
            // 语言ToolStripMenuItem
            // 
            this.语言ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.中文ToolStripMenuItem,
            this.英文ToolStripMenuItem});
            this.语言ToolStripMenuItem.Name = "语言ToolStripMenuItem";
            this.语言ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.语言ToolStripMenuItem.Text = "语言";
            // 
            // 中文ToolStripMenuItem
            // 
            this.中文ToolStripMenuItem.Name = "中文ToolStripMenuItem";
            this.中文ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.中文ToolStripMenuItem.Text = "中文";
            this.中文ToolStripMenuItem.Click += new System.EventHandler(this.中文ToolStripMenuItem_Click);
            // 
            // 英文ToolStripMenuItem
            // 
            this.英文ToolStripMenuItem.Name = "英文ToolStripMenuItem";
            this.英文ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.英文ToolStripMenuItem.Text = "英文";
            this.英文ToolStripMenuItem.Click += new System.EventHandler(this.英文ToolStripMenuItem_Click);
            // 
            // 参数设置ToolStripMenuItem
            // 
            this.参数设置ToolStripMenuItem.Name = "参数设置ToolStripMenuItem";
            this.参数设置ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.参数设置ToolStripMenuItem.Text = "参数设置";
            this.参数设置ToolStripMenuItem.Click += new System.EventHandler(this.参数设置ToolStripMenuItem_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(964, 736);
            this.Controls.Add(this.frmMasterPanel);
            this.Controls.Add(this.menuStrip);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(980, 775);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PririRaMainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_FormShown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownEvent);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.KeyUpEvent);
            this.frmMasterPanel.ResumeLayout(false);
            this.frmMainPanel.ResumeLayout(false);
            this.tableLayoutPanel_UserControl.ResumeLayout(false);
            this.tabShowFrm.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Timer timerLog;
        private System.Windows.Forms.TableLayoutPanel frmMasterPanel;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem 菜单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 显示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 日志ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 信息栏ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 十字线ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 配置工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 用户手册ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 语言ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 中文ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 英文ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 参数设置ToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel frmMainPanel;
        private System.Windows.Forms.TableLayoutPanel cameraViewAndLogPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_UserControl;
        private System.Windows.Forms.TabControl tabShowFrm;
        private System.Windows.Forms.TabPage tpgTempMatch;
        private System.Windows.Forms.TabPage tpgTargetDetect;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_CameraControl;
        private valreVo.LogView mLogView;
    }
}
