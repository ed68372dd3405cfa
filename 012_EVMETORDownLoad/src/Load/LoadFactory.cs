using System.Windows.Forms;
using EVMETOR.DownLoad.Sys;

namespace EVMETOR.DownLoad.Load
{
    /// <summary>
    /// 启动时的初始化：本机信息、命令行、Application.xml、系统参数与服务器连接
    /// </summary>
    public static class LoadFactory
    {
        public static bool InitVar(string[] args)
        {
            if (Gfunc.InitBaseInfo() < 0)
            {
                return Fail(RetailGlobal.ErrMsg);
            }
            Gfunc.CommandAnalysis(args);

            long ret = Gfunc.InitEnvironment();
            if (ret == -3)
            {
                Gfunc.WriteEvmetorLog("取消初始化设置");
                return false;
            }
            if (ret != 1)
            {
                return Fail("读取配置文件 Application.xml 失败：" + RetailGlobal.ErrMsg);
            }

            if (Gfunc.InitSysVar() == 0)
            {
                //服务器连接中断,请重试！
                return Fail(Language.GetString("#0111") + "\r\n" + RetailGlobal.ErrMsg);
            }
            return true;
        }

        private static bool Fail(string message)
        {
            Gfunc.WriteEvmetorLog(message);
            if (RetailGlobal.IsShowWin)
            {
                MessageBox.Show(message, RetailGlobal.AppTitle);
            }
            return false;
        }
    }
}
