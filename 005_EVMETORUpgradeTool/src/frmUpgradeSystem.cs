using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Xml;
using System.Configuration;
using System.ServiceProcess;
using Microsoft.Win32;
using System.Threading;
using System.Data;
using System.Drawing;
using Ionic.Zip;
using System.Security.AccessControl;


namespace EVMETOR.UpgradeTool
{
    public class frmUpgradeSystem : Form
    {
        /// <summary>
        /// 上次执行的值
        /// </summary>
        private long _totalCount = 0;
        /// <summary>
        /// 后台工作者
        /// </summary>
        BackgroundWorker Bworker = null;
        /// <summary>
        /// 要升级的系统列表
        /// </summary>
        private List<string> lstSystems;
        /// <summary>
        /// Zip entry names already logged by ZipFile_ExtractProgress. The extraction library raises
        /// progress several times per entry, and this list keeps each name from being logged more
        /// than once.
        /// </summary>
        List<string> lstTemp = new List<string>();
        /// <summary>
        /// Set by UpdateSendMessgaeTool when the user agrees to overwrite the messaging UI
        /// executable. UpgradeWeb then relaunches that executable after the config step. Nothing
        /// resets it, so once set it stays true for every later site in the same run.
        /// </summary>
        private bool _isUpdateMessageUI = false;
        /// <summary>
        /// Set by UpdateSendMessgaeTool when the per-database service executable is replaced.
        /// UpgradeWeb then calls Global.StartService with the APP_CODE-DATABASENAME service name.
        /// Like the UI flag, it is never cleared during a run.
        /// </summary>
        private bool _isUpdateMessageService = false;

        private IContainer components = null;
        private ProgressBar progressBar1;
        private TextBox txtContent;
        private Button btnCompleted;
        private Label lblProgressPercent;
        private Panel panel1;
        private Label lblTips;
        private Label lblCompleted;
        private Panel panel3;
        private Panel panel2;
        private Label lblStatus;
        private Label lblSpeed;

        /// <summary>
        /// Builds the controls only. It neither stores a system list nor calls Global.InitAppInfo;
        /// the list overload below does both.
        /// </summary>
        public frmUpgradeSystem()
        {
            InitializeComponent();
        }
        public frmUpgradeSystem(List<string> lstSystems)
        {
            // Lets code running on worker threads set control properties directly without the
            // cross-thread check firing. CopyDir and ZipFile_ExtractProgress write progressBar1
            // that way, while the Report* helpers marshal explicitly.
            CheckForIllegalCrossThreadCalls = false;
            InitializeComponent();
            this.lstSystems = lstSystems;
            // Called before the form loads, so it runs ahead of the Load handler that starts the
            // worker chain reading Global.sitesConfig and the other Global values.
            Global.InitAppInfo();
        }

