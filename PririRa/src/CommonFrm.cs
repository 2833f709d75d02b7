/*
 * Names the views the main form switches between and holds the process-wide panel instances. Each
 * panel is built on the first read of its property and reused after that. There is also one image
 * refresh timer slot per camera.
 */
using System.Windows.Forms;

namespace PririRa
{
    /// <summary>
    /// 主界面切换的窗体类型，整数值由 Common.frmChange 传递（0 主界面，1 模板设置）
    /// </summary>
    public enum TfrmType
    {
        /// <summary>
        /// Values count from 0 in declaration order, so eCameraSetView is 2 and eManualDetectView
        /// is 3, matching TChangeFormCSharp. Inserting a member shifts the numbers sent through
        /// frmChange.
        /// </summary>
        eMainView,
        eModelSetView,
        eCameraSetView,
        eManualDetectView,
        eCameraIdSetView,
        eAboutView,
        eLogView,
        eCameraCalibrateView,
        e4CameraCalibrateView
    }

    /// <summary>
    /// Process-wide shared panels. Each one is created on first access, as Common does for its
    /// systems.
    /// </summary>
    static class CommonFrm
    {
        //每个相机一个图像刷新定时器
        public static Timer[] FUpdateImgTimerList = new Timer[Common.GMaxCameraCount];

        private static frmCameraView _frmCameraView;
        /// <summary>
        /// The first read builds the panel, with any work its constructor does; later reads return
        /// the same instance.
        /// </summary>
        public static frmCameraView FfrmCameraView => _frmCameraView ??= new frmCameraView();

        private static frmMarkDetect _frmMarkDetect;
        public static frmMarkDetect FfrmMarkDetect => _frmMarkDetect ??= new frmMarkDetect();

        private static frmTargetDetect _frmTargetDetect;
        public static frmTargetDetect FfrmTargetDetect => _frmTargetDetect ??= new frmTargetDetect();

        private static frmStatusBar _frmStatusBar;
        public static frmStatusBar FfrmStatusBar => _frmStatusBar ??= new frmStatusBar();

        private static frmModelSet _frmModelSet;
        /// <summary>
        /// The only panel here that is docked to fill when it is created.
        /// </summary>
        public static frmModelSet FfrmModelSet => _frmModelSet ??= new frmModelSet() { Dock = DockStyle.Fill };

        private static frmCameraControl _frmCameraControl;
        public static frmCameraControl FfrmCameraControl => _frmCameraControl ??= new frmCameraControl();

        private static frmCameraSet _frmCameraSet;
        public static frmCameraSet FfrmCameraSet => _frmCameraSet ??= new frmCameraSet();

        private static frmCameraIdSet _frmCameraIdSet;
        public static frmCameraIdSet FfrmCameraIdSet => _frmCameraIdSet ??= new frmCameraIdSet();

        private static frmManualDetect _frmManualDetect;
        public static frmManualDetect FfrmManualDetect => _frmManualDetect ??= new frmManualDetect();
    }
}
