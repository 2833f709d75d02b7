using System;
using System.Windows.Forms;
using CyvoZo;

namespace PririRa
{
    /// <summary>
    /// 手动定位：在相机画面上移动、旋转Mark，确定后回复识别结果
    /// </summary>
    public class frmManualDetect : UserControl
    {
        public CameraView mFCameraView;

        public frmManualDetect()
        {
            this.Dock = DockStyle.Fill;
            mFCameraView = new CameraView() { Dock = DockStyle.Fill };
            this.Controls.Add(mFCameraView);
        }

        public void showForm(int aCamIdx)
        {
            this.Show();
        }

        public void OpenMouseLocate(bool isOpen)
        {
        }
    }
}
