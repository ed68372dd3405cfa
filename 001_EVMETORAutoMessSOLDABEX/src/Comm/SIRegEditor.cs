using System.Collections.Generic;
using Microsoft.Win32;

namespace EVMETOR.AutoMess_SOLDABEX.Comm
{
    /// <summary>
    /// Reads the registry by full key path ("HKEY_LOCAL_MACHINE\Software\..."), as the product
    /// installers leave their server, database and customer values there.
    /// </summary>
    public static class SIRegEditor
    {
        private static RegistryKey OpenKey(string path)
        {
            path = path.TrimEnd('\\');
            int cut = path.IndexOf('\\');
            string hive = cut < 0 ? path : path.Substring(0, cut);
            string sub = cut < 0 ? "" : path.Substring(cut + 1);
            RegistryKey root;
            switch (hive.ToUpper())
            {
                case "HKEY_CURRENT_USER": root = Registry.CurrentUser; break;
                case "HKEY_CLASSES_ROOT": root = Registry.ClassesRoot; break;
                case "HKEY_USERS": root = Registry.Users; break;
                default: root = Registry.LocalMachine; break;
            }
            return sub.Length == 0 ? root : root.OpenSubKey(sub);
        }

        /// <summary>
        /// The value, or defaultValue when the key or value is missing.
        /// </summary>
        public static string GetRegistryKey(string path, string name, string defaultValue)
        {
            using (RegistryKey key = OpenKey(path))
            {
                object value = key == null ? null : key.GetValue(name);
                return value == null ? defaultValue : value.ToString();
            }
        }

        public static bool IsRegKeyExists(string path, string name)
        {
            using (RegistryKey key = OpenKey(path))
            {
                return key != null && key.GetValue(name) != null;
            }
        }

        /// <summary>
        /// The names of the subkeys; empty when the key is missing.
        /// </summary>
        public static List<string> GetRegistrySubList(string path)
        {
            using (RegistryKey key = OpenKey(path))
            {
                return key == null ? new List<string>() : new List<string>(key.GetSubKeyNames());
            }
        }
    }
}
