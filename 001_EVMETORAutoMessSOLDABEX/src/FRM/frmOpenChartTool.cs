using System.Data.SqlClient;
using System.Windows.Forms;
namespace EVMETOR.AutoMess_SOLDABEX.FRM
{
    /// <summary>
    /// Handlers receive the control to update together with the message text.
    /// </summary>
    public delegate void NewDataArrivalEventHandler(Control ct, string msg);
}