        /// <summary>
        /// 升级操作准备工作
        /// </summary>
        private bool BeforeUpgradeSystem()
        {
            // Runs on the UI thread from the extraction worker's completion handler. It returns
            // false only when the user presses Cancel on the retry prompt, and UpgradeSystem
            // treats that exactly like a cancelled extraction step: no site is touched.
            lblTips.Text = "升级正在进行中，请稍候...";
            ReportStatus("处理状态: 正在准备...");
            ReportLogger("开始...", false);
            // Show and Refresh force the form to paint the new tip and status before the process
            // scan below, which can take a moment.
            this.Show();
            this.Refresh();
            try
            {
                //停止短信服务
                if (RunLocalEXE.CheckExistByProcessName(Global.AutoSendMsgProcessName))
                {
                    ReportLogger("停止短信服务程序" + Global.AutoSendMsgProcessName + "...", true);
                    // Every running process is scanned, and the name comparison is
                    // case-insensitive through ToUpper on both sides.
                    Process[] ps = Process.GetProcesses();
                    try
                    {
                        for (int i = 0; i <= ps.Length - 1; i++)
                        {
                            if (ps[i].ProcessName.ToUpper().Equals(Global.AutoSendMsgProcessName.ToUpper()))
                            {
                                // Reading MainModule throws for processes this one cannot open.
                                // Any such exception leaves the loop through the rethrow below and
                                // ends at the retry prompt instead of stopping the upgrade.
                                var file = ps[i].MainModule.FileName;
                                if (!string.IsNullOrEmpty(file))
                                {
                                    // Case-insensitive substring match of the install path inside
                                    // the executable path. For example,
                                    // "d:\sites\a\autosendmessage\x.exe" matches a site whose
                                    // strInstallPath is "D:\Sites\A". The first such site in
                                    // sitesConfig order wins.
                                    var site = Global.sitesConfig.FirstOrDefault(e => file.ToLower().IndexOf(e.strInstallPath.ToLower()) != -1 && e.upgradeEnable);
                                    if (site != null)
                                    {
                                        ps[i].Kill();
                                        // Records on that site that its messaging process was
                                        // stopped by this step.
                                        site.isSendMsgActive = true;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Rewraps the error with its message only. The outer catch logs the
                        // message and falls into the retry loop.
                        throw new Exception(ex.Message);
                    }
                    ReportLogger("停止短信服务程序已成功...", true);
                }
            }
            catch (Exception ex)
            {
                ReportLogger("停止短信服务程序失败...", true);
                ReportLogger(ex.Message.ToString(), true);

                // The prompt is shown first and then the loop tests, by name only, whether the
                // process still exists. Retry repeats the test, Cancel aborts the upgrade, and the
                // loop ends once no process with that name is left.
                do
                {
                    if (MessageBox.Show("系统无法自动停止短信服务程序运行，请先手工退出后点“重试”!", "提醒", MessageBoxButtons.RetryCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                    {
                        ReportLogger("用户取消升级", true);
                        return false;
                    }

                }
                while (RunLocalEXE.CheckExistByProcessName(Global.AutoSendMsgProcessName));

                ReportLogger("尝试继续进行升级...", true);

            }
            // True both when no messaging process was found and when the user closed it by hand
            // after the prompt.
            return true;
        }

        /// <summary>
        /// 撤销操作
        /// </summary>
        private void AfterUpgradedSystem()
        {
            // Global.IISStoped is set by UpgradeWeb when the user chose to stop the whole w3svc
            // service for a site without an application pool. w3svc is started again only once,
            // here, after all sites are done.
            if (Global.IISStoped)
            {
                RestartIIS();
            }
            //启动短信服务
            try
            {
                // Is_DXT_MultiV_UIActive is set by CloseMultiVAutoSendMessageUI just before it
                // kills the messaging UI. Only then is the UI relaunched from the shared root
                // folder.
                if (Global.Is_DXT_MultiV_UIActive)
                {
                    var filePath = Path.Combine(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH, "AutoMessServer_SOLDABEX.exe");
                    var processes = RunLocalEXE.GetProcessesByName("AutoMessServer_SOLDABEX");
                    var isRunning = false;
                    // Case-insensitive substring test on each process name. isRunning stops a
                    // second copy from being launched when one is already up.
                    foreach (var process in processes)
                    {
                        var processName = process.ProcessName;
                        if (processName.IndexOf("AutoMessServer_SOLDABEX", StringComparison.OrdinalIgnoreCase) > -1)
                        {
                            isRunning = true;
                            break;
                        }
                    }
                    if (!isRunning)
                    {
                        ReportLogger("正在启动短信服务程序:" + filePath + "...", true);

                        if (File.Exists(filePath))
                        {
                            RunLocalEXE.Run(filePath, string.Empty);
                            ReportLogger("启动短信服务程序已成功...", true);
                        }
                        else
                        {
                            ReportLogger("启动短信服务程序失败，找不到程序文件...", true);
                        }
                    }
                }

            }
            catch (Exception ex)
            {

                // Rethrown, so a failure here skips the registry entry, the shortcut and the
                // completion UI below.
                throw;
            }

            try
            {
                // Writes a value under the machine-wide Run key so the messaging UI starts at
                // logon. The value is written only when the UI executable exists in the root
                // folder, but the success line is logged either way. Any exception, for example
                // from missing rights on HKLM, is swallowed.
                RegistryKey rootKey = Registry.LocalMachine;
                RegistryKey subKey = rootKey.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                if (File.Exists(Path.Combine(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH, "AutoMessServer_SOLDABEX.exe")))
                {
                    subKey.SetValue(Global.AutoSendMsgProcessName, Path.Combine(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH, "AutoMessServer_SOLDABEX.exe"));
                }
                ReportLogger("注册表更新成功...", true);
                rootKey.Close();
                subKey.Close();
            }
            catch (Exception ex)
            {
                var aa = ex;
            }

            // The shortcut step's bool result is ignored; its own catch keeps failures from
            // reaching here.
            CreateAutoMessageShortCut();


            progressBar1.Refresh();
            lblCompleted.Text = "升级完成";
            ReportStatus("升级完成！");
            lblTips.Visible = false;
            btnCompleted.Enabled = true;
            btnCompleted.Focus();
            // Lists sites marked failed either by the self-check in UpgradeSingleSite or by its
            // catch block. They are joined by custName into one warning before the final version
            // message.
            var unReadyUpgradeSite = Global.sitesConfig.Where(e => e.upgradeEnable && !e.upgradeSuccess).ToList();
            if (unReadyUpgradeSite.Any())
            {
                MessageBox.Show(this, string.Format("经升级程序自检，\r\n站点【{0}】可能升级失败，\r\n建议在升级完成后进行必要的人工自检，如果发现确实存在问题，建议重新升级！", string.Join(",", unReadyUpgradeSite.Select(e => e.custName))), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            System.Windows.Forms.MessageBox.Show(this, string.Format("升级完成!当前版本为:{0}", StrContants.CURRENT_V), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 解压升级包
        /// </summary>
        private void UnZipUpgradePackage_UpgradeLicense(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread as the first worker's DoWork. The package is extracted
            // only when a selected system name contains the ProductName setting, and only when the
            // target folder does not exist yet, so a folder left from an earlier run is reused as
            // is.
            foreach (string system in lstSystems)
            {
                //主系统升级
                if (system.Contains(ConfigurationManager.AppSettings["ProductName"]))
                {
                    string zipFile = Path.Combine(Application.StartupPath, ConfigurationManager.AppSettings["MainBusinessSystemZipFile"].ToString());
                    // The extraction folder sits next to the zip and takes its name without
                    // extension. For example, StartupPath "C:\Tool" with setting "Pkg.zip" gives
                    // "C:\Tool\Pkg". UpgradeWeb, UpgradeDB and BossAssist3QuietInstall derive the
                    // same path.
                    string zipExtractedTo = Path.Combine(Path.GetDirectoryName(zipFile), Path.GetFileNameWithoutExtension(zipFile));

                    if (!Directory.Exists(zipExtractedTo))
                    {
                        if (File.Exists(zipFile))
                        {
                            ReportStatus("处理状态: 正在提取升级文件...");
                            ReportLogger(string.Format("提取{0}程序文件...", ConfigurationManager.AppSettings["ProductName"].ToString()), true);
                            // Entry names are decoded as gb2312, which keeps non-ASCII file names
                            // in the archive readable. Existing files are overwritten without
                            // prompting.
                            using (ZipFile zip = ZipFile.Read(zipFile, new ReadOptions { Encoding = Encoding.GetEncoding("gb2312") }))
                            {
                                zip.ExtractProgress += new EventHandler<ExtractProgressEventArgs>(ZipFile_ExtractProgress);
                                zip.ExtractAll(Path.Combine(Path.GetDirectoryName(zipFile), Path.GetFileNameWithoutExtension(zipFile)), ExtractExistingFileAction.OverwriteSilently);
                            }
                        }
                    }
                }


            }

            #region 许可证服务升级
            // The license section runs regardless of lstSystems. Its source is the LockService
            // subfolder of the extracted package.
            string publishZipFile = Path.Combine(Application.StartupPath, ConfigurationManager.AppSettings["MainBusinessSystemZipFile"].ToString());
            string webPath = Path.Combine(Path.GetDirectoryName(publishZipFile), Path.GetFileNameWithoutExtension(publishZipFile), "LockService");

            // The parent of %windir% is the system drive root, so "C:\Windows" gives "C:\" joined
            // with the fixed LicenseServer path. That path is under Program Files (x86) on 64-bit
            // Windows and under Program Files otherwise.
            string targetPath = Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("windir")), Environment.Is64BitOperatingSystem ? @"Program Files (x86)\evmetor\LicenseServer" : @"Program Files\evmetor\LicenseServer");

            // True only when LicenseService.exe exists in both folders and the packaged one has a
            // newer four-part version (see CompareVersion). Otherwise nothing in this section
            // runs.
            bool isNeedUpdate = checkIsLicenseNeedUpdate(targetPath, webPath);
            if (isNeedUpdate)
            {
                DialogResult ret = MessageBox.Show("检测到许可证服务有新版本，本次升级将同时升级许可证服务，届时将影响本服务器上所有客户使用，点击【确定】将继续执行升级操作，点击【取消】将取消本次升级？", "警告", MessageBoxButtons.OKCancel);
                if (ret != DialogResult.OK)
                {
                    // Setting e.Cancel makes RunWorkerCompletedEventArgs.Cancelled true. The
                    // completion handler in UpgradeSystem checks that flag and aborts the whole
                    // upgrade before any site is processed.
                    e.Cancel = true;
                }
                else
                {
                    ReportLogger(string.Format("停止{0}...", Global.LockServiceName), true);
                    try
                    {
                        // A failure to stop the service is logged and the copy still proceeds.
                        Global.StopService(Global.LockServiceName);
                        ReportLogger(string.Format("停止{0}已成功", Global.LockServiceName), true);
                    }
                    catch (Exception ex)
                    {
                        ReportLogger(string.Format("停止{0}...", Global.LockServiceName), true);
                        ReportLogger(ex.Message.ToString(), true);
                        ReportLogger("尝试继续进行升级...", true);
                    }

                    // Every process named ServiceConfig is killed so its files in the license
                    // folder can be overwritten. Errors while killing are ignored.
                    Process[] ps = Process.GetProcesses();
                    try
                    {
                        for (int i = 0; i <= ps.Length - 1; i++)
                        {
                            if (ps[i].ProcessName == "ServiceConfig")
                            {
                                ps[i].Kill();
                            }
                        }
                    }
                    catch (Exception ex)
                    { }
                    // Fixed five-second pause between stopping the service and copying, giving the
                    // stopped processes time to release their files.
                    Thread.Sleep(5000);
                    // Only top-level files of LockService are copied; subfolders are not. Each
                    // file failure is logged and the loop moves on to the next file.
                    foreach (string needCopyFile in Directory.GetFiles(webPath))
                    {
                        try
                        {
                            string needFileName = needCopyFile.Substring(needCopyFile.LastIndexOf('\\') + 1);
                            // LicenseService.exe.xml is never copied, so the installed copy of
                            // that file is kept as it is.
                            if (needFileName.ToUpper().Equals("LICENSESERVICE.EXE.XML"))
                            {
                                continue;
                            }
                            ReportLogger(string.Format("复制文件{0}到{1}...", needCopyFile, needFileName), true);
                            File.Copy(needCopyFile, Path.Combine(targetPath, needFileName), true);
                        }
                        catch (Exception ex)
                        {
                            ReportLogger(string.Format("复制文件失败，尝试继续...\r\n{0}", ex.Message), true);
                        }
                    }

                    // Refreshes the desktop shortcut to ServiceConfig.exe, but only if one already
                    // exists (see LicenseServerShortCut).
                    LicenseServerShortCut(targetPath);

                    ReportLogger(string.Format("启动{0}...", Global.LockServiceName), true);
                    try
                    {
                        // The service is started again even if some files failed to copy. A start
                        // failure is logged only.
                        Global.StartService(Global.LockServiceName);
                        ReportLogger(string.Format("启动{0}已成功...", Global.LockServiceName), true);
                    }
                    catch (Exception ex)
                    {
                        ReportLogger(string.Format("启动{0}失败...", Global.LockServiceName), true);
                        ReportLogger(ex.Message.ToString(), true);
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// 多线程升级多个系统
        /// </summary>
        private void UpgradeSystem()
        {
            try
            {
                // Called from the Load handler. The method returns as soon as the first worker is
                // started; everything after that happens in completion handlers, which
                // BackgroundWorker raises on the UI thread that created it.
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(UnZipUpgradePackage_UpgradeLicense);
                worker.RunWorkerCompleted += delegate (object sender, RunWorkerCompletedEventArgs ex)
                {
                    //升级数据库前的准备，用户取消时同样结束
                    if (ex.Cancelled || !BeforeUpgradeSystem())
                    {
                        progressBar1.Refresh();
                        lblCompleted.Text = "升级失败";
                        ReportStatus("升级已取消！");
                        lblTips.Visible = false;
                        btnCompleted.Enabled = true;
                        btnCompleted.Focus();
                        MessageBox.Show("本次升级操作已取消！", "提示");
                        return;
                    }
                    // The per-site worker is created and wired here, once. Its completion handler
                    // keeps re-running it until no site is pending.
                    Bworker = new BackgroundWorker();
                    Bworker.DoWork += new DoWorkEventHandler(UpgradeSingleSite);
                    //异步事件结束
                    Bworker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Bworker_RunWorkerCompleted);
                    //获取第一个需要升级的站点
                    var enumerable = Global.sitesConfig.Where(e => e.upgradeEnable && !e.finishedUpgrade);

                    // Where never yields null. With no pending site the method returns here
                    // without calling AfterUpgradedSystem.
                    if (enumerable == null || enumerable.Count() < 1) return;
                    SiteConfigInfo site = enumerable.First<SiteConfigInfo>();
                    //异步执行升级
                    Bworker.RunWorkerAsync(site);
                };
                // Exceptions thrown inside DoWork are captured by BackgroundWorker and do not
                // reach the catch below. That catch only sees failures while setting up and
                // starting the worker.
                worker.RunWorkerAsync();

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("升级失败,失败原因:" + ex.Message, "提示:[激活窗体后,按Ctrl+c即可复制该信息到剪贴板.]");
            }

        }

        private void Bworker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // e.Result holds the next site chosen by UpgradeSingleSite, not the one that just ran.
            // Null means none is left, so the post-upgrade steps run.
            SiteConfigInfo curSiteConfig = e.Result as SiteConfigInfo;
            if (curSiteConfig == null)
            {
                //升级操作结束前的处理
                AfterUpgradedSystem();
            }
            else
            {
                if (curSiteConfig.custName == "")
                {
                    ReportStatus("升级完成！");
                }
                else
                {
                    ReportStatus(string.Format("客户{0}升级完成！", curSiteConfig.custName));
                }
                //异步执行升级
                Bworker.RunWorkerAsync(curSiteConfig);
            }
        }

        private void UpgradeSingleSite(object sender, DoWorkEventArgs e)
        {
            // The argument is always the SiteConfigInfo picked by UpgradeSystem or by the previous
            // pass.
            SiteConfigInfo siteConfig = (SiteConfigInfo)e.Argument;
            try
            {
                if (siteConfig != null && siteConfig.custName == "")
                {
                    ReportStatus("升级开始！");
                }
                else
                {
                    ReportStatus(string.Format("客户{0}升级开始！", siteConfig.custName));
                }
                // Start time for this site. The elapsed time decides the upgradeModel of the next
                // site further down.
                DateTime beginTime = DateTime.Now;
                bool isSkipDb = false;
                // UpgradeWeb sets isSkipDb when the user chooses to skip a site whose application
                // pool cannot be found. All database steps are then skipped, but the site is still
                // marked finished below.
                UpgradeWeb(siteConfig, ref isSkipDb);
                if (!isSkipDb)
                {
                    // Main database failures propagate to the catch below and mark the site
                    // failed. Read-database and AB-database failures are only written to the log
                    // file and the site carries on.
                    UpgradeDB(siteConfig);
                    try
                    {
                        UpgradeReadDB(siteConfig);

                    }
                    catch (Exception ex)
                    {
                        Global.Write("[查询库]升级失败，错误信息：" + ex.Message);
                    }

                    try
                    {
                        // The AB database is upgraded only when Global.AB_COUNT is set.
                        if (Global.AB_COUNT)
                        {
                            UpgradeABCountDB(siteConfig);
                        }

                    }
                    catch (Exception ex)
                    {
                        Global.Write("[B帐]升级失败，错误信息：" + ex.Message);
                    }
                }
                ReportLogger(string.Format("开始站点升级后自检..."), true);
                // finishedUpgrade is set before the self-check, so the site is never picked again
                // even if the check throws. upgradeSuccess starts true and stays true if the check
                // throws.
                siteConfig.finishedUpgrade = true;
                siteConfig.upgradeSuccess = true;
                try
                {
                    // The self-check compares last-write times of selected bin DLLs between the
                    // extracted package and the site (see checkSiteUpgradeSuccess).
                    siteConfig.upgradeSuccess = checkSiteUpgradeSuccess(siteConfig);
                }
                catch (Exception ex)
                {
                    Global.Write(string.Format("站点升级后自检失败，错误信息:{0}",ex.Message));
                }

                ReportLogger(string.Format("开始站点升级后自检..."+"完成"), true);

                DateTime endedTime = DateTime.Now;
                TimeSpan interval = endedTime.Subtract(beginTime);
                // Picks the next pending site. Minutes is the minutes component of the elapsed
                // span: 3 min 20 s gives 3 and sets the next site to HIGHT_SPEED, while 45 s gives
                // 0 and leaves it as it is.
                siteConfig = Global.sitesConfig.Where(t => t.upgradeEnable && !t.finishedUpgrade).FirstOrDefault();
                if (siteConfig != null)
                {
                    if (interval.Minutes >= 1)
                    {
                        siteConfig.upgradeModel = UpgradeMode.HIGHT_SPEED;
                    }
                }
                // Passing the next site (or null) as the result is what drives
                // Bworker_RunWorkerCompleted to continue or finish.
                e.Result = siteConfig;

            }
            catch (Exception ex)
            {
                // On any failure the site is marked finished and failed, so it is neither retried
                // nor blocks the chain, and the next pending site is still handed on.
                siteConfig.finishedUpgrade = true;
                siteConfig.upgradeSuccess = false;
                Global.Write("站点升级失败，错误信息:" + ex.Message);
                e.Result = Global.sitesConfig.Where(t => t.upgradeEnable && !t.finishedUpgrade).FirstOrDefault();
            }
        }

        private void UpgradeWeb(SiteConfigInfo site, ref bool isSkipDb)
        {
            // Runs on the per-site worker thread. Order: stop the application pool (or w3svc),
            // copy files, apply product-specific cleanup and the messaging tool update, rewrite
            // Web.config, restart messaging, then restart the pool. Dialogs here are shown from
            // the worker thread.
            isSkipDb = false;
            string strErr = string.Empty;
            // Looks up the site's pool from the fixed site name, the database name and the install
            // path. On failure it returns an empty name and may fill strErr.
            var appPoolName = Global.GetAppPoolName("SOLDABEX", site.databaseName, site.strInstallPath, ref strErr);
            // The prompt appears only while w3svc is still running. Once one site has stopped IIS
            // through Global.IISStoped, later sites without a pool go straight to copying without
            // asking.
            if (string.IsNullOrEmpty(appPoolName) && !Global.IISStoped)
            {
                if (!string.IsNullOrEmpty(strErr))
                {
                    // OK stops w3svc for all sites on the server and continues; Cancel sets
                    // isSkipDb and returns before any file is touched. The two branches differ
                    // only in whether strErr is included in the text.
                    var dlg = MessageBox.Show(strErr + "[查找目标池:" + site.databaseName + "],\r\n点击【确定】将尝试停止整个IIS站点继续进行升级，\r\n点击【取消】则跳过该站点升级！", "提示", MessageBoxButtons.OKCancel);
                    if (dlg == DialogResult.OK)
                    {
                        if (!Global.IISStoped)
                        {
                            StopIIS();
                            Global.IISStoped = true;
                        }
                    }
                    else
                    {
                        isSkipDb = true;
                        return;
                    }
                }
                else
                {
                    var dlg = MessageBox.Show("无法获取到对应的应用程序池[查找目标池:" + site.databaseName + "],\r\n点击【确定】将尝试停止整个IIS站点继续进行升级，\r\n点击【取消】则跳过该站点升级！", "提示", MessageBoxButtons.OKCancel);
                    if (dlg == DialogResult.OK)
                    {
                        if (!Global.IISStoped)
                        {
                            StopIIS();
                            Global.IISStoped = true;
                        }
                    }
                    else
                    {
                        isSkipDb = true;
                        return;
                    }
                }
            }
            if (!string.IsNullOrEmpty(appPoolName))
            {
                // The post-increment test i++ < 3 passes for i = 0, 1 and 2, so
                // StopApplicationPool is tried up to four times. A five-second pause follows each
                // failed try.
                var i = 0;
                var result = true;
                do
                {
                    result = true;
                    result = Global.StopApplicationPool(appPoolName, ref strErr);
                    if (result)
                    {
                        break;
                    }
                    else
                    {
                        Thread.Sleep(5000);
                    }
                }
                while (i++ < 3);
                if (!result)
                {
                    // After the last failed attempt the user is only informed. Copying proceeds
                    // once the box is closed.
                    MessageBox.Show(string.Format("停止应用程序池失败，已为您尝试3次停止应用程序池【{0}】," + Environment.NewLine + "建议先手工停止,再点击确定按钮继续进行升级，否则将有可能因文件替换不成功而导致升级失败！", appPoolName), "提示");
                }
                // Fixed eight-second pause after the pool step, whether or not the stop succeeded,
                // before files are replaced.
                Thread.Sleep(8000);

            }
            string installPath = site.strInstallPath;
            string publishZipFile = Path.Combine(Application.StartupPath, ConfigurationManager.AppSettings["MainBusinessSystemZipFile"].ToString());
            string zipExtractedTo = Path.Combine(Path.GetDirectoryName(publishZipFile), Path.GetFileNameWithoutExtension(publishZipFile));

            // Files are copied only when the extraction folder exists. Without it the method still
            // goes on to rewrite Web.config and restart services.
            if (Directory.Exists(zipExtractedTo))
            {

                ReportLogger("更新程序文件...", true);
                ReportStatus("处理状态: 正在更新程序文件...");
                // Reset first because GetDirectoryFilesCount adds into _totalCount; without it the
                // maximum for a second site would include the first site's count.
                _totalCount = 0;
                // The bar's maximum is the total number of files under the extracted folder.
                // CopyDir advances it by one per file, filtered files included.
                InitProcess((int)GetDirectoryFilesCount(zipExtractedTo));
                ReportPercentProcess("0%");
                // The shared log buffer is emptied so this site's copy log starts clean. CopyDir
                // flushes it whenever it passes 200 characters, and the remainder is flushed
                // below.
                myStringBuilderObj.Clear();

                // CopyDir shows the error and rethrows. The exception leaves UpgradeWeb, so
                // UpgradeSingleSite marks the site failed and skips its databases.
                CopyDir(zipExtractedTo, installPath);

                //根据产品删除旧的库文件
                if ("ESHOP5".Equals(StrContants.APP_CODE, StringComparison.OrdinalIgnoreCase)
                || "EWEIGHT5".Equals(StrContants.APP_CODE, StringComparison.OrdinalIgnoreCase)
                || "EBEAUTY5.5".Equals(StrContants.APP_CODE, StringComparison.OrdinalIgnoreCase)
                || "BRINORIA6".Equals(StrContants.APP_CODE, StringComparison.OrdinalIgnoreCase))
                {
                    DelWebLib(installPath);
                }

                // The quiet helper install runs only for the two listed APP_CODE values. Its
                // exceptions are logged and do not fail the site.
                if ("ESHOP5".Equals(StrContants.APP_CODE, StringComparison.OrdinalIgnoreCase) || "BRINORIA6".Equals(StrContants.APP_CODE, StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        BossAssist3QuietInstall(site);
                    }
                    catch (Exception ex)
                    {
                        Global.Write("Boss3 安装失败，错误信息: " + ex.Message);
                    }
                }
                // These three steps run for every APP_CODE. UpdateSendMessgaeTool may set the two
                // messaging flags that are read further down in this method.
                UpdateSendMessgaeTool(site);
                ClearPOSTemp(site.strInstallPath);
                UpdateNewEshop5(site);

                if (myStringBuilderObj.Length > 0)
                {
                    ReportLogger(myStringBuilderObj.ToString(), true);
                }
            }
            //修改网站Web连接字符串
            try
            {
                ReportLogger("更新配置文件...", true);
                string connectionString = string.Empty;

                // The lookbehind finds the value after "Persist Security Info=", and the lookahead
                // requires optional spaces and a semicolon after it. Replacing with True turns
                // "...;Persist Security Info=False;..." into "...;Persist Security Info=True;...";
                // a string without that key is left unchanged.
                const string connStrEnWayRegex = @"(?<=Persist Security Info=)(?<=[\s]*)([\w]+)(?=[\s]*;)";
                // Called with the site's install path before the connection string is encoded
                // below for the same site.
                Global.SetWebConnEncWay(site.strInstallPath);

                try
                {
                    connectionString = Global.GetWebConnEncStr(Regex.Replace(site.connectionString, connStrEnWayRegex, "True"));
                }
                catch (Exception ex)
                {
                    // If encoding the rewritten string throws, the site's original connection
                    // string is encoded instead.
                    connectionString = Global.GetWebConnEncStr(site.connectionString);
                }


                // Opens the Web.config under the trimmed install path. The connection string entry
                // named by the ConnStrKey setting is replaced with the encoded value.
                var xml = new XMLHelper(XMLType.WebConfig, site.strInstallPath.Trim());
                xml.ModifyWebConfigConnectionString(connectionString, ConfigurationManager.AppSettings["ConnStrKey"]);
                // When the site has no ClientServiceIP, the app setting named by IPStrKey is
                // written as an empty string. Otherwise that entry is left alone.
                if (site.ClientServiceIP == null || site.ClientServiceIP.Trim() == "")
                    xml.ModifyWebConfigAppSettings("", ConfigurationManager.AppSettings["IPStrKey"]);
                xml.Save();
            }
            catch (Exception ex)
            {
                // A config failure shows a message and returns early. The messaging restart and
                // the application pool restart below are then skipped for this site.
                MessageBox.Show("处理连接信息失败，请检查安装是否正确！" + ex.Message);
                return;
            }

            //启动短信服务
            try
            {
                // True when UpdateSendMessgaeTool replaced the UI executable during this or an
                // earlier site. The UI is launched only if the file is present in the shared root.
                if (_isUpdateMessageUI)
                {
                    string file = Path.Combine(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH, "AutoMessServer_SOLDABEX.exe");
                    if (File.Exists(file))
                    {
                        ReportLogger("正在启动短信服务程序:" + file + "...", true);
                        bool ret = false;
                        RunLocalEXE.Run(file, string.Empty);
                        ReportLogger("启动短信服务程序已成功...", true);
                    }
                }
                if (this._isUpdateMessageService)
                {
                    // The service name is APP_CODE, a hyphen and the upper-cased database name;
                    // for example APP_CODE "X" and database "abc" give "X-ABC".
                    string serName = new StringBuilder().Append(StrContants.APP_CODE).Append("-").Append(site.databaseName.ToUpper()).ToString();
                    Global.StartService(serName);
                }
            }
            catch (Exception ex)
            {
                ReportLogger(string.Format("启动短信服务程序失败...\r\n"), true);
                ReportLogger(ex.Message.ToString() ?? "", true);
            }

            string strErr1 = string.Empty;
            // Only a pool that was found and stopped above is restarted here. When w3svc was
            // stopped instead, it is restarted in AfterUpgradedSystem.
            if (!string.IsNullOrEmpty(appPoolName))
            {
                var result = Global.StartApplicationPool(appPoolName, ref strErr1);
                if (!result)
                {
                    ReportLogger(string.Format("尝试启动应用程序池{0}失败，请在升级完成后尝试手动启动！", appPoolName), true);
                }
            }
        }

        private void DelWebLib(string installPath)
        {
            //删除库文件
            string file = "WebLibrary.dll";
            // Both deletes share one try, so if the first throws the second file is not attempted.
            // Either failure is logged with the first file's path.
            string file1 = "SQLite.Interop.dll";
            string filePath = Path.Combine(installPath, "bin\\" + file);
            string filePath1 = Path.Combine(installPath, "bin\\" + file1);

            try
            {
                if (File.Exists(filePath))
                    File.Delete(filePath);
                if (File.Exists(filePath1))
                {
                    File.Delete(filePath1);
                }
            }
            catch
            {
                ReportLogger(string.Format("删除WebLibrary失败,{0}...", filePath), true);
            }
        }

        private void ClearPOSTemp(string installPath)
        {
            // POS\Temp4.0 is removed with everything in it. A failure is written to the log file
            // and does not stop the site.
            string path = Path.Combine(installPath, "POS\\Temp4.0");
            if (Directory.Exists(path))
            {
                try
                {
                    Directory.Delete(path, true);
                }
                catch (Exception ex)
                {
                    Global.Write("POS临时目录清理失败，错误信息:" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 更新eshop5升级相关问题
        /// </summary>
        /// <param name="obj"></param>
        public void UpdateNewEshop5(object obj)
        {
            // Runs for every site regardless of APP_CODE. It edits the site's Web.config in place
            // and saves only when at least one value changed. It then deletes a fixed set of old
            // files; File.Delete errors are not caught here and fail the site in
            // UpgradeSingleSite.
            var site = (SiteConfigInfo)obj;
            string installPath = site.strInstallPath;
            string file = Path.Combine(installPath, "Web.config");
            if (File.Exists(file))
            {
                var needReSave = false;
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                var root = doc.DocumentElement;
                var webNav = root.SelectSingleNode("//configuration/system.web");
                // Element names are matched case-insensitively, and only the first httpModules
                // child and its first add child are examined.
                var httpMods = webNav.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.Name.ToLower() == "httpmodules");
                if (httpMods != null)
                {
                    var httpMod = httpMods.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.Name.ToLower() == "add");
                    // The module type is compared case-insensitively and rewritten only when it
                    // differs, which keeps needReSave false on an already upgraded file.
                    if (httpMod.GetAttribute("type").ToLower() != "EVMETOR.ESHOP4.Backend.AppCode.RightModule".ToLower())
                    {
                        httpMod.SetAttribute("type", "EVMETOR.ESHOP4.Backend.AppCode.RightModule");
                        needReSave = true;
                    }
                }
                var webServer = root.SelectSingleNode("//configuration/system.webServer");
                // The same rewrite for the modules section under system.webServer, again limited
                // to the first add entry.
                var httpModsSer = webServer.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.Name.ToLower() == "modules");
                if (httpModsSer != null)
                {
                    var httpModSer = httpModsSer.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.Name.ToLower() == "add");
                    if (httpModSer.GetAttribute("type").ToLower() != "EVMETOR.ESHOP4.Backend.AppCode.RightModule".ToLower())
                    {
                        httpModSer.SetAttribute("type", "EVMETOR.ESHOP4.Backend.AppCode.RightModule");
                        needReSave = true;
                    }
                }

                var appSettings = root.SelectSingleNode("//configuration/appSettings");
                // Looks for the first add whose key is NoRightPage, case-insensitively; the loop
                // breaks after that entry. If its value lacks QuickWorkbench.aspx, the whole value
                // is replaced by the fixed page list rather than appended to.
                var appSetting = appSettings.ChildNodes.OfType<XmlElement>().Where(x => x.Name.ToLower() == "add");
                foreach (var x in appSetting)
                {
                    var addNext = x;
                    if (addNext.GetAttribute("key").ToLower() == "NoRightPage".ToLower())
                    {
                        // "value".ToLower() is still "value", so this reads the value attribute.
                        // The contains test is case-insensitive.
                        if (!addNext.GetAttribute("value".ToLower()).ToLower().Contains("QuickWorkbench.aspx".ToLower()))
                        {
                            addNext.SetAttribute("value", "AdminLogin.aspx,OperatorStop.aspx,Login.aspx,BusinessNavigation.aspx,MainIndex.aspx,MainFrame.htm,MainFlow.aspx,MainBottom.aspx,ErrorPage.aspx,ColumnSet.aspx,CommonQuery.aspx,ItemSelect.aspx,UCAccountingCode.aspx,UCBaseCode.aspx,UCBaseCodeAll.aspx,UCBranchNo.aspx,UCItemNo.aspx,UploadFile.aspx,ReportShow.aspx,PublicNoticeInput.aspx,SelectItem.aspx,DynamicSelect.aspx,ItemClsSelect.aspx,SupcustSelect.aspx,BaseMoreSelect.aspx,UCINCode.aspx,AddTarget.aspx,ValueTendSelect.aspx,ResonSelect.aspx,SelectUsersForMac.aspx,CostTypeSelect.aspx,CustomSelect.aspx,FiltrateWhere.aspx,PrintModelSeleted.aspx,AdjustPriceFormula.aspx,PayWaySelect.aspx,SaleManSelect.aspx,AdjustPriceFormula.aspx,VipTendItemInput.aspx,UCItemPlaceSelect.aspx,Default12.aspx,SaleManInput.aspx,BasicCodeSelect.aspx,VipDaySet.aspx,PILicenceInfo.aspx,ItemBatchSelect.aspx,JCPlanDetail.aspx,WOrderBillDetail.aspx,RptBranchSaleRankDetail.aspx,DeliveryStaffListInput.aspx,ReserveMilk.aspx,BranchZfb.aspx,VipAcc2SavAmtRules.aspx,VipSelect.aspx,TreeBranchSelected.aspx,VipMarkPlanCertInfo.aspx,BasItemImput.aspx,DivisionOfGoodsDetail.aspx,Do.aspx,VipAddTarget.aspx,StockageObjectiveDelete.aspx,VipMarkPlanStoredInfo.aspx,UCPromotionProject.aspx,ItemBrandSelect.aspx,ItemBuinessSetting.aspx,OperationTV.aspx,itemBarcode.aspx,VipBatchScoreImport.aspx,SupplierInputBatch.aspx,PhraseSetting.aspx,AreaWindow.aspx,ParStopWindow.aspx,Advertising.aspx,CakeNavigationGuide.aspx,StartBusinessGuide.aspx,BossHelpGuide.aspx,QuickWorkbench.aspx");
                            needReSave = true;
                        }
                        break;
                    }
                }

                var webServerTo = root.SelectSingleNode("//configuration/system.webServer");
                var staticContentTo = webServerTo.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.Name.ToLower() == "staticContent".ToLower());
                if (staticContentTo != null)
                {
                    // Only the presence of a remove element for .woff is checked. When it is
                    // missing, remove and mimeMap pairs for both .woff and .woff2 are appended, so
                    // a file already carrying only the .woff2 pair gets a second pair for it.
                    var removesTo = staticContentTo.ChildNodes.OfType<XmlElement>().Where(x => x.Name.ToLower() == "remove");
                    var hasWoffTo = false;
                    foreach (var x in removesTo)
                    {
                        var addNext = x;
                        if (addNext.GetAttribute("fileExtension").ToLower() == ".woff".ToLower())
                        {
                            hasWoffTo = true;
                            break;
                        }
                    }
                    if (!hasWoffTo)
                    {
                        // Each remove precedes its mimeMap so an inherited mapping for the same
                        // extension is cleared first. IIS rejects a duplicate mimeMap entry for an
                        // extension already defined above.
                        XmlElement oldRemoveAddWoff = doc.CreateElement("remove");
                        XmlAttribute fileExtension = doc.CreateAttribute("fileExtension"); fileExtension.Value = ".woff";
                        oldRemoveAddWoff.Attributes.Append(fileExtension);
                        staticContentTo.AppendChild(oldRemoveAddWoff);

                        XmlElement oldMimeMapAddWoff = doc.CreateElement("mimeMap");
                        XmlAttribute fileExtension1 = doc.CreateAttribute("fileExtension"); fileExtension1.Value = ".woff";
                        XmlAttribute mimeType = doc.CreateAttribute("mimeType"); mimeType.Value = "application/x-woff";
                        oldMimeMapAddWoff.Attributes.Append(fileExtension1);
                        oldMimeMapAddWoff.Attributes.Append(mimeType);
                        staticContentTo.AppendChild(oldMimeMapAddWoff);

                        XmlElement oldRemoveAddWoff2 = doc.CreateElement("remove");
                        XmlAttribute fileExtension2 = doc.CreateAttribute("fileExtension"); fileExtension2.Value = ".woff2";
                        oldRemoveAddWoff2.Attributes.Append(fileExtension2);
                        staticContentTo.AppendChild(oldRemoveAddWoff2);

                        XmlElement oldMimeMapAddWoff2 = doc.CreateElement("mimeMap");
                        XmlAttribute fileExtension22 = doc.CreateAttribute("fileExtension"); fileExtension22.Value = ".woff2";
                        XmlAttribute mimeType2 = doc.CreateAttribute("mimeType"); mimeType2.Value = "application/x-woff2";
                        oldMimeMapAddWoff2.Attributes.Append(fileExtension22);
                        oldMimeMapAddWoff2.Attributes.Append(mimeType2);
                        staticContentTo.AppendChild(oldMimeMapAddWoff2);
                        needReSave = true;
                    }
                }

                // The file is written only when one of the edits above changed something, so an
                // already upgraded Web.config keeps its timestamp.
                if (needReSave)
                {
                    doc.Save(file);
                }
            }

            // Each of these files is deleted only if present. The list covers one bin DLL, the
            // SQLite interop DLL and several files under Pos\POSUpdate4.0.
            string shop5Dll = Path.Combine(installPath, "bin", "EVMETOR.ISHOP4.eShop4.dll");
            if (File.Exists(shop5Dll))
            {
                File.Delete(shop5Dll);
            }
            string file1 = Path.Combine(installPath, "bin", "SQLite.Interop.dll");
            if (File.Exists(file1))
            {
                File.Delete(file1);
            }

            string file2 = Path.Combine(installPath, "Pos", "POSUpdate4.0", "KzMemberPay.dll");
            if (File.Exists(file2))
            {
                File.Delete(file2);
            }
            string file3 = Path.Combine(installPath, "Pos", "POSUpdate4.0", "KzUser.config");
            if (File.Exists(file3))
            {
                File.Delete(file3);
            }

            string file4 = Path.Combine(installPath, "Pos", "POSUpdate4.0", "NewUser.config");
            if (File.Exists(file4))
            {
                File.Delete(file4);
            }
            string file5 = Path.Combine(installPath, "Pos", "POSUpdate4.0", "POS.net.exe.config");
            if (File.Exists(file5))
            {
                File.Delete(file5);
            }
            string file6 = Path.Combine(installPath, "Pos", "POSUpdate4.0", "bakbscheck.dat");
            if (File.Exists(file6))
            {
                File.Delete(file6);
            }
            string file7 = Path.Combine(installPath, "Pos", "POSUpdate4.0", "issbabsdp.exe.config");
            if (File.Exists(file7))
            {
                File.Delete(file7);
            }

            string file8 = Path.Combine(installPath, "Pos", "POSUpdate4.0", "ViceSetting.xml");
            if (File.Exists(file8))
            {
                File.Delete(file8);
            }

            string file9 = Path.Combine(installPath, "Pos", "POSUpdate4.0", "checkcwg.cfg");
            if (File.Exists(file9))
            {
                File.Delete(file9);
            }
        }

        /// <summary>
        /// Swaps the shared messaging root for the site's copies. The root's top-level files move
        /// into a cleared BackUp subfolder, except names containing AppDataConfig, then each
        /// SENDMESSAGE_FILES entry is copied from the site's AutoSendMessage folder. On copy
        /// failure a successful backup is moved back; on success BackUp is emptied and deleted.
        /// </summary>
        private bool CopyAutoSendMessageFiles(SiteConfigInfo site, ref string err)
        {
            bool result = true;
            err = "";
            ReportLogger("开始微信通服务版安装文件迁移...", true);
            string oldAutoMsgDir = Path.Combine(site.strInstallPath, "AutoSendMessage");
            string backUpDir = Path.Combine(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH, "BackUp");

            bool isHaveSuccessBak = true;

            try
            {
                if (!Directory.Exists(backUpDir))
                {
                    Directory.CreateDirectory(backUpDir);
                }

                //删除备份目录下文件
                string[] bakNeedDelFile = Directory.GetFiles(backUpDir);
                foreach (var file in bakNeedDelFile)
                {
                    File.Delete(file);
                }

                string[] oldFils = Directory.GetFiles(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH);
                foreach (var file in oldFils)
                {
                    string filePath = Path.Combine(backUpDir, file.Substring(file.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                    // Files whose path contains AppDataConfig stay in the root and are not backed
                    // up.
                    if (file.IndexOf("AppDataConfig") > -1)
                    {
                    }
                    else
                        File.Move(file, filePath);
                }

            }
            catch (Exception ex)
            {
                isHaveSuccessBak = false;
            }

            try
            {
                foreach (var file in Global.SENDMESSAGE_FILES)
                {
                    string source = Path.Combine(oldAutoMsgDir, file);
                    string target = Path.Combine(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH, file);
                    // Copied without overwrite. This works because the root was just emptied into
                    // BackUp, apart from the files kept above.
                    File.Copy(source, target);
                }
            }
            catch (Exception ex)
            {
                if (isHaveSuccessBak)
                {
                    //如果第一步成功备份，第二步没完成，就尝试将备份还原回去
                    try
                    {
                        // The restore deletes every top-level file now in the root before moving
                        // the backed-up files back and removing BackUp. If the restore itself
                        // fails, the method returns false with that error.
                        string[] oldFils1 = Directory.GetFiles(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH);
                        foreach (var file in oldFils1)
                        {
                            File.Delete(file);
                        }

                        string[] bakNeedRevertFils = Directory.GetFiles(backUpDir);
                        foreach (var file in bakNeedRevertFils)
                        {
                            File.Move(file, Path.Combine(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH, Path.GetFileName(file)));
                        }
                        Directory.Delete(backUpDir);
                    }
                    catch (Exception ex2)
                    {
                        err = ex2.Message;
                        return false;
                    }
                }
                err = ex.Message;
                result = false;
            }

            // Reached with result true only when every listed file copied. The backup is then
            // discarded.
            if (result)
            {
                //如果一切都通过，删除备份文件
                string[] needdelFile = Directory.GetFiles(backUpDir);
                foreach (var file in needdelFile)
                {
                    File.Delete(file);
                }
                Directory.Delete(backUpDir);
            }


            ReportLogger("结束微信通服务版安装文件迁移...", true);
            return result;
        }

        /// <summary>
        /// True when at least one listed file in the site's AutoSendMessage folder has a newer
        /// four-part version than its copy in the shared root. The first file missing on either
        /// side ends the loop, keeping the answer so far, and an exception returns false with err
        /// set.
        /// </summary>
        private bool NeedUpgradeMultiVAutoSendMessage(SiteConfigInfo site, ref string err)
        {
            ReportLogger("判断是否需要升级服务版微信通...", true);
            bool result = false;

            string targetPathRoot = StrContants.AUTOMESSAGE_MULTIV_ROOTPATH;
            string installPath = Path.Combine(site.strInstallPath, "AutoSendMessage");
            //基础文件夹不存在不做其他判断
            if (!Directory.Exists(installPath) || !Directory.Exists(targetPathRoot))
                return result;

            try
            {
                foreach (var file in Global.SENDMESSAGE_FILES)
                {
                    var source = Path.Combine(installPath, file);
                    var target = Path.Combine(targetPathRoot, file);

                    if (!File.Exists(source) || !File.Exists(target))
                    {
                        break;
                    }
                    var source_versionInfo = FileVersionInfo.GetVersionInfo(source);
                    var target_versionInfo = FileVersionInfo.GetVersionInfo(target);

                    // A comparison is made only when both sides carry a FileVersion or both carry
                    // a ProductVersion. Either comparison reporting the source as newer is enough.
                    if ((!string.IsNullOrEmpty(source_versionInfo.FileVersion) && !string.IsNullOrEmpty(target_versionInfo.FileVersion))
                        || (!string.IsNullOrEmpty(source_versionInfo.ProductVersion) && !string.IsNullOrEmpty(target_versionInfo.ProductVersion)))
                    {
                        if (CompareVersion(source_versionInfo.FileVersion, target_versionInfo.FileVersion)
                            || CompareVersion(source_versionInfo.ProductVersion, target_versionInfo.ProductVersion))
                        {
                            result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
            return result;
        }

        /// <summary>
        /// True when any Windows service name starts, case-insensitively, with one of the
        /// configured prefixes followed by the upper-cased database name. On an exception err is
        /// set and false is returned.
        /// </summary>
        private bool IsAutoSendMessageMultiVSingleInstalled(SiteConfigInfo site, ref string err)
        {
            bool result;
            ReportLogger("判断电脑是否安装服务版微信通...", true);
            result = false;
            try
            {
                ServiceController[] services = ServiceController.GetServices();
                foreach (var service in services)
                {
                    if (StrContants.AUTOMESSAGE_MULTIV_WINSERVICE_NAME_PREFIX.Any(e => service.ServiceName.StartsWith(e + site.databaseName.ToUpper(), StringComparison.OrdinalIgnoreCase)))
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                err = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Reads every /Config/Data node of the shared messaging XML and builds start parameters
        /// for each one marked running. It then registers and starts the services whose key
        /// contains this site's database name. Per-service errors are logged, outer errors are
        /// swallowed, and the method returns true in every path.
        /// </summary>
        private bool InstallMultiVAutoSendMessageSingleService(SiteConfigInfo site, ref string err)
        {
            ReportLogger(string.Format("重新启动服务版微信通服务[{0}]...", site.databaseName.ToUpper()), true);
            var result = true;
            try
            {
                XMLHelper appXmlConfig = new XMLHelper(XMLType.AppConfig, StrContants.AUTOMESSAGE_MULTIV_XMLPATH);
                XmlElement root = appXmlConfig.GetParentNode();
                XmlNodeList nodes = appXmlConfig.GetNodes("/Config/Data");
                Dictionary<string, string> dicServiceInstalled = new Dictionary<string, string>();
                if (nodes.Count > 0)
                {
                    // Each match is one key/value attribute pair in document order; key must come
                    // before value. For example, an inner XML of add key="DBName" value="abc"
                    // yields group 1 "DBName" and group 2 "abc".
                    var rgxResult = new Regex(@"[\s\S]*?key=""([\s\S]*?)""[\s\S]*?value=""([\s\S]*?)""[\s\S]*?", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    foreach (XmlNode node in nodes)
                    {
                        string innerXmlVal = node.InnerXml;
                        MatchCollection matchs = rgxResult.Matches(innerXmlVal);
                        bool isOkDb = false;
                        string parameters = "";
                        string product = "";
                        string dbName = "";
                        for (int i = 0; i < matchs.Count; i++)
                        {
                            var gs = matchs[i].Groups;
                            if (gs.Count > 2)
                            {
                                // Any pair whose value is Running, case-insensitively and under
                                // any key, marks the node as active.
                                if ("Running".ToUpper().Equals(gs[2].Value.ToUpper()))
                                {
                                    isOkDb = true;
                                }
                                switch (gs[1].Value)
                                {
                                    case "ProductName":
                                    case "ProductId":
                                    case "ExampleName":
                                    case "DBPort":
                                    case "DBName":
                                    case "Account":
                                    case "Product":
                                        // Builds "Key":"Value", fragments for the listed keys;
                                        // values are inserted as they are, without escaping.
                                        parameters += "\"" + gs[1].Value + "\":\"" + gs[2].Value + "\",";
                                        break;
                                    case "Password":
                                        // The stored password is base64 text, and it is decoded to
                                        // UTF-8 before going into the parameter text.
                                        parameters += "\"" + gs[1].Value + "\":\"" + Encoding.UTF8.GetString(Convert.FromBase64String(gs[2].Value)) + "\",";
                                        break;
                                }
                                if ("Product" == gs[1].Value)
                                {
                                    product = gs[2].Value;
                                }
                                else if ("DBName" == gs[1].Value)
                                {
                                    dbName = gs[2].Value;
                                }
                            }
                        }

                        if (isOkDb && !string.IsNullOrEmpty(parameters))
                        {
                            // The dictionary key, for example "P-abc" for Product P and DBName
                            // abc, is also used as the service name. The first node with a given
                            // key wins.
                            var key = product + "-" + dbName;
                            if (!dicServiceInstalled.ContainsKey(key))
                            {
                                // Braces are added, the trailing comma is trimmed, and the result
                                // is base64-encoded: "DBName":"abc", becomes {"DBName":"abc"}
                                // before encoding.
                                dicServiceInstalled.Add(key, Convert.ToBase64String(Encoding.UTF8.GetBytes("{" + parameters.TrimEnd(',') + "}")));
                            }
                        }
                    }
                }
                foreach (var keyvalue in dicServiceInstalled)
                {
                    try
                    {
                        // Case-insensitive substring test of the site's database name inside the
                        // Product-DBName key.
                        if (keyvalue.Key.IndexOf(site.databaseName, StringComparison.OrdinalIgnoreCase) > -1)
                        {
                            // The service executable lives in a subfolder of the root named after
                            // the upper-cased database name.
                            var pp = Path.Combine(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH, site.databaseName.ToUpper(), "WxMessageSend.exe");
                            Global.ConfigService(keyvalue.Key, keyvalue.Key, pp, keyvalue.Value, true);
                            Global.StartService(keyvalue.Key);
                        }
                    }
                    catch (Exception ex)
                    {
                        Global.Write(string.Format("服务[{0}]安装启动失败，错误信息:{1}", keyvalue.Key, ex.Message));
                    }
                }
            }
            catch (Exception ex)
            {
                var aa = ex;
            }
            return result;
        }

        /// <summary>
        /// Collects services whose name starts with a prefix plus the database name and reads each
        /// one's ImagePath from the registry. It then stops and deregisters, through
        /// Global.ConfigService with false, those whose name ends with the database name. An
        /// exception during the scan returns false at once; later failures set false and continue.
        /// </summary>
        private bool UnloadMultiVAutoSendMessageSingleService(SiteConfigInfo site, ref string err)
        {
            ReportLogger("卸载服务版微信通服务...", true);
            var result = true;
            IDictionary parameterValues = new Hashtable();
            ServiceController[] services = ServiceController.GetServices();
            var dicServiceToDel = new Dictionary<string, string>();
            foreach (var service in services)
            {
                try
                {
                    if (StrContants.AUTOMESSAGE_MULTIV_WINSERVICE_NAME_PREFIX.Any(e => service.ServiceName.StartsWith(e + site.databaseName, StringComparison.OrdinalIgnoreCase)))
                    {
                        var serAddress = Path.Combine(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\services\", service.ServiceName);//需要访问的注册表地址 

                        var postImgPath = SIRegHelper.GetRegistryKey(serAddress, "ImagePath", "");
                        if (!string.IsNullOrEmpty(postImgPath))
                        {
                            // The greedy group keeps everything before the last "/name=", and Trim
                            // drops the space in front of it. A path "C:\x\svc.exe" /name=ABC
                            // keeps "C:\x\svc.exe" with its quotes.
                            var pattern = @"([\S\s]*)\s*/name=[\s\S]*";
                            Match m = Regex.Match(postImgPath, pattern);
                            if (m.Groups.Count > 1)
                            {
                                dicServiceToDel.Add(service.ServiceName, m.Groups[1].Value.Trim());
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    err = ex.Message;
                    return false;
                }
            }
            foreach (var svrName in dicServiceToDel)
            {
                try
                {
                    if (svrName.Key.EndsWith(site.databaseName, StringComparison.OrdinalIgnoreCase))
                    {
                        Global.StopService(svrName.Key);
                        Global.ConfigService(svrName.Key, svrName.Key, svrName.Value, "", false);
                    }
                }
                catch (Exception ex)
                {
                    err = ex.Message;
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Copies the UI executable from the site's AutoSendMessage folder into the shared root,
        /// overwriting any existing copy. False when the folder or file is missing or the copy
        /// fails, with the error in err and in the log file.
        /// </summary>
        public bool CopyAutoSendMessageUIFiles(SiteConfigInfo site, ref string err)
        {
            bool result = true;
            err = "";
            string oldAutoMsgDir = Path.Combine(site.strInstallPath, "AutoSendMessage");
            string uiExe = Path.Combine(oldAutoMsgDir, "AutoMessServer_SOLDABEX.exe");

            //基础文件夹两个任意一个不存在不做其他判断
            if (!Directory.Exists(oldAutoMsgDir) || !File.Exists(uiExe))
                return false;
            try
            {
                string source = uiExe;
                string target = Path.Combine(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH, "AutoMessServer_SOLDABEX.exe");

                File.Copy(source, target, true);
            }
            catch (Exception ex)
            {

                err = ex.Message;
                Global.Write("微信通服务版UI文件升级拷贝失败,错误信息:" + ex.Message);
                return false;
            }
            return result;
        }

        /// <summary>
        /// The per-database folder under the root is created before the source is checked, so it
        /// exists even when there is nothing to copy.
        /// </summary>
        public bool CopyAutoSendMessageServiceFiles(SiteConfigInfo site, ref string err)
        {
            bool result = false;
            string targetPath = Path.Combine(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH, site.databaseName.ToUpper());
            if (!Directory.Exists(targetPath))
            {
                Directory.CreateDirectory(targetPath);
            }

            string oldAutoMsgDir = Path.Combine(site.strInstallPath, "AutoSendMessage");
            string serviceExe = Path.Combine(oldAutoMsgDir, "WxMessageSend.exe");

            //基础文件夹两个任意一个不存在不做其他判断
            if (!Directory.Exists(oldAutoMsgDir) || !File.Exists(serviceExe))
                return false;
            string target = Path.Combine(targetPath, "WxMessageSend.exe");
            try
            {
                File.Copy(serviceExe, target, true);
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }

            return result;
        }

        /// <summary>
        /// Finds the UI executable's name in SENDMESSAGE_FILES and compares versions between the
        /// site folder and the shared root. False when a folder or either file is missing or on an
        /// exception.
        /// </summary>
        private bool NeedUpgradeMultiVAutoSendMessageUI(SiteConfigInfo site, ref string err)
        {
            bool result = false;
            string uiExeName = Global.SENDMESSAGE_FILES.FirstOrDefault(e => e.Contains("AutoMessServer_SOLDABEX"));
            string installPath = Path.Combine(site.strInstallPath, "AutoSendMessage");

            string targetPath = StrContants.AUTOMESSAGE_MULTIV_ROOTPATH;
            //基础文件夹两个任意一个不存在不做其他判断
            if (!Directory.Exists(installPath) || !Directory.Exists(targetPath))
                return result;
            var source = Path.Combine(installPath, uiExeName);
            // targetPath already equals the root, and Path.Combine restarts at a rooted argument,
            // so this is root plus file name.
            var target = Path.Combine(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH, targetPath, uiExeName);
            //基础文件不同时存在不做其他判断
            if (!File.Exists(source) || !File.Exists(target))
                return result;

            var source_versionInfo = FileVersionInfo.GetVersionInfo(source);
            var target_versionInfo = FileVersionInfo.GetVersionInfo(target);
            try
            {
                if ((!string.IsNullOrEmpty(source_versionInfo.FileVersion) && !string.IsNullOrEmpty(target_versionInfo.FileVersion))
                   || (!string.IsNullOrEmpty(source_versionInfo.ProductVersion) && !string.IsNullOrEmpty(target_versionInfo.ProductVersion)))
                {
                    if (CompareVersion(source_versionInfo.FileVersion, target_versionInfo.FileVersion)
                        || CompareVersion(source_versionInfo.ProductVersion, target_versionInfo.ProductVersion))
                    {
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
            return result;
        }

        /// <summary>
        /// True when the per-database folder or its service executable is missing, since the
        /// service then needs installing. False when the site has no source file. Otherwise the
        /// answer comes from the version comparison.
        /// </summary>
        private bool NeedUpgradeMultiVAutoSendMessageService(SiteConfigInfo site, ref string err)
        {
            bool result = false;
            string serviceExeName = Global.SENDMESSAGE_FILES.FirstOrDefault(e => e.Contains("WxMessageSend.exe"));
            string targetPath = Path.Combine(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH, site.databaseName.ToUpper());
            //目标文件夹不存在
            if (!Directory.Exists(targetPath))
                return true;
            //目标文件不存在
            var target = Path.Combine(targetPath, serviceExeName);
            if (!File.Exists(target))
                return true;
            //基础文件夹不存在
            var sourcePath = Path.Combine(site.strInstallPath, "AutoSendMessage");
            var source = Path.Combine(sourcePath, serviceExeName);
            if (!File.Exists(source))
                return result;

            var source_versionInfo = FileVersionInfo.GetVersionInfo(source);
            var target_versionInfo = FileVersionInfo.GetVersionInfo(target);
            try
            {
                if ((!string.IsNullOrEmpty(source_versionInfo.FileVersion) && !string.IsNullOrEmpty(target_versionInfo.FileVersion))
                   || (!string.IsNullOrEmpty(source_versionInfo.ProductVersion) && !string.IsNullOrEmpty(target_versionInfo.ProductVersion)))
                {
                    if (CompareVersion(source_versionInfo.FileVersion, target_versionInfo.FileVersion)
                        || CompareVersion(source_versionInfo.ProductVersion, target_versionInfo.ProductVersion))
                    {
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
            return result;
        }

        /// <summary>
        /// Kills every process named after the UI executable and waits for each to exit. The shared
        /// Global flag is set before each kill so AfterUpgradedSystem later relaunches the UI. A
        /// failed kill makes the method return false.
        /// </summary>
        private bool CloseMultiVAutoSendMessageUI()
        {
            var result = true;
            var uis = Process.GetProcessesByName("AutoMessServer_SOLDABEX");
            if (uis != null)
            {
                foreach (var ui in uis)
                {
                    try
                    {
                        Global.Is_DXT_MultiV_UIActive = true;
                        ui.Kill();
                        ui.WaitForExit();
                    }
                    catch (Exception ex)
                    {
                        result = false;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Stops and deregisters every service whose name has one of the configured prefixes and
        /// whose registry ImagePath contains the shared service executable path. Failures set false
        /// without ending the loop.
        /// </summary>
        private bool UnloadMultiVAutoSendMessageService()
        {
            ReportLogger("卸载服务版微信通服务...", true);
            var result = true;
            IDictionary parameterValues = new Hashtable();
            ServiceController[] services = ServiceController.GetServices();
            List<string> needDelService = new List<string>();
            foreach (var service in services)
            {
                if (StrContants.AUTOMESSAGE_MULTIV_WINSERVICE_NAME_PREFIX.Any(e => service.ServiceName.StartsWith(e, StringComparison.OrdinalIgnoreCase)))
                {
                    var serAddress = Path.Combine(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\services\", service.ServiceName);//需要访问的注册表地址 

                    var postImgPath = SIRegHelper.GetRegistryKey(serAddress, "ImagePath", "");
                    if (!string.IsNullOrEmpty(postImgPath))
                    {
                        if (postImgPath.IndexOf(StrContants.AUTOMESSAGE_MULTIV_WINSERVICE_EXEPATH) >= 0)
                        {
                            needDelService.Add(service.ServiceName);
                        }
                    }
                }
            }
            foreach (var svrName in needDelService)
            {
                try
                {
                    Global.StopService(svrName);
                    Global.ConfigService(svrName, svrName, StrContants.AUTOMESSAGE_MULTIV_WINSERVICE_EXEPATH, "", false);
                }
                catch (Exception ex)
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Same node parsing as the single-site variant above, but every active entry is registered
        /// with the common service executable path and started. Errors of any kind are swallowed
        /// and the method returns true.
        /// </summary>
        private bool InstallMultiVAutoSendMessageService()
        {
            ReportLogger("重新启动服务版微信通服务...", true);
            var result = true;
            try
            {
                XMLHelper appXmlConfig = new XMLHelper(XMLType.AppConfig, StrContants.AUTOMESSAGE_MULTIV_XMLPATH);
                XmlElement root = appXmlConfig.GetParentNode();
                XmlNodeList nodes = appXmlConfig.GetNodes("/Config/Data");
                Dictionary<string, string> dicServiceInstalled = new Dictionary<string, string>();
                if (nodes.Count > 0)
                {
                    var rgxResult = new Regex(@"[\s\S]*?key=""([\s\S]*?)""[\s\S]*?value=""([\s\S]*?)""[\s\S]*?", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    foreach (XmlNode node in nodes)
                    {
                        string innerXmlVal = node.InnerXml;
                        MatchCollection matchs = rgxResult.Matches(innerXmlVal);
                        bool isOkDb = false;
                        string parameters = "";
                        string product = "";
                        string dbName = "";
                        for (int i = 0; i < matchs.Count; i++)
                        {
                            var gs = matchs[i].Groups;
                            if (gs.Count > 2)
                            {
                                if ("Running".ToUpper().Equals(gs[2].Value.ToUpper()))
                                {
                                    isOkDb = true;
                                }
                                switch (gs[1].Value)
                                {
                                    case "ProductName":
                                    case "ProductId":
                                    case "ExampleName":
                                    case "DBPort":
                                    case "DBName":
                                    case "Account":
                                    case "Product":
                                        parameters += "\"" + gs[1].Value + "\":\"" + gs[2].Value + "\",";
                                        break;
                                    case "Password":
                                        parameters += "\"" + gs[1].Value + "\":\"" + Encoding.UTF8.GetString(Convert.FromBase64String(gs[2].Value)) + "\",";
                                        break;
                                }
                                if ("Product" == gs[1].Value)
                                {
                                    product = gs[2].Value;
                                }
                                else if ("DBName" == gs[1].Value)
                                {
                                    dbName = gs[2].Value;
                                }
                            }
                        }

                        if (isOkDb && !string.IsNullOrEmpty(parameters))
                        {
                            var key = product + "-" + dbName;
                            if (!dicServiceInstalled.ContainsKey(key))
                            {
                                dicServiceInstalled.Add(key, Convert.ToBase64String(Encoding.UTF8.GetBytes("{" + parameters.TrimEnd(',') + "}")));
                            }
                        }
                    }
                }
                foreach (var keyvalue in dicServiceInstalled)
                {
                    Global.ConfigService(keyvalue.Key, keyvalue.Key, StrContants.AUTOMESSAGE_MULTIV_WINSERVICE_EXEPATH, keyvalue.Value, true);
                    Global.StartService(keyvalue.Key);
                }
            }
            catch (Exception ex)
            {

            }
            return result;
        }

        /// <summary>
        /// With isDelMultiV true, deletes each SENDMESSAGE_FILES entry from the site's
        /// AutoSendMessage folder. With false, deletes every other file there instead. Per-file
        /// exceptions are caught and ignored, and the method returns true.
        /// </summary>
        private bool DeleteMultiVFilesOrSingleVFiles(SiteConfigInfo site, bool isDelMultiV = true)
        {
            bool result = true;
            var installPath = Path.Combine(site.strInstallPath, "AutoSendMessage");
            Exception ex;
            //删除多版本文件
            if (isDelMultiV)
            {
                foreach (var file in Global.SENDMESSAGE_FILES)
                {
                    try
                    {
                        File.Delete(Path.Combine(installPath, file));
                    }
                    catch (Exception exx)
                    {
                        ex = exx;
                    }
                }
            }
            else//删除单版本文件
            {

                var installFiles = Directory.GetFiles(installPath);
                foreach (var file in installFiles)
                {
                    // A file is kept when its path ends, case-insensitively, with a listed name;
                    // for example "...\AutoSendMessage\WxMessageSend.exe" is kept.
                    if (!Global.SENDMESSAGE_FILES.Any(e => file.ToUpper().EndsWith(e.ToUpper())))
                    {
                        try
                        {
                            File.Delete(file);
                        }
                        catch (Exception exx)
                        {
                            ex = exx;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the site's own AutoSendMessage\AppConfig.xml for server, database, send type and
        /// WeChat-only flag, and fills the remaining fields with defaults. It returns base64 start
        /// parameters in startParam and adds a Data entry for the site to the shared messaging XML
        /// unless one for its database already exists.
        /// </summary>
        private bool AddSettingSection(SiteConfigInfo site, ref string startParam)
        {
            ReportLogger("开始添加站点微信通配置信息到服务版微信通配置文件中...", true);
            var result = true;
            var filePath = Path.Combine(site.strInstallPath, "AutoSendMessage", "AppConfig.xml");
            bool isNeedUpgrade = true;
            if (!File.Exists(filePath))
            {
                isNeedUpgrade = false;
            }
            string productName = "";
            string productID = "";
            string serverName = "";
            string dbPort = "";
            string dbName = "";
            string isRunning = "";
            string isRunningVal = "";
            string remarks = "";
            string password = "";
            string account = "";
            string product = "";
            string customerName = "";
            string send_type = "";
            string onlySendWx = "";

            if (isNeedUpgrade)
            {
                var SettingSection = new XMLHelper(XMLType.AppConfig, filePath);
                XmlNodeList nodes = SettingSection.GetNodes("/Config/MMSSETTINGS/add");
                // Only the keys ServerName, DBName, send_type and onlySendWx are taken from the
                // old file; every other field keeps its default.
                foreach (var node in nodes)
                {
                    var nodeNext = (XmlNode)node;
                    var keyx = nodeNext.Attributes["key"].Value.ToString();
                    switch (keyx)
                    {
                        case "ServerName":
                            {
                                serverName = nodeNext.Attributes["value"].Value.ToString();
                                break;
                            }
                        case "DBName":
                            {
                                dbName = nodeNext.Attributes["value"].Value.ToString();
                                break;
                            }
                        case "send_type":
                            {
                                send_type = nodeNext.Attributes["value"].Value.ToString();
                                break;
                            }
                        case "onlySendWx":
                            {
                                onlySendWx = nodeNext.Attributes["value"].Value.ToString();
                                break;
                            }
                    }
                }
            }
            // Both flags are stored on the site object, defaulting to "0", for SetSendType2Db to
            // write to the database.
            if (!string.IsNullOrEmpty(send_type))
            {
                site.send_type = send_type;
            }
            else
            {
                site.send_type = "0";
            }

            if (!string.IsNullOrEmpty(onlySendWx))
            {
                site.onlySendWx = onlySendWx;
            }
            else
            {
                site.onlySendWx = "0";
            }
            if (string.IsNullOrEmpty(productName))
            {
                productName = System.Configuration.ConfigurationManager.AppSettings["ProductName"];
            }
            // An empty server name or "(Local)" becomes 127.0.0.1.
            if (string.IsNullOrEmpty(serverName) || "(Local)".Equals(serverName))
            {
                serverName = "127.0.0.1";
            }
            if (string.IsNullOrEmpty(dbPort))
            {
                dbPort = "";
            }
            if (string.IsNullOrEmpty(dbName))
            {
                dbName = site.databaseName;
            }
            if (string.IsNullOrEmpty(productID))
            {
                // The product id comes from the map keyed by the first two letters of the database
                // name, upper-cased; for example "ab123" looks up "AB". Unmapped prefixes give
                // "0".
                var key = dbName.Substring(0, 2);
                if (StrContants.AUTOMESSAGE_MULTIV_DB_MAPTO_PRODUCT.ContainsKey(key.ToUpper()))
                {
                    productID = StrContants.AUTOMESSAGE_MULTIV_DB_MAPTO_PRODUCT[key.ToUpper()];
                }
                else
                {
                    productID = "0";
                }
            }

            if (string.IsNullOrEmpty(isRunningVal))
            {
                isRunningVal = "Running";
            }
            if (string.IsNullOrEmpty(isRunning))
            {
                isRunning = "服务正在运行";
            }
            if (string.IsNullOrEmpty(remarks))
            {
                remarks = "单机版迁移";
            }
            // password is kept base64-encoded throughout. It is decoded only inside startParam and
            // written encoded into the Data node.
            if (string.IsNullOrEmpty(password))
            {
                password = Convert.ToBase64String(Encoding.UTF8.GetBytes("PASSWORD_PLACEHOLDER"));
            }
            if (string.IsNullOrEmpty(account))
            {
                account = "demo_account";
            }
            if (string.IsNullOrEmpty(product))
            {
                product = System.Configuration.ConfigurationManager.AppSettings["AppCode"];
            }
            if (!string.IsNullOrEmpty(dbName))
            {
                // For the five listed APP_CODE values the customer name is the database name
                // without its first two characters, so "ab123" gives "123". Other codes leave it
                // empty.
                switch (StrContants.APP_CODE.ToUpper())
                {
                    case "ESHOP5":
                        {
                            if (dbName.Length > 2)
                            {
                                customerName = dbName.Substring(2);
                            }
                            break;
                        }
                    case "EBEAUTY5.5":
                        {
                            if (dbName.Length > 2)
                            {
                                customerName = dbName.Substring(2);
                            }
                            break;
                        }
                    case "ESHOPFS5":
                        {
                            if (dbName.Length > 2)
                            {
                                customerName = dbName.Substring(2);
                            }
                            break;
                        }
                    case "EWEIGHT5":
                        {
                            if (dbName.Length > 2)
                            {
                                customerName = dbName.Substring(2);
                            }
                            break;
                        }
                    case "BRINORIA6":
                        {
                            if (dbName.Length > 2)
                            {
                                customerName = dbName.Substring(2);
                            }
                            break;
                        }
                }
            }
            // Same JSON-like layout that the service installers build from the XML: eight keys in
            // fixed order, password decoded, then UTF-8 bytes in base64.
            startParam = Convert.ToBase64String(Encoding.UTF8.GetBytes("{" + string.Format(@"""ProductName"":""{0}"",""ProductId"":""{1}"",""ExampleName"":""{2}"",""DBPort"":""{3}"",""DBName"":""{4}"",""Account"":""{5}"",""Password"":""{6}"",""Product"":""{7}""", productName, productID, serverName, dbPort, dbName, account, Encoding.UTF8.GetString(Convert.FromBase64String(password)), product) + "}"));

            if (!File.Exists(StrContants.AUTOMESSAGE_MULTIV_XMLPATH))
            {
                //建立新文件并保存
                XmlDocument _doc = new XmlDocument();
                // File.Create's handle is released at once so XmlDocument.Save can write the new
                // file with a bare Config root.
                File.Create(StrContants.AUTOMESSAGE_MULTIV_XMLPATH).Dispose();

                XmlElement _root = _doc.CreateElement("Config");
                _doc.AppendChild(_root);
                _doc.Save(StrContants.AUTOMESSAGE_MULTIV_XMLPATH);
            }

            var SettingSection1 = new XMLHelper(XMLType.AppConfig, StrContants.AUTOMESSAGE_MULTIV_XMLPATH);
            XmlElement root1 = SettingSection1.GetParentNode();
            if (root1 == null)
            {
                SettingSection1.AddParentNode("Config");
            }
            // A site counts as present when any Data/add with key DBName has a value equal to the
            // site's database name, case-insensitively. Without this check every run would add
            // another entry.
            var nodes1 = SettingSection1.GetNodes("/Config/Data/add");

            bool isHaveCurDb = false;
            foreach (var node in nodes1)
            {
                var nodeNext = (XmlNode)node;
                if (nodeNext.Attributes["key"].Value.ToString() == "DBName" && nodeNext.Attributes["value"].Value.ToString().ToUpper() == site.databaseName.ToUpper())
                {
                    isHaveCurDb = true;
                    break;
                }
            }

            //必须判断数据库名称是否已重复
            if (!isHaveCurDb)
            {
                // Placeholders 0 to 12 follow the order of the Format arguments below. Values go
                // into the markup unescaped, and BindingTime is formatted as yyyy-MM-dd HH:mm.
                var node = @"<add key=""ProductName"" value=""{0}"" /><add key=""ProductId"" value=""{1}"" /><add key=""ExampleName"" value=""{2}"" /><add key=""DBPort"" value=""{3}"" /><add key=""DBName"" value=""{4}"" /><add key=""Status"" value=""{5}"" /><add key=""StatusName"" value=""{6}"" /><add key=""Remarks"" value=""{7}"" /><add key=""Password"" value=""{8}"" /><add key=""Account"" value=""{9}"" /><add key=""Product"" value=""{10}"" /><add key=""CustomerName"" value=""{11}"" /><add key=""BindingTime"" value=""{12}"" />";
                Hashtable _curHashTable = new Hashtable();
                // A new GUID under "id" is passed to CreateNode together with the markup for the
                // new Data node.
                _curHashTable.Add("id", Guid.NewGuid().ToString());
                node = string.Format(node, productName, productID, serverName, dbPort, dbName, isRunningVal, isRunning, remarks, password, account, product, customerName, DateTime.Now.ToString("yyyy-MM-dd HH:mm"));

                XmlElement xmlele = SettingSection1.CreateNode("Data", "/Config", node, _curHashTable);
                SettingSection1.Save();
            }

            ReportLogger("结束添加站点微信通配置信息到服务版微信通配置文件中...", true);
            return result;
        }

        /// <summary>
        /// True when any Windows service name starts, case-insensitively, with one of the
        /// configured prefixes, whatever the database. Exceptions leave false.
        /// </summary>
        private bool IsAutoSendMessageMultiVInstalled()
        {
            ReportLogger("判断电脑是否安装服务版微信通...", true);
            bool result = false;
            try
            {
                ServiceController[] services = ServiceController.GetServices();
                foreach (var service in services)
                {
                    if (StrContants.AUTOMESSAGE_MULTIV_WINSERVICE_NAME_PREFIX.Any(e => service.ServiceName.StartsWith(e, StringComparison.OrdinalIgnoreCase)))
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return result;
        }

        /// <summary>
        /// Adds send_type and onlySendWx to t_sys_system only when a row for that id is absent, so
        /// existing values are never overwritten. Any failure makes the method return false.
        /// </summary>
        private bool SetSendType2Db(SiteConfigInfo site)
        {
            var result = true;
            string connStr = site.connectionString;
            try
            {
                // @varId fills both the id and the name column; the other columns get fixed
                // values.
                string sqlFormat = @"IF NOT EXISTS(SELECT 1 FROM dbo.t_sys_system WHERE sys_var_id =@varId)
                                    INSERT INTO dbo.t_sys_system( sys_var_id ,sys_var_name ,sys_var_value ,is_changed ,sys_ver_flag) VALUES  ( @varId ,@varId ,@varValue ,'否' ,'1')";
                ExecuteSystemVarInsert(connStr, sqlFormat, "send_type", site.send_type);
                ExecuteSystemVarInsert(connStr, sqlFormat, "onlySendWx", site.onlySendWx);
            }
            catch (Exception ex)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Each call opens and disposes its own connection. A null value is sent as an empty
        /// string.
        /// </summary>
        private void ExecuteSystemVarInsert(string connStr, string sql, string varId, string varValue)
        {
            using (var conn = new SqlConnection(connStr))
            {
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.Parameters.AddWithValue("@varId", varId);
                    cmd.Parameters.AddWithValue("@varValue", varValue ?? string.Empty);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Creates a desktop shortcut to the UI executable in the shared root. It does so only when
        /// no file on the current user's desktop ends with the checked .lnk name and the executable
        /// exists. Any failure makes the method return false.
        /// </summary>
        private bool CreateAutoMessageShortCut()
        {
            var result = true;
            try
            {
                //创建桌面快捷方式
                IWshRuntimeLibrary.WshShellClass wshShell = new IWshRuntimeLibrary.WshShellClass();
                IWshRuntimeLibrary.IWshShortcut wUninstallLink;
                string commonDesktop = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                string[] filess = Directory.GetFiles(commonDesktop);
                bool isHaveTarget = false;
                var fileName = "烘焙e家微信通.lnk";
                for (int i = 0; i < filess.Length; i++)
                {
                    if (filess[i].EndsWith(fileName))
                    {
                        isHaveTarget = true;
                        break;
                    }
                }
                var wxMessageUIPath = Path.Combine(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH, "AutoMessServer_SOLDABEX.exe");
                if (!isHaveTarget && File.Exists(wxMessageUIPath))
                {
                    wUninstallLink = (IWshRuntimeLibrary.IWshShortcut)wshShell.CreateShortcut(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + string.Format("\\烘焙e家微信通服务版.lnk"));
                    wUninstallLink.TargetPath = wxMessageUIPath;
                    wUninstallLink.WorkingDirectory = StrContants.AUTOMESSAGE_MULTIV_ROOTPATH;
                    // WindowStyle 1 opens the target in a normal window.
                    wUninstallLink.WindowStyle = 1;
                    wUninstallLink.Save();
                }
            }
            catch (Exception ex)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Adds FullControl allow rules for Everyone and Users to the folder. Both rules inherit to
        /// subfolders and files, and the modified ACL is written back with SetAccessControl.
        /// </summary>
        private void AddSecurityControll2Folder(string dirPath)
        {
            //获取文件夹信息
            DirectoryInfo dInfo = new DirectoryInfo(dirPath);
            //获得该文件夹的所有访问权限
            DirectorySecurity dSecurity = dInfo.GetAccessControl(AccessControlSections.All);
            //设定文件ACL继承
            InheritanceFlags inherits = InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit;
            FileSystemAccessRule everyOneRule = new FileSystemAccessRule("Everyone", FileSystemRights.FullControl, inherits, PropagationFlags.None, AccessControlType.Allow);
            FileSystemAccessRule userRule = new FileSystemAccessRule("Users", FileSystemRights.FullControl, inherits, PropagationFlags.None, AccessControlType.Allow);

            //添加ACL的项 
            //设置访问权限
            bool isModified = false;
            dSecurity.ModifyAccessRule(AccessControlModification.Add, everyOneRule, out isModified);
            dSecurity.ModifyAccessRule(AccessControlModification.Add, userRule, out isModified);
            dInfo.SetAccessControl(dSecurity);
        }

        /// <summary>
        /// Brings the shared messaging root up to the site's packaged copies. The UI executable is
        /// replaced after a prompt; the per-database service executable is replaced without one.
        /// When either file is missing on one side, the packaged file is copied if it exists.
        /// </summary>
        private void UpdateSendMessgaeTool(SiteConfigInfo site)
        {
            if (!Directory.Exists(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH))
            {
                Directory.CreateDirectory(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH);
            }
            string targetPath = Path.Combine(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH, "AutoMessServer_SOLDABEX.exe");
            string sourcePath = Path.Combine(site.strInstallPath, "AutoSendMessage", "AutoMessServer_SOLDABEX.exe");
            if (File.Exists(targetPath) && File.Exists(sourcePath))
            {
                var isNedUpd = false;
                var old = FileVersionInfo.GetVersionInfo(targetPath);
                var newer = FileVersionInfo.GetVersionInfo(sourcePath);
                if ((!string.IsNullOrEmpty(old.FileVersion) && !string.IsNullOrEmpty(newer.FileVersion))
                    || (!string.IsNullOrEmpty(old.ProductVersion) && !string.IsNullOrEmpty(newer.ProductVersion)))
                {
                    // A target whose FileVersion starts with the fixed "20.20" prefix is replaced
                    // even when CompareVersion does not report the package as newer.
                    if (old.FileVersion.StartsWith("20.20"))
                    {
                        isNedUpd = true;
                    }
                    //只要是最新版本就升级
                    if (CompareVersion(newer.FileVersion, old.FileVersion) || CompareVersion(newer.ProductVersion, old.ProductVersion))
                    {
                        isNedUpd = true;
                    }
                }
                Global.Write("检查微信通服务版本");
                if (isNedUpd)
                {
                    Global.Write("安装版本高于当前版本，是否进行覆盖");
                    // Only an OK answer sets _isUpdateMessageUI and overwrites the file. Cancel
                    // keeps the installed UI.
                    if (MessageBox.Show(this, "已存在已经安装过微信通程序，本次升级程序版本较高，是否覆盖安装？", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        this._isUpdateMessageUI = true;
                        var uis = Process.GetProcessesByName("AutoMessServer_SOLDABEX");
                        if (uis != null)
                        {
                            foreach (var ui in uis)
                            {
                                try
                                {
                                    var curUiPath = ui.MainModule.FileName;
                                    if (!string.IsNullOrEmpty(curUiPath))
                                    {
                                        // Only UI processes started from the shared root are
                                        // killed, matched by case-insensitive path substring.
                                        // Processes that cannot be inspected are skipped silently.
                                        if (curUiPath.ToLower().IndexOf(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH.ToLower()) != -1)
                                        {
                                            ui.Kill();
                                            ui.WaitForExit();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {

                                }
                            }
                        }

                        Global.Write("暂停当前运行微信通程序，覆盖安装");
                        File.Copy(sourcePath, targetPath, true);
                    }
                }
            }
            else
            {
                if (File.Exists(sourcePath))
                    File.Copy(sourcePath, targetPath, true);
            }

            //升级商户服务
            //1. 创建一个与数据库名称匹配的文件夹
            //2. 将WxMessageSend服务文件复制到该文件夹

            string targetRoot = Path.Combine(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH, site.databaseName.ToUpper());
            if (!Directory.Exists(targetRoot))
            {
                Directory.CreateDirectory(targetRoot);
            }

            string targetPath1 = Path.Combine(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH, site.databaseName, "WxMessageSend.exe");
            string sourcePath1 = Path.Combine(site.strInstallPath, "AutoSendMessage", "WxMessageSend.exe");
            if (File.Exists(targetPath1) && File.Exists(sourcePath1))
            {
                var isNedUpd1 = false;
                var old = FileVersionInfo.GetVersionInfo(targetPath1);
                var newer = FileVersionInfo.GetVersionInfo(sourcePath1);
                if ((!string.IsNullOrEmpty(old.FileVersion) && !string.IsNullOrEmpty(newer.FileVersion))
                    || (!string.IsNullOrEmpty(old.ProductVersion) && !string.IsNullOrEmpty(newer.ProductVersion)))
                {
                    if (old.FileVersion.StartsWith("20.20"))
                    {
                        isNedUpd1 = true;
                    }
                    //只要是最新版本就升级
                    if (CompareVersion(newer.FileVersion, old.FileVersion) || CompareVersion(newer.ProductVersion, old.ProductVersion))
                    {
                        isNedUpd1 = true;
                    }
                }
                Global.Write("检查微信通服务版本");
                if (isNedUpd1)
                {
                    Global.Write("商户服务安装版本高于当前版本，是否进行覆盖");
                    bool isOk = false;
                    // Set before any process is killed, so UpgradeWeb starts the service
                    // afterwards even if some kills failed.
                    this._isUpdateMessageService = true;
                    var services = Process.GetProcessesByName("WxMessageSend");
                    if (services != null)
                    {
                        foreach (var v in services)
                        {
                            try
                            {
                                var curService = v.MainModule.FileName;
                                if (!string.IsNullOrEmpty(curService))
                                {
                                    // Only service processes running from this database's folder
                                    // are stopped; other databases' services keep running.
                                    if (curService.ToLower().IndexOf(Path.Combine(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH, site.databaseName).ToLower()) != -1)
                                    {
                                        v.Kill();
                                        v.WaitForExit();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                        }
                    }
                    Global.Write("暂停当前运行微信通程序，覆盖安装");
                    File.Copy(sourcePath1, targetPath1, true);
                }
            }
            else
            {
                if (File.Exists(sourcePath1))
                    File.Copy(sourcePath1, targetPath1, true);
            }
        }
        /// <summary>
        /// Deletes the service executable directly under the shared root, if present; any error is
        /// ignored.
        /// </summary>
        private void Try2Remove()
        {
            string parentDir = StrContants.AUTOMESSAGE_MULTIV_ROOTPATH;
            var file = Path.Combine(parentDir, "WxMessageSend.exe");
            //没有找到文件，不用操作，也不可能删除文件
            if (!Directory.Exists(parentDir))
                return;
            if (!File.Exists(file))
                return;

            try
            {
                //删除文件
                File.Delete(file);

            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// 按拓扑层次给出遍历的文件目文件
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="sqlParentFolderName"></param>
        /// <param name="sqls"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        private Dictionary<string, DirectoryInfo> BFSSort(Dictionary<string, DirectoryInfo> dic, string sqlParentFolderName, SortedDictionary<string, DirectoryInfo> sqls, int level = 0)
        {
            if (level > 10) return dic;
            var next = sqls.Where(t => ((t.Value.FullName.Length - sqlParentFolderName.Length) >= 0 && ((t.Value.FullName).Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Length - sqlParentFolderName.Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Length == level))).OrderBy(t => t.Key);

            //EVMETOR-3579 按照层次迭代查询 第一级-》第二级 -》其他
            if (next.Any())
            {
                foreach (var e in next)
                {
                    // ContainsKey keeps a directory from being added twice when the recursion
                    // reaches the same level again. Levels above 10 are cut off.
                    if (!dic.ContainsKey(e.Key))
                    {
                        dic.Add(e.Key, e.Value);
                    }
                }

                foreach (var e in next)
                {
                    BFSSort(dic, sqlParentFolderName, sqls, ++level);
                }
            }
            return dic;
        }

        /// <summary>
        /// 升级数据库
        /// </summary>
        /// <param name="obj"></param>
        private void UpgradeDB(object obj)
        {
            // Runs the packaged scripts against the site's main database. The order is: collect
            // the script folders, order them by depth, raise the compatibility level if needed,
            // then run every .sql file in one transaction. The site's PatchSQL scripts follow in a
            // second transaction. A failure in either rolls back, shows the error and rethrows, so
            // the site is marked failed.
            var site = (SiteConfigInfo)obj;
            var strConnStr = site.connectionString;

            ReportLogger(string.Format("系统数据库当前版本:{0}", site.databaseVersion), true);

            SortedDictionary<string, DirectoryInfo> sortedDictionary = new SortedDictionary<string, DirectoryInfo>();
            string publishZipFile = Path.Combine(Application.StartupPath, ConfigurationManager.AppSettings["MainBusinessSystemZipFile"].ToString());
            string zipExtractedTo = Path.Combine(Path.GetDirectoryName(publishZipFile), Path.GetFileNameWithoutExtension(publishZipFile));

            string runFile = ConfigurationManager.AppSettings["SqlFolder"];
            DirectoryInfo directoryInfo = new DirectoryInfo(Path.Combine(zipExtractedTo, runFile));
            // A missing script folder is reported and the method returns normally, so the site is
            // not marked failed for it.
            if (!directoryInfo.Exists)
            {
                ReportLogger(string.Format("目录不存在：{0}", directoryInfo.FullName), true);
                MessageBox.Show(string.Format("目录不存在：{0}", directoryInfo.FullName), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SortedDictionary<string, DirectoryInfo> sqls = GetAllUpgradeSQL(sortedDictionary, directoryInfo);
            if (sqls == null) return;
            if (sqls.Count > 0)
            {
                //计算所有的文件
                var filesCount = 0;
                foreach (var v in sqls.Values)
                {
                    var tmpDirInfo = v;
                    FileInfo[] files = tmpDirInfo.GetFiles();
                    filesCount = filesCount + files.Count();
                }
                var dicDirectoryInfo = new Dictionary<string, DirectoryInfo>();
                var newSels = BFSSort(dicDirectoryInfo, directoryInfo.FullName, sqls);
                /**
                处理兼容级别
                需求描述：升级时检查数据库兼容级别。
                如果数据库兼容级别等于或者大于90时，不做任何修改。
                如果数据库兼容级别小于90时，只需要将兼容级别修改成数据库服务器版本对应的最低兼容级别。
                兼容级别谨慎考虑版本是否一样，开发做的是兼容级别等于或者大于90时，不做任何修改，如果兼容级别处于某些升级中或者有问题的模式下，这种情况是无法实现复原的，会导致脚本无法升级成功，所以谨慎判断版本号，升级到2008R2及以上，则建议将数据库的兼容级别修改成100，不建议创建数据库的兼容性为SQL SERVER2005的兼容级别90
                */
                ReportLogger("执行升级脚本...", true);
                ReportLogger("处理状态: 处理数据库兼容级别...", true);
                try
                {
                    using (var conn = new SqlConnection(strConnStr))
                    {
                        using (var cmd = conn.CreateCommand())
                        {
                            if (conn.State != ConnectionState.Open)
                            {
                                conn.Open();
                            }

                            // Compatibility levels below 90 are raised, to 100 when the server's
                            // major version is at least 10 and to 90 otherwise. The version text's
                            // first two characters decide: "10.50.1600.1" gives 10 and level 100,
                            // "9.00.5000" gives "9." and level 90. Errors are swallowed.
                            cmd.CommandText = @"DECLARE @DB_NAME VARCHAR(30),@SQL VARCHAR(200)
                            SELECT @DB_NAME = db_name()
                            IF (SELECT CONVERT(INT,compatibility_level) FROM sys.databases WHERE name = @DB_NAME) < 90
                            BEGIN
                              IF (SELECT CONVERT(NUMERIC(8,4),LEFT(CONVERT(VARCHAR(20),SERVERPROPERTY('ProductVersion')),2))) >= 10
                              BEGIN
                                SELECT @SQL = 'ALTER DATABASE [' + @DB_NAME + '] SET COMPATIBILITY_LEVEL = 100'
                              END
                              ELSE
                              BEGIN
                                SELECT @SQL = 'ALTER DATABASE [' + @DB_NAME + '] SET COMPATIBILITY_LEVEL = 90'
                              END
                              EXEC(@SQL)
                            END";
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception ex)
                {

                }

                ReportLogger("处理状态: 处理数据库兼容级别...完成", true);


                ReportStatus("处理状态: 正在执行升级脚本...");
                InitProcess(filesCount);

                //开启事务
                SqlTransaction tran = DbHelper.BeginTransaction(strConnStr);
                try
                {
                    int i = 0;
                    StringBuilder str = new StringBuilder();
                    foreach (var v in newSels.Values)
                    {
                        var tmpDirInfo = v;
                        // Within a folder, files run in name order.
                        var orderFiles = tmpDirInfo.GetFiles().OrderBy(f => f.Name);
                        foreach (FileInfo item in orderFiles)
                        {
                            if (item.Extension.ToLower().Equals(".sql"))
                            {
                                //特殊处理【EVMETOR-4663】【服务器数据库-财务数据转换】【财务数据转换方案】数据转换脚本执行报错【实施期】
                                if (tmpDirInfo.Name.Equals("DataTransferSql", StringComparison.OrdinalIgnoreCase))
                                {
                                    DbHelper.ExecuteSqlFile(tran, item.FullName, Global.SqlCmdTimeout);
                                }
                                else
                                {
                                    DbHelper.ExecuteSqlFile(tran, item.FullName, 180);
                                }
                            }
                            // Logging and progress are batched by ten. Each tenth file logs the
                            // batch newest first and adds 10 to the bar. Past the last multiple of
                            // ten, each file adds its offset instead: with 23 files, file 21 adds
                            // 1, file 22 adds 2 and file 23 adds 3, and ReportProcess caps the bar
                            // at 23.
                            i++;
                            str.AppendLine(item.FullName);
                            if (i % 10 == 0)
                            {
                                // AppendLine ends each name with Environment.NewLine, which is
                                // \r\n on Windows, so this split recovers the file names of the
                                // batch.
                                var lastFile = str.ToString().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                                string strNeedLogger = string.Join("\r\n", lastFile.Reverse().ToArray());
                                ReportLogger(strNeedLogger, true);
                                ReportProcess(10);
                                ReportPercentProcess("");
                                str.Clear();
                            }
                            if (i > filesCount / 10 * 10 && i < (1 + filesCount / 10) * 10)
                            {
                                ReportLogger(str.ToString(), false);
                                ReportProcess(i - filesCount / 10 * 10);
                                ReportPercentProcess("");
                                str.Clear();
                            }

                        }
                    }

                    //完成事务
                    tran.Commit();

                }
                catch (Exception ex)
                {
                    // Rolled back, shown and rethrown; the exception reaches UpgradeSingleSite,
                    // which marks the site failed.
                    tran.Rollback();
                    MessageBox.Show(ex.Message);
                    throw;
                }

            }
            //处理客户化脚本
            var dirDiiPatchSqlPath = Path.Combine(site.strInstallPath, "PatchSQL");
            if (!Directory.Exists(dirDiiPatchSqlPath))
            {
                Directory.CreateDirectory(dirDiiPatchSqlPath);
            }

            // Holds the immediate subfolders of PatchSQL plus PatchSQL itself, sorted by folder
            // name. With subfolders A and Z the order is A, PatchSQL, Z.
            SortedDictionary<string, DirectoryInfo> patchSQLs = GetAllUpgradePatchSQL(site);
            if (patchSQLs == null) return;
            if (patchSQLs.Count > 0)
            {
                //计算所有的文件
                var filesCount = 0;
                foreach (var v in patchSQLs.Values)
                {
                    var tmpDirInfo = v;
                    FileInfo[] files = tmpDirInfo.GetFiles();
                    filesCount = filesCount + files.Count();
                }

                ReportLogger("执行客户化升级脚本...", true);
                //开启事务
                SqlTransaction tran = DbHelper.BeginTransaction(strConnStr);
                try
                {
                    foreach (var v in patchSQLs.Values)
                    {
                        var tmpDirInfo = v;
                        var orderFiles = tmpDirInfo.GetFiles().OrderBy(f => f.Name);
                        foreach (FileInfo item in orderFiles)
                        {
                            if (item.Extension.ToLower().Equals(".sql"))
                            {
                                DbHelper.ExecuteSqlFile(tran, item.FullName, 180);
                            }
                            ReportLogger(item.FullName, true);
                        }
                    }
                    //完成事务
                    tran.Commit();

                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    MessageBox.Show(ex.Message);
                    // A patch failure is rethrown like a main-script failure and fails the site.
                    throw;
                }

            }
        }


        /// <summary>
        /// 升级查询库
        /// </summary>
        /// <param name="obj"></param>
        private void UpgradeReadDB(object obj)
        {
            // Same sequence as UpgradeDB against the read database from
            // Global.GetReadDataBaseConnStr; an empty connection string skips it. Packaged files
            // whose names start with tr_, case-insensitively, are neither counted nor run. A
            // failure here rolls back and returns without rethrowing, so the site is not marked
            // failed.
            var site = (SiteConfigInfo)obj;
            var strConnStr = Global.GetReadDataBaseConnStr(site);
            if (string.IsNullOrEmpty(strConnStr))
                return;

            SortedDictionary<string, DirectoryInfo> sortedDictionary = new SortedDictionary<string, DirectoryInfo>();
            string publishZipFile = Path.Combine(Application.StartupPath, ConfigurationManager.AppSettings["MainBusinessSystemZipFile"].ToString());
            string zipExtractedTo = Path.Combine(Path.GetDirectoryName(publishZipFile), Path.GetFileNameWithoutExtension(publishZipFile));

            string runFile = ConfigurationManager.AppSettings["SqlFolder"];
            DirectoryInfo directoryInfo = new DirectoryInfo(Path.Combine(zipExtractedTo, runFile));
            if (!directoryInfo.Exists)
            {
                ReportLogger(string.Format("目录不存在：{0}", directoryInfo.FullName), true);
                MessageBox.Show(string.Format("目录不存在：{0}", directoryInfo.FullName), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SortedDictionary<string, DirectoryInfo> sqls = GetAllUpgradeSQL(sortedDictionary, directoryInfo);
            if (sqls == null) return;
            if (sqls.Count > 0)
            {
                //计算所有的文件
                var filesCount = 0;
                foreach (var v in sqls.Values)
                {
                    var tmpDirInfo = v;
                    FileInfo[] files = tmpDirInfo.GetFiles().Where(f => !f.Name.ToLower().StartsWith("tr_")).ToArray();
                    filesCount = filesCount + files.Count();
                }
                var dicDirectoryInfo = new Dictionary<string, DirectoryInfo>();
                var newSels = BFSSort(dicDirectoryInfo, directoryInfo.FullName, sqls);
                /**
                处理兼容级别
                需求描述：升级时检查数据库兼容级别。
                如果数据库兼容级别等于或者大于90时，不做任何修改。
                如果数据库兼容级别小于90时，只需要将兼容级别修改成数据库服务器版本对应的最低兼容级别。
                */
                ReportLogger("[查询库]执行升级脚本...", true);
                ReportLogger("处理状态: [查询库]处理数据库兼容级别...", true);

                try
                {
                    using (var conn = new SqlConnection(strConnStr))
                    {
                        using (var cmd = conn.CreateCommand())
                        {
                            if (conn.State != ConnectionState.Open)
                            {
                                conn.Open();
                            }

                            cmd.CommandText = @"DECLARE @DB_NAME VARCHAR(30),@SQL VARCHAR(200)
                            SELECT @DB_NAME = db_name()
                            IF (SELECT CONVERT(INT,compatibility_level) FROM sys.databases WHERE name = @DB_NAME) < 90
                            BEGIN
                              IF (SELECT CONVERT(NUMERIC(8,4),LEFT(CONVERT(VARCHAR(20),SERVERPROPERTY('ProductVersion')),2))) >= 10
                              BEGIN
                                SELECT @SQL = 'ALTER DATABASE [' + @DB_NAME + '] SET COMPATIBILITY_LEVEL = 100'
                              END
                              ELSE
                              BEGIN
                                SELECT @SQL = 'ALTER DATABASE [' + @DB_NAME + '] SET COMPATIBILITY_LEVEL = 90'
                              END
                              EXEC(@SQL)
                            END";
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception ex)
                {

                }

                ReportLogger("处理状态: [查询库]处理数据库兼容级别...完成", true);


                ReportStatus("处理状态: [查询库]正在执行升级脚本...");
                InitProcess(filesCount);

                //开启事务
                var tran = DbHelper.BeginTransaction(strConnStr);
                try
                {
                    int i = 0;
                    StringBuilder str = new StringBuilder();
                    foreach (var v in newSels.Values)
                    {
                        var tmpDirInfo = v;
                        var orderFiles = tmpDirInfo.GetFiles().Where(f => !f.Name.ToLower().StartsWith("tr_")).OrderBy(f => f.Name);
                        foreach (FileInfo item in orderFiles)
                        {
                            if (item.Extension.ToLower().Equals(".sql"))
                            {
                                //特殊处理【EVMETOR-4663】【服务器数据库-财务数据转换】【财务数据转换方案】数据转换脚本执行报错【实施期】
                                if (tmpDirInfo.Name.Equals("DataTransferSql", StringComparison.OrdinalIgnoreCase))
                                {
                                    DbHelper.ExecuteSqlFile(tran, item.FullName, Global.SqlCmdTimeout);
                                }
                                else
                                {
                                    DbHelper.ExecuteSqlFile(tran, item.FullName, 180);
                                }
                            }
                            i++;
                            str.AppendLine(item.FullName);
                            if (i % 10 == 0)
                            {
                                var lastFile = str.ToString().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                                string strNeedLogger = string.Join("\r\n", lastFile.Reverse().ToArray());
                                ReportLogger(strNeedLogger, true);
                                ReportProcess(10);
                                ReportPercentProcess("");
                                str.Clear();
                            }
                            if (i > filesCount / 10 * 10 && i < (1 + filesCount / 10) * 10)
                            {
                                ReportLogger(str.ToString(), false);
                                ReportProcess(i - filesCount / 10 * 10);
                                ReportPercentProcess("");
                                str.Clear();
                            }

                        }
                    }

                    //完成事务
                    tran.Commit();
                    ReportLogger("[查询库]执行升级脚本...完成.", true);
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    ReportLogger("[查询库]执行升级脚本...失败.", true);
                    Global.Write("[查询库]升级查询库失败，错误信息:" + ex.Message);
                    // Returning here also skips the PatchSQL stage for the read database.
                    return;
                }

            }

            //处理客户化脚本
            var dirDiiPatchSqlPath = Path.Combine(site.strInstallPath, "PatchSQL");
            if (!Directory.Exists(dirDiiPatchSqlPath))
            {
                Directory.CreateDirectory(dirDiiPatchSqlPath);
            }

            SortedDictionary<string, DirectoryInfo> patchSQLs = GetAllUpgradePatchSQL(site);
            if (patchSQLs == null) return;
            if (patchSQLs.Count > 0)
            {
                //计算所有的文件
                var filesCount = 0;
                foreach (var v in patchSQLs.Values)
                {
                    var tmpDirInfo = v;
                    FileInfo[] files = tmpDirInfo.GetFiles().Where(f => !f.Name.ToLower().StartsWith("tr_")).ToArray();
                    filesCount = filesCount + files.Count();
                }

                ReportLogger("[查询库]执行客户化升级脚本...", true);
                //开启事务
                SqlTransaction tran = DbHelper.BeginTransaction(strConnStr);
                try
                {
                    foreach (var v in patchSQLs.Values)
                    {
                        var tmpDirInfo = v;
                        // In the PatchSQL stage every .sql file runs, tr_ files included.
                        var orderFiles = tmpDirInfo.GetFiles().OrderBy(f => f.Name);
                        foreach (FileInfo item in orderFiles)
                        {
                            if (item.Extension.ToLower().Equals(".sql"))
                            {
                                DbHelper.ExecuteSqlFile(tran, item.FullName, 180);
                            }
                            ReportLogger(item.FullName, true);
                        }
                    }
                    //完成事务
                    tran.Commit();

                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    // A patch failure is rolled back and shown but not rethrown, so it does not
                    // fail the site.
                    MessageBox.Show(ex.Message);
                }

            }
        }


        /// <summary>
        /// 升级B帐数据库
        /// </summary>
        /// <param name="obj"></param>
        private void UpgradeABCountDB(object obj)
        {
            // Same sequence as UpgradeDB against the AB database from Global.GetABDataBaseConnStr,
            // running every packaged file with no tr_ filter. A failure in the packaged scripts is
            // logged and ends the method, skipping PatchSQL. A PatchSQL failure is rolled back and
            // shown.
            var site = (SiteConfigInfo)obj;
            var strConnStr = Global.GetABDataBaseConnStr(site);
            if (string.IsNullOrEmpty(strConnStr))
            {
                return;
            }

            SortedDictionary<string, DirectoryInfo> sortedDictionary = new SortedDictionary<string, DirectoryInfo>();
            string publishZipFile = Path.Combine(Application.StartupPath, ConfigurationManager.AppSettings["MainBusinessSystemZipFile"].ToString());
            string zipExtractedTo = Path.Combine(Path.GetDirectoryName(publishZipFile), Path.GetFileNameWithoutExtension(publishZipFile));

            string runFile = ConfigurationManager.AppSettings["SqlFolder"];
            DirectoryInfo directoryInfo = new DirectoryInfo(Path.Combine(zipExtractedTo, runFile));
            if (!directoryInfo.Exists)
            {
                ReportLogger(string.Format("目录不存在：{0}", directoryInfo.FullName), true);
                MessageBox.Show(string.Format("目录不存在：{0}", directoryInfo.FullName), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SortedDictionary<string, DirectoryInfo> sqls = GetAllUpgradeSQL(sortedDictionary, directoryInfo);
            if (sqls == null) return;
            if (sqls.Count > 0)
            {
                //计算所有的文件
                var filesCount = 0;
                foreach (var v in sqls.Values)
                {
                    var tmpDirInfo = v;
                    FileInfo[] files = tmpDirInfo.GetFiles();
                    filesCount = filesCount + files.Count();
                }
                var dicDirectoryInfo = new Dictionary<string, DirectoryInfo>();
                var newSels = BFSSort(dicDirectoryInfo, directoryInfo.FullName, sqls);
                /**
                处理兼容级别
                需求描述：升级时检查数据库兼容级别。
                如果数据库兼容级别等于或者大于90时，不做任何修改。
                如果数据库兼容级别小于90时，只需要将兼容级别修改成数据库服务器版本对应的最低兼容级别。
                */
                ReportLogger("[B帐]执行升级脚本...", true);
                ReportLogger("处理状态: [B帐]处理数据库兼容级别...", true);

                try
                {
                    using (var conn = new SqlConnection(strConnStr))
                    {
                        using (var cmd = conn.CreateCommand())
                        {
                            if (conn.State != ConnectionState.Open)
                            {
                                conn.Open();
                            }

                            cmd.CommandText = @"DECLARE @DB_NAME VARCHAR(30),@SQL VARCHAR(200)
                            SELECT @DB_NAME = db_name()
                            IF (SELECT CONVERT(INT,compatibility_level) FROM sys.databases WHERE name = @DB_NAME) < 90
                            BEGIN
                              IF (SELECT CONVERT(NUMERIC(8,4),LEFT(CONVERT(VARCHAR(20),SERVERPROPERTY('ProductVersion')),2))) >= 10
                              BEGIN
                                SELECT @SQL = 'ALTER DATABASE [' + @DB_NAME + '] SET COMPATIBILITY_LEVEL = 100'
                              END
                              ELSE
                              BEGIN
                                SELECT @SQL = 'ALTER DATABASE [' + @DB_NAME + '] SET COMPATIBILITY_LEVEL = 90'
                              END
                              EXEC(@SQL)
                            END";
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception ex)
                {

                }

                ReportLogger("处理状态: [B帐]处理数据库兼容级别...完成", true);


                ReportStatus("处理状态: [B帐]正在执行升级脚本...");
                InitProcess(filesCount);

                //开启事务
                var tran = DbHelper.BeginTransaction(strConnStr);
                try
                {
                    int i = 0;
                    StringBuilder str = new StringBuilder();
                    foreach (var v in newSels.Values)
                    {
                        var tmpDirInfo = v;
                        var orderFiles = tmpDirInfo.GetFiles().OrderBy(f => f.Name);
                        foreach (FileInfo item in orderFiles)
                        {
                            if (item.Extension.ToLower().Equals(".sql"))
                            {
                                //特殊处理【EVMETOR-4663】【服务器数据库-财务数据转换】【财务数据转换方案】数据转换脚本执行报错【实施期】
                                if (tmpDirInfo.Name.Equals("DataTransferSql", StringComparison.OrdinalIgnoreCase))
                                {
                                    DbHelper.ExecuteSqlFile(tran, item.FullName, Global.SqlCmdTimeout);
                                }
                                else
                                {
                                    DbHelper.ExecuteSqlFile(tran, item.FullName, 180);
                                }
                            }
                            i++;
                            str.AppendLine(item.FullName);
                            if (i % 10 == 0)
                            {
                                var lastFile = str.ToString().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                                string strNeedLogger = string.Join("\r\n", lastFile.Reverse().ToArray());
                                ReportLogger(strNeedLogger, true);
                                ReportProcess(10);
                                ReportPercentProcess("");
                                str.Clear();
                            }
                            if (i > filesCount / 10 * 10 && i < (1 + filesCount / 10) * 10)
                            {
                                ReportLogger(str.ToString(), false);
                                ReportProcess(i - filesCount / 10 * 10);
                                ReportPercentProcess("");
                                str.Clear();
                            }

                        }
                    }

                    //完成事务
                    tran.Commit();
                    ReportLogger("[B帐]执行升级脚本...完成.", true);
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    ReportLogger("[B帐]执行升级脚本...失败.", true);
                    Global.Write("[B帐]升级查询库失败，错误信息:" + ex.Message);
                    return;
                }

            }
            //处理客户化脚本
            var dirDiiPatchSqlPath = Path.Combine(site.strInstallPath, "PatchSQL");
            if (!Directory.Exists(dirDiiPatchSqlPath))
            {
                Directory.CreateDirectory(dirDiiPatchSqlPath);
            }

            SortedDictionary<string, DirectoryInfo> patchSQLs = GetAllUpgradePatchSQL(site);
            if (patchSQLs == null) return;
            if (patchSQLs.Count > 0)
            {
                //计算所有的文件
                var filesCount = 0;
                foreach (var v in patchSQLs.Values)
                {
                    var tmpDirInfo = v;
                    FileInfo[] files = tmpDirInfo.GetFiles().Where(f => !f.Name.ToLower().StartsWith("tr_")).ToArray();
                    filesCount = filesCount + files.Count();
                }

                ReportLogger("[B帐]执行客户化升级脚本...", true);

                //开启事务
                SqlTransaction tran = DbHelper.BeginTransaction(strConnStr);
                try
                {
                    foreach (var v in patchSQLs.Values)
                    {
                        var tmpDirInfo = v;
                        var orderFiles = tmpDirInfo.GetFiles().OrderBy(f => f.Name);
                        foreach (FileInfo item in orderFiles)
                        {
                            if (item.Extension.ToLower().Equals(".sql"))
                            {
                                DbHelper.ExecuteSqlFile(tran, item.FullName, 180);
                            }
                            ReportLogger(item.FullName, true);
                        }
                    }
                    //完成事务
                    tran.Commit();

                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    MessageBox.Show(ex.Message);
                }

            }

        }

        /// <summary>
        /// Sets the caption from ProductName and CURRENT_V, then starts the asynchronous upgrade
        /// chain, so Load returns at once.
        /// </summary>
        private void frmUpgradeSystem_Load(object sender, EventArgs e)
        {

            Text = string.Format("{0} 升级工具 {1}", ConfigurationManager.AppSettings["ProductName"], StrContants.CURRENT_V);
            UpgradeSystem();
        }

        /// <summary>
        /// 停止IIS
        /// </summary>
        private void StopIIS()
        {
            // Stops the w3svc service through Global.StopService. Errors are logged and not
            // rethrown, so the caller continues either way.
            ReportLogger("停止IIS服务...", true);
            try
            {
                Global.StopService("w3svc");
                ReportLogger("停止IIS服务已成功...", true);
            }
            catch (Exception ex)
            {
                ReportLogger("停止IIS服务失败...", true);
                ReportLogger(ex.Message.ToString(), true);
                ReportLogger("已中止升级...", true);
            }
        }

        /// <summary>
        /// 重启IIS
        /// </summary>
        private void RestartIIS()
        {
            // Starts w3svc again; errors are logged only.
            ReportLogger("启动IIS服务...", true);
            try
            {
                Global.StartService("w3svc");
                ReportLogger("启动IIS服务已成功...", true);
            }
            catch (Exception ex)
            {
                ReportLogger("启动IIS服务失败...", true);
                ReportLogger(ex.Message.ToString(), true);
            }
        }

        /// <summary>
        /// 报告进度
        /// </summary>
        /// <param name="step"></param>
        private void ReportProcess(int step)
        {
            // Off the UI thread, it queues itself on the control with BeginInvoke and returns
            // without waiting. On the UI thread it adds step and caps at Maximum: Maximum 23,
            // Value 20 and step 6 give 23.
            if (progressBar1.InvokeRequired)
            {
                SetProcessBarValueCallback d = new SetProcessBarValueCallback(ReportProcess);
                progressBar1.BeginInvoke(d, new object[] { step });
                return;
            }
            if (progressBar1.Maximum < progressBar1.Value + step)
            {
                progressBar1.Value = progressBar1.Maximum;
            }
            else
            {
                progressBar1.Value = (progressBar1.Value + step);
            }
        }

        /// <summary>
        /// 初始化进度条
        /// </summary>
        /// <param name="max"></param>
        private void InitProcess(int max)
        {
            // Value is zeroed before Maximum changes, so the bar always restarts empty even when
            // the new maximum is smaller than the old value.
            if (progressBar1.InvokeRequired)
            {
                InitProcessBarValueCallback d = new InitProcessBarValueCallback(InitProcess);
                progressBar1.BeginInvoke(d, new object[] { max });
                return;
            }
            progressBar1.Value = 0;
            progressBar1.Maximum = max;
        }

        /// <summary>
        /// 报告日志
        /// </summary>
        /// <param name="text"></param>
        private void ReportLogger(string text, bool isAppend = true)
        {
            // Marshals the same way as ReportProcess. isAppend true puts the text above the
            // existing log, so the newest lines stay at the top; false adds it at the bottom.
            if (txtContent.InvokeRequired)
            {
                SetLoggerValueCallback d = new SetLoggerValueCallback(ReportLogger);
                txtContent.BeginInvoke(d, new object[] { text, isAppend });
                return;
            }
            if (isAppend)
            {
                txtContent.Text = text + "\r\n" + txtContent.Text;
            }
            else
            {
                txtContent.Text = txtContent.Text + text + "\r\n";
            }
        }

        /// <summary>
        /// 报告状态
        /// </summary>
        /// <param name="status"></param>
        private void ReportStatus(string status)
        {
            // Replaces the status line, marshalling to the UI thread when needed.
            if (lblStatus.InvokeRequired)
            {
                SetStatusValueCallback d = new SetStatusValueCallback(ReportStatus);
                lblStatus.BeginInvoke(d, new object[] { status });
                return;
            }
            lblStatus.Text = status;
        }

        /// <summary>
        /// 报告状态
        /// </summary>
        /// <param name="visible"></param>
        private void ReportSpeedStatus(bool visible = false)
        {
            // Shows or hides the speed label, marshalling to the UI thread when needed.
            if (lblSpeed.InvokeRequired)
            {
                SetSpeedStatusCallback d = new SetSpeedStatusCallback(ReportSpeedStatus);
                lblSpeed.BeginInvoke(d, new object[] { visible });
                return;
            }
            lblSpeed.Visible = visible;
        }

        /// <summary>
        /// Uses Invoke rather than BeginInvoke, so the calling thread blocks until the user answers
        /// and gets the DialogResult back as an object.
        /// </summary>
        private object ShowMessageBox(string msg)
        {
            return this.Invoke(new MessageBoxShow(MessageBoxShow_F), msg);
        }

        private DialogResult MessageBoxShow_F(string msg)
        {
            return MessageBox.Show(msg, "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 报告进度
        /// </summary>
        /// <param name="percent"></param>
        private void ReportPercentProcess(string percent)
        {
            if (lblProgressPercent.InvokeRequired)
            {
                SetPorcessBarPercentValueCallback d = new SetPorcessBarPercentValueCallback(ReportPercentProcess);
                lblProgressPercent.BeginInvoke(d, new object[] { percent });
                return;
            }
            // An empty argument means the percentage is computed from the bar. Value 7 of 23 gives
            // 30.43, formatted with f0 as "30%".
            if (string.IsNullOrEmpty(percent))
            {
                percent = (Convert.ToDecimal(progressBar1.Value) / (Convert.ToDecimal(progressBar1.Maximum)) * Convert.ToDecimal(100)).ToString("f0") + "%";
            }

            lblProgressPercent.Text = percent;
        }

        private void ZipFile_ExtractProgress(object sender, ExtractProgressEventArgs e)
        {
            // Events with EntriesTotal 0 and entries already logged are ignored. For the rest the
            // bar is set straight from the library's counters; 5 of 20 entries gives 25%.
            if (e.EntriesTotal > 0 && !lstTemp.Contains(e.CurrentEntry.FileName))
            {
                lstTemp.Add(e.CurrentEntry.FileName);
                ReportLogger(e.CurrentEntry.FileName, true);
                progressBar1.Maximum = e.EntriesTotal;
                progressBar1.Value = e.EntriesExtracted;
                var percent = (Convert.ToDecimal(e.EntriesExtracted) / (Convert.ToDecimal(e.EntriesTotal)) * new decimal(100)).ToString("f0") + "%";
                ReportPercentProcess(percent);
            }
        }

        /// <summary>
        /// 创建许可证服务快捷方式
        /// </summary>
        /// <param name="licenceServerPath"></param>
        private void LicenseServerShortCut(string licenceServerPath)
        {
            //创建桌面快捷方式
            IWshRuntimeLibrary.WshShellClass wshShell = new IWshRuntimeLibrary.WshShellClass();
            // The shortcut is replaced only when the current user's desktop already has one whose
            // name contains ProductName and the fixed suffix. The new one points at
            // ServiceConfig.exe in the license folder, with license.ico from that folder as its
            // icon.
            IWshRuntimeLibrary.IWshShortcut wUninstallLink;
            string commonDesktop = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            string[] files = Directory.GetFiles(commonDesktop);
            string productName = ConfigurationManager.AppSettings["ProductName"].ToString();
            if (files.Any(t => (t.IndexOf(productName + "许可证服务管理器.lnk") != -1)))
            {
                var pathFile = files.First(t => (t.IndexOf(productName + "许可证服务管理器.lnk") != -1));


                File.Delete(pathFile);
                wUninstallLink = (IWshRuntimeLibrary.IWshShortcut)wshShell.CreateShortcut(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + string.Format("\\{0}许可证服务管理器.lnk", productName));
                wUninstallLink.TargetPath = Path.Combine(licenceServerPath, @"ServiceConfig.exe");
                wUninstallLink.WorkingDirectory = licenceServerPath;
                wUninstallLink.IconLocation = Path.Combine(licenceServerPath, "license.ico");
                wUninstallLink.WindowStyle = 1;
                wUninstallLink.Save();
            }
        }

        /// <summary>
        /// 判断是否支持xcopy
        /// </summary>
        /// <returns></returns>
        private bool isSupportXCopy()
        {
            // True when "xcopy /?" can be started and runs to exit; false when starting it throws.
            var result = true;
            ProcessStartInfo info = new ProcessStartInfo();
            info.CreateNoWindow = true;
            info.UseShellExecute = false;
            info.FileName = "xcopy";
            info.WindowStyle = ProcessWindowStyle.Hidden;
            info.Arguments = " /?";
            try
            {
                using (Process p1 = Process.Start(info))
                {
                    p1.WaitForExit();
                }
            }
            catch (Exception ex_)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 文件夹复制，保留目录结构
        /// </summary>
        /// <param name="SolutionDirectory">源目录</param>
        /// <param name="TargetDirectory">目标目录</param>
        private void batCopyDir2(string SolutionDirectory, string TargetDirectory)
        {
            // Runs xcopy and waits for it: /e copies subfolders including empty ones, /y
            // overwrites without asking, /I treats the target as a folder. Start failures are
            // rethrown.
            ProcessStartInfo info = new ProcessStartInfo();
            info.CreateNoWindow = true;
            info.UseShellExecute = false;
            info.FileName = "xcopy.exe";
            info.WindowStyle = ProcessWindowStyle.Hidden;
            info.Arguments = "\"" + SolutionDirectory + "\"" + " " + "\"" + TargetDirectory + "\"" + " /e /y /I";
            try
            {
                using (Process p1 = Process.Start(info))
                {
                    p1.WaitForExit();
                }
            }
            catch (Exception ex_)
            {
                throw ex_;
            }
        }

        /// <summary>
        /// 文件夹复制，保留目录结构
        /// </summary>
        /// <param name="SolutionDirectory">源目录</param>
        /// <param name="TargetDirectory">目标目录</param>
        private void batCopyDir(string SolutionDirectory, string TargetDirectory)
        {
            //设定程序运行的StartInfo属性
            ProcessStartInfo info = new ProcessStartInfo();
            // Runs the same xcopy through cmd.exe with redirected input and output. The command is
            // written to standard input, and closing the writer lets cmd exit after it. Output
            // lines are read asynchronously by exeProcess_OutputDataReceived.
            info.CreateNoWindow = true;
            info.UseShellExecute = false;
            info.FileName = "cmd.exe ";
            info.WindowStyle = ProcessWindowStyle.Hidden;
            try
            {
                using (Process p1 = new Process())
                {
                    p1.StartInfo = info;
                    // StartInfo holds the same object as info, so redirect flags set after the
                    // assignment but before Start still apply.
                    info.RedirectStandardOutput = true; // 重定向标准输出
                    info.RedirectStandardInput = true;  // 接受来自调用程序的输入信息
                    p1.OutputDataReceived += new DataReceivedEventHandler(exeProcess_OutputDataReceived);
                    p1.Start();

                    //将命令写入标准输入
                    StreamWriter writer = p1.StandardInput;
                    writer.WriteLine("xcopy \"" + SolutionDirectory + "\" \"" + TargetDirectory + "\"  /e /y /I");
                    writer.Close();

                    //开始输出重定向
                    p1.BeginOutputReadLine();
                    //等待exe运行结束
                    p1.WaitForExit();
                }
            }
            catch (Exception ex_)
            {
                throw ex_;
            }
        }

        /// <summary>
        /// 异步exe输出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void exeProcess_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Each non-empty output line is prepended to the shared buffer, which is logged and
            // cleared once it passes 1000 characters. Each line also advances the bar by one.
            if (!string.IsNullOrEmpty(e.Data))
            {
                myStringBuilderObj.Insert(0, myStringBuilderObj.Length == 0 ? e.Data : e.Data + "\r\n");
                if (myStringBuilderObj.Length > 1000)
                {
                    ReportLogger(myStringBuilderObj.ToString(), true);
                    myStringBuilderObj.Clear();
                }
                ReportProcess(1);
                ReportPercentProcess("");
            }
        }

        /// <summary>
        /// Static, so it is shared by every instance of the form. CopyDir and the xcopy output
        /// handler both write into it, and UpgradeWeb clears it before each site's copy.
        /// </summary>
        private static StringBuilder myStringBuilderObj = new StringBuilder();

        /// <summary>
        /// 文件夹逐级复制，保持原有目录结构
        /// </summary>
        /// <param name="srcPath">源文件夹路径</param>
        /// <param name="destPath">目标文件夹路径</param>
        private void CopyDir(string srcPath, string destPath)
        {
            try
            {
                // Ensures a trailing separator so destPath plus a file name can be joined by plain
                // concatenation below.
                if (destPath[destPath.Length - 1] != Path.DirectorySeparatorChar)//目标目录如果不是以xx/结尾需要把xx/加上。
                {
                    destPath += Path.DirectorySeparatorChar;
                }
                if (!Directory.Exists(destPath))
                {
                    Directory.CreateDirectory(destPath);//如果目标目录不存在，先创建目录。
                }

                string[] files = Directory.GetFileSystemEntries(srcPath);//获取源目录下的文件或者文件夹。
                foreach (string path in files)//遍历源目录下所有的文件和文件夹
                {
                    // Subfolders are copied by recursion into the matching folder name under the
                    // target.
                    if (Directory.Exists(path))//如果path为目录，递归调用此函数。
                    {
                        CopyDir(path, destPath + Path.GetFileName(path));
                    }
                    else//如果为文件，直接复制
                    {
                        var fileName = Path.GetFileName(path);
                        if (File.Exists(destPath + fileName))
                        {
                            FileInfo destFileInfo = new FileInfo(destPath + fileName);
                            // A read-only target has the attribute cleared before the overwrite.
                            // This happens even when the file is then skipped by the filter.
                            if (destFileInfo.IsReadOnly)
                            {
                                destFileInfo.Attributes |= FileAttributes.Archive;
                                destFileInfo.IsReadOnly = false;
                            }
                            //升级系统时不能更新的文件，屏蔽相关的文件不进行更新
                            if (!Global.FILTER_FILES.Contains(fileName.ToUpper()))
                            {
                                myStringBuilderObj.Insert(0, myStringBuilderObj.Length == 0 ? fileName : fileName + "\r\n");
                                File.Copy(path, destPath + fileName, true);
                            }
                        }
                        else if (!Global.FILTER_FILES.Contains(fileName.ToUpper()))
                        {
                            myStringBuilderObj.Insert(0, myStringBuilderObj.Length == 0 ? fileName : fileName + "\r\n");
                            File.Copy(path, destPath + fileName, true);
                        }
                        // The bar advances once per file, including filtered files, to match
                        // GetDirectoryFilesCount. It is set directly from the worker thread, which
                        // the constructor's cross-thread setting allows.
                        if (progressBar1.Value + 1 > progressBar1.Maximum)
                        {
                            progressBar1.Value = progressBar1.Maximum;
                        }
                        else
                        {
                            progressBar1.Value = progressBar1.Value + 1;
                        }
                        if (myStringBuilderObj.Length > 200)
                        {
                            ReportLogger(myStringBuilderObj.ToString(), true);
                            myStringBuilderObj.Clear();
                            ReportPercentProcess("");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown and rethrown, so the caller (and UpgradeSingleSite) sees the
                // failure.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                throw;
            }
        }
        private long GetDirectoryFilesCount(string path)
        {
            // Counts files recursively by adding to _totalCount, so the caller must zero that
            // field first. The recursive call's return value is not needed because it adds to the
            // same field; 2 files plus a subfolder holding 3 gives 5.
            DirectoryInfo dir = new DirectoryInfo(path);
            string[] files = Directory.GetFileSystemEntries(path);//获取源目录下的文件或者文件夹。
            foreach (string p in files)
            {
                if (Directory.Exists(p))//如果path为目录，递归调用此函数。
                {
                    GetDirectoryFilesCount(Path.GetFullPath(p));
                }
                else
                {
                    _totalCount += 1;
                }
            }
            return _totalCount;
        }

        private SortedDictionary<string, DirectoryInfo> GetAllUpgradePatchSQL(SiteConfigInfo site)
        {
            // Returns null after logging and showing a message when PatchSQL is missing. Otherwise
            // returns the immediate subfolders keyed by Name plus the PatchSQL folder itself,
            // sorted by name.
            SortedDictionary<string, DirectoryInfo> sortedDictionary = new SortedDictionary<string, DirectoryInfo>();
            DirectoryInfo directoryInfo = new DirectoryInfo(Path.Combine(site.strInstallPath, "PatchSQL"));
            if (!directoryInfo.Exists)
            {
                ReportLogger(string.Format("目录不存在：{0}\r\n", directoryInfo.FullName), true);
                MessageBox.Show(string.Format("目录不存在：{0}", directoryInfo.FullName), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            foreach (var item in directoryInfo.GetDirectories())
            {
                sortedDictionary.Add(item.Name, item);
            }
            sortedDictionary.Add(directoryInfo.Name, directoryInfo);
            return sortedDictionary;
        }

        /// <summary>
        /// 备份数据库
        /// </summary>
        /// <param name="connectionString"></param>
        private string BackupDatabase(string connectionString)
        {
            // Delegates to DbHelper.BackupDatabase and returns its string.
            return DbHelper.BackupDatabase(connectionString);
        }

        private SortedDictionary<string, DirectoryInfo> GetAllUpgradeSQL(SortedDictionary<string, DirectoryInfo> sortedDictionary, DirectoryInfo directoryInfo, int level = 0)
        {
            // Pre-order walk keyed by full path. The start folder is level 0, and anything below
            // level 10 is not added. Because SortedDictionary orders by path text, BFSSort
            // re-orders the result by depth.
            if (level > 10) return sortedDictionary;
            DirectoryInfo[] dirs = directoryInfo.GetDirectories();
            sortedDictionary.Add(directoryInfo.FullName, directoryInfo);

            if (dirs.Count() > 0)
            {
                foreach (DirectoryInfo directory in dirs)
                {
                    GetAllUpgradeSQL(sortedDictionary, directory, level + 1);
                }
            }

            return sortedDictionary;
        }

        private void btnCompleted_Click(object sender, EventArgs e)
        {
            // Close, and Escape once Close is enabled, end the whole application rather than just
            // this form.
            Application.Exit();
        }

        private void frmUpgradeSystem_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape is honoured only after the upgrade finished or was cancelled, because only
            // then is btnCompleted enabled.
            if (btnCompleted.Enabled && e.KeyCode == Keys.Escape)
            {
                Application.Exit();
            }
        }

        private void txtContent_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the log box moves focus to Close once it is enabled.
            if (btnCompleted.Enabled)
            {
                if (e.KeyCode == Keys.Return)
                {
                    btnCompleted.Focus();
                }
            }
        }

        private void frmUpgradeSystem_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private bool checkIsLicenseNeedUpdate(string targetPath, string webPath)
        {
            // False when either folder or either LicenseService.exe is missing. True only when the
            // packaged file's FileVersion or ProductVersion compares as newer.
            bool result = false;
            if (!Directory.Exists(webPath) || !Directory.Exists(targetPath))
                return false;
            string source = Path.Combine(webPath, "LicenseService.exe");
            string target = Path.Combine(targetPath, "LicenseService.exe");

            if (!File.Exists(source) || !File.Exists(target))
                return false;
            var source_versionInfo = FileVersionInfo.GetVersionInfo(source);
            var target_versionInfo = FileVersionInfo.GetVersionInfo(target);

            if ((!string.IsNullOrEmpty(source_versionInfo.FileVersion) && !string.IsNullOrEmpty(target_versionInfo.FileVersion))
                || (!string.IsNullOrEmpty(source_versionInfo.ProductVersion) && !string.IsNullOrEmpty(target_versionInfo.ProductVersion)))
            {
                if (CompareVersion(source_versionInfo.FileVersion, target_versionInfo.FileVersion)
                    || CompareVersion(source_versionInfo.ProductVersion, target_versionInfo.ProductVersion))
                {
                    result = true;
                }
            }
            return result;
        }

        private bool CompareVersion(string v1, string v2)
        {
            string[] vs1 = v1.Split('.');
            string[] vs2 = v2.Split('.');
            if (vs1.Length == 4)
            {
                if (vs2.Length < 4) return true;
                bool rs = false;
                for (int i = 0; i < 4; i++)
                {
                    if (IntParse(vs1[i]) > IntParse(vs2[i]))
                    {
                        rs = true;
                        break;
                    }
                    if (IntParse(vs1[i]) < IntParse(vs2[i]))
                    {
                        break;
                    }
                }
                return rs;
            }
            return false;
        }

        private Int32 IntParse(string str)
        {
            // Unparsable text counts as 0, so "abc" or an empty part compares as 0.
            Int32 rs = 0;
            Int32.TryParse(str, out rs);
            return rs;
        }


        private bool checkSiteUpgradeSuccess(SiteConfigInfo site)
        {
            // Missing extraction or install folders, or missing bin folders, count as success.
            // Otherwise each DLL listed for the APP_CODE must not be older than its packaged copy.
            // File.Copy keeps the source's last-write time, so an older target means that file was
            // not replaced.
            bool result = true;
            string sourcePath = StrContants.ZIP_EXTRACT_POSITION;
            string targetPath = site.strInstallPath;

            if (!Directory.Exists(sourcePath) || !Directory.Exists(targetPath))
                return true;

            string sourceBin = Path.Combine(sourcePath, "bin");
            string targetBin = Path.Combine(targetPath, "bin");
            //目录异常，默认升级成功
            if (!Directory.Exists(sourceBin) || !Directory.Exists(targetBin))
                return true;

            // ESHOPFS5 and unlisted codes have no DLL list, so those sites always pass.
            var appCode = StrContants.APP_CODE.ToUpper();
            var orUserDll = new List<string>();
            switch (appCode)
            {
                case "ESHOP5":
                case "EWEIGHT5":
                case "EBEAUTY5.5":
                    orUserDll.AddRange(StrContants.ESHOP5_DLL_LIST);
                    break;
                case "ESHOPFS5":
                    break;
                case "BRINORIA6":
                    orUserDll.AddRange(StrContants.BRINORIA6_DLL_LIST);
                    break;
                default:
                    break;
            }
            foreach (var dll in orUserDll)
            {
                try
                {
                    if (string.IsNullOrEmpty(dll))
                    {
                        continue;
                    }
                    var targetDllFile = Path.Combine(targetBin, dll);
                    var sourceDllFile = Path.Combine(sourceBin, dll);
                    if (!File.Exists(targetDllFile) || !File.Exists(sourceDllFile))
                    {
                        continue;
                    }
                    DateTime targetDateTime = File.GetLastWriteTime(targetDllFile);
                    DateTime sourceDateTime = File.GetLastWriteTime(sourceDllFile);

                    if (DateTime.Compare(targetDateTime, sourceDateTime) < 0)
                    {
                        result = false;
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // A DLL whose timestamps cannot be read is skipped rather than failing the
                    // check.
                    continue;
                }
            }
            return result;
        }

        /// <summary>
        /// 静默安装Boss3
        /// </summary>
        /// <param name="site"></param>
        private void BossAssist3QuietInstall(SiteConfigInfo site)
        {
            // Has two stages. While the registry flag BossAssistV3 under BOSS3_REG_PATH is absent
            // or "0", the helper package is copied, extracted, its server exe started and the flag
            // set to "1". Then, when a registration GUID can be read from the database, the
            // auto-registration package is refreshed, extracted and run.
            ReportLogger("老板助手3静默安装...", true);
            Global.Write("Boss3 开始安装...");
            var keyParentPath = StrContants.BOSS3_REG_PATH;
            if (string.IsNullOrEmpty(keyParentPath)) return;
            if (!Directory.Exists(StrContants.BOSS3_Install_ROOT))
            {
                Directory.CreateDirectory(StrContants.BOSS3_Install_ROOT);
            }
            string boss3Dir = Path.Combine(site.strInstallPath, StrContants.BOSS3_ROOT);
            if (!Directory.Exists(boss3Dir))
            {
                Directory.CreateDirectory(boss3Dir);
            }
            #region 升级进程
            string publishZipFile = Path.Combine(Application.StartupPath, ConfigurationManager.AppSettings["MainBusinessSystemZipFile"].ToString());
            string zipExtractedTo = Path.Combine(Path.GetDirectoryName(publishZipFile), Path.GetFileNameWithoutExtension(publishZipFile));
            //判断是否已经安装boss3服务程序
            var SingleSource = SIRegHelper.GetRegistryKey(keyParentPath, "BossAssistV3", "0");
            var source = Path.Combine(zipExtractedTo, StrContants.BOSS3_ROOT, "boss3autoreg.zip");
            var service = Path.Combine(zipExtractedTo, StrContants.BOSS3_ROOT, "bosshelper3.zip");
            var boss3Zip = Path.Combine(StrContants.BOSS3_Install_ROOT, "bosshelper3.zip");
            // The copied zip is deleted in finally whether extraction succeeded or not. The flag
            // is set only when the extracted server exe exists and was launched.
            if (SingleSource.Equals("0"))
            {
                Global.Write("Boss3服务程序 开始安装...");
                try
                {
                    if (File.Exists(boss3Zip))
                    {
                        FileInfo destFileInfo = new FileInfo(boss3Zip);
                        if (destFileInfo.IsReadOnly)
                        {
                            destFileInfo.Attributes |= FileAttributes.Archive;
                            destFileInfo.IsReadOnly = false;
                        }
                    }
                    File.Copy(service, boss3Zip, true);
                    Global.Write("Boss3 服务程序Zip 开始释放...");

                    using (ZipFile zip = ZipFile.Read(boss3Zip, new ReadOptions { Encoding = Encoding.GetEncoding("gb2312") }))
                    {
                        zip.ExtractAll(Path.Combine(Path.GetDirectoryName(boss3Zip), Path.GetFileNameWithoutExtension(boss3Zip)), ExtractExistingFileAction.OverwriteSilently);
                    }
                    if (File.Exists(Path.Combine(StrContants.BOSS3_Install_ROOT, Path.GetFileNameWithoutExtension(boss3Zip), "BossHelperOfflineServer.exe")))
                    {
                        Global.Write("Boss3服务程序 开始启动...");
                        RunLocalEXE.Run(Path.Combine(Path.Combine(StrContants.BOSS3_Install_ROOT, Path.GetFileNameWithoutExtension(boss3Zip)), "BossHelperOfflineServer.exe"), "");
                        SIRegHelper.SetRegistryKey(keyParentPath, "BossAssistV3", "1");
                    }
                }
                catch (Exception ex)
                {
                    Global.Write("Boss3 :" + ex.Message);
                }
                finally
                {
                    if (File.Exists(boss3Zip))
                    {
                        try
                        {
                            File.Delete(boss3Zip);
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }

            }
            Global.Write("Boss3自动注册程序 开始释放...");
            //读取自动注册程序需要的配置信息
            //判断是否获取到boss3需要的安装注册值
            string guid = Global.GetBoss3RegGuid(site.connectionString);
            if (string.IsNullOrEmpty(guid))
            {
                Global.Write("Boss3 无法获取guid，结束自动注册...");
            }
            else
            {
                string regStr = GetBoss3RegInfo(site, guid);
                var regParam = regStr.Split(',');
                // Field 5 of the registration text is the cpu code and GUID joined by "_" (see
                // GetBoss3RegInfo), so IDs[0] is the cpu code and IDs[1] the GUID. An empty
                // registration text splits into one field and leaves IDs null.
                var IDs = regParam.Length > 5 ? regParam[5].Split('_') : null;
                var IniPath = Path.Combine(StrContants.BOSS3_Install_ROOT, "autoreg.ini");
                var curMd5 = Global.GetLocalSysParam("Options", "MD5", "", IniPath);
                //升级zip文件
                var targetMD5 = Global.GetMD5HashFromFile(source);
                var boss3AutoRegZip = Path.Combine(StrContants.BOSS3_Install_ROOT, "boss3autoreg.zip");
                //已有zip文件不存在才进行替换
                //或者已有zip的md5码和相应的md5码现则不同才进行覆盖
                if (File.Exists(boss3AutoRegZip))
                {
                    FileInfo destFileInfo = new FileInfo(boss3AutoRegZip);
                    if (destFileInfo.IsReadOnly)
                    {
                        destFileInfo.Attributes |= FileAttributes.Archive;
                        destFileInfo.IsReadOnly = false;
                    }
                }
                // The packaged zip is copied when no MD5 is recorded in autoreg.ini, when no local
                // zip exists, or when the recorded MD5 differs from the packaged file's.
                if (File.Exists(source)
                    && (string.IsNullOrEmpty(curMd5) ||
                    !File.Exists(boss3AutoRegZip) ||
                    (!string.IsNullOrEmpty(curMd5) && !string.IsNullOrEmpty(targetMD5) && !curMd5.Equals(targetMD5))))
                {
                    File.Copy(source, boss3AutoRegZip, true);
                }
                //清理目录
                if (Directory.Exists(Path.Combine(StrContants.BOSS3_Install_ROOT, Path.GetFileNameWithoutExtension(boss3AutoRegZip))))
                {
                    Global.Write("Boss3 开始清理自动注册目录...");
                    try
                    {
                        Directory.Delete(Path.Combine(StrContants.BOSS3_Install_ROOT, Path.GetFileNameWithoutExtension(boss3AutoRegZip)), true);
                    }
                    catch (Exception ex)
                    {
                        Global.Write("清理boss3 自动注册目录失败,错误信息:" + ex.Message);
                    }
                }
                //拷贝后覆盖
                Global.Write("Boss3 释放自动注册文件...");
                //释放
                using (ZipFile zip = ZipFile.Read(boss3AutoRegZip, new ReadOptions { Encoding = Encoding.GetEncoding("gb2312") }))
                {
                    zip.ExtractAll(Path.Combine(Path.GetDirectoryName(boss3AutoRegZip), Path.GetFileNameWithoutExtension(boss3AutoRegZip)), ExtractExistingFileAction.OverwriteSilently);
                }


                // A complete registration text has seven fields, so Length > 6 holds for it, and
                // both parts of field 5 must be non-empty.
                if (regParam.Length > 6 && IDs != null && !string.IsNullOrEmpty(IDs[0]) && !string.IsNullOrEmpty(IDs[1]))
                {
                    //生成自动注册文件
                    FileStream fs = File.Open("c://boss3reg.txt", FileMode.Create, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(regStr);
                    sw.Flush();
                    sw.Close();
                    fs.Close();

                    //运行自动注册程序      
                    if (File.Exists(Path.Combine(StrContants.BOSS3_Install_ROOT, Path.GetFileNameWithoutExtension(boss3AutoRegZip), "BossHelper_autoregServer.exe")))
                    {
                        Global.Write("Boss3自动注册程序 开始启动...");
                        RunLocalEXE.Run(Path.Combine(Path.Combine(StrContants.BOSS3_Install_ROOT, Path.GetFileNameWithoutExtension(boss3AutoRegZip)), "BossHelper_autoregServer.exe"), "");
                        // The MD5 is recorded only after the registration exe was launched, so a
                        // run that never reached it copies the package again next time.
                        Global.SetLocalSysParam("Options", "MD5", targetMD5, IniPath);
                    }
                }
                Global.Write("Boss3 结束安装...");
            }

            #endregion
        }

        /// <summary>
        /// 获取Boss3的注册信息
        /// </summary>
        /// <param name="site"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        private string GetBoss3RegInfo(SiteConfigInfo site, string guid)
        {
            // Builds the seven comma-separated registration fields: server, port, site database,
            // instance, APP_CODE, cpu code_GUID and the authorization code. Returns an empty
            // string when no server name can be read from the connection string.
            string serverName = "";
            string dbPort = "";
            string dbName = "";

            string strConn = site.connectionString;
            // The regex needs "Data Source=" followed directly by a "database=" key and is
            // case-sensitive. Group 1 holds the server text; group 2 is not used.
            var reg = new Regex(@"Data Source\s*=([^;]*?);\s*database\s*=(\S+)\s*;");
            var matchs = reg.Match(strConn);
            if (matchs != null && matchs.Groups.Count > 2)
            {
                var serverAndDb = matchs.Groups[1].Value;
                var serverSplitIndex = serverAndDb.IndexOf('\\');
                var dbSplitIndex = serverAndDb.IndexOf(',');
                // The backslash splits server and instance, and the comma splits off the port.
                // "srv\inst,1433" gives server "srv", instance "inst" in dbName, port "1433";
                // "srv,1500" gives server "srv", port "1500".
                if (serverSplitIndex >= 0)
                {
                    serverName = serverAndDb.Substring(0, serverSplitIndex);
                    if (dbSplitIndex >= 0)
                    {
                        dbName = serverAndDb.Substring(serverSplitIndex + 1, dbSplitIndex - serverSplitIndex - 1);
                        dbPort = serverAndDb.Substring(dbSplitIndex + 1);
                    }
                    else
                    {
                        dbName = serverAndDb.Substring(serverSplitIndex);
                    }

                }
                else
                {
                    if (dbSplitIndex >= 0)
                    {
                        serverName = serverAndDb.Substring(0, dbSplitIndex);
                        dbPort = serverAndDb.Substring(dbSplitIndex + 1);
                    }
                    else
                    {
                        serverName = serverAndDb;
                    }
                }
            }
            if (string.IsNullOrEmpty(serverName)) return "";
            // "." and localhost become 127.0.0.1. An empty port becomes SQL Server's default 1433,
            // and an empty instance becomes the default instance name mssqlserver.
            if (serverName == "." || serverName.ToUpper() == "localhost".ToUpper())
            {
                serverName = "127.0.0.1";
            }
            if (string.IsNullOrEmpty(dbPort))
            {
                dbPort = "1433";
            }
            if (string.IsNullOrEmpty(dbName))
            {
                dbName = "mssqlserver";
            }

            /**
 *生成注册信息
 */

            LockHelper lockHelper = new LockHelper(serverName);
            var productId = 0;
            string cpuCode = "";
            string boss3appcode = "";
            string custappcode = "";
            var custDbName = site.databaseName;
            switch (StrContants.APP_CODE.ToUpper())
            {
                case "ESHOP5":
                    {
                        productId = 87;
                        break;
                    }
                case "EBEAUTY5.5":
                    {
                        productId = 86;
                        break;
                    }
                case "ESHOPFS5":
                    {
                        productId = 80;
                        break;
                    }
                case "EWEIGHT5":
                    {
                        productId = 88;
                        break;
                    }
                case "BRINORIA6":
                    productId = 59;
                    break;
            }
            int retState = lockHelper.GrantInfoSoftV2(site.databaseName, productId, ref cpuCode, ref boss3appcode, ref custappcode);
            // Any non-zero return replaces the cpu code with eight zeros and clears the
            // authorization code.
            if (retState != 0)
            {
                cpuCode = "00000000";
                boss3appcode = "";
            }
            //截取方括号中的授权码
            var reg1 = new Regex(@"(?:\S\s)*\[([^\]]*)\]");
            var match1 = reg1.Match(boss3appcode);
            if (match1 != null && match1.Groups.Count > 1)
            {
                boss3appcode = match1.Groups[1].Value;
            }

            // Values are joined with commas and not escaped, and the same order is read back by
            // BossAssist3QuietInstall.
            var result = string.Format("{0},{1},{2},{3},{4},{5},{6}", serverName, dbPort, custDbName, dbName, StrContants.APP_CODE, cpuCode + "_" + guid, boss3appcode);

            Global.Write("boss3 注册信息: " + result);

            return result;
        }

        /// <summary>
        /// Disposes the designer container when there is one, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires the Load, KeyDown and FormClosed handlers that drive the
        /// upgrade and exit. btnCompleted starts disabled and is enabled only by the cancelled or
        /// completed paths.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.btnCompleted = new System.Windows.Forms.Button();
            this.lblProgressPercent = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTips = new System.Windows.Forms.Label();
            this.lblCompleted = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.SystemColors.Control;
            this.progressBar1.ForeColor = System.Drawing.Color.Lime;
            this.progressBar1.Location = new System.Drawing.Point(25, 83);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(473, 18);
            this.progressBar1.TabIndex = 0;
            // 
            // txtContent
            // 
            this.txtContent.BackColor = System.Drawing.Color.Black;
            this.txtContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtContent.ForeColor = System.Drawing.Color.Green;
            this.txtContent.Location = new System.Drawing.Point(25, 104);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ReadOnly = true;
            this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtContent.Size = new System.Drawing.Size(502, 209);
            this.txtContent.TabIndex = 1;
            this.txtContent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtContent_KeyDown);
            // 
            // btnCompleted
            // 
            this.btnCompleted.Enabled = false;
            this.btnCompleted.Location = new System.Drawing.Point(452, 337);
            this.btnCompleted.Name = "btnCompleted";
            this.btnCompleted.Size = new System.Drawing.Size(75, 23);
            this.btnCompleted.TabIndex = 2;
            this.btnCompleted.Text = "关闭";
            this.btnCompleted.UseVisualStyleBackColor = true;
            this.btnCompleted.Click += new System.EventHandler(this.btnCompleted_Click);
            // 
            // lblProgressPercent
            // 
            this.lblProgressPercent.AutoSize = true;
            this.lblProgressPercent.Location = new System.Drawing.Point(509, 85);
            this.lblProgressPercent.Name = "lblProgressPercent";
            this.lblProgressPercent.Size = new System.Drawing.Size(17, 12);
            this.lblProgressPercent.TabIndex = 3;
            this.lblProgressPercent.Text = "0%";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblTips);
            this.panel1.Controls.Add(this.lblCompleted);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(554, 57);
            this.panel1.TabIndex = 21;
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Location = new System.Drawing.Point(38, 26);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(155, 12);
            this.lblTips.TabIndex = 1;
            this.lblTips.Text = "升级正在进行中，请稍候...";
            // 
            // lblCompleted
            // 
            this.lblCompleted.AutoSize = true;
            this.lblCompleted.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCompleted.Location = new System.Drawing.Point(23, 9);
            this.lblCompleted.Name = "lblCompleted";
            this.lblCompleted.Size = new System.Drawing.Size(57, 12);
            this.lblCompleted.TabIndex = 0;
            this.lblCompleted.Text = "正在升级";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.ForeColor = System.Drawing.SystemColors.Control;
            this.panel3.Location = new System.Drawing.Point(-3, 322);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(557, 4);
            this.panel3.TabIndex = 20;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.ForeColor = System.Drawing.SystemColors.Control;
            this.panel2.Location = new System.Drawing.Point(-3, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(557, 4);
            this.panel2.TabIndex = 22;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(24, 67);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(403, 14);
            this.lblStatus.TabIndex = 23;
            this.lblStatus.Text = "处理状态:";
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Font = new System.Drawing.Font("宋体", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSpeed.ForeColor = System.Drawing.Color.Fuchsia;
            this.lblSpeed.Location = new System.Drawing.Point(439, 69);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(50, 10);
            this.lblSpeed.TabIndex = 24;
            this.lblSpeed.Text = "加速中...";
            this.lblSpeed.Visible = false;
            // 
            // frmUpgradeSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 372);
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lblProgressPercent);
            this.Controls.Add(this.btnCompleted);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = Resource1.Icon;
            this.MaximizeBox = false;
            this.Name = "frmUpgradeSystem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SISSiShop服装管理系统3 升级工具";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmUpgradeSystem_FormClosed);
            this.Load += new System.EventHandler(this.frmUpgradeSystem_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmUpgradeSystem_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
