/*
 * Registers ASP.NET 2.0 with IIS by running aspnet_regiis.exe -i through cmd.exe on a background
 * thread. The button click starts a worker thread that runs RegisterIIS. RegisterIIS reports each
 * stage through ShowMessageProg, which moves the update onto the UI thread before setting the
 * progress bar and status label. Success is judged only by a fixed completion text in the tool's
 * captured output.
 */
using EVMETOR.Common;
using SIString = PubPromotionFunc.Commen.SIString;
using EVMETOR.albeLix.UIControl;
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace EVMETOR.albeLix.Analyzer
{
    public partial class FrmRegisterIIS : FrmBase
    {
        /// <summary>
        /// Matches ShowMessageProg's signature so a call can be queued to the UI thread.
        /// </summary>
        private delegate void MyThreadMessageProg(string message, decimal vale);

        private IButtonControl _baseCancelButton;

        #region  构造函数
        public FrmRegisterIIS()
        {
            InitializeComponent();
            base.FrmFunName = this.Text;
            _baseCancelButton = base.CancelButton;
        }
        #endregion
        #region  显示信息

        /// <summary>
        /// 显示信息
        /// </summary>
        /// <param name="message">内容</param>
        /// <param name="value">进度</param>
        private void ShowMessageProg(string message, decimal value)
        {
            // On the worker thread, this re-posts the same call asynchronously and returns, so the
            // control updates below only run on the UI thread.
            if (this.proRegisterIIS.InvokeRequired)
            {
                
                var temp = new MyThreadMessageProg(ShowMessageProg);
                this.BeginInvoke(temp, new object[] { message, value });
                return;
            }
            // Rounds to a whole percent and caps it at 100, the bar's default Maximum; for
            // example, 100.4 becomes 100 and 250 becomes 100.
            int pp =SIString.TryInt(Math.Round(value, 0));
            this.proRegisterIIS.Value = pp>100?100:pp;
            this.lblRegisterIIS.Text = message;
        }
        #endregion

        private void btnRegisterIIS_Click(object sender, EventArgs e)
        {
            // Runs the external tool off the UI thread so the form keeps responding while it
            // works.
            System.Threading.Thread oThread = new System.Threading.Thread(new System.Threading.ThreadStart(RegisterIIS));
            oThread.Start();
        }

        private void RegisterIIS()
        {
            ShowMessageProg("注册中......", 10);
            // Removes "system32" from the system directory (C:\Windows\system32 becomes
            // C:\Windows\), then appends the .NET 2.0 tool path and the -i switch.
            string oldregIISVersion = Environment.SystemDirectory.Replace("system32", "") + "Microsoft.NET\\Framework\\v2.0.50727\\aspnet_regiis.exe -i";
   
            string output = string.Empty;
            Process MyProcess = new Process();
            ProcessStartInfo StartInfo = new ProcessStartInfo();
            StartInfo.FileName = "cmd.exe";
            // With /C, cmd runs the command and then exits, so WaitForExit can return.
            StartInfo.Arguments = "/C " + oldregIISVersion;
            StartInfo.UseShellExecute = false;
            StartInfo.RedirectStandardInput = false;
            StartInfo.RedirectStandardOutput = true;
            StartInfo.CreateNoWindow = true;
            MyProcess.StartInfo = StartInfo;
            try
            {

                ShowMessageProg("注册中......", 20);
                if (MyProcess.Start())
                {
                    // Reads all output before waiting, so the child cannot stall on a full output
                    // pipe.
                    output = MyProcess.StandardOutput.ReadToEnd();
                    MyProcess.WaitForExit();
                    ShowMessageProg("注册中......", 30);
                    // Any output without this exact text counts as a failure.
                    if (output.Contains("ASP.NET (2.0.50727)安装完毕"))
                    {
                        ShowMessageProg("注册成功，当前注册版本：ASP.NET(V 2.0.50727)！", 100);

                    }
                    else
                    {
                        ShowMessageProg("注册失败！", 0);
                    }

                }
            }
            catch (Exception ex)
            {
                this.ShowMessageProg("注册失败！", 0);
                MessageBox.Show("注册失败！" + "\r\n" + "错误信息：" + ex.Message);
                return;
            }
            finally
            {
                if (MyProcess != null)
                    MyProcess.Close();
            }
        }


    }
}
