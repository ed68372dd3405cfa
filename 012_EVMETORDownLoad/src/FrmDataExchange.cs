/*
 * Downloads master data from a web service into the local database, either from the dialog's
 * buttons or automatically in the background. Load and Command call AutoDownload, which goes
 * through the button handlers. Those handlers start DownLoadData on a worker thread. For each step
 * in turn it asks DownloadService for an archive name, fetches the archive over HTTP with
 * DownloadFile into the zip folder, unzips it, and imports the .db of the same name through
 * RetailGlobal.Bll. Large tables are fetched in timestamp-bounded pages until the server's maximum
 * timestamp is reached. Progress goes to the form and to SendData, which a host polls through
 * GetSend. A static busy flag blocks a second run, and a one-second idle timer can pause steps
 * while the user is active.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using EVMETOR.Common;
using EVMETOR.DownLoad.Load;
using EVMETOR.DownLoad.Sys;
using static EVMETOR.DownLoad.Sys.ClearPosLog;
using EVMETOR.DownLoad.UI;
using EVMETOR.DownLoad.WebServiceDownload;
using System.Linq;

namespace EVMETOR.DownLoad
{
    public partial class FrmDataExchange : FrmBase, IDataExchange
    {
        /// <summary>
        /// Created the first time a run gets past the database check and never reset in this class,
        /// so the log-cleaning thread starts at most once per form instance.
        /// </summary>
        private Thread threadClearLog;
        #region 门店后台自动下载部分

        /// <summary>
        /// Created only by the Shown handler. Its Elapsed handler runs on a thread-pool thread,
        /// switches isSuspend from the user's idle time, and stops, disposes and nulls itself once
        /// no download is running.
        /// </summary>
        private System.Timers.Timer _suspTimer;
        public FrmEx Frm { get; set; }

        /// <summary>
        /// Managed copy of the Win32 LASTINPUTINFO record: two 32-bit unsigned fields in declared
        /// order, eight bytes in all. GetLastInputInfo fails unless cbSize holds that size, which
        /// _suspTimer_Elapsed sets with Marshal.SizeOf before each call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct LASTINPUTINFO
        {
            [MarshalAs(UnmanagedType.U4)]
            public Int32 cbSize;
            /// <summary>
            /// Tick count of the last keyboard or mouse input, on the same millisecond clock as
            /// Environment.TickCount, so IsFree can subtract one from the other.
            /// </summary>
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 dwTime;
        }

        /// <summary>
        /// Fills the record passed by reference and returns false when it fails; IsFree counts
        /// those failures.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        /// <summary>
        /// Idle threshold for IsFree in milliseconds: input within the last 10000 ms means the user
        /// counts as busy.
        /// </summary>
        private static int speed = 10000;
        /// <summary>
        /// Static, so it is shared by every instance. True while no run is active. DownLoadData
        /// refuses to start while it is false, the finally block of every attempt sets it back to
        /// true, and the idle timer disposes itself when it reads true.
        /// </summary>
        private static bool _isEndDownload = true;
        /// <summary>
        /// Set by the idle timer while the user has given input recently. Every wait loop in the
        /// download steps sleeps one second at a time while this is true and automatic incremental
        /// download is configured, so the step holds until input stops.
        /// </summary>
        private static bool isSuspend = false;

        /// <summary>
        /// Read from RetailGlobal on every access and never cached, so a Command call that changes
        /// the global affects the next check, even in the middle of a run.
        /// </summary>
        private bool IsAutoGetAll
        {
            get
            {
                return RetailGlobal.IsGetAll;
            }
        }

        private bool IsAutoDownload
        {
            get
            {
                return RetailGlobal.IsAutoDownload;
            }
        }

        /// <summary>
        /// Run counter reported to the host in a 'downcount' message. It starts at 10001 and
        /// DownLoadData adds one before each run that reaches the server, so the first such run
        /// reports 10002.
        /// </summary>
        private long downloadCount = 10001;
        public long DownloadCount
        {
            get { return downloadCount; }
            set { downloadCount = value; }
        }

        /// <summary>
        /// Counts consecutive failures of GetLastInputInfo, including exceptions; any successful
        /// call resets it to zero.
        /// </summary>
        private static int freeErrNum = 0;

        /// <summary>
        /// Tells whether the user has been idle for at least speed milliseconds. A successful call
        /// returns the comparison directly. A failed call returns false, except that the fifth
        /// failure in a row returns true and restarts the count, so repeated failures cannot hold
        /// the download suspended without end.
        /// </summary>
        private static bool IsFree(LASTINPUTINFO vLastInputInfo)
        {
            try
            {
                if (!GetLastInputInfo(ref vLastInputInfo))
                {
                    freeErrNum++;
                }
                else
                {
                    freeErrNum = 0;
                    // Milliseconds since the last input. The unchecked subtraction still gives the
                    // right span after TickCount wraps past int.MaxValue. Example: TickCount 50000
                    // and dwTime 38000 give 12000, which is at least 10000, so the user counts as
                    // idle.
                    int vSpanSec = unchecked(Environment.TickCount - ((int)vLastInputInfo.dwTime));

                    return (vSpanSec >= speed);
                }
            }
            catch (Exception ex)
            {
                freeErrNum++;
                Gfunc.WriteEvmetorLog(ex);
            }
            // Reached only after a failed call or an exception. Example: four failures return
            // false each time; the fifth resets freeErrNum to 0 and reports idle.
            if (freeErrNum >= 5)
            {
                freeErrNum = 0;
                return true;
            }
            return false;
        }

        private static bool IsEndDownload
        {
            get { return _isEndDownload; }
            set { _isEndDownload = value; }
        }

        #endregion

        #region 私有/公共变量
        /// <summary>
        /// Local database file beside the executable. After a third failed attempt, DownLoadData
        /// closes the connection, deletes this file and reopens the connection.
        /// </summary>
        private string _dbItemPath = Application.StartupPath + "\\item.db";
        /// <summary>
        /// Folder for downloaded archives and their extracted .db files. Load sets and creates it,
        /// and DownloadFile rejects any name that would resolve outside it.
        /// </summary>
        private string _zipPath = string.Empty;
        /// <summary>
        /// Passed unchanged to every UnZipClass.UnZip call for the downloaded archives.
        /// </summary>
        private string _zipPassword = "<zip-password>";
        /// <summary>
        /// Service proxy shared by every step. Each step sets its own Timeout in milliseconds,
        /// between 180000 and 480000, before calling. FormClosing disposes the proxy only when the
        /// close is not cancelled.
        /// </summary>
        private DownloadService _ws = new DownloadService();
        /// <summary>
        /// Full path of the last archive that DownloadFile saved. Callers read this shared field
        /// rather than a return value: after each download they unzip the file and replace its last
        /// four characters with '.db' to find the database to import.
        /// </summary>
        private string _theCurrentZipFile = string.Empty;
        /// <summary>
        /// Emptied at the start of every download attempt.
        /// </summary>
        private string _threadErrorMessage = string.Empty;
        private string _retMsg = string.Empty;

        /// <summary>
        /// When true, operator grants, VIP plus data and deleted-data records are fetched as pages,
        /// and the item and VIP tables use the paged requests where their conditions allow.
        /// </summary>
        private bool _bigDataTrans = true;
        /// <summary>
        /// Lowest timestamp string. It is the start point for paged requests when no string
        /// breakpoint is stored and on every full run. Equality with it is also part of the item
        /// and VIP tests that choose between the classic and paged requests.
        /// </summary>
        private string _minTS = "0x0000000000000000";
        #endregion

        #region 构造函数
        /// <summary>
        /// Builds the controls and resets the progress bar, which the designer leaves at 50.
        /// </summary>
        public FrmDataExchange()
        {
            InitializeComponent();
            prbPrecent.Value = 0;
        }

        /// <summary>
        /// Sets up the window, prepares the zip folder and the service URL, then triggers any
        /// configured automatic download. In setup-speedup mode the form starts minimized and off
        /// the taskbar; the control box removed here comes back through FrmUiReInit only for
        /// automatic incremental runs.
        /// </summary>
        private void FrmDataExchange_Load(object sender, EventArgs e)
        {
            if (RetailGlobal.setupSpeedup)
            {
                WindowState = FormWindowState.Minimized;
                this.ShowInTaskbar = false;
            }
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ControlBox = false;

            // Only setup-speedup mode with automatic incremental download gets a border and
            // minimize and close boxes.
            if (RetailGlobal.setupSpeedup && IsAutoDownload && !IsAutoGetAll)
            {
                FrmUiReInit();
            }

            // The folder must exist before the first download, because DownloadFile writes into it
            // with FileMode.Create and does not create folders.
            _zipPath = Application.StartupPath + "\\zip";
            if (!Directory.Exists(_zipPath))
            {
                Directory.CreateDirectory(_zipPath);
            }
            // Set before AutoDownload, which may start the download thread straight away.
            _ws.Url = Gfunc.GetWebUrl(RetailGlobal.WebDownloadServicePath);
            AutoDownload();
        }

        /// <summary>
        /// Starts the configured automatic run if none is active: a full run when IsAutoGetAll is
        /// true, otherwise an incremental one. It calls the button handlers with null arguments, so
        /// the same connection test and thread start apply. When a run is already active it only
        /// posts a 'downloading' status.
        /// </summary>
        private void AutoDownload()
        {
            PipeByDown.IsRunPOS(true);
            if (IsEndDownload)
            {
                if (IsAutoDownload)
                {
                    if (IsAutoGetAll)
                    {
                        // Status messages are tab-separated: the channel 'down', a state such as
                        // start, downloading, end or finish, detail fields, then the local time.
                        // The host reads the latest one through GetSend.
                        SendData = string.Format("down\tstart\tautogetall\t正在准备全量下载\t{0}", DateTime.Now.ToLongTimeString());
                        btnGetAll_Click(null, null);
                    }
                    else
                    {
                        SendData = string.Format("down\tstart\tautoget\t正在准备增量下载\t{0}", DateTime.Now.ToLongTimeString());
                        btnGetInc_Click(null, null);
                    }
                }
            }
            else
            {
                // Nothing is started here. The host only learns that a run is already going.
                SendData = string.Format("down\tdownloading\t正在下载中\t{0}", DateTime.Now.ToLongTimeString());
            }
        }

        /// <summary>
        /// Gives the dialog a fixed single border with minimize and close boxes; FrmUiRevert sets
        /// the fixed dialog border back and removes the boxes.
        /// </summary>
        private void FrmUiReInit()
        {
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = true;
            this.ControlBox = true;
        }

        private void FrmUiRevert()
        {
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ControlBox = false;
        }
        #endregion

        #region 窗口键盘事件回调
        /// <summary>
        /// F1 and F2 act as the full and incremental buttons. KeyPreview, set in
        /// InitializeComponent, lets the form see the keys before the focused control. PerformClick
        /// does nothing while the buttons are disabled during a run.
        /// </summary>
        private void FrmDataExchange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                this.btnGetAll.PerformClick();
                return;
            }
            else if (e.KeyCode == Keys.F2)
            {
                this.btnGetInc.PerformClick();
                return;
            }
        }
        #endregion

        #region 窗口关闭事件回调
        private void FrmDataExchange_FormClosing(object sender, FormClosingEventArgs e)
        {
            //正在清理日志时,不允许退出数据交换窗口
            if (ClearLog.IsClearIng)
            {
                // Log cleaning and setup-speedup mode each cancel the close on their own; neither
                // check clears a Cancel set by the other.
                e.Cancel = true;
            }

            if (RetailGlobal.setupSpeedup)
            {
                e.Cancel = true;
            }

            // The proxy is disposed only when the close goes ahead. A cancelled close leaves the
            // form and its proxy in use for later runs.
            if (_ws != null && (!e.Cancel))
            {
                _ws.Dispose();
            }
        }
        #endregion

        #region 全部/增量按钮回调
        /// <summary>
        /// Tests the server connection on the calling thread, then runs DownLoadData with true
        /// (full run) on a background thread, which does not keep the process alive. Errors from
        /// starting the thread are shown in a message box.
        /// </summary>
        private void btnGetAll_Click(object sender, EventArgs e)
        {
            if (!Gfunc.TestConnectionBD())
            {
                //服务器连接中断,请重试！
                string message = Language.GetString("#0111");
                // The message box gets the form as owner only while it is visible; a hidden form
                // shows the message unowned.
                Gfunc.MsgBox(this.Visible ? this : null, message);
                return;
            }

            try
            {
                //线程数据交换
                Thread thread = new Thread(DownLoadData);
                thread.IsBackground = true;
                thread.Start(true);
            }
            catch (Exception ex)
            {
                Gfunc.MsgBox(this.Visible ? this : null, ex.ToString());
            }
        }

        /// <summary>
        /// Same as btnGetAll_Click but passes false, so DownLoadData runs incrementally from the
        /// stored breakpoints unless its database check forces a full run.
        /// </summary>
        private void btnGetInc_Click(object sender, EventArgs e)
        {
            if (!Gfunc.TestConnectionBD())
            {
                //服务器连接中断,请重试！
                string message = Language.GetString("#0111"); 
                Gfunc.MsgBox(this.Visible ? this : null, message);
                return;
            }
            try
            {
                //线程数据交换
                Thread thread = new Thread(DownLoadData);
                thread.IsBackground = true;
                thread.Start(false);
            }
            catch (Exception ex)
            {
                Gfunc.MsgBox(this.Visible ? this : null, ex.ToString());
            }
        }
        #endregion

        #region 退出按钮
        /// <summary>
        /// Also the form's CancelButton, so Esc lands here. Clearing IsShowWin means that the end
        /// of a later run does not show the window again through ShowFrm.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            //退出数据交换时将全局变量设置为false
            RetailGlobal.IsShowWin = false;
            HideFrm();
        }
        #endregion

        #region 线程控制


        private delegate void MyThreadEvent(bool flag);

        /// <summary>
        /// Enables or disables both download buttons together. When called from the download
        /// thread, it posts itself to the UI thread with BeginInvoke and returns at once, so the
        /// worker does not wait.
        /// </summary>
        private void EventThreadStart(bool flag)
        {
            if (this.btnGetAll.InvokeRequired)
            {
                MyThreadEvent myThreadEvent = new MyThreadEvent(EventThreadStart);
                this.BeginInvoke(myThreadEvent, new object[] { flag });
                return;
            }

            this.btnGetAll.Enabled = flag;
            this.btnGetInc.Enabled = flag;
        }
        private delegate void MyThreadMessageProg(string message, int vale);

        /// <summary>
        /// Shows a status line and a progress value. When called from a worker it posts itself with
        /// BeginInvoke, so the log line and the control updates happen on the UI thread in posting
        /// order. The value must stay within the bar's default 0 to 100; every call in this class
        /// does.
        /// </summary>
        private void ShowMessageProg(string message, int value)
        {
            if (this.prbPrecent.InvokeRequired)
            {
                MyThreadMessageProg myThreadEvent = new MyThreadMessageProg(ShowMessageProg);
                this.BeginInvoke(myThreadEvent, new object[] { message, value });
                return;
            }
            Gfunc.WriteEvmetorLog(message);
            this.lblTips.Text = message;
            this.prbPrecent.Value = value;
        }
        #endregion

        /// <summary>
        /// Holds whole runs one at a time within this instance. A request that already finds
        /// IsEndDownload false is turned away with a message before it reaches the lock.
        /// </summary>
        private object lockDownload = new object();
        /// <summary>
        /// 线程启动数据交换
        /// </summary>
        /// <param name="parm">数据交换类型/1:全部下传,0:增量下传</param>
        private void DownLoadData(object parm)
        {
            if (!IsEndDownload)
            {
                string errorMsg = string.Empty;
                // The message names the mode from the global setting, not from the run that holds
                // the flag.
                errorMsg = string.Format("正在进行{0}下载，不能重复启动下载。", RetailGlobal.IsGetAll ? "全量" : "增量");
                Gfunc.MsgBox(this.Visible ? this : null, errorMsg);
                return;
            }
            lock (lockDownload)
            {
                // Set inside the lock; every exit path below, including the early returns, sets it
                // back to true.
                IsEndDownload = false;
                // Counts failed attempts. The loop runs while fewer than four have failed and the
                // last connection test passed, so a run makes at most four attempts.
                int n = 0;
                // Unboxes the object that the button handler passed to Thread.Start: true means
                // full, false means incremental.
                bool isGetAll = Convert.ToBoolean(parm);
                MyThreadEvent threadEvent = new MyThreadEvent(EventThreadStart);
                MyThreadMessageProg showMsgProg = new MyThreadMessageProg(ShowMessageProg);
                // Tested again on this thread. On failure the busy flag is cleared here, because
                // the finally block that normally clears it is not reached yet.
                RetailGlobal.IsConnectonServer = Gfunc.TestConnectionBD();
                if (!RetailGlobal.IsConnectonServer)
                {
                    Gfunc.MsgBox(this.Visible ? this : null, "未能连接服务器，请检查网络状态");
                    IsEndDownload = true;
                    return;
                }
                else
                {
                    // Counts only runs that reached the server. Setting SendData already pauses
                    // 100 ms, and the extra sleep adds 100 ms more before the start message
                    // replaces this one.
                    DownloadCount = DownloadCount + 1;
                    // Example message: 'downcount', 10002 and a label, then the time, separated by
                    // tabs.
                    SendData = string.Format("downcount\t{0}\t今日下载计数\t{1}", DownloadCount, DateTime.Now.ToLongTimeString());
                    Thread.Sleep(100);
                }
                if (isGetAll)
                {
                    SendData = string.Format("down\tstart\tautogetall\t正在开始全量下载\t{0}", DateTime.Now.ToLongTimeString());
                }
                else
                {
                    SendData = string.Format("down\tstart\tautoget\t正在开始增量下载\t{0}", DateTime.Now.ToLongTimeString());
                }

                #region 打开本地数据库，并检查数据库是否正常
                // Opened once before the attempts; the finally block of each attempt closes it.
                RetailGlobal.Bll.dbOpen();
                showMsgProg("检查数据库...", 1);
                bool isBaseData = true;
                try
                {
                    SendData = string.Format("down\tdownloading\t正在检查数据库结构\t{0}", DateTime.Now.ToLongTimeString());
                    // An exception here ends the run before any attempt and clears the busy flag;
                    // a false result only changes the mode.
                    isBaseData = RetailGlobal.Bll.CheckDB();
                }
                catch (Exception ex)
                {
                    Gfunc.MsgBox(this.Visible ? this : null, ex.ToString());
                    IsEndDownload = true;
                    return;
                }
                if (!isBaseData)
                {
                    showMsgProg("检查数据库结构，已重置数据库...", 5);
                    Thread.Sleep(500);
                    // A failed structure check turns this run into a full download, even when
                    // incremental was requested.
                    isGetAll = true;
                }
                showMsgProg("数据库检查完成...", 2);
                #endregion

                //清理本地log日志
                try
                {
                    // Started only if this form has not created the cleaning thread before. The 50
                    // ms pause lets the thread set ClearLog.IsClearIng before it is read; while
                    // that flag stays set, FormClosing refuses to close the form.
                    if (threadClearLog == null)
                    {
                        SendData = string.Format("down\tdownloading\t正在清理历史日志\t{0}", DateTime.Now.ToLongTimeString());
                        threadClearLog = new Thread(ClearLog.ClearPosLogThread);
                        threadClearLog.IsBackground = true;
                        threadClearLog.Start();
                        Thread.Sleep(50);
                        if (ClearLog.IsClearIng)
                        {
                            showMsgProg("正在清理日志...", 5);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Gfunc.MsgBox(this.Visible ? this : null, ex.ToString());
                    IsEndDownload = true;
                    return;
                }

                #region 线程主体
                //重试下载3次
                while (n < 4 && RetailGlobal.IsConnectonServer)
                {
                    // Emptied at the start of each attempt, so a later attempt starts with no
                    // message from an earlier one.
                    _threadErrorMessage = string.Empty;

                    try
                    {
                        //数据传输前把按钮失效
                        threadEvent(false);

                        string zipBranchinfoFile = string.Empty;
                        string theDownLoadMdbFile = string.Empty;
                        //增量交换时,最大时间戳
                        //TS
                        long ts = 0;
                        string minTS = "";
                        string info = "";
                        // Set again at each attempt, because the finally block of the previous
                        // attempt set it to true.
                        IsEndDownload = false;
                        #region 查询断点
                        // Two breakpoint sets for this branch and POS: numeric per-table values
                        // for the classic requests, and string timestamps that paged requests
                        // start from. A table missing from either set falls back to 0 or _minTS.
                        Dictionary<string, long> breakingPoint = RetailGlobal.Bll.GetBreakPoint(RetailGlobal.BranchNo, RetailGlobal.PosId);
                        Dictionary<string, string> breakPoint = RetailGlobal.Bll.GetBreakPoint_New();
                        #endregion

                        SendData = string.Format("down\tdownloading\t正在下载中\t进度:5%\t{0}", DateTime.Now.ToLongTimeString());

                        #region 下载POS后台设置信息
                        // Skipped in setup-speedup mode with automatic incremental download. Every
                        // other mode downloads and imports the system settings first.
                        if (!(RetailGlobal.setupSpeedup && RetailGlobal.setupSpeedup && IsAutoDownload && !IsAutoGetAll))
                        {
                            showMsgProg("下载POS后台设置信息...", 3);

                            // Pattern of most steps below: set the timeout, take the table's
                            // breakpoint, ask the service for an archive name, download it (which
                            // records _theCurrentZipFile), unzip it into _zipPath, and import the
                            // .db with the same base name.
                            _ws.Timeout = 180000;
                            // A table with no numeric breakpoint asks with 0.
                            ts = breakingPoint.ContainsKey("t_sys_system") ? breakingPoint["t_sys_system"] : 0;
                            zipBranchinfoFile = _ws.GetZipSysParam(RetailGlobal.BranchNo, RetailGlobal.PosId, isGetAll, ts);
                            // The service name here carries a 32-character prefix that
                            // DownloadFile strips, because this overload passes hasMD5 as true.
                            DownloadFile(zipBranchinfoFile, showMsgProg, "POS后台设置", 3);

                            UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                            // Drops the four-character extension and appends '.db'. Example:
                            // 'C:\app\zip\x.zip' becomes 'C:\app\zip\x.db'. The import expects the
                            // archive to hold a database with that name.
                            theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";
                            showMsgProg("更新POS后台设置信息...", 4);

                            RetailGlobal.Bll.ImportSysParm(theDownLoadMdbFile, isGetAll);
                        }
                        #endregion
                        #region 下载POS机基本信息
                        bool downLoading = true;
                        showMsgProg("下载POS机基本信息...", 5);
                        _ws.Timeout = 180000;
                        ts = breakingPoint.ContainsKey("t_sys_pos_status") ? breakingPoint["t_sys_pos_status"] : 0;
                        zipBranchinfoFile = _ws.GetZipPosInfo(RetailGlobal.BranchNo, RetailGlobal.PosId, isGetAll, ts);
                        DownloadFile(zipBranchinfoFile, showMsgProg, "POS机", 5);
                        UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                        theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";
                        showMsgProg("更新POS机基本信息...", 6);


                        // Wait-then-run loop used throughout: while the user is active during
                        // automatic incremental download it sleeps a second and checks again;
                        // otherwise it runs the import once and clears downLoading to leave.
                        while (downLoading)
                        {
                            if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                            {
                                System.Threading.Thread.Sleep(1000);
                                continue;
                            }
                            RetailGlobal.Bll.ImportPosInfo(theDownLoadMdbFile, isGetAll);
                            downLoading = false;
                        }
                        #endregion

                        // Progress percentages sent to the host step up from 5 to 100 through the
                        // run; the values sent to the form's bar follow each step's own figure.
                        SendData = string.Format("down\tdownloading\t正在下载中\t进度:15%\t{0}", DateTime.Now.ToLongTimeString());

                        #region 下载收银员/操作员信息
                        downLoading = true;
                        // Skipped under the same condition as the system settings; the cashier
                        // archive is then neither downloaded nor imported in this run.
                        if (!(RetailGlobal.setupSpeedup && RetailGlobal.setupSpeedup && IsAutoDownload && !IsAutoGetAll))
                        {
                            showMsgProg("下载收银员/操作员信息...", 15);
                            _ws.Timeout = 180000;
                            ts = breakingPoint.ContainsKey("t_sys_operator") ? breakingPoint["t_sys_operator"] : 0;
                            zipBranchinfoFile = _ws.GetZipCashierInfo(RetailGlobal.BranchNo, RetailGlobal.PosId, isGetAll, ts);
                            DownloadFile(zipBranchinfoFile, showMsgProg, "收银员/操作员", 15);
                            UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                            theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";
                            showMsgProg("更新收银员/操作员信息...", 16);
                            while (downLoading)
                            {
                                if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                                {
                                    System.Threading.Thread.Sleep(1000);
                                    continue;
                                }
                                RetailGlobal.Bll.ImportCashierInfo(theDownLoadMdbFile, isGetAll);
                                downLoading = false;
                            }
                        }
                        #endregion

                        #region 清空操作员数据权限
                        // Operator data grants are fetched only in paged form. A full run clears
                        // the local grants and starts from _minTS; an incremental run continues
                        // from the stored string breakpoint.
                        if (_bigDataTrans)
                        {
                            RetailGlobal.Bll.ClearZipFile(_zipPath, RetailGlobal.BranchNo, RetailGlobal.PosId, "t_sys_oper_data_grant");

                            minTS = breakPoint.ContainsKey("t_sys_oper_data_grant") ? breakPoint["t_sys_oper_data_grant"] : _minTS;


                            if (isGetAll)
                            {
                                minTS = _minTS;
                                RetailGlobal.Bll.CleanOperGrant();
                            }

                            // Errors inside the paging are logged there and rethrown, so they fail
                            // this attempt like any other step.
                            Down_Oper_Data_Grant(showMsgProg, minTS, isGetAll);
                        }
                        #endregion

                        SendData = string.Format("down\tdownloading\t正在下载中\t进度:20%\t{0}", DateTime.Now.ToLongTimeString());

                        #region 下载登录页图片
                        downLoading = true;
                        while (downLoading)
                        {
                            if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                            {
                                System.Threading.Thread.Sleep(1000);
                                continue;
                            }
                            // The logo is fetched only when the system variable is not empty. The
                            // name passed on is the value without its first 15 characters.
                            // DownloadImgFile logs and swallows its own errors, so a failed image
                            // does not fail the attempt.
                            string ret = RetailGlobal.Bll.GetSystemVarValue("SysLoginPageLogo");
                            if (ret != "")
                            {
                                showMsgProg("下载登录页图片信息...", 25);
                                _ws.Timeout = 480000;
                                string File = ret.Substring(15);
                                DownloadImgFile(File, showMsgProg, "登录页图片", 26);
                            }
                            downLoading = false;
                        }
                        #endregion

                        #region 下载机构信息
                        downLoading = true;
                        showMsgProg("下载机构信息...", 30);
                        // Branch info gets a 300000 ms timeout, longer than the 180000 ms of the
                        // smaller tables.
                        _ws.Timeout = 300000;
                        ts = breakingPoint.ContainsKey("t_bd_branch_info") ? breakingPoint["t_bd_branch_info"] : 0;
                        zipBranchinfoFile = _ws.GetZipBranchInfo(RetailGlobal.BranchNo, RetailGlobal.PosId, isGetAll, ts);
                        DownloadFile(zipBranchinfoFile, showMsgProg, "机构", 30);
                        UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                        theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";
                        showMsgProg("更新机构信息...", 31);
                        while (downLoading)
                        {
                            if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                            {
                                System.Threading.Thread.Sleep(1000);
                                continue;
                            }
                            RetailGlobal.Bll.ImportBranchInfo(theDownLoadMdbFile, isGetAll);
                            downLoading = false;
                        }
                        #endregion

                        #region 下载基础代码
                        SendData = string.Format("down\tdownloading\t正在下载中\t进度:40%\t{0}", DateTime.Now.ToLongTimeString());
                        downLoading = true;
                        showMsgProg("下载基础代码...", 45);
                        _ws.Timeout = 180000;
                        ts = breakingPoint.ContainsKey("t_bd_base_code") ? breakingPoint["t_bd_base_code"] : 0;
                        zipBranchinfoFile = _ws.GetZipBaseCode(RetailGlobal.BranchNo, RetailGlobal.PosId, isGetAll, ts);
                        DownloadFile(zipBranchinfoFile, showMsgProg, "基础代码", 45);
                        UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                        theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";
                        showMsgProg("更新基础代码信息...", 46);
                        while (downLoading)
                        {
                            if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                            {
                                System.Threading.Thread.Sleep(1000);
                                continue;
                            }
                            // Base codes are imported before payment methods, item classes and
                            // items, in the order of the steps here.
                            RetailGlobal.Bll.ImportBaseCode(theDownLoadMdbFile, isGetAll);
                            downLoading = false;
                        }
                        #endregion

                        #region 下载付款方式
                        downLoading = true;
                        showMsgProg("下载付款方式信息...", 47);
                        _ws.Timeout = 180000;
                        ts = breakingPoint.ContainsKey("t_bd_payment_info") ? breakingPoint["t_bd_payment_info"] : 0;
                        zipBranchinfoFile = _ws.GetZipPayMentInfo(RetailGlobal.BranchNo, RetailGlobal.PosId, isGetAll, ts);
                        DownloadFile(zipBranchinfoFile, showMsgProg, "付款方式", 47);
                        UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                        theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";
                        showMsgProg("更新付款方式信息...", 48);

                        while (downLoading)
                        {
                            if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                            {
                                System.Threading.Thread.Sleep(1000);
                                continue;
                            }
                            RetailGlobal.Bll.ImportPaymentInfo(theDownLoadMdbFile, isGetAll);
                            downLoading = false;
                        }
                        #endregion

                        #region 下载商品类别
                        downLoading = true;
                        showMsgProg("下载商品类别信息...", 60);
                        // Item classes get 300000 ms; the item table below gets 480000 ms.
                        _ws.Timeout = 300000;
                        ts = breakingPoint.ContainsKey("t_bd_item_cls") ? breakingPoint["t_bd_item_cls"] : 0;
                        zipBranchinfoFile = _ws.GetZipItemCls(RetailGlobal.BranchNo, RetailGlobal.PosId, isGetAll, ts);
                        DownloadFile(zipBranchinfoFile, showMsgProg, "商品类别", 60);
                        UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                        theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";
                        showMsgProg("更新商品类别信息...", 61);

                        while (downLoading)
                        {
                            if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                            {
                                System.Threading.Thread.Sleep(1000);
                                continue;
                            }
                            RetailGlobal.Bll.ImportItemCls(theDownLoadMdbFile, isGetAll);
                            downLoading = false;
                        }
                        #endregion
                        SendData = string.Format("down\tdownloading\t正在下载中\t进度:60%\t{0}", DateTime.Now.ToLongTimeString());
                        #region 下载商品
                        downLoading = true;
                        showMsgProg("下载商品档案信息...", 70);
                        _ws.Timeout = 480000;

                        // Asked of the service before the item table is paged; when true, the
                        // classic request is used and the table is fetched again. A full run asks
                        // with -1 instead of a breakpoint and first clears the local item table.
                        bool IsCmData = false;

                        if (isGetAll)
                        {
                            minTS = _minTS;
                            ts = 0;
                            IsCmData = _ws.IsCmData(RetailGlobal.BranchNo, RetailGlobal.PosId, "t_bd_item_info", -1); 
                            RetailGlobal.Bll.CleanItemInfo();
                        }
                        else
                        {
                            ts = breakingPoint.ContainsKey("t_bd_item_info") ? breakingPoint["t_bd_item_info"] : 0;
                            IsCmData = _ws.IsCmData(RetailGlobal.BranchNo, RetailGlobal.PosId, "t_bd_item_info", ts); 
                            // An incremental run starts paging from the stored string breakpoint.
                            // If none is stored, GetDataTransIniTs supplies the start point
                            // instead.
                            minTS = breakPoint.ContainsKey("t_bd_item_info") ? breakPoint["t_bd_item_info"] : _minTS;
                            if (_minTS == minTS)
                            {
                                minTS = _ws.GetDataTransIniTs(minTS, "t_bd_item_info");
                            }

                        }
                        // Upper bound for paging: the server's current maximum timestamp for the
                        // item table.
                        string maxTsBd = _ws.GetMaxTS("t_bd_item_info");

                        if (IsCmData)
                        {
                            // Setting the bound equal to the start keeps the pass going through
                            // the IsCmData test below, even though the two values now match.
                            maxTsBd = minTS;
                        }
                        // Skipped when the server maximum already equals the local start point and
                        // no IsCmData pass is needed. Example: minTS and maxTsBd both equal to T7
                        // go straight to the branch prices with nothing fetched.
                        if (IsCmData || maxTsBd != minTS)
                        {

                            //先清除缓存
                            RetailGlobal.Bll.ClearZipFile(_zipPath, RetailGlobal.BranchNo, RetailGlobal.PosId, "t_bd_item_info");
                            info = "";
                            // The outer loop repeats the fetch, download, unzip and import cycle
                            // once per page, or once more after an IsCmData pass.
                            bool reloadItem = true;
                            while (reloadItem)
                            {
                                reloadItem = false;
                                while (downLoading)
                                {
                                    if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                                    {
                                        System.Threading.Thread.Sleep(1000);
                                        continue;
                                    }
                                    // && binds tighter than ||. The classic request runs when
                                    // (minTS still equals _minTS and a numeric breakpoint exists),
                                    // or paging is off, or IsCmData is set; otherwise the paged
                                    // request covers minTS to maxTsBd and passes the previous
                                    // archive name in info.
                                    if (minTS == _minTS && ts > 0 || (!_bigDataTrans || IsCmData))
                                    {
                                        zipBranchinfoFile = _ws.GetZipItemInfo(RetailGlobal.BranchNo, RetailGlobal.PosId, isGetAll, ts);
                                    }
                                    else
                                    {
                                        zipBranchinfoFile = _ws.GetZipItemInfo_New(RetailGlobal.BranchNo, RetailGlobal.PosId, minTS, maxTsBd, info);
                                    }
                                    downLoading = false;
                                }
                                downLoading = true;
                                while (downLoading)
                                {
                                    if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                                    {
                                        System.Threading.Thread.Sleep(1000);
                                        continue;
                                    }
                                    // An empty name from the service means there is no archive
                                    // this round, and the download, unzip and import are all
                                    // skipped. Passing false keeps the name whole instead of
                                    // stripping a 32-character prefix.
                                    if (!string.IsNullOrEmpty(zipBranchinfoFile))
                                    {
                                        DownloadFile(zipBranchinfoFile, showMsgProg, "商品档案", 70, false);
                                        // The name of this page is sent back to the service in
                                        // info with the next paged request.
                                        info = zipBranchinfoFile;
                                    }
                                    downLoading = false;
                                }
                                downLoading = true;
                                while (downLoading)
                                {
                                    if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                                    {
                                        System.Threading.Thread.Sleep(1000);
                                        continue;
                                    }
                                    if (!string.IsNullOrEmpty(zipBranchinfoFile))
                                    {
                                        UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                                    }
                                    downLoading = false;
                                }
                                theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";
                                // Same test as the request above, so the progress text follows the
                                // path that was taken.
                                if (minTS == _minTS && ts > 0 || (!_bigDataTrans || IsCmData))
                                {
                                    showMsgProg("更新商品档案信息...", 71);
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(zipBranchinfoFile))
                                    {
                                        // The fourth '_'-separated part of the archive name is the
                                        // timestamp the page reached. Example: 'a_b_c_T5_d.zip'
                                        // shows T5.
                                        showMsgProg("更新商品档案信息[" + zipBranchinfoFile.Split('_')[3] + "]", 71);
                                    }

                                }

                                downLoading = true;
                                while (downLoading)
                                {
                                    if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                                    {
                                        System.Threading.Thread.Sleep(1000);
                                        continue;
                                    }
                                    if (minTS == _minTS && ts > 0 || (!_bigDataTrans || IsCmData))
                                    {
                                        // Classic import, bounded by maxTsBd. With IsCmData set
                                        // and paging on, the service is asked again with -1 and
                                        // the whole item pass restarts. The break leaves
                                        // downLoading true, so the next pass goes straight into
                                        // the fetch loop.
                                        RetailGlobal.Bll.ImportItemInfo(theDownLoadMdbFile, isGetAll, maxTsBd);
                                        if (IsCmData && _bigDataTrans)
                                        {
                                            IsCmData = _ws.IsCmData(RetailGlobal.BranchNo, RetailGlobal.PosId, "t_bd_item_info", -1);
                                            reloadItem = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(zipBranchinfoFile))
                                        {
                                            RetailGlobal.Bll.ImportItemInfo_New(theDownLoadMdbFile, false);
                                            // Paging continues while the reached timestamp is
                                            // neither the fixed marker string nor maxTsBd: it
                                            // becomes the new minTS and the outer loop requests
                                            // the next page. Example: minTS T0 and maxTsBd T9,
                                            // with a page reaching T4, lead to a request for T4 to
                                            // T9; a page reaching T9 ends the loop.
                                            if (zipBranchinfoFile.Split('_')[3] != "0xXXXXXXXXXXXXXXXX")
                                            {
                                                if (maxTsBd != zipBranchinfoFile.Split('_')[3])
                                                {
                                                    minTS = zipBranchinfoFile.Split('_')[3];
                                                    reloadItem = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    downLoading = false;
                                }
                            }
                            SendData = string.Format("down\tdownloading\t正在下载中\t进度:70%\t{0}", DateTime.Now.ToLongTimeString());
                        }
                        #endregion
                        #region 下载机构价格信息
                        downLoading = true;
                        showMsgProg("下载机构价格信息...", 75);
                        // Branch prices use a date breakpoint; this one-year-back default is
                        // replaced inside the try before it is used.
                        DateTime minBkDate = DateTime.Now.AddYears(-1);
                        try
                        {
                            showMsgProg("下载机构价格信息...", 60);
                            _ws.Timeout = 480000;
                            // The date is logged so it can be compared against what the server
                            // sent.
                            minBkDate = RetailGlobal.Bll.GetDateBreakPoint(RetailGlobal.BranchNo, RetailGlobal.PosId, "t_pc_branch_price");
                            Gfunc.WriteEvmetorLog("机构价格表minBkDate:" + minBkDate.ToString("yyyy-MM-dd HH:mm:ss"));
                            zipBranchinfoFile = _ws.GetZipBranchPrice(RetailGlobal.BranchNo, RetailGlobal.PosId, isGetAll, minBkDate);
                            DownloadFile(zipBranchinfoFile, showMsgProg, "机构价格", 60);
                            UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                            theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";
                            showMsgProg("更新机构价格信息...", 61);

                            while (downLoading)
                            {
                                if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                                {
                                    System.Threading.Thread.Sleep(1000);
                                    continue;
                                }
                                RetailGlobal.Bll.ImportBranchItemInfo(theDownLoadMdbFile, isGetAll);
                                downLoading = false;
                            }
                        }
                        catch (Exception tep)
                        {
                            // Any failure in the try is logged and the step is done again as a
                            // full download: true goes to both the request and the import.
                            // downLoading is still true, because the failure happened before the
                            // import loop finished.
                            Gfunc.WriteEvmetorLog(tep);
                            showMsgProg("下载机构价格信息...", 60);
                            _ws.Timeout = 480000;
                            DateTime minBkDate1 = RetailGlobal.Bll.GetDateBreakPoint(RetailGlobal.BranchNo, RetailGlobal.PosId, "t_pc_branch_price");
                            zipBranchinfoFile = _ws.GetZipBranchPrice(RetailGlobal.BranchNo, RetailGlobal.PosId, true, minBkDate1);
                            DownloadFile(zipBranchinfoFile, showMsgProg, "机构价格", 60);
                            UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                            theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";
                            showMsgProg("更新机构价格信息...", 61);

                            while (downLoading)
                            {
                                if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                                {
                                    System.Threading.Thread.Sleep(1000);
                                    continue;
                                }
                                RetailGlobal.Bll.ImportBranchItemInfo(theDownLoadMdbFile, true);
                                downLoading = false;
                            }

                        }
                        #endregion
                        #region 下载商品条码

                        // Barcodes are fetched after items and branch prices, in the same archive
                        // pattern as the smaller tables.
                        downLoading = true;
                        SendData = string.Format("down\tdownloading\t正在下载中\t进度:80%\t{0}", DateTime.Now.ToLongTimeString());
                        showMsgProg("下载商品条码信息...", 85);
                        _ws.Timeout = 180000;


                        ts = breakingPoint.ContainsKey("t_bd_item_barcode") ? breakingPoint["t_bd_item_barcode"] : 0;
                        zipBranchinfoFile = _ws.GetZipItemBarCode(RetailGlobal.BranchNo, RetailGlobal.PosId, isGetAll, ts);
                        DownloadFile(zipBranchinfoFile, showMsgProg, "商品条码", 85);
                        UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                        theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";
                        showMsgProg("更新商品条码信息...", 86);
                        while (downLoading)
                        {
                            if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                            {
                                System.Threading.Thread.Sleep(1000);
                                continue;
                            }
                            RetailGlobal.Bll.ImportItemBarcode(theDownLoadMdbFile, isGetAll);
                            downLoading = false;
                        }
                        #endregion

                        #region 下载促销规则
                        downLoading = true;
                        while (downLoading)
                        {
                            if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                            {
                                System.Threading.Thread.Sleep(1000);
                                continue;
                            }
                            showMsgProg("下载促销规则信息...", 90);
                            // Promotion rules get the long 480000 ms timeout.
                            _ws.Timeout = 480000;

                            ts = breakingPoint.ContainsKey("t_rm_plan_master") ? breakingPoint["t_rm_plan_master"] : 0;
                            zipBranchinfoFile = _ws.GetZipPromotionInfo(RetailGlobal.BranchNo, RetailGlobal.PosId, isGetAll, ts);
                            DownloadFile(zipBranchinfoFile, showMsgProg, "促销规则", 90);
                            UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                            theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";


                            showMsgProg("更新促销规则信息...", 91);
                            //导入数据库
                            RetailGlobal.Bll.ImportPromotionRule(theDownLoadMdbFile, isGetAll);
                            downLoading = false;
                        }

                        #endregion

                        #region 下载商品混售
                        downLoading = true;
                        while (downLoading)
                        {
                            if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                            {
                                System.Threading.Thread.Sleep(1000);
                                continue;
                            }
                            showMsgProg("下载混售商品信息...", 77);
                            _ws.Timeout = 180000;
                            ts = breakingPoint.ContainsKey("t_bd_item_element") ? breakingPoint["t_bd_item_element"] : 0;
                            zipBranchinfoFile = _ws.GetZipItemElement(RetailGlobal.BranchNo, RetailGlobal.PosId, isGetAll, ts);
                            DownloadFile(zipBranchinfoFile, showMsgProg, "商品混售", 78);
                            UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                            theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";
                            showMsgProg("更新混售商品信息...", 80);
                            RetailGlobal.Bll.ImportItemElement(theDownLoadMdbFile, isGetAll);
                            downLoading = false;
                        }
                        #endregion
                        #region 下载标签商品打印设置信息
                        // Label-printing setup is downloaded only when the system parameter
                        // disfood_print is exactly "1"; any other value, including an empty one,
                        // skips it.
                        string isDisFood = RetailGlobal.Bll.GetSysParm("disfood_print");
                        if (isDisFood == "1")
                        {
                            downLoading = true;
                            while (downLoading)
                            {
                                if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                                {
                                    System.Threading.Thread.Sleep(1000);
                                    continue;
                                }
                                Gfunc.WriteEvmetorLog("下载标签商品打印设置信息");
                                showMsgProg("下载标签商品打印设置信息...", 93);
                                _ws.Timeout = 480000;

                                ts = breakingPoint.ContainsKey("t_bd_item_print_setup") ? breakingPoint["t_bd_item_print_setup"] : 0;
                                zipBranchinfoFile = _ws.GetZipItemKitchenPrintInfo(RetailGlobal.BranchNo, RetailGlobal.PosId, isGetAll,
                                                                                   ts);
                                DownloadFile(zipBranchinfoFile, showMsgProg, "标签商品打印设置", 93);
                                Gfunc.WriteEvmetorLog("解压标签商品打印设置信息");
                                UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                                theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";
                                Gfunc.WriteEvmetorLog("更新标签商品打印设置信息");
                                showMsgProg("更新标签商品打印设置信息...", 94);
                                RetailGlobal.Bll.ImportItemKitchenPrint(theDownLoadMdbFile, isGetAll);
                                downLoading = false;
                            }
                        }
                        #endregion
                        #region 下载商品组合信息
                        // Item combinations, VIP types, birthday plans and VIP special prices each
                        // run one wait-then-run loop that does the whole request, download, unzip
                        // and import.
                        downLoading = true;

                        while (downLoading)
                        {
                            if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                            {
                                System.Threading.Thread.Sleep(1000);
                                continue;
                            }
                            showMsgProg("下载商品组合信息...", 95);
                            _ws.Timeout = 180000;
                            ts = breakingPoint.ContainsKey("t_bd_item_combsplit") ? breakingPoint["t_bd_item_combsplit"] : 0;
                            zipBranchinfoFile = _ws.GetZipItemComb(RetailGlobal.BranchNo, RetailGlobal.PosId, isGetAll, ts);
                            DownloadFile(zipBranchinfoFile, showMsgProg, "商品组合", 95);
                            UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                            theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";
                            showMsgProg("更新商品组合信息...", 96);
                            RetailGlobal.Bll.ImportItemComb(theDownLoadMdbFile, isGetAll);
                            downLoading = false;
                        }
                        #endregion
                        #region 下载#会员卡等级/会员积分折扣/商品类别折扣
                        downLoading = true;

                        while (downLoading)
                        {
                            if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                            {
                                System.Threading.Thread.Sleep(1000);
                                continue;
                            }
                            showMsgProg("下载会员卡等级/会员积分折扣/商品类别折扣...", 96);
                            _ws.Timeout = 180000;
                            ts = breakingPoint.ContainsKey("t_rm_vip_type") ? breakingPoint["t_rm_vip_type"] : 0;
                            zipBranchinfoFile = _ws.GetZipVipTypeInfo(RetailGlobal.BranchNo, RetailGlobal.PosId, isGetAll, ts);
                            DownloadFile(zipBranchinfoFile, showMsgProg, "会员卡等级/会员积分折扣/商品类别折扣", 96);
                            UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                            theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";
                            showMsgProg("更新会员卡等级/会员积分折扣/商品类别折扣...", 97);
                            RetailGlobal.Bll.ImportVipTypeInfo(theDownLoadMdbFile, isGetAll);
                            downLoading = false;
                        }
                        #endregion
                        #region 下载#会员生日促销规则信息
                        downLoading = true;

                        while (downLoading)
                        {
                            if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                            {
                                System.Threading.Thread.Sleep(1000);
                                continue;
                            }
                            showMsgProg("下载会员生日促销规则信息...", 97);
                            _ws.Timeout = 480000;

                            // Birthday plans and special prices use date breakpoints, like branch
                            // prices, rather than numeric ones.
                            minBkDate = RetailGlobal.Bll.GetDateBreakPoint(RetailGlobal.BranchNo, RetailGlobal.PosId, "t_vip_birthday_plan_master");
                            zipBranchinfoFile = _ws.GetZipVipBirthdayPlan(RetailGlobal.BranchNo, RetailGlobal.PosId, isGetAll, minBkDate);
                            DownloadFile(zipBranchinfoFile, showMsgProg, "会员生日促销规则", 97);
                            UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                            theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";

                            showMsgProg("会员生日促销规则信息...", 98);
                            //导入数据库
                            RetailGlobal.Bll.ImportVipBirthdayPlanInfo(theDownLoadMdbFile, isGetAll);
                            downLoading = false;
                        }
                        #endregion
                        #region 下载会员限量特价单规则信息
                        SendData = string.Format("down\tdownloading\t正在下载中\t进度:90%\t{0}", DateTime.Now.ToLongTimeString());
                        downLoading = true;
                        while (downLoading)
                        {
                            if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                            {
                                System.Threading.Thread.Sleep(1000);
                                continue;
                            }
                            showMsgProg("下载会员限量特价单规则信息...", 97);
                            _ws.Timeout = 480000;

                            minBkDate = RetailGlobal.Bll.GetDateBreakPoint(RetailGlobal.BranchNo, RetailGlobal.PosId, "t_rm_vip_speprice_master");
                            zipBranchinfoFile = _ws.GetZipVipSpecPrice(RetailGlobal.BranchNo, RetailGlobal.PosId, isGetAll, minBkDate);
                            DownloadFile(zipBranchinfoFile, showMsgProg, "会员限量特价单规则信息", 97);
                            UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                            theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";

                            showMsgProg("会员限量特价单规则信息...", 98);
                            //导入数据库
                            RetailGlobal.Bll.ImportVipSpecPrice(theDownLoadMdbFile, isGetAll);
                            downLoading = false;
                        }
                        #endregion
                        #region 下载会员
                        downLoading = true;
                        showMsgProg("下载会员档案...", 98);
                        _ws.Timeout = 480000;

                        // Reset before the VIP table, so the IsCmData result from the item pass
                        // does not carry over.
                        IsCmData = false;

                        if (isGetAll)
                        {
                            minTS = _minTS;
                            ts = 0;
                            IsCmData = _ws.IsCmData(RetailGlobal.BranchNo, RetailGlobal.PosId, "t_rm_vip_info", -1);
                            // A full run asks with -1 and clears the local VIP table before paging
                            // starts from _minTS.
                            RetailGlobal.Bll.CleanVipInfo();
                        }
                        else
                        {
                            ts = breakingPoint.ContainsKey("t_rm_vip_info") ? breakingPoint["t_rm_vip_info"] : 0;
                            IsCmData = _ws.IsCmData(RetailGlobal.BranchNo, RetailGlobal.PosId, "t_rm_vip_info", ts);
                            minTS = breakPoint.ContainsKey("t_rm_vip_info") ? breakPoint["t_rm_vip_info"] : _minTS;
                            if (_minTS == minTS)
                            {
                                // As for items, the service supplies the start point when no
                                // string breakpoint is stored.
                                minTS = _ws.GetDataTransIniTs(minTS, "t_rm_vip_info");
                            }

                        }
                        maxTsBd = _ws.GetMaxTS("t_rm_vip_info");

                        if (IsCmData)
                        {
                            maxTsBd = minTS;
                        }
                        // Unlike the item table, the VIP pass has no test of maxTsBd against
                        // minTS, so the request loop always runs at least once.
                        RetailGlobal.Bll.ClearZipFile(_zipPath, RetailGlobal.BranchNo, RetailGlobal.PosId, "t_rm_vip_info");
                        info = "";
                        bool reloadVip = true;
                        while (reloadVip)
                        {
                            reloadVip = false;
                            while (downLoading)
                            {
                                if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                                {
                                    System.Threading.Thread.Sleep(1000);
                                    continue;
                                }
                                // Same choice as for items: classic request when (minTS equals
                                // _minTS and a numeric breakpoint exists), when paging is off, or
                                // when IsCmData is set; otherwise the paged request from minTS to
                                // maxTsBd.
                                if (minTS == _minTS && ts > 0 || (!_bigDataTrans || IsCmData))
                                {
                                    zipBranchinfoFile = _ws.GetZipVipInfo(RetailGlobal.BranchNo, RetailGlobal.PosId, isGetAll, ts);
                                }
                                else
                                {
                                    zipBranchinfoFile = _ws.GetZipVipInfo_New(RetailGlobal.BranchNo, RetailGlobal.PosId, minTS, maxTsBd, info);
                                }
                                downLoading = false;
                            }
                            downLoading = true;
                            while (downLoading)
                            {
                                if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                                {
                                    System.Threading.Thread.Sleep(1000);
                                    continue;
                                }
                                if (!string.IsNullOrEmpty(zipBranchinfoFile))
                                {
                                    DownloadFile(zipBranchinfoFile, showMsgProg, "会员档案", 98, false);
                                    info = zipBranchinfoFile;
                                }
                                downLoading = false;
                            }
                            downLoading = true;
                            while (downLoading)
                            {
                                if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                                {
                                    System.Threading.Thread.Sleep(1000);
                                    continue;
                                }
                                if (!string.IsNullOrEmpty(zipBranchinfoFile))
                                {
                                    UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                                }
                                downLoading = false;
                            }
                            theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";
                            if (minTS == _minTS && ts > 0 || (!_bigDataTrans || IsCmData))
                            {
                                showMsgProg("更新会员档案...", 99);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(zipBranchinfoFile))
                                {
                                    showMsgProg("更新会员档案[" + zipBranchinfoFile.Split('_')[3] + "]", 99);
                                }
                            }
                            downLoading = true;
                            while (downLoading)
                            {
                                if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                                {
                                    System.Threading.Thread.Sleep(1000);
                                    continue;
                                }
                                if (minTS == _minTS && ts > 0 || (!_bigDataTrans || IsCmData))
                                {
                                    // With IsCmData set and paging on, the service is asked again
                                    // and the VIP pass restarts. The break leaves downLoading
                                    // true, so the next pass fetches again.
                                    RetailGlobal.Bll.ImportVipInfo(theDownLoadMdbFile, isGetAll, maxTsBd);
                                    if (IsCmData && _bigDataTrans)
                                    {
                                        IsCmData = _ws.IsCmData(RetailGlobal.BranchNo, RetailGlobal.PosId, "t_rm_vip_info", -1);
                                        reloadVip = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(zipBranchinfoFile))
                                    {
                                        RetailGlobal.Bll.ImportVipInfo_New(theDownLoadMdbFile, false);
                                        // The reached timestamp becomes the next minTS until it
                                        // equals maxTsBd or the fixed marker string, in the same
                                        // way as the item pages.
                                        if (zipBranchinfoFile.Split('_')[3] != "0xXXXXXXXXXXXXXXXX")
                                        {
                                            if (maxTsBd != zipBranchinfoFile.Split('_')[3])
                                            {
                                                minTS = zipBranchinfoFile.Split('_')[3];
                                                reloadVip = true;
                                                break;
                                            }
                                        }
                                    }
                                }

                                downLoading = false;
                            }
                        }
                        #endregion
                        //会员plus
                        if (_bigDataTrans)
                        {
                            // VIP plus info and plus prices follow the operator grant pattern: a
                            // full run clears the local table and starts from _minTS; an
                            // incremental run resumes from its string breakpoint.
                            RetailGlobal.Bll.ClearZipFile(_zipPath, RetailGlobal.BranchNo, RetailGlobal.PosId, "t_rm_vip_plusinfo");
                            minTS = breakPoint.ContainsKey("t_rm_vip_plusinfo") ? breakPoint["t_rm_vip_plusinfo"] : _minTS;
                            if (isGetAll)
                            {
                                minTS = _minTS;
                                RetailGlobal.Bll.CleanVipPlusInfo();
                            }
                            Download_VipPlusInfo(showMsgProg, minTS, isGetAll);
                        }
                        if (_bigDataTrans)
                        {
                            RetailGlobal.Bll.ClearZipFile(_zipPath, RetailGlobal.BranchNo, RetailGlobal.PosId, "t_rm_vip_plus_iteminfo");
                            minTS = breakPoint.ContainsKey("t_rm_vip_plus_iteminfo") ? breakPoint["t_rm_vip_plus_iteminfo"] : _minTS;
                            if (isGetAll)
                            {
                                minTS = _minTS;
                                RetailGlobal.Bll.CleanVipPlusPrice();
                            }
                            Download_VipPlusPrice(showMsgProg, minTS, isGetAll);
                        }
                        if (_bigDataTrans)
                        {
                            RetailGlobal.Bll.ClearZipFile(_zipPath, RetailGlobal.BranchNo, RetailGlobal.PosId, "t_sys_cm_data_new");
                            // Deleted-data records are fetched only on incremental runs; on a full
                            // run only ClearZipFile is called for this table.
                            if (!isGetAll)
                            {
                                minTS = breakPoint.ContainsKey("t_sys_cm_data_new") ? breakPoint["t_sys_cm_data_new"] : _minTS;
                                Down_CmData_New(showMsgProg, minTS);
                            }
                        }
                        // Runs after items, prices and deleted-data records have been imported.
                        showMsgProg("淘汰商品处理...", 97);
                        RetailGlobal.Bll.ImportItemScrap();
                        #region 下载#门店收银风格信息，门店业态支持信息

                        downLoading = true;
                        while (downLoading)
                        {
                            if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                            {
                                System.Threading.Thread.Sleep(1000);
                                continue;
                            }
                            showMsgProg("下载门店收银风格信息...", 99);
                            _ws.Timeout = 480000;

                            // Cashier style and format support use date breakpoints and the long
                            // timeout.
                            minBkDate = RetailGlobal.Bll.GetDateBreakPoint(RetailGlobal.BranchNo, RetailGlobal.PosId, "t_sys_branch_cashierstyle");
                            zipBranchinfoFile = _ws.GetSysBranchCashierStyle(RetailGlobal.BranchNo, RetailGlobal.PosId, isGetAll, minBkDate);
                            DownloadFile(zipBranchinfoFile, showMsgProg, "门店收银风格信息", 99);
                            UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                            theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";

                            showMsgProg("门店收银风格信息...", 99);
                            //导入数据库
                            RetailGlobal.Bll.ImportSysBranchCashierStyle(theDownLoadMdbFile, isGetAll);
                            downLoading = false;
                        }
                        downLoading = true;
                        while (downLoading)
                        {
                            if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                            {
                                System.Threading.Thread.Sleep(1000);
                                continue;
                            }
                            showMsgProg("下载门店业态支持信息...", 99);
                            _ws.Timeout = 480000;

                            minBkDate = RetailGlobal.Bll.GetDateBreakPoint(RetailGlobal.BranchNo, RetailGlobal.PosId, "t_sys_branch_formatsupport");
                            zipBranchinfoFile = _ws.GetSysBranchFormatSupport(RetailGlobal.BranchNo, RetailGlobal.PosId, isGetAll, minBkDate);
                            DownloadFile(zipBranchinfoFile, showMsgProg, "门店业态支持信息", 99);
                            UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                            theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";

                            // After format support is imported, SetBranchFormatSupport applies it
                            // before the loop ends.
                            showMsgProg("门店业态支持信息...", 99);
                            //导入数据库
                            RetailGlobal.Bll.ImportSysBranchFormatSupport(theDownLoadMdbFile, isGetAll);
                            //设置门店业态支持信息
                            RetailGlobal.Bll.SetBranchFormatSupport();
                            downLoading = false;
                        }
                        #endregion
                        #region 传输完成,修改断点文件表、WsInfo.ini配置文件
                        // Reaching here means every step succeeded. The host gets 100% and an
                        // 'end' message, and then the 'finish' message from the finally block.
                        SendData = string.Format("down\tdownloading\t正在下载中\t进度:100%\t{0}", DateTime.Now.ToLongTimeString());
                        showMsgProg(Language.GetString("#040D"), 100);

                
                        showMsgProg(string.Format("{0}\t{1}", Language.GetString("#040A"), DateTime.Now.ToLongTimeString()), 100);
                        SendData = string.Format("down\tend\tsucceed\t下载已完成\t{0}", DateTime.Now.ToLongTimeString());

                        //自动下载默认关闭，无需显示
                        if (RetailGlobal.IsAutoShow)
                        {
                            // A window shown only for an automatic run is hidden again, and the
                            // flag is cleared so the next run does not hide it. Otherwise the
                            // window is shown if IsShowWin is set.
                            HideFrm();
                            RetailGlobal.IsAutoShow = false;
                            Gfunc.WriteEvmetorLog("执行命令 autoshow 自动下载后隐藏窗口");
                        }
                        else if (RetailGlobal.IsShowWin)
                        {
                            ShowFrm();
                        }
                        #endregion

                        //数据交换完成
                        break;
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged, and n counts this as one more failed attempt.
                        Gfunc.WriteEvmetorLog(ex);
                        n++;
                        if (n < 3)
                        {
                            // After the first or second failure the user chooses whether to retry.
                            // A hidden form never asks, so rec stays Yes and the next attempt
                            // runs.
                            DialogResult rec = DialogResult.Yes;
                            string message = Language.GetString("#707");
                            if (this.Visible)
                            {
                                rec = MessageBox.Show(message, RetailGlobal.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                      MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            }
                            if (rec == DialogResult.No)
                            {
                                IsEndDownload = true;
                                // Posted with BeginInvoke because this code runs on the download
                                // thread. The handler gets null sender and arguments, and the
                                // finally block still runs before the loop ends.
                                this.btnExit.BeginInvoke(new EventHandler(btnExit_Click));
                                break;
                            }

                            // In setup-speedup incremental mode the window is shown again for the
                            // retry when IsShowWin is set.
                            if (RetailGlobal.setupSpeedup && !IsAutoGetAll)
                            {
                                IsEndDownload = false;
                                if (RetailGlobal.IsShowWin)
                                {
                                    ShowFrm();
                                }
                            }
                        }
                        //线程交换异常三次出现提示
                        else if (n == 3)
                        {
                            // Third failure: after a second confirmation, the connection is
                            // closed, the local database file is deleted and the connection is
                            // reopened, all before the fourth and last attempt. If that fails, the
                            // user is told which file to remove by hand.
                            DialogResult rec = DialogResult.Yes;
                            string message = Language.GetString("#784");
                            if (this.Visible)
                            {
                                rec = MessageBox.Show(message, RetailGlobal.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                      MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            }
                            if (rec == DialogResult.No)
                            {
                                IsEndDownload = true;
                                this.btnExit.BeginInvoke(new EventHandler(btnExit_Click));
                                break;
                            }
                            string sqlitePath = _dbItemPath;
                            try
                            {
                                RetailGlobal.Bll.dbClose();
                                if (File.Exists(sqlitePath))
                                {
                                    File.Delete(sqlitePath);
                                }
                                RetailGlobal.Bll.dbOpen();
                            }
                            catch (Exception exDeleteFile)
                            {
                                message = string.Empty;
                                message = "本地资料库数据库结构错误！\r\n" + exDeleteFile.Message + "\r\n请退出程序删除文件：" + sqlitePath + "后再试！";
                                Gfunc.MsgBox(this.Visible ? this : null, message);
                            }
                            if (RetailGlobal.setupSpeedup && !IsAutoGetAll)
                            {
                                IsEndDownload = false;
                                if (RetailGlobal.IsShowWin)
                                {
                                    ShowFrm();
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Runs after every attempt, successful or failed and including ones ended
                        // by No. It closes the local database, posts the same finish status,
                        // clears the busy flag, re-enables the buttons and tests the connection.
                        showMsgProg("正在关闭本地数据连接...", 97);
                        RetailGlobal.Bll.dbClose();
                        SendData = string.Format("down\tfinish\tsucceed\t下载结束\t{0}", DateTime.Now.ToLongTimeString());
                        IsEndDownload = true;
                        //数据交换结束后恢复按钮
                        threadEvent(true);

                        showMsgProg("正在测试服务器连接，准备下一次下载...", 4);
                        // The result drives both the loop condition and the check just after this
                        // block.
                        RetailGlobal.IsConnectonServer = Gfunc.TestConnectionBD();
                        if (RetailGlobal.IsConnectonServer)
                        {
                            showMsgProg("正常连接服务器...", 100);
                            //数据交换完成后,如果成功连接服务器则线程退出
                        }
                        else
                        {
                            showMsgProg("未能连接服务器，请检查网络状态...", 0);
                        }
                        Thread.Sleep(200);
                    }
                    // Reached only after a failed attempt not ended by break; with no connection
                    // no further attempt is made.
                    if (!RetailGlobal.IsConnectonServer)
                    {
                        break;
                    }
                }
                #endregion
            }

        }
        #region 下传1000条数据权限数据
        /// <summary>
        /// 下传1000条数据权限数据
        /// </summary>
        /// <param name="showMsgProg"></param>
        /// <param name="minTS"></param>
        /// <param name="isGetAll"></param>
        /// <returns></returns>
        bool Down_Oper_Data_Grant(MyThreadMessageProg showMsgProg, string minTS, bool isGetAll)
        {
            // Fetches operator grants one page at a time. It returns at once when the server
            // maximum equals minTS. Otherwise it requests the page from minTS to maxTs, downloads,
            // unzips and imports it, and calls itself with the page's reached timestamp until that
            // equals maxTs or the fixed marker. Errors are logged and rethrown, so DownLoadData
            // counts a failed attempt.
            try
            {
                string zipBranchinfoFile = string.Empty;
                string theDownLoadMdbFile = string.Empty;
                // Starts empty at every level of recursion, so the name of the previous page is
                // not passed back with the next request.
                string info = "";
                string maxTs = string.Empty;
                showMsgProg("下载数据权限...", 20);
                _ws.Timeout = 480000;
                // Read again at each level of recursion, so rows the server adds during paging
                // move the target.
                maxTs = _ws.GetMaxTS("t_sys_oper_data_grant");
                if (maxTs == minTS)
                {
                    return true;
                }
                bool downLoading = true;
                while (downLoading)
                {
                    if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    // The wait loop holds the request itself while the user is active during
                    // automatic incremental download.
                    zipBranchinfoFile = _ws.GetOper_Data_Grant(RetailGlobal.BranchNo, RetailGlobal.PosId, minTS, maxTs, info);
                    downLoading = false;
                }
                downLoading = true;
                while (downLoading)
                {
                    if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    if (!string.IsNullOrEmpty(zipBranchinfoFile))
                    {
                        DownloadFile(zipBranchinfoFile, showMsgProg, "数据权限", 88, false);
                        info = zipBranchinfoFile;
                    }
                    downLoading = false;
                }
                downLoading = true;
                while (downLoading)
                {
                    if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    if (!string.IsNullOrEmpty(zipBranchinfoFile))
                    {
                        UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                    }
                    downLoading = false;
                }
                // When the service gave no name, this path comes from the last archive saved; the
                // guarded import below leaves it unused.
                theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";

                if (!string.IsNullOrEmpty(zipBranchinfoFile))
                {
                    showMsgProg("处理数据权限[" + zipBranchinfoFile.Split('_')[3] + "]", 88);
                }
                downLoading = true;
                while (downLoading)
                {
                    if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    if (!string.IsNullOrEmpty(zipBranchinfoFile))
                    {
                        RetailGlobal.Bll.ImportOper_Data_Grant(theDownLoadMdbFile, false);
                        if (zipBranchinfoFile.Split('_')[3] != "0xXXXXXXXXXXXXXXXX")
                        {
                            if (maxTs != zipBranchinfoFile.Split('_')[3])
                            {
                                minTS = zipBranchinfoFile.Split('_')[3];
                                // Each further page adds one call frame. Example: pages reaching
                                // T3, then T6, then maxTs nest three calls deep before the first
                                // one returns true.
                                return Down_Oper_Data_Grant(showMsgProg, minTS, isGetAll);
                            }
                        }
                    }
                    downLoading = false;
                }
            }
            catch (Exception ex)
            {
                Gfunc.WriteEvmetorLog(ex);
                throw ex;
            }
            return true;
        }

        #endregion
        #region 下传1000条删除数据
        /// <summary>
        /// 下传1000条删除数据
        /// </summary>
        /// <param name="showMsgProg"></param>
        /// <param name="minTS"></param>
        /// <returns></returns>
        bool Down_CmData_New(MyThreadMessageProg showMsgProg, string minTS)
        {
            // Same paging as Down_Oper_Data_Grant, applied to deleted-data records and imported
            // page by page through ImportCM_Data_New; DownLoadData calls it only on incremental
            // runs.
            try
            {
                string zipBranchinfoFile = string.Empty;
                string theDownLoadMdbFile = string.Empty;
                string info = "";
                string maxTs = string.Empty;
                showMsgProg("删除废止数据...", 99);
                _ws.Timeout = 480000;
                // Nothing is requested when the server maximum equals the start point.
                maxTs = _ws.GetMaxTS("t_sys_cm_data_new");
                if (maxTs == minTS)
                {
                    return true;
                }
                bool downLoading = true;
                while (downLoading)
                {
                    if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    zipBranchinfoFile = _ws.GetCM_Data_New(RetailGlobal.BranchNo, RetailGlobal.PosId, minTS, maxTs, info);
                    downLoading = false;
                }
                downLoading = true;
                while (downLoading)
                {
                    if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    if (!string.IsNullOrEmpty(zipBranchinfoFile))
                    {
                        DownloadFile(zipBranchinfoFile, showMsgProg, "废止数据", 96, false);
                        info = zipBranchinfoFile;
                    }
                    downLoading = false;
                }
                downLoading = true;
                while (downLoading)
                {
                    if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    if (!string.IsNullOrEmpty(zipBranchinfoFile))
                    {
                        UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                    }
                    downLoading = false;
                }
                theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";

                if (!string.IsNullOrEmpty(zipBranchinfoFile))
                {
                    showMsgProg("处理废止数据[" + zipBranchinfoFile.Split('_')[3] + "]", 99);
                }
                downLoading = true;
                while (downLoading)
                {
                    if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    if (!string.IsNullOrEmpty(zipBranchinfoFile))
                    {
                        // The imported page is applied before the next page is requested, so pages
                        // take effect in timestamp order.
                        RetailGlobal.Bll.ImportCM_Data_New(theDownLoadMdbFile, false);
                        if (zipBranchinfoFile.Split('_')[3] != "0xXXXXXXXXXXXXXXXX")
                        {
                            if (maxTs != zipBranchinfoFile.Split('_')[3])
                            {
                                minTS = zipBranchinfoFile.Split('_')[3];
                                return Down_CmData_New(showMsgProg, minTS);
                            }
                        }
                    }
                    downLoading = false;
                }
            }
            catch (Exception ex)
            {
                Gfunc.WriteEvmetorLog(ex);
                throw ex;
            }
            return true;
        }

        #endregion
        #region 下传1000条会员plus数据
        /// <summary>
        /// 下传1000条会员plus数据
        /// </summary>
        /// <param name="showMsgProg"></param>
        /// <param name="minTS"></param>
        /// <param name="isGetAll"></param>
        /// <returns></returns>
        bool Download_VipPlusInfo(MyThreadMessageProg showMsgProg, string minTS, bool isGetAll)
        {
            // Same paging as Down_Oper_Data_Grant, applied to VIP plus info. Each page is imported
            // through ImportVipPlusInfo, and the method recurses from the page's reached timestamp
            // until maxTs or the fixed marker.
            try
            {
                string zipBranchinfoFile = string.Empty;
                string theDownLoadMdbFile = string.Empty;
                string info = "";
                string maxTs = string.Empty;
                showMsgProg("下载PLUS会员信息...", 20);
                _ws.Timeout = 480000;
                maxTs = _ws.GetMaxTS("t_rm_vip_plusinfo");
                if (maxTs == minTS)
                {
                    return true;
                }
                bool downLoading = true;
                while (downLoading)
                {
                    if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    // minTS, maxTs and the empty info go to GetZipVipPlusInfo.
                    zipBranchinfoFile = _ws.GetZipVipPlusInfo(RetailGlobal.BranchNo, RetailGlobal.PosId, minTS, maxTs, info);
                    downLoading = false;
                }
                downLoading = true;
                while (downLoading)
                {
                    if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    if (!string.IsNullOrEmpty(zipBranchinfoFile))
                    {
                        DownloadFile(zipBranchinfoFile, showMsgProg, "数据权限", 88, false);
                        info = zipBranchinfoFile;
                    }
                    downLoading = false;
                }
                downLoading = true;
                while (downLoading)
                {
                    if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    if (!string.IsNullOrEmpty(zipBranchinfoFile))
                    {
                        UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                    }
                    downLoading = false;
                }
                theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";

                if (!string.IsNullOrEmpty(zipBranchinfoFile))
                {
                    showMsgProg("处理数据权限[" + zipBranchinfoFile.Split('_')[3] + "]", 88);
                }
                downLoading = true;
                while (downLoading)
                {
                    if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    if (!string.IsNullOrEmpty(zipBranchinfoFile))
                    {
                        RetailGlobal.Bll.ImportVipPlusInfo(theDownLoadMdbFile, false);
                        if (zipBranchinfoFile.Split('_')[3] != "0xXXXXXXXXXXXXXXXX")
                        {
                            if (maxTs != zipBranchinfoFile.Split('_')[3])
                            {
                                minTS = zipBranchinfoFile.Split('_')[3];
                                return Download_VipPlusInfo(showMsgProg, minTS, isGetAll);
                            }
                        }
                    }
                    downLoading = false;
                }
            }
            catch (Exception ex)
            {
                Gfunc.WriteEvmetorLog(ex);
                throw ex;
            }
            return true;
        }

        #endregion

        #region 下传1000条会员plus价格数据
        /// <summary>
        /// 下传1000条会员plus价格数据
        /// </summary>
        /// <param name="showMsgProg"></param>
        /// <param name="minTS"></param>
        /// <param name="isGetAll"></param>
        /// <returns></returns>
        bool Download_VipPlusPrice(MyThreadMessageProg showMsgProg, string minTS, bool isGetAll)
        {
            // Same paging as Down_Oper_Data_Grant, applied to VIP plus prices, with each page
            // imported through ImportVipPlusPrice.
            try
            {
                string zipBranchinfoFile = string.Empty;
                string theDownLoadMdbFile = string.Empty;
                string info = "";
                string maxTs = string.Empty;
                showMsgProg("下载PLUS会员价格信息...", 20);
                _ws.Timeout = 480000;
                maxTs = _ws.GetMaxTS("t_rm_vip_plus_iteminfo");
                if (maxTs == minTS)
                {
                    return true;
                }
                bool downLoading = true;
                while (downLoading)
                {
                    if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    // The bounds come from the caller's minTS and this level's GetMaxTS result.
                    zipBranchinfoFile = _ws.GetZipVipPlusPrice(RetailGlobal.BranchNo, RetailGlobal.PosId, minTS, maxTs, info);
                    downLoading = false;
                }
                downLoading = true;
                while (downLoading)
                {
                    if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    if (!string.IsNullOrEmpty(zipBranchinfoFile))
                    {
                        DownloadFile(zipBranchinfoFile, showMsgProg, "PLUS会员价格信息", 88, false);
                        info = zipBranchinfoFile;
                    }
                    downLoading = false;
                }
                downLoading = true;
                while (downLoading)
                {
                    if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    if (!string.IsNullOrEmpty(zipBranchinfoFile))
                    {
                        UnZipClass.UnZip(_theCurrentZipFile, _zipPath, _zipPassword);
                    }
                    downLoading = false;
                }
                theDownLoadMdbFile = _theCurrentZipFile.Substring(0, _theCurrentZipFile.Length - 4) + ".db";

                if (!string.IsNullOrEmpty(zipBranchinfoFile))
                {
                    showMsgProg("处理PLUS会员价格信息[" + zipBranchinfoFile.Split('_')[3] + "]", 88);
                }
                downLoading = true;
                while (downLoading)
                {
                    if (isSuspend && IsAutoDownload && !IsAutoGetAll)
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    if (!string.IsNullOrEmpty(zipBranchinfoFile))
                    {
                        RetailGlobal.Bll.ImportVipPlusPrice(theDownLoadMdbFile, false);
                        if (zipBranchinfoFile.Split('_')[3] != "0xXXXXXXXXXXXXXXXX")
                        {
                            if (maxTs != zipBranchinfoFile.Split('_')[3])
                            {
                                minTS = zipBranchinfoFile.Split('_')[3];
                                return Download_VipPlusPrice(showMsgProg, minTS, isGetAll);
                            }
                        }
                    }
                    downLoading = false;
                }
            }
            catch (Exception ex)
            {
                Gfunc.WriteEvmetorLog(ex);
                throw ex;
            }
            return true;
        }

        #endregion
        /// <summary>
        /// 下载并保存图片
        /// </summary>
        /// <param name="fileName">文件名</param>
        private void DownloadImgFile(string fileName, MyThreadMessageProg showMsgProg, string dispalyName, int displayPercent)
        {
            // Saves a server image into Photo\SysLog beside the executable and rejects names that
            // resolve outside that folder. Unlike DownloadFile, it logs and swallows every error
            // and leaves _theCurrentZipFile alone, so a failed image never stops the run.
            try
            {
                string dir = Application.StartupPath + "\\Photo\\SysLog";

                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                // The image URL is ServerUrl followed by Photo/SysLog/ and the name; the name is
                // not escaped.
                string theFile = RetailGlobal.ServerUrl + "Photo/SysLog/" + fileName.ToString();
                string theSaveFile = dir + "\\" + fileName.ToString();
                // Blocks names such as '..\x.png' from writing outside the image folder.
                if (!IsInsideFolder(dir, theSaveFile))
                {
                    throw new Exception("文件名无效：" + fileName);
                }
                HttpWebRequest theRequest = (HttpWebRequest)WebRequest.Create(theFile);
                HttpWebResponse theResponse = (HttpWebResponse)theRequest.GetResponse();
                //服务器上文件的大小
                long totlelength = theResponse.ContentLength;
                Stream stream = theResponse.GetResponseStream();
                // FileMode.Create overwrites an image of the same name from an earlier run.
                Stream fs = new FileStream(theSaveFile, FileMode.Create);
                long size = 0;
                byte[] bArr = new byte[1024];
                int currsize = stream.Read(bArr, 0, bArr.Length);
                long currsizedone = 0;
                //变成Kb
                long totlelength1 = totlelength / 1024;
                // Copies the body in reads of up to 1024 bytes. The KB display counts reads,
                // capped at the total in KB.
                while (currsize > 0)
                {
                    size += currsize;
                    //运行改循环时仍调用文件下载的进度条，类似单线程效果
                    Application.DoEvents();
                    fs.Write(bArr, 0, currsize);
                    currsize = stream.Read(bArr, 0, bArr.Length);
                    //变成kb
                    currsizedone++;
                    if (currsizedone > totlelength1)
                    {
                        currsizedone = totlelength1;
                    }
                    showMsgProg("正在下载[" + dispalyName + "]信息[" + currsizedone + "KB/" + totlelength1 + "KB]....", displayPercent);
                }
                fs.Close();
                stream.Close();
            }
            catch (Exception ex)
            {
                Gfunc.WriteEvmetorLog(ex);
            }
        }
        /// <summary>
        /// Shorthand for archive names from the service that carry a 32-character prefix.
        /// </summary>
        private void DownloadFile(string fileName, MyThreadMessageProg showMsgProg, string dispalyName, int displayPercent)
        {
            DownloadFile(fileName, showMsgProg, dispalyName, displayPercent, true);
        }

        /// <summary>
        /// Compares normalized full paths. The root gets a trailing separator so that a sibling
        /// folder with a longer name does not match. Example: with base 'C:\app\zip', the path
        /// 'C:\app\zip\..\item.db' becomes 'C:\app\item.db', which fails, and 'C:\app\zip2\x' fails
        /// as well. The comparison ignores case.
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string path)
        {
            string root = Path.GetFullPath(baseDir).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Fetches an archive named by the service from the server's zip folder into _zipPath and
        /// records it in _theCurrentZipFile, which the callers then unzip and import. Any error,
        /// including an invalid name, is rethrown as a new exception carrying the file name and the
        /// original message, which the attempt loop catches.
        /// </summary>
        private void DownloadFile(string fileName, MyThreadMessageProg showMsgProg, string dispalyName, int displayPercent, bool hasMD5)
        {
            try
            {
                if (hasMD5)
                {
                    // With hasMD5 set, the first 32 characters go into md5 and the rest is the
                    // file name. Example: a 32-character prefix followed by 'x.zip' leaves
                    // 'x.zip'. A name shorter than 32 characters makes Substring throw, which
                    // surfaces as a download failure.
                    string md5 = fileName.Substring(0, 32).ToString();
                    fileName = fileName.Substring(32);

                }

                string theFile = RetailGlobal.ServerUrl + "webservice/zip/" + fileName.ToString();
                // A case-insensitive test of the server URL picks the archive folder: 'zip/'
                // directly for URLs containing '/eshop4ws/', otherwise 'webservice/zip/'.
                if (RetailGlobal.ServerUrl.ToLower().Contains("/eshop4ws/"))
                {
                    theFile = RetailGlobal.ServerUrl + "zip/" + fileName.ToString();
                }
                else
                {
                    theFile = RetailGlobal.ServerUrl + "webservice/zip/" + fileName.ToString();
                }
                string theSaveFile = _zipPath + "\\" + fileName.ToString();
                // Rejects names that would resolve outside _zipPath, for example ones containing
                // '..\'.
                if (!IsInsideFolder(_zipPath, theSaveFile))
                {
                    throw new Exception("文件名无效");
                }
                HttpWebRequest theRequest = (HttpWebRequest)WebRequest.Create(theFile);
                HttpWebResponse theResponse = (HttpWebResponse)theRequest.GetResponse();
                //服务器上文件的大小
                long totlelength = theResponse.ContentLength;
                Stream stream = theResponse.GetResponseStream();
                // FileMode.Create replaces an archive of the same name left by an earlier attempt.
                Stream fs = new FileStream(theSaveFile, FileMode.Create);
                long size = 0;
                byte[] bArr = new byte[1024];
                int currsize = stream.Read(bArr, 0, bArr.Length);
                long currsizedone = 0;
                //变成Kb
                long totlelength1 = totlelength / 1024;
                // Shows a rough size. Example: ContentLength 5000 gives a total of 4 KB, and a
                // fifth read still shows 4KB/4KB. When the server sends no length, ContentLength
                // is -1, the total is 0 and the display stays at 0KB/0KB.
                while (currsize > 0)
                {
                    size += currsize;
                    //运行改循环时仍调用文件下载的进度条，类似单线程效果
                    Application.DoEvents();
                    fs.Write(bArr, 0, currsize);
                    currsize = stream.Read(bArr, 0, bArr.Length);
                    //变成kb
                    currsizedone++;
                    if (currsizedone > totlelength1)
                    {
                        currsizedone = totlelength1;
                    }
                    showMsgProg("正在下载[" + dispalyName + "]信息[" + currsizedone + "KB/" + totlelength1 + "KB]....", displayPercent);
                }
                fs.Close();
                stream.Close();
                // Set only after the copy finishes, so a failed download leaves the previous path
                // here.
                _theCurrentZipFile = theSaveFile;
            }
            catch (Exception ex)
            {
                throw new Exception("下载文件(" + fileName + ")失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 数据信息传递相关
        /// </summary>
        private string _sendData = string.Empty;
        /// <summary>
        /// 窗口显示
        /// </summary>
        public void ShowFrm()
        {
            // Runs on the UI thread, using synchronous Invoke when called from the download
            // thread, which then waits. It restores and activates the last FrmDataExchange found
            // in Application.OpenForms, and calls Show on this instance only when none is found.
            if (this.InvokeRequired)
            {
                this.Invoke(new _show(ShowFrm));
                return;
            }
            FrmDataExchange f = null;
            foreach (var item in Application.OpenForms)
            {
                if (item is FrmDataExchange)
                {
                    f = item as FrmDataExchange;
                }
            }
            if (f != null)
            {
                f.Visible = true;
                f.WindowState = FormWindowState.Normal;
                f.Activate();
                return;
            }
            this.Show();
        }

        /// <summary>
        /// 窗口隐藏
        /// </summary>
        public void HideFrm()
        {
            // Minimizes and then hides the form. It uses synchronous Invoke from other threads, so
            // the download thread continues only after the form is hidden.
            if (this.InvokeRequired)
            {
                this.Invoke(new _show(HideFrm));
                return;
            }
            this.WindowState = FormWindowState.Minimized;
            this.Visible = false;
        }

        /// <summary>
        /// Cursor position inside the title label at mouse-down; it is the anchor for dragging the
        /// borderless window.
        /// </summary>
        Point mPoint = new Point(0, 0);

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            mPoint = new Point(e.X, e.Y);
        }

        private void lblTitle_MouseMove(object sender, MouseEventArgs e)
        {
            // 鼠标左键按下  
            if (e.Button == MouseButtons.Left)
            {
                // Moves the form by the cursor's offset from the anchor. Example: pressed at
                // (10,5) and moved to (30,8), the form shifts by (20,3).
                Location = new Point(Location.X + e.X - mPoint.X, Location.Y + e.Y - mPoint.Y);
            }
        }

        /// <summary>
        /// 各种命令执行
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public bool Command(string command)
        {
            // Handles a tab-separated command string from the host. Only strings starting with
            // 'command' are accepted. The parts are trimmed and passed to Gfunc.CommandAnalysis.
            // Then a 'hide' part hides the window, otherwise IsShowWin or IsAutoShow shows it, and
            // IsAutoDownload starts AutoDownload. Returns false for blank or non-command input or
            // any exception. Example: 'command\thide' hides the window.
            try
            {
                if (string.IsNullOrWhiteSpace(command))
                {
                    return false;
                }
                Gfunc.WriteEvmetorLog("命令 {0}", command);
                if (!command.StartsWith("command"))
                {
                    return false;
                }
                List<string> list = new List<string>();
                string[] command1 = new string[0];
                command1 = command.Split('\t');
                if (command1 != null && command1.Length >= 0)
                {
                    list.AddRange(command1);
                    list = list.Select(r => r.Trim()).ToList();
                }
                // Runs before the window and download checks, so any globals it changes already
                // apply to this same command.
                Gfunc.CommandAnalysis(list.ToArray());
                // Contains matches whole trimmed parts only, so 'hide' must stand alone between
                // tabs.
                if (list.Contains("hide"))
                {
                    Gfunc.WriteEvmetorLog("执行命令 hide 隐藏窗口");
                    HideFrm();
                }
                else if (RetailGlobal.IsShowWin)
                {
                    Gfunc.WriteEvmetorLog("执行命令 show 显示窗口");
                    ShowFrm();
                }
                else if (RetailGlobal.IsAutoShow)
                {
                    Gfunc.WriteEvmetorLog("执行命令 autoshow 自动下载前显示窗口");
                    ShowFrm();
                }

                if (IsAutoDownload)
                {
                    Gfunc.WriteEvmetorLog("执行命令 auto 自动下载");
                    AutoDownload();
                }
                // The list is logged only after the command has been handled; an exception before
                // this point skips it.
                Gfunc.WriteEvmetorLog(list);
            }
            catch (Exception e)
            {
                Gfunc.WriteEvmetorLog(e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获得需要传递的值
        /// </summary>
        /// <returns></returns>
        public EVMETOR.DownLoad.Load.GetSendResult GetSend()
        {
            //在主程序获得需要传递的值成功后,把值延申到这里
            Func<bool, bool> fun = bools =>
            {
                // Callback for the host: passing true clears SendData once the message has been
                // delivered. Until a new status is set, GetSend then reports nothing to send.
                if (bools)
                {
                    SendData = string.Empty;
                }
                return true;
            };
            EVMETOR.DownLoad.Load.GetSendResult result = new EVMETOR.DownLoad.Load.GetSendResult(SendData, fun);
            // IsSend is true for any status that is not blank. Only the latest status is kept, so
            // one overwritten before the host polls is never delivered.
            if (!string.IsNullOrWhiteSpace(SendData))
            {
                result.IsSend = true;
            }
            else
            {
                result.IsSend = false;
            }
            if (result.IsSend)
            {
                Gfunc.WriteEvmetorLog("需要传递的信息 {0}", SendData);
            }
            return result;
        }

        /// <summary>
        /// 缓存需要传递的信息
        /// </summary>
        public string SendData
        {
            get { return _sendData; }
            // Every assignment blocks the calling thread for 100 ms, so each status a step posts
            // adds that much to the run.
            set
            {
                _sendData = value;
                System.Threading.Thread.Sleep(100);
            }
        }



        /// <summary>
        /// Explicit interface member that passes straight through to the form's own WindowState.
        /// </summary>
        FormWindowState IDataExchange.WindowState
        {
            get
            {
                return WindowState;
            }
            set
            {
                WindowState = value;
            }
        }
        #region 窗口
        /// <summary>
        /// Disposes the designer container with its components, then the base form; _ws is disposed
        /// separately in FormClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a borderless, topmost window centred on screen, holding a title, a
        /// status label, a progress bar, a notice and three buttons in one panel. KeyPreview routes
        /// F1 and F2 to the key handler, CancelButton maps Esc to btnExit, and the title label's
        /// mouse handlers let the window be dragged without a title bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDataExchange));
            this.lblTitle = new System.Windows.Forms.Label();
            this.prbPrecent = new System.Windows.Forms.ProgressBar();
            this.lblTips = new System.Windows.Forms.Label();
            this.lblNotice = new System.Windows.Forms.Label();
            this.btnGetAll = new ButtonEx(components);
            this.btnGetInc = new ButtonEx(components);
            this.btnExit = new ButtonEx(components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(386, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "数据传输";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            this.lblTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseMove);
            // 
            // prbPrecent
            // 
            this.prbPrecent.Location = new System.Drawing.Point(13, 83);
            this.prbPrecent.Name = "prbPrecent";
            this.prbPrecent.Size = new System.Drawing.Size(356, 20);
            this.prbPrecent.Step = 1;
            this.prbPrecent.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prbPrecent.TabIndex = 1;
            this.prbPrecent.Value = 50;
            // 
            // lblTips
            // 
            this.lblTips.Location = new System.Drawing.Point(13, 62);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(358, 14);
            this.lblTips.TabIndex = 2;
            this.lblTips.Text = "请选择按钮开始下载...";
            // 
            // lblNotice
            // 
            this.lblNotice.Font = new System.Drawing.Font("宋体", 9F);
            this.lblNotice.ForeColor = System.Drawing.Color.Blue;
            this.lblNotice.Location = new System.Drawing.Point(12, 112);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(359, 40);
            this.lblNotice.TabIndex = 3;
            this.lblNotice.Text = "注意：系统正在传输数据，可能需要比较长的时间，在此期间不要关闭电脑，以免造成数据混乱，请耐心等待...";
            // 
            // btnGetAll
            // 
            this.btnGetAll.ForeColor = System.Drawing.Color.Transparent;
            this.btnGetAll.Location = new System.Drawing.Point(74, 155);
            this.btnGetAll.Name = "btnGetAll";
            this.btnGetAll.Size = new System.Drawing.Size(88, 44);
            this.btnGetAll.TabIndex = 4;
            this.btnGetAll.Text = "全部下传(F1)";
            this.btnGetAll.UseVisualStyleBackColor = true;
            this.btnGetAll.Click += new System.EventHandler(this.btnGetAll_Click);
            // 
            // btnGetInc
            // 
            this.btnGetInc.ForeColor = System.Drawing.Color.Transparent;
            this.btnGetInc.Location = new System.Drawing.Point(180, 155);
            this.btnGetInc.Name = "btnGetInc";
            this.btnGetInc.Size = new System.Drawing.Size(88, 44);
            this.btnGetInc.TabIndex = 5;
            this.btnGetInc.Text = "增量下传(F2)";
            this.btnGetInc.UseVisualStyleBackColor = true;
            this.btnGetInc.Click += new System.EventHandler(this.btnGetInc_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.ForeColor = System.Drawing.Color.Transparent;
            this.btnExit.Location = new System.Drawing.Point(286, 155);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(72, 44);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "隐藏(Esc)";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.prbPrecent);
            this.panel1.Controls.Add(this.btnGetInc);
            this.panel1.Controls.Add(this.lblTips);
            this.panel1.Controls.Add(this.btnGetAll);
            this.panel1.Controls.Add(this.lblNotice);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(386, 211);
            this.panel1.TabIndex = 7;
            // 
            // FrmDataExchange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(402, 227);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmDataExchange";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "示例烘焙e家门店销售系统   [FrmBase]";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDataExchange_FormClosing);
            this.Load += new System.EventHandler(this.FrmDataExchange_Load);
            this.Shown += new System.EventHandler(this.FrmDataExchange_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDataExchange_KeyDown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        //全量后台自动下载
        private void FrmDataExchange_Shown(object sender, EventArgs e)
        {
            // The only place where the timer that sets isSuspend is created: setup-speedup mode
            // without automatic full download.
            if (RetailGlobal.setupSpeedup && !IsAutoGetAll)
            {
                _initSuspTimer();
            }
        }

        private void _initSuspTimer()
        {
            // A System.Timers.Timer raises Elapsed on thread-pool threads every 1000 ms. The
            // handler touches only static flags and the timer field, never controls.
            _suspTimer = new System.Timers.Timer();
            _suspTimer.Interval = 1000;
            _suspTimer.Elapsed += new System.Timers.ElapsedEventHandler(_suspTimer_Elapsed);
            _suspTimer.Start();
        }

        void _suspTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Once no run is active the timer stops, disposes and clears itself, so idle watching
            // ends with the run. Otherwise isSuspend is set while input came within speed
            // milliseconds. Example: last input 3 s ago means suspended; 12 s ago means the
            // waiting steps resume within a second.
            if (IsEndDownload)
            {
                _suspTimer.Stop();
                _suspTimer.Dispose();
                _suspTimer = null;
            }
            else
            {
                LASTINPUTINFO vLastInputInfo = new LASTINPUTINFO();
                // cbSize must hold the record's size, 8 bytes, or GetLastInputInfo fails and
                // IsFree counts a failure.
                vLastInputInfo.cbSize = Marshal.SizeOf(vLastInputInfo);

                if (!IsFree(vLastInputInfo))
                {
                    isSuspend = true;
                    return;
                }
                isSuspend = false;
            }
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Uses the default 0 to 100 range; ShowMessageProg writes its value on the UI thread.
        /// </summary>
        private System.Windows.Forms.ProgressBar prbPrecent;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Label lblNotice;
        /// <summary>
        /// Disabled by EventThreadStart while a run is active, together with btnGetInc.
        /// </summary>
        private ButtonEx btnGetAll;
        private ButtonEx btnGetInc;
        private ButtonEx btnExit;
        private System.Windows.Forms.Panel panel1;
        #endregion
    }
}
