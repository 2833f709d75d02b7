using System;
using System.Net;
using System.Net.Sockets;
using PririRa;

/// <summary>
/// The steps of Program.Main before frmMain, shared by the program's two test assemblies: a free
/// vision-server port, the program's folders under aDir, the template database and the configs.
/// </summary>
public static class ProgramStart
{
    public static void Prepare(string aDir)
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        Environment.SetEnvironmentVariable("PRIRIRA_VISION_PORT", ((IPEndPoint)l.LocalEndpoint).Port.ToString());
        l.Stop();
        Common.GAppCommonPath = aDir;
        Common.GAppConfigPath = aDir + "EVVIZA/PririRa/";
        Common.GAppModelConfigPath = aDir + "EVVIZA/PririRa/model/modelPicture/";
        Common.GAppDetectConfigPath = aDir + "EVVIZA/PririRa/model/detectParams/";
        Common.ModelSystem.setGAppCommonPath(Common.GAppCommonPath);
        Common.ModelSystem.initModelDataBase();
        Common.UserConfig = TUserConfig.loadFromFile(Common.GAppConfigPath);
        Common.CalibrateConfig = TCalibrateConfig.loadFromFile(Common.GAppConfigPath);
        Common.GPririRaStr.InitCLRStr(Common.UserConfig.languageType);
        Common.UserConfig.cpuUsage = 100; // 30 and 60 pin the whole test process to one or two cores
    }
}
