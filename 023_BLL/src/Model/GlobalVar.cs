using System;

namespace EVMETOR.AutoMess_SOLDABEX.Model
{
    /// <summary>
    /// Settings of the running program, shared by the window and the service: the product chosen
    /// (AppCode, AppName, RegPath, GuId), the database it works on, the XML config file and its
    /// group, and the sending mode read from t_sys_system. The program's start and InitSettings
    /// fill them; strings start empty so the connection strings can be built before that.
    /// </summary>
    public static class GlobalVar
    {
        public static string DataConfigFile = "AutoMess.cfg";
        public static string key = "AutoMess";
        public static int ProductId = 0;

        public static string AppCode = "";
        public static string AppName = "";
        public static string RegPath = "";
        public static string GuId = "";
        public static string CustomerName = "";

        public static string ServerName = "";
        public static string ServerPort = "";
        public static string DataBase = "";
        public static string DbLogin = "";
        public static string DbPassword = "";

        public static string SendType = "0";
        public static bool OnlySendWx = false;
        public static string Send_flag = "0";
        public static string Send_flag_wx = "2";

        /// <summary>
        /// Folder of the program; the logs go below it.
        /// </summary>
        public static string InstallationUrl = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
    }
}
