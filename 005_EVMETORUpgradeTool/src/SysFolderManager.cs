/*
 * Looks up per-user shell folder paths from the current user's Explorer "Shell Folders" registry
 * key. The constructor opens the key once, and each GetFolder call maps the enum to a value name
 * and reads that value.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace EVMETOR.UpgradeTool
{
    public class SysFolderManager
    {
        private const string CurrentPath = @"\software\microsoft\windows\currentversion\explorer\shell folders";
        RegistryKey folders;
        public SysFolderManager()
        {
            folders = OpenRegistryPath(Microsoft.Win32.Registry.CurrentUser, CurrentPath);
        }
        public string GetFolder(EnSysFolderType type)
        {
            // GetValue returns null when the value name is absent, and ToString on that null then
            // throws.
            return folders.GetValue(GetRegKey(type)).ToString();
        }

        private RegistryKey OpenRegistryPath(RegistryKey root, string s)
        {
            // Drops the leading backslash and appends one so every segment ends in a separator;
            // for example "\a\b" becomes "a\b\", and the loop opens a, then b.
            s = s.Remove(0, 1) + @"\";
            while (s.IndexOf(@"\") != -1)
            {
                root = root.OpenSubKey(s.Substring(0, s.IndexOf(@"\")));
                s = s.Remove(0, s.IndexOf(@"\") + 1);
            }
            return root;
        }

        private static string GetRegKey(EnSysFolderType type)
        {
            string regKey = null;
            switch (type)
            {
                case EnSysFolderType.Desktop:
                    regKey = "Desktop"; break;
                case EnSysFolderType.Favorites:
                    regKey = "Favorites"; break;
                case EnSysFolderType.Recent:
                    regKey = "Recent"; break;
                case EnSysFolderType.Programe:
                    regKey = "Programs"; break;
                case EnSysFolderType.Sendto:
                    regKey = "Sendto"; break;
                case EnSysFolderType.Cookies:
                    regKey = "Cookies"; break;
                case EnSysFolderType.Startup:
                    regKey = "Startup"; break;
                default:
                    // Enum members without a case here raise NotSupportedException instead of
                    // yielding a null name.
                    throw new NotSupportedException("UnSupported system folder type.");
            }
            return regKey;
        }
    }
}
