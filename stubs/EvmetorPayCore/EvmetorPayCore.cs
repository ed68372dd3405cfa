// Stand-in for the payment gateway SDK (a billing service, not rebuilt). A payment request
// (interface_type 10) is accepted and gets a trade number and a QR text; a state query answers
// unpaid, unless the trade number is listed in the file named by the environment variable
// EVMETORPAY_PAID, which only a test writes.
using System;
using System.IO;
using System.Linq;

namespace EvmetorPayCore
{
    public class EvmetorPayInfo
    {
        public int interface_type { get; set; }
        public int is_web { get; set; }
        public string app_name { get; set; }
        public string softdog_id { get; set; }
        public string branch_no { get; set; }
        public string flow_no { get; set; }
        public string server_ip { get; set; }
        public string total_amount { get; set; }
        public string evmetor_pay_id { get; set; }
        public string order_title { get; set; }
        public string branch_name { get; set; }
        public string evmetor_posid { get; set; }
        public string evmetor_oper_id { get; set; }
        public string evmetor_oper_name { get; set; }
        public string notify_url { get; set; }
        public string pay_way { get; set; }
        public string out_trade_no { get; set; }
        public string OrgTradeTime { get; set; }
    }

    public class PayReturnToProduct
    {
        /// <summary>1 accepted / paid, 0 unpaid.</summary>
        public int tradeflag { get; set; }
        public string out_trade_no { get; set; }
        public string qr_code { get; set; }
        public string mobile_pay_way { get; set; }
    }

    public class PayMain
    {
        public PayReturnToProduct Main(EvmetorPayInfo info)
        {
            if (info.interface_type == 10)
            {
                string tradeNo = "EP" + info.flow_no;
                return new PayReturnToProduct { tradeflag = 1, out_trade_no = tradeNo, qr_code = "evmetorpay:" + tradeNo };
            }
            string paidFile = Environment.GetEnvironmentVariable("EVMETORPAY_PAID");
            bool paid = !string.IsNullOrEmpty(paidFile) && File.Exists(paidFile)
                && File.ReadAllLines(paidFile).Any(l => l.Trim() == info.out_trade_no);
            return new PayReturnToProduct { tradeflag = paid ? 1 : 0, out_trade_no = info.out_trade_no, mobile_pay_way = paid ? info.pay_way : null };
        }
    }
}
