namespace CyvoZo
{
    partial class LogServer
    {
        private System.ComponentModel.IContainer components = null;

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
            richTextBox_Log = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox_Log
            // 
            richTextBox_Log.BackColor = System.Drawing.Color.White;
            richTextBox_Log.Cursor = System.Windows.Forms.Cursors.IBeam;
            richTextBox_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            richTextBox_Log.Location = new System.Drawing.Point(0, 0);
            richTextBox_Log.Name = "richTextBox_Log";
            richTextBox_Log.ReadOnly = true;
            richTextBox_Log.Size = new System.Drawing.Size(402, 71);
            richTextBox_Log.TabIndex = 5;
            richTextBox_Log.Text = "";
            // 
            // logServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(richTextBox_Log);
            this.Name = "logServer";
            this.Size = new System.Drawing.Size(402, 71);
            this.ResumeLayout(false);
        }
        #endregion
        private System.Threading.Thread mLogThread = null;
        private System.Windows.Forms.RichTextBox richTextBox_Log;
        private System.Drawing.Color mDefaultColor = System.Drawing.Color.Black;
    }
}
