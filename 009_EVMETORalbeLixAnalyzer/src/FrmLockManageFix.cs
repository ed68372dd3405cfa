/*
 * Manages a licence lock from a two-tab form: one tab reads lock and grant details through a
 * native library and shows them in read-only boxes, the other reinstalls the lock-reading DLLs
 * into SQL Server. The repair runs on a worker thread. It stops the Agent, SQL Server and SQL
 * Browser, copies the DLLs into the server's Binn folder, restarts the services, then registers a
 * CLR assembly and procedure in master and a wrapper procedure in the application database. The
 * shared DBCommon.db connection is switched between master and the application database by
 * ConnectMasterDB and ConnectDB, so every SQL step depends on which of them ran last. Progress is
 * sent to the UI thread through ShowMessageProg.
 */
#region

using System;
using System.Configuration.Install;
using System.IO;
using System.Management;
using System.Net;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EVMETOR.Common;
using SIString = PubPromotionFunc.Commen.SIString;
using EVMETOR.Common.Common;
using EVMETOR.albeLix.UIControl;

#endregion

namespace EVMETOR.albeLix.Analyzer
{
    public class FrmLockManageFix : FrmBase
    {
        public string _serName = "";
        /// <summary>
        /// Holds the designer's CancelButton so FixLock can put it back after btnStartFix_Click
        /// clears it to stop Escape from closing the form mid-repair.
        /// </summary>
        private IButtonControl _baseCancelButton;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The ini file that GetConfigValue reads from, under section "DBSet".
        /// </summary>
        public static string InitFile = Application.StartupPath + "\\albeLixConfig.ini";
        /// <summary>
        /// Static, so a port parsed in btnGetDogInfo_Click stays in effect for every later lock
        /// query, in any instance of the form.
        /// </summary>
        private static uint LOCK_SERVER_PORT = 15901;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private ButtonEx btnStartFix;
        private ProgressBar prbPercent;
        private Label lbMessage;
        private Label label1;
        private ButtonEx btnGetDogInfo;
        private Label label8;
        private TextBoxEx txtZCYHS;
        private Label label7;
        private TextBoxEx txtZCRQ;
        private Label label6;
        private TextBoxEx txtGMRQ;
        private Label label5;
        private TextBoxEx txtQYXX;
        private Label label4;
        private TextBoxEx txtDLSMC;
        private Label label3;
        private TextBoxEx txtSQYHMC;
        private Label label2;
        private TextBoxEx txtJMGH;
        private Label label9;
        private Label label10;
        /// <summary>
        /// Signature of ShowMessageProg, so it can be queued back onto the UI thread with
        /// BeginInvoke.
        /// </summary>
        private delegate void MyThreadMessageProg(string message, decimal vale);

        /// <summary>
        /// Used to run the "net stop/start" commands; its return value is not read by the callers.
        /// </summary>
        [DllImport("runwait.dll", EntryPoint = "RunWait")]
        public static extern uint RunWait(string command, uint style);

        /// <summary>
        /// Writes at most bufferLen characters into lpBuffer; the static wrappers below decrypt
        /// that text.
        /// </summary>
        [DllImport("issfsce4g.dll", CharSet = CharSet.Ansi)]
        public static extern int GetLockInfo(string lpDbHost, uint port, StringBuilder lpBuffer, int bufferLen);

        [DllImport("issfsce4g.dll", CharSet = CharSet.Ansi)]
        public static extern int GetGrantUsrInfo(string lpDbHost, uint port, StringBuilder lpBuffer, int bufferLen);

        /// <summary>
        /// Takes FrmFunName from the designer's title and clears the placeholder text in lbMessage.
        /// </summary>
        public FrmLockManageFix()
        {
            InitializeComponent();

            FrmFunName = Text;
            lbMessage.Text = "";
            //保存窗体关闭按钮热键
            _baseCancelButton = CancelButton;
        }

        /// <summary>
        /// Disables the button, the close control and Escape, then starts FixLock on a new thread;
        /// FixLock's finally block restores all three. Turning off CheckForIllegalCrossThreadCalls
        /// lets that finally block set control properties directly from the worker thread.
        /// </summary>
        private void btnStartFix_Click(object sender, EventArgs e)
        {
            btnStartFix.Enabled = false;

            CheckForIllegalCrossThreadCalls = false;
            Thread thread = new Thread(FixLock);
            thread.Start();
            SetCloseEnable(false);
            CancelButton = null;
        }

