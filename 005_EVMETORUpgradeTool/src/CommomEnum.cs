/*
 * Declares three enumerations with explicit numeric values: two sets of configuration-file kinds,
 * one set of XML document kinds, and system special-folder ids whose values are distinct powers of
 * two, from 1 to 64.
 */
namespace EVMETOR.UpgradeTool
{
    public enum XMLType
    {
        WebConfig = 0,
        AppConfig = 1,
        NHibernate = 2,
        XmlDoc = 3
    }

    public enum ConfigType
    {
        WebConfig = 0,
        ExeConfig = 1
    }

    /// <summary>
    /// 系统常见特殊目录Id，快捷访问系统指定目录
    /// </summary>
    public enum EnSysFolderType
    {
        /// <remarks>桌面</remarks>
        Desktop = 1,
        /// <remarks>收藏夹</remarks>
        Favorites = 2,
        /// <remarks>最近访问的文档</remarks>
        Recent = 4,
        /// <remarks>程序目录</remarks>
        Programe = 8,
        /// <remarks>发送文件菜单</remarks>
        Sendto = 16,
        /// <remarks>Cookies目录</remarks>
        Cookies = 32,
        /// <remarks>启动目录</remarks>
        Startup = 64,
    };
}
