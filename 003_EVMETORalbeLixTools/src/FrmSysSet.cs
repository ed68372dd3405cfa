/*
 * Loads the monitoring options into paired on/off radio buttons and interval boxes, then writes
 * them back when the user saves. Most options are read from and written to system values through
 * DBCommon. Startup at logon is instead taken from a value under the HKLM Run registry key. Load
 * sets every radio pair first and only then calls InitControl, so each interval box is enabled to
 * match its loaded switch. Save checks the install path and two interval boxes, then writes and
 * logs each setting in turn, starts or stops the configured Windows service, switches its start
 * mode with sc.exe, updates status images on the parent FrmMain and adds or removes the Run entry.
 */
using System;
using System.Windows.Forms;
using EVMETOR.albeLix.UIControl;
using System.IO;
using EVMETOR.Common;
using SIString = PubPromotionFunc.Commen.SIString;
using System.Diagnostics;
using Microsoft.Win32;

namespace EVMETOR.albeLix.Tools
{
    public partial class FrmSysSet : FrmBase
    {
        /// <summary>
        /// Parent window whose "picOpen" and "picServerStart" picture boxes are updated when Save
        /// starts or stops the service; only the FrmMain constructor sets it.
        /// </summary>
        private FrmMain _frmMain = null;

        public FrmSysSet()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which is where Text gets the title "监控设置" that
            // becomes FrmFunName.
            FrmFunName = this.Text;
        }

        public FrmSysSet(FrmMain parentObj)
        {
            InitializeComponent();
            FrmFunName = this.Text;
            // Kept so btnSave_Click can reach the parent's status images by control name.
            _frmMain = parentObj;
        }

        #region<事件:窗体加载>
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSysSet_Load(object sender, EventArgs e)
        {
            // A failure while reading stops loading at that point; controls already set keep their
            // loaded values and the rest keep their designer defaults.
            try
            {

                #region<加载日结设置>
                // Each flag counts as on only when it equals "1"; any other text selects the off
                // button. Both buttons are set explicitly so the result does not depend on the
                // designer's initial choice.
                string _isDaySum = DBCommon.GetSystemValue("Mt_DaySum", "0");

                if (_isDaySum == "1")
                {
                    rdbDaySumY.Checked = true;
                    rdbDaySumN.Checked = false;
                }
                else
                {
                    rdbDaySumY.Checked = false;
                    rdbDaySumN.Checked = true;
                }
                #endregion

                #region<加载临时单号清理设置>
                // This switch counts as on when the stored value is "1"; its fallback "1" matches
                // the designer, where rdbTempSheetY starts checked.
                string _isTempSheet = DBCommon.GetSystemValue("Mt_TempSheet", "1");

                if (_isTempSheet == "1")
                {
                    rdbTempSheetY.Checked = true;
                    rdbTempSheetN.Checked = false;
                }
                else
                {
                    rdbTempSheetY.Checked = false;
                    rdbTempSheetN.Checked = true;
                }

                // Copied without checks; the 0–24 range and decimal rules are only enforced in
                // btnSave_Click.
                txtTempSheet.Text = DBCommon.GetSystemValue("Mt_TempSheetTime", "24");



                #endregion

                #region<加载储值卡余额异常检查>
                // These controls sit in pnlHideFunSet, placed at y 525 below the 506-pixel client
                // area, but they are still loaded here and saved back.
                string _isSaveCard = DBCommon.GetSystemValue("Mt_RPSaveData", "0");

                if (_isSaveCard == "1")
                {
                    rdbSaveCardY.Checked = true;
                    rdbSaveCardN.Checked = false;
                }
                else
                {
                    rdbSaveCardY.Checked = false;
                    rdbSaveCardN.Checked = true;
                }

                txtSaveCard.Text = DBCommon.GetSystemValue("Mt_RPSaveDataTime", "0.5");


                #endregion

                #region<加载预处理设置>
                // groupBox9, which holds these controls, is hidden in the designer, yet the values
                // still go through load and save.
                string _isCreateDB = DBCommon.GetSystemValue("Mt_CreateDB", "0");

                if (_isCreateDB == "1")
                {
                    rdbCreateDBY.Checked = true;
                    rdbCreateDBN.Checked = false;
                }
                else
                {
                    rdbCreateDBY.Checked = false;
                    rdbCreateDBN.Checked = true;
                }

                // The stored text, for example "02:00", is given to the picker's Text, and the
                // picker shows it in its custom "HH:mm" format.
                dtTBTime.Text = DBCommon.GetSystemValue("Mt_CreateDBTime", "02:00");

                #endregion

                #region<加载监控服务启动设置>
                // Only the stored flag is read here; the service's actual state is not queried
                // until Save.
                string _Service = DBCommon.GetSystemValue("Mt_eShopService", "1");

                if (_Service == "1")
                {
                    rdbServiceY.Checked = true;
                    rdbServiceN.Checked = false;
                }
                else
                {
                    rdbServiceY.Checked = false;
                    rdbServiceN.Checked = true;
                }
                #endregion

                #region<加载许可证检查设置>
                // The fallback "1" matches the designer, where the "on" button is checked by
                // default.
                string _ISCertificateCheck = DBCommon.GetSystemValue("Mt_CertCheck", "1");

                if (_ISCertificateCheck == "1")
                {
                    rdbCertificateCheckY.Checked = true;
                    rdbCertificateCheckN.Checked = false;
                }
                else
                {
                    rdbCertificateCheckY.Checked = false;
                    rdbCertificateCheckN.Checked = true;
                }

                txtCertificateCheckTime.Text = DBCommon.GetSystemValue("Mt_CertCheckTime", "0.1");

                #endregion

                #region<加载开机启动设置>

                // Startup is judged only by whether the named value exists under the Run key; its
                // path is not compared.
                RegistryKey localMachine = Registry.LocalMachine;
                //获取或创建键下的子项
                RegistryKey currentUser = localMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                // The config value DbName makes the entry name unique per database, e.g. DbName
                // "SHOP1" gives "烘焙e家系统监控中心SHOP1"; Save builds the same name.
                string name = "烘焙e家系统监控中心" + Gfunc.GetConfigValue("DbName", "ALBELIX_");

                if (currentUser.GetValue(name) != null)
                {
                    rdbAppStartY.Checked = true;
                    rdbAppStartN.Checked = false;
                }
                else
                {
                    rdbAppStartY.Checked = false;
                    rdbAppStartN.Checked = true;
                }

                //手动释放资源
                localMachine.Close();
                currentUser.Close();
                #endregion

                #region<初始化编辑状态>
                // Runs after all radio buttons are set, so each input's Enabled state follows the
                // loaded switch rather than the designer default.
                InitControl();
                #endregion

            }
            catch (Exception ex)
            {
                MessageBox.Show("加载设置信息出错：" + ex.Message, Gfunc.AppTitle);
            }

        }
        #endregion

