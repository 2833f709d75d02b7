using System;
using System.Windows.Forms;

namespace PririRa
{
    /// <summary>
    /// 相机设置：相机品牌、触发方式、品牌检测、ID绑定及每个相机的帧率、镜像、旋转、虚拟相机图片
    /// </summary>
    public class frmCameraSet : UserControl
    {
        public frmCameraSet()
        {
            this.Dock = DockStyle.Fill;
        }

        public void showForm()
        {
        }
    }
}
