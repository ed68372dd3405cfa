using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace PosServer.BLL
{
    /// <summary>
    /// 老板助手自动注册信息。安装程序和升级工具在启动本程序前写好 c://boss3reg.txt，一行：
    /// 服务器,端口,数据库,实例,产品代码,加密锁号_GUID,授权码
    /// </summary>
    public class AutoReg
    {
        public const string REG_FILE = "c://boss3reg.txt";

        public string Server { get; set; }
        public string Port { get; set; }
        public string DbName { get; set; }
        public string Instance { get; set; }
        public string AppCode { get; set; }
        public string DogNo { get; set; }
        public string AppKey { get; set; }

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// 读注册信息文件；没有文件或内容不全时返回null
        /// </summary>
        public static AutoReg Read(string file)
        {
            if (!File.Exists(file)) return null;
            string[] v = File.ReadAllText(file).Trim().Split(',');
            if (v.Length < 7) return null;
            return new AutoReg { Server = v[0], Port = v[1], DbName = v[2], Instance = v[3], AppCode = v[4], DogNo = v[5], AppKey = v[6] };
        }

        /// <summary>
        /// 老板助手的配置（程序所在目录的上一级，即老板助手安装目录下的 autoreg.ini）
        /// </summary>
        public static string IniPath
        {
            get { return Path.Combine(Path.GetDirectoryName(Application.StartupPath), "autoreg.ini"); }
        }

        /// <summary>
        /// 把门店数据库登记给老板助手，登记后注册信息文件即作废删除
        /// </summary>
        public void Register(string regFile)
        {
            if (string.IsNullOrEmpty(Server) || string.IsNullOrEmpty(DbName))
                throw new Exception("注册信息不完整：缺少服务器或数据库");
            Write("Server", Server);
            Write("Port", Port);
            Write("DbName", DbName);
            Write("Instance", Instance);
            Write("AppCode", AppCode);
            Write("DogNo", DogNo);
            Write("AppKey", AppKey);
            if (File.Exists(regFile)) File.Delete(regFile);
            GLog.WriteLog(string.Format("注册完成：{0},{1},{2},{3}", Server, Port, DbName, DogNo));
        }

        private void Write(string key, string value)
        {
            WritePrivateProfileString("Reg", key, value ?? "", IniPath);
        }
    }
}