        public void FixLock()
        {
            // True only if this run stopped a running Agent, so the restart steps never start an
            // Agent the user had left stopped.
            bool _bStop = false;
            ServiceController service3 = null;
            try
            {
                MyThreadMessageProg message = ShowMessageProg;
                message("初始化基本信息...", 5);
                // 连接master
                ConnectMasterDB();
                // Read through Gfunc, not the local GetConfigValue that reads the DBSet section.
                // An early return here still reaches the finally block, which re-enables the UI.
                string _dir = Gfunc.GetConfigValue("InstallLocation", "");
                if (string.IsNullOrEmpty(_dir))
                {
                    MessageBox.Show("系统安装路径配置信息缺失", PubInfo.AppTitle);
                    return;
                }

                // 0.1获取当前服务器DLL目录
                string _binnPath = GetBinnPath();

                // 0.2获取当前服务器SQL版本
                string _svrVer = GetServerVersion(true);
                // Only the "X64" test below reads this value; the text is fetched again later in
                // short form.
                if (_svrVer.Length > 90) _svrVer = _svrVer.Substring(0, 90);

                // A case-sensitive match: an @@version string containing "X64" selects
                // Lib\x64\issGetInfo90.dll, and anything else selects Lib\x86. The X90 file is
                // always taken straight from Lib.
                string _os = _svrVer.Contains("X64") ? "x64" : "x86";

                string _srcFile = _dir + "\\Lib\\issGetInfoX90.dll"; // 源文件路径
                string _srcFile2 = _dir + "\\Lib\\" + _os + "\\issGetInfo90.dll"; // 源文件路径

                string _desFile = _binnPath + @"\issGetInfoX90.dll"; // 目标文件路径
                string _desFile2 = _binnPath + @"\issGetInfo90.dll"; // 目标文件路径

                //停掉环境2的SQL Server Agent服务
                message("关闭 SQL Server Agent 服务...", 10);
                bool isexit = false;
                // Matches service names without regard to case.
                isexit = ServiceIsExisted("SQLSERVERAGENT");
                if (isexit)
                {
                    service3 = new ServiceController("SQLSERVERAGENT");

                    // Only a running Agent is stopped; the 3-second sleep is a fixed wait, not a
                    // status poll.
                    if (service3.Status == ServiceControllerStatus.Running)
                    {
                        service3.Stop();
                        _bStop = true;
                        Thread.Sleep(3000);
                    }
                }
                else
                {
                    // When no Agent service is found, the user must stop it by hand; answering No
                    // ends the repair before anything is changed.
                    if (MessageBox.Show("因本机SQL Server Agent 服务无法自动关闭，请手动进行关闭，程序修复完后再手动重启服务，确认关闭后再继续，是否继续？", PubInfo.AppTitle, MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        message("修复手动停止", 0);
                        return;
                    }
                }


                // Both sources are checked before the database is stopped, so a missing file never
                // takes SQL Server down.
                if (!(File.Exists(_srcFile) && File.Exists(_srcFile2)))
                {
                    MessageBox.Show("未发现 issGetInfoX90、issGetInfo90 源文件，修复失败！", PubInfo.AppTitle);
                    message("修复失败...", 0);
                    return;
                }

                //停掉SQL Server服务
                message("暂停 SQL Server 数据库...", 20);
                // SQL Server is stopped so that File.Copy can overwrite the DLLs in Binn. Each
                // stop and start is followed by a fixed 6–8 second sleep instead of a check of the
                // service state.
                RunWait("net stop MSSQLSERVER", 0);
                Thread.Sleep(8000);
                message("暂停 SQL Server 数据库...", 25);
                RunWait("net stop SQLBrowser", 0);
                Thread.Sleep(8000);


                message("正在复制配置文件...", 30);
                File.Copy(_srcFile, _desFile, true);
                File.Copy(_srcFile2, _desFile2, true);


                //启动SQL Server服务
                message("重启 SQL Server 数据库...", 40);
                RunWait("net start MSSQLSERVER", 0);
                Thread.Sleep(6000);
                message("重启 SQL Server 数据库...", 50);
                RunWait("net start SQLBrowser", 0);
                Thread.Sleep(6000);

                // Restarting SQL Server dropped the earlier connection, so master is connected
                // again before the configuration SQL.
                ConnectMasterDB();

                // SQLSERVER2005与2008声明方式不同
                string _procName = "issGetInfoX90.dll";
                string _funName = "xp_MSGetCode90";
                string _funName2 = "pr_MSGetCode90";

                // Each sp_configure change is followed by reconfigure to apply it; "clr enabled"
                // must be 1 for the EXTERNAL NAME procedure to run.
                DBCommon.db.ExecuteSql("sp_configure 'show advanced options', 1");
                DBCommon.db.ExecuteSql("reconfigure with override");

                DBCommon.db.ExecuteSql("sp_configure 'clr enabled', 1");
                DBCommon.db.ExecuteSql("reconfigure with override");

                message("安装加密锁配置服务...", 60);
                // SQL Server requires TRUSTWORTHY on the database, or a signed assembly, before it
                // accepts an UNSAFE assembly.
                DBCommon.db.ExecuteSql("ALTER DATABASE master SET TRUSTWORTHY ON");

                message("安装加密锁配置服务...", 70);
                // Takes the major version from productversion. For example, "9.00.5000.00" gives
                // "9", so the level is 90, while "10.50.1600.1" gives "10", so the level is 100.
                // Any major other than 9 also gets 100, and an empty result skips the step.
                _svrVer = GetServerVersion(false);
                if (_svrVer != "")
                {
                    _svrVer = _svrVer.Substring(0, _svrVer.IndexOf("."));
                    if (_svrVer == "9")
                    {
                        DBCommon.db.ExecuteSql("sp_dbcmptlevel master, 90");
                    }
                        // 2005
                    else
                    {
                        DBCommon.db.ExecuteSql("sp_dbcmptlevel master, 100");
                    }
                }
                message("安装加密锁配置服务...", 80);
                // The procedure is dropped before the assembly because it depends on it; the
                // reverse order would fail while the procedure exists.
                DBCommon.db.ExecuteSql("IF EXISTS (SELECT 1 FROM sys.procedures WHERE [name] = '" + _funName + "') DROP PROCEDURE " + _funName);
                DBCommon.db.ExecuteSql("IF EXISTS (SELECT 1 FROM sys.assemblies WHERE [name] = 'issAppInfo90')  DROP ASSEMBLY issAppInfo90");
                // Single quotes in the path are doubled so it stays one T-SQL string literal.
                DBCommon.db.ExecuteSql("CREATE ASSEMBLY issAppInfo90 FROM '" + (_binnPath + "\\" + _procName).Replace("'", "''") +
                                       "' WITH PERMISSION_SET = UNSAFE");
                // Binds the procedure to method GetLockInfo of class issGetInfoX90.IssClrClass
                // inside the assembly just created.
                DBCommon.db.ExecuteSql("CREATE PROCEDURE dbo." + _funName +
                                       " AS EXTERNAL NAME issAppInfo90.[issGetInfoX90.IssClrClass].GetLockInfo");

                message("安装加密锁配置服务...", 85);
                // Switches to the application database; the wrapper below is created there and
                // forwards to master.dbo.xp_MSGetCode90.
                ConnectDB();

                DBCommon.db.ExecuteSql("IF EXISTS (SELECT 1 FROM sys.procedures WHERE [name] = '" + _funName2 +
                                       "') DROP PROCEDURE " + _funName2);

                DBCommon.db.ExecuteSql("CREATE PROCEDURE dbo." + _funName2 + " WITH ENCRYPTION AS exec master.dbo." + _funName);

                //恢复环境
                if (isexit)
                {
                    message("恢复 SQL Server Agent 服务初始状态......", 85);
                    if (_bStop)
                    {
                        service3.Refresh();
                        if (service3.Status != ServiceControllerStatus.Running)
                        {
                            service3.Start();
                        }
                    }
                }
                message("修复完成...", 100);
                LogDal.SaveLog("手动加密锁修复", 0, "加密锁修复", "A", "", PubInfo.AppTitle);
            }
            catch (Exception ex)
            {
                // Starts SQL Server and Browser whatever step failed, so a failure between stop
                // and start does not leave the database down, then reconnects to the application
                // database.
                RunWait("net start MSSQLSERVER", 0);
                Thread.Sleep(6000);
                RunWait("net start SQLBrowser", 0);
                Thread.Sleep(6000);
                ConnectDB();
                MessageBox.Show("加密锁修复过程出现异常！", PubInfo.AppTitle);
                FileOper.WriteLog("加密锁修复过程出现异常，异常原因：" + ex.Message);
            }
            finally
            {
                // A second chance to restart an Agent this run stopped, reached on success,
                // failure and early return alike; errors here are only logged.
                if (_bStop && service3 != null)
                {
                    try
                    {
                        service3.Refresh();
                        if (service3.Status == ServiceControllerStatus.Stopped)
                        {
                            service3.Start();
                        }
                    }
                    catch (Exception exAgent) { FileOper.WriteLog(exAgent.Message); }
                }
                // Restores what btnStartFix_Click disabled.
                btnStartFix.Enabled = true;
                SetCloseEnable(true);
                CancelButton = _baseCancelButton;
            }
        }

        #region 数据库处理

        /// <summary>
        /// 获取配置文件的节内容
        /// </summary>
        /// <param name="keyName"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static string GetConfigValue(string keyName, string defaultValue)
        {
            // Returns defaultValue when the ini read throws, and logs the error.
            string result = defaultValue;
            try
            {
                result = FileOper.GetLocalSysParam("DBSet", keyName, defaultValue, InitFile);
            }
            catch(Exception ex) { FileOper.WriteLog(ex.Message); }
            return result;
        }

        /// <summary>
        /// Connects to master using the same ini settings as ConnectDB. DbPass is stored
        /// DES-encrypted and decrypted here, and any error from the sys.procedures query run
        /// afterwards is swallowed.
        /// </summary>
        public void ConnectMasterDB()
        {
            bool _flag = false;
            // 连接当前数据库
            string dbServer = GetConfigValue("DbServer", "");
            string dbPort = GetConfigValue("DbPort", "");
            const string dbName = "master";
            string dbUser = GetConfigValue("DbUser", "");
            string dbPass = SIString.DESDecrypt(GetConfigValue("DbPass", ""));
            // When no Version is configured, this falls back to "soldabex11". ConnectDB uses an
            // empty default instead.
            string version = GetConfigValue("Version", "soldabex11");

            _flag = DBCommon.db.dbConnect(dbServer, dbPort, dbName, dbUser, dbPass, version, false);
            try
            {
                DBCommon.db.ExecuteSql("select * from sys.procedures");
            }
            catch (Exception) {}
        }

        /// <summary>
        /// Same as ConnectMasterDB, but the database name comes from the DbName key.
        /// </summary>
        public void ConnectDB()
        {
            bool _flag = false;
            // 连接当前数据库
            string dbServer = GetConfigValue("DbServer", "");
            string dbPort = GetConfigValue("DbPort", "");
            string dbName = GetConfigValue("DbName", "");
            string dbUser = GetConfigValue("DbUser", "");
            string dbPass = SIString.DESDecrypt(GetConfigValue("DbPass", ""));
            string version = GetConfigValue("Version", "");

            _flag = DBCommon.db.dbConnect(dbServer, dbPort, dbName, dbUser, dbPass, version, false);
            try
            {
                DBCommon.db.ExecuteSql("select * from sys.procedures");
            }
            catch (Exception) {}
        }

        public string GetServerVersion(bool isFullVersion)
        {
            object Obj;
            if (isFullVersion)
            {
                Obj = DBCommon.db.GetSingle("select @@version");
            }
            else
            {
                Obj = DBCommon.db.GetSingle("select serverproperty('productversion')");
            }

            if ((Obj == null) || (Obj == DBNull.Value)) return "";
            return Obj.ToString();
        }

        /// <summary>
        /// Derives Binn from master's data file: "C:\X\MSSQL\DATA\master.mdf" becomes "C:\X\MSSQL"
        /// plus "\Binn", giving "C:\X\MSSQL\Binn". The Replace is case-sensitive, so it only strips
        /// "\DATA\master.mdf" written exactly that way.
        /// </summary>
        public string GetBinnPath()
        {
            string _Path =
                DBCommon.db.GetSingle("select [filename] from sysfiles where [name]='master'").ToString().Replace(
                    "\\DATA\\master.mdf",
                    "") + "\\Binn";
            return _Path;
        }

        #endregion

        #region "获取加密锁"

        /// <summary>
        /// On a worker thread this queues itself on the UI thread with BeginInvoke and returns
        /// without waiting. On the UI thread it rounds the value and caps it at 100, so 85.5 shows
        /// as 86, then repaints the label at once.
        /// </summary>
        private void ShowMessageProg(string message, decimal value)
        {
            if (prbPercent.InvokeRequired)
            {
                MyThreadMessageProg method = ShowMessageProg;
                BeginInvoke(method, new object[] {message, value});
            }
            else
            {
                int _v = SIString.TryInt(Math.Round(value, 0));
                prbPercent.Value = _v > 100 ? 100 : _v;
                lbMessage.Text = message;
                lbMessage.Refresh();
            }
        }

        /// <summary>
        /// 获取本机IP
        /// </summary>
        /// <returns></returns>
        public static string GetHostIP()
        {
            string HostName = Dns.GetHostName(); //得到主机名
            IPAddress[] addressList = Dns.GetHostAddresses(HostName); //得到本机IP        
            string _ch = string.Empty;
            foreach (IPAddress add in addressList)
            {
                if (add.ToString().Length > 0 && add.ToString().Length <= 15)
                {
                    _ch = add.ToString();
                    break;
                }
            }
            return _ch;
        }

        /// <summary>
        /// Calls the native export through a 256-character buffer, decrypts the returned text into
        /// retMsg and widens the native return code to long.
        /// </summary>
        public static long GetLockInfo(string serverIp, ref string retMsg)
        {
            StringBuilder data = new StringBuilder(256);
            int retCode = GetLockInfo(serverIp, LOCK_SERVER_PORT, data, 256);
            retMsg = SIString.DESDecrypt(data.ToString());
            return retCode;
        }

        public static long GetGrantUsrInfo(string serverIp, ref string retMsg)
        {
            StringBuilder data = new StringBuilder(256);
            int retCode = GetGrantUsrInfo(serverIp, LOCK_SERVER_PORT, data, 256);
            retMsg = SIString.DESDecrypt(data.ToString());
            return retCode;
        }

        /// <summary>
        /// Reads the service name and port from config, requires that service to be Running, then
        /// fills the boxes from two tab-separated replies. Field 0 of the lock reply is used, and
        /// fields 0–4 and 6 of the grant reply. A reply with fewer than 7 fields throws an index
        /// error, which the catch turns into the error message box.
        /// </summary>
        private void btnGetDogInfo_Click(object sender, EventArgs e)
        {
            try
            {
                string serviceName = Gfunc.GetConfigValue("LockServiceName", "");
                string lockServerPort = Gfunc.GetConfigValue("LockServerPort", "");
                if (string.IsNullOrEmpty(serviceName))
                {
                    MessageBox.Show("许可服务配置信息缺失", PubInfo.AppTitle);
                    return;
                }
                if (string.IsNullOrEmpty(lockServerPort))
                {
                    MessageBox.Show("许可服务端口配置信息缺失", PubInfo.AppTitle);
                    return;
                }
                // A non-numeric port throws here and is handled by the catch below.
                LOCK_SERVER_PORT = uint.Parse(lockServerPort);

                ServiceController service2 = new ServiceController(serviceName);
                if (service2.Status != ServiceControllerStatus.Running)
                {
                    MessageBox.Show("请先开启" + serviceName, PubInfo.AppTitle);
                    return;
                }

                btnGetDogInfo.Enabled = false;

                string retMsg1 = "", retMsg2 = "";
                txtJMGH.Text = "";
                txtSQYHMC.Text = "";
                txtDLSMC.Text = "";
                txtQYXX.Text = "";
                txtGMRQ.Text = "";
                txtZCRQ.Text = "";
                txtZCYHS.Text = "";
                // Return codes are not checked; only the decrypted text is split.
                GetGrantUsrInfo(GetHostIP(), ref retMsg1);
                GetLockInfo(GetHostIP(), ref retMsg2);
                string[] _s1 = retMsg1.Split('\t');
                string[] _s2 = retMsg2.Split('\t');
                txtJMGH.Text = _s2[0];
                txtSQYHMC.Text = _s1[0];
                txtDLSMC.Text = _s1[1];
                txtQYXX.Text = _s1[2];
                txtGMRQ.Text = _s1[3];
                txtZCRQ.Text = _s1[4];
                txtZCYHS.Text = _s1[6];
                MessageBox.Show("获取加密狗信息成功！", PubInfo.AppTitle);
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取加密狗信息出现异常！", PubInfo.AppTitle);
                FileOper.WriteLog("获取加密狗信息出现异常，异常原因：" + ex.Message);
            }
            finally
            {
                btnGetDogInfo.Enabled = true;
            }
        }

        /// <summary>
        /// Walks every installed service and compares names upper-cased, so "sqlserveragent"
        /// matches "SQLSERVERAGENT".
        /// </summary>
        public static bool ServiceIsExisted(string serviceName)
        {
            ServiceController[] services = ServiceController.GetServices();
            foreach (var service in services)
            {
                if (service.ServiceName.ToUpper().Equals(serviceName.ToUpper()))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region 窗体设计

        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the first tab holds the read-only lock fields and their query button,
        /// the second holds the progress bar, the status label, the warnings and the repair button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.txtZCYHS = new EVMETOR.albeLix.UIControl.TextBoxEx(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.txtZCRQ = new EVMETOR.albeLix.UIControl.TextBoxEx(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.txtGMRQ = new EVMETOR.albeLix.UIControl.TextBoxEx(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.txtQYXX = new EVMETOR.albeLix.UIControl.TextBoxEx(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.txtDLSMC = new EVMETOR.albeLix.UIControl.TextBoxEx(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.txtSQYHMC = new EVMETOR.albeLix.UIControl.TextBoxEx(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.txtJMGH = new EVMETOR.albeLix.UIControl.TextBoxEx(this.components);
            this.btnGetDogInfo = new EVMETOR.albeLix.UIControl.ButtonEx(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.prbPercent = new System.Windows.Forms.ProgressBar();
            this.lbMessage = new System.Windows.Forms.Label();
            this.btnStartFix = new EVMETOR.albeLix.UIControl.ButtonEx(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(7, 31);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(466, 305);
            this.tabControl1.TabIndex = 8;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.txtZCYHS);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.txtZCRQ);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.txtGMRQ);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.txtQYXX);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.txtDLSMC);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtSQYHMC);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.txtJMGH);
            this.tabPage1.Controls.Add(this.btnGetDogInfo);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(458, 279);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "加密锁管理";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(31, 238);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "注册用户数:";
            // 
            // txtZCYHS
            // 
            this.txtZCYHS.Location = new System.Drawing.Point(104, 235);
            this.txtZCYHS.Name = "txtZCYHS";
            this.txtZCYHS.ReadOnly = true;
            this.txtZCYHS.Size = new System.Drawing.Size(336, 21);
            this.txtZCYHS.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(43, 208);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "注册日期:";
            // 
            // txtZCRQ
            // 
            this.txtZCRQ.Location = new System.Drawing.Point(104, 205);
            this.txtZCRQ.Name = "txtZCRQ";
            this.txtZCRQ.ReadOnly = true;
            this.txtZCRQ.Size = new System.Drawing.Size(336, 21);
            this.txtZCRQ.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(43, 178);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "购买日期:";
            // 
            // txtGMRQ
            // 
            this.txtGMRQ.Location = new System.Drawing.Point(104, 175);
            this.txtGMRQ.Name = "txtGMRQ";
            this.txtGMRQ.ReadOnly = true;
            this.txtGMRQ.Size = new System.Drawing.Size(336, 21);
            this.txtGMRQ.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(43, 148);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "区域信息:";
            // 
            // txtQYXX
            // 
            this.txtQYXX.Location = new System.Drawing.Point(104, 145);
            this.txtQYXX.Name = "txtQYXX";
            this.txtQYXX.ReadOnly = true;
            this.txtQYXX.Size = new System.Drawing.Size(336, 21);
            this.txtQYXX.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(31, 118);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "代理商名称:";
            // 
            // txtDLSMC
            // 
            this.txtDLSMC.Location = new System.Drawing.Point(104, 115);
            this.txtDLSMC.Name = "txtDLSMC";
            this.txtDLSMC.ReadOnly = true;
            this.txtDLSMC.Size = new System.Drawing.Size(336, 21);
            this.txtDLSMC.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "授权用户名称:";
            // 
            // txtSQYHMC
            // 
            this.txtSQYHMC.Location = new System.Drawing.Point(104, 85);
            this.txtSQYHMC.Name = "txtSQYHMC";
            this.txtSQYHMC.ReadOnly = true;
            this.txtSQYHMC.Size = new System.Drawing.Size(336, 21);
            this.txtSQYHMC.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(43, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "加密狗号:";
            // 
            // txtJMGH
            // 
            this.txtJMGH.Location = new System.Drawing.Point(104, 55);
            this.txtJMGH.Name = "txtJMGH";
            this.txtJMGH.ReadOnly = true;
            this.txtJMGH.Size = new System.Drawing.Size(336, 21);
            this.txtJMGH.TabIndex = 2;
            // 
            // btnGetDogInfo
            // 
            this.btnGetDogInfo.ForeColor = System.Drawing.Color.Transparent;
            this.btnGetDogInfo.Location = new System.Drawing.Point(341, 17);
            this.btnGetDogInfo.Name = "btnGetDogInfo";
            this.btnGetDogInfo.Size = new System.Drawing.Size(99, 23);
            this.btnGetDogInfo.TabIndex = 1;
            this.btnGetDogInfo.Text = "获取加密狗信息";
            this.btnGetDogInfo.UseVisualStyleBackColor = true;
            this.btnGetDogInfo.Click += new System.EventHandler(this.btnGetDogInfo_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.prbPercent);
            this.tabPage2.Controls.Add(this.lbMessage);
            this.tabPage2.Controls.Add(this.btnStartFix);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(458, 279);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "安装(修复)加密锁";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.ForeColor = System.Drawing.Color.Blue;
            this.label10.Location = new System.Drawing.Point(9, 158);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(439, 15);
            this.label10.TabIndex = 12;
            this.label10.Text = "提示：1、修复前将临时关闭服务器SQL Server上的SQL Server Agent服务";
            // 
            // label9
            // 
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(44, 216);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(404, 25);
            this.label9.TabIndex = 11;
            this.label9.Text = "3、建议修复前先将整个烘焙e家系统安装目录加入至杀毒软件白名单，然后关    闭对应杀毒软件再修复";
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(44, 182);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(404, 25);
            this.label1.TabIndex = 10;
            this.label1.Text = "2、加密锁修复过程将临时暂停数据库应用，届时系统相应操作将暂时无法     正常运行，请慎重操作";
            // 
            // prbPercent
            // 
            this.prbPercent.Location = new System.Drawing.Point(11, 97);
            this.prbPercent.Name = "prbPercent";
            this.prbPercent.Size = new System.Drawing.Size(437, 17);
            this.prbPercent.TabIndex = 4;
            // 
            // lbMessage
            // 
            this.lbMessage.AutoSize = true;
            this.lbMessage.ForeColor = System.Drawing.Color.Blue;
            this.lbMessage.Location = new System.Drawing.Point(8, 82);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(53, 12);
            this.lbMessage.TabIndex = 3;
            this.lbMessage.Text = "提示信息";
            // 
            // btnStartFix
            // 
            this.btnStartFix.ForeColor = System.Drawing.Color.Transparent;
            this.btnStartFix.Location = new System.Drawing.Point(375, 68);
            this.btnStartFix.Name = "btnStartFix";
            this.btnStartFix.Size = new System.Drawing.Size(75, 23);
            this.btnStartFix.TabIndex = 0;
            this.btnStartFix.Text = "立即修复";
            this.btnStartFix.UseVisualStyleBackColor = true;
            this.btnStartFix.Click += new System.EventHandler(this.btnStartFix_Click);
            // 
            // FrmLockManageFix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(481, 347);
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmLockManageFix";
            this.Text = "加密锁管理与修复";
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
