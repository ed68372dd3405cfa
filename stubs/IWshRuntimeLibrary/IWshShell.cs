// Stand-in for the Windows Script Host object model (IWshRuntimeLibrary), which exists only as a
// COM server on Windows. It covers the members the installer and the upgrade tool call: a shortcut
// is saved as a small text file at the .lnk path, one "Name=value" line per property, so the
// file exists where the code expects it and can be read back.
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string FullName { get; }
        string TargetPath { get; set; }
        string Arguments { get; set; }
        string WorkingDirectory { get; set; }
        string IconLocation { get; set; }
        int WindowStyle { get; set; }
        void Save();
    }

    public class WshShellClass
    {
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        private readonly string _path;

        public WshShortcut(string path)
        {
            _path = path;
        }

        public string FullName { get { return _path; } }
        public string TargetPath { get; set; }
        public string Arguments { get; set; }
        public string WorkingDirectory { get; set; }
        public string IconLocation { get; set; }
        public int WindowStyle { get; set; }

        public void Save()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("TargetPath=" + TargetPath);
            sb.AppendLine("Arguments=" + Arguments);
            sb.AppendLine("WorkingDirectory=" + WorkingDirectory);
            sb.AppendLine("IconLocation=" + IconLocation);
            sb.AppendLine("WindowStyle=" + WindowStyle);
            File.WriteAllText(_path, sb.ToString());
        }
    }
}
