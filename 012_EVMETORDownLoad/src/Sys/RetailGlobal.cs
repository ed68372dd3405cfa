/*
 * Holds process-wide settings in static members that other code reads and writes, such as the ini
 * path that PipeHelper's fallback uses and the service addresses. The static constructor runs
 * before the first use of any member, sets the default title and creates the single PosBll
 * instance that Bll exposes read-only. Most of the other members are plain properties or fields
 * with no logic.
 */
using eShop5POS.BLL;
using eShop5POS.Download;
using System;


namespace EVMETOR.DownLoad.Sys
{
    /// <summary>
    /// 全局类//说明这里是程序的整体变量
    /// </summary>
    public static class RetailGlobal
    {
        /// <summary>
        /// Set once in the static constructor; Bll has no setter, so every caller shares this
        /// instance.
        /// </summary>
        private static IPosBll _bll = null;


        /// <summary>
        /// 应用标题
        /// </summary>
        public static string AppTitle { get; set; }
        public static string TradeVersions { get; set; }

        public static string PosColorChoose { get; set; }

        public static IPosBll Bll
        {
            get { return _bll; }
        }
        /// <summary>
        /// Runs once per process, before any member of the class is first read or written.
        /// </summary>
        static RetailGlobal()
        {
            AppTitle = "烘焙e家门店";
            // The PosBll instance is created as soon as the class is first used, even if Bll
            // itself is never read.
            _bll = new PosBll();
        }
        /// <summary>
        /// 连接收银机ini文件
        /// </summary>
        public static string InitFile { get; set; }

        /// <summary>
        /// Defaults to the time at which the class is first initialised, not to the time of each
        /// read.
        /// </summary>
        private static DateTime _defDateTime = System.DateTime.Now;
        private static String _serverUrl = string.Empty;
        public static DateTime DefDateTime
        {
            get { return _defDateTime; }
            set { _defDateTime = value; }
        }
        /// <summary>
        /// 服务器地址
        /// </summary>
        public static string ServerUrl
        {
            get { return _serverUrl; }
            set { _serverUrl = value; }
        }

        /// <summary>
        /// 是否自动下载
        /// </summary>
        public static bool IsAutoDownload = false;

        /// <summary>
        /// MAC地址
        /// </summary>
        private static string _localMac;
        /// <summary>
        /// MAC地址
        /// </summary>
        public static string LocalMac
        {
            get { return _localMac; }
            set { _localMac = value; }
        }
        /// <summary>
        /// IP地址
        /// </summary>
        private static string _ipAddressLocal;
        /// <summary>
        /// IP地址
        /// </summary>
        public static string LocalIpAddress
        {
            get { return _ipAddressLocal; }
            set { _ipAddressLocal = value; }
        }
        public static string WebPosServicePath { get; set; }
        public static string ErrMsg { get; set; }
        public static bool setupSpeedup { get; set; }
        /// <summary>
        /// Set from outside like the other paths; nothing here checks its value.
        /// </summary>
        public static string WebDownloadServicePath { get; set; }
        public static bool IsGetAll = false;
        /// <summary>
        /// 判断是否连接服务器
        /// </summary>
        public static bool IsConnectonServer { get; set; }
        /// <summary>
        /// 判断是否连接终签
        /// </summary>
        public static bool IsTOTConnectonServer { get; set; }

        public static bool IsShowWin = false;
        public static bool IsHiddenEvmetorLogo { get; set; }

        public static string ProductCode { get; set; }
        public static string SysFile { get; set; }
        public static string BranchNo { get; set; }
        public static string PosId { get; set; }
        public static string HttpAddress { get; set; }
        public static string TradeName { get; set; }

        public static bool PosNoDownNovalid { get; set; }

        public static bool New_Download { get; set; }
        /// <summary>
        /// Starts at zero until a caller assigns it through ItemPriceGetTime.
        /// </summary>
        private static int _itemPriceGetTime = 0;//同机型下载时间获取赋值
        public static int ItemPriceGetTime { get { return _itemPriceGetTime; } set { _itemPriceGetTime = value; } }
        public static bool IsAutoShow = false;


    }

}
