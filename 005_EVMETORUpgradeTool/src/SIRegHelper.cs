using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace EVMETOR.UpgradeTool
{
    /// <summary>
    /// 注册表读写，路径带根键名，如 HKEY_LOCAL_MACHINE\SOFTWARE\...（升级工具与安装程序共用）
    /// </summary>
    public class SIRegHelper
    {
        public static string GetRegistryKey(string path, string name, string def)
        {
            object value = Registry.GetValue(path, name, def);
            return value == null ? def : value.ToString();
        }

        public static void SetRegistryKey(string path, string name, string value)
        {
            Registry.SetValue(path, name, value);
        }

        public static bool IsRegKeyExists(string path, string name)
        {
            return Registry.GetValue(path, name, null) != null;
        }

        public static List<string> GetRegistrySubKeyNames(string path)
        {
            using (RegistryKey key = OpenKey(path, false))
            {
                return key == null ? new List<string>() : new List<string>(key.GetSubKeyNames());
            }
        }

        public static void DelRegistryTree(string path, string subKeyName)
        {
            using (RegistryKey key = OpenKey(path, true))
            {
                if (key != null)
                    key.DeleteSubKeyTree(subKeyName, false);
            }
        }

        /// <summary>
        /// 读64位视图下的值，多字符串以 \n 连接；没有时返回空串
        /// </summary>
        public static string Get64BitRegistryKey(string hive, string path, string name)
        {
            using (RegistryKey root = RegistryKey.OpenBaseKey(GetHive(hive), RegistryView.Registry64))
            using (RegistryKey key = root.OpenSubKey(path))
            {
                object value = key == null ? null : key.GetValue(name);
                string[] multi = value as string[];
                return multi != null ? string.Join("\n", multi) : (value == null ? "" : value.ToString());
            }
        }

        private static RegistryKey OpenKey(string path, bool writable)
        {
            string[] parts = path.TrimEnd('\\').Split(new[] { '\\' }, 2);
            RegistryKey root = RegistryKey.OpenBaseKey(GetHive(parts[0]), RegistryView.Default);
            return parts.Length > 1 ? root.OpenSubKey(parts[1], writable) : root;
        }

        private static RegistryHive GetHive(string name)
        {
            switch (name.ToUpper())
            {
                case "HKEY_CURRENT_USER": return RegistryHive.CurrentUser;
                case "HKEY_CLASSES_ROOT": return RegistryHive.ClassesRoot;
                case "HKEY_USERS": return RegistryHive.Users;
                default: return RegistryHive.LocalMachine;
            }
        }
    }
}
