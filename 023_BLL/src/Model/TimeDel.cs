using System.Timers;
using System.Windows.Forms;

namespace EVMETOR.AutoMess_SOLDABEX.Model
{

    /// <summary>
    /// 定时器执行方法及参数
    /// </summary>
    public class TimeDel
    {
        /// <summary>
        /// 方法名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 插件版本
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 执行方法
        /// </summary>
        public ElapsedEventHandler methodDel { get; set; }
    }
}
