/*
 * An About dialog. InitializeComponent lays out three labels with default texts, and the
 * constructor then replaces them with strings from LanguageString arrays indexed by
 * Common.UserConfig.languageType. The version comes from the executing assembly, and the time
 * shown is the last write time of the assembly file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace PririRa
{
    public class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();

            Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            // languageType indexes each string array directly, so it must be a valid index for
            // every array; Program sets it to 0 or 1.
            lblExeName.Text = LanguageString.aboutLblExeNameText[Common.UserConfig.languageType];
            lblVersion.Text = LanguageString.aboutLblVersionText[Common.UserConfig.languageType] + version.ToString();
            // This is the file's last write time on disk, so copying or replacing the file changes
            // it.
            lblTime.Text = LanguageString.aboutLblTimeText[Common.UserConfig.languageType] + File.GetLastWriteTime(this.GetType().Assembly.Location).ToString();
            this.Text = LanguageString.aboutFrmAboutText[Common.UserConfig.languageType];
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container, if one was created, before the base form
            // disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Label lblExeName;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblTime;
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.lblExeName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblExeName
            // 
            this.lblExeName.AutoSize = true;
            this.lblExeName.Location = new System.Drawing.Point(52, 29);
            this.lblExeName.Name = "lblExeName";
            this.lblExeName.Size = new System.Drawing.Size(119, 12);
            this.lblExeName.TabIndex = 0;
            this.lblExeName.Text = "程序名称：PririRa";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(52, 69);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(53, 12);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "版本号：";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(52, 112);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(65, 12);
            this.lblTime.TabIndex = 2;
            this.lblTime.Text = "发布时间：";
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 155);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblExeName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
