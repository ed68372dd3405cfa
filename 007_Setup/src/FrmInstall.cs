using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Ionic.Zip;
using ZipFile = Ionic.Zip.ZipFile;
using Setup.helper;
using Microsoft.Win32;
using EVMETOR.UpgradeTool;
using EVMETOR.Common;
using System.Management;
using System.Text.RegularExpressions;

namespace Setup {
    #region
    public class FrmInstall : FrmBase {
        /// <summary>
        /// 是否出错
        /// </summary>
        private bool _meetErr = false;

        private string _errMsg = string.Empty;

        /// <summary>
        /// 卸载
        /// </summary>
        private bool _isUnInstall = false;

        /// <summary>
        /// 启动微小店
        /// </summary>
        public bool _isStartWxd = false;

        public string _wxdInstallPath = string.Empty;

        #region public const

        /// <summary>
        /// 自动助手目录
        /// </summary>
        public static string AUTOMESSAGE_MULTIV_ROOTPATH = Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("windir")), Environment.Is64BitOperatingSystem ? @"Program Files (x86)\evmetor\albeLixAutoSendMessage" : @"Program Files\evmetor\albeLixAutoSendMessage");

        /// <summary>
        /// 自动助手配置XML 存储路径
        /// </summary>
        public static string AUTOMESSAGE_MULTIV_XMLPATH = Path.Combine(AUTOMESSAGE_MULTIV_ROOTPATH, "AppDataConfig.xml");

        #endregion

        [DllImport("setup.dll", EntryPoint = "SetupDate")]
        public static extern bool SetupDate(StringBuilder s, Int32 size);

        public FrmInstall(bool isUnInstall) {
            Control.CheckForIllegalCrossThreadCalls = false;
            InitializeComponent();
            this._isUnInstall = isUnInstall;
        }

        private void FrmInstall_Load(object sender, EventArgs e) {
            picCloser.Visible = false;
            if (_isUnInstall) {
                btnFinish.Text = "处理中...";
                bgwRollback.RunWorkerAsync();
            } else {
                btnFinish.Text = "处理中...";
                this.bgwInstall.RunWorkerAsync();
            }
        }

        private void btnFinish_Click(object sender, EventArgs e) {
            if (!_isUnInstall && this.ckRegister.Checked) {
                try {
                    System.Diagnostics.Process.Start("https://shopadmin.example/");
                } catch (System.ComponentModel.Win32Exception) {
                    //e.g:Error: «Unable to find an application 
                    System.Diagnostics.Process.Start("IExplore.exe", "https://shopadmin.example/");
                }
            }
            Application.Exit();
        }

        private void WriteInfo(string info) {
            this.txtInfo.Text = info + "\r\n" + this.txtInfo.Text;
        }

        private void bgwInstall_DoWork(object sender, DoWorkEventArgs e) {
            try {
                string installFile = Path.Combine(Application.StartupPath, "Data1.cab");
                SILogger.WriteLog("安装位置：" + installFile);
                if (File.Exists(installFile)) {
                    SILogger.WriteLog("开始进行解压...");
                    using (ZipFile zip = ZipFile.Read(installFile, new ReadOptions { Encoding = Encoding.GetEncoding("gb2312") })) {
                        zip.ExtractProgress += new EventHandler<ExtractProgressEventArgs>(ZipFile_ExtractProgress);
                        zip.ExtractAll(SetupConfig.Location, ExtractExistingFileAction.OverwriteSilently);
                    }
                    SILogger.WriteLog("解压完成！");
                } else {
                    SILogger.WriteLog("安装包资源文件data1.cab丢失！安装中止！");
                    throw new Exception("安装包资源文件data1.cab丢失，安装无法继续进行，请检查安装包完整性！");
                }
                bgwInstall.ReportProgress(41, "安装进度: 正在载入系统注册信息...");
                //写入文件注册表信息
                WriteInstallRegKey();
                #region 前半段,安装数据库

                if (SetupConfig.IsInstallDB) {
                    InstallDataBase();
                }
                #endregion

                #region 加密锁
                if (SetupConfig.IsInstallLock) {
                    bgwInstall.ReportProgress(61, "安装进度: 正在开始处理加密锁驱动...");
                    InstallLockServer();
                } else {
                    bgwInstall.ReportProgress(61, "安装进度: 安装思迅软件许可证服务...");
                    CheckInstallLicense();
                    bgwInstall.ReportProgress(65, "安装进度: 正在开始处理加密锁驱动...");

                    UpLicenseXmlConfig();
                }
                #endregion
                #region 后半段安装程序

                #region IIS支持
                //检查IIS是否支持http://localhost脚本映射是否存在，如果不存在则创建网站
                bgwInstall.ReportProgress(71, "安装进度: 检查当前操作系统...");

                bool isXP = Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor == 1;
                SILogger.WriteLog("当前操作系统：" + Environment.OSVersion.VersionString);
                bgwInstall.ReportProgress(72, "安装进度: 当前操作系统：" + Environment.OSVersion.VersionString);

                int site = 0;
                if (!isXP) {
                    try {
                        if (!SIIisHelper.IsWebsiteExist("SOLDABEX", out site)) {
                            bgwInstall.ReportProgress(72, "安装进度: 不存在SXEBAK的站点，正在创建此网站...");
                            if (!Directory.Exists("C:\\inetpub\\SOLDABEX")) {
                                SILogger.WriteLog("正在创建C:\\inetpub\\SOLDABEX");
                                Directory.CreateDirectory("C:\\inetpub\\SOLDABEX");
                                SILogger.WriteLog("创建C:\\inetpub\\SXEBAK成功");
                            }
                            SIIisHelper.CreateNewIISWebServer("SOLDABEX", @"C:\inetpub\SOLDABEX", SetupConfig.SitePort);
                            SILogger.WriteLog("创建SXEBAK站点成功");
                        } else {
                            if (!Directory.Exists("C:\\inetpub\\SOLDABEX")) {
                                SILogger.WriteLog("正在创建C:\\inetpub\\SOLDABEX");
                                Directory.CreateDirectory("C:\\inetpub\\SOLDABEX");
                                SILogger.WriteLog("创建C:\\inetpub\\SXEBAK成功");
                            }
                            SetupConfig.SitePort = site;
                        }
                    } catch (Exception ex) {
                        if (ex.Message.IndexOf("x80005000") > (0)) {
                            throw new Exception("IIS组件安装不完全，请选择安装：“Web管理工具”->“IIS 6管理兼容性”->“IIS 元数据库”和“IIS 6配置兼容性”。\r\n异常信息：" + ex.Message);

                        }
                    }
                    bgwInstall.ReportProgress(72, "安装进度: 完成网站创建...");
                } else {
                    if (SIIisHelper.IsWebsiteExist("默认网站", out site)) {
                        SetupConfig.SitePort = site;
                    }
                }
                #endregion

                #region 一机多库虚拟目录应用程序名更改
                string appCode = SetupConfig.AppCode;
                if (SetupConfig.IsMultiDB) {
                    bgwInstall.ReportProgress(72, "安装进度: 一机多库方案安装虚拟目录...");
                    appCode = SetupConfig.DBName;
                }
                #endregion

                #region 创建虚拟目录
                if (isXP) {
                    bgwInstall.ReportProgress(73, "安装进度: 创建虚拟目录XP...");
                    CreateVirtualDir("默认网站", appCode, SetupConfig.Location, SetupConfig.AppPoolFrameworkVersion);
                    bgwInstall.ReportProgress(74, "安装进度: 完成虚拟目录创建...");

                } else {
                    bgwInstall.ReportProgress(73, "安装进度: 创建虚拟目录...");
                    CreateVirtualDir("SOLDABEX", appCode, SetupConfig.Location, SetupConfig.AppPoolFrameworkVersion);
                    bgwInstall.ReportProgress(74, "安装进度: 完成虚拟目录创建...");

                }
                #endregion
                #region 写web.config
                bgwInstall.ReportProgress(85, "安装进度: 正在配置系统信息...");
                WriteWebConfig();
                bgwInstall.ReportProgress(86, "安装进度: 系统配置信息配置完成...");
                #endregion
                #region 写监控中心
                bgwInstall.ReportProgress(87, "安装进度: 正在配置监控中心信息...");
                WriteEShopToolsConfig();
                bgwInstall.ReportProgress(88, "安装进度: 监控中心信息配置完成...");

                #endregion

                #region 安装服务
                bgwInstall.ReportProgress(89, "安装进度: 开始注册系统服务...");
                InstallService(null);
                bgwInstall.ReportProgress(93, "安装进度: 系统服务注册完成...");

                #endregion
                #region 注册表配置
                bgwInstall.ReportProgress(95, "安装进度: 正在进行最后配置...");

                WriteRegistryKey();

                WriteInstallRegKey();
                #endregion
                #region 创建快捷方式
                bgwInstall.ReportProgress(96, "安装进度: 正在创建系统快捷方式...");

                CreateShortCuts(SetupConfig.IsDesktopLink);
                AddToFavorites();
                #endregion
                #region 启动程序
                bgwInstall.ReportProgress(97, "安装进度: 正在启动相关应用程序...");
                StartMessageEXE();
                StartMonitorEXE();
                bgwInstall.ReportProgress(98, "安装进度: 完成相关应用程序启动...");
                #endregion

                #region Boss3 静默安装
                try {
                    BossAssist3QuietInstall();
                } catch (Exception ex) {
                    SILogger.WriteLog("Boss3 安装失败，错误信息: " + ex.ToString());
                }
                #endregion

                #region 微小店安装  
                UpdateExd();

                #endregion

                #region  微小店自动注册
                if (_isStartWxd && File.Exists(_wxdInstallPath)) {
                    try {
                        Process[] ps = Process.GetProcessesByName("WxdOfflineServer");
                        if (ps == null || ps.Length == 0) {
                            Process proc = Process.Start(_wxdInstallPath);
                            proc.WaitForExit(2000);
                        }

                        Thread.Sleep(3000);
                        string regfilepath = Path.Combine("C:\\", "wxdreg.txt");
                        if (File.Exists(regfilepath)) {
                            //启动微小店注册程序
                            string appfilepath = Path.Combine(SetupConfig.WXD_Install_ROOT, "wxdhelper", "WxdAutoReg.exe");
                            Process proc = Process.Start(appfilepath);
                            proc.WaitForExit(5000);
                        }
                    } catch (Exception ex) {
                        SILogger.WriteLog(string.Format("写入微小店注册出错：{0} \r\n {1}", HidePassword(SIDBHelper.ConnectString), ex.ToString()));
                    }
                }
                #endregion

                bgwInstall.ReportProgress(99, "安装进度: 设置自动启动项...");
                AutoStartUP();

                bgwInstall.ReportProgress(100, "安装进度: 安装完成！");
                #endregion
            } catch (Exception ex) {
                SILogger.WriteLog("安装出错：" + ex.Message);
                bgwInstall.ReportProgress(-1, ex.Message);
            }
        }

        private void bgwInstall_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (this._meetErr) {
                MessageBox.Show(this, this._errMsg, SetupConfig.AppName + SetupConfig.Version);
                this.bgwRollback.RunWorkerAsync();
            } else {
                this.btnFinish.Text = "安装完成";
                this.btnFinish.Enabled = true;
                this.ckRegister.Visible = true;
            }
        }

        private void bgwInstall_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            if (e.ProgressPercentage < 0) {
                WriteInfo(e.UserState.ToString());
                btnFinish.Text = "正在回滚";
                _meetErr = true;
                _errMsg = e.UserState.ToString();
            } else {
                lblInfo.Text = e.UserState.ToString();

                if (e.ProgressPercentage <= (40))
                    txtInfo.Text = "正在解压系统所需文件  " + ((int)((decimal)e.ProgressPercentage / 40 * 100)).ToString() + "% ...";
                else {
                    WriteInfo(e.UserState.ToString());
                }
                progressBar1.Maximum = 100;
                progressBar1.Value = e.ProgressPercentage; ;
            }
        }

        #region 处理ZIP进度
        private void ZipFile_ExtractProgress(object sender, ExtractProgressEventArgs e) {
            if (e.EntriesTotal > 0) {
                bgwInstall.ReportProgress((int)((decimal)e.EntriesExtracted / e.EntriesTotal * 30), "正在解压：" + e.CurrentEntry.FileName + "...");
            }
        }

        private void zipFileLock_ExtractProgress(object sender, ExtractProgressEventArgs e) {
            if (e.EntriesTotal > 0) {
                bgwInstall.ReportProgress(30 + (int)((decimal)e.EntriesExtracted / e.EntriesTotal * 10), "正在解压：" + e.CurrentEntry.FileName + "...");
            }
        }
        #endregion

        #region 安装数据部分

        #region 安装数据库
        /// <summary>
        /// 安装数据库
        /// </summary>
        /// <returns></returns>
        private bool InstallDataBase() {
            try {
                if (SetupConfig.DBName.Trim() == "") {
                    MessageBox.Show("数据库名为空！");
                    return false;
                }
                bgwInstall.ReportProgress(41, "安装进度: 开始安装数据库...");
                SILogger.WriteLog("--开始安装数据库");
                SIDBHelper.Server = SISqlServer.ServerName;
                SIDBHelper.DataBaseName = "Master";
                SIDBHelper.UserName = "sa";
                SIDBHelper.Password = SISqlServer.SAPassword;
                SILogger.WriteLog(HidePassword(SIDBHelper.ConnectString));
                bgwInstall.ReportProgress(42, "安装进度: 测试数据库连接...");
                SIDBHelper.TestConnect();

                if (SetupConfig.IsYS) {
                    if (!File.Exists(SetupConfig.Location + "\\" + SetupConfig.AppCode + "_data.bak")) {
                        SILogger.WriteLog("不能恢复数据库，指定数据文件" + SetupConfig.AppCode + "_data.bak不存在");
                        throw (new Exception("不能恢复数据库，指定数据文件" + SetupConfig.AppCode + "_data.bak不存在"));
                    }
                } else {
                    if (!File.Exists(SetupConfig.Location + "\\" + SetupConfig.AppCode + ".bak")) {
                        SILogger.WriteLog("不能恢复数据库，指定数据文件" + SetupConfig.AppCode + ".bak不存在");
                        throw (new Exception("不能恢复数据库，指定数据文件" + SetupConfig.AppCode + ".bak不存在"));
                    }
                }
                bgwInstall.ReportProgress(43, "安装进度: 检查数据库是否存在...");
                bool isExists = SIDBHelper.Exists(string.Format("SELECT NAME FROM SYSDATABASES WHERE NAME ='{0}'", SqlText(SetupConfig.DBName)));
                if (!isExists) {
                    bgwInstall.ReportProgress(44, "安装进度: 数据库不存在...");
                    bgwInstall.ReportProgress(45, "安装进度: 装备装入数据库...");
                    SILogger.WriteLog("--不存在，恢复数据库");
                    RestoreDatabase();
                } else {
                    #region 存在，提示安装密码

                    SILogger.WriteLog("--存在，提示输入特殊密码");
                    bgwInstall.ReportProgress(44, "安装进度: 存在同名数据库" + SetupConfig.DBName + "...");
                    FrmPassword frmPwd = new FrmPassword();
                    if (frmPwd.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                        bgwInstall.ReportProgress(44, "安装进度: 密码较验通过，正在确认是否替换原数据库...");
                        if (MessageBox.Show(this, "已存在" + SetupConfig.DBName + "数据库，本操作将删除所有数据，是否继续？", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK) {
                            bgwInstall.ReportProgress(44, "安装进度: 用户选择替换原数据库...");

                            string dropSql = " USE MASTER IF EXISTS (SELECT NAME FROM SYSDATABASES WHERE NAME='" + SqlText(SetupConfig.DBName) + "') ";
                            dropSql += "ALTER DATABASE " + SqlName(SetupConfig.DBName) + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE DROP DATABASE " + SqlName(SetupConfig.DBName);

                            bgwInstall.ReportProgress(45, "安装进度: 正在删除原数据库...");
                            SILogger.WriteLog(dropSql);
                            SIDBHelper.ExecuteSql(dropSql);
                            bgwInstall.ReportProgress(46, "安装进度: 准备装入数据库...");
                            RestoreDatabase();
                        } else {
                            bgwInstall.ReportProgress(46, "安装进度: 用户选择取消数据库安装...");
                            throw (new Exception("用户取消数据库安装。"));
                        }
                    } else {
                        bgwInstall.ReportProgress(46, "安装进度: 用户取消数据库安装或没有正确输入特殊密码...");
                        SILogger.WriteLog("用户取消数据库安装。");
                        throw (new Exception("用户取消数据库安装。"));
                    }
                    #endregion
                }
                bgwInstall.ReportProgress(56, "安装进度: 数据库装入成功...");
                Thread.Sleep(200);
                bgwInstall.ReportProgress(57, "安装进度: 更新用户信息...");
                if (!CreateDBUserName(SetupConfig.DBUser, SetupConfig.DBUsrPwd)) {
                    throw (new Exception("创建数据库用户失败，安装取消。"));
                }
                bgwInstall.ReportProgress(58, "安装进度: 更新用户信息成功...");
                bgwInstall.ReportProgress(59, "安装进度: 完成安装信息...");
                SaveInstallRecord();
                bgwInstall.ReportProgress(60, "安装进度: 开始升级数据库！");
                UpgradeDB();
                bgwInstall.ReportProgress(60, "安装进度: 数据库安装成功！");
                SILogger.WriteLog("--安装数据库完成");
                return true;
            } catch (Exception ex) {
                SILogger.WriteLog(ex.Message);
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region 恢复数据库
        /// <summary>
        /// 恢复数据库
        /// </summary>
        private void RestoreDatabase() {
            SILogger.WriteLog("--开始恢复数据库");
            bgwInstall.ReportProgress(47, "安装进度: 开始恢复数据库...");
            string installLocation = SetupConfig.DBPath;
            bgwInstall.ReportProgress(47, "安装进度: 获取数据库逻辑名...");
            string[] logicalName = GetLogicalName();
            if (logicalName.Length == 0 || string.IsNullOrEmpty(logicalName[0]) || string.IsNullOrEmpty(logicalName[1])) throw (new Exception("数据库逻辑名不存在"));


            if (File.Exists(installLocation + "\\" + SetupConfig.DBName + ".mdf")) {
                throw (new Exception("数据库【" + SetupConfig.DBName + "】已存在，请更换数据库存放位置！"));
            }

            string sql = "RESTORE DATABASE " + SqlName(SetupConfig.DBName) + " FROM DISK = '" + SqlText(SetupConfig.Location + "\\" + SetupConfig.AppCode + ".bak") + "'  WITH replace, "
                + "MOVE '" + SqlText(logicalName[0]) + "' TO '" + SqlText(installLocation + "\\" + SetupConfig.DBName + ".mdf") + "', MOVE '" + SqlText(logicalName[1]) + "' TO '" + SqlText(installLocation + "\\" + SetupConfig.DBName + ".ldf") + "' ";
            if (SetupConfig.IsYS) {
                sql = "RESTORE DATABASE " + SqlName(SetupConfig.DBName) + " FROM DISK = '" + SqlText(SetupConfig.Location + "\\" + SetupConfig.AppCode + "_data.bak") + "'  WITH replace, "
                + "MOVE '" + SqlText(logicalName[0]) + "' TO '" + SqlText(installLocation + "\\" + SetupConfig.DBName + ".mdf") + "', MOVE '" + SqlText(logicalName[1]) + "' TO '" + SqlText(installLocation + "\\" + SetupConfig.DBName + ".ldf") + "' ";
            }

            SILogger.WriteLog(sql);
            bgwInstall.ReportProgress(49, "安装进度: 正在装入数据库...");
            SIDBHelper.ExecuteSql("USE MASTER IF EXISTS (SELECT NAME FROM SYSDATABASES WHERE NAME='" + SqlText(SetupConfig.DBName) + "') DROP DATABASE " + SqlName(SetupConfig.DBName));
            SIDBHelper.ExecuteSql(sql);
            bgwInstall.ReportProgress(53, "安装进度: 数据库装入成功...");
            string dbVersion = SISqlServer.GetServerVersion(false);
            dbVersion = dbVersion.Substring(0, dbVersion.IndexOf("."));
            SILogger.WriteLog("db_option " + dbVersion);
            bgwInstall.ReportProgress(54, "安装进度: 正在设置数据库属性...");
            if (dbVersion == "9" || dbVersion == "10") {
                try {
                    SILogger.WriteLog("exec sp_dboption N'" + SetupConfig.DBName + "', N'trunc. log', N'true'");
                    SIDBHelper.ExecuteSql("exec sp_dboption N'" + SqlText(SetupConfig.DBName) + "', N'trunc. log', N'true'");
                    SILogger.WriteLog("exec sp_dboption N'" + SetupConfig.DBName + "', N'bulkcopy', N'true'");
                    SIDBHelper.ExecuteSql("exec sp_dboption N'" + SqlText(SetupConfig.DBName) + "', N'bulkcopy', N'true'");
                } catch (Exception ex) {
                    SILogger.WriteLog("db_option error " + ex.Message);
                }
            }

            bgwInstall.ReportProgress(55, "安装进度: 设置数据库属性完成...");

            SILogger.WriteLog("--完成恢复数据库");
        }
        #endregion

        #region 得到数据库的逻辑名
        /// <summary>
        /// 得到数据库的逻辑名
        /// </summary>
        /// <returns></returns>
        private string[] GetLogicalName() {
            SILogger.WriteLog("--开始得到数据库逻辑名");
            DataTable dt = new DataTable();
            string sql = string.Format("EXECUTE('restore filelistonly from disk=''{0}''')", SqlText(SqlText(Path.Combine(SetupConfig.Location, SetupConfig.AppCode + ".bak"))));
            SILogger.WriteLog(sql);
            dt = SIDBHelper.GetData(sql);
            DataRow[] rows = dt.Select("1=1", "type asc");
            string[] s = new string[2];
            if (rows.Length > 0) {
                s[0] = rows[0][0].ToString();
                s[1] = rows[1][0].ToString();
            }
            SILogger.WriteLog("--完成得到数据库逻辑名");
            return s;
        }
        #endregion

        /// <summary>
        /// 创建数据库登录名
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="userPwd"></param>
        /// <returns></returns>
        public bool CreateDBUserName(string userName, string userPwd) {
            SILogger.WriteLog("--开始创建默认的用户名");
            //如果不存在登录名 创建默认的用户名
            bool isExists = SIDBHelper.Exists("use master select sid from master.dbo.syslogins where name='" + SqlText(userName) + "'");
            if (!isExists) {
                try {
                    SIDBHelper.ExecuteSql("use master exec sp_addlogin '" + SqlText(userName) + "','" + SqlText(userPwd) + "'");
                    SIDBHelper.ExecuteSql("use master exec sp_addsrvrolemember N'starishop',sysadmin");
                    SIDBHelper.ExecuteSql("use master exec sp_addsrvrolemember N'starishop', securityadmin");
                    SIDBHelper.ExecuteSql("use master exec sp_addsrvrolemember N'starishop', serveradmin");
                    SILogger.WriteLog("--完成创建默认的用户名");
                } catch (Exception ex) {
                    SILogger.WriteLog(ex.Message);
                    throw new Exception("创建登录名出现异常");
                }
            }
            return true;
        }

        /// <summary>
        /// 保存安装记录
        /// </summary>
        public void SaveInstallRecord() {
            SILogger.WriteLog("--开始保存安装记录到数据库");
            string sql = string.Empty;
            SIDBHelper.DataBaseName = SetupConfig.DBName;
            SILogger.WriteLog(HidePassword(SIDBHelper.ConnectString));
            SIDBHelper.TestConnect();

            object itemcount = SIDBHelper.GetSingle("select count(1) from t_bd_item_info");
            int count = 0;
            int.TryParse(itemcount.ToString(), out count);

            //系统时间记录器
            bool isExists = false;
            bool isexist2;
            isExists = SIDBHelper.Exists("select 1 from t_sys_system where sys_var_id = 'SysNewDate'");;
            string info2 ="" + SIFunc.PbEncrypt(System.DateTime.Now.ToString("yyyy-MM-dd"));
            //安装的时候 新建
            StringBuilder sb = new StringBuilder(512);
            isexist2 = SetupDate(sb, 512);
            info2 = sb.ToString();

            if (!isExists) {
                sql = "insert into t_sys_system(sys_var_id,sys_var_name,sys_var_value,is_changed,sys_ver_flag) VALUES('SysNewDate','SysNewDate','" + SqlText(info2) + "','否','')";
                SILogger.WriteLog(sql);
                SIDBHelper.ExecuteSql(sql);
            } else {
                sql = " update t_sys_system set sys_var_value ='" + SqlText(info2) + "' where sys_var_id = 'SysNewDate'";
                SILogger.WriteLog(sql);
                SIDBHelper.ExecuteSql(sql);
            }

            //写入行业安装记录
            SetupConfig.IndustryCode = string.IsNullOrEmpty(SetupConfig.IndustryCode) ? "1" : SetupConfig.IndustryCode;
            if (!string.IsNullOrEmpty(SetupConfig.IndustryCode)) {
                isExists = SIDBHelper.Exists("select 1 from t_sys_system where sys_var_id = 'TradeVersions'");
                if (!isExists) {
                    sql = " insert into t_sys_system(sys_var_id,sys_var_name,sys_var_value,is_changed,sys_ver_flag) VALUES('TradeVersions','TradeVersions','" + SqlText(SetupConfig.IndustryCode) + "','否','')";
                    SILogger.WriteLog(sql);
                    SIDBHelper.ExecuteSql(sql);
                } else {
                    sql = " update t_sys_system set sys_var_value ='" + SqlText(SetupConfig.IndustryCode) + "' where sys_var_id = 'TradeVersions'";
                    SILogger.WriteLog(sql);
                    SIDBHelper.ExecuteSql(sql);
                }
                if (!string.IsNullOrEmpty(SetupConfig.IndustryName)) {
                    isExists = SIDBHelper.Exists("select 1 from t_sys_system where sys_var_id = 'TradeName'");
                    if (!isExists) {
                        sql = " insert into t_sys_system(sys_var_id,sys_var_name,sys_var_value,is_changed,sys_ver_flag) VALUES('TradeName','TradeName','" + SqlText(SetupConfig.IndustryName) + "','否','')";
                        SILogger.WriteLog(sql);
                        SIDBHelper.ExecuteSql(sql);
                    } else {
                        sql = " update t_sys_system set sys_var_value ='" + SqlText(SetupConfig.IndustryName) + "' where sys_var_id = 'TradeName'";
                        SILogger.WriteLog(sql);
                        SIDBHelper.ExecuteSql(sql);
                    }
                }
            }

            SILogger.WriteLog("--完成保存安装记录到数据库");
        }
        #region 数据库升级
        /// <summary>
        /// 得到索索引文件夹 文件
        /// </summary>
        /// <param name="sortedDictionary"></param>
        /// <param name="directoryInfo"></param>
        /// <returns></returns>
        private SortedDictionary<string, DirectoryInfo> GetAllUpgradeSQL(SortedDictionary<string, DirectoryInfo> sortedDictionary, DirectoryInfo directoryInfo, int level = 0) {
            if (level > 10) return sortedDictionary;
            DirectoryInfo[] dirs = directoryInfo.GetDirectories();

            sortedDictionary.Add(directoryInfo.FullName, directoryInfo);

            if (dirs.Count() > 0) {
                for (int i = 0; i < dirs.Length; i++) {
                    DirectoryInfo dir = dirs[i];
                    GetAllUpgradeSQL(sortedDictionary, dir, level + 1);
                }
            }
            return sortedDictionary;
        }


        /// <summary>
        /// 广度排序
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="sqls"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        private Dictionary<string, DirectoryInfo> BFSSort(Dictionary<string, DirectoryInfo> dic, string sqlParentFolderName, SortedDictionary<string, DirectoryInfo> sqls, int level = 0) {
            if (level > 10) return dic;
            var t1 = sqls.Where((t) => (t.Value.FullName.Length - sqlParentFolderName.Length >= 0) && t.Value.FullName.Split(new char[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Length - sqlParentFolderName.Split(new char[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Length == level).OrderBy(t => t.Key);
            if (t1.Any()) {
                foreach (KeyValuePair<string, DirectoryInfo> kp in t1) {
                    if (!dic.ContainsKey(kp.Key)) {
                        dic.Add(kp.Key, kp.Value);
                    }
                }
                foreach (KeyValuePair<string, DirectoryInfo> t in t1) {
                    BFSSort(dic, sqlParentFolderName, sqls, ++level);
                }
            }
            return dic;
        }

        /// <summary>
        /// 升级数据库
        /// </summary>
        /// <returns></returns>
        private void UpgradeDB() {

            //获取数据库当前的版本
            string upgradeSQL = SIDBHelper.ConnectString;

            string dbVersion = SIDBHelper.GetSingle(@"
                IF NOT EXISTS(SELECT 1 FROM t_sys_system WHERE sys_var_id = 'DataBase_Version')
	                INSERT INTO t_sys_system(sys_var_id, sys_var_value) VALUES('DataBase_Version', '')
                SELECT sys_var_value FROM t_sys_system WHERE sys_var_id='DataBase_Version'
                ").ToString();

            SILogger.WriteLog(string.Format("系统数据库当前版本:{0}", dbVersion));

            SortedDictionary<string, DirectoryInfo> sortedDictionary = new SortedDictionary<string, DirectoryInfo>();

            DirectoryInfo rootDir = new DirectoryInfo(Path.Combine(SetupConfig.Location, "UPGRADE_DB"));
            if (!rootDir.Exists) {
                SILogger.WriteLog(string.Format("目录不存在：{0}", rootDir.FullName));
                MessageBox.Show(string.Format("目录不存在：{0}", rootDir.FullName), "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            SortedDictionary<string, DirectoryInfo> sortedDictionaryR = GetAllUpgradeSQL(sortedDictionary, rootDir);
            if (sortedDictionaryR == null) return;
            if (sortedDictionaryR.Count > 0) {
                int sqllength = 0;
                foreach (DirectoryInfo dirInfo in sortedDictionaryR.Values) {
                    FileInfo[] files = dirInfo.GetFiles();
                    sqllength += files.Count();
                }

                #region BFS 排序
                Dictionary<string, DirectoryInfo> dic = new Dictionary<string, DirectoryInfo>();
                Dictionary<string, DirectoryInfo> dicR = BFSSort(dic, rootDir.FullName, sortedDictionaryR);
                #endregion
                #region 执行脚本

                //处理兼容级别
                SILogger.WriteLog("执行升级脚本...");
                SILogger.WriteLog("处理状态: 处理数据库兼容级别...");
                try {
                    using (SqlConnection conn = new SqlConnection(upgradeSQL)) {
                        using (SqlCommand cmd = conn.CreateCommand()) {
                            if (conn.State == System.Data.ConnectionState.Closed) {
                                conn.Open();
                            }
                            cmd.CommandText = SIFunc.DB_COMPATIBLE_SETTING_SQL;
                            cmd.ExecuteNonQuery();
                        }
                    }
                } catch (Exception) {
                }
                SILogger.WriteLog("处理状态: 处理数据库兼容级别...完成");
                SILogger.WriteLog("处理状态: 正在执行升级脚本...");

                SqlTransaction sqlTrans = SIDBHelper.BeginSQLTrans();
                try {
                    int k = 0; StringBuilder sb = new StringBuilder();
                    foreach (DirectoryInfo subDirInfo in dicR.Values) {
                        FileInfo[] newFiles = subDirInfo.GetFiles();

                        IOrderedEnumerable<FileInfo> sortfiles = newFiles.OrderBy(f => f.Name);
                        foreach (FileInfo fi in sortfiles) {
                            if (fi.Extension.ToLower().Equals(".sql")) {
                                if (subDirInfo.Name.Equals("DataTransferSql", StringComparison.OrdinalIgnoreCase)) {
                                    SIDBHelper.ExecuteSqlFile(sqlTrans, fi.FullName, 300);
                                } else {
                                    SIDBHelper.ExecuteSqlFile(sqlTrans, fi.FullName, 180);
                                }

                            }
                            k++;

                            sb.AppendLine(fi.FullName);
                            if (k % 10 == 0) {
                                //倒序
                                string[] sbr = sb.ToString().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                                string sbri = string.Join("\r\n", sbr.Reverse().ToArray());
                                SILogger.WriteLog(sbri);
                                sb.Clear();
                            }
                            if (k > sqllength / 10 * 10 && k < (1 + sqllength / 10) * 10) {
                                SILogger.WriteLog(sb.ToString());
                                sb.Clear();
                            }
                        }
                    }
                    sqlTrans.Commit();
                } catch (Exception ex) {
                    sqlTrans.Rollback();
                    MessageBox.Show(ex.Message);
                }
                #endregion
            }
        }
        #endregion
        #endregion

        #region 安装锁服务部分

        #region 加密锁安装驱动
        /// <summary>
        /// 安装加密锁
        /// </summary>
        private bool InstallLockServer() {
            string serverVersion = SISqlServer.GetServerVersion(true);
            if (serverVersion.Length > 90) serverVersion = serverVersion.Substring(0, 90);
            string versionType = (serverVersion.Contains("X64")) ? "x64" : "x86";
            string orgLockServerPath = SetupConfig.Location + "\\lib\\issGetInfoX90.dll";
            string orgLockServerPath64 = SetupConfig.Location + "\\lib\\" + versionType + "\\issGetInfo90.dll";
            string lockServerPath = SISqlServer.SqlBinnPath + "\\issGetInfoX90.dll";
            string lockServerPath64 = SISqlServer.SqlBinnPath + "\\issGetInfo90.dll";
            bool lockisExists = false;
            bool sqlStoped = false;
            if (File.Exists(lockServerPath) && File.Exists(lockServerPath64)) {
                if (new System.IO.FileInfo(orgLockServerPath).Length == new System.IO.FileInfo(lockServerPath).Length
                    && new System.IO.FileInfo(orgLockServerPath64).Length == new System.IO.FileInfo(lockServerPath64).Length) {
                    lockisExists = true;
                } else {
                    bgwInstall.ReportProgress(61, "安装进度: 暂停 SQL Server 服务...");

                    SILogger.WriteLog("暂停SQL SERVER服务");

                    SIRunEXE.RunWait("net stop MSSQLSERVER");//停建SQL SERVER服务

                    Thread.Sleep(2000);

                    bgwInstall.ReportProgress(62, "安装进度: 暂停 SQL Server 服务完成...");

                    bgwInstall.ReportProgress(62, "安装进度: 暂停 SQLBrowser 服务...");

                    SILogger.WriteLog("暂停SQLBrowser服务");

                    SIRunEXE.RunWait("net stop SQLBrowser");//停建SQL SERVER服务

                    Thread.Sleep(2000);

                    bgwInstall.ReportProgress(63, "安装进度: 暂停 SQLBrowser 服务完成...");
                    sqlStoped = true;
                }
            }
            progressBar1.Value = 7;
            if (!lockisExists) {
                bgwInstall.ReportProgress(63, "安装进度: 复制加密锁驱动文件...");
                SILogger.WriteLog(orgLockServerPath + " ## " + lockServerPath);
                File.Copy(orgLockServerPath, lockServerPath, true);
                SILogger.WriteLog(orgLockServerPath64 + " ## " + lockServerPath64);
                File.Copy(orgLockServerPath64, lockServerPath64, true);
                bgwInstall.ReportProgress(64, "安装进度: 复制加密锁驱动文件完成...");
            }
            if (sqlStoped) {
                bgwInstall.ReportProgress(64, "安装进度: 重启 SQL Server 服务...");
                SILogger.WriteLog("重启SQLServer服务");
                SIRunEXE.RunWait("net start MSSQLSERVER");
                Thread.Sleep(2000);
                bgwInstall.ReportProgress(66, "安装进度: 重启 SQL Server 服务完成...");

                bgwInstall.ReportProgress(66, "安装进度: 重启 SQLBrowser 服务...");
                SIRunEXE.RunWait("net start SQLBrowser");
                Thread.Sleep(2000);
                bgwInstall.ReportProgress(68, "安装进度: 重启 SQLBrowser 服务完成...");
            }
            #region 安装服务
            bgwInstall.ReportProgress(69, "安装进度: 完成加密锁配置（如果长时间没有响应，请手动重启SQL SERVER服务再进行安装）...");
            bgwInstall.ReportProgress(69, "安装进度: 创建数据库相关存储过程...");
            SetupSqlConfig();
            bgwInstall.ReportProgress(70, "安装进度: 创建数据库相关存储过程完成...");

            bgwInstall.ReportProgress(70, "安装进度: 安装思迅软件许可证服务...");
            InstallLicenseService(null);
            bgwInstall.ReportProgress(71, "安装进度: 安装思迅软件许可证服务完成...");
            #endregion
            bgwInstall.ReportProgress(71, "安装进度: 完成加密锁配置完成...");
            bgwInstall.ReportProgress(71, "安装进度: 加密锁安装成功...");
            return true;
        }
        #endregion

        #region 配置sql连接
        /// <summary>
        /// 配置sql连接
        /// </summary>
        /// <returns></returns>
        private bool SetupSqlConfig() {
            const string shouldIsGetInfo = "issGetInfoX90.dll";
            const string shouldXpMss90 = "xp_MSGetCode90";
            const string shouldXpMss901 = "xp_MSGetCode901";
            const string shouldXpMss902 = "xp_MSGetCode902";
            const string shouldPrMss90 = "pr_MSGetCode90";
            SILogger.WriteLog("--配置加密锁配置数据库连接");
            SIDBHelper.DataBaseName = "Master";
            SIDBHelper.Server = SISqlServer.ServerName;
            SIDBHelper.UserName = "sa";
            SIDBHelper.Password = SISqlServer.SAPassword;
            SILogger.WriteLog(HidePassword(SIDBHelper.ConnectString));
            try {

                SIDBHelper.TestConnect();
                SILogger.WriteLog("测试连接成功！");

                SILogger.WriteLog("尝试sp_configure 'show advanced options', 1！");
                SIDBHelper.ExecuteSql("sp_configure 'show advanced options', 1");

                SILogger.WriteLog("尝试reconfigure with override");
                SIDBHelper.ExecuteSql("reconfigure with override");

                SILogger.WriteLog("尝试sp_configure 'clr enabled', 1");
                SIDBHelper.ExecuteSql("sp_configure 'clr enabled', 1");
                SILogger.WriteLog("尝试reconfigure with override");
                SIDBHelper.ExecuteSql("reconfigure with override");
                SIDBHelper.ExecuteSql("ALTER DATABASE master SET TRUSTWORTHY ON");

                string crtVersion = SISqlServer.GetServerVersion(false);
                if (crtVersion == "") {
                    SILogger.WriteLog("检测数据库版本失败！请重试，如仍有问题建议重新安装SQL SERVER！");
                } else {
                    crtVersion = crtVersion.Substring(0, crtVersion.IndexOf("."));
                    if (crtVersion == "9") {
                        SIDBHelper.ExecuteSql("sp_dbcmptlevel master, 90");
                    } else {
                        SIDBHelper.ExecuteSql("sp_dbcmptlevel master, 100");
                    }
                }

                SIDBHelper.ExecuteSql("IF EXISTS (SELECT 1 FROM sys.procedures WHERE [name] = '" + shouldXpMss90 + "') DROP PROCEDURE " + shouldXpMss90);
                SIDBHelper.ExecuteSql("IF EXISTS (SELECT 1 FROM sys.procedures WHERE [name] = '" + shouldXpMss901 + "') DROP PROCEDURE " + shouldXpMss901);
                SIDBHelper.ExecuteSql("IF EXISTS (SELECT 1 FROM sys.procedures WHERE [name] = '" + shouldXpMss902 + "') DROP PROCEDURE " + shouldXpMss902);
                SIDBHelper.ExecuteSql("IF EXISTS (SELECT 1 FROM sys.assemblies WHERE [name] = 'issAppInfo90')  DROP ASSEMBLY issAppInfo90");
                SIDBHelper.ExecuteSql(@"CREATE ASSEMBLY issAppInfo90 FROM '" + SqlText(SISqlServer.SqlBinnPath + "\\" + shouldIsGetInfo) + "' WITH PERMISSION_SET = UNSAFE");
                SIDBHelper.ExecuteSql(@"CREATE PROCEDURE dbo." + shouldXpMss90 + " AS EXTERNAL NAME issAppInfo90.[issGetInfoX90.IssClrClass].GetLockInfo");


                SIDBHelper.DataBaseName = SetupConfig.DBName;
                SIDBHelper.TestConnect();

                SIDBHelper.ExecuteSql("IF EXISTS (SELECT 1 FROM sys.procedures WHERE [name] = '" + shouldPrMss90 + "') DROP PROCEDURE " + shouldPrMss90);
                SIDBHelper.ExecuteSql(@"CREATE PROCEDURE dbo." + shouldPrMss90 + " WITH ENCRYPTION AS exec master.dbo." + shouldXpMss90);
                return true;
            } catch (Exception ex) {
                if (ex.Message.IndexOf("Framework code is disabled") > 0 && ex.Message.IndexOf("clr enabled") > 0) {
                    FrmErrorTip fet = new FrmErrorTip("ER0001", ex.Message);
                    fet.ShowDialog();
                }
                throw ex;

            }
        }
        #endregion

        #region 加密锁服务
        /// <summary>
        /// 安装加密锁服务
        /// </summary>
        /// <param name="stateSaver"></param>
        private void InstallLicenseService(IDictionary stateSaver) {
            string sysLoc = Path.GetDirectoryName(Environment.GetEnvironmentVariable("windir"));
            string licenceServerPath = Path.Combine(sysLoc, Environment.Is64BitOperatingSystem ? @"Program Files (x86)\evmetor\LicenseServer" : @"Program Files\evmetor\LicenseServer");
            if (!Directory.Exists(licenceServerPath)) {
                Directory.CreateDirectory(licenceServerPath);
            }
            if (SIWinService.ServiceIsExisted(SetupConfig.LockSrvName)) {
                SILogger.WriteLog("--停止许可服务" + SetupConfig.LockSrvName);
                SIWinService.StopService(SetupConfig.LockSrvName);
                Thread.Sleep(5000);
            }
            System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcesses();
            try {
                for (int i = 1; !(i > (ps.Length - 1)); i++) {
                    if (ps[i].ProcessName == "ServiceConfig") {
                        ps[i].Kill();
                    }
                }
            } catch (Exception ex) {
                SILogger.WriteLog("关闭许可证程序出现错误:" + ex.Message);
            }
            SILogger.WriteLog("--解压复制许可服务所需文件");
            string lockFile = Path.Combine(Application.StartupPath, "Data2.cab");
            SILogger.WriteLog("锁文件安装位置：" + lockFile);
            if (File.Exists(lockFile)) {
                SILogger.WriteLog("开始进行解压...");
                using (ZipFile zip = ZipFile.Read(lockFile, new ReadOptions { Encoding = Encoding.GetEncoding("gb2312") })) {
                    zip.ExtractAll(licenceServerPath, ExtractExistingFileAction.OverwriteSilently);
                }
                SILogger.WriteLog("解压完成！");
            } else {
                SILogger.WriteLog("安装包资源文件data2.cab丢失！安装中止！");
                throw new Exception("安装包资源文件data2.cab丢失，安装无法继续进行，请检查安装包完整性！");
            }

            #region 写配置

            SILogger.WriteLog("更新LicenseService.exe.xml信息");
            SILicenseConfigHelper licencseHelper = new SILicenseConfigHelper(licenceServerPath);

            licencseHelper.InitXmlConfigValue();

            string instanceName = "";
            string serverPort = "";

            string[] serverAndPostRR = SISqlServer.ServerName.Split(',');
            string serverAndInstanceName = serverAndPostRR[0];
            if (serverAndPostRR.Length > 1) {
                serverPort = serverAndPostRR[1];
            }
            string[] serverAndInstanceNameRR = serverAndInstanceName.Split('\\');
            if (serverAndInstanceNameRR.Length > 1) {
                instanceName = serverAndInstanceNameRR[1];
            }
            licencseHelper.SaveConfigXmlValue("InstanceName", instanceName);
            licencseHelper.SaveConfigXmlValue("ServerPort", serverPort);
            licencseHelper.SaveConfigXmlValue("DbUser", SIFunc.DESEncrypt("sa", "<DESKEY>"));
            licencseHelper.SaveConfigXmlValue("DbPass", SIFunc.DESEncrypt(SISqlServer.SAPassword, "<DESKEY>"));
            if (SetupConfig.AppCode == "eBeauty5" || SetupConfig.AppCode == "eBeauty5.5") {
                licencseHelper.ConfigXmlProductSetting(SetupConfig.DBName, "ebeautyserver");
            } else {
                licencseHelper.ConfigXmlProductSetting(SetupConfig.DBName, SetupConfig.AppCode);
            }
            #endregion
            SILogger.WriteLog("--创建许可证服务快捷方式");
            LicenceServerShortCuts(licenceServerPath);
            SILogger.WriteLog("--完成创建许可证服务快捷方式");
            if (SIWinService.ServiceIsExisted(SetupConfig.LockSrvName)) {
                SIWinService.StartService(SetupConfig.LockSrvName);
            } else {

                SILogger.WriteLog("安装许可服务环境包vcredist_x86.exe");
                SIRunEXE.Run(Path.Combine(licenceServerPath, "vcredist_x86.exe"), "/quiet");
                SILogger.WriteLog("安装许可服务环境包vcredist_x86.exe完成");
                Thread.Sleep(2000);
                SILogger.WriteLog("--安装许可服务" + SetupConfig.LockSrvName);
                SIWinService.InstallService(stateSaver, Path.Combine(licenceServerPath, SetupConfig.LockSrvAppName + ".exe"), SetupConfig.LockSrvName);
                Thread.Sleep(2000);
            }
        }
        #endregion

        #region 检查许可证安装以及版本情况
        /// <summary>
        /// 检查许可证安装以及版本情况
        /// </summary>
        /// <returns></returns>
        private void CheckInstallLicense() {
            try {
                string sysLoc = Path.GetDirectoryName(Environment.GetEnvironmentVariable("windir"));//得到当前系统目录
                string licenceServerPath = Path.Combine(sysLoc, Environment.Is64BitOperatingSystem ? @"Program Files (x86)\evmetor\LicenseServer" : @"Program Files\evmetor\LicenseServer");

                if (!Directory.Exists(licenceServerPath)) {
                    Directory.CreateDirectory(licenceServerPath);
                }

                string webPath = Path.Combine(SetupConfig.Location, "LockService");// 文件位置

                //检测许可证是否需要升级
                bool nedUpdata = checkIsLicenseNeedUpdate(licenceServerPath, webPath);

                //需要升级提示用户 并且终止安装
                if (nedUpdata) {
                    if (DialogResult.OK != MessageBox.Show("检测到许可证服务有新版本，本次安装将同时升级许可证服务，届时将影响本服务器上所有客户使用，点击【确定】将继续执行安装操作，点击【取消】将跳过？", "警告", MessageBoxButtons.OKCancel)) {
                        return;
                    }
                }

                //关闭许可证服务
                if (SIWinService.ServiceIsExisted(SetupConfig.LockSrvName)) {
                    SILogger.WriteLog("--停止许可服务" + SetupConfig.LockSrvName);
                    SIWinService.StopService(SetupConfig.LockSrvName);
                    Thread.Sleep(5000);
                }

                //遍历关闭许可证程序
                System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcesses();
                try {
                    for (int i = 1; !(i > (ps.Length - 1)); i++) {
                        if (ps[i].ProcessName == "ServiceConfig") {
                            ps[i].Kill();
                        }
                    }
                } catch (Exception ex) {
                    SILogger.WriteLog("关闭许可证程序出现错误:" + ex.Message);
                }


                SILogger.WriteLog("--解压复制许可服务所需文件");
                string lockFile = Path.Combine(Application.StartupPath, "Data2.cab");
                SILogger.WriteLog("锁文件安装位置：" + lockFile);
                if (File.Exists(lockFile)) {
                    SILogger.WriteLog("开始进行解压...");
                    using (ZipFile zip = ZipFile.Read(lockFile, new ReadOptions { Encoding = Encoding.GetEncoding("gb2312") })) {
                        zip.ExtractAll(licenceServerPath, ExtractExistingFileAction.OverwriteSilently);
                    }
                    SILogger.WriteLog("解压完成！");
                } else {
                    SILogger.WriteLog("安装包资源文件data2.cab丢失！安装中止！");
                    throw new Exception("安装包资源文件data2.cab丢失，安装无法继续进行，请检查安装包完整性！");
                }
            } catch (Exception ex) {
                SILogger.WriteLog("检查许可服务版本出现问题：" + ex.ToString());
            }
        }
        #endregion

        #region 更新许可证配置文件
        /// <summary>
        /// 更新许可证配置文件
        /// </summary>
        private void UpLicenseXmlConfig() {
            //关闭许可证服务
            if (SIWinService.ServiceIsExisted(SetupConfig.LockSrvName)) {
                SILogger.WriteLog("--停止许可服务" + SetupConfig.LockSrvName);
                SIWinService.StopService(SetupConfig.LockSrvName);
                Thread.Sleep(5000);
            }

            //遍历关闭许可证程序
            System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcesses();
            try {
                for (int i = 1; !(i > (ps.Length - 1)); i++) {
                    if (ps[i].ProcessName == "ServiceConfig") {
                        ps[i].Kill();
                    }
                }
            } catch (Exception) {
            }

            SILogger.WriteLog("将新装数据库[" + SetupConfig.DBName + "]加入许可证配置文件");
            //得到许可证安装文件位置
            string sysLoc = Path.GetDirectoryName(Environment.GetEnvironmentVariable("windir"));//得到当前系统目录
            string licenceServerPath = Path.Combine(sysLoc, Environment.Is64BitOperatingSystem ? @"Program Files (x86)\evmetor\LicenseServer" : @"Program Files\evmetor\LicenseServer");

            if (!Directory.Exists(licenceServerPath)) {
                SILogger.WriteLog("没有找到许可证服务安装目录,添加数据库配置信息失败");
                return;
            }

            #region 更新配置XML文件
            SILogger.WriteLog("更新LicenseService.exe.xml信息");
            SILicenseConfigHelper licencseHelper = new SILicenseConfigHelper(licenceServerPath);

            licencseHelper.InitXmlConfigValue();


            string instanceName = "";
            string serverPort = "";

            string[] serverAndPostRR = SISqlServer.ServerName.Split(',');
            string serverAndInstanceName = serverAndPostRR[0];
            if (serverAndPostRR.Length > 1) {
                serverPort = serverAndPostRR[1];
            }
            string[] serverAndInstanceNameRR = serverAndInstanceName.Split('\\');
            if (serverAndInstanceNameRR.Length > 1) {
                instanceName = serverAndInstanceNameRR[1];
            }
            licencseHelper.SaveConfigXmlValue("InstanceName", instanceName);
            licencseHelper.SaveConfigXmlValue("ServerPort", serverPort);
            licencseHelper.SaveConfigXmlValue("DbUser", SIFunc.DESEncrypt("sa", "<DESKEY>"));
            licencseHelper.SaveConfigXmlValue("DbPass", SIFunc.DESEncrypt(SISqlServer.SAPassword, "<DESKEY>"));
            if (SetupConfig.AppCode == "eBeauty5" || SetupConfig.AppCode == "eBeauty5.5") {
                licencseHelper.ConfigXmlProductSetting(SetupConfig.DBName, "ebeautyserver");
            } else {
                licencseHelper.ConfigXmlProductSetting(SetupConfig.DBName, SetupConfig.AppCode);
            }
            #endregion

            SILogger.WriteLog("完成将新装数据库[" + SetupConfig.DBName + "]加入许可证配置文件");

            if (SIWinService.ServiceIsExisted(SetupConfig.LockSrvName)) {
                SIWinService.StartService(SetupConfig.LockSrvName);
            }
        }
        #endregion

        #region 比较许可证版本
        // 返回值   true  许可证 需要升级
        //          false  许可证 不需要升级
        private bool checkIsLicenseNeedUpdate(string targetPath, string webPath) {
            bool res = false;

            //判断 文件是否存在
            if (!Directory.Exists(webPath) || !Directory.Exists(targetPath)) {
                return false;
            }
            string webFile = Path.Combine(webPath, "LicenseService.exe");
            string targetFile = Path.Combine(targetPath, "LicenseService.exe");
            //判断 文件是否存在
            if (!File.Exists(webFile) || !File.Exists(targetFile)) {
                return false;
            }

            System.Diagnostics.FileVersionInfo webFiles = System.Diagnostics.FileVersionInfo.GetVersionInfo(webFile);
            System.Diagnostics.FileVersionInfo targetFiles = System.Diagnostics.FileVersionInfo.GetVersionInfo(targetFile);

            if ((!string.IsNullOrEmpty(webFiles.FileVersion) && !string.IsNullOrEmpty(targetFiles.FileVersion)) || (!string.IsNullOrEmpty(webFiles.ProductVersion) && !string.IsNullOrEmpty(targetFiles.ProductVersion))) {
                //如果目标文件版本高于网站下的文件版本，则进行升级
                if (CompareVersion(webFiles.FileVersion, targetFiles.FileVersion) || CompareVersion(webFiles.ProductVersion, targetFiles.ProductVersion)) {
                    res = true;
                }
            }

            return res;
        }
        private bool CompareVersion(string v1, string v2) {
            string[] v1Arr = v1.Split('.');
            string[] v2Arr = v2.Split('.');

            //版本应为四位
            if (v1Arr.Length == 4) {
                //如果第二个版本不为4位
                if (v2Arr.Length < 4) {
                    return true;
                }

                //比较版本大小，如果高于目标版本则返回true，否则返回false;
                bool flag = false;
                for (int i = 0; i < 4; i++) {
                    if (IntParse(v1Arr[i]) > IntParse(v2Arr[i])) {
                        flag = true;
                        break;
                    } else if (IntParse(v1Arr[i]) < IntParse(v2Arr[i])) {
                        break;
                    }
                }

                return flag;
            }

            return false;
        }
        private int IntParse(string str) {
            int res = 0;
            int.TryParse(str, out res);

            return res;
        }
        #endregion

        #endregion

        #region 系统配置文件写入

        #region 创建虚拟目录
        /// <summary>
        /// 创建虚拟目录
        /// </summary>
        /// <param name="virDirName">虚拟目录名称</param>
        /// <param name="pathToRoot">指向的真实目录</param>
        public void CreateVirtualDir(string website, string virDirName, string pathToRoot, string poolFrameworkVer) {

            try {
                SILogger.WriteLog("--开始创建虚拟目录:" + website + "\r\n" + virDirName + "\r\n" + pathToRoot);
                if (Directory.Exists(pathToRoot)) {
                    string addNewAppName = virDirName;
                    PropertyCollection defaultVirtualDirSet = SIIisHelper.GetDefaultVirtualDirSetting(pathToRoot, addNewAppName);
                    if (SIIisHelper.GetVirtualDir(website, addNewAppName)) {

                        SILogger.WriteLog("--存在，重建");
                        SIIisHelper.DeleteVirtualDir(website, addNewAppName);
                        SIIisHelper.CreateNewVirtualDir(website, addNewAppName, pathToRoot, poolFrameworkVer, defaultVirtualDirSet);
                        SILogger.WriteLog("--完成创建虚拟目录IIS6");
                    } else {
                        SILogger.WriteLog("--不存在，新建");
                        SIIisHelper.CreateNewVirtualDir(website, addNewAppName, pathToRoot, poolFrameworkVer, defaultVirtualDirSet);
                        SILogger.WriteLog("--完成创建虚拟目录IIS6");
                    }
                }
            } catch (Exception ex) {
                SILogger.WriteLog(ex.Message);
            }
        }
        #endregion
        #endregion

        #region 写监控中心配置文件
        /// <summary>
        /// 写监控中心配置文件
        /// </summary>
        private void WriteEShopToolsConfig() {

            if (File.Exists(Path.Combine(SetupConfig.Location, "albeLixTools\\albeLixMonitorTools.exe"))) {
                SIFunc.SetLocalSysParam("DBSet", "DbServer", SISqlServer.ServerName, SetupConfig.Location + "\\albeLixTools\\albeLixConfig.ini");
                SIFunc.SetLocalSysParam("DBSet", "DbPort", "1433", SetupConfig.Location + "\\albeLixTools\\albeLixConfig.ini");
                SIFunc.SetLocalSysParam("DBSet", "DbName", SetupConfig.DBName, SetupConfig.Location + "\\albeLixTools\\albeLixConfig.ini");
                SIFunc.SetLocalSysParam("DBSet", "DbUser", "sa", SetupConfig.Location + "\\albeLixTools\\albeLixConfig.ini");
                SIFunc.SetLocalSysParam("DBSet", "DbPass", SIFunc.DESEncrypt(SISqlServer.SAPassword), SetupConfig.Location + "\\albeLixTools\\albeLixConfig.ini");
                if (SetupConfig.AppCode == "eShopFS5") {
                    SIFunc.SetLocalSysParam("DBSet", "Version", "eShopfs5", SetupConfig.Location + "\\albeLixTools\\albeLixConfig.ini");
                } else {
                    SIFunc.SetLocalSysParam("DBSet", "Version", SetupConfig.AppCode, SetupConfig.Location + "\\albeLixTools\\albeLixConfig.ini");
                }
                SIFunc.SetLocalSysParam("DBSet", "LockServerPort", "15150", SetupConfig.Location + "\\albeLixTools\\albeLixConfig.ini");
                SIFunc.SetLocalSysParam("DBSet", "Site", SetupConfig.DBName, SetupConfig.Location + "\\albeLixTools\\albeLixConfig.ini");
                SIFunc.SetLocalSysParam("DBSet", "InstallLocation", SetupConfig.Location, SetupConfig.Location + "\\albeLixTools\\albeLixConfig.ini");
                SIFunc.SetLocalSysParam("DBSet", "LockServiceName", SetupConfig.LockSrvName, SetupConfig.Location + "\\albeLixTools\\albeLixConfig.ini");

                SIFunc.SetLocalSysParam("DBSet", "LockServiceFile", SetupConfig.LockSrvAppName, SetupConfig.Location + "\\albeLixTools\\albeLixConfig.ini");
                SIFunc.SetLocalSysParam("DBSet", "MonitorServiceName", "思迅烘焙e家系统监控服务" + (SetupConfig.IsMultiDB ? SetupConfig.DBName : ""), SetupConfig.Location + "\\albeLixTools\\albeLixConfig.ini");
                SIFunc.SetLocalSysParam("DBSet", "LockTimerName", "eShopZmTimer", SetupConfig.Location + "\\albeLixTools\\albeLixConfig.ini");
            }
        }
        #endregion

        #region 写Web.config文件
        /// <summary>
        /// 写Web.config文件
        /// </summary>
        private void WriteWebConfig() {
            try {
                SILogger.WriteLog("--开始修改数据库连接字符串");
                string connString = SIFunc.Base64String(string.Format("Persist Security Info=True;Data Source={0};database={1};User ID={2};Password={3};Packet Size=4096;Pooling=true;Max Pool Size=500;Min Pool Size=1", SISqlServer.ServerName.EndsWith(",1443") ? SISqlServer.ServerName.TrimEnd(new char[] { ',', '1', '4', '4', '3' }) : SISqlServer.ServerName, SetupConfig.DBName, SetupConfig.DBUser, SetupConfig.DBUsrPwd));
                XMLHelper xmlHelper = new XMLHelper(XMLType.WebConfig, SetupConfig.Location);
                xmlHelper.ModifyWebConfigConnectionString(connString, SetupConfig.ConnectionStrKey);
                xmlHelper.Save();
                UpdateNewEshop5();
                SILogger.WriteLog("--完成修改数据库连接字符串");
            } catch (Exception ex) {
                SILogger.WriteLog(ex.Message);
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 更新新的eshop5
        /// </summary>
        public void UpdateNewEshop5() {
            string installLocation = SetupConfig.Location;
            string webPath = Path.Combine(installLocation, "Web.config");
            if (File.Exists(webPath)) {
                bool isUpd = false;
                XmlDocument doc = new XmlDocument();
                doc.Load(webPath);
                XmlElement xRoot = doc.DocumentElement;
                //httpModules
                XmlNode httpModules = xRoot.SelectSingleNode(@"//configuration/system.web");
                XmlElement HttpModuleNode = httpModules.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.Name.ToLower() == ("httpModules").ToLower());
                if (HttpModuleNode != null) {
                    XmlElement addNode = HttpModuleNode.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.Name.ToLower() == ("add").ToLower());
                    if (addNode.GetAttribute("type").ToLower() != "EVMETOR.ESHOP4.Backend.AppCode.RightModule".ToLower()) {
                        addNode.SetAttribute("type", "EVMETOR.ESHOP4.Backend.AppCode.RightModule");
                        isUpd = true;
                    }
                }
                //modules
                XmlNode Modules = xRoot.SelectSingleNode(@"//configuration/system.webServer");
                XmlElement ModulesNode = Modules.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.Name.ToLower() == ("modules").ToLower());
                if (ModulesNode != null) {
                    XmlElement addNode = ModulesNode.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.Name.ToLower() == ("add").ToLower());
                    if (addNode.GetAttribute("type").ToLower() != "EVMETOR.ESHOP4.Backend.AppCode.RightModule".ToLower()) {
                        addNode.SetAttribute("type", "EVMETOR.ESHOP4.Backend.AppCode.RightModule");
                        isUpd = true;
                    }
                }
                //appSettings
                XmlNode xRootHttp = xRoot.SelectSingleNode(@"//configuration/appSettings");
                var addNodes = xRootHttp.ChildNodes.OfType<XmlElement>().Where(x => x.Name.ToLower() == ("add").ToLower());
                foreach (XmlElement innerXmlNode in addNodes) {
                    if (innerXmlNode.GetAttribute("key").ToLower() == ("NoRightPage").ToLower()) {
                        if (!innerXmlNode.GetAttribute("value".ToLower()).Contains("PlatformLogin.aspx".ToLower())) {
                            innerXmlNode.SetAttribute("value", "AdminLogin.aspx,OperatorStop.aspx,Login.aspx,BusinessNavigation.aspx,MainIndex.aspx,MainFrame.htm,MainFlow.aspx,MainBottom.aspx,ErrorPage.aspx,ColumnSet.aspx,CommonQuery.aspx,ItemSelect.aspx,UCAccountingCode.aspx,UCBaseCode.aspx,UCBaseCodeAll.aspx,UCBranchNo.aspx,UCItemNo.aspx,UploadFile.aspx,ReportShow.aspx,PublicNoticeInput.aspx,SelectItem.aspx,DynamicSelect.aspx,ItemClsSelect.aspx,SupcustSelect.aspx,BaseMoreSelect.aspx,UCINCode.aspx,AddTarget.aspx,ValueTendSelect.aspx,ResonSelect.aspx,SelectUsersForMac.aspx,CostTypeSelect.aspx,CustomSelect.aspx,FiltrateWhere.aspx,PrintModelSeleted.aspx,AdjustPriceFormula.aspx,PayWaySelect.aspx,SaleManSelect.aspx,AdjustPriceFormula.aspx,VipTendItemInput.aspx,UCItemPlaceSelect.aspx,Default12.aspx,SaleManInput.aspx,BasicCodeSelect.aspx,VipDaySet.aspx,PILicenceInfo.aspx,ItemBatchSelect.aspx,JCPlanDetail.aspx,WOrderBillDetail.aspx,RptBranchSaleRankDetail.aspx,DeliveryStaffListInput.aspx,ReserveMilk.aspx,BranchZfb.aspx,VipAcc2SavAmtRules.aspx,VipSelect.aspx,TreeBranchSelected.aspx,VipMarkPlanCertInfo.aspx,BasItemImput.aspx,DivisionOfGoodsDetail.aspx,Do.aspx,VipAddTarget.aspx,StockageObjectiveDelete.aspx,VipMarkPlanStoredInfo.aspx,UCPromotionProject.aspx,ItemBrandSelect.aspx,ItemBuinessSetting.aspx,OperationTV.aspx,itemBarcode.aspx,VipBatchScoreImport.aspx,SupplierInputBatch.aspx,PhraseSetting.aspx,AreaWindow.aspx,ParStopWindow.aspx,Advertising.aspx,CakeNavigationGuide.aspx,StartBusinessGuide.aspx,BossHelpGuide.aspx,QuickWorkbench.aspx,PlatformLogin.aspx");
                            isUpd = true;
                        }
                        break;
                    }
                }

                //staticContent
                XmlNode COMPRESSION = xRoot.SelectSingleNode(@"//configuration/system.webServer");
                XmlElement staticContentNode = COMPRESSION.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.Name.ToLower() == ("staticContent").ToLower());
                if (staticContentNode != null) {
                    var removeNodes = staticContentNode.ChildNodes.OfType<XmlElement>().Where(x => x.Name.ToLower() == ("remove").ToLower());
                    bool hasWoffExt = false;
                    bool hasMP4Ext = false;
                    bool hasLessExt = false;
                    foreach (XmlElement innerXmlNode in removeNodes) {
                        if (innerXmlNode.GetAttribute("fileExtension").ToLower() == (".woff").ToLower()) {
                            hasWoffExt = true;
                        } else if (innerXmlNode.GetAttribute("fileExtension").ToLower() == (".mp4").ToLower()) {
                            hasMP4Ext = true;
                        } else if (innerXmlNode.GetAttribute("fileExtension").ToLower() == (".less").ToLower()) {
                            hasLessExt = true;
                        }
                    }
                    if (!hasWoffExt) {
                        XmlElement removeWoffNode = doc.CreateElement("remove");
                        XmlAttribute removeWoffAttr = doc.CreateAttribute("fileExtension");
                        removeWoffAttr.Value = ".woff";
                        removeWoffNode.Attributes.Append(removeWoffAttr);

                        staticContentNode.AppendChild(removeWoffNode);
                        XmlElement mimeMapNode = doc.CreateElement("mimeMap");
                        XmlAttribute mimeMapAttr1 = doc.CreateAttribute("fileExtension");
                        mimeMapAttr1.Value = ".woff";

                        XmlAttribute mimeMapAttr2 = doc.CreateAttribute("mimeType");
                        mimeMapAttr2.Value = "application/x-woff";

                        mimeMapNode.Attributes.Append(mimeMapAttr1);
                        mimeMapNode.Attributes.Append(mimeMapAttr2);

                        staticContentNode.AppendChild(mimeMapNode);

                        XmlElement removeWoff2Node = doc.CreateElement("remove");
                        XmlAttribute removeWoff2Attr = doc.CreateAttribute("fileExtension");
                        removeWoff2Attr.Value = ".woff2";
                        removeWoff2Node.Attributes.Append(removeWoff2Attr);

                        staticContentNode.AppendChild(removeWoff2Node);
                        XmlElement mimeMap2Node = doc.CreateElement("mimeMap");
                        XmlAttribute mimeMap2Attr1 = doc.CreateAttribute("fileExtension");
                        mimeMap2Attr1.Value = ".woff2";

                        XmlAttribute mimeMap2Attr2 = doc.CreateAttribute("mimeType");
                        mimeMap2Attr2.Value = "application/x-woff2";

                        mimeMap2Node.Attributes.Append(mimeMap2Attr1);
                        mimeMap2Node.Attributes.Append(mimeMap2Attr2);

                        staticContentNode.AppendChild(mimeMap2Node);

                        isUpd = true;
                    }
                    if (!hasMP4Ext) {
                        XmlElement removeWoffNode = doc.CreateElement("remove");
                        XmlAttribute removeWoffAttr = doc.CreateAttribute("fileExtension");
                        removeWoffAttr.Value = ".mp4";
                        removeWoffNode.Attributes.Append(removeWoffAttr);

                        staticContentNode.AppendChild(removeWoffNode);
                        XmlElement mimeMapNode = doc.CreateElement("mimeMap");
                        XmlAttribute mimeMapAttr1 = doc.CreateAttribute("fileExtension");
                        mimeMapAttr1.Value = ".mp4";

                        XmlAttribute mimeMapAttr2 = doc.CreateAttribute("mimeType");
                        mimeMapAttr2.Value = "application/octet-stream";

                        mimeMapNode.Attributes.Append(mimeMapAttr1);
                        mimeMapNode.Attributes.Append(mimeMapAttr2);

                        staticContentNode.AppendChild(mimeMapNode);

                        isUpd = true;
                    }
                    if (!hasLessExt) {
                        XmlElement removeWoffNode = doc.CreateElement("remove");
                        XmlAttribute removeWoffAttr = doc.CreateAttribute("fileExtension");
                        removeWoffAttr.Value = ".less";
                        removeWoffNode.Attributes.Append(removeWoffAttr);

                        staticContentNode.AppendChild(removeWoffNode);
                        XmlElement mimeMapNode = doc.CreateElement("mimeMap");
                        XmlAttribute mimeMapAttr1 = doc.CreateAttribute("fileExtension");
                        mimeMapAttr1.Value = ".less";

                        XmlAttribute mimeMapAttr2 = doc.CreateAttribute("mimeType");
                        mimeMapAttr2.Value = "text/css";

                        mimeMapNode.Attributes.Append(mimeMapAttr1);
                        mimeMapNode.Attributes.Append(mimeMapAttr2);

                        staticContentNode.AppendChild(mimeMapNode);

                        isUpd = true;
                    }
                }

                if (isUpd) {
                    doc.Save(webPath);
                }
            }

            // eShop5数据库插件不兼容 更换掉
            string evmetorIShopDLL = Path.Combine(installLocation, @"bin", @"EVMETOR.ISHOP4.eShop4.dll");
            if (File.Exists(evmetorIShopDLL)) {
                File.Delete(evmetorIShopDLL);
            }

            // 不兼容的插件 更换掉
            string SQLiteInteropDLL = Path.Combine(installLocation, @"bin", @"SQLite.Interop.dll");
            if (File.Exists(SQLiteInteropDLL)) {
                File.Delete(SQLiteInteropDLL);
            }

            // 删除可能过期的POS客户端文件，强制覆盖
            string file1 = Path.Combine(installLocation, "Pos", "POSUpdate4.0", "KzMemberPay.dll");
            if (File.Exists(file1)) {
                File.Delete(file1);
            }

            string file2 = Path.Combine(installLocation, "Pos", "POSUpdate4.0", "KzUser.config");
            if (File.Exists(file2)) {
                File.Delete(file2);
            }

            string file3 = Path.Combine(installLocation, "Pos", "POSUpdate4.0", "NewUser.config");
            if (File.Exists(file3)) {
                File.Delete(file3);
            }

            string file4 = Path.Combine(installLocation, "Pos", "POSUpdate4.0", "POS.net.exe.config");
            if (File.Exists(file4)) {
                File.Delete(file4);
            }

            string file5 = Path.Combine(installLocation, "Pos", "POSUpdate4.0", "bakbscheck.dat");
            if (File.Exists(file5)) {
                File.Delete(file5);
            }

            string file6 = Path.Combine(installLocation, "Pos", "POSUpdate4.0", "issbabsdp.exe.config");
            if (File.Exists(file6)) {
                File.Delete(file6);
            }

            string file7 = Path.Combine(installLocation, "Pos", "POSUpdate4.0", "ViceSetting.xml");
            if (File.Exists(file7)) {
                File.Delete(file7);
            }

            string file8 = Path.Combine(installLocation, "Pos", "POSUpdate4.0", "checkcwg.cfg");
            if (File.Exists(file8)) {
                File.Delete(file8);
            }
        }
        #endregion

        /// <summary>
        /// 配置服务
        /// </summary>
        private void InstallService(IDictionary stateSaver) {

            if (!SetupConfig.JKZX) return;

            if (File.Exists(Path.Combine(SetupConfig.Location, "albeLixTools\\albeLixMonitorService.exe"))) {
                try {
                    SILogger.WriteLog("--删除eBakMonitorService.exe服务");
                    SIWinService.UnInstallService(stateSaver, Path.Combine(SetupConfig.Location, "albeLixTools\\albeLixMonitorService.exe"), "思迅烘焙e家系统监控服务" + (SetupConfig.IsMultiDB ? SetupConfig.DBName : ""));
                    Thread.Sleep(2000);

                    SILogger.WriteLog("--安装eBakMonitorService.exe服务");
                    SIWinService.InstallService(stateSaver, Path.Combine(SetupConfig.Location, "albeLixTools\\albeLixMonitorService.exe"), "思迅烘焙e家系统监控服务" + (SetupConfig.IsMultiDB ? SetupConfig.DBName : ""));
                    Thread.Sleep(2000);
                } catch {
                    SILogger.WriteLog("--处理eBakMonitorService.exe服务失败，忽略！");
                }
            }
        }
        #region 写安装注册表
        /// <summary>
        /// 写注册表
        /// </summary>
        private void WriteRegistryKey() {
            SILogger.WriteLog("--写入注册表");
            string regKey = SetupConfig.RegKey + "\\" + SetupConfig.DBName;
            SIRegHelper.SetRegistryKey(regKey, "Directory", SetupConfig.Location);//这层目录
            SIRegHelper.SetRegistryKey(regKey, "DataBase", SetupConfig.DBName);//数据库名称
            SIRegHelper.SetRegistryKey(regKey, "WebAddress", "http://" + Environment.MachineName + ":" + SetupConfig.SitePort.ToString() + "/" + SetupConfig.DBName + "/login.aspx");
            SIRegHelper.SetRegistryKey(regKey, "ServerName", SISqlServer.ServerName);
            SIRegHelper.SetRegistryKey(regKey, "Version", SetupConfig.Version);
            SILogger.WriteLog("--完成写入注册表");
        }

        /// <summary>
        /// 写注册表
        /// </summary>
        private void WriteInstallRegKey() {
            SILogger.WriteLog("写产品GUID注册信息");
            string installerProductKeyVal = string.Format("{0}.{1}", SetupConfig.ProductGuid, "{" + SetupConfig.DBName + "}");
            string keyV = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + installerProductKeyVal;
            if (SetupConfig.IsMultiDB) {
                SIRegHelper.SetRegistryKey(keyV, "DisplayName", SetupConfig.AppName + "-" + SetupConfig.CustomerName);
            } else {
                SIRegHelper.SetRegistryKey(keyV, "DisplayName", SetupConfig.AppName);
            }
            SIRegHelper.SetRegistryKey(keyV, "UninstallString", SetupConfig.Location + "\\Install\\Setup.exe" + " -u " + installerProductKeyVal);
            SIRegHelper.SetRegistryKey(keyV, "DisplayVersion", SetupConfig.Version);
            SIRegHelper.SetRegistryKey(keyV, "Publisher", "深圳市思迅软件股份有限公司");
            SIRegHelper.SetRegistryKey(keyV, "URLInfoAbout", "http://www.vendor.example/");
            SIRegHelper.SetRegistryKey(keyV, "InstallDate", DateTime.Now.Date.ToString("yyyyMMdd"));
            SIRegHelper.SetRegistryKey(keyV, "InstallLocation", SetupConfig.Location);
            SIRegHelper.SetRegistryKey(keyV, "ProductID", SetupConfig.ProductGuid);
            SIRegHelper.SetRegistryKey(keyV, "Brand", SetupConfig.Brand);
            SIRegHelper.SetRegistryKey(keyV, "ProductName", SetupConfig.AppName);
            SIRegHelper.SetRegistryKey(keyV, "AppCode", SetupConfig.AppCode);
            SIRegHelper.SetRegistryKey(keyV, "DBName", SetupConfig.DBName);
            SIRegHelper.SetRegistryKey(keyV, "RegisterInfo", SetupConfig.RegKey);
            SIRegHelper.SetRegistryKey(keyV, "ServiceApp", SetupConfig.LockSrvAppName);
            SIRegHelper.SetRegistryKey(keyV, "ServiceName", SetupConfig.LockSrvName);
            if (SetupConfig.IsMultiDB) {
                SIRegHelper.SetRegistryKey(keyV, "CustomerName", SetupConfig.CustomerName);
                SIRegHelper.SetRegistryKey(keyV, "IsMutils", "1");
                SIRegHelper.SetRegistryKey(keyV, "Position", SetupConfig.InstallPosition);
            }
            SILogger.WriteLog("完成写产品GUID注册信息");
        }

        /// <summary>
        /// 创建快捷方式
        /// </summary>
        /// <param name="createDesktopShortcut">更改为显示在桌面</param>
        public static void CreateShortCuts(bool createDesktopShortcut) {
            try {
                SILogger.WriteLog("--创建快捷键方式");
                string address = string.Format("http://localhost:{0}/{1}/login.aspx", SetupConfig.SitePort, SetupConfig.DBName);
                IWshRuntimeLibrary.WshShellClass WshShell = new IWshRuntimeLibrary.WshShellClass();
                IWshRuntimeLibrary.IWshShortcut shortcut;
                if (createDesktopShortcut) {
                    SILogger.WriteLog("生成桌面快捷方式：" + Environment.GetFolderPath(Environment.SpecialFolder.Desktop));

                    shortcut = (IWshRuntimeLibrary.IWshShortcut)WshShell.CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + string.Format(@"\{0}.lnk", SetupConfig.CustomerName + SetupConfig.ProductName));
                    try {
                        Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command\");
                        string cmd = key.GetValue("").ToString();

                        string path = cmd.Substring(0, cmd.Length - 8);
                        shortcut.TargetPath = path;
                    } catch (Exception ex) {
                        MessageBox.Show("创建快捷方式获取默认浏览器失败：" + ex.Message + ",将自动指向IE浏览器!");
                        SILogger.WriteLog("绑定快捷方式获取默认浏览器失败：" + ex.ToString());
                        shortcut.TargetPath = @"%ProgramFiles%\Internet Explorer\IEXPLORE.EXE";
                    }
                    SILogger.WriteLog("指定目录：" + SetupConfig.Location);
                    shortcut.Arguments = address;
                    shortcut.WorkingDirectory = SetupConfig.Location;
                    shortcut.IconLocation = Path.Combine(SetupConfig.Location, SetupConfig.IconLocation);
                    shortcut.WindowStyle = 1;
                    shortcut.Save();


                    //微信通快捷方式
                    if (SetupConfig.IsUseMsg) {
                        string asmfP = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + string.Format(@"\{0}.lnk", @"烘焙e家微信通");
                        if (!File.Exists(asmfP)) {
                            SILogger.WriteLog("生成微信通快捷方式：" + Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
                            SILogger.WriteLog("指定目录：" + Path.Combine(AUTOMESSAGE_MULTIV_ROOTPATH, SetupConfig.AutoMessApp + ".exe"));

                            shortcut = (IWshRuntimeLibrary.IWshShortcut)WshShell.CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + string.Format(@"\{0}.lnk", @"烘焙e家微信通"));
                            shortcut.TargetPath = Path.Combine(AUTOMESSAGE_MULTIV_ROOTPATH, SetupConfig.AutoMessApp + ".exe");
                            shortcut.WorkingDirectory = Application.StartupPath;
                            shortcut.WindowStyle = 1;
                            shortcut.Save();
                        }
                    }
                    //监控中心快捷方式
                    if (SetupConfig.JKZX) {
                        if (File.Exists(Path.Combine(SetupConfig.Location, "albeLixTools\\albeLixMonitorTools.exe"))) {
                            SILogger.WriteLog("生成监控中心快捷方式：" + Environment.GetFolderPath(Environment.SpecialFolder.Desktop));

                            shortcut = (IWshRuntimeLibrary.IWshShortcut)WshShell.CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + string.Format(@"\{0}.lnk", SetupConfig.CustomerName + "_烘焙e家监控中心"));
                            shortcut.TargetPath = Path.Combine(SetupConfig.Location, "albeLixTools\\albeLixMonitorTools.exe");
                            shortcut.WorkingDirectory = Application.StartupPath;
                            shortcut.WindowStyle = 1;
                            shortcut.Save();
                        }
                    }
                    //外卖助手快捷方式
                    if (SetupConfig.WM) {
                        if (File.Exists(Path.Combine(SetupConfig.Location, "takeout\\EVMETOR.ConfigAction.exe"))) {
                            SILogger.WriteLog("生成外卖助手快捷方式：" + Environment.GetFolderPath(Environment.SpecialFolder.Desktop));

                            shortcut = (IWshRuntimeLibrary.IWshShortcut)WshShell.CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + string.Format(@"\{0}.lnk", SetupConfig.CustomerName + "_思迅外卖服务配置"));
                            shortcut.TargetPath = Path.Combine(SetupConfig.Location, "takeout\\EVMETOR.ConfigAction.exe");
                            shortcut.WorkingDirectory = Application.StartupPath;
                            shortcut.WindowStyle = 1;
                            shortcut.Save();
                        }
                    }
                }
                if (SetupConfig.IsWSDesktopLink) {
                    SILogger.WriteLog("生成微商店桌面快捷方式：" + Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
                    SILogger.WriteLog("指定目录：" + SetupConfig.Location);
                    shortcut = (IWshRuntimeLibrary.IWshShortcut)WshShell.CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + string.Format(@"\思迅微商店.lnk"));

                    shortcut.TargetPath = @"%ProgramFiles%\Internet Explorer\IEXPLORE.EXE";
                    shortcut.Arguments = "https://shopadmin.example/";
                    shortcut.WorkingDirectory = SetupConfig.Location;
                    shortcut.IconLocation = Path.Combine(SetupConfig.Location, SetupConfig.EvmetorWSIconLocation);
                    shortcut.WindowStyle = 1;
                    shortcut.Save();
                }
                SILogger.WriteLog("生成开始菜单创建快捷方式：" + Environment.GetFolderPath(Environment.SpecialFolder.Programs));
                // GetFolderPath gives "" where the machine has no such folder (Mono has no Start menu): the paths below would start at the root
                if (Environment.GetFolderPath(Environment.SpecialFolder.Programs) == "") return;
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + @"\思迅软件")) Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + @"\思迅软件");
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + string.Format(@"\思迅软件\{0}", SetupConfig.ProductName))) Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + string.Format(@"\思迅软件\{0}", SetupConfig.ProductName));
                if (SetupConfig.IsMultiDB) {
                    if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + string.Format(@"\思迅软件\{0}\{1}", SetupConfig.ProductName, SetupConfig.CustomerName))) Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + string.Format(@"\思迅软件\{0}\{1}", SetupConfig.ProductName, SetupConfig.CustomerName));
                }
                string dir2 = string.Empty;
                if (SetupConfig.IsMultiDB) {
                    dir2 = string.Format(@"\思迅软件\{0}\{1}\", SetupConfig.ProductName, SetupConfig.CustomerName);
                } else {
                    dir2 = string.Format(@"\思迅软件\{0}\", SetupConfig.ProductName);
                }
                try {
                    shortcut = (IWshRuntimeLibrary.IWshShortcut)WshShell.CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + dir2 + string.Format(@"{0}.lnk", SetupConfig.ProductName));
                    shortcut.TargetPath = @"%ProgramFiles%\Internet Explorer\IEXPLORE.EXE";
                    shortcut.Arguments = address;
                    shortcut.WorkingDirectory = SetupConfig.Location;
                    shortcut.IconLocation = Path.Combine(SetupConfig.Location, SetupConfig.IconLocation);
                    shortcut.WindowStyle = 1;
                    shortcut.Save();
                } catch (Exception ex) {
                    SILogger.WriteLog("开始菜单创建快捷方式出错：" + ex.ToString());
                }

                //监控中心快捷方式
                if (SetupConfig.JKZX) {
                    if (File.Exists(Path.Combine(SetupConfig.Location, "albeLixTools\\albeLixMonitorTools.exe"))) {
                        shortcut = (IWshRuntimeLibrary.IWshShortcut)WshShell.CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + dir2 + string.Format(@"{0}.lnk", @"思迅烘焙e家监控中心"));
                        shortcut.TargetPath = Path.Combine(SetupConfig.Location, "albeLixTools\\albeLixMonitorTools.exe");
                        shortcut.WorkingDirectory = SetupConfig.Location;
                        shortcut.WindowStyle = 1;
                        shortcut.Save();
                    }
                }
                //外卖服务快捷方式
                if (SetupConfig.WM) {
                    if (File.Exists(Path.Combine(SetupConfig.Location, "takeout\\EVMETOR.ConfigAction.exe"))) {
                        shortcut = (IWshRuntimeLibrary.IWshShortcut)WshShell.CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + dir2 + string.Format(@"\{0}.lnk", SetupConfig.CustomerName + "思迅外卖服务配置"));
                        shortcut.TargetPath = Path.Combine(SetupConfig.Location, "takeout\\ConfigAction.exe");
                        shortcut.WorkingDirectory = SetupConfig.Location;
                        shortcut.WindowStyle = 1;
                        shortcut.Save();
                    }
                }
                SILogger.WriteLog("--完成创建快捷键方式");
            } catch (COMException ex) {
                SILogger.WriteLog(ex.ToString());
            }

        }

        /// <summary>
        /// 许可证服务快捷方式
        /// </summary>
        /// <param name="licenceServerPath"></param>
        public static void LicenceServerShortCuts(string licenceServerPath) {
            try {
                string serviceManagerFile = Path.Combine(licenceServerPath, "ServiceConfig.exe");
                if (!File.Exists(serviceManagerFile)) {
                    SILogger.WriteLog("无法找到许可证服务管理器");
                    return;
                }
                IWshRuntimeLibrary.WshShellClass WshShell = new IWshRuntimeLibrary.WshShellClass();
                IWshRuntimeLibrary.IWshShortcut shortcut;
                if (SetupConfig.IsDesktopLink) {
                    shortcut = (IWshRuntimeLibrary.IWshShortcut)WshShell.CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + string.Format(@"\思迅软件许可证服务程序.lnk"));
                    shortcut.TargetPath = Path.Combine(licenceServerPath, "ServiceConfig.exe");
                    shortcut.WorkingDirectory = licenceServerPath;
                    shortcut.IconLocation = Path.Combine(licenceServerPath, "license.ico");
                    shortcut.WindowStyle = 1;
                    shortcut.Save();
                }
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + @"\思迅软件")) Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + @"\思迅软件");
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + string.Format(@"\思迅软件\{0}", SetupConfig.ProductName))) Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + string.Format(@"\思迅软件\{0}", SetupConfig.ProductName));
                if (SetupConfig.IsMultiDB) {
                    if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + string.Format(@"\思迅软件\{0}\{1}", SetupConfig.ProductName, SetupConfig.CustomerName))) Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + string.Format(@"\思迅软件\{0}\{1}", SetupConfig.ProductName, SetupConfig.CustomerName));
                }
                string dir2 = string.Empty;
                if (SetupConfig.IsMultiDB) {
                    dir2 = string.Format(@"\思迅软件\{0}\{1}\", SetupConfig.ProductName, SetupConfig.CustomerName);
                } else {
                    dir2 = string.Format(@"\思迅软件\{0}\", SetupConfig.ProductName);
                }
                shortcut = (IWshRuntimeLibrary.IWshShortcut)WshShell.CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + dir2 + string.Format(@"\思迅软件许可证服务程序.lnk"));
                shortcut.TargetPath = Path.Combine(licenceServerPath, "ServiceConfig.exe");
                shortcut.WorkingDirectory = licenceServerPath;
                shortcut.IconLocation = Path.Combine(licenceServerPath, "license.ico");
                shortcut.WindowStyle = 1;
                shortcut.Save();
            } catch (Exception ex) {
                SILogger.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 添加到收藏夹里面
        /// </summary>
        public static void AddToFavorites() {
            try {
                SILogger.WriteLog("--开始添加收藏夹");
                string url = string.Empty;
                string desc = string.Empty;

                if (SetupConfig.IsMultiDB) {
                    desc = SetupConfig.CustomerName;
                    url = string.Format("http://localhost:{0}/{1}/login.aspx", SetupConfig.SitePort, SetupConfig.DBName);
                } else {
                    desc = SetupConfig.ProductName;
                    url = string.Format("http://localhost:{0}/{1}/login.aspx", SetupConfig.SitePort, SetupConfig.AppCode);
                }

                HttpWebRequest webreq = (HttpWebRequest)WebRequest.Create(new Uri(url));
                webreq.Method = "GET";
                webreq.Timeout = 10000;
                string path = System.Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
                if (path == "") return; // no Favorites folder (Mono has none): the shortcut would land at the root

                if (System.IO.File.Exists(path + "\\" + desc + ".lnk")) {
                    System.IO.File.Delete(path + "\\" + desc + ".lnk");
                }

                string favoritesFolder = Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
                string folder = favoritesFolder;
                IWshRuntimeLibrary.WshShellClass wshShell = new IWshRuntimeLibrary.WshShellClass();
                IWshRuntimeLibrary.IWshShortcut shortcut = null;
                try {
                    shortcut = wshShell.CreateShortcut(favoritesFolder + "/" + desc + ".lnk") as IWshRuntimeLibrary.IWshShortcut;
                    shortcut.TargetPath = url;
                    shortcut.Save();
                } catch (Exception ex) {
                    SILogger.WriteLog(ex.Message);
                }
                SILogger.WriteLog("--完成添加收藏夹");
            } catch (Exception e) {
                SILogger.WriteLog("添加收藏夹出错：" + e.ToString());
            }
        }
        #endregion

        #region 自动助手
        /// <summary>
        /// 执行自动助手安装包并启动
        /// </summary>
        public void StartMessageEXE() {
            try {
                CreateMessageConfig();
            } catch (Exception ex) {
                SILogger.WriteLog("短信系统启动失败" + ex.Message);
                ApplicationException appE = new ApplicationException(ex.Message);
                throw appE;
            }
        }

        /// <summary>
        /// 创建自动短信服务的信息数据
        /// </summary>
        public void CreateMessageConfig() {

            SILogger.WriteLog("开始创建微信通服务");

            //创建多版汇总根目录
            if (!Directory.Exists(AUTOMESSAGE_MULTIV_ROOTPATH)) {
                Directory.CreateDirectory(AUTOMESSAGE_MULTIV_ROOTPATH);
            }

            #region 安装服务版微信通

            if (SetupConfig.IsUseMsg) {
                string messagePathServer = Path.Combine(AUTOMESSAGE_MULTIV_ROOTPATH, "AutoMessServer_SOLDABEX.exe");
                string nmessagePath = Path.Combine(SetupConfig.Location, "AutoSendMessage\\" + SetupConfig.AutoMessApp + ".exe");

                if (File.Exists(messagePathServer)) {

                    #region 比较版本 选择性 覆盖
                    bool isNew = false;
                    FileVersionInfo webFiles = FileVersionInfo.GetVersionInfo(messagePathServer);
                    FileVersionInfo targetFiles = FileVersionInfo.GetVersionInfo(nmessagePath);

                    if ((!string.IsNullOrEmpty(webFiles.FileVersion) && !string.IsNullOrEmpty(targetFiles.FileVersion)) || (!string.IsNullOrEmpty(webFiles.ProductVersion) && !string.IsNullOrEmpty(targetFiles.ProductVersion))) {
                        if ((string.Compare(targetFiles.FileVersion, webFiles.FileVersion) > 0) || (string.Compare(targetFiles.ProductVersion, webFiles.ProductVersion) > 0)) {
                            isNew = true;
                        }
                    }
                    SILogger.WriteLog("检查微信通服务版本");
                    //如果目标文件版本高于网站下的文件版本，则进行升级
                    if (isNew) {
                        SILogger.WriteLog("安装版本高于当前版本，是否进行覆盖");
                        if (DialogResult.OK == MessageBox.Show(this, "已存在已经安装过微信通程序，本次安装程序版本较高，是否覆盖安装？", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk)) {
                            Process[] ps = Process.GetProcessesByName("AutoMessServer_SOLDABEX");
                            if (ps != null) {
                                foreach (var p in ps) {
                                    try {
                                        string pf = p.MainModule.FileName;
                                        if (!string.IsNullOrEmpty(pf)) {
                                            if (pf.ToLower().IndexOf(AUTOMESSAGE_MULTIV_ROOTPATH.ToLower()) != -1) {
                                                p.Kill();
                                                p.WaitForExit();//彻底退出
                                            }
                                        }

                                    } catch (Exception ex) {
                                        //忽略权限异常
                                    }
                                }
                            }
                            SILogger.WriteLog("暂停当前运行微信通程序，覆盖安装");
                            File.Copy(nmessagePath, messagePathServer, true);
                            #endregion
                        }

                    }
                } else {
                    File.Copy(nmessagePath, messagePathServer, true);
                }
            }
            #endregion


            string cdir = Path.Combine(AUTOMESSAGE_MULTIV_ROOTPATH, SetupConfig.DBName.ToUpper());
            if (!Directory.Exists(cdir)) {
                Directory.CreateDirectory(cdir);
            }

            SILogger.WriteLog("生成微信通服务目录");

            string WxDestPath = Path.Combine(cdir, "WxMessageSend.exe");
            string WxsourcePath = Path.Combine(SetupConfig.Location, "AutoSendMessage\\WxMessageSend.exe");
            if (File.Exists(WxsourcePath)) {
                try {
                    File.Copy(WxsourcePath, WxDestPath, true);
                } catch (Exception ex) {
                    SILogger.WriteLog("创建微信通服务失败：" + ex.ToString());
                    return;
                }

                if (!SetupConfig.IsUseMsg) {
                    return;
                }

                string startParam = "";
                AddSettingSection(ref startParam);
                SILogger.WriteLog("自动配置当前商户节点");
            }
        }




        /// <summary>
        /// 添加到自动的文件
        /// </summary>
        /// <param name="startParam"></param>
        /// <returns></returns>
        private bool AddSettingSection(ref string startParam) {


            startParam = string.Empty;
            SILogger.WriteLog("开始添加站点微信通配置信息到服务版微信通配置文件中...");
            bool isRegisterSucess = true;

            //是否加入服务配置文件
            Dictionary<string, string> attrs = new Dictionary<string, string>();
            string autoMessConfigXmlPath = AUTOMESSAGE_MULTIV_ROOTPATH + "\\AppDataConfig.xml";


            attrs.Add("ProductName", SetupConfig.AppName);
            attrs.Add("ProductId", "0");
            attrs.Add("ExampleName", SISqlServer.ServerName);
            attrs.Add("DBPort", "");
            attrs.Add("DBName", SetupConfig.DBName);
            attrs.Add("Status", "Not");//默认为未安装服务
            attrs.Add("StatusName", "服务未安装");
            attrs.Add("Remarks", "");
            attrs.Add("Password", Setup.helper.EncryptAndDecrypt.EncodeBase64(SetupConfig.DBUsrPwd));
            attrs.Add("Account", SetupConfig.DBUser);
            attrs.Add("Product", SetupConfig.AppCode);
            attrs.Add("CustomerName", SetupConfig.CustomerName);
            attrs.Add("BindingTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
            Guid gu = Guid.NewGuid();


            CreateXmlNodeAttr(autoMessConfigXmlPath, "Data", "id", gu.ToString(), attrs);


            startParam = Convert.ToBase64String(Encoding.UTF8.GetBytes("{" + string.Format("\"ProductName\":\"{0}\",\"ProductId\":\"{1}\",\"ExampleName\":\"{2}\",\"DBPort\":\"{3}\",\"DBName\":\"{4}\",\"Account\":\"{5}\",\"Password\":\"{6}\",\"Product\":\"{7}\"", SetupConfig.AppName, "0", SISqlServer.ServerName, "", SetupConfig.DBName, SetupConfig.DBUser, SetupConfig.DBUsrPwd, SetupConfig.AppCode) + "}"));


            return isRegisterSucess;
        }


        /// <summary>
        /// 创建或添加到XML
        /// </summary>
        /// <param name="path"></param>
        /// <param name="grounp"></param>
        /// <param name="AttrName"></param>
        /// <param name="AttrValue"></param>
        /// <param name="dic"></param>
        public static void CreateXmlNodeAttr(string path, string grounp, string AttrName, string AttrValue, Dictionary<string, string> dic) {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(path)) {
                doc.Load(path);
            } else {
                doc.AppendChild(doc.CreateElement("Config"));
            }

            XmlNode root = doc.SelectSingleNode("Config");
            XmlNode node = doc.CreateElement(grounp);
            XmlElement mnode = (XmlElement)node;
            mnode.SetAttribute(AttrName, AttrValue);
            root.AppendChild(node);

            XmlNodeList nodes = doc.SelectNodes(grounp);
            foreach (string key in dic.Keys) {
                XmlElement xe = doc.CreateElement("add");
                xe.SetAttribute("key", key);
                xe.SetAttribute("value", dic[key]);
                mnode.AppendChild(xe);
            }

            doc.Save(path);
        }
        #endregion

        #region 系统服务相关部分
        /// <summary>
        /// 服务是否已安装
        /// </summary>
        /// <param name="serviceName">服务名</param>
        /// <returns></returns>
        public static bool ServiceIsExisted(string serviceName) {
            ServiceController[] services = ServiceController.GetServices();
            foreach (ServiceController s in services) {
                if (s.ServiceName.ToUpper().Equals(serviceName.ToUpper())) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 启动服务
        /// </summary>
        /// <param name="serviceName"></param>
        public static void StartService(string serviceName) {
            if (ServiceIsExisted(serviceName)) {
                ServiceController control = new ServiceController(serviceName);
                if (control.Status != ServiceControllerStatus.Running && control.Status != ServiceControllerStatus.StartPending) {
                    control.Start();
                    for (int i = 0; i < 60; i++) {
                        control.Refresh();
                        System.Threading.Thread.Sleep(1000);
                        if (control.Status == ServiceControllerStatus.Running) {
                            break;
                        }
                        if (i == 59) {
                            throw (new Exception("服务启动失败，处理超时！"));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 安装服务
        /// </summary>
        /// <param name="serviceName"></param>
        /// <param name="assemblyPath"></param>
        /// <param name="param"></param>
        public static void ConfigService(string serviceName, string descrption, string assemblyPath, string param, bool install) {
            TransactedInstaller transactedInstaller = new TransactedInstaller();
            ServiceProcessInstaller processInstal = new ServiceProcessInstaller();
            processInstal.Account = System.ServiceProcess.ServiceAccount.LocalService;
            transactedInstaller.Installers.Add(processInstal);
            ServiceInstaller myServiceInstaller = new ServiceInstaller() {
                DisplayName = serviceName,
                ServiceName = serviceName,
                StartType = System.ServiceProcess.ServiceStartMode.Automatic,
                ServicesDependedOn = new string[] { "MSSQLSERVER" }//数据库启动完成后再启动
            };
            transactedInstaller.Installers.Add(myServiceInstaller);
            transactedInstaller.Context = new System.Configuration.Install.InstallContext();

            transactedInstaller.Context.Parameters["assemblypath"] = "\"" + assemblyPath + "\" /name=\"" + serviceName + "\" /data=" + param;

            if (install) {
                transactedInstaller.Install(new System.Collections.Hashtable());
            } else {
                transactedInstaller.Uninstall(null);
            }
        }

        /// <summary>
        /// 获取服务状态
        /// </summary>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        public static ServiceControllerStatus GetServiceStatus(string serviceName) {
            ServiceController control = new ServiceController(serviceName);
            return control.Status;
        }

        /// <summary>
        /// 停止服务
        /// </summary>
        /// <param name="serviceName"></param>
        public static void StopService(string serviceName) {
            if (ServiceIsExisted(serviceName)) {
                ServiceController control = new ServiceController(serviceName);
                if (control.Status == ServiceControllerStatus.Running) {
                    control.Stop();
                    for (int i = 0; i < 60; i++) {
                        control.Refresh();
                        System.Threading.Thread.Sleep(1000);
                        if (control.Status == ServiceControllerStatus.Stopped) {
                            break;
                        }
                        if (i == 59) {
                            throw (new Exception("服务停止失败，处理超时！"));
                        }
                    }
                }
            }
        }
        #endregion

        #region 启动监控中心EXE /开机启动
        /// <summary>
        /// 执行监控中心exe
        /// </summary>
        public void StartMonitorEXE() {
            if (SetupConfig.IsMultiDB) return;
            if (!SetupConfig.JKZX) return;
            try {
                string monitorName = "albeLixMonitorTools";//监控中心的名字
                string monitorExePath = Path.Combine(SetupConfig.Location, @"albeLixTools\" + monitorName + ".exe");
                SILogger.WriteLog("--开启监控中心的exe文件");
                if (!File.Exists(monitorExePath)) {
                    SILogger.WriteLog("--找不到监控中心程序文件，跳过...");
                    bgwInstall.ReportProgress(98, "安装进度: 找不到监控中心程序文件，跳过...");
                    return;
                }

                Process[] ps = Process.GetProcessesByName(monitorName);
                //开启一个进程
                if (ps.Length == 0) {
                    Process proc = new Process();
                    proc.StartInfo.FileName = monitorExePath;
                    SILogger.WriteLog(" LandFileDivisison.StartInfo.FileName:" + monitorExePath);
                    proc.Start();
                }
                SILogger.WriteLog("--完成开启监控中心的exe文件");
            } catch (Exception ex) {
                SILogger.WriteLog("启动临控中心异常" + ex.Message);
                bgwInstall.ReportProgress(98, "安装进度: 启动临控中心异常，跳过...");
            }
        }
        /// <summary>
        /// 开机启动处理
        /// </summary>
        private void AutoStartUP() {
            try {
                if (!SetupConfig.JKZX) return;
                string monitorName = "albeLixMonitorTools";//监控中心的名字
                string monitorExePath = Path.Combine(SetupConfig.Location, @"albeLixTools\" + monitorName + ".exe");
                string msgpath = Path.Combine(AUTOMESSAGE_MULTIV_ROOTPATH, SetupConfig.AutoMessApp + ".exe");

                SILogger.WriteLog("--开机启动写入注册表");
                Microsoft.Win32.RegistryKey HKLM = Microsoft.Win32.Registry.LocalMachine;
                Microsoft.Win32.RegistryKey run = HKLM.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                if (SetupConfig.IsUseMsg && File.Exists(msgpath)) {
                    run.SetValue(SetupConfig.AutoMessApp, msgpath);
                }
                //单版才进行
                if (!SetupConfig.IsMultiDB) {
                    if (File.Exists(monitorExePath)) {
                        run.SetValue(monitorName, monitorExePath);
                    }
                }

                HKLM.Close();
                run.Close();
                SILogger.WriteLog("--完成开机启动写入注册表");

            } catch (Exception ex) {
                SILogger.WriteLog(ex.Message);
            }
        }
        #endregion

        #region 卸载处理
        /// <summary>
        /// 卸载BackgroundWorker
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwRollback_DoWork(object sender, DoWorkEventArgs e) {
            UnInstallProcess();
        }

        /// <summary>
        /// 卸载处理
        /// </summary>
        private void UnInstallProcess() {
            try {
                if (progressBar1.Value < 5) {
                    progressBar1.Value = 100;
                }
                bgwRollback.ReportProgress(95, "卸载进度: 关闭已经安装的相关程序1...");
                SILogger.WriteLog("开始关闭短信程序！");
                CloseMessageEXE();//关闭已经运行的短信程序。
                bgwRollback.ReportProgress(85, "卸载进度: 关闭已经安装的相关程序2...");
                SILogger.WriteLog("开始关闭其它相关程序！");
                CloseOtherEXE();//关闭其他程序

                bgwRollback.ReportProgress(75, "卸载进度: 关闭已经安装的相关程序执行完成...");
                //关闭监控服务
                if (File.Exists(Path.Combine(SetupConfig.Location, "albeLixTools\\albeLixMonitorService.exe"))) {
                    SILogger.WriteLog("开始关闭监控服务！");
                    SIWinService.UnInstallService(null, Path.Combine(SetupConfig.Location, "albeLixTools\\albeLixMonitorService.exe"), "思迅烘焙e家系统监控服务" + (SetupConfig.IsMultiDB ? SetupConfig.DBName : ""));
                    Thread.Sleep(2000);
                }
                SILogger.WriteLog("开始删除虚拟目录");

                string vpathOrific = string.Empty;
                if (SetupConfig.IsMultiDB) {
                    vpathOrific = SetupConfig.DBName;
                } else {
                    vpathOrific = SetupConfig.AppCode;
                }
                if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor == 1) {
                    bgwRollback.ReportProgress(55, "卸载进度: 开始删除虚拟目录...");
                    if (SIIisHelper.IsWebsiteExist("默认网站")) {
                        SIIisHelper.DeleteVirtualDir("默认网站", vpathOrific);
                    }
                    bgwRollback.ReportProgress(45, "卸载进度: 删除虚拟目录完成...");
                } else {
                    bgwRollback.ReportProgress(55, "卸载进度: 开始删除虚拟目录...");
                    if (SIIisHelper.IsWebsiteExist("SOLDABEX")) {
                        SIIisHelper.DeleteVirtualDir("SOLDABEX", vpathOrific);
                    }
                    bgwRollback.ReportProgress(45, "卸载进度: 删除虚拟目录完成...");
                }
                SILogger.WriteLog("虚拟删除完成！");
                bgwRollback.ReportProgress(45, "卸载进度: 开始删除文件...");
                string errFiles = SIFunc.DeleteDirectory(SetupConfig.Location + "\\", true);
                if (!string.IsNullOrEmpty(errFiles.Trim())) {
                    SILogger.WriteLog("以下文件没有删除：\r\n" + errFiles);
                    bgwRollback.ReportProgress(35, "卸载进度: 以下文件没有删除：\r\n" + errFiles);
                }
                bgwRollback.ReportProgress(35, "卸载进度: 完成文件删除...");

                SILogger.WriteLog("开始删除产品注册信息！");
                bgwRollback.ReportProgress(35, "卸载进度: 开始删除产品注册信息...");
                try {
                    SIRegHelper.DelRegistryTree(SetupConfig.RegKey, SetupConfig.DBName);
                    bgwRollback.ReportProgress(25, "卸载进度: 完成产品注册信息删除...");
                } catch (Exception ex) {
                    SILogger.WriteLog("卸载异常！" + ex.Message);
                }
                SILogger.WriteLog("开始删除产品安装信息！");
                bgwRollback.ReportProgress(15, "卸载进度: 开始删除产品安装信息...");
                try {
                    SIRegHelper.DelRegistryTree(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\", _isUnInstall ? SetupConfig.ProductGuid : string.Format("{0}.{1}", SetupConfig.ProductGuid, "{" + SetupConfig.DBName + "}"));
                } catch (Exception ex) {
                    SILogger.WriteLog("卸载异常！" + ex.Message);
                }
                bgwRollback.ReportProgress(10, "卸载进度:删除快捷方式...");
                RemoveShortcut();
                bgwRollback.ReportProgress(5, "卸载进度: 删除产品安装信息完成...");
                bgwRollback.ReportProgress(0, "卸载进度: 卸载完成！");

                SILogger.WriteLog("卸载结束！");
            } catch (Exception ex) {
                SILogger.WriteLog("卸载异常！" + ex.Message);
            }
        }
        #endregion

        #region 关闭EXE文件
        /// <summary>
        /// 关闭短信程序
        /// </summary>
        public void CloseMessageEXE() {
            System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcesses();
            try {
                for (int i = 1; !(i > (ps.Length - 1)); i++) {
                    if (ps[i].ProcessName == "AutoMess" || ps[i].ProcessName == "iShopAutoMess") {
                        ps[i].Kill();
                    }
                }
            } catch (Exception ex) {
                SILogger.WriteLog("关闭短信程序出现错误:" + ex.Message);
            }
        }
        /// <summary>
        /// 关闭其他监控软件
        /// </summary>
        public void CloseOtherEXE() {
            try {
                List<Process> vPrs = new List<Process>();
                //遍历所有进程 找出安装目录下仍在运行的进程
                string sql = "SELECT ProcessId, ExecutablePath, CommandLine FROM Win32_Process";
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(sql)) {
                    using (ManagementObjectCollection results = searcher.Get()) {
                        var query = from p in Process.GetProcesses()
                                    join mo in results.Cast<ManagementObject>()
                                    on p.Id equals (int)(uint)mo["ProcessId"]
                                    select new { Process = p, Path = (string)mo["ExecutablePath"], CommandLine = (string)mo["CommandLine"] };
                        DirectoryInfo root = new DirectoryInfo(SetupConfig.Location);
                        SILogger.WriteLog("卸载目录2:" + root.FullName);
                        SILogger.WriteLog("     dicA:" + root.FullName);
                        foreach (var i3 in query) {
                            if (i3.Path != null) {
                                DirectoryInfo diPathParent = new FileInfo(i3.Path).Directory;
                                bool bIsM = isMDir(root, diPathParent);
                                SILogger.WriteLog("检查进程目录2:" + i3.Path);
                                SILogger.WriteLog("         dicB:" + diPathParent.FullName);
                                if (bIsM  
                                    || diPathParent.FullName.ToLower().Contains(root.FullName.ToLower()))     //路径是一致的 嵌套结构同样是一致的        
                                {
                                    SILogger.WriteLog("关闭进程2:" + i3.Path);
                                    vPrs.Add(i3.Process);
                                }

                            }
                        }

                        if (vPrs.Count == 0) return;
                        foreach (var i3 in vPrs) {
                            SILogger.WriteLog("开始关闭进程2:" + i3.ProcessName);
                            i3.Kill();
                        }


                        return;
                    }
                }

            } catch (Exception ex) {
                SILogger.WriteLog("关闭其它监控程序出现错误:" + ex.Message);
            }
        }


        /// <summary>
        /// 检查父子关系
        /// </summary>
        /// <param name="pDirA"></param>
        /// <param name="pDirB"></param>
        /// <returns></returns>
        public bool isMDir(DirectoryInfo pDirA, DirectoryInfo pDirB) {
            DirectoryInfo[] dis = pDirA.GetDirectories();
            foreach (DirectoryInfo di in dis)
                if (di == pDirB)
                    return true;
            return false;
        }

        #endregion

        #region 回滚完成
        private void bgwRollback_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            _meetErr = false;
            if (btnFinish.Text != "正在回滚") {
                btnFinish.Text = "卸载完成";
            } else {
                btnFinish.Text = "关闭";
            }
            btnFinish.Enabled = true;
        }
        #endregion

        #region 清理快捷方式
        /// <summary>
        /// 清理快捷方式
        /// </summary>
        public void RemoveShortcut() {
            try {
                string desktopFileName = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + string.Format(@"\{0}.lnk", SetupConfig.CustomerName + SetupConfig.ProductName);
                if (File.Exists(desktopFileName)) File.Delete(desktopFileName);
                desktopFileName = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + string.Format(@"\{0}.lnk", "微信通");
                if (File.Exists(desktopFileName)) File.Delete(desktopFileName);
                desktopFileName = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + string.Format(@"\{0}.lnk", SetupConfig.CustomerName + "_思迅外卖服务配置");
                if (File.Exists(desktopFileName)) File.Delete(desktopFileName);
                desktopFileName = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + string.Format(@"\{0}.lnk", SetupConfig.CustomerName + "_烘焙e家监控中心");
                if (File.Exists(desktopFileName)) File.Delete(desktopFileName);
                //删除证书快捷方式
                string cname = string.Empty;
                if (SetupConfig.IsMultiDB) {
                    cname = SetupConfig.CustomerName;
                } else {
                    cname = SetupConfig.AppName;
                }
                desktopFileName = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + string.Format(@"\{0}{1}.lnk", cname, "许可证服务管理器");
                if (File.Exists(desktopFileName)) File.Delete(desktopFileName);


                string dir2 = string.Empty;
                if (SetupConfig.IsMultiDB) {
                    dir2 = string.Format(@"\思迅软件\{0}\{1}\", SetupConfig.ProductName, SetupConfig.CustomerName);
                } else {
                    dir2 = string.Format(@"\思迅软件\{0}\", SetupConfig.ProductName);
                }
                string programFileName = Environment.GetFolderPath(Environment.SpecialFolder.Programs) + dir2 + string.Format(@"{0}.lnk", SetupConfig.ProductName);
                if (File.Exists(programFileName)) File.Delete(programFileName);
                //许可证服务管理器
                programFileName = Environment.GetFolderPath(Environment.SpecialFolder.Programs) + dir2 + string.Format(@"{0}.lnk", "许可证服务管理器");
                if (File.Exists(programFileName)) File.Delete(programFileName);

                programFileName = Environment.GetFolderPath(Environment.SpecialFolder.Programs) + dir2 + string.Format(@"{0}.lnk", "微信通");
                if (File.Exists(programFileName)) File.Delete(programFileName);
                programFileName = Environment.GetFolderPath(Environment.SpecialFolder.Programs) + dir2 + string.Format(@"{0}.lnk", "思迅烘焙e家监控中心");
                if (File.Exists(programFileName)) File.Delete(programFileName);

                //多版情况下 判断当前文件夹是否为空，则删除
                if (SetupConfig.IsMultiDB) {
                    programFileName = Environment.GetFolderPath(Environment.SpecialFolder.Programs) + string.Format(@"\思迅软件\{0}\{1}", SetupConfig.ProductName, SetupConfig.CustomerName);
                    if (Directory.Exists(programFileName)) {
                        if (Directory.GetFileSystemEntries(programFileName).Length == 0) Directory.Delete(programFileName);
                    }
                }
                programFileName = Environment.GetFolderPath(Environment.SpecialFolder.Programs) + @"\思迅软件\" + SetupConfig.ProductName + @"";
                if (Directory.Exists(programFileName)) {
                    if (Directory.GetFileSystemEntries(programFileName).Length == 0) Directory.Delete(programFileName);
                }
                programFileName = Environment.GetFolderPath(Environment.SpecialFolder.Programs) + @"\思迅软件";
                if (Directory.Exists(programFileName)) {
                    if (Directory.GetFileSystemEntries(programFileName).Length == 0) Directory.Delete(programFileName);
                }
            } catch (Exception ex) {
                SILogger.WriteLog(ex.Message);
            }
        }
        #endregion

        #region BackgroundWorker,Rollback
        private void bgwRollback_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            lblInfo.Text = e.UserState.ToString();
            WriteInfo(e.UserState.ToString());
            progressBar1.Maximum = 100;
            if (e.ProgressPercentage < progressBar1.Value) {
                progressBar1.Value = e.ProgressPercentage;
            }
        }
        #endregion


        #region 老板静默安装
        /// <summary>
        /// 老板助手3服务静默安装，并释放自动注册程序
        /// </summary>
        private void BossAssist3QuietInstall() {
            SILogger.WriteLog("老板助手3静默安装...");

            SILogger.WriteLog("Boss3 开始安装...");
            //查看注册表
            string boss3RegPath = SetupConfig.BOSS3_REG_PATH;

            if (string.IsNullOrEmpty(boss3RegPath)) return;


            if (!Directory.Exists(SetupConfig.BOSS3_Install_ROOT)) {
                Directory.CreateDirectory(SetupConfig.BOSS3_Install_ROOT);
            }


            string ss = Path.Combine(SetupConfig.Location, SetupConfig.BOSS3_ROOT);
            if (!Directory.Exists(ss)) {
                Directory.CreateDirectory(ss);
            }


            string sourceRoot = Path.Combine(SetupConfig.Location, @"");//存放程序

            // 从注册表来确定服务程序是否安装
            string iVersion = SIRegHelper.GetRegistryKey(boss3RegPath, "BossAssistV3", "0");
            string autoRegZipFile = Path.Combine(sourceRoot, SetupConfig.BOSS3_ROOT, "boss3autoreg.zip");
            string bossSourceFile = Path.Combine(sourceRoot, SetupConfig.BOSS3_ROOT, "bosshelper3.zip");
            string bossDestFile = Path.Combine(SetupConfig.BOSS3_Install_ROOT, "bosshelper3.zip");
            if (iVersion.Equals("0")
                || !Directory.Exists(Path.Combine(Path.GetDirectoryName(bossDestFile), Path.GetFileNameWithoutExtension(bossDestFile)))) {
                SILogger.WriteLog("Boss3服务程序 开始安装...");
                try {
                    if (File.Exists(bossDestFile)) {
                        FileInfo fi = new FileInfo(bossDestFile);
                        if (fi.IsReadOnly) {
                            fi.Attributes |= FileAttributes.Archive;
                            fi.IsReadOnly = false;
                        }
                    }
                    File.Copy(bossSourceFile, bossDestFile, true);
                    SILogger.WriteLog("Boss3 服务程序Zip 开始释放...");
                    using (ZipFile zip = ZipFile.Read(bossDestFile, new ReadOptions { Encoding = Encoding.GetEncoding("gb2312") })) {
                        zip.ExtractAll(Path.Combine(Path.GetDirectoryName(bossDestFile), Path.GetFileNameWithoutExtension(bossDestFile)), ExtractExistingFileAction.OverwriteSilently);
                    }
                    //启动
                    if (File.Exists(Path.Combine(SetupConfig.BOSS3_Install_ROOT, Path.GetFileNameWithoutExtension(bossDestFile), "BossHelperOfflineServer.exe"))) {
                        SILogger.WriteLog("Boss3服务程序 开始启动...");
                        SIRunEXE.Run(Path.Combine(Path.Combine(SetupConfig.BOSS3_Install_ROOT, Path.GetFileNameWithoutExtension(bossDestFile)), "BossHelperOfflineServer.exe"), "");
                        SIRegHelper.SetRegistryKey(boss3RegPath, "BossAssistV3", "1");
                    }
                } catch (Exception ex) {
                    SILogger.WriteLog("Boss3 :" + ex.Message);
                } finally {
                    if (File.Exists(bossDestFile)) {
                        try {
                            File.Delete(bossDestFile);
                        } catch (Exception) { }
                    }
                }
            }
            #region 自动注册
            SILogger.WriteLog("Boss3自动注册程序 开始释放...");
            string guid = SetupConfig.GetBoss3RegGuid(SIDBHelper.ConnectString);
            if (string.IsNullOrEmpty(guid)) {
                SILogger.WriteLog("Boss3 无法获取guid，结束自动注册...");
                return;
            }
            string regValue = GetBoss3RegInfo(guid);  //老板注册用的
            string[] arryReg = regValue.Split(',');
            string[] arrGuid = arryReg[5].Split('_');

            string autoReginiPath = Path.Combine(SetupConfig.BOSS3_Install_ROOT, "autoreg.ini");
            string md5val = SetupConfig.GetLocalSysParam("Options", "MD5", "", autoReginiPath);
            string sourceMd5 = SetupConfig.GetMD5HashFromFile(autoRegZipFile);
            string autoRegSourceFile = Path.Combine(SetupConfig.BOSS3_Install_ROOT, "boss3autoreg.zip");
            if (File.Exists(autoRegSourceFile)) {
                FileInfo fi = new FileInfo(autoRegSourceFile);
                if (fi.IsReadOnly) {
                    fi.Attributes |= FileAttributes.Archive;
                    fi.IsReadOnly = false;
                }
            }

            if (File.Exists(autoRegZipFile) && (string.IsNullOrEmpty(md5val) || !File.Exists(autoRegSourceFile) || (!string.IsNullOrEmpty(md5val) && !string.IsNullOrEmpty(sourceMd5) && !md5val.Equals(sourceMd5)))
                ) {
                File.Copy(autoRegZipFile, autoRegSourceFile, true);
            }


            if (Directory.Exists(Path.Combine(SetupConfig.BOSS3_Install_ROOT, Path.GetFileNameWithoutExtension(autoRegSourceFile)))) {
                SILogger.WriteLog("Boss3 开始清理自动注册目录...");
                try {
                    Directory.Delete(Path.Combine(SetupConfig.BOSS3_Install_ROOT, Path.GetFileNameWithoutExtension(autoRegSourceFile)), true);
                } catch (Exception ex) {
                    SILogger.WriteLog("清理boss3 自动注册目录失败,错误信息:" + ex.Message);
                }
            }
            SILogger.WriteLog("Boss3 释放自动注册文件...");
            using (ZipFile zip = ZipFile.Read(autoRegSourceFile, new ReadOptions { Encoding = Encoding.GetEncoding("gb2312") })) {
                zip.ExtractAll(Path.Combine(Path.GetDirectoryName(autoRegSourceFile), Path.GetFileNameWithoutExtension(autoRegSourceFile)), ExtractExistingFileAction.OverwriteSilently);
            }
            if (arryReg.Length > 6) {
                if (arrGuid != null && !string.IsNullOrEmpty(arrGuid[0]) && !string.IsNullOrEmpty(arrGuid[1])) {
                    FileStream fs = File.Open(@"c://boss3reg.txt", FileMode.Create, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(regValue);
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                    if (File.Exists(Path.Combine(SetupConfig.BOSS3_Install_ROOT, Path.GetFileNameWithoutExtension(autoRegSourceFile), "BossHelper_autoregServer.exe"))) {
                        SILogger.WriteLog("Boss3自动注册程序 开始启动...");
                        SIRunEXE.Run(Path.Combine(Path.Combine(SetupConfig.BOSS3_Install_ROOT, Path.GetFileNameWithoutExtension(autoRegSourceFile)), "BossHelper_autoregServer.exe"), "");
                        SetupConfig.SetLocalSysParam("Options", "MD5", sourceMd5, autoReginiPath);
                    }
                }
            }

            SILogger.WriteLog("Boss3 结束安装...");
            #endregion


        }
        /// <summary>
        /// 获取自动注册值
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        private string GetBoss3RegInfo(string guid) {
            string server = "";
            string port = "";
            string instanceName = "";
            string connStr = SIDBHelper.ConnectString;
            var regTakeServer = new Regex(@"Data Source\s*=([^;]*?);\s*Initial Catalog\s*=(\S+)\s*;");
            var matchTakeServer = regTakeServer.Match(connStr);
            if (matchTakeServer != null && matchTakeServer.Groups.Count > 2) {
                string sserverstr = matchTakeServer.Groups[1].Value;
                int instanceindex = sserverstr.IndexOf('\\');
                int portindex = sserverstr.IndexOf(',');
                if (instanceindex >= 0) {
                    server = sserverstr.Substring(0, instanceindex);
                    if (portindex >= 0) {
                        instanceName = sserverstr.Substring(instanceindex + 1, portindex - instanceindex - 1);
                        port = sserverstr.Substring(portindex + 1);
                    } else {
                        instanceName = sserverstr.Substring(instanceindex + 1);
                    }
                } else {
                    if (portindex >= 0) {
                        server = sserverstr.Substring(0, portindex);
                        port = sserverstr.Substring(portindex + 1);
                    } else {
                        server = sserverstr;
                    }
                }
            }

            if (string.IsNullOrEmpty(server)) return "";
            if (server == "." || server.ToUpper() == "localhost".ToUpper()) {
                server = "127.0.0.1";
            }
            if (string.IsNullOrEmpty(port)) {
                port = "1433";
            }
            if (string.IsNullOrEmpty(instanceName)) {
                instanceName = "mssqlserver";
            }

            LockHelper helper = new LockHelper(server);
            int vKeyType = 0;
            string vKeyID = "";
            string vProductID = "";
            string vAppInfo = "";
            string productName = SetupConfig.DBName;
            vKeyType = 64;
            int ret = helper.GrantInfoSoftV2(SetupConfig.DBName, vKeyType, ref vKeyID, ref vProductID, ref vAppInfo);
            if (ret != 0 || string.IsNullOrEmpty(vKeyID)) {
                vKeyID = "00000000"; //1 临时处理报错 2 演示版模拟数据 
                vProductID = "";
            }
            //异常处理 截取 密匙
            var exReg = new Regex(@"(?:\S\s)*\[([^\]]*)\]");
            var match = exReg.Match(vProductID);
            if (match != null && match.Groups.Count > 1) {
                vProductID = match.Groups[1].Value;
            }

            string info = string.Format("{0},{1},{2},{3},{4},{5},{6}", server, port, productName, instanceName, "SoldaBex11", vKeyID + "_" + guid, vProductID);
            SILogger.WriteLog("boss3 注册信息: " + info);
            return info;

        }


        #endregion

        /// <summary>
        /// 安装微小店助手
        /// </summary>
        public void UpdateExd() {
            try {
                if (!Directory.Exists(Path.Combine(SetupConfig.Location, "Wxd"))) {
                    return;
                }

                string shopID = SetupConfig.GetSystemParamter("", "wx_shopid");
                if (!string.IsNullOrEmpty(shopID)) {
                    return;
                }
                DirectoryInfo dir = new DirectoryInfo(Path.Combine(SetupConfig.Location, "Wxd"));
                List<FileInfo> files = dir.GetFiles().ToList();
                if (!files.Exists((x) => x.Name.ToLower() == "wxdhelper.zip".ToLower())) {
                    return;
                }

                string register_ROOT = Path.Combine(SetupConfig.WXD_Install_ROOT, "wxdhelper");
                string register_Path = Path.Combine(SetupConfig.WXD_Install_ROOT, "wxdhelper", "WxdOfflineServer.exe");
                if (Directory.Exists(register_ROOT) && File.Exists(register_Path)) {
                    Process[] ps = Process.GetProcessesByName("WxdOfflineServer");
                    if (ps != null && ps.Length > 0) {
                        _isStartWxd = true;
                    }
                    _wxdInstallPath = register_Path;
                    return;

                }

                if (!Directory.Exists(SetupConfig.WXD_Install_ROOT)) {
                    Directory.CreateDirectory(SetupConfig.WXD_Install_ROOT);
                }

                string bossSourceFile = Path.Combine(SetupConfig.Location, "Wxd", "wxdautoreg.zip");
                string wxdSourceFile = Path.Combine(SetupConfig.Location, "Wxd", "wxdhelper.zip");
                string wxdDestFile = Path.Combine(SetupConfig.WXD_Install_ROOT, "wxdhelper.zip");

                if (File.Exists(wxdDestFile)) {
                    FileInfo fileT = new FileInfo(wxdDestFile);
                    if (fileT.IsReadOnly) {
                        fileT.Attributes |= FileAttributes.Archive;
                        fileT.IsReadOnly = false;
                    }
                }
                File.Copy(wxdSourceFile, wxdDestFile, true);
                SILogger.WriteLog("微小店助手 程序Zip 开始释放...");
                using (ZipFile zip = ZipFile.Read(wxdDestFile, new ReadOptions { Encoding = Encoding.GetEncoding("gb2312") })) {
                    zip.ExtractAll(Path.Combine(Path.GetDirectoryName(wxdDestFile), Path.GetFileNameWithoutExtension(wxdDestFile)),
                        ExtractExistingFileAction.OverwriteSilently);
                }
                string wxdDestFileBoss = Path.Combine(SetupConfig.WXD_Install_ROOT, "wxdautoreg.zip");
                File.Copy(bossSourceFile, wxdDestFileBoss, true);
                using (ZipFile zip = ZipFile.Read(wxdDestFileBoss, new ReadOptions { Encoding = Encoding.GetEncoding("gb2312") })) {
                    zip.ExtractAll(Path.Combine(Path.GetDirectoryName(wxdDestFile), Path.GetFileNameWithoutExtension(wxdDestFile)),
                        ExtractExistingFileAction.OverwriteSilently);
                }


                _isStartWxd = true;
                _wxdInstallPath = register_Path;


                try {
                    string regfilepath = Path.Combine("C:\\", "wxdreg.txt");
                    string wxdKey = GetRandom(32, "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ");
                    string wxdDbName = string.Empty;
                    string wxdDBServer = string.Empty;
                    string wxdDBPort = "1433";
                    //ServerName=(local);Database=soldabex;Packet Size=4096;Pooling=true;Max Pool Size=500;Min Pool Size=1;Connection Lifetime=15;
                    string connStr = SIDBHelper.ConnectString;
                    Dictionary<string, string> connDic = connStr.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToDictionary((x) => x.Split(new char[] { '=' })[0].ToLower(), (x) => x.Split(new char[] { '=' })[1]);
                    if (connDic.ContainsKey("Data Source".ToLower())) {
                        wxdDBServer = connDic["Data Source".ToLower()];
                    }
                    if (connDic.ContainsKey("database".ToLower())) {
                        wxdDbName = connDic["database".ToLower()];
                    } else if (connDic.ContainsKey("initial catalog".ToLower())) {
                        wxdDbName = connDic["initial catalog".ToLower()];
                    }
                    string[] wxdRegInfo = wxdDBServer.Split(',');
                    if (wxdRegInfo.Length > 1) {
                        wxdDBPort = wxdRegInfo[1];
                        wxdDBServer = wxdRegInfo[0];
                    }
                    string wxdInfo = string.Format("{0},{1},{2},{3},{4},{5},", wxdDBServer, wxdDBPort, wxdDbName, "mssqlserver", "soldabex11", "00000000_" + wxdKey);

                    //先删除构建
                    if (File.Exists(regfilepath)) {
                        File.Delete(regfilepath);
                    }
                    File.WriteAllText(regfilepath, wxdInfo);
                } catch (Exception ex) {
                    SILogger.WriteLog(string.Format("写入微小店注册出错：{0} \r\n {1}", HidePassword(SIDBHelper.ConnectString), ex.ToString()));

                }
            } catch (Exception ex) {
                SILogger.WriteLog("WXD安装异常 :" + ex.ToString());
            }
        }

        public static string GetRandom(int iLength, string buffer) {
            StringBuilder Code = new StringBuilder();
            int intLength = buffer.Length;
            using (RandomNumberGenerator random = RandomNumberGenerator.Create()) {
                byte[] bytes = new byte[4];
                for (int i = 0; i < iLength; i++) {
                    random.GetBytes(bytes);
                    Code.Append(buffer.Substring((int)(BitConverter.ToUInt32(bytes, 0) % (uint)intLength), 1));
                }
            }

            return Code.ToString();
        }

        /// <summary>
        /// SQL 字符串常量转义
        /// </summary>
        private static string SqlText(string value) {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// SQL 标识符转义
        /// </summary>
        private static string SqlName(string value) {
            return value == null ? value : "[" + value.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// 隐藏连接字符串中的密码
        /// </summary>
        private static string HidePassword(string connectString) {
            if (string.IsNullOrEmpty(connectString)) return connectString;
            return Regex.Replace(connectString, @"(?i)(password|pwd)\s*=[^;]*", "$1=******");
        }


        #region Windows 窗体设计器生成的代码
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnFinish;
        private System.ComponentModel.BackgroundWorker bgwInstall;
        private System.ComponentModel.BackgroundWorker bgwRollback;
        private System.Windows.Forms.TextBox txtInfo;
        private System.Windows.Forms.CheckBox ckRegister;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            panel1 = new Panel();
            this.ckRegister = new System.Windows.Forms.CheckBox();
            this.btnFinish = new System.Windows.Forms.Button();
            this.txtInfo = new System.Windows.Forms.TextBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.bgwInstall = new System.ComponentModel.BackgroundWorker();
            this.bgwRollback = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.picCloser)).BeginInit();
            panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackgroundImageLayout = ImageLayout.Stretch;
            panel1.Controls.Add(this.ckRegister);
            panel1.Controls.Add(this.btnFinish);
            panel1.Controls.Add(this.txtInfo);
            panel1.Controls.Add(this.lblInfo);
            panel1.Controls.Add(this.progressBar1);
            panel1.Location = new System.Drawing.Point(0, 115);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(744, 350);
            panel1.TabIndex = 1;
            // 
            // ckRegister
            // 
            this.ckRegister.AutoSize = true;
            this.ckRegister.Checked = true;
            this.ckRegister.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckRegister.Location = new System.Drawing.Point(21, 306);
            this.ckRegister.Name = "ckRegister";
            this.ckRegister.Size = new System.Drawing.Size(156, 16);
            this.ckRegister.TabIndex = 10;
            this.ckRegister.Text = "是否立即开通思迅微商店";
            this.ckRegister.UseVisualStyleBackColor = true;
            this.ckRegister.Visible = false;
            // 
            // btnFinish
            // 
            this.btnFinish.BackColor = System.Drawing.Color.White;
            this.btnFinish.Enabled = false;
            this.btnFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinish.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFinish.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.btnFinish.Location = new System.Drawing.Point(577, 288);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(143, 38);
            this.btnFinish.TabIndex = 8;
            this.btnFinish.Text = "安装完成";
            this.btnFinish.UseVisualStyleBackColor = false;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // txtInfo
            // 
            this.txtInfo.BackColor = System.Drawing.Color.DarkGray;
            this.txtInfo.ForeColor = System.Drawing.Color.White;
            this.txtInfo.Location = new System.Drawing.Point(21, 9);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInfo.Size = new System.Drawing.Size(700, 253);
            this.txtInfo.TabIndex = 9;
            this.txtInfo.Text = "\r\n";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.ForeColor = System.Drawing.Color.Black;
            this.lblInfo.Location = new System.Drawing.Point(20, 286);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(119, 12);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "正在加载相关文件...";
            this.lblInfo.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(21, 269);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(700, 12);
            this.progressBar1.TabIndex = 0;
            // 
            // bgwInstall
            // 
            this.bgwInstall.WorkerReportsProgress = true;
            this.bgwInstall.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwInstall_DoWork);
            this.bgwInstall.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwInstall_ProgressChanged);
            this.bgwInstall.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwInstall_RunWorkerCompleted);
            // 
            // bgwRollback
            // 
            this.bgwRollback.WorkerReportsProgress = true;
            this.bgwRollback.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwRollback_DoWork);
            this.bgwRollback.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwRollback_ProgressChanged);
            this.bgwRollback.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwRollback_RunWorkerCompleted);
            // 
            // FrmInstall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(744, 461);
            this.Controls.Add(panel1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmInstall";
            this.Load += new System.EventHandler(this.FrmInstall_Load);
            this.Controls.SetChildIndex(panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picCloser)).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion


    }
    #endregion
}
