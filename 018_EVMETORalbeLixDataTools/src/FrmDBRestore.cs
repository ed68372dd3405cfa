/*
 * Restores a database from a .BAK file the user picks, using a business-logic object for the
 * server work and an ini file for connection settings. Clicking restore locks the button and the
 * form's close paths, then starts a worker thread that only marshals RestorDataBase back onto the
 * UI thread with Invoke, so the restore itself runs on the UI thread. RestorDataBase checks the
 * file, extension and target name, asks for confirmation, kills connections to the target and
 * calls the restore. When the target is the configured database, the shared connection is moved to
 * master first and reconnected afterwards. Its finally block always re-enables the button, close
 * and cancel state.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EVMETOR.albeLix.UIControl;
using EVMETOR.Common.ComFun;
using System.IO;
using System.Collections;
using System.Threading;
using EVMETOR.Common;
using SIString = PubPromotionFunc.Commen.SIString;

namespace EVMETOR.albeLix.DataTools
{
    /// <summary>
    /// 数据库还原
    /// </summary>
    public partial class FrmDBRestore :FrmBase
    {
        #region 公共变量
        /// <summary>
        /// Built once from the startup folder; every GetConfigValue call reads this file.
        /// </summary>
        public static string InitFile = Application.StartupPath + "\\albeLixConfig.ini";
        /// <summary>
        /// 数据库工具业务逻辑层
        /// </summary>
        BackupRestoreBll _bll = new BackupRestoreBll();

        /// <summary>
        /// 系统数据库名称
        /// </summary>
        public string _sysDBName = "";

        /// <summary>
        /// 还原移动目录名称
        /// </summary>
        public string _moveName = "";
        /// <summary>
        /// 原按钮关闭状态
        /// </summary>
        private IButtonControl _baseCancelButton;
        #endregion
         
        public FrmDBRestore()
        {
            InitializeComponent();
            this.FrmFunName = this.Text;
            // Kept so the finally block in RestorDataBase can put back the cancel button that
            // btnRestore_Click clears.
            _baseCancelButton = this.CancelButton;
            // The configured database name that ConnectDB reconnects to; a restore onto this name
            // takes the master-switching branch.
            _sysDBName = GetConfigValue("DbName", "soldabex11");
            _moveName = "eShop5";
        }
        #region 界面事件
        /// <summary>
        /// 浏览文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFileBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog _file = new OpenFileDialog() ;
            if (DialogResult.OK == _file.ShowDialog())
            {
                txtRestoreFilePath.Text = _file.FileName;
            }
        } 

        /// <summary>
        /// 立即还原
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            btnRestore.Enabled = false;
            btnRestore.Text = "正在还原...";
            // The setting is static, so it turns off cross-thread checks for all controls in the
            // process.
            Control.CheckForIllegalCrossThreadCalls = false;
            // The thread does nothing but Invoke, so RestorDataBase blocks the form while the
            // restore runs and the thread waits for it.
            Thread t = new Thread(() => this.Invoke(new MethodInvoker(RestorDataBase)));
            t.Start();
            // Close and Escape stay blocked until the finally block of RestorDataBase re-enables
            // them.
            this.SetCloseEnable(false);
            this.CancelButton = null;
        }
        #endregion
        #region 数据库业务逻辑方法
        /// <summary>
        /// 还原数据库
        /// </summary>
        public void RestorDataBase()
        { 
            try
            {
                string filePath = txtRestoreFilePath.Text.Trim();
                // An empty path also fails File.Exists, so both cases get the same message.
                if (!(File.Exists(filePath))||string.IsNullOrEmpty(filePath))
                {
                    MessageBox.Show("需选择有效源文件！", Datafunc.AppTitle);
                    btnFileBrowse.Focus();
                    return;
                }
                // Takes the text after the last dot: "D:\bak\shop.bak" gives "BAK". With no dot,
                // LastIndexOf gives -1, so the whole path is kept and the check fails.
                string fileExt = filePath.Substring(filePath.LastIndexOf('.') + 1).ToUpper();
                if (fileExt != "BAK")
                {
                    MessageBox.Show("需选择有效数据库源文件！", Datafunc.AppTitle);
                    btnFileBrowse.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txtRestoreName.Text.Trim()))
                {
                    MessageBox.Show("还原目标数据库名称不能为空！", Datafunc.AppTitle);
                    txtRestoreName.Focus();
                    return;
                }
                ArrayList systemdb = new ArrayList() { "master", "model", "msdb", "tempdb" };
                // Trims and lower-cases first, so " Master" is rejected too.
                if (systemdb.Contains(txtRestoreName.Text.Trim().ToLower()))
                {
                    MessageBox.Show("还原目标数据库不能为master、model、msdb、tempdb系统数据库！", Datafunc.AppTitle);
                    txtRestoreName.Focus();
                    return;
                }
                if (MessageBox.Show("还原为目标数据库" + txtRestoreName.Text +
                         "为不可逆操作，目标数据库以往数据将全部被覆盖，请慎重操作，还原前请暂停目的数据库的所有操作，是否继续？",
                         Datafunc.AppTitle, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                // Counted before the branch; the two branches use different thresholds on it.
                int connectCount = _bll.GetConnectInfo(txtRestoreName.Text.Trim()).Rows.Count;
                if (txtRestoreName.Text.Trim().ToUpper() == _sysDBName.ToUpper())
                {
                    // For the configured database one connection is allowed without a prompt,
                    // while other targets prompt at one or more: connectCount 1 prompts only in
                    // the else branch.
                    if (connectCount > 1)//连接数大于1，存在其他连接
                    {
                        if (MessageBox.Show("存在未关闭的目标数据库连接，程序将自动关闭现有连接，是否继续？", "", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            btnRestore.Text = "立即还原";
                            btnRestore.Enabled = true;
                            return;
                        }
                    }
                    // Moves the shared connection to master, so the kill and restore run from
                    // master and not from a connection to the target being overwritten.
                    ConnectMasterDB();//变为连接Master;
                    _bll.KillDBConnect(txtRestoreName.Text.Trim());//清除数据库连接
                    _bll.RestoreDataBase(txtRestoreFilePath.Text.Trim(), txtRestoreName.Text.Trim(), _moveName);
                    ConnectDB();//连接到原来的数据库；
                    Thread.Sleep(2000);
                }
                else
                {
                    if (connectCount >0)//连接数大于0，存在其他连接
                    {
                        if (MessageBox.Show("存在未关闭的目标数据库连接，程序将自动关闭现有连接，是否继续？", "", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            btnRestore.Text = "立即还原";
                            btnRestore.Enabled = true;
                            return;
                        }
                    }
                  
                    _bll.KillDBConnect(txtRestoreName.Text.Trim());//清除数据库连接
                    _bll.RestoreDataBase(txtRestoreFilePath.Text.Trim(), txtRestoreName.Text.Trim(), _moveName);
                }
               
                MessageBox.Show("还原数据库成功！", Datafunc.AppTitle);
                // The log entry is written only on success; on an exception only the file log
                // below gets a line.
                LogDal.SaveLog("还原数据库 源文件："+txtRestoreFilePath.Text +" 目标数据库名称："+ txtRestoreName.Text.Trim(), LogType.Init, "还原数据库", "A", "", "");
            }
            catch (Exception ex)
            {
                MessageBox.Show("还原数据库错误:" + ex.Message, Datafunc.AppTitle);
                FileOper.WriteLog("还原数据库错误，错误原因：" + ex.Message);
            }
            finally
            {
                // For the configured database this runs after the reconnect in the try block as
                // well. After a failure it also brings the connection back from master.
                if (txtRestoreName.Text.Trim().ToUpper() == _sysDBName.ToUpper())
                {
                    ConnectDB();
                }
                btnRestore.Enabled = true; ;
                btnRestore.Text = "立即还原";
                this.SetCloseEnable(true);
                this.CancelButton = _baseCancelButton;
            }
        }
        /// <summary>
        /// 连接到主的数据库
        /// </summary>
        public void ConnectMasterDB()
        {
            // Built like ConnectDB except for the fixed database name "master" and the Version
            // default. The password is stored DES-encrypted in the ini file and decrypted before
            // connecting.
            bool isSuccess = false;
            string _dbServer = GetConfigValue("DbServer", "");
            string _dbPort = GetConfigValue("DbPort", "");
            string _dbName = "master";
            string _dbUser = GetConfigValue("DbUser", "");
            string _dbPass = SIString.DESDecrypt(GetConfigValue("DbPass", ""));
            string _version = GetConfigValue("Version", "soldabex11");
            isSuccess = DBCommon.db.dbConnect(_dbServer, _dbPort, _dbName, _dbUser, _dbPass, _version, false);
            try
            {
                // Exceptions from the test are swallowed, so a failed connection does not stop the
                // restore sequence.
                _bll.TestCon();
            }
            catch (Exception ex)
            { }

        }
        /// <summary>
        /// 连接到指定的数据库
        /// </summary>
        public void ConnectDB()
        {
            // Reconnects with the configured DbName. Any TestCon failure below is discarded.
            bool isSuccess = false;
            string _dbServer = GetConfigValue("DbServer", "");
            string _dbPort = GetConfigValue("DbPort", "");
            string _dbName = GetConfigValue("DbName", "");
            string _dbUser = GetConfigValue("DbUser", "");
            string _dbPass = SIString.DESDecrypt(GetConfigValue("DbPass", ""));
            string _version = GetConfigValue("Version", "");
            isSuccess = DBCommon.db.dbConnect(_dbServer, _dbPort, _dbName, _dbUser, _dbPass, _version, false);
            try
            {
                _bll.TestCon();
            }
            catch (Exception ex)
            { }

        }
        /// <summary>
        /// 读取配置文件中指定项的配置文件值
        /// </summary>
        public static string GetConfigValue(string keyName, string defaultValue)
        {
            string result = defaultValue;
            try
            {
                // Reads the key from the DBSet section of InitFile. If reading throws, the message
                // is logged and defaultValue is returned unchanged.
                result = FileOper.GetLocalSysParam("DBSet", keyName, defaultValue, InitFile);
            }
            catch (Exception ex)
            {
                FileOper.WriteLog(ex.Message);
            }
            return result;
        }
        
        #endregion
    }
}
