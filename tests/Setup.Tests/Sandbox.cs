using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Setup.Tests
{
    /// <summary>
    /// One machine for all tests, set up as the README's exports do: a temporary folder that holds
    /// drive C: (the working directory; windir and %TEMP% are full paths into its C:, so IIS's
    /// applicationHost.config and the programs' "Program Files" folders are found from any working
    /// directory), its own Mono registry and desktop, the registry values of an installed IIS and
    /// SQL Server, and the IIS site SOLDABEX.
    /// </summary>
    public static class Sandbox
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "setup-tests-" + Guid.NewGuid().ToString("N"));
        public const string RegKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\EVMETOR\ALBELIX";
        public const string Uninstall = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

        static Sandbox()
        {
            Directory.CreateDirectory(Path.Combine(Root, "registry"));
            Directory.CreateDirectory(Path.Combine(Root, "Desktop"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(Root, "Desktop"));
            Environment.SetEnvironmentVariable("windir", Path.Combine(Root, "C:", "Windows"));
            Environment.SetEnvironmentVariable("TEMP", Path.Combine(Root, "C:", "Temp"));
            // the native stand-ins (stubs/win32) beside the tests, for the programs they start
            Environment.SetEnvironmentVariable("LD_LIBRARY_PATH", AppDomain.CurrentDomain.BaseDirectory);
            Directory.SetCurrentDirectory(Root);
            // xunit runs the tests in an AppDomain of their own, which is unloaded at the end (ProcessExit never comes there)
            AppDomain.CurrentDomain.DomainUnload += delegate
            {
                try { Directory.Delete(Root, true); } catch { }
                // the programs keep their logs beside themselves (Application.StartupPath), here the test host's folder
                foreach (string log in new[] { "UpgradeLog.txt", "log.txt" }) File.Delete(Path.Combine(Application.StartupPath, log));
            };
            MachineRegistry();
            // the site the installer makes through the IIS metabase, which the IIS stand-in can't (README)
            Directory.CreateDirectory(Path.GetDirectoryName(AppHost));
            File.WriteAllText(AppHost, "<configuration><system.applicationHost><applicationPools/><sites><site name=\"SOLDABEX\"/></sites></system.applicationHost></configuration>");
        }

        public static readonly string AppHost = Path.Combine(Root, "C:", "Windows", "System32", "inetsrv", "config", "applicationHost.config");

        public static readonly string SqlBinn = Path.Combine(Root, "C:", "Program Files", "Microsoft SQL Server", "MSSQL11.MSSQLSERVER", "MSSQL", "Binn");

        /// <summary>
        /// What stubs/Microsoft.Web.Administration/registry.sh writes: the values that IIS 10,
        /// .NET Framework 4.8 (here: Mono) and the SQL Server default instance leave in the registry.
        /// </summary>
        private static void MachineRegistry()
        {
            const string hklm = @"HKEY_LOCAL_MACHINE\";
            Microsoft.Win32.Registry.SetValue(hklm + @"SYSTEM\CurrentControlSet\Services\W3SVC\Parameters", "MajorVersion", 10);
            Microsoft.Win32.Registry.SetValue(hklm + @"SOFTWARE\Microsoft\INetStp", "MajorVersion", 10);
            Microsoft.Win32.Registry.SetValue(hklm + @"SOFTWARE\Microsoft\INetStp", "MinorVersion", 0);
            Microsoft.Win32.Registry.SetValue(hklm + @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Version", "4.8.04084");
            Microsoft.Win32.Registry.SetValue(hklm + @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Release", 528040);
            Microsoft.Win32.Registry.SetValue(hklm + @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Install", 1);
            const string sql = hklm + @"SOFTWARE\Microsoft\Microsoft SQL Server";
            Directory.CreateDirectory(SqlBinn);
            Microsoft.Win32.Registry.SetValue(sql, "InstalledInstances", new[] { "MSSQLSERVER" });
            Microsoft.Win32.Registry.SetValue(sql + @"\Instance Names\SQL", "MSSQLSERVER", "MSSQL11.MSSQLSERVER");
            Microsoft.Win32.Registry.SetValue(sql + @"\MSSQL11.MSSQLSERVER\Setup", "SQLBinRoot", SqlBinn);
            Microsoft.Win32.Registry.SetValue(sql + @"\MSSQL11.MSSQLSERVER\Setup", "Version", "11.0.2100.60");
            Microsoft.Win32.Registry.SetValue(sql + @"\MSSQL11.MSSQLSERVER\Setup", "Edition", "Standard Edition");
        }

        public static void Init()
        {
        }

        public static string Dir(string name)
        {
            string path = Path.Combine(Root, name);
            Directory.CreateDirectory(path);
            return path;
        }

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo mi = type.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            try
            {
                return mi.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }
    }

    /// <summary>
    /// Answers the modal dialogs a form opens on this thread: every message box is closed with the
    /// given answer and its text kept; a dialog form is handed to the given action.
    /// </summary>
    public sealed class DialogAnswerer : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        private readonly Timer _timer = new Timer { Interval = 50 };

        public DialogAnswerer(DialogResult answer, Action<Form> onDialog = null)
        {
            _timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Modal || !form.Visible) continue;
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add(MessageText(form));
                        form.DialogResult = answer;
                    }
                    else if (onDialog != null)
                    {
                        onDialog(form);
                    }
                }
            };
            _timer.Start();
        }

        private static string MessageText(Form form)
        {
            FieldInfo f = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return f == null ? form.Text : (string)f.GetValue(form);
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
