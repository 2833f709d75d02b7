namespace CyvoZo
{
    partial class TFrmScottPlotStatic
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelScottPlot = null;
        private System.Windows.Forms.Panel panelmPbLegend = null;
        private System.Windows.Forms.Label lblMouseLoc = null;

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
            this.panelScottPlot = new System.Windows.Forms.Panel();
            this.lblMouseLoc = new System.Windows.Forms.Label();
            this.panelmPbLegend = new System.Windows.Forms.Panel();
            this.panelScottPlot.SuspendLayout();
            this.SuspendLayout();

            // panelScottPlot
            this.panelScottPlot.Controls.Add(this.lblMouseLoc);
            this.panelScottPlot.Controls.Add(this.panelmPbLegend);
            this.panelScottPlot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScottPlot.Location = new System.Drawing.Point(0, 0);
            this.panelScottPlot.Name = "panelScottPlot";
            this.panelScottPlot.Size = new System.Drawing.Size(550, 391);
            this.panelScottPlot.TabIndex = 3;

            // lblMouseLoc
            this.lblMouseLoc.AutoSize = true;
            this.lblMouseLoc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblMouseLoc.Location = new System.Drawing.Point(0, 379);
            this.lblMouseLoc.Name = "lblMouseLoc";
            this.lblMouseLoc.Size = new System.Drawing.Size(0, 12);
            this.lblMouseLoc.TabIndex = 2;

            // panelmPbLegend
            this.panelmPbLegend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelmPbLegend.AutoSize = true;
            this.panelmPbLegend.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelmPbLegend.Location = new System.Drawing.Point(547, 0);
            this.panelmPbLegend.Name = "panelmPbLegend";
            this.panelmPbLegend.Size = new System.Drawing.Size(0, 0);
            this.panelmPbLegend.TabIndex = 0;

            // TFrmScottPlotStatic
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelScottPlot);
            this.Name = "TFrmScottPlotStatic";
            this.Size = new System.Drawing.Size(550, 391);
            this.panelScottPlot.ResumeLayout(false);
            this.panelScottPlot.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
