using System;
using System.Windows.Forms;

namespace PririRa
{
    /// <summary>
    /// 相机画面顺序调整与ID绑定
    /// </summary>
    public class frmCameraIdSet : UserControl
    {
        public frmCameraIdSet()
        {
            this.Dock = DockStyle.Fill;
        }

        public void ShowFrm()
        {
            this.Show();
        }
    }
}
