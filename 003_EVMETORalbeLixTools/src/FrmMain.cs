/*
 * Runs the main window of a monitoring tool. The constructor reads the "Version" setting and shows
 * or hides feature entries to match it. It starts the scheduled data clean timer only for one
 * version, and sets the service icons from the state of the configured Windows service. After the
 * window first appears, FrmMain_Shown connects to the database, retrying for up to about a minute,
 * and registers the program to run at logon once. The four function cards collapse and expand with
 * paired click handlers. Most entries load a tool form from another assembly by name and show it
 * modally, and the top strip lets the borderless window be dragged.
 */
using System;
using System.Windows.Forms;
using EVMETOR.Common;
using SIString = PubPromotionFunc.Commen.SIString;
using System.ServiceProcess;
using System.Configuration.Install;
using System.Drawing;
using System.Runtime.InteropServices;  
using System.IO;
using EVMETOR.albeLix.UIControl;
using Microsoft.Win32;
using System.Reflection;
using System.Threading;

namespace EVMETOR.albeLix.Tools
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Fallback for the "Version" setting, used in the constructor, lbSJDR_Click and ConnectDB.
        /// AutoRunApps also appends it to a folder path.
        /// </summary>
        string VersionRegedit = "soldabex11";
        /// <summary>
        /// Set by panel2_MouseDown and cleared by panel2_MouseUp or panel2_MouseLeave.
        /// panel2_MouseMove moves the window only while it is true.
        /// </summary>
        private bool beginMove = false;
        /// <summary>
        /// Day (yyyy-MM-dd) of the last scheduled clean that timer1_Tick started. It starts empty,
        /// so the first matching minute on any day triggers a run.
        /// </summary>
        private string lastCleanDate = "";
        //用于记录鼠标坐标
        int currentXPosition;
        /// <summary>
        /// Together with currentXPosition, this is the last screen cursor position seen during a
        /// title-strip drag. Each move applies only the difference since this point, then stores
        /// the new point.
        /// </summary>
        int currentYPosition;
        /// <summary>
        /// Window class style bit that gives a window a drop shadow. It is OR-ed into the class
        /// style in the constructor because the form is set to FormBorderStyle.None and would
        /// otherwise have no edge.
        /// </summary>
        const int CS_DropSHADOW = 0x20000;
        /// <summary>
        /// Index that tells GetClassLong and SetClassLong to read or write the class style word.
        /// </summary>
        const int GCL_STYLE = (-26);
       
        /// <summary>
        /// 无边框窗体添加边框样式     初始化
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="nIndex"></param>
        /// <param name="dwNewLong"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "SetClassLong", CharSet = CharSet.Auto)]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Reads the current class style so the shadow bit can be added without clearing the bits
        /// already set.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetClassLong", CharSet = CharSet.Auto)]
        public static extern int GetClassLong(IntPtr hwnd, int nIndex);
        /// <summary>
        /// Builds the controls, applies version-based visibility, optionally starts the clean
        /// timer, and sets the service icons. The order below matters because later steps overwrite
        /// visibility set by earlier ones.
        /// </summary>
        public FrmMain()
        {
            // Every control touched below is created here, so this call must come first.
            InitializeComponent();
    
            // Reading this.Handle forces the window handle to exist. The class style is then read,
            // OR-ed with the shadow bit, and written back.
            SetClassLong(this.Handle, GCL_STYLE, GetClassLong(this.Handle, GCL_STYLE) | CS_DropSHADOW);
            // Runs before the Version check, so these entries are hidden even when the method
            // returns early below.
            VersionFunManage();
            // Version falls back to VersionRegedit when the key is absent. An empty result is
            // still handled below.
            string Version = Gfunc.GetConfigValue("Version", VersionRegedit);
            if (string.IsNullOrEmpty(Version))
            {
                // On an empty Version the constructor stops here. InitFuncVisible, InitUiDisplay,
                // the timer and RefreshServiceStatus are all skipped, so the designer defaults
                // remain.
                MessageBox.Show("请设置配置文件eBakConfig.ini中Version项", Gfunc.AppTitle);
                return;
            }
            // Called after VersionFunManage, so anything it sets to visible overrides the earlier
            // hiding for those controls.
            InitFuncVisible(Version);
            InitUiDisplay(Version);
            // Only the exact string "eWeight5" enables the history-delete entry and the scheduled
            // clean. Any other value hides the entry and leaves timer1 stopped.
            if(Version== "eWeight5")
            {
                lbLSSJSC.Visible = true;
                picLSSJSC.Visible = true;
                // A 20000 ms interval fires about three times within each clock minute. That is
                // enough for timer1_Tick to see the configured HH:mm at least once, and
                // lastCleanDate stops the repeats.
                timer1.Interval = 20000;
                timer1.Start();
            }
            else
            {
                // The entry is hidden explicitly so every non-eWeight5 version gets the same
                // result regardless of the designer default.
                lbLSSJSC.Visible = false;
                picLSSJSC.Visible = false;
            }
           
            // Brings picOpen and picServerStart into line with the real service state. Without
            // this call they would keep the designer's not-running images.
            RefreshServiceStatus();

        }
        /// <summary>
        /// Hides the import, lock install and wizard entries for every version.
        /// Gfunc.IsDelegateVersion then decides whether the restore, hidden-settings and IIS
        /// re-register entries also disappear.
        /// </summary>
        private void VersionFunManage()
        {
            lbSJDR.Visible = false;
            picSJDR.Visible = false;
            picAZXFJMS.Visible = false;
            lbAZXFJMS.Visible = false;
            lblZfbWizard.Visible = false;
            picZFBGYSYSC.Visible = false;
            // When IsDelegateVersion is true these six controls keep their designer visibility.
            // lbSJKHY and lblRegisterIIS are visible there, and lblYCGNSZ is not.
            if (!Gfunc.IsDelegateVersion())
            {
                lbSJKHY.Visible = false;
                picSJKHY.Visible = false;
                lblYCGNSZ.Visible = false;
                picYCGNSZ.Visible = false;
                lblRegisterIIS.Visible = false;
                picRegisterIIS.Visible = false;

            }
        
        }
        /// <summary>
        /// Forces the service, settings, log and archive-check controls visible. The net result for
        /// the pre-process entry is hidden.
        /// </summary>
        public void InitFuncVisible(string version)
        { 
            picOpen.Visible = true;
            picServerStart.Visible = true;
            picMonSetting.Visible = true;
            lbMonSetting.Visible = true;
            panel1.Visible = true;
            picSCTBSJ.Visible = true;
            lbSCTBSJ.Visible = true;

            picLog.Visible = true;
            lbLog.Visible = true;
            picDAYCJC.Visible = true;
            lbDAYCJC.Visible = true;

            // These assignments come after the ones a few lines above and win, so picSCTBSJ and
            // lbSCTBSJ end up hidden.
            picSCTBSJ.Visible = false;
            lbSCTBSJ.Visible = false;
           
           
        }
        /// <summary>
        /// Copies the "Site" setting into lblSite. If the setting is empty it shows a message and
        /// leaves the designer text in place.
        /// </summary>
        public void InitUiDisplay(string version)
        {
            // When the key is absent, "SOLDABEX" is used, so the message only appears when the key
            // exists but is empty.
            string site = Gfunc.GetConfigValue("Site", "SOLDABEX");
            if (string.IsNullOrEmpty(site))
            {
                MessageBox.Show("站点名称配置信息缺失!", Gfunc.AppTitle);
                return;
            }
            lblSite.Text = site;
        }


        /// <summary>
        /// Starts the daily clean when the clock minute equals CleanTime and AutoCleanData is "1".
        /// For example, CleanTime "02:30" becomes "02:30:00". A tick at 02:30:15 also produces
        /// "02:30:00" and matches, while a tick at 02:31:05 does not.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Seconds are forced to ":00" so the comparison works at minute precision, whichever
            // second inside the minute the tick lands on.
            string now= DateTime.Now.ToString("HH:mm") + ":00";
            // CleanTime must be in HH:mm form, zero padded, because the match is an exact string
            // comparison. "2:30" would never equal "02:30".
            string cleardatatime= Gfunc.GetConfigValue("CleanTime", "00:00")+ ":00";
            // Any value other than the exact string "1" turns the scheduled clean off, including
            // "true" or " 1".
            string autocleandata= Gfunc.GetConfigValue("AutoCleanData", "0");
            
            if (autocleandata == "1")
            {
                string today = DateTime.Now.ToString("yyyy-MM-dd");
                // Both conditions are needed. The time match alone would fire on every tick in
                // that minute, about three times.
                if(now== cleardatatime && lastCleanDate != today)
                {
                    // Recorded before the thread starts, so the remaining ticks in the same minute
                    // skip even while the clean is still running.
                    lastCleanDate = today;
                    // The clean runs off the UI thread so the window stays responsive. Because
                    // IsBackground is true, the thread does not keep the process alive after
                    // Application.Exit.
                    var t = new Thread(new ThreadStart(CleanData));
                    t.IsBackground = true;
                    t.Start();
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread and touches no controls. It works out a cutoff date of today
        /// minus SaveRecordDay days, formatted yyyy-MM-dd, and passes it to
        /// EVMETOR.Common.CleanData.Clean.
        /// </summary>
        private static void CleanData()
        {
            
            try
            {
                // The value is read on every run, so a change to SaveRecordDay applies to the next
                // scheduled clean without a restart. With the default "30", the cutoff is 30 days
                // before today.
                string SaveRecordDay= Gfunc.GetConfigValue("SaveRecordDay", "30");
                // A new CleanData instance is made per run, so no state is shared between runs.
                EVMETOR.Common.CleanData datadel = new EVMETOR.Common.CleanData();
                // A non-integer SaveRecordDay makes Convert.ToInt32 throw. The error is written
                // to the log.
                datadel.Clean(DateTime.Now.AddDays(-Convert.ToInt32(SaveRecordDay)).ToString("yyyy-MM-dd"));
            }
            catch (Exception e)
            {
                // Only the exception message is logged. The thread then ends, and nothing tells
                // the UI that the clean failed.
                EVMETOR.Common.FileOper.WriteLog(e.Message);
            }
        }

        /// <summary>
        /// Sets the two service images from the live state of the service named by
        /// MonitorServiceName. If the name is empty or the service is not installed, the images are
        /// left as they are.
        /// </summary>
        private void RefreshServiceStatus()
        {
            // An empty default means a missing key and an empty value both lead to the message
            // below.
            string serviceName = Gfunc.GetConfigValue("MonitorServiceName", "");
            if (string.IsNullOrEmpty(serviceName))
            {
                MessageBox.Show("监控服务配置信息缺失!");
                return;
            }
            try
            {
                // If the service is not installed, nothing inside this block runs, so the images
                // keep their current state.
                if (ServiceIsExisted(serviceName))
                {

                    ServiceController sc = new ServiceController(serviceName);

                    if (sc != null)
                    {
                        // Only Running counts as started. Stopped, paused and pending states all
                        // fall through to the not-running images below.
                        if (sc.Status == ServiceControllerStatus.Running)
                        {
                            picOpen.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.Open;
                            picServerStart.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.SysServerStart;
                            return;
                        }
                    }
                    // Reached for every installed service that is not Running.
                    picOpen.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.NoOpen;
                    picServerStart.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.SysServerNoStart;
                }
            }
            catch (Exception e)
            {
                // Any failure while querying the service, such as a lack of rights, shows a
                // generic message and writes the exception text to the log.
                MessageBox.Show("eBak监控服务出现异常", Gfunc.AppTitle);
                EVMETOR.Common.FileOper.WriteLog("eBak监控服务出现异常，错误原因：" + e.Message);
            }

        }

        /// <summary>
        /// Returns true when an installed service has exactly the given ServiceName. The display
        /// name is not compared.
        /// </summary>
        private bool ServiceIsExisted(string serviceName)
        {

            using (var service = new ServiceController())
            {
                service.Refresh();
            }

            // Enumerates the services installed on the local machine. Each check takes a fresh
            // snapshot, so a service installed a moment ago is found.
            ServiceController[] services = ServiceController.GetServices();

            foreach (ServiceController sc in services)
            {
                // String == is ordinal and case sensitive, so MonitorServiceName must match the
                // service key name's casing exactly.
                if (sc.ServiceName == serviceName)
                {
                    return true;
                }
            }
            return false;
        }
      
        /// <summary>
        /// Toggles the monitor service. A running service is stopped and any other state is
        /// started. If the service is missing, the user is offered an install followed by a start.
        /// </summary>
        public void picServerStart_Click(object sender, EventArgs e)
        {
            try
            {
                // Read on each click, so a changed MonitorServiceName applies without a restart.
                string serviceName = Gfunc.GetConfigValue("MonitorServiceName", "");
                if (string.IsNullOrEmpty(serviceName))
                {
                    MessageBox.Show("监控服务配置信息缺失!");
                    return;
                }
                if (ServiceIsExisted(serviceName))
                {

                    ServiceController sc = new ServiceController(serviceName);

                    if (sc != null)
                    {

                        // Pending and paused states also take the Start path. The images change
                        // right after the request, because Start and Stop return without waiting
                        // for the service to reach its new state.
                        if (sc.Status != ServiceControllerStatus.Running)
                        {
                            sc.Start();
                            picOpen.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.Open;
                            picServerStart.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.SysServerStart;
                        }
                        else
                        {
                            sc.Stop();
                            picOpen.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.NoOpen;
                            picServerStart.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.SysServerNoStart;
                        }
                      
                    }
                }
                else
                {
                    // Only a Yes answer installs the service. Any other answer leaves everything
                    // unchanged.
                    DialogResult dr = MessageBox.Show("系统尚未安装eBak监控服务，是否立即安装？", Gfunc.AppTitle, MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes)
                    {
                        // Installs albeLixMonitorService.exe from this program's own folder under the
                        // configured service name. That file must sit next to this executable.
                        SIWinService.InstallService(null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "albeLixMonitorService.exe"), serviceName);

                        // Pauses the UI thread for 2000 ms before opening a controller for the
                        // newly installed service.
                        Thread.Sleep(2000);

                        ServiceController sc = new ServiceController(serviceName);

                        if (sc != null)
                        {
                           
                            // Both branches end with the running images. A service that came up as
                            // Running just skips the Start call.
                            if (sc.Status != ServiceControllerStatus.Running)
                            {
                                sc.Start();
                                picOpen.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.Open;
                                picServerStart.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.SysServerStart;
                            }
                            else
                            {
                                picOpen.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.Open;
                                picServerStart.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.SysServerStart;
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                // Install, start and stop failures all land here and get the same message, with
                // the reason written to the log.
                MessageBox.Show("开启/关闭eBak监控服务出现异常", Gfunc.AppTitle);
                EVMETOR.Common.FileOper.WriteLog("开启/关闭eBak监控服务出现异常，错误原因：" + er.Message);
            }
        }

      

        /// <summary>
        /// Asks for confirmation first. Application.Exit closes every open form of the application,
        /// not just this one.
        /// </summary>
        private void picClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("是否退出程序？", Gfunc.AppTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {

                Application.Exit();
            }
        }

        /// <summary>
        /// Swaps in the hover image of the close button.
        /// </summary>
        private void picClose_MouseEnter(object sender, EventArgs e)
        {
            picClose.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGClose2;
        }

        /// <summary>
        /// Restores the normal close image and its centred background layout.
        /// </summary>
        private void picClose_MouseLeave(object sender, EventArgs e)
        {
            picClose.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGClose1;
            picClose.BackgroundImageLayout = ImageLayout.Center;
        }

        /// <summary>
        /// Sends the window to the tray: it is minimized, removed from the taskbar, and the tray
        /// icon is shown. A double click on that icon brings it back through
        /// notifyIcon1_MouseDoubleClick.
        /// </summary>
        private void picMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            this.ShowInTaskbar = false;
            notifyIcon1.Visible = true;
            // Resets the button to its normal image so the window does not come back with the
            // minimize button still in its hover look.
            picMin_MouseLeave(null, null);
        }

        /// <summary>
        /// Shows the hover image of the minimize button.
        /// </summary>
        private void picMin_MouseEnter(object sender, EventArgs e)
        {
            picMin.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGMin2;
            picMin.BackgroundImageLayout=ImageLayout.None;
        }

        private void picMin_MouseLeave(object sender, EventArgs e)
        {
            picMin.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGMin1;
            picMin.BackgroundImageLayout = ImageLayout.Center;
        }

   

        /// <summary>
        /// Wired to both picLog and lbLog, so clicking the icon or its caption opens the same modal
        /// log viewer.
        /// </summary>
        private void picLog_Click(object sender, EventArgs e)
        {
            EVMETOR.albeLix.Tools.LogManage.FrmShowLogInfo frmShowLogInfo = new EVMETOR.albeLix.Tools.LogManage.FrmShowLogInfo();
            frmShowLogInfo.ShowDialog();
        }

        /// <summary>
        /// Also wired to both controls, so the icon and caption highlight together wherever the
        /// pointer enters.
        /// </summary>
        private void picLog_MouseEnter(object sender, EventArgs e)
        {
            picLog.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGLog2;
            lbLog.ForeColor = Color.FromArgb(30, 160, 229);
        }

        private void picLog_MouseLeave(object sender, EventArgs e)
        {
            picLog.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGLog1;
            lbLog.ForeColor = SystemColors.ControlDarkDark;
        }

        /// <summary>
        /// Passes this form to FrmSysSet so the settings dialog can refer back to the main window.
        /// The dialog is modal.
        /// </summary>
        private void picMonSetting_Click(object sender, EventArgs e)
        {
            FrmSysSet frmSysSet = new FrmSysSet(this);
            frmSysSet.ShowDialog();
        }

        private void picMonSetting_MouseEnter(object sender, EventArgs e)
        {
            picMonSetting.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGMonSetting2;
            lbMonSetting.ForeColor = Color.FromArgb(30, 160, 229);
        }

        private void picMonSetting_MouseLeave(object sender, EventArgs e)
        {
            picMonSetting.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGMonSetting1;
            lbMonSetting.ForeColor = SystemColors.ControlDarkDark;
        }

        /// <summary>
        /// Expands or collapses the data management card. The caption toggles between its two
        /// texts, and the list panel and log tile swap visibility. The caption and panel are
        /// flipped separately, so they stay in step only because both start collapsed and every
        /// toggle handler flips both.
        /// </summary>
        private void pnlDataManage_Click(object sender, EventArgs e)
        {
            if(lbDataManage.Text == "查 看")
            {
                lbDataManage.Text = "收 起";
            }
            else
            {
                lbDataManage.Text = "查 看";
            }

            // panelDataManage and pnlDataManageLog overlap in the card, so exactly one of them is
            // shown at a time.
            if (panelDataManage.Visible)
            {             
                panelDataManage.Visible = false;

                pnlDataManageLog.Visible = true;
                // The "2" image is the hover variant, used because the pointer is on this bar at
                // the moment of the click.
                pnlDataManage.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowUp2;
            }
            else
            {               
                panelDataManage.Visible = true;

                pnlDataManageLog.Visible = false;
                pnlDataManage.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown2;
            }
        }

        /// <summary>
        /// Highlights the caption and picks the hover arrow. While the list is open the arrow
        /// points down; otherwise it points up unless the current image is the down resource.
        /// </summary>
        private void pnlDataManage_MouseEnter(object sender, EventArgs e)
        {
            lbDataManage.ForeColor = Color.FromArgb(30, 160, 229);
            if (panelDataManage.Visible)
            {
                pnlDataManage.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown2;
            }
            else
            {
                if (pnlDataManage.BackgroundImage == global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown1)
                {
                    pnlDataManage.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown2;
                }

                else
                {
                    pnlDataManage.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowUp2;
                }

            }
        }

        /// <summary>
        /// Undoes the hover from pnlDataManage_MouseEnter, choosing the non-hover arrow image in
        /// the same way.
        /// </summary>
        private void pnlDataManage_MouseLeave(object sender, EventArgs e)
        {
            lbDataManage.ForeColor = Color.Gray;
            if (panelDataManage.Visible)
            {
                pnlDataManage.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown1;
            }
            else
            {
                if (pnlDataManage.BackgroundImage == global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown2)
                {
                    pnlDataManage.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown1;
                }

                else
                {
                    pnlDataManage.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowUp1;
                }

            }
        }

        /// <summary>
        /// Opens the data import tool. The assembly is loaded by name, the form type is created by
        /// its full name, and the form is shown modally, with a wait cursor during loading. The
        /// other tool entries follow the same pattern.
        /// </summary>
        private void lbSJDR_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            //系统工具中的数据导入功能
            string Excutepath = "EVMETOR.albeLix.DataTools";
            var className = "";
            // Read again at click time, so the form chosen follows the current Version setting.
            var Version = Gfunc.GetConfigValue("Version", VersionRegedit);
            // Only "soldabex11" maps to a form. Any other version leaves className empty.
            switch (Version)
            {
                case "soldabex11":
                    className = "EVMETOR.albeLix.DataTools.FrmImportData";
                    break;
            }
            // Assembly.Load resolves the simple name from the application's probing path, so the
            // DLL must be deployed alongside the executable. CreateInstance returns null when no
            // type has that exact full name.
            Form frm = (Form)Assembly.Load(Excutepath).CreateInstance(className);
            frm.MdiParent = this.ParentForm;
            // ShowDialog blocks until the tool closes. The cursor goes back to the default only
            // after that.
            frm.ShowDialog();
            frm.Dock = DockStyle.Fill;
            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Opens the database backup tool from the DataTools assembly, in the same way as
        /// lbSJDR_Click.
        /// </summary>
        private void lbSJKBF_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            //系统工具中的数据库备份功能
            string Excutepath = "EVMETOR.albeLix.DataTools";
            var className = "EVMETOR.albeLix.DataTools.FrmDBBackup";
            Form frm = (Form)Assembly.Load(Excutepath).CreateInstance(className);
            frm.MdiParent = this.ParentForm;
            frm.ShowDialog();
            frm.Dock = DockStyle.Fill;
            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Opens the pre-process tool from the DataTools assembly. Its entry is hidden by
        /// InitFuncVisible.
        /// </summary>
        private void lbSCTBSJ_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            //系统工具中的生成同步数据功能
            string Excutepath = "EVMETOR.albeLix.DataTools";
            var className = "EVMETOR.albeLix.DataTools.FrmAutoDoBranchDownData";
            Form frm = (Form)Assembly.Load(Excutepath).CreateInstance(className);
            frm.MdiParent = this.ParentForm;
            frm.ShowDialog();
            frm.Dock = DockStyle.Fill;
            this.Cursor = Cursors.Default;

        }


        /// <summary>
        /// Opens the database restore tool. Its entry is visible only when VersionFunManage leaves
        /// it shown.
        /// </summary>
        private void lbSJKHY_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            //系统工具中的数据库还原功能
            string Excutepath = "EVMETOR.albeLix.DataTools";
            var className = "EVMETOR.albeLix.DataTools.FrmDBRestore";
            Form frm = (Form)Assembly.Load(Excutepath).CreateInstance(className);
            frm.MdiParent = this.ParentForm;
            frm.ShowDialog();
            frm.Dock = DockStyle.Fill;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Bound to both lbSJKHY and picSJKHY, so hovering either the caption or the bullet
        /// highlights the bullet.
        /// </summary>
        private void lbSJKHY_MouseEnter(object sender, EventArgs e)
        {
             picSJKHY.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint2;
        }

        /// <summary>
        /// Puts the bullet back to the plain IMGListPoint image.
        /// </summary>
        private void lbSJKHY_MouseLeave(object sender, EventArgs e)
        {
            picSJKHY.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
        }

        /// <summary>
        /// All the bullet hover handlers below follow this pair: entering swaps in IMGListPoint2,
        /// and leaving restores IMGListPoint.
        /// </summary>
        private void lbSJDR_MouseEnter(object sender, EventArgs e)
        {
            picSJDR.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint2;
        }

        private void lbSJDR_MouseLeave(object sender, EventArgs e)
        {
            picSJDR.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
        }

        private void lbSJKBF_MouseEnter(object sender, EventArgs e)
        {
            picSJKBF.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint2;
        }

        private void lbSJKBF_MouseLeave(object sender, EventArgs e)
        {
            picSJKBF.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
        }

        private void lbSCTBSJ_MouseEnter(object sender, EventArgs e)
        {
            picSCTBSJ.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint2;
        }

        private void lbSCTBSJ_MouseLeave(object sender, EventArgs e)
        {
            picSCTBSJ.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
        }

        /// <summary>
        /// Same toggle as pnlDataManage_Click, applied to the settings card, its list panelSysSet
        /// and its log tile pnlSysSetLog.
        /// </summary>
        private void pnlSysSet_Click(object sender, EventArgs e)
        {
            if (lbSysSet.Text == "查 看")
            {
                lbSysSet.Text = "收 起";
            }
            else
            {
                lbSysSet.Text = "查 看";
            }

            if (panelSysSet.Visible)
            {
                panelSysSet.Visible = false;

                pnlSysSetLog.Visible = true;
                pnlSysSet.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowUp2;
            }
            else
            {
                panelSysSet.Visible = true;

                pnlSysSetLog.Visible = false;
                pnlSysSet.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown2;
            }
        }

        /// <summary>
        /// Hover arrow selection for the settings card, matching pnlDataManage_MouseEnter.
        /// </summary>
        private void pnlSysSet_MouseEnter(object sender, EventArgs e)
        {
            lbSysSet.ForeColor = Color.FromArgb(30, 160, 229);
            if (panelSysSet.Visible)
            {
                pnlSysSet.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown2;
            }
            else
            {
                if (pnlSysSet.BackgroundImage == global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown1)
                {
                    pnlSysSet.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown2;
                }

                else
                {
                    pnlSysSet.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowUp2;
                }

            }
        }

        /// <summary>
        /// Restores the non-hover arrow for the settings card.
        /// </summary>
        private void pnlSysSet_MouseLeave(object sender, EventArgs e)
        {
            lbSysSet.ForeColor = Color.Gray;
            if (panelSysSet.Visible)
            {
                pnlSysSet.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown1;
            }
            else
            {
                if (pnlSysSet.BackgroundImage == global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown2)
                {
                    pnlSysSet.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown1;
                }

                else
                {
                    pnlSysSet.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowUp1;
                }

            }
        }

        /// <summary>
        /// Opens the database setup dialog with its parameterless constructor. FrmMain_Shown uses
        /// the FrmVersionSetup(false) overload instead.
        /// </summary>
        private void lbSJKSZ_Click(object sender, EventArgs e)
        {
            FrmVersionSetup frm = new FrmVersionSetup();
            frm.ShowDialog();
        }

        private void lbSJKSZ_MouseEnter(object sender, EventArgs e)
        {
            picSJKSZ.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint2;
        }

        private void lbSJKSZ_MouseLeave(object sender, EventArgs e)
        {
            picSJKSZ.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
        }

        /// <summary>
        /// Opens the FrmYCSet dialog modally. The entry starts hidden in the designer.
        /// </summary>
        private void lbYCGNSZ_Click(object sender, EventArgs e)
        {
            FrmYCSet frm = new FrmYCSet();
            frm.ShowDialog();
        }

        private void lbYCGNSZ_MouseEnter(object sender, EventArgs e)
        {
            picYCGNSZ.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint2;
        }

        private void lbYCGNSZ_MouseLeave(object sender, EventArgs e)
        {
            picYCGNSZ.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
        }

        /// <summary>
        /// Toggles the repair card's list. Unlike the other cards, this handler leaves
        /// pnlSysModifyLog as it is. The whole panelEx2 card is hidden in the designer and nothing
        /// here shows it.
        /// </summary>
        private void pnlSysModify_Click(object sender, EventArgs e)
        {
            if (lbSysModify.Text == "查 看")
            {
                lbSysModify.Text = "收 起";
            }
            else
            {
                lbSysModify.Text = "查 看";
            }

            if (panelSysModify.Visible)
            {
                panelSysModify.Visible = false;

                pnlSysModify.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowUp2;
            }
            else
            {
                panelSysModify.Visible = true;

                pnlSysModify.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown2;
            }
        }

        private void pnlSysModify_MouseEnter(object sender, EventArgs e)
        {
            lbSysModify.ForeColor = Color.FromArgb(30, 160, 229);
            if (panelSysModify.Visible)
            {
                pnlSysModify.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown2;
            }
            else
            {
                if (pnlSysModify.BackgroundImage == global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown1)
                {
                    pnlSysModify.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown2;
                }

                else
                {
                    pnlSysModify.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowUp2;
                }

            }
        }

        private void pnlSysModify_MouseLeave(object sender, EventArgs e)
        {
            lbSysModify.ForeColor = Color.Gray;
            if (panelSysModify.Visible)
            {
                pnlSysModify.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown1;
            }
            else
            {
                if (pnlSysModify.BackgroundImage == global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown2)
                {
                    pnlSysModify.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown1;
                }

                else
                {
                    pnlSysModify.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowUp1;
                }
            }
        }

        private void lbGZZWTXF_Click(object sender, EventArgs e)
        {
        }

        private void lbFWQWTXF_Click(object sender, EventArgs e)
        {
        }

        private void lbSJWTXF_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Bullet hover for the workstation repair entry, which the designer keeps hidden.
        /// </summary>
        private void lbGZZWTXF_MouseEnter(object sender, EventArgs e)
        {
            picGZZWTXF.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint2;
        }

        private void lbGZZWTXF_MouseLeave(object sender, EventArgs e)
        {
            picGZZWTXF.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
        }

        private void lbFWQWTXF_MouseEnter(object sender, EventArgs e)
        {
            picFWQWTXF.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint2;             
        }

        private void lbFWQWTXF_MouseLeave(object sender, EventArgs e)
        {
            picFWQWTXF.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
        }

        private void lbSJWTXF_MouseEnter(object sender, EventArgs e)
        {
            picSJWTXF.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint2;
        }

        private void lbSJWTXF_MouseLeave(object sender, EventArgs e)
        {
            picSJWTXF.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
        }

        /// <summary>
        /// Same toggle as pnlDataManage_Click, applied to the system check card, its list
        /// panelSysCheck and its log tile pnlSysCheckLog.
        /// </summary>
        private void pnlSysCheck_Click(object sender, EventArgs e)
        {
            if (lbSysCheck.Text == "查 看")
            {
                lbSysCheck.Text = "收 起";
            }
            else
            {
                lbSysCheck.Text = "查 看";
            }

            if (panelSysCheck.Visible)
            {
                panelSysCheck.Visible = false;

                pnlSysCheckLog.Visible = true;
                pnlSysCheck.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowUp2;
            }
            else
            {
                panelSysCheck.Visible = true;

                pnlSysCheckLog.Visible = false;
                pnlSysCheck.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown2;
            }
        }

        /// <summary>
        /// Hover arrow selection for the system check card.
        /// </summary>
        private void pnlSysCheck_MouseEnter(object sender, EventArgs e)
        {
            lbSysCheck.ForeColor = Color.FromArgb(30, 160, 229);
            if (panelSysCheck.Visible)
            {
                pnlSysCheck.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown2;
            }
            else
            {
                if (pnlSysCheck.BackgroundImage == global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown1)
                {
                    pnlSysCheck.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown2;
                }

                else
                {
                    pnlSysCheck.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowUp2;
                }

            }
        }

        /// <summary>
        /// Restores the non-hover arrow and the grey caption for the system check card.
        /// </summary>
        private void pnlSysCheck_MouseLeave(object sender, EventArgs e)
        {
            lbSysCheck.ForeColor = Color.Gray;
            if (panelSysCheck.Visible)
            {
                pnlSysCheck.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown1;
            }
            else
            {
                if (pnlSysCheck.BackgroundImage == global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown2)
                {
                    pnlSysCheck.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown1;
                }

                else
                {
                    pnlSysCheck.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowUp1;
                }

            }
        }

        /// <summary>
        /// Opens the archive anomaly check form from the Inspection assembly, using the same
        /// load-by-name pattern.
        /// </summary>
        private void lbDAYCJC_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            //系统工具中的档案异常检查功能
            string Excutepath = "EVMETOR.albeLix.Inspection";
            string className = "EVMETOR.albeLix.Inspection.BaseDocCheck";
            Form frm = (Form)Assembly.Load(Excutepath).CreateInstance(className);
            frm.MdiParent = this.ParentForm;
            frm.ShowDialog();
            frm.Dock = DockStyle.Fill;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens the licence management form from the Analyzer assembly.
        /// </summary>
        private void lbXKZGLYXF_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            string Excutepath = "EVMETOR.albeLix.Analyzer";
            string className = "EVMETOR.albeLix.Analyzer.FrmCertManageFix";
            Form frm = (Form)Assembly.Load(Excutepath).CreateInstance(className);
            frm.MdiParent = this.ParentForm;
            frm.ShowDialog();
            frm.Dock = DockStyle.Fill;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens the lock install form from the Analyzer assembly. VersionFunManage hides this
        /// entry for every version.
        /// </summary>
        private void lbAZXFJMS_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            string Excutepath = "EVMETOR.albeLix.Analyzer";
            string className = "EVMETOR.albeLix.Analyzer.FrmLockManageFix";
            Form frm = (Form)Assembly.Load(Excutepath).CreateInstance(className);
            frm.MdiParent = this.ParentForm;
            frm.ShowDialog();
            frm.Dock = DockStyle.Fill;
            this.Cursor = Cursors.Default;


        }

        private void lbDAYCJC_MouseEnter(object sender, EventArgs e)
        {
            picDAYCJC.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint2;
        }

        private void lbDAYCJC_MouseLeave(object sender, EventArgs e)
        {
            picDAYCJC.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
        }

        private void lbXKZGLYXF_MouseEnter(object sender, EventArgs e)
        {
            picXKZFWXF.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint2;
        }

        private void lbXKZGLYXF_MouseLeave(object sender, EventArgs e)
        {
            picXKZFWXF.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
        }

        /// <summary>
        /// Bound to both lbAZXFJMS and picAZXFJMS.
        /// </summary>
        private void lbAZXFJMS_MouseEnter(object sender, EventArgs e)
        {
            picAZXFJMS.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint2;
        }

        private void lbAZXFJMS_MouseLeave(object sender, EventArgs e)
        {
            picAZXFJMS.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
        }

        private void lblRegisterIIS_MouseEnter(object sender, EventArgs e)
        {
            picRegisterIIS.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint2;
        }

        private void lblRegisterIIS_MouseLeave(object sender, EventArgs e)
        {
            picRegisterIIS.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
        }

        #region 无边框移动mouse函数
        /// <summary>
        /// Negative cursor offset inside the grabbed control at the moment the button went down.
        /// </summary>
        private Point mouseOff;//鼠标移动位置变量
        /// <summary>
        /// True between a left button press and its release; only then does picTop_MouseMove move
        /// the window.
        /// </summary>
        private bool leftFlag;//标签是否为左键

        /// <summary>
        /// Stores the negated click point. For a click at (10,5) inside the control, mouseOff
        /// becomes (-10,-5).
        /// </summary>
        private void picTop_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseOff = new Point(-e.X, -e.Y); //得到变量的值
                leftFlag = true;                  //点击左键按下时标注为true;
            }
        }
        /// <summary>
        /// Places the form at the cursor plus mouseOff. With the cursor at screen (400,300) and
        /// mouseOff (-10,-5), Location becomes (390,295), keeping the grab point under the cursor.
        /// </summary>
        private void picTop_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                Location = mouseSet;
            }
        }
        private void picTop_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;//释放鼠标后标注为false;
            }
        }

        #endregion 

        /// <summary>
        /// Clicking the log tile, which is shown only while the list is hidden, opens the list and
        /// flips the caption. The arrow bar gets its non-hover images because the pointer is over
        /// the tile, not the bar.
        /// </summary>
        private void pnlSysCheckLog_Click(object sender, EventArgs e)
        {
            if (lbSysCheck.Text == "查 看")
            {
                lbSysCheck.Text = "收 起";
            }
            else
            {
                lbSysCheck.Text = "查 看";
            }
            if (panelSysCheck.Visible)
            {
                panelSysCheck.Visible = false;
                pnlSysCheckLog.Visible = true;
                pnlSysCheck.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowUp1;
            }
            else
            {
              
                panelSysCheck.Visible = true;
                pnlSysCheckLog.Visible = false;
                pnlSysCheck.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown1;
            }
        }

        /// <summary>
        /// Hover image for the system check log tile.
        /// </summary>
        private void pnlSysCheckLog_MouseEnter(object sender, EventArgs e)
        {
            pnlSysCheckLog.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGSysCheckLog2;
        }

        private void pnlSysCheckLog_MouseLeave(object sender, EventArgs e)
        {
            pnlSysCheckLog.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGSysCheckLog1;
        }

        /// <summary>
        /// Same as pnlSysModify_Click except for the non-hover arrow images. The tile itself is not
        /// hidden.
        /// </summary>
        private void pnlSysModifyLog_Click(object sender, EventArgs e)
        {
            if (lbSysModify.Text == "查 看")
            {
                lbSysModify.Text = "收 起";
            }
            else
            {
                lbSysModify.Text = "查 看";
            }

            if (panelSysModify.Visible)
            {
                panelSysModify.Visible = false;

                pnlSysModify.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowUp1;
            }
            else
            {
                panelSysModify.Visible = true;

                pnlSysModify.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown1;
            }
        }

        private void pnlSysModifyLog_MouseEnter(object sender, EventArgs e)
        {
            pnlSysModifyLog.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGSysModifyLog2;
        }

        private void pnlSysModifyLog_MouseLeave(object sender, EventArgs e)
        {
            pnlSysModifyLog.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGSysModifyLog1;
        }
   
        /// <summary>
        /// Log tile click for the data management card. It mirrors pnlSysCheckLog_Click.
        /// </summary>
        private void pnlDataManageLog_Click(object sender, EventArgs e)
        {
            if (lbDataManage.Text == "查 看")
            {
                lbDataManage.Text = "收 起";
            }
            else
            {
                lbDataManage.Text = "查 看";
            }

            if (panelDataManage.Visible)
            {
                panelDataManage.Visible = false;

                pnlDataManageLog.Visible = true;
                pnlDataManage.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowUp1;
            }
            else
            {
                panelDataManage.Visible = true;

                pnlDataManageLog.Visible = false;
                pnlDataManage.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown1;
            }
        }

        private void pnlDataManageLog_MouseEnter(object sender, EventArgs e)
        {
            pnlDataManageLog.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGDataManageLog2;
        }

        private void pnlDataManageLog_MouseLeave(object sender, EventArgs e)
        {
            pnlDataManageLog.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGDataManageLog1;
        }

        /// <summary>
        /// Log tile click for the settings card. It mirrors pnlSysCheckLog_Click.
        /// </summary>
        private void pnlSysSetLog_Click(object sender, EventArgs e)
        {
            if (lbSysSet.Text == "查 看")
            {
                lbSysSet.Text = "收 起";
            }
            else
            {
                lbSysSet.Text = "查 看";
            }

            if (panelSysSet.Visible)
            {
                panelSysSet.Visible = false;

                pnlSysSetLog.Visible = true;
                pnlSysSet.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowUp1;
            }
            else
            {
                panelSysSet.Visible = true;

                pnlSysSetLog.Visible = false;
                pnlSysSet.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowDown1;
            }
        }

        private void pnlSysSetLog_MouseEnter(object sender, EventArgs e)
        {
            pnlSysSetLog.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGSysSetLog2;
        }

        private void pnlSysSetLog_MouseLeave(object sender, EventArgs e)
        {
            pnlSysSetLog.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGSysSetLog1;
        }

   

        /// <summary>
        /// Reverses picMin_Click. It acts only while minimized, so double clicks on the tray icon
        /// at other times do nothing.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                this.Show();
                this.ShowInTaskbar = true;
                this.WindowState = FormWindowState.Normal;
                notifyIcon1.Visible = false;
            }
        }

        /// <summary>
        /// Builds the connection from the DbServer, DbPort, DbName, DbUser and Version settings,
        /// opens it through DBCommon.db.dbConnect, and returns its result.
        /// </summary>
        public bool ConnectDB()
        {
            bool bResult = false;
            string dbserver = Gfunc.GetConfigValue("DbServer", "");
            string dbport = Gfunc.GetConfigValue("DbPort", "");
            string dbname = Gfunc.GetConfigValue("DbName", "");
            string dbuser = Gfunc.GetConfigValue("DbUser", "");
            // DbPass is stored encrypted and is decrypted with SIString.DESDecrypt before use.
            string dbpass = SIString.DESDecrypt(Gfunc.GetConfigValue("DbPass", ""));
            string Version = Gfunc.GetConfigValue("Version", VersionRegedit);
            bResult = DBCommon.db.dbConnect(dbserver, dbport, dbname, dbuser, dbpass, Version, false);
            return bResult;
        }

        /// <summary>
        /// Adds a value under HKLM Run that points at albeLixMonitorTools.exe in the startup
        /// folder, so Windows starts it at logon, then writes a log entry through LogDal.
        /// </summary>
        private void AutoRunApps()
        {
            try
            {
                string filename = "\\albeLixMonitorTools.exe";               
                string path = "";
                if (path == "")
                {
                    path = "C:\\inetpub\\wwwroot\\" + VersionRegedit;
                }
                RegistryKey reg = Registry.LocalMachine;
                // CreateSubKey opens the key if it exists and creates it otherwise. Writing under
                // LocalMachine needs administrator rights, and the resulting exception is caught
                // below.
                RegistryKey rk = reg.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                // Application.StartupPath carries no trailing backslash, which is why the file
                // name starts with one.
                rk.SetValue("eBak系统监控中心", Application.StartupPath + filename);
                reg.Close();
                rk.Close();
                LogDal.SaveLog("开机启动写入注册表", LogType.一般日志, "开机启动写入注册表", "I", "", "将eBak系统监控中心程序的开机启动写入注册表");
            }
            catch (Exception e)
            {
                // Only the message is logged, and the caller carries on as if the write had
                // succeeded.
                Common.FileOper.WriteLog(e.Message);
            }
        }

        /// <summary>
        /// Runs after the window first appears. It connects to the database, falling back to the
        /// setup dialog, fills in the version label, and registers autostart once.
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            bool connectdb = false;
            string dbserver = Gfunc.GetConfigValue("DbServer", "");
            // An empty DbServer means nothing is configured yet, so the setup dialog is shown
            // instead of trying to connect.
            if (dbserver != "")
            {
                connectdb = ConnectDB();

                if (!connectdb)
                {
                    //未连接数据库 循环检查三十次
                    for (int i=0;i<30;i++)
                    {
                        // One first attempt plus up to 30 retries, each 2000 ms apart, keeps the
                        // UI thread busy for up to about 60 seconds before giving up.
                        Thread.Sleep(2000);
                        connectdb = ConnectDB();
                        if (connectdb)
                        {
                            break;
                        }                     
                    }                  
                    if (!connectdb)
                    {
                        MessageBox.Show("数据库连接失败,请重新设置数据库连接！", Gfunc.AppTitle);
                        FrmVersionSetup frm = new FrmVersionSetup(false);
                        frm.ShowDialog();
                        // After the setup dialog closes, the new settings are used to connect
                        // once, and the connection is then closed. The result is not checked.
                        ConnectDB();
                        Common.DBCommon.db.Close();
                    }
                }
            }
            else
            {
                MessageBox.Show("未检测到相关数据库连接，请先设置数据库连接信息！", Gfunc.AppTitle);
                FrmVersionSetup frm = new FrmVersionSetup(false);
                DialogResult dr=frm.ShowDialog();
                // Only an OK from first-time setup connects, closes the connection, and calls
                // LogDal.CreateTable.
                if (dr == DialogResult.OK)
                {
                    ConnectDB();
                    Common.DBCommon.db.Close();
                    Common.LogDal.CreateTable();
                }
            }
            // Replaces the designer's "1.0.0" placeholder with the assembly's product version.
            lbVersion.Text = this.ProductVersion.ToString();

            string AutoRun= Gfunc.GetConfigValue("AutoRunApps", "0");

            // AutoRunApps runs only while AutoRunApps is "0". The flag is then saved as "1"
            // whether or not the registry write worked, so it is never retried.
            if (AutoRun == "0")
            {
                AutoRunApps();
                Gfunc.SaveConfigValue("AutoRunApps", "1");
            }
        }

        private void pnlSysSet_Paint(object sender, PaintEventArgs e)
        {

        }

        #region 支付宝小程序功能

        /// <summary>
        /// Tries to start the service named EVMETORLicenseService and ignores any failure. It then
        /// asks for confirmation and opens the configuration wizard modally. VersionFunManage hides
        /// this entry.
        /// </summary>
        private void lblZfbWizard_Click(object sender, EventArgs e)
        {
            MessageBox.Show("aaaaaa");
            try
            {
                ServiceController sc = new ServiceController("EVMETORLicenseService");

                if (sc != null)
                {
                    if (sc.Status != ServiceControllerStatus.Running)
                    {
                        sc.Start();
                    }
                }
            }
            catch
            {

            }
            // The cursor is reset to the default only inside the Yes branch.
            this.Cursor = Cursors.WaitCursor;

            DialogResult dlg = MessageBox.Show("修改配置需要重启烘焙e家服务，是否要修改,请提前备份好之前配置？", Gfunc.AppTitle, MessageBoxButtons.YesNo);
            if (dlg == DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;

                FrmZfbConfigurationWizard frmZfb = new FrmZfbConfigurationWizard();
                MessageBox.Show("呀呀呀呀");
                frmZfb.ShowDialog();

                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        /// <summary>
        /// Opens the IIS re-registration form from the Analyzer assembly.
        /// </summary>
        private void lblRegisterIIS_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            string Excutepath = "EVMETOR.albeLix.Analyzer";
            string className = "EVMETOR.albeLix.Analyzer.FrmRegisterIIS";
            Form frm = (Form)Assembly.Load(Excutepath).CreateInstance(className);
            frm.MdiParent = this.ParentForm;
            frm.ShowDialog();
            frm.Dock = DockStyle.Fill;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens the history data delete form from DataTools. The constructor shows this entry only
        /// for the eWeight5 version.
        /// </summary>
        private void lbLSSJSC_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            //系统工具中的历史数据删除功能
            string Excutepath = "EVMETOR.albeLix.DataTools";
            var className = "EVMETOR.albeLix.DataTools.FrmCleanData";
            Form frm = (Form)Assembly.Load(Excutepath).CreateInstance(className);
            frm.MdiParent = this.ParentForm;
            frm.ShowDialog();
            frm.Dock = DockStyle.Fill;
            this.Cursor = Cursors.Default;

        }

        private void lbLSSJSC_MouseEnter(object sender, EventArgs e)
        {
            picLSSJSC.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint2;
        }

        private void lbLSSJSC_MouseLeave(object sender, EventArgs e)
        {
            picLSSJSC.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
        }

        /// <summary>
        /// Starts a title-strip drag with any mouse button, recording the screen cursor position as
        /// the baseline for panel2_MouseMove.
        /// </summary>
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            beginMove = true;
            currentXPosition = Control.MousePosition.X;
            currentYPosition = Control.MousePosition.Y;
            this.Refresh();
        }

        /// <summary>
        /// Clears the drag state and the stored position when the pointer leaves the strip.
        /// </summary>
        private void panel2_MouseLeave(object sender, EventArgs e)
        {
            currentXPosition = 0;
            currentYPosition = 0;
            beginMove = false;
        }

        /// <summary>
        /// Moves the window by the cursor's change since the last event. Going from (500,300) to
        /// (512,296) adds 12 to Left and -4 to Top, and the new point becomes the baseline.
        /// </summary>
        private void panel2_MouseMove(object sender, MouseEventArgs e)
        {
            if (beginMove)
            {
                this.Left += Control.MousePosition.X - currentXPosition;
                this.Top += Control.MousePosition.Y - currentYPosition;
                currentXPosition = Control.MousePosition.X;
                currentYPosition = Control.MousePosition.Y;
            }
        }

        /// <summary>
        /// Releasing any button ends the drag.
        /// </summary>
        private void panel2_MouseUp(object sender, MouseEventArgs e)
        {
            beginMove = false;
        }
    }

  
}