        #region<方法:初始化编辑状态>
        /// <summary>
        /// 初始化编辑状态
        /// </summary>
        private void InitControl()
        {
            // The handlers read only the radio buttons' Checked state, so passing null for sender
            // and e is enough to sync the inputs.
            rdbTempSheetY_Click(null, null);
            rdbCreateDBY_Click(null, null);
            rdbSaveCardY_Click(null, null);
            rdbCertificateCheckY_Click(null, null);
        }
        #endregion

        #region<点击:保存按钮>
        /// <summary>
        /// 点击:保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The install path is needed later for Mt_SetUpURL; without it the method returns
            // before any validation or write.
            string _BackupSetUpFolder = Gfunc.GetConfigValue("InstallLocation", "");

            if (string.IsNullOrEmpty(_BackupSetUpFolder))
            {
                MessageBox.Show("站点安装路径配置信息缺失!", Gfunc.AppTitle);
                return;

            }

            #region<合法性验证>
            // An empty box skips the checks, and the save step below then stores "24".
            if (txtTempSheet.Text.Trim() != "")
            {
                // Accepts values above 0 up to and including 24: "0" and "25" are rejected, "24"
                // and "0.5" pass.
                if (SIString.TryDec(txtTempSheet.Text.Trim()) > 24 || SIString.TryDec(txtTempSheet.Text.Trim()) <= 0)
                {
                    MessageBox.Show("执行间隔时间需在0至24之间！", Gfunc.AppTitle);
                    txtTempSheet.Focus();
                    return;
                }

                // Only the digits after the first dot are counted: "1.5" passes, while "1.25" and
                // "1.50" are rejected.
                if (txtTempSheet.Text.Trim().Split('.').Length > 1 && txtTempSheet.Text.Trim().Split('.')[1].Length >= 2)
                {
                    MessageBox.Show("执行间隔时间不能存在两位小数！", Gfunc.AppTitle);
                    txtTempSheet.Focus();
                    return;
                }
            }


