using System;
using System.Windows.Forms;

namespace PririRa
{
    /// <summary>
    /// 相机控制：当前相机的曝光、增益、伽马，相机设置与重连相机
    /// </summary>
    public class frmCameraControl : UserControl
    {
        public frmCameraControl()
        {
            this.Width = 220;
            this.Height = 160;
        }

        /// <summary>
        /// 切换当前相机
        /// </summary>
        public void changeCurCamID(int aCamIdx)
        {
            Common.UserConfig.currentCamID = aCamIdx;
            if (Common.UserConfig.multiCamShowOneView)
                CommonFrm.FfrmCameraView.BeginInvoke(new Action(() => CommonFrm.FfrmCameraView.ShowOneCameraView(aCamIdx)));
        }
    }
}
