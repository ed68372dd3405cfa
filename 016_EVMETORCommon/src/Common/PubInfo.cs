/*
 * Holds a process-wide, settable application title that starts from a fixed default.
 */
namespace EVMETOR.Common.Common
{
    public class PubInfo
    {
        private static string _AppTitle = "烘焙e家系统监控中心";
        public static string AppTitle
        {
            get { return _AppTitle; }
            set { _AppTitle = value; }
        }
    }
}
