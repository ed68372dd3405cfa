/*
 * Static helpers that start external programs and manage processes by name, with no shared state.
 * RunWait blocks on a native runwait.dll call, Run launches a program without waiting, and RunCmd
 * feeds one command to a hidden cmd.exe. The lookup, existence check and forced kill all work from
 * process names.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices.ComTypes;

namespace EVMETOR.UpgradeTool
{
    public class RunLocalEXE
    {
        [System.Runtime.InteropServices.DllImport("runwait.dll", EntryPoint = "RunWait")]
        private static extern uint RunWait(string command, uint style);

        /// <summary>
        /// 运行命令并等待结束（runwait.dll）
        /// </summary>
        public static uint RunWait(string command)
        {
            // Passes style 0 to the native call and returns its result unchanged.
            return RunWait(command, 0);
        }

        /// <summary>
        /// 运行程序
        /// </summary>
        public static void Run(string filename, string args)
        {
            ProcessStartInfo prc = new ProcessStartInfo(filename);
            prc.Arguments = args;

            try
            {
                Process.Start(prc);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // Only Win32Exception is caught and shown in a dialog. Any other exception from
                // Process.Start reaches the caller.
                MessageBox.Show(string.Format("系统找不到指定的程序文件。\r{0}", ex), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 运行DOS命令
        /// </summary>
        public static void RunCmd(string cmdStr)
        {
            ProcessStartInfo prc = new ProcessStartInfo();
            prc.FileName = "cmd.exe";
            // UseShellExecute must be false for the standard streams to be redirected.
            prc.UseShellExecute = false;
            prc.RedirectStandardInput = true;
            prc.RedirectStandardOutput = true;
            prc.RedirectStandardError = true;
            prc.CreateNoWindow = true;

            try
            {
                Process myPro = Process.Start(prc);
                // Asynchronous reads keep draining output and error while WaitForExit blocks. No
                // handlers are attached, so the lines are discarded.
                myPro.BeginOutputReadLine();
                myPro.BeginErrorReadLine();
                myPro.StandardInput.WriteLine(cmdStr);
                // Sending "exit" closes the shell so that WaitForExit can return.
                myPro.StandardInput.WriteLine("exit");
                myPro.WaitForExit();
                myPro.Close();
            }
            catch { }
        }
        /// <summary>
        /// 根据进程名称获取对象
        /// </summary>
        public static Process[] GetProcessesByName(string processName)
        {
            Process[] ps = Process.GetProcessesByName(processName);
            return ps;
        }
        /// <summary>
        /// 根据进程名判断进程是否存在
        /// </summary>
        public static bool CheckExistByProcessName(string processName)
        {
            // True when at least one running process has this name.
            return GetProcessesByName(processName).Length > 0 ? true : false;
        }
        /// <summary>
        /// 根据进程名强制结束进程
        /// </summary>
        public static void KillProcessByName(string processName)
        {
            Process[] _process = Process.GetProcesses();
            try
            {
                for (int i = 0; i <= _process.Length - 1; i++)
                {
                    // Both names are upper-cased, so "notepad" matches "NOTEPAD", and every match
                    // is killed.
                    if (_process[i].ProcessName.ToUpper().Equals(processName.ToUpper()))
                    {
                        _process[i].Kill();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failing Kill ends the loop, leaving later matches running. Only the message is
                // kept.
                throw new Exception(ex.Message);
            }
        }
    }

}
