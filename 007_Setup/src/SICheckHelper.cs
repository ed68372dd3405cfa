/*
 * Runs pre-install environment checks for IIS, the .NET Framework, SQL Server, memory, security
 * software, a VC++ component, Internet Explorer and Windows services. Each check reads the
 * registry, WMI, running processes or the service list. Most public checks return a display string
 * and write a status into their ref msg argument: 已通过 for passed, 警告 for warning, 未通过 for failed.
 * The .NET check sends GetLastVersionFromRegistry's result through CompareVersion against the
 * SetupConfig targets. The SQL Server check merges the default registry view with a 64-bit read
 * through SIRegHelper and keeps the highest version by VersionCompare. The methods share no state,
 * so the checks can run in any order.
 */
using System;
using System.Linq;
using Microsoft.Win32;
using EVMETOR.UpgradeTool;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.ServiceProcess;
using System.DirectoryServices;
namespace Setup
{
    /// <summary>
    /// 安装检测
    /// </summary>
    public class SICheckHelper
    {
        #region IIS check

        /// <summary>
        /// get iis version
        /// </summary>
        /// <returns></returns>
        public static string GetIISVersion(ref string msg)
        {
            // Any exception while reading the key is reported the same way as a missing IIS
            // install: failed status and the not-installed label.
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\INetStp");
                if (key == null)
                {
                    msg = "未通过";
                    return "未安装";
                }
                // Convert.ToString turns a missing value (null) into an empty string, so a key
                // without either value produces "." below.
                string major = Convert.ToString(key.GetValue("MajorVersion"));
                string minor = Convert.ToString(key.GetValue("MinorVersion"));
                string iisVer = major + "." + minor;
                if (iisVer.Equals("."))
                {
                    msg = "未通过";
                    return "未安装";
                }

                decimal temp;
                // The major and minor values are joined and parsed as one decimal. For example, 7
                // and 5 give "7.5", which compares as 7.5.
                bool decimalState = decimal.TryParse(iisVer, out temp);
                if (!decimalState)
                {
                    msg = "未通过";
                    return "未安装";
                }

                // 5.1 is the dividing line: 7.5 or 10.0 passes, exactly 5.1 warns, and anything
                // lower such as 5.0 fails.
                if (decimal.Compare(temp, 5.1M) > 0) msg = "已通过";
                else if (decimal.Compare(temp, 5.1M) == 0) msg = "警告";
                else msg = "未通过";
                return "Internet Information Services V" + iisVer;
            }
            catch (Exception ex)
            {
                msg = "未通过";
                return "未安装";
            }
        }

        #endregion

        #region .Net Framework

        /// <summary>
        /// 获取.Net Framework版本（1.0 1.1 2.0 3.0 3.5 4.0 5.0(All)）
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static string GetNetFrameworkVersion(ref string msg)
        {
            string lastVer = string.Empty;
            string versionInfo = string.Empty;
            string rk = string.Empty;

            // versionInfo receives the human-readable description that this method returns. rk
            // receives the Release value, but only when the 4.5+ branch of the registry read ran;
            // otherwise it stays empty.
            lastVer = GetLastVersionFromRegistry(ref versionInfo, ref rk);
            // If no framework was detected, lastVer is "". CompareIntString treats the unparsable
            // "" as equal to the first part of the target. For a target such as "4.5", the extra
            // "5" then makes the result -1.
            string targetVer = SetupConfig.TargetFrameworkVersion;

            //版本小于4.5
            int compareState = CompareVersion(lastVer, targetVer);

            //主动环境版本大于等于4.5
            if (compareState >= 0)
            {
                msg = "已通过";
            }
            else //低于4.5需要继续检查
            {
                msg = "未通过";
                //检查注册表，当注册表的值大于等于注册表值，才算已安装
                if (!string.IsNullOrEmpty(SetupConfig.ReleaseKey) && !string.IsNullOrEmpty(rk))
                {
                    // This is a fallback to the raw Release number. It lets a machine pass even
                    // when the Release value is below every threshold mapped in
                    // GetLastVersionFromRegistry, as long as it meets SetupConfig.ReleaseKey. Both
                    // strings must hold integers, or Convert.ToInt32 throws, and this method has
                    // no catch.
                    if (Convert.ToInt32(rk) >= Convert.ToInt32(SetupConfig.ReleaseKey))
                    {
                        msg = "已通过";
                    }
                }

            }
            return versionInfo;
        }

