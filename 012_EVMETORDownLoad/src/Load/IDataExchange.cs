using System.Windows.Forms;

namespace EVMETOR.DownLoad.Load
{
    /// <summary>
    /// 数据交换窗口：FrmEx 通过它转发托盘、定时器和管道的调用
    /// </summary>
    public interface IDataExchange
    {
        FrmEx Frm { get; set; }

        /// <summary>
        /// 待传给 POS 的状态信息
        /// </summary>
        string SendData { get; set; }

        bool Command(string command);

        GetSendResult GetSend();

        void ShowFrm();

        void HideFrm();

        FormWindowState WindowState { get; set; }
    }

    /// <summary>
    /// ShowFrm/HideFrm 跨线程调用时使用的委托
    /// </summary>
    public delegate void _show();
}
