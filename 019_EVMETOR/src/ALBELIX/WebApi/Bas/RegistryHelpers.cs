/*
 * Reads values from HKEY_LOCAL_MACHINE. It opens the base key in the 64-bit view on a 64-bit OS
 * and in the 32-bit view otherwise, so a path such as SOFTWARE\Wow6432Node\... names the same key
 * whatever the bitness of the process. GetRegistryValue opens the subkey and returns null when
 * either the key or the value is absent.
 */
using Microsoft.Win32;
using System;

namespace EVMETOR.ALBELIX.WebApi.Bas
{
    /// <summary>
    /// 注册表操作类
    /// </summary>
    public class RegistryHelpers
    {
        /// <summary>
        /// 获取注册表主节点（HKEY_LOCAL_MACHINE）
        /// </summary>
        /// <returns></returns>
        public static RegistryKey GetRegistryKey()
        {
            // Passing null makes the overload return the base key itself.
            return GetRegistryKey(null);
        }

        /// <summary>
        /// 获取注册表指定节点
        /// </summary>
        /// <param name="keyPath"></param>
        /// <returns></returns>
        public static RegistryKey GetRegistryKey(string keyPath)
        {
            RegistryKey hkml = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32);
            if (!string.IsNullOrEmpty(keyPath))
            {
                // OpenSubKey opens the key read-only and returns null when it does not exist.
                return hkml.OpenSubKey(keyPath);
            }

            return hkml;
        }

        /// <summary>
        /// 取注册表中的指定项值
        /// </summary>
        /// <param name="keyPath"></param>
        /// <param name="keyName"></param>
        /// <returns></returns>
        public static object GetRegistryValue(string keyPath, string keyName)
        {
            RegistryKey regKey = GetRegistryKey(keyPath);
            return regKey == null ? null : regKey.GetValue(keyName);
        }
    }
}