        /// <summary>
        /// Finds the installed .NET Framework version in the registry. It returns a short version
        /// string for comparison and sets versionInfo to a display text. Below 4.0 it scans the
        /// versioned subkeys of NDP. For 4.x it reads the Full key and maps the Release value to a
        /// version. When nothing qualifies, both results stay empty.
        /// </summary>
        private static string GetLastVersionFromRegistry(ref string versionInfo, ref string rk)
        {
            // v4.5 因包含4.5，4.5.1，4.5.2三个版本，三个版本值一样，所以需要特殊判断值
            string lastVersion = "";
            string lastit = "";
            // The operating system name decides the install rule below: on names containing "XP",
            // Install=1 is enough; elsewhere a non-empty SP value is also required.
            string os = SystemInfo.GetValue(new ManagementObjectSearcher("select * from Win32_OperatingSystem")
                         , "Name").ToString();
            using (RegistryKey ndpKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full"))
            {
                if (ndpKey == null) //未安装.Net4.0及以上版本
                {
                    using (RegistryKey it = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP"))
                    {
                        // The subkeys are scanned in the order the registry returns them. Each
                        // qualifying "v" subkey overwrites the previous one, so the last match in
                        // that order is the one reported.
                        foreach (string tk in it.GetSubKeyNames()) //获取最大版本的.Net3.5或3.0或2.0
                        {
                            if (tk.StartsWith("v"))
                            {
                                RegistryKey ik = it.OpenSubKey(tk);
                                var version = (string)ik.GetValue("Version", "");
                                string sp = ik.GetValue("SP", "").ToString();
                                string install = ik.GetValue("Install", "").ToString();
                                if (
                                    (!os.Contains("XP") && sp != "" && install == "1") || //非XP系统判断是否安装了SP补丁包
                                    (os.Contains("XP") && install == "1")) //XP系统不存在SP补丁包
                                {
                                    lastit = tk + "  " + version + "  SP" + sp;
                                    lastVersion = version;
                                }
                            }
                        }
                    }
                }
                else
                {
                    var version = (string)ndpKey.GetValue("Version", "");
                    if (version != "")
                    {
                        // CompareVersion("4.5", version) > 0 means the installed version is below
                        // 4.5. For example, "4.0.30319" loses at the second part, 5 against 0, so
                        // the result is 1.
                        int compareState = CompareVersion("4.5", version);
                        // 低于4.5, 只能根据Version返回版本号
                        if (compareState > 0)
                        {
                            string sp = ndpKey.GetValue("SP", "").ToString();
                            string install = ndpKey.GetValue("Install", "").ToString();
                            if (
                                (!os.Contains("XP") && sp != "" && install == "1") || //非XP系统判断是否安装了SP补丁包
                                (os.Contains("XP") && install == "1")) //XP系统不存在SP补丁包
                            {
                                lastit = "v4   " + version + "  SP" + sp;
                                lastVersion = version;
                            }
                        }
                        else //根据Release判断4.5及以上版本
                        {
                            // From 4.5 on, the Version value is not enough to tell 4.5, 4.5.1 and
                            // 4.5.2 apart, so the Release number is mapped to the newest threshold
                            // it reaches. For example, 379893 maps to "4.5.2". A value below
                            // 378389 leaves lastVersion empty but still sets rk.
                            var releaseValue = Convert.ToInt32(ndpKey.GetValue("Release"));
                            rk = releaseValue.ToString();
                            if (releaseValue >= 393295)
                            {
                                lastit = ".Net Framework 4.6以上版本";
                                lastVersion = "4.6";
                            }
                            else if (releaseValue >= 379893)
                            {
                                lastit = ".Net Framework 4.5.2以上版本";
                                lastVersion = "4.5.2";
                            }
                            else if (releaseValue >= 378675)
                            {
                                lastit = ".Net Framework 4.5.1以上版本";
                                lastVersion = "4.5.1";
                            }
                            else if (releaseValue >= 378389)
                            {
                                lastit = ".Net Framework 4.5以上版本";
                                lastVersion = "4.5";
                            }
                        }
                    }
                }

            }
            versionInfo = lastit;
            return lastVersion;
        }

        #endregion

        #region version compare

        /// <summary>
        /// versoin compare
        /// </summary>
        /// <param name="ver1"></param>
        /// <param name="ver2"></param>
        /// <returns></returns>
        public static int CompareVersion(string ver1, string ver2)
        {
            // Compares dotted version strings part by part as integers. It returns 1, -1 or 0 for
            // greater, smaller or equal. For example, "10.0" against "9.11" gives 1 at the first
            // part.
            string[] str1 = ver1.Split('.');
            string[] str2 = ver2.Split('.');

            if (str1.Length > 0 && str2.Length > 0)
            {
                for (int i = 0; i < str1.Length; i++)
                {
                    string s1 = str1[i];
                    // When ver1 has more parts than ver2 and all shared parts are equal, ver1
                    // counts as greater. For example, "4.5.1" against "4.5" returns 1 here.
                    if (str2.Length > i)
                    {
                        string s2 = str2[i];
                        int result = CompareIntString(s1, s2);
                        if (result == 0) continue;
                        else return result;
                    }
                    else
                    {
                        return 1;
                    }
                }

                // When ver2 is longer, its extra parts decide the result. "4.5" against "4.5.0" is
                // 0, but "4.5" against "4.5.2" is -1.
                if (str1.Length < str2.Length)
                {
                    for (int i = str1.Length; i < str2.Length; i++)
                    {
                        if (str2[i] != "0") return -1;
                    }
                }

                return 0;
            }
            else
            {
                // Split always yields at least one element, so this branch cannot be reached
                // through Split alone.
                throw new ArgumentException("参数数据格式错误！");
            }
        }

        /// <summary>
        /// 比较Int类型版本大小
        /// 防止.Net Framework版本类似3.10被解析为小于3.9
        /// </summary>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        /// <returns></returns>
        private static int CompareIntString(string num1, string num2)
        {
            // Parsing as integers makes "3.10" rank above "3.9", which a plain string comparison
            // would not.
            int n1, n2;
            bool state1 = int.TryParse(num1, out n1);
            bool state2 = int.TryParse(num2, out n2);
            if (state1 && state2)
            {
                if (n1 > n2) return 1;
                else if (n1 < n2) return -1;
                else return 0;
            }
            else
            {
                // If either part is not an integer, the two parts count as equal. CompareVersion
                // then moves on to the next part instead of failing.
                return 0;
            }
        }

        #endregion

        #region sqlserver check

        /// <summary>
        /// get sql server version and edition
        /// </summary>
        /// <returns></returns>
        public static string GetSqlServerVersion(ref string msg)
        {
            try
            {
                string maxVersion = System.String.Empty;
                string edition = System.String.Empty;
                string returnVal = System.String.Empty;
                // The default registry view is read first. The 64-bit view is merged in afterwards
                // by GetSqlServerInfoOn64Bit, which only replaces the result when it finds a
                // strictly higher version.
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Microsoft SQL Server"))
                {
                    if (key == null)
                    {
                        msg = "未通过";
                        return "未安装";
                    }
                    try
                    {
                        // InstalledInstances holds the instance names, such as "MSSQLSERVER". Each
                        // name is looked up under Instance Names\SQL to get the folder that holds
                        // its Setup key.
                        string[] instances = (string[])key.GetValue("InstalledInstances");
                        if (instances == null || instances.Length == 0)
                        {
                            // With no instance list, the check falls back to the layout under the
                            // MSSQLServer key that GetSqlServer2000Info reads.
                            GetSqlServer2000Info(ref maxVersion, ref edition);
                        }
                        else
                        {
                            //按照Instance实例个数遍历获取对应服务器实例的版本
                            for (int i = 0; i < instances.Length; i++)
                            {
                                // Opens the same Instance Names\SQL key on every pass; only the
                                // value name, instances[i], changes.
                                using (RegistryKey insKey = key.OpenSubKey(@"Instance Names\SQL"))
                                {
                                    if (insKey != null)
                                    {
                                        object o = insKey.GetValue(instances[i]);
                                        if (o == null)
                                            continue;

                                        string insValue = o.ToString();
                                        if (!System.String.IsNullOrEmpty(insValue))
                                        {
                                            using (RegistryKey keyT = key.OpenSubKey(string.Format(@"{0}\Setup", insValue)))
                                            {
                                                if (keyT != null)
                                                {
                                                    // If the Setup key lacks Version or Edition,
                                                    // ToString throws. The empty catch below then ends
                                                    // the scan for the default view, and whatever
                                                    // maximum was found so far is kept.
                                                    string tempVersion = keyT.GetValue("Version").ToString();
                                                    string tempEdition = keyT.GetValue("Edition").ToString();
                                                    if (!System.String.IsNullOrEmpty(maxVersion))
                                                    {
                                                        if (VersionCompare(tempVersion, maxVersion))
                                                        {
                                                            maxVersion = tempVersion;
                                                            edition = tempEdition;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        maxVersion = tempVersion;
                                                        edition = tempEdition;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else //SQLServer2000版本
                                    {
                                        GetSqlServer2000Info(ref maxVersion, ref edition);
                                    }
                                }
                            }
                        }
                    }
                    catch
                    { }

                    SILogger.WriteLog("获取到32位数据库最大版本：" + maxVersion);
                    GetSqlServerInfoOn64Bit(ref maxVersion, ref edition);
                    SILogger.WriteLog("获取到64位数据库比较后最大版本：" + maxVersion);

                    // When neither view yielded a version, returnVal stays empty and msg keeps the
                    // value the caller passed in.
                    if (!System.String.IsNullOrEmpty(maxVersion))
                    {
                        // The major number selects the product year. 8 fails, 9 warns, 10 to 16
                        // pass, and any other major fails as unknown.
                        switch (maxVersion.Split('.')[0])
                        {
                            case "8":
                                msg = "未通过";
                                returnVal = "Microsoft SQL Server 2000 " + edition;
                                break;
                            case "9":
                                msg = "警告";
                                returnVal = "Microsoft SQL Server 2005 " + edition;
                                break;
                            case "10":
                                msg = "已通过";
                                returnVal = "Microsoft SQL Server 2008 " + edition;
                                break;
                            case "11":
                                msg = "已通过";
                                returnVal = "Microsoft SQL Server 2012 " + edition;
                                break;
                            case "12":
                                msg = "已通过";
                                returnVal = "Microsoft SQL Server 2014 " + edition;
                                break;
                            case "13":
                                msg = "已通过";
                                returnVal = "Microsoft SQL Server 2016 " + edition;
                                break;
                            case "14":
                                msg = "已通过";
                                returnVal = "Microsoft SQL Server 2017 " + edition;
                                break;
                            case "15":
                                msg = "已通过";
                                returnVal = "Microsoft SQL Server 2019 " + edition;
                                break;
                            case "16":
                                msg = "已通过";
                                returnVal = "Microsoft SQL Server 2022 " + edition;
                                break;
                            default:
                                msg = "未通过";
                                returnVal = "未知版本SQL！ ";
                                break;
                        }
                    }
                    // 如果是Express 给警告不给通过
                    if (edition.Contains("Express Edition"))
                        msg = "警告";
                    return returnVal;
                }
            }
            catch (System.Exception ex)
            {
                msg = "未通过";
                return "未安装";
            }
        }

        /// <summary>
        /// 获取SQLServer2000版本信息
        /// 从CurrentVersion项读取
        /// </summary>
        /// <param name="version">版本</param>
        /// <param name="edition">版本类型</param>
        private static void GetSqlServer2000Info(ref string version, ref string edition)
        {
            // Reads the older layout: CurrentVersion under MSSQLServer and Edition under
            // MSSQLServer\Setup. The found values are written straight into the ref arguments
            // without comparing them with any existing maximum.
            using (RegistryKey keyT = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\MSSQLServer\MSSQLServer\CurrentVersion"))
            {
                if (keyT != null)
                {
                    object obj = keyT.GetValue("CurrentVersion");
                    if (obj != null)
                    {
                        string tempVersion = obj.ToString();
                        using (RegistryKey keySetup = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\MSSQLServer\Setup"))
                        {
                            if (keySetup != null)
                            {
                                string tempEdition = keySetup.GetValue("Edition").ToString();
                                // Only versions strictly above "8.0" are accepted. "8.00.194"
                                // qualifies because its extra third part breaks the tie, while
                                // "8.0" itself does not.
                                if (VersionCompare(tempVersion, "8.0"))
                                {
                                    version = tempVersion;
                                    edition = tempEdition;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 64为系统下注册表存储位置
        /// 暂用 SIRegHelper 的方式
        /// </summary>
        /// <param name="version"></param>
        /// <param name="edition"></param>
        private static void GetSqlServerInfoOn64Bit(ref string version, ref string edition)
        {
            string root = @"SOFTWARE\Microsoft\Microsoft SQL Server";
            string path = "HKEY_LOCAL_MACHINE";
            SILogger.WriteLog("1");
            // SIRegHelper.Get64BitRegistryKey returns a single string here, so the instance names
            // are split on newlines. Each name is trimmed before use.
            string[] instances = SIRegHelper.Get64BitRegistryKey(path, root, "InstalledInstances").Split('\n');
            SILogger.WriteLog("2");
            if (instances.Length > 0)
            {
                for (int i = 0; i < instances.Length; i++)
                {
                    SILogger.WriteLog("3");
                    SILogger.WriteLog(instances.Length.ToString());
                    string subPath = root + @"\Instance Names\SQL";
                    // subPath, rootPath and iv are built from non-empty literals or were already
                    // checked, so these emptiness tests always pass. The numbered log lines trace
                    // progress through the lookup.
                    if (!string.IsNullOrEmpty(subPath))
                    {
                        SILogger.WriteLog("4");
                        SILogger.WriteLog(instances[i]);
                        SILogger.WriteLog("5");
                        string insValue = SIRegHelper.Get64BitRegistryKey(path, subPath, instances[i].Trim());
                        SILogger.WriteLog("6" + subPath);
                        SILogger.WriteLog("7" + insValue);

                        if (string.IsNullOrEmpty(insValue))
                            continue;

                        string iv = insValue.ToString();
                        SILogger.WriteLog("8" + iv);
                        if (!string.IsNullOrEmpty(iv))
                        {
                            SILogger.WriteLog("9" + iv);
                            // The Setup key path is built from the instance folder returned by the
                            // Instance Names\SQL lookup. For example, a folder value X gives
                            // "…\Microsoft SQL Server\X\Setup".
                            string rootPath = root + string.Format(@"\{0}\Setup", iv);
                            if (!string.IsNullOrEmpty(rootPath))
                            {
                                SILogger.WriteLog("10" + rootPath);
                                string tempVersion = SIRegHelper.Get64BitRegistryKey(path, rootPath, "Version".ToString());
                                SILogger.WriteLog("9" + tempVersion);
                                string tempEdition = SIRegHelper.Get64BitRegistryKey(path, rootPath, "Edition".ToString());
                                SILogger.WriteLog("10" + tempEdition);
                                if (!System.String.IsNullOrEmpty(version))
                                {
                                    // Replaces the version carried over from the default-view scan
                                    // only when this instance's version is strictly higher by
                                    // VersionCompare.
                                    if (VersionCompare(tempVersion, version))
                                    {
                                        version = tempVersion;
                                        edition = tempEdition;
                                    }
                                }
                                else
                                {
                                    version = tempVersion;
                                    edition = tempEdition;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// version compare
        /// </summary>
        /// <param name="versionA"></param>
        /// <param name="versionB"></param>
        /// <returns></returns>
        public static bool VersionCompare(string versionA, string versionB)
        {
            // Returns true only when versionA is strictly greater than versionB. Shared parts are
            // compared as integers. A tie on all shared parts is broken in favour of the longer
            // string. For example, "11.0.2100" against "10.50.1600" is true at the first part, and
            // "10.50" against "10.50.1" is false. A non-numeric part makes int.Parse throw.
            bool state = false;
            string[] arrVersionA = versionA.Split('.');
            string[] arrVersionB = versionB.Split('.');
            int length = arrVersionA.Length >= arrVersionB.Length ? arrVersionB.Length : arrVersionA.Length;
            for (int i = 0; i < length; i++)
            {
                string versionPartA = arrVersionA[i];
                string versionPartB = arrVersionB[i];
                if (int.Parse(versionPartA) > int.Parse(versionPartB))
                {
                    return true;
                }
                if (int.Parse(versionPartA) < int.Parse(versionPartB))
                {
                    return false;
                }
            }
            if (arrVersionA.Length > arrVersionB.Length)
            {
                return true;
            }
            return state;
        }

        #endregion

        #region memory check

        /// <summary>
        /// 获取内存信息
        /// </summary>
        /// <returns></returns>
        public static double CheckMemoryInfo()
        {
            // Sums TotalVisibleMemorySize over every Win32_OperatingSystem instance. WMI reports
            // this value in kilobytes, so the result is in kilobytes.
            double v = 0;
            using (ManagementClass cimobject = new ManagementClass("Win32_OperatingSystem"))
            {
                ManagementObjectCollection r = cimobject.GetInstances();
                foreach (ManagementObject b in r)
                {
                    v += Convert.ToDouble(b.Properties["TotalVisibleMemorysize"].Value);
                }
            }
            return v;
        }

        #endregion

        #region antivirus software check

        /// <summary>
        /// 检测是否安装防毒软件
        /// </summary>
        /// <returns></returns>
        public static string CheckAntiVirusSoftware(ref string msg)
        {
            try
            {
                // Looks for a running process by name. Finding it, or any exception from the
                // lookup, fails the check and returns that product's label.
                if (SIRunEXE.CheckExistByProcessName("kxetray"))//金山毒霸杀毒软件
                {
                    msg = "未通过";
                    return "金山毒霸";
                }
            }
            catch
            {
                msg = "未通过";
                return "金山毒霸";
            }

            try
            {
                // The second process is checked only after the first was not found, so the first
                // match decides the label.
                if (SIRunEXE.CheckExistByProcessName("msmpeng"))//Windows Defender
                {
                    msg = "未通过";
                    return "Windows Defender";
                }
            }
            catch
            {
                msg = "未通过";
                return "Windows Defender";
            }
            // Passes only when neither process was seen; the returned label is then empty.
            msg = "已通过";
            return "";
        }
        #endregion

        #region check security protected software

        /// <summary>
        /// check security protected software
        /// </summary>
        /// <param name="msg"></param>
        public static string CheckSecurityProtectedSoftware(ref string msg)
        {
            try
            {
                // Uses the same pattern as the antivirus check. A running tray process, or an
                // exception while looking it up, fails the check with the matching label.
                if (SIRunEXE.CheckExistByProcessName("360TRAY"))
                {
                    msg = "未通过";
                    return "360安全卫士";
                }
            }
            catch
            {
                msg = "未通过";
                return "360安全卫士";
            }

            try
            {
                if (SIRunEXE.CheckExistByProcessName("KSafeTray"))
                {
                    msg = "未通过";
                    return "金山安全卫士";
                }
            }
            catch
            {
                msg = "未通过";
                return "金山安全卫士";
            }
            // Reached only when neither process was found and neither lookup threw.
            msg = "已通过";
            return "";
        }

        #endregion

        #region vc++ check

        /// <summary>
        /// 检查VC++组件安装情况
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static string CheckVC_X86(ref string msg)
        {
            RegistryKey key = null;
            try
            {
                // On a 64-bit OS, the key is looked up under Wow6432Node, the registry view where
                // 32-bit programs record their uninstall entries.
                bool is64System = System.Environment.Is64BitOperatingSystem;
                string s =
                    @"SOFTWARE" + (is64System ? @"\Wow6432Node" : "") +
                    @"\Microsoft\Windows\CurrentVersion\Uninstall\{5e4b593b-ca3c-429c-bc49-b51cbf46e72a}";
                // The check only tests whether this fixed uninstall key exists; no value inside it
                // is read. A missing key gives a warning, not a failure.
                key = Registry.LocalMachine.OpenSubKey(s);
                if (key != null)
                {
                    msg = "已通过";
                    return "已安装";
                }
                msg = "警告";
                return "未安装";
            }
            catch (Exception ex)
            {
                try
                {
                    if (key != null)
                    {
                        key.Close();
                    }
                }
                catch (Exception ex1) { }
            }
            // Reached only when opening the key threw. That case is reported the same way as a
            // missing key.
            msg = "警告";
            return "未安装";
        }

        #endregion

        #region IE version

        /// <summary>
        /// check IE version
        /// </summary>
        /// <returns></returns>
        public static string CheckIEVersion(ref string msg)
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer");
            if (key == null)
            {
                msg = "未通过";
                return "未安装";
            }
            else
            {
                // IE may record its version under either Version or svcVersion. The larger of the
                // two is used, and if only one exists, that one is used.
                object versionValueObj = key.GetValue("Version");
                object svcVersionValueObj = key.GetValue("svcVersion");
                if (versionValueObj == null && svcVersionValueObj == null)
                {
                    msg = "未通过";
                    return "未安装";
                }
                else
                {
                    object maxValueObj = versionValueObj;
                    if (maxValueObj == null) maxValueObj = svcVersionValueObj;

                    if (versionValueObj != null && svcVersionValueObj != null)
                    {
                        // For example, Version "9.11.19041.0" against svcVersion "11.1.19041.0"
                        // gives -1, so svcVersion is kept.
                        int compareState = CompareVersion(versionValueObj.ToString(), svcVersionValueObj.ToString());
                        if (compareState < 0)
                        {
                            maxValueObj = svcVersionValueObj;
                        }
                    }

                    // Version 8.0 and above passes. Anything lower only warns, so it never blocks
                    // the install.
                    if (CompareVersion(maxValueObj.ToString(), "8.0") >= 0)
                    {
                        msg = "已通过";
                        return "Internet Explorer " + maxValueObj.ToString();
                    }
                    else
                    {
                        msg = "警告";
                        return "Internet Explorer " + maxValueObj.ToString();
                    }

                }
            }
        }

        #endregion

        #region IE Enchanced Security Configuration

        /// <summary>
        /// 设置注册表禁用IE增强安全配置
        /// </summary>
        /// <returns></returns>
        public static string CheckIEnchancedSecurityConfiguration(ref string msg)
        {
            try
            {
                // The key is opened writable because the value may be changed below. Opening a
                // writable HKLM key can throw without sufficient rights, and the catch turns that
                // into empty results.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Active Setup\Installed Components\{A509B1A7-37EF-4b3f-8CFC-4F3A74704073}",
                                        true);

                if (key != null)
                {
                    object obj = key.GetValue("IsInstalled");
                    if (obj != null && obj.ToString().Equals("1"))
                    {
                        // Setting IsInstalled from "1" to 0 as a DWORD switches off the component
                        // registered under this key. This method changes the system instead of
                        // only reporting on it.
                        key.SetValue("IsInstalled", 0, RegistryValueKind.DWord);
                        msg = string.Empty;
                        return string.Empty;
                    }
                }
                key.Flush();
                // Both msg and the return value are always empty, so callers cannot tell whether
                // anything was changed.
                msg = string.Empty;
                return string.Empty;
            }
            catch
            {
                msg = string.Empty;
                return string.Empty;
            }
        }

        #endregion

        #region service check

        /// <summary>
        /// check service existing
        /// </summary>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        public static string ServiceIsExisted(string serviceName, ref string msg)
        {
            try
            {
                ServiceController[] services = ServiceController.GetServices();
                foreach (ServiceController scTemp in services)
                {
                    // The names are matched case-insensitively by comparing upper-cased copies.
                    // The returned label is the same fixed text whatever serviceName was
                    // requested.
                    if (scTemp.ServiceName.ToUpper().Equals(serviceName.ToUpper()))
                    {
                        msg = "已通过";
                        return "World Wide Web Publishing";
                    }
                }

                msg = "未通过";
                return "未安装";
            }
            catch
            {
                msg = "未通过";
                return "未安装";
            }
        }

        #endregion

        #region IIS 6 Compatible

        public static string IIS6Compatible(ref string msg)
        {
            DirectoryEntry rootEntry;

            try
            {
                // Binds to the local W3SVC node through the IIS ADSI provider. Failing to bind, or
                // failing to enumerate its children, throws and is reported as failed.
                rootEntry = new DirectoryEntry("IIS://localhost/W3SVC");
                DirectoryEntries des = rootEntry.Children;
                foreach (DirectoryEntry webSite in des)
                {
                    // Finding a web server entry and finding none give the same passed result.
                    // Only an exception during binding or enumeration makes this check fail.
                    if (webSite.SchemaClassName == "IIsWebServer")
                    {
                        msg = "已通过";
                        return "已安装";
                    }
                }
                msg = "已通过";
                return "已安装";
           }
            catch (Exception ex)
            {
                msg = "未通过";
                return "未安装";
            }


        }
        #endregion
    }
}
