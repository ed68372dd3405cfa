using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Management;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using EVMETOR.UpgradeTool;

namespace Setup
{
    static class Program
    {
        //应用程序进程控制
        private static Mutex appMutex;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]

        static void Main(string[] Args)
        {
            bool isFirst;
            appMutex = new Mutex(true, "Setup", out isFirst);
            if (isFirst == false)
            {
                if (Args.Length <= 1 || Args[0] != "-s")
                {
                    MessageBox.Show("已经有安装程序在运行！");
                    return;
                }
                
            }

            SILogger.LogPath = "C:\\";

            if (Args.Length > 1)
            {
                try
                {
                    string flag = Args[0];
                    string guid = Args[1];
                    if (flag.ToLower() == "-u")
                    {
                        if (String.IsNullOrEmpty(guid))
                            throw new Exception("卸载参数错误！");
                        string regPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + guid;
                        if (!SIRegHelper.IsRegKeyExists(regPath,"ProductID"))
                            throw new Exception("卸载参数错误！");
                        SetupConfig.Location = SIRegHelper.GetRegistryKey(regPath, "InstallLocation", "");
                        if (!File.Exists(SetupConfig.Location + @"\Install\Setup.exe"))
                             throw new Exception("卸载参数错误！");
                        string tmp = System.Environment.GetEnvironmentVariable("TEMP");
                        SIFunc.CopyFolder(SetupConfig.Location + @"\Install\", tmp + @"\Install\", true);
                        var osp = new ProcessStartInfo()
                                    {
                                        FileName = Path.GetFullPath(tmp + @"\Install\Setup.exe"),
                                        Arguments = "-s " + guid,
                                        WorkingDirectory = Path.GetFullPath(tmp + @"\Install\")
                                    };
                        var p =System.Diagnostics.Process.Start(osp);
                        return;
                    }
                    if (flag.ToLower() == "-s")
                    {
                        GetUnInstallParm(guid);
                    }
                }
                catch (Exception e)
                {
                    throw new Exception("卸载出错：" + e.Message);
                }
            }
            else
            {
                try
                {
                    SetupConfig.Brand = System.Configuration.ConfigurationManager.AppSettings.Get("Brand");
                    SetupConfig.AppName = System.Configuration.ConfigurationManager.AppSettings.Get("AppName");
                    SetupConfig.AppCode = System.Configuration.ConfigurationManager.AppSettings.Get("AppCode");
                    SetupConfig.Version = System.Configuration.ConfigurationManager.AppSettings.Get("Version");
                    SetupConfig.ConnectionStrKey = System.Configuration.ConfigurationManager.AppSettings.Get("ConnectionKey");
                    SetupConfig.LockSrvAppName = System.Configuration.ConfigurationManager.AppSettings.Get("LockSrvApp");
                    SetupConfig.LockSrvName = System.Configuration.ConfigurationManager.AppSettings.Get("LockSrvName");
                    SetupConfig.ProductGuid = System.Configuration.ConfigurationManager.AppSettings.Get("GUID");
                    SetupConfig.RegKey = System.Configuration.ConfigurationManager.AppSettings.Get("RegKey");
                    SetupConfig.ProductName = SetupConfig.AppName;
                    SetupConfig.AutoMessApp = System.Configuration.ConfigurationManager.AppSettings.Get("AutoMessApp");
                    SetupConfig.IconLocation = System.Configuration.ConfigurationManager.AppSettings.Get("IconLocation");
                    SetupConfig.EvmetorWSIconLocation = System.Configuration.ConfigurationManager.AppSettings.Get("EvmetorWSIconLocation");
                    var appPoolFrameworkVersion = System.Configuration.ConfigurationManager.AppSettings.Get("AppPoolFrameworkVersion");
                    SetupConfig.AppPoolFrameworkVersion = appPoolFrameworkVersion == null ? "v4.0" : appPoolFrameworkVersion;
                    var targetFrameworkVersion = System.Configuration.ConfigurationManager.AppSettings.Get("TargetFrameworkVersion");
                    SetupConfig.TargetFrameworkVersion = targetFrameworkVersion == null ? "4.5.1" : targetFrameworkVersion;
                    var targetFrameworkInfo = System.Configuration.ConfigurationManager.AppSettings.Get("TargetFrameworkInfo");
                    SetupConfig.TargetFrameworkInfo = targetFrameworkInfo == null ? ".Net Framework 4.5.1" : targetFrameworkInfo;
                    var releaseKey = System.Configuration.ConfigurationManager.AppSettings.Get("ReleaseKey");
                    SetupConfig.ReleaseKey = releaseKey == null ? "" : releaseKey;
                    var notSupportOS = System.Configuration.ConfigurationManager.AppSettings.Get("NotSupportOS");
                    SetupConfig.NotSupportOS = notSupportOS == null ? "" : notSupportOS;
                    var isFoodFruit = System.Configuration.ConfigurationManager.AppSettings.Get("SupportFoodFruit");
                    SetupConfig.SupportFoodFruit = (isFoodFruit!=null && isFoodFruit.ToLower() == "true") ? true : false;
                    List<string> subKeys = SIRegHelper.GetRegistrySubKeyNames(SetupConfig.RegKey);
                    SetupConfig.HasMutilVersionInstall = subKeys.Any(d => d != SetupConfig.AppCode);
                    SetupConfig.HasStandVersionInstall = subKeys.Any(d => d == SetupConfig.AppCode);
                    var notLimitSetup =
                        System.Configuration.ConfigurationManager.AppSettings.Get("NotLimitSetup");
                    SetupConfig.NotLimitSetup = (notLimitSetup != null && notLimitSetup.ToLower() == "true") ? true : false;
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new FrmWelcome());
                }
                catch (Exception e)
                {
                    throw new Exception("打开安装包：" + e.Message);
                }
            }
        }
        private static void OnApplicationExit(object sender, EventArgs e)
        {
            if (appMutex != null)
            {
                appMutex.Close();
            }
        }

        private static void GetUnInstallParm(string guid)
        {
            string regPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + guid;
            if (SIRegHelper.IsRegKeyExists(regPath, "ProductID"))
            {
                SetupConfig.ProductGuid = guid;
                SetupConfig.Location = SIRegHelper.GetRegistryKey(regPath, "InstallLocation", "");
                SetupConfig.Brand = SIRegHelper.GetRegistryKey(regPath, "Brand", "");
                SetupConfig.AppName = SIRegHelper.GetRegistryKey(regPath, "ProductName", "");
                SetupConfig.ProductName = SIRegHelper.GetRegistryKey(regPath, "ProductName", "");
                SetupConfig.AppCode = SIRegHelper.GetRegistryKey(regPath, "AppCode", "");
                SetupConfig.Version = SIRegHelper.GetRegistryKey(regPath, "DisplayVersion", "");
                SetupConfig.RegKey = SIRegHelper.GetRegistryKey(regPath, "RegisterInfo", "");
                SetupConfig.LockSrvAppName = SIRegHelper.GetRegistryKey(regPath, "ServiceApp", "");
                SetupConfig.LockSrvName = SIRegHelper.GetRegistryKey(regPath, "ServiceName", "");
                SetupConfig.IsMultiDB = SIRegHelper.GetRegistryKey(regPath, "IsMutils", "0") == "1";
                SetupConfig.CustomerName = SIRegHelper.GetRegistryKey(regPath, "CustomerName", "");
                SetupConfig.DBName = SIRegHelper.GetRegistryKey(regPath, "DBName", "");
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                string unstr = SIRegHelper.GetRegistryKey(regPath,
                                                     "UninstallString", "");
                if (unstr.IndexOf("MsiExec.exe") >= 0 && SetupConfig.Version.Length > 2)
                {
                    MessageBox.Show("您已经使用旧的安装包安装过本系统，请先卸载后再试！");
                }
                else
                    Application.Run(new FrmWelcomeU());
            }
            else
            {
                throw new Exception("卸载参数错误！");
            }
        }

        public static void CloseOtherEXE()
        {
            try
            {

                List<Process> list = new List<Process>();
                string sql = "SELECT ProcessId, ExecutablePath, CommandLine FROM Win32_Process";

                using (ManagementObjectSearcher processSearcher = new ManagementObjectSearcher(sql))
                {
                    using (ManagementObjectCollection processCollection = processSearcher.Get())
                    {
                        var processWithArgs = from p in Process.GetProcesses()
                                              join mo in processCollection.Cast<ManagementObject>()
                                              on p.Id equals (int)(uint)mo["ProcessId"]
                                              select new
                                              {
                                                  Process = p,
                                                  Path = (string)mo["ExecutablePath"],
                                                  CommandLine = (string)mo["CommandLine"],

                                              };
                        string pathStr = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.FullName; // 安装目录
                        SILogger.WriteLog("卸载目录:" + pathStr);


                        foreach (var item in processWithArgs)
                        {
                            if (item.Path != null && item.Path.Contains(pathStr))
                            {
                                SILogger.WriteLog("关闭进程:" + item.Path);
                                list.Add(item.Process);
                            }
                        }

                        if (list.Count == 0)
                            return;

                        foreach (var item in list)
                        {
                            item.Kill();
                        }
    

                    }
                }

            }
            catch (Exception e)
            {
                SILogger.WriteLog("关闭其它监控程序出现错误:" +e.Message);
            }
        }
    }
}
