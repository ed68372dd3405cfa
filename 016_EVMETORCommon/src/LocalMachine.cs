/*
 * Reads identifiers of the local machine: the first host address whose text fits the IPv4 length,
 * and the MAC address of the first IP-enabled network adapter found through WMI. Both methods
 * swallow every exception and fall back to an empty string.
 */
using System;
using System.Net;
using System.Management;
using SIString = PubPromotionFunc.Commen.SIString;

namespace EVMETOR.Common
{
    public static class LocalMachine
    {
        public static string GetIpAddress()
        {
            string hostIp = string.Empty;
            try
            {
                string hnm = Dns.GetHostName();
                IPAddress[] hitList = Dns.GetHostAddresses(hnm);//获取本地主机IP
                for (int i = 0; i < hitList.Length; i++)
                {
                    var vv = hitList[i].ToString();
                    if (vv.Length > 0 && vv.Length <= 15)
                    {
                        hostIp = vv;
                        break;
                    }
                }
            }
            catch { }
            return hostIp;
        }

        public static string GetLocalMac()
        {

            string result = string.Empty;
            try
            {
                ManagementClass mc;
                mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // Adapters come in WMI enumeration order, and the first with IPEnabled true is
                    // used.
                    if ((bool)mo["IPEnabled"])
                    {
                        result = mo["MACAddress"].ToString();
                        break;
                    }
                }
            }
            catch { }
            // Colons and dashes are stripped next, so 00:1A:2B:3C:4D:5E becomes 001A2B3C4D5E; if
            // the query failed, the result stays empty.
            result = SIString.TryStr(result).Trim();

            // 去掉MAC地址中的冒号，使用的时候让用户进行结果的分割
            return result.Trim().Replace(":", "").Replace("-", "");
        }
    }
}
