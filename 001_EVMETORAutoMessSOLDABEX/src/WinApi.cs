/*
 * Declares Win32 functions from shell32, user32 and kernel32 through P/Invoke, with managed
 * helpers built on them. ActivateMainInstance brings a window forward and shows it normally.
 * ApiSetsystemTime converts a DateTime to UTC and passes it to SetSystemTime as a SystemTime
 * struct. IsServiceIsExisted scans the local service list by name. The ShowCommands enum and the
 * SystemTime struct mirror the Win32 show-window constants and the SYSTEMTIME layout that these
 * calls expect.
 */
using System;
using System.Runtime.InteropServices;
using System.ServiceProcess;

namespace EVMETOR.AutoMess_SOLDABEX
{
    public static class WinApi
    {
        /// <summary>
        /// Per Win32, a returned value greater than 32 means success, and smaller values are error
        /// codes.
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, ShowCommands nShowCmd);
        /// <summary>设置（窗口）为活动窗口
        /// </summary>
        /// <param name="hwnd"></param>
        [DllImport("User32.dll")]
        public static extern void SetForegroundWindow(IntPtr hwnd);
        [DllImport("User32.dll")]
        public static extern IntPtr GetForegroundWindow();


        /// <summary>
        /// fAttach is passed as an int, where nonzero attaches the input of the two threads and
        /// zero detaches it.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern bool AttachThreadInput(int idAttach, int idAttachTo, int fAttach);
        /// <summary>
        /// pProcId is a raw pointer, so pass IntPtr.Zero to get only the thread id without the
        /// process id.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int GetWindowThreadProcessId(IntPtr hwnd, IntPtr pProcId);
        [DllImport("User32.dll")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, ShowCommands cmdShow);
        /// <summary>
        /// 激活当前实例
        /// </summary>
        /// <param name="mainWindowHandle"></param>
        public static void ActivateMainInstance(IntPtr mainWindowHandle)
        {
            //调用windows api激活已经启动实例
            SetForegroundWindow(mainWindowHandle);
            // SW_SHOWNORMAL also restores a minimized window. The async call does not wait for the
            // target window's thread to respond.
            ShowWindowAsync(mainWindowHandle, ShowCommands.SW_SHOWNORMAL);
        }
        /// <summary>
        /// 设置系统时间（UTC）
        /// </summary>
        [DllImport("Kernel32.dll")]
        public static extern bool SetSystemTime(ref SystemTime sysTime);
        [DllImport("Kernel32.dll")]
        public static extern void GetSystemTime(ref SystemTime sysTime);
        /// <summary>SetSystemTime api方法
        /// </summary>
        /// <param name="dateTime"></param>
        public static void ApiSetsystemTime(DateTime dateTime)
        {
            // SetSystemTime expects UTC, so the value is converted first. Local and Unspecified
            // kinds are treated as local time; for example, 08:00 local in a UTC+8 zone becomes
            // 00:00.
            DateTime st = dateTime.ToUniversalTime();

            //将时间复制为SYSTEMTIME对象传递给Windows API
            SystemTime st1 = new SystemTime();
            // wDayOfWeek stays zero, because SetSystemTime ignores that field.
            st1.wYear = (ushort)st.Year;
            st1.wMonth = (ushort)st.Month;
            st1.wDay = (ushort)st.Day;
            st1.wHour = (ushort)st.Hour;
            st1.wMinute = (ushort)st.Minute;
            st1.wSecond = (ushort)st.Second;
            st1.wMiliseconds = (ushort)st.Millisecond;

            // The boolean result is discarded, so a refusal, such as missing rights to change the
            // clock, is not reported to the caller.
            SetSystemTime(ref st1);

        }
        /// <summary>检测指定的服务是否存在
        /// </summary>
        /// <param name="nameService"></param>
        /// <returns></returns>
        public static bool IsServiceIsExisted(string nameService)
        {
            // GetServices lists the local machine's services but not drivers. The comparison uses
            // the short ServiceName, not the display name, and ignores case.
            ServiceController[] services = ServiceController.GetServices();

            foreach (ServiceController sc in services)
            {
                if (sc.ServiceName.ToLower() == nameService.ToLower())
                    return true;
            }

            return false;
        }
        /// <summary>ShowWindowAsync 参数
        /// </summary>
        public enum ShowCommands : int
        {
            /// <summary>
            /// Values match the Win32 SW_ constants. Alias pairs such as SW_SHOWNORMAL and
            /// SW_NORMAL share one number.
            /// </summary>
            SW_HIDE = 0,
            SW_SHOWNORMAL = 1,
            SW_NORMAL = 1,
            SW_SHOWMINIMIZED = 2,
            SW_SHOWMAXIMIZED = 3,
            SW_MAXIMIZE = 3,
            SW_SHOWNOACTIVATE = 4,
            SW_SHOW = 5,
            SW_MINIMIZE = 6,
            SW_SHOWMINNOACTIVE = 7,
            SW_SHOWNA = 8,
            SW_RESTORE = 9,
            SW_SHOWDEFAULT = 10,
            SW_FORCEMINIMIZE = 11,
            SW_MAX = 11
        }
        /// <summary>
        /// Passed by ref to kernel32, so its eight ushort fields must keep SYSTEMTIME's order under
        /// the default sequential struct layout.
        /// </summary>
        public struct SystemTime
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMiliseconds;
        }
    }
}
