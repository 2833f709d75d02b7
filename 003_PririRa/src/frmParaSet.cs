using System;
using System.Windows.Forms;

namespace PririRa
{
    /// <summary>
    /// 参数设置对话框
    /// </summary>
    public class frmParaSet : Form
    {
        public frmParaSet()
        {
            this.StartPosition = FormStartPosition.Manual;
        }

        public void showFrm(int aPage)
        {
            this.ShowDialog();
        }
    }
}
