/*
 * A product's sending contract: one Elapsed-compatible handler per channel. It is internal by
 * default.
 */
using System.Timers;

namespace EVMETOR.AutoMess_SOLDABEX.Products
{
    interface IProduct
    {
        void SendSmsMessage(object sender, ElapsedEventArgs e);
        void SendWeChatMessage(object sender, ElapsedEventArgs e);
    }
}