            // Same rules as the temporary-sheet interval; an empty box is later stored as "0.1".
            if (txtCertificateCheckTime.Text.Trim() != "")
            {
                if (SIString.TryDec(txtCertificateCheckTime.Text.Trim()) > 24 || SIString.TryDec(txtCertificateCheckTime.Text.Trim()) <= 0)
                {
                    MessageBox.Show("执行间隔时间需在0至24之间！", Gfunc.AppTitle);
                    txtCertificateCheckTime.Focus();
                    return;
                }

                if (txtCertificateCheckTime.Text.Trim().Split('.').Length > 1 && txtCertificateCheckTime.Text.Trim().Split('.')[1].Length >= 2)
                {
                    MessageBox.Show("执行间隔时间不能存在两位小数！", Gfunc.AppTitle);
                    txtCertificateCheckTime.Focus();
                    return;
                }
            }
            #endregion

            // Settings are written one after another, so an exception partway leaves the earlier
            // ones saved and logged and the later ones unchanged.
            try
            {

                // These three values are shared by every log entry written during this save.
                string _logGroupType = "监控设置";
                string _logType = "U";
                string _appName = "烘焙e家系统监控中心";

                #region<保存关日结自动启用>
                string _isDaySum = "0";
                if (rdbDaySumY.Checked)
                {
                    _isDaySum = "1";
                }
                DBCommon.SetSystemValue("Mt_DaySum", _isDaySum);

                LogDal.SaveLog("启用日志:" + (rdbDaySumY.Checked ? "启用" : "不启用"), LogType.General, _logGroupType, _logType, "", _appName);

                #endregion

                #region<保存临时单号清理设置>
                string _isTempSheet = "0";
                if (rdbTempSheetY.Checked)
                {
                    _isTempSheet = "1";
                }
                DBCommon.SetSystemValue("Mt_TempSheet", _isTempSheet);

                // An empty box is stored as "24", the same fallback Load uses, so the two stay
                // consistent.
                DBCommon.SetSystemValue("Mt_TempSheetTime", txtTempSheet.Text == "" ? "24" : txtTempSheet.Text);

                LogDal.SaveLog("临时单号清理:" + (rdbTempSheetY.Checked ? "启用" : "不启用"), LogType.General, _logGroupType, _logType, "", _appName);
                LogDal.SaveLog("临时单号清理频率:" + (txtTempSheet.Text == "" ? "24" : txtTempSheet.Text), LogType.General, _logGroupType, _logType, "", _appName);

                #endregion

                #region<保存储值卡余额异常检查设置>
                string _isSaveCard = "0";
                if (rdbSaveCardY.Checked)
                {
                    _isSaveCard = "1";
                }
                DBCommon.SetSystemValue("Mt_RPSaveData", _isSaveCard);

                // An empty box is stored as "0.5", the same fallback Load uses.
                DBCommon.SetSystemValue("Mt_RPSaveDataTime", txtSaveCard.Text == "" ? "0.5" : txtSaveCard.Text);

                LogDal.SaveLog("储值卡异常检查(服务自动):" + (rdbSaveCardY.Checked ? "启用" : "不启用"), LogType.General, _logGroupType, _logType, "", _appName);
                LogDal.SaveLog("储值卡异常检查频率:" + (txtSaveCard.Text == "" ? "0.5" : txtSaveCard.Text), LogType.General, _logGroupType, _logType, "", _appName);

                #endregion

                #region<保存预处理设置>
                string _isCreateDB = "0";
                if (rdbCreateDBY.Checked)
                {
                    _isCreateDB = "1";
                }
                DBCommon.SetSystemValue("Mt_CreateDB", _isCreateDB);

                // Stored exactly as the picker displays it, in "HH:mm" form, which Load feeds back
                // into the picker.
                DBCommon.SetSystemValue("Mt_CreateDBTime", dtTBTime.Text);
                // Derived from the install path, e.g. "D:\albeLix" gives "D:\albeLix\webservice\zip".
                DBCommon.SetSystemValue("Mt_SetUpURL", Path.Combine(_BackupSetUpFolder, @"webservice\zip"));



                LogDal.SaveLog("预处理前台全部数据:" + (rdbCreateDBY.Checked ? "启用" : "不启用"), LogType.General, _logGroupType, _logType, "", _appName);
                LogDal.SaveLog("预处理前台全部数据时间(每天):" + dtTBTime.Text, LogType.General, _logGroupType, _logType, "", _appName);
                #endregion

                #region<保存监控服务启动设置>
                // Overwritten in both branches below; the final value follows rdbServiceY.
                string _isService = "1";

                string serviceName = Gfunc.GetConfigValue("MonitorServiceName", "");



                // Status, Start and Stop are only reached after ServiceIsExisted confirms the
                // name, since querying a service that is not installed raises an error.
                System.ServiceProcess.ServiceController serviceController = new System.ServiceProcess.ServiceController(serviceName);

                // One start-info object serves both branches; only Arguments differ.
                ProcessStartInfo startInfo = new ProcessStartInfo();

                startInfo.FileName = "sc.exe";//设定需要执行的命令 

                startInfo.CreateNoWindow = false;

                startInfo.WindowStyle = ProcessWindowStyle.Hidden;//设定窗口状态为隐藏 

                if (rdbServiceY.Checked)
                {
                    _isService = "1";

                    if (ServiceIsExisted(serviceName))
                    {

                        // Start is only called when the service is not already running. It returns
                        // without waiting, so the parent's images switch as soon as the request is
                        // sent.
                        if (serviceController.Status != System.ServiceProcess.ServiceControllerStatus.Running)
                        {
                            serviceController.Start();
                            ((PictureBox)_frmMain.Controls["picOpen"]).Image = global::EVMETOR.albeLix.Tools.Properties.Resources.Open;
                            ((PictureBox)_frmMain.Controls["picServerStart"]).Image = global::EVMETOR.albeLix.Tools.Properties.Resources.SysServerStart;
                        }
                        // For a service named "MonSvc" this builds: config "MonSvc" start= auto.
                        // sc.exe expects the space after "start=", and quotes are removed from the
                        // name so it can be wrapped in quotes.
                        string beginType = "auto";
                        //设置服务为自动启动 
                        startInfo.Arguments = "config \"" + serviceName.Replace("\"", "") + "\" start= " + beginType;
                        //执行命令 
                        System.Diagnostics.Process.Start(startInfo);
                    }

                }
                else
                {
                    // For the off choice, the service is stopped if it is running and its start
                    // mode is changed either way.
                    _isService = "0";

                    if (ServiceIsExisted(serviceName))
                    {

                        // Stop is only requested while the service is running; otherwise only the
                        // start mode is changed.
                        if (serviceController.Status == System.ServiceProcess.ServiceControllerStatus.Running)
                        {
                            serviceController.Stop();
                            ((PictureBox)_frmMain.Controls["picOpen"]).Image = global::EVMETOR.albeLix.Tools.Properties.Resources.NoOpen;
                            ((PictureBox)_frmMain.Controls["picServerStart"]).Image = global::EVMETOR.albeLix.Tools.Properties.Resources.SysServerNoStart;
                        }
                        // "demand" sets the start type to manual, so the service no longer starts
                        // with Windows.
                        string beginType = "demand";
                        startInfo.Arguments = "config \"" + serviceName.Replace("\"", "") + "\" start= " + beginType;

                        //执行命令 
                        System.Diagnostics.Process.Start(startInfo);
                    }
                }

                // The flag is stored even when no service by that name exists, in which case
                // nothing else was changed.
                DBCommon.SetSystemValue("Mt_eShopService", _isService);

                LogDal.SaveLog("监控服务自动启动设置:" + (rdbServiceY.Checked ? "启动" : "不启动"), LogType.General, _logGroupType, _logType, "", _appName);
                #endregion

                #region<保存许可证检查设置>

                string _ISCertificateCheck = "0";
                if (rdbCertificateCheckY.Checked)
                {
                    _ISCertificateCheck = "1";
                }
                DBCommon.SetSystemValue("Mt_CertCheck", _ISCertificateCheck);

                // An empty box is stored as "0.1", the same fallback Load uses.
                DBCommon.SetSystemValue("Mt_CertCheckTime", txtCertificateCheckTime.Text == "" ? "0.1" : txtCertificateCheckTime.Text);

                LogDal.SaveLog("许可证服务自动检查:" + (rdbCertificateCheckY.Checked ? "启用" : "不启用"), LogType.General, _logGroupType, _logType, "", _appName);
                LogDal.SaveLog("许可证服务自动检查频率:" + (txtCertificateCheckTime.Text == "" ? "0.1" : txtCertificateCheckTime.Text), LogType.General, _logGroupType, _logType, "", _appName);
                #endregion

                #region<保存开机启动设置>
                // The leading backslash is needed because StartupPath has none at its end:
                // "C:\Tools" becomes "C:\Tools\albeLixMonitorTools.exe".
                string exePath = @"\albeLixMonitorTools.exe";

                RegistryKey localMachine = Registry.LocalMachine;
                // Must match the name built in FrmSysSet_Load, or Load will not find the entry
                // written here.
                string name = "烘焙e家系统监控中心" + Gfunc.GetConfigValue("DbName", "ALBELIX_");

                //获取或创建键下的子项
                RegistryKey currentUser = localMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");

                // The Run entry is only added when missing, so an existing entry keeps its old
                // path. A log line is written only when something actually changes.
                if (rdbAppStartY.Checked)
                {
                    if (currentUser.GetValue(name) == null)
                    {
                        // The stored command is the folder this program started from plus exePath.
                        currentUser.SetValue(name, System.Windows.Forms.Application.StartupPath + exePath);
                        LogDal.SaveLog("系统监控中心开机启动设置为:" + (rdbAppStartY.Checked ? "启动" : "不启动"), LogType.General, _logGroupType, _logType, "", _appName);
                    }

                }
                else
                {
                    // Deletion is guarded because RegistryKey.DeleteValue throws when the value is
                    // absent.
                    if (currentUser.GetValue(name) != null)
                    {
                        currentUser.DeleteValue(name);
                        LogDal.SaveLog("系统监控中心开机启动设置为:" + (rdbAppStartY.Checked ? "启动" : "不启动"), LogType.General, _logGroupType, _logType, "", _appName);
                    }

                }

                //手动释放资源
                localMachine.Close();
                currentUser.Close();

                #endregion

                // Shown only after every step above has finished without an exception.
                MessageBox.Show("保存成功！", Gfunc.AppTitle);

            }
            catch (Exception ex)
            {
                MessageBox.Show("保存设置信息出错：" + ex.Message, Gfunc.AppTitle);
                // Unlike the load path, save errors are also written to the file log.
                FileOper.WriteLog("保存设置信息出错，错误原因：" + ex.Message);
            }
        }
        #endregion

        #region<方法:判断服务是否存在>
        /// <summary>   
        /// 判断某个Windows服务是否存在   
        /// </summary>   
        /// <param name="serviceName">服务名称</param>   
        /// <returns>存在返回true，不存在返回false</returns>   
        private bool ServiceIsExisted(string serviceName)
        {
            using (System.ServiceProcess.ServiceController sc = new System.ServiceProcess.ServiceController())
            {
                sc.Refresh();
            }
            // Matching uses the exact, case-sensitive ServiceName, so a display name or a name in
            // different case is reported as not installed.
            System.ServiceProcess.ServiceController[] services = System.ServiceProcess.ServiceController.GetServices();//获取本机所有服务   
            //遍历服务控制器中的所有服务   
            foreach (System.ServiceProcess.ServiceController s in services)
            {
                //如果和指定的服务名相同，则服务存在   
                if (s.ServiceName == serviceName)
                {
                    return true;
                }
            }
            //遍历结束，服务不存在   
            return false;
        }
        #endregion

        #region<点击:取消按钮>
        /// <summary>
        /// 点击:取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.No, which a modal caller sees.
            this.Close();
        }
        #endregion

        #region<事件:更改临时设置启用状态事件>
        /// <summary>
        /// 更改临时设置启用状态事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbTempSheetY_Click(object sender, EventArgs e)
        {
            // Both buttons in the pair use this handler and it reads the "on" button after the
            // click has changed it, so either choice updates the box.
            if (rdbTempSheetY.Checked)
            {
                txtTempSheet.Enabled = true;
            }
            else
            {
                txtTempSheet.Enabled = false;
            }
        }
        #endregion

        #region<事件:更改预处理设置启用状态事件>
        /// <summary>
        /// 更改预处理设置启用状态事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbCreateDBY_Click(object sender, EventArgs e)
        {
            // Enables the time picker only while pre-processing is switched on.
            if (rdbCreateDBY.Checked)
            {
                dtTBTime.Enabled = true;
                dtTBTime.Enabled = true;
            }
            else
            {
                dtTBTime.Enabled = false;
                dtTBTime.Enabled = false;
            }
        }
        #endregion

        #region<事件:更改储值卡异常检查状态事件>
        /// <summary>
        /// 更改储值卡异常检查状态事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbSaveCardY_Click(object sender, EventArgs e)
        {
            // Shared by both save-card buttons; the interval box follows rdbSaveCardY.
            if (rdbSaveCardY.Checked)
            {
                txtSaveCard.Enabled = true;
            }
            else
            {
                txtSaveCard.Enabled = false;
            }
        }
        #endregion

        #region<事件:更改许可证服务检查状态事件>
        /// <summary>
        /// 更改许可证服务检查状态事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbCertificateCheckY_Click(object sender, EventArgs e)
        {
            // Shared by both licence-check buttons; the interval box is editable only while the
            // check is on.
            if (rdbCertificateCheckY.Checked)
            {
                txtCertificateCheckTime.Enabled = true;
            }
            else
            {
                txtCertificateCheckTime.Enabled = false;
            }
        }
        #endregion
    }
}
