/*
 * Runs the program as a tray application around a tiny, invisible host form that never shows in
 * the taskbar. The constructor wires a named-pipe layer (PipeByDown) to an IDataExchange window:
 * pipe commands and send requests are forwarded to dataEx, and the pipe is started only after
 * dataEx exists. When RetailGlobal.ItemPriceGetTime is positive, a repeating timer pushes an
 * automatic download command to dataEx. The tray icon's click and menu show or hide the dataEx
 * window, while this form stays hidden.
 */
namespace EVMETOR.DownLoad
{
    using EVMETOR.DownLoad.Load;
    using EVMETOR.DownLoad.Properties;
    using EVMETOR.DownLoad.Sys;
    using EVMETOR.DownLoad.UI;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Timers;
    using System.Windows.Forms;

    public class FrmEx : Form
    {
        /// <summary>
        /// Companion window that does the actual work; every tray action, pipe callback and timer
        /// tick goes through it.
        /// </summary>
        private EVMETOR.DownLoad.Load.IDataExchange dataEx;
        private IContainer components;
        private Icon ico = Resources.Main64;
        private NotifyIcon notifyIcon = new NotifyIcon();
        private ContextMenu notifyContextMenu = new ContextMenu();
        private System.Timers.Timer timerDown = new System.Timers.Timer();

        public FrmEx()
        {
            this.InitializeComponent();
            base.Icon = this.ico;
            this.notifyIcon.ContextMenu = this.notifyContextMenu;
            this.notifyIcon.Click += new EventHandler(this.notifyicon_Click);
            this.notifyIcon.Icon = this.ico;
            // With the transparency key equal to the back colour, the whole 34x28 borderless
            // client area is drawn invisible.
            base.TransparencyKey = Color.Red;
            this.BackColor = Color.Red;
            this.notifyContextMenu.MenuItems.Add(new MenuItem("关于(&About)", new EventHandler(this.tsmiAbout)) { Name = "tsmiShow" });
            this.notifyContextMenu.MenuItems.Add(new MenuItem("显示(&Show)", new EventHandler(this.tsmiShow)) { Name = "tsmiShow" });
            this.notifyContextMenu.MenuItems.Add(new MenuItem("-"));
            this.notifyContextMenu.MenuItems.Add(new MenuItem("退出(&Exit)", new EventHandler(this.tsmiExit)) { Name = "tsmiExit" });
            // The pipe callbacks registered here dereference dataEx, so dataEx is created and
            // linked to this form before Execute starts the pipe.
            PipeByDown.Create();
            PipeByDown.ActionByCommand = new Func<string, bool>(this.ActionByCommand);
            PipeByDown.ActionBySend = new Func<GetSendResult>(this.ActionBySend);
            this.dataEx = new FrmDataExchange();
            this.dataEx.Frm = this;
            PipeByDown.Execute();
            this.timerDown.Elapsed += new ElapsedEventHandler(this.timerDown_Elapsed);
            // Zero or negative disables automatic downloading; no timer is started.
            if (RetailGlobal.ItemPriceGetTime > 0)
            {
                this.dataEx.SendData = string.Format("down\tauto\t自动下载周期：{0} 分钟", RetailGlobal.ItemPriceGetTime);
                // Minutes to milliseconds, e.g. 5 → 5 * 60 * 1000 = 300000 ms; AutoReset makes it
                // repeat every period.
                this.timerDown.Interval = RetailGlobal.ItemPriceGetTime * 0x3c * 0x3e8;
                this.timerDown.AutoReset = true;
                this.timerDown.Enabled = true;
                this.timerDown.Start();
            }
        }

        private bool ActionByCommand(string command) => 
            this.dataEx.Command(command);

        private GetSendResult ActionBySend() => 
            this.dataEx.GetSend();

        private void FormEx_Load(object sender, EventArgs e)
        {
            this.notifyIcon.Text = "下载数据";
            this.notifyIcon.Visible = true;
        }

        private void FrmEx_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.notifyIcon.Visible = false;
            // Releases the pipe when the form closes normally.
            PipeByDown.Disposable();
        }

        private void FrmEx_Shown(object sender, EventArgs e)
        {
            this.dataEx.ShowFrm();
            // The window is shown once and then hidden again unless IsShowWin or IsAutoShow is
            // true.
            if (!RetailGlobal.IsShowWin && !RetailGlobal.IsAutoShow)
            {
                this.dataEx.HideFrm();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x22, 0x1c);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "FrmEx";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Show;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "数据下载";
            base.FormClosed += new FormClosedEventHandler(this.FrmEx_FormClosed);
            base.Load += new EventHandler(this.FormEx_Load);
            base.Shown += new EventHandler(this.FrmEx_Shown);
            base.ResumeLayout(false);
        }

        private void notifyicon_Click(object sender, EventArgs e)
        {
            // Toggles the companion window: a minimized window is shown, any other state is
            // hidden.
            if (this.dataEx.WindowState == FormWindowState.Minimized)
            {
                this.dataEx.ShowFrm();
            }
            else
            {
                this.dataEx.HideFrm();
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // -262145 is ~0x40000, clearing WS_EX_APPWINDOW; 0x80 adds WS_EX_TOOLWINDOW, so
                // the host form stays out of the taskbar and Alt+Tab.
                createParams.ExStyle &= -262145;
                createParams.ExStyle |= 0x80;
                return createParams;
            }
        }

        /// <summary>
        /// System.Timers.Timer raises this on a thread-pool thread, not the UI thread; the command
        /// carries the period in minutes.
        /// </summary>
        private void timerDown_Elapsed(object sender, ElapsedEventArgs e)
        {
            string command = string.Empty;
            command = string.Format("command\ttimer\tauto\tget\titem_price_get_iteme={0}", RetailGlobal.ItemPriceGetTime);
            this.dataEx.Command(command);
        }

        private void tsmiAbout(object sender, EventArgs e)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("说明：");
            builder.AppendFormat("程序名称：{0}" + Environment.NewLine, Path.GetFileName(Application.ExecutablePath));
            builder.AppendFormat("程序版本：{0}" + Environment.NewLine, Application.ProductVersion.ToString());
            builder.AppendLine();
            // PadLeft(40, '*') widens the ten stars to a 40-character separator line.
            builder.AppendLine("**********".PadLeft(40, '*'));
            builder.AppendLine(string.Format("当前路径：{0}", Process.GetCurrentProcess().MainModule.FileName));
            MessageBox.Show(builder.ToString(), RetailGlobal.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void tsmiExit(object sender, EventArgs e)
        {
            // Environment.Exit ends the process without raising form closing events, so the tray
            // icon is hidden here first.
            this.dataEx.HideFrm();
            this.notifyIcon.Visible = false;
            Environment.Exit(0);
        }

        private void tsmiShow(object sender, EventArgs e)
        {
            this.dataEx.ShowFrm();
        }
    }
}
