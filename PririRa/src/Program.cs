/*
 * Main chooses a configuration root, loads the model database and the user and calibration configs
 * from it, applies launch arguments, and then runs the main window. A fixed D: drive selects a
 * tree under D:\fsdata\, and otherwise the same tree is built under the roaming ApplicationData
 * folder. Arguments choose the language, the launching host (which sets EXGProcessType, main-form
 * visibility and the FixModelDataBase parameter) and the camera count. A second running copy is
 * refused before any window opens. After frmMain closes, OS version 6.1 ends with bcs.KillProcess.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CyvoZo;
using System.IO;

namespace PririRa
{
    static class Program
    {

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] Args)
        {

            // Every raw argument is logged before any parsing, so the trace shows exactly what the
            // launching program passed.
            foreach (var item in Args)
            {
                bcs.outputDebugString("BCC-上位机打开pririra发的参数:" + item);
            }

            DriveInfo[] allDrives = DriveInfo.GetDrives();
            // Ends true only when a D: drive is found and its DriveType is Fixed; a removable or
            // network D: leaves it false.
            bool hasDDrive = false;

            // 遍历所有驱动器信息，检查是否有名为“D:\\”的驱动器
            foreach (DriveInfo d in allDrives)
            {
                // DriveInfo names normally carry a trailing backslash ("D:\"), so the second
                // comparison is the one that usually matches; either match stops the scan whether
                // or not the drive is fixed.
                if (d.Name.Equals("D:", StringComparison.OrdinalIgnoreCase))
                {
                    if (d.DriveType == DriveType.Fixed)
                        hasDDrive = true;
                   break;
                }

                if (d.Name.Equals("D:\\", StringComparison.OrdinalIgnoreCase))

                {

                    if (d.DriveType == DriveType.Fixed)

                        hasDDrive = true;

                    break;

                }

            }

            // 判断是否获取到"D:\\"这个盘符
            if (!hasDDrive)
            {
                bcs.outputDebugString("Not D");

            }
            // 设置软件配置路径
            if (hasDDrive)
            {
                bcs.outputDebugString("exsit");
                // Every path ends in a backslash because later code appends names directly, e.g.
                // GAppCommonPath + "EVVIZA\\OCT".
                Common.GAppModelConfigPath = "D:\\fsdata\\EVVIZA\\PririRa\\model\\modelPicture\\";
                Common.GAppDetectConfigPath = "D:\\fsdata\\EVVIZA\\PririRa\\model\\detectParams\\";
                Common.GAppConfigPath = "D:\\fsdata\\EVVIZA\\PririRa\\";
                Common.GAppCommonPath = "D:\\fsdata\\";
                // 设置公共文件路径
                Common.ModelSystem.setGAppCommonPath(Common.GAppCommonPath);
            }
            else
            {
                bcs.outputDebugString("not exsit");
                // The fallback root is the ApplicationData folder plus "Zenrotor\"; the same
                // EVVIZA\PririRa subtree is built below it, so both branches give the same
                // relative layout.
                string publicDocuments = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Zenrotor\\";
                Common.GAppConfigPath = publicDocuments + "EVVIZA\\PririRa\\";
                Common.GAppModelConfigPath = publicDocuments + "EVVIZA\\PririRa\\model\\modelPicture\\";
                Common.GAppDetectConfigPath = publicDocuments + "EVVIZA\\PririRa\\model\\detectParams\\";
                Common.GAppCommonPath = publicDocuments;
                bcs.outputDebugString(publicDocuments);
                // 设置公共文件路径
                Common.ModelSystem.setGAppCommonPath(publicDocuments);
            }

            // The paths must be set before this point, because the model database and both config
            // loads read from them.
            Common.ModelSystem.initModelDataBase(); // 加载模板数据库

            Common.UserConfig = TUserConfig.loadFromFile(Common.GAppConfigPath); // 加载用户配置
            Common.CalibrateConfig = TCalibrateConfig.loadFromFile(Common.GAppConfigPath); // 加载标定配置
            // "English" sets languageType 1 and "Default" sets 0; with neither, the saved value
            // stays, and if both are given "English" wins because it is tested first.
            if (Args.Contains("English"))
            {
                Common.UserConfig.languageType = 1;
                CyvoZo.bcs.outputDebugString("上位机发送打开英文pririra指令");
            }
            else if (Args.Contains("Default"))
            {
                Common.UserConfig.languageType = 0;
                CyvoZo.bcs.outputDebugString("上位机发送打开中文pririra指令");
            }
            // Runs after the language override so the strings are set up in the chosen language.
            Common.GPririRaStr.InitCLRStr(Common.UserConfig.languageType);
            TCommandParser cmdPar = new TCommandParser(); // create TCommandParser object
            cmdPar.setArgs(Args);

            // Host names are matched in this order and the first match wins: UltraCut, UltraGalvo
            // and UltraMetal (types 1–3) show the main form and set FixModelDataBase false;
            // CypCutPro and HypCut (4, 5) hide it and set it true.
            if (Args.Contains("UltraCut"))
            {
                Common.IsOpenedByProcess = true;
                Common.UserConfig.EXGProcessType = 1;    //切割
                Common.UserConfig.showMainForm = true;
                BCClrLib.bcclr2cs.csUse.APPaddOrSetParamBool("FixModelDataBase", false);
            }
            else if (Args.Contains("UltraGalvo")) {
                Common.IsOpenedByProcess = true;
                Common.UserConfig.EXGProcessType = 2;    //振镜
                Common.UserConfig.showMainForm = true;
                BCClrLib.bcclr2cs.csUse.APPaddOrSetParamBool("FixModelDataBase", false);
            }
            else if (Args.Contains("UltraMetal")) {
                Common.IsOpenedByProcess = true;
                Common.UserConfig.EXGProcessType = 3;    //同轴
                Common.UserConfig.showMainForm = true;
                BCClrLib.bcclr2cs.csUse.APPaddOrSetParamBool("FixModelDataBase", false);
            }
            else if (Args.Contains("CypCutPro"))
            {
                Common.IsOpenedByProcess = true;
                Common.UserConfig.EXGProcessType = 4;
                Common.UserConfig.showMainForm = false;
                BCClrLib.bcclr2cs.csUse.APPaddOrSetParamBool("FixModelDataBase", true);

            }
            else if (Args.Contains("HypCut"))
            {
                Common.IsOpenedByProcess = true;
                Common.UserConfig.EXGProcessType = 5;
                Common.UserConfig.showMainForm = false;
                BCClrLib.bcclr2cs.csUse.APPaddOrSetParamBool("FixModelDataBase", true);
            }
            else if (Args.Contains("UltraOCT"))
            {
                CyvoZo.bcs.outputDebugString("BCC-UltraOCT打开pririra");
                // UltraOCT differs from the other hosts: it shows the main form but leaves
                // IsOpenedByProcess false, so camera status replies are not sent.
                Common.IsOpenedByProcess = false;
                Common.UserConfig.EXGProcessType = 6;
                Common.UserConfig.showMainForm = true;

                // UltraOCT needs a EVVIZA\OCT folder under the common path; it is created when
                // absent.
                if (!Directory.Exists(Common.GAppCommonPath + "EVVIZA\\OCT"))
                {
                    // The OCT folder sits under the common path of whichever root was chosen
                    // above.
                    System.IO.Directory.CreateDirectory(Common.GAppCommonPath + "EVVIZA\\OCT");
                }
                BCClrLib.bcclr2cs.csUse.APPaddOrSetParamBool("FixModelDataBase", true);
            }
            else
            {
                // With no host argument, IsOpenedByProcess and showMainForm keep their earlier
                // values.
                Common.UserConfig.EXGProcessType = 0;
            }
            //加载指定的相机流程下某一个相机配置
            for (int i = 0; i < Args.Count(); i++)
            {

                try
                {
                    // The first argument that parses as an integer becomes the camera count and
                    // ends the loop; non-numeric arguments throw and are ignored, so
                    // {"UltraCut","2"} gives 2 cameras.
                    int value = Convert.ToInt32(Args[i]);
                    Common.UserConfig.currentCameraNum = value;

                    // Resets an out-of-range camera index: with 2 cameras and currentCamID 3, 2-1
                    // < 3, so the ID becomes 0, while an ID of 1 is kept.
                    if (Common.UserConfig.currentCameraNum - 1 < Common.UserConfig.currentCamID)
                    {
                        Common.UserConfig.currentCamID = 0;
                    }

                    break;
                }
                catch { }

            }
            string strProcessName = Process.GetCurrentProcess().ProcessName;
            // The result includes this process, so a length above 1 means another process with the
            // same name is running; it is warned about and the program exits with code 1.
            Process[] processes = Process.GetProcessesByName(strProcessName);
            if (processes.Length > 1)
            {
                MessageBox.Show("您已经运行了一个PririRa程序", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Environment.Exit(1);
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until frmMain closes; the code below runs only at shutdown.
            Application.Run(new frmMain());
            OperatingSystem os = Environment.OSVersion;
            string str= os.Version.Major.ToString() + "." + os.Version.Minor.ToString();
            CyvoZo.bcs.outputDebugString(str);
            // 过滤Windows7系统校正日志导致双击软件崩溃
            if (os.Version.Major == 6 && os.Version.Minor == 1)
            {
                // Other OS versions simply return from Main.
                bcs.KillProcess("PririRa");
            }
        }
    }
}
