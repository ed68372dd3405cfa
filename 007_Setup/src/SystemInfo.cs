using System;
using System.Management;

namespace Setup
{
    /// <summary>
    /// 处理器信息
    /// </summary>
    public struct CPU_INFO
    {
        public uint dwNumberOfProcessors;
    }

    /// <summary>
    /// 环境检测用的本机信息（WMI）；读不到时结果为“未通过”
    /// </summary>
    public class SystemInfo
    {
        public CPU_INFO GetCpuInfo()
        {
            CPU_INFO info;
            info.dwNumberOfProcessors = (uint)Environment.ProcessorCount;
            return info;
        }

        /// <summary>
        /// 主频，2.0GHz及以上通过
        /// </summary>
        public string ProcessorClockSpeed(ref string msg)
        {
            int mhz = ToInt(GetValue(new ManagementObjectSearcher("select * from Win32_Processor"), "MaxClockSpeed"));
            msg = mhz >= 2000 ? "已通过" : (mhz > 0 ? "警告" : "未通过");
            return (mhz / 1000.0).ToString("0.0") + "GHz";
        }

        /// <summary>
        /// 物理内存，4G及以上通过
        /// </summary>
        public string PhyMemory(ref string msg)
        {
            long kb = ToInt(GetValue(new ManagementObjectSearcher("select * from Win32_OperatingSystem"), "TotalVisibleMemorySize"));
            msg = kb >= 4L * 1024 * 1024 * 95 / 100 ? "已通过" : (kb > 0 ? "警告" : "未通过");
            return (kb / 1024) + "M";
        }

        /// <summary>
        /// 可用内存，不足1G时警告
        /// </summary>
        public string AvailableMemory(ref string msg)
        {
            long kb = ToInt(GetValue(new ManagementObjectSearcher("select * from Win32_OperatingSystem"), "FreePhysicalMemory"));
            msg = kb >= 1024 * 1024 ? "已通过" : (kb > 0 ? "警告" : "未通过");
            return (kb / 1024) + "M";
        }

        /// <summary>
        /// 操作系统名称，属于不兼容系统（NotSupportOS）或读不到时不通过
        /// </summary>
        public string WindowsName(ref string msg)
        {
            string name = GetValue(new ManagementObjectSearcher("select * from Win32_OperatingSystem"), "Caption").ToString().Trim();
            bool notSupport = name == "";
            foreach (string os in (SetupConfig.NotSupportOS ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (name.IndexOf(os.Trim(), StringComparison.OrdinalIgnoreCase) >= 0) notSupport = true;
            }
            msg = notSupport ? "未通过" : "已通过";
            return name == "" ? "未知" : name;
        }

        /// <summary>
        /// 查询结果第一行的某个属性，查不到时为空串
        /// </summary>
        public static object GetValue(ManagementObjectSearcher searcher, string name)
        {
            try
            {
                using (searcher)
                {
                    foreach (ManagementObject mo in searcher.Get())
                        return mo[name] ?? "";
                }
            }
            catch (Exception ex)
            {
                SILogger.WriteLog("读取系统信息失败：" + ex.Message);
            }
            return "";
        }

        private static int ToInt(object value)
        {
            long v;
            return long.TryParse(value.ToString(), out v) ? (int)Math.Min(v, int.MaxValue) : 0;
        }
    }
}
