/*
 * Provides the static helpers that a POS download client uses to start up, identify the machine
 * and talk to its back-end web service. The startup helpers fill shared RetailGlobal state that
 * later calls read. InitBaseInfo sets the ini paths, trade name and LocalMac (a fresh GUID plus a
 * MAC address). InitEnvironment then reads Application.xml for the server URL, POS id and branch,
 * and picks the service paths from the URL. Connection tests and the data-interface wrappers each
 * build a PosService proxy whose URL comes from GetWebUrl, so ServerUrl must be set first. Logging
 * goes through TraceHelper, and MsgBox adds a logged dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using System.Management;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using EVMETOR.Common;
using PubPromotionFunc.Commen;

namespace EVMETOR.DownLoad.Sys
{
    public static class Gfunc
    {
        [DllImport("kernel32")]
        static extern long WritePrivateProfileString(string strSection, string strKey, string strVal, string strFilePath);
        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(string strSection, string strKey, string strDef, StringBuilder retVal, int intSize, string strfilePath);
        //写入本地ini配置文件指定字段(section)和key的值
        public static long SetLocalSysParam(string section, string key, string value, string filePath)
        {
            // Passes straight to the Win32 WritePrivateProfileString call and returns its result
            // unchanged; that call creates the section, key or file as needed.
            return WritePrivateProfileString(section, key, value, filePath);
        }

        /// <summary>
        /// Reads an ini value through GetPrivateProfileString; when the key or file is absent, the
        /// call copies def into the buffer instead.
        /// </summary>
        public static string GetLocalSysParam(string section, string key, string def, string filePath)
        {
            // The buffer holds 2550 characters, so a longer stored value comes back cut off at
            // that size.
            StringBuilder temp = new StringBuilder(2550);
            GetPrivateProfileString(section, key, def, temp, 2550, filePath);
            return temp.ToString();
        }
       
        #region 连接控制-后台服务器控制

        public static string GetWebUrl(string webPath)
        {
            // A null ServerUrl becomes an empty string through TryStr, so both null and blank
            // addresses raise this exception, which callers see as an error from every service
            // wrapper.
            if (SIString.TryStr(RetailGlobal.ServerUrl).Trim() == string.Empty)
            {
                throw new Exception("服务器地址不能为空！");
            }

            return SIString.TryStr(RetailGlobal.ServerUrl + webPath).Trim();
        }

        /// <summary>
        /// Caches the result: once IsConnectonServer is true it is returned without any network
        /// call, and the server is contacted again only after something sets the flag back to
        /// false.
        /// </summary>
        public static bool TestConnection()
        {
            try
            {
                if (!RetailGlobal.IsConnectonServer)
                {
                    EVMETOR.DownLoad.WebServicePosInfo.PosService myService = new EVMETOR.DownLoad.WebServicePosInfo.PosService();

                    myService.Url = GetWebUrl(RetailGlobal.WebPosServicePath);

                    // The timeout is read in seconds from the ini key pos/testConnectionTimeout
                    // and converted to milliseconds, e.g. "5" gives 5000; a missing or non-numeric
                    // value falls back to 10 seconds (10000).
                    int timeout = 10;
                    if (!int.TryParse(GetLocalSysParam("pos", "testConnectionTimeout", "10", RetailGlobal.InitFile), out timeout))
                    {
                        timeout = 10;
                    }
                    timeout = timeout * 1000;
                    myService.Timeout = timeout;

                    if (myService.TestConnection())
                    {
                        RetailGlobal.IsConnectonServer = true;
                    }
                    else
                    {
                        RetailGlobal.IsConnectonServer = false;
                    }
                }
                return RetailGlobal.IsConnectonServer;
            }
            catch (Exception ex)
            {
                // Any failure, including an empty server address from GetWebUrl or a timeout,
                // clears the cached flag and leaves a readable message in ErrMsg for the caller to
                // show.
                RetailGlobal.ErrMsg = "连接出错，错误信息为:\r\n\r\n" + ex.Message;
                RetailGlobal.IsConnectonServer = false;
                WriteEvmetorLog(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Unlike TestConnection, this always calls the server. Success sets both
        /// IsTOTConnectonServer and IsConnectonServer. Failure clears only IsTOTConnectonServer and
        /// leaves IsConnectonServer as it was.
        /// </summary>
        public static bool TestConnectionBD()
        {
            try
            {
                EVMETOR.DownLoad.WebServicePosInfo.PosService myService = new EVMETOR.DownLoad.WebServicePosInfo.PosService();

                myService.Url = GetWebUrl(RetailGlobal.WebPosServicePath);

                // This is a process-wide ServicePointManager setting, so it also applies to later
                // web requests from any other code in the process.
                System.Net.ServicePointManager.Expect100Continue = false;

                if (myService.TestConnection())
                {
                    RetailGlobal.IsTOTConnectonServer = true;
                    RetailGlobal.IsConnectonServer = true;
                    return true;
                }
                else
                {
                    RetailGlobal.IsTOTConnectonServer = false;
                    RetailGlobal.ErrMsg = "数据库连接出错，错误信息！";
                    return false;
                }
            }
            catch (Exception ex)
            {
                RetailGlobal.ErrMsg = "连接出错，错误信息为:\r\n\r\n" + ex.Message;
                RetailGlobal.IsTOTConnectonServer = false;
                // Logs the whole exception object through the object overload rather than just its
                // message.
                WriteEvmetorLog(ex);
                return false;
            }
        }
        #endregion

        #region POS 初始化
        /// <returns>
        /// 1 成功
        /// 0 不成功
        /// -2 配置文件没有POSID
        /// -3 取消窗口
        /// </returns>
        public static long InitEnvironment()
        {
            // InitBaseInfo builds LocalMac from a 32-character GUID followed by the MAC, so
            // anything shorter than 32 characters means that value was never set.
            if (string.IsNullOrEmpty(RetailGlobal.LocalMac) || RetailGlobal.LocalMac.Length < 32)
            {
                MessageBox.Show("获取本机MAC地址失败", RetailGlobal.AppTitle);
                return 0;
            }

            // When Application.xml is missing, the setup form is shown. Only Cancel aborts with
            // -3, and any other result goes on to load the file.
            if (!File.Exists(Application.StartupPath + "\\Application.xml"))
            {
                EVMETOR.DownLoad.UI.FrmInitData frm = new EVMETOR.DownLoad.UI.FrmInitData();
                DialogResult res = frm.ShowDialog();
                if (res == DialogResult.Cancel)
                {
                    return -3;
                }
            }

            try
            {
                // A missing ServerUrl or PosId element makes InnerText throw, and a missing file
                // makes Load throw; the catch below turns each of these into -2 with the message
                // in ErrMsg.
                XmlDocument ObjXmlDoc = new XmlDocument();
                ObjXmlDoc.Load(Application.StartupPath + "\\Application.xml");

                XmlNamespaceManager nsManager = new XmlNamespaceManager(ObjXmlDoc.NameTable);
                XmlNode node;
                node = ObjXmlDoc.SelectSingleNode("applicationConfig/ServerUrl", nsManager);
                RetailGlobal.HttpAddress = node.InnerText;
                RetailGlobal.ServerUrl = node.InnerText;

                // The URL decides the service layout: one containing "/eshop4ws/" (checked
                // case-insensitively) hosts PosService.asmx directly, and any other URL is given
                // the ProCode/Rtm/ prefix. This overrides the paths that InitBaseInfo set.
                if (RetailGlobal.HttpAddress.ToLower().Contains("/eshop4ws/"))
                {
                    RetailGlobal.WebPosServicePath = "PosService.asmx";
                    RetailGlobal.WebDownloadServicePath = "DownloadService.asmx";
                }
                else
                {
                    RetailGlobal.WebPosServicePath = "ProCode/Rtm/PosService.asmx";
                    RetailGlobal.WebDownloadServicePath = "ProCode/Rtm/DownloadService.asmx";
                }

                node = ObjXmlDoc.SelectSingleNode("applicationConfig/PosId", nsManager);
                RetailGlobal.PosId = node.InnerText;

                node = ObjXmlDoc.SelectSingleNode("applicationConfig/BranchNo", nsManager);
                // BranchNo is the only element checked for null; its absence returns -2 instead of
                // throwing.
                if (node != null)
                {
                    RetailGlobal.BranchNo = node.InnerText;
                }
                else
                {
                    return -2;
                }
            }
            catch (Exception e)
            {
                RetailGlobal.ErrMsg = e.Message;
                return -2;
            }

            return 1;
        }
        /// <summary>
        /// Returns 0 on success and -1 when the local database cannot be opened or the MAC/IP
        /// lookup throws; it does not return 1. It must run before InitEnvironment and the ini
        /// readers, because it sets InitFile and LocalMac.
        /// </summary>
        public static long InitBaseInfo()
        {
            RetailGlobal.ProductCode = "eShop5POS";

            RetailGlobal.InitFile = Application.StartupPath + "\\soldabexPOS.ini";
            RetailGlobal.SysFile = Application.StartupPath + "\\System.ini";
            // "1" is the fallback trade version, kept only if the database cannot be opened; the
            // switch below maps it to the generic store name.
            RetailGlobal.TradeVersions = "1";//初始默认为商业版

            // InitDbConnect returns 1 only when the database opened; 0 and -1 both take the -1
            // exit, and that exit skips dbClose.
            if (InitDbConnect() > 0)
            {
                RetailGlobal.TradeVersions = RetailGlobal.Bll.GetSysParm("TradeVersions");
                RetailGlobal.IsHiddenEvmetorLogo = RetailGlobal.Bll.GetSysParm("is_hidden_sisslogo") == "1";

                if (RetailGlobal.IsHiddenEvmetorLogo)
                {
                    RetailGlobal.AppTitle = "  ";
                }
            }
            else
            {
                return -1;
            }
            // Codes "1" to "8" map to fixed store-type titles except "7", which takes a custom
            // prefix from the TradeName system parameter; any other value, including empty, gets
            // the generic title.
            switch (RetailGlobal.TradeVersions)
            {
                case "1":
                    RetailGlobal.TradeName = "商业门店销售系统";
                    break;
                case "2":
                    RetailGlobal.TradeName = "母婴用品门店销售系统";
                    break;
                case "3":
                    RetailGlobal.TradeName = "化妆用品门店销售系统";
                    break;
                case "4":
                    RetailGlobal.TradeName = "休闲食品门店销售系统";
                    break;
                case "5":
                    RetailGlobal.TradeName = "水果时蔬门店销售系统";
                    break;
                case "6":
                    RetailGlobal.TradeName = "便利店门店销售系统";
                    break;
                case "7":
                    RetailGlobal.TradeName = RetailGlobal.Bll.GetSysParm("TradeName") + "门店销售系统";
                    break;
                case "8":
                    RetailGlobal.TradeName = "新零售门店销售系统";
                    break;
                default:
                    RetailGlobal.TradeName = "商业门店销售系统";
                    break;
            }
            RetailGlobal.Bll.dbClose();
         
            RetailGlobal.AppTitle = RetailGlobal.TradeName;

            RetailGlobal.WebPosServicePath = "PosService.asmx";
            RetailGlobal.WebDownloadServicePath = "DownloadService.asmx";

            try
            {
                // A new GUID is generated on every call, so LocalMac differs on each start even on
                // the same machine; only the tail after the first 32 characters is the MAC.
                RetailGlobal.LocalMac = Guid.NewGuid().ToString("N")+ GetLocalMac(false);
                RetailGlobal.LocalIpAddress = GetIpAddress();
            }
            catch (Exception e)
            {
                RetailGlobal.ErrMsg = "获取本地/地址失败！错误信息为\r\n\r\n" + e.Message;
                return -1;
            }

            string strPath;
            try
            {
                // The folder is created only if absent; any I/O or permission failure is ignored
                // and does not change the return value.
                strPath = Application.StartupPath + "\\eShop4INI";
                if (!Directory.Exists(strPath))
                {
                    Directory.CreateDirectory(strPath);
                }
            }
            catch {}

            return 0;
        }

        /// <summary>
        /// 检测当前操作系统是否安装.net framework的4.0版本
        /// </summary>
        public static bool CheckFor4DotVersion()
        {
            // Reads the child key names of the NDP registry key and uses the last name returned to
            // judge the installed framework version.
            Microsoft.Win32.RegistryKey netRegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP");

            string[] subkey_names = netRegKey.GetSubKeyNames();
            Convert.ToInt32(netRegKey.OpenSubKey(subkey_names[subkey_names.Length - 1]).GetValue("SP", 0));
            double version;
            // The leading character (the "v" of names such as "v4.0") is removed before parsing,
            // e.g. "v3.5" gives 3.5 and false, "v4" gives 4 and true; an unparsable name leaves 0
            // and returns false.
            double.TryParse(subkey_names[subkey_names.Length - 1].Remove(0, 1), out version);

            return version >= 4.0;
        }

        /// <summary>
        /// 检测当前目录所在硬盘剩余空间，小于0.3G提示用户清理
        /// </summary>
        public static bool CheckHardDiskSpace()
        {
            //获取前台所在硬盘分区，并计算剩余可用空间
            string tmpPath = Application.StartupPath.ToString();
            // The drive letter is the text before the first colon, e.g. "D:\Pos" gives "D".
            string tmpHardDiskName = tmpPath.Substring(0, tmpPath.IndexOf(':'));
            double total = GetHardDiskSpace(tmpHardDiskName);
            double free = GetHardDiskFreeSpace(tmpHardDiskName);
            StringBuilder tmpStr = new StringBuilder();
            //硬盘剩余可用空间少于0.3G则提示
            if (free < 0.3)
            {
                tmpStr = new StringBuilder();
                tmpStr.AppendFormat("前台所在磁盘分区【{0}】原有空间{1:F4}GB,剩余可用空间为{2:F4}GB,不足1G，前台POS将无法运行。\n", tmpHardDiskName, total, free);
                tmpStr.AppendLine("请清理分区中历史数据或其他大文件，保证前台POS正常使用。");
                MessageBox.Show(tmpStr.ToString(), RetailGlobal.AppTitle);
            }

            return true;
        }

        /// <summary>
        /// Matches the letter against DriveInfo names such as "D:\" with a case-sensitive
        /// comparison; an unmatched letter returns 0.
        /// </summary>
        public static double GetHardDiskSpace(string str_HardDiskName)
        {
            double totalSpace = 0.00;

            str_HardDiskName = str_HardDiskName + ":\\"; //Str_HardDiskName为需要获取空间大小的磁盘名称
            System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives(); //获取本地计算机上磁盘的集合

            foreach (System.IO.DriveInfo drive in drives)
            {
                if (drive.Name == str_HardDiskName)
                {
                    // Bytes are divided by 1024³, e.g. 500107862016 bytes gives about 465.76 GB.
                    totalSpace = drive.TotalSize / (1024.0 * 1024 * 1024); //磁盘总容量，以GB为单位
                }
            }
            return totalSpace;
        }

        /// <summary>
        /// Same lookup as GetHardDiskSpace but reads TotalFreeSpace, which counts all free bytes on
        /// the volume whatever the current user's quota.
        /// </summary>
        public static double GetHardDiskFreeSpace(string str_HardDiskName)
        {
            double freeSpace = 0.00;

            str_HardDiskName = str_HardDiskName + ":\\"; //Str_HardDiskName为需要获取空间大小的磁盘名称
            System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives(); //获取本地计算机上磁盘的集合

            foreach (System.IO.DriveInfo drive in drives)
            {
                if (drive.Name == str_HardDiskName)
                {
                    freeSpace = drive.TotalFreeSpace / (1024.0 * 1024 * 1024); //磁盘总可用空间，以GB为单位
                }
            }
            return freeSpace;
        }

        /// <summary>
        /// Returns 1 when dbOpen succeeds, 0 when it reports failure, and -1 when it throws, with
        /// the error then written to ErrMsg and the log.
        /// </summary>
        public static long InitDbConnect()
        {
            try
            {
                if (RetailGlobal.Bll.dbOpen())
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                RetailGlobal.ErrMsg = "无法连接本地数据库：\r\n" + ex.Message;
                WriteEvmetorLog(ex);
            }
            return -1;
        }
        #endregion

        #region 获取机器设备编码

        /// <summary>
        /// Returns an empty string when the host lookup throws or no address qualifies.
        /// </summary>
        public static string GetIpAddress()
        {
            string ipAddress = string.Empty;

            try
            {
                string hostName = System.Net.Dns.GetHostName();
                System.Net.IPAddress[] ipAddressArray = System.Net.Dns.GetHostAddresses(hostName);
                foreach (System.Net.IPAddress ipaddress in ipAddressArray)
                {
                    //获得IPV4
                    string ip_address = ipaddress.ToString();
                    if (ip_address.Length > 0 && ip_address.Length <= 15)
                    {
                        ipAddress = ip_address;
                        break;
                    }
                }
            }
            catch { }

            return ipAddress;
        }

        /// <summary>
        /// 获取本机MAC地址。
        /// isAll为true时拼接所有启用网卡的MAC，否则返回第一个
        /// </summary>
        /// <returns>去掉分隔符的MAC地址</returns>
        /// <remarks>
        /// 由于该方法需要读取 HKLM\SYSTEM\CurrentControlSet\Control\Network，采用默认权限不能读取，
        /// POS应运行在Administrator权限，或者对该权限至少Read Permission
        /// </remarks>
        public static string GetLocalMac(bool isAll)
        {
            string _mac = string.Empty;
            //优先获取第一张网卡的MAC
            if (GetLocalSysParam("pos", "usefirstpcimacaddr", "0", RetailGlobal.InitFile) == "1")
            {
                _mac = GetLocalMac();
                if (!string.IsNullOrEmpty(_mac))
                {
                    return _mac;
                }
            }

            ManagementClass mc;
            ManagementObjectCollection moc;
            try
            {
                mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                moc = mc.GetInstances();
                // Only adapters with IP enabled count. With isAll their addresses are concatenated
                // in WMI order; otherwise the first one wins.
                foreach (ManagementObject mo in moc)
                {
                    if ((bool)mo["IPEnabled"])//开启IPEnabled的网卡
                    {
                        if (isAll)
                        {
                            _mac += mo["MACAddress"].ToString();
                        }
                        else
                        {
                            _mac = mo["MACAddress"].ToString();
                            break;
                        }
                    }
                }
            }
            catch
            {
                // Any WMI failure, including a null IPEnabled or MACAddress value, empties the
                // result so that the registry search below runs.
                _mac = string.Empty;
            }
            // Fallback: for each Ethernet interface that has a physical address, read its
            // Connection subkey in the registry and accept the first whose PnpInstanceID starts
            // with "PCI".
            if (string.IsNullOrEmpty(_mac))
            {
                const string netCardKeyName = @"SYSTEM\CurrentControlSet\Control\Network\{4D36E972-E325-11CE-BFC1-08002BE10318}\";
                string strMac = string.Empty;

                try
                {
                    NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();

                    foreach (NetworkInterface nic in interfaces)
                    {
                        if (nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet && nic.GetPhysicalAddress().ToString().Length != 0)//本地连接
                        {
                            string connectionKeyName = netCardKeyName + nic.Id + @"\Connection";
                            Microsoft.Win32.RegistryKey connectionKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(connectionKeyName, false);
                            if (connectionKey != null)
                            {
                                string deviceKeyName = connectionKey.GetValue("PnpInstanceID", "").ToString();
                                Convert.ToInt32(connectionKey.GetValue("MediaSubType", 0));
                                if (deviceKeyName.Length > 3 && deviceKeyName.Substring(0, 3) == "PCI")
                                {
                                    strMac = nic.GetPhysicalAddress().ToString();
                                    for (int i = 1; i < 6; i++)
                                    {
                                        // PhysicalAddress text has no separators. Inserting ":" at
                                        // 2, 5, 8, 11 and 14 turns "001A2B3C4D5E" into
                                        // "00:1A:2B:3C:4D:5E".
                                        strMac = strMac.Insert(3 * i - 1, ":");
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    strMac = string.Empty;
                }
                _mac = strMac;
            }
            _mac = _mac.Trim();
            // Colons and dashes are stripped whatever the source, so a single adapter yields 12
            // hex digits, e.g. "00:1A:2B:3C:4D:5E" becomes "001A2B3C4D5E"; with isAll several of
            // these are joined.
            return _mac.Trim().Replace(":", "").Replace("-", "");
        }
        /// <summary>
        /// 传回PCI网卡的MAC,避免获取MAC时误认为使用虚拟网卡
        /// </summary>
        public static string GetLocalMac()
        {
            string strMac = string.Empty;
            if (string.IsNullOrEmpty(strMac))
            {
                const string netCardKeyName = @"SYSTEM\CurrentControlSet\Control\Network\{4D36E972-E325-11CE-BFC1-08002BE10318}\";

                try
                {
                    NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();

                    foreach (NetworkInterface nic in interfaces)
                    {
                        if (nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet && nic.GetPhysicalAddress().ToString().Length != 0)//本地连接
                        {
                            string connectionKeyName = netCardKeyName + nic.Id + @"\Connection";
                            Microsoft.Win32.RegistryKey connectionKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(connectionKeyName, false);
                            if (connectionKey != null)
                            {
                                string deviceKeyName = connectionKey.GetValue("PnpInstanceID", "").ToString();
                                Convert.ToInt32(connectionKey.GetValue("MediaSubType", 0));
                                if (deviceKeyName.Contains("PCI"))
                                {
                                    strMac = nic.GetPhysicalAddress().ToString();
                                    for (int i = 1; i < 6; i++)
                                    {
                                        strMac = strMac.Insert(3 * i - 1, ":");
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Registry or interface errors give an empty string, which GetLocalMac(bool)
                    // treats as "not found".
                    strMac = string.Empty;
                }
            }
            strMac = strMac.Trim();
            // Returns 12 separator-free hex digits when a PCI adapter is found, otherwise an empty
            // string.
            return strMac.Trim().Replace(":", "").Replace("-", "");
        }
        #endregion

        #region 数据接口

        /// <summary>
        /// Each wrapper in this region creates its own PosService proxy, points it at the POS
        /// service path, makes one call and disposes the proxy in finally. Any error, including an
        /// empty ServerUrl, reaches the caller.
        /// </summary>
        public static DataTable GetPosList()
        {
            EVMETOR.DownLoad.WebServicePosInfo.PosService myService = new EVMETOR.DownLoad.WebServicePosInfo.PosService();
            try
            {
                myService.Url = GetWebUrl(RetailGlobal.WebPosServicePath);
                return myService.GetPosList();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                myService.Dispose();
            }
        }

        /// <summary>
        /// Fetches the branch table from the same POS service endpoint used by GetPosList.
        /// </summary>
        public static DataTable GetBranchList()
        {
            EVMETOR.DownLoad.WebServicePosInfo.PosService myService = new EVMETOR.DownLoad.WebServicePosInfo.PosService();
            try
            {
                myService.Url = GetWebUrl(RetailGlobal.WebPosServicePath);
                return myService.GetBranchList();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                myService.Dispose();
            }
        }


        /// <summary>
        /// Sends the POS id and MAC to the server and returns the string it gives back.
        /// </summary>
        public static string GetOtherPosMac(string posId, string posMac)
        {
            EVMETOR.DownLoad.WebServicePosInfo.PosService myService = new EVMETOR.DownLoad.WebServicePosInfo.PosService();
            try
            {
                myService.Url = GetWebUrl(RetailGlobal.WebPosServicePath);
                return myService.GetOtherPosMac(posId, posMac);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                myService.Dispose();
            }
        }

        /// <summary>
        /// Asks the server to store posMac for the given branch and POS, and returns the server's
        /// boolean result.
        /// </summary>
        public static bool UpdatePosMac(string branchNo, string posId, string posMac)
        {
            EVMETOR.DownLoad.WebServicePosInfo.PosService myService = new EVMETOR.DownLoad.WebServicePosInfo.PosService();
            try
            {
                myService.Url = GetWebUrl(RetailGlobal.WebPosServicePath);
                return myService.UpdatePosMac(branchNo, posId, posMac);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                myService.Dispose();
            }
        }
        /// <summary>
        /// 更新外部子系统插入的POS机器码，避免误判重算POS机器编码问题
        /// </summary>
        public static bool UpdatePosMacByEvmetorWeb(string branchNo, string posId, string posMac)
        {
            EVMETOR.DownLoad.WebServicePosInfo.PosService myService = new EVMETOR.DownLoad.WebServicePosInfo.PosService();
            try
            {
                myService.Url = GetWebUrl(RetailGlobal.WebPosServicePath);
                return myService.UpdatePosMacByEvmetorWeb(branchNo, posId, posMac);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                myService.Dispose();
            }
        }
        /// <summary>
        /// 8.10新增，获取对比MD5的DLL版本
        /// </summary>
        /// <param name="fileName">上传的动态库文件</param>
        public static string GetPosVersion(string fileName)
        {
            EVMETOR.DownLoad.WebServicePosInfo.PosService myService = new EVMETOR.DownLoad.WebServicePosInfo.PosService();
            try
            {
                // The local registry check runs before the call, and its result tells the server
                // whether this machine has framework 4.0 or later.
                bool fourIs = CheckFor4DotVersion();
                myService.Url = GetWebUrl(RetailGlobal.WebPosServicePath);
                return myService.GetPosVersionByFramework(fileName, fourIs);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                myService.Dispose();
            }
        }
        /// <summary>
        /// Returns the table the server gives for the branch, POS id and MAC triple.
        /// </summary>
        public static DataTable GetMacAddr(string branchNo, string posId, string macAddr)
        {
            EVMETOR.DownLoad.WebServicePosInfo.PosService myService = new EVMETOR.DownLoad.WebServicePosInfo.PosService();
            try
            {
                myService.Url = GetWebUrl(RetailGlobal.WebPosServicePath);
                return myService.GetMacAddr(branchNo, posId, macAddr);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                myService.Dispose();
            }
        }
        #endregion

        #region 工具方法

        /// <summary>
        /// The key is upper-cased before lookup, so the dictionary must hold upper-case keys. A
        /// missing key, a null key or a null dictionary all throw inside the try and return def.
        /// </summary>
        public static string GetDicValue(Dictionary<string, string> dic, string key, string def)
        {
            string val = "";
            try
            {
                val = dic[key.ToUpper()];
                return val;
            }
            catch
            {
                return def;
            }
        }
        #endregion


        //初始化系统参数
        public static long InitSysVar()
        {
            // The local database is opened first, and the finally block closes it on every path,
            // including the early return 0 after a failed connection test.
            try
            {
                WriteEvmetorLog("取INI文件设置");

                RetailGlobal.Bll.dbOpen();

                RetailGlobal.PosColorChoose = GetLocalSysParam("pos", "pos_color_choose", "0", RetailGlobal.InitFile);
                // setup_speedup is true only when the ini value is exactly "1".
                RetailGlobal.setupSpeedup = GetLocalSysParam("security", "setup_speedup", "0", RetailGlobal.InitFile) == "1";

                // A failed server test ends initialisation with 0 before the item-price interval
                // and database settings are read.
                if (!TestConnectionBD())
                {
                WriteEvmetorLog("联网失败");
                return 0;
                }

                string strItemPriceGetTime = GetLocalSysParam("pos", "pos_item_getTime", "15", RetailGlobal.InitFile);

                RetailGlobal.ItemPriceGetTime = TypeToInt(strItemPriceGetTime, 15);
                // Values from 1 to 14 are raised to 15, while 0 and negatives pass through, e.g.
                // "5" gives 15, "0" stays 0 and "abc" falls back to 15.
                if (RetailGlobal.ItemPriceGetTime < 15 && RetailGlobal.ItemPriceGetTime > 0)
                {
                    RetailGlobal.ItemPriceGetTime = 15;
                }
                WriteEvmetorLog("取数据库设置");
   
                // Missing system variables default to "1", which makes the flag true.
                RetailGlobal.PosNoDownNovalid = RetailGlobal.Bll.GetSystemVarValue("pos_no_down_novalid", "1") == "1";
            }
            catch(Exception ex)
            {
                // Exceptions are only logged, so the method still returns 1 after a failure here.
                WriteEvmetorLog(ex);
            }
            finally
            {
                RetailGlobal.Bll.dbClose();
            }

            return 1;
        }

        /// <summary>
        /// Parses with int.TryParse and returns def on null, blank, non-numeric or out-of-range
        /// text.
        /// </summary>
        public static int TypeToInt(string str, int def)
        {
            int i;
            if (int.TryParse(str, out i))
            {
                return i;
            }
            return def;
        }

        /// <summary>
        /// decimal.TryParse uses the current culture, so the decimal separator expected depends on
        /// the machine's settings.
        /// </summary>
        public static decimal TypeToDecimal(string str, decimal def)
        {
            decimal d;
            if (decimal.TryParse(str,out d))
            {
                return d;
            }
            return def;
        }
        public static bool CommandAnalysis(string[] args)
        {
            // Starting with no arguments means a manual run with the window shown.
            if (args == null || args.Length == 0)
            {
                RetailGlobal.IsShowWin = true;
                return true;
            }

            List<string> commandList = new List<string>(args);
            // Arguments are trimmed, then matched exactly and case-sensitively, so "Auto" or
            // "-auto" are not recognised.
            commandList = commandList.Select(r => r.Trim()).ToList();

            WriteEvmetorLog((object)commandList);

            int commandIndex = commandList.IndexOf("auto");//自动下载，不弹出窗口
            int commandAll = commandList.IndexOf("getall");//自动全量下载
            int commandShow = commandList.IndexOf("show");//手动下载,弹出下载窗口
            int commandAutoShow = commandList.IndexOf("autoshow");//自动下载，显示下载窗口，完成后隐藏

            if (commandIndex >= 0)
            {
                RetailGlobal.IsAutoDownload = true;
                WriteEvmetorLog("记录命令 auto 自动下载");
            }
            else
            {
                RetailGlobal.IsAutoDownload = false;
            }

            // getall and autoshow are read only when auto is present; without it IsGetAll and
            // IsAutoShow keep their previous values.
            if (RetailGlobal.IsAutoDownload)
            {
                if (commandAll >= 0)
                {
                    RetailGlobal.IsGetAll = true;
                    WriteEvmetorLog("记录命令 getall 全量下载");
                }
                else
                {
                    RetailGlobal.IsGetAll = false;
                }

                if (commandAutoShow >= 0)
                {
                    RetailGlobal.IsAutoShow = true;
                    WriteEvmetorLog("记录命令 autoshow 显示窗口并自动下载后隐藏窗口");
                }
                else
                {
                    RetailGlobal.IsAutoShow = false;
                }
            }

            // show is independent of auto, e.g. "auto getall" gives IsAutoDownload=true,
            // IsGetAll=true, IsAutoShow=false and IsShowWin=false.
            if (commandShow >= 0)
            {
                RetailGlobal.IsShowWin = true;
                WriteEvmetorLog("记录命令 show 显示窗口");
            }
            else
            {
                RetailGlobal.IsShowWin = false;
            }

            // Always returns true; unknown arguments are ignored.
            return true;
        }

        #region 日志记录和消息

        public static void WriteEvmetorLog(string format, params object[] props)
        {
            TraceHelper.WriteLine(format, props);
        }

        /// <summary>
        /// The message is passed as the argument of a "{0}" pattern, not as the pattern itself, so
        /// braces in msg are not read as placeholders.
        /// </summary>
        public static void WriteEvmetorLog(string msg)
        {
            TraceHelper.WriteLine("{0}", msg);
        }

        /// <summary>
        /// Used for exceptions and other objects; a call with a plain string picks the string
        /// overload instead.
        /// </summary>
        public static void WriteEvmetorLog(object msg)
        {
            TraceHelper.WriteLine(msg);
        }

        //友好提示窗口，记录日志，using 拥有一个产生对话框的窗口- e.g. Form
        public static DialogResult MsgBox(IWin32Window owner, string message)
        {
            // Blank or whitespace-only messages are neither logged nor shown, and return OK.
            if (string.IsNullOrWhiteSpace(message))
            {
                return DialogResult.OK;
            }

            WriteEvmetorLog(message);
            
            // With a null owner the message is still logged, but no dialog appears and OK is
            // returned.
            if (owner != null)
            {
                return MessageBox.Show(owner, message, RetailGlobal.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return DialogResult.OK;
        }

        #endregion 
    }
}
