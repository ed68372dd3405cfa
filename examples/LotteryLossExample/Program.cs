// Example of the dialog library PubWShopForm (015), as the POS opens it: the POS keeps the lottery
// chances that failed to reach the WeChat shop in a table; the dialog queries them, re-uploads the
// ticked ones through the shop client (here its stand-in) and has the POS mark them uploaded.
// Run: MONO_IOMAP=all xvfb-run -a mono bin/LotteryLossExample.exe
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using PubWShopForm;
using PubWShopFunc;

namespace LotteryLossExample
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(Open(Records(), msg => MessageBox.Show(msg)));
        }

        /// <summary>The POS's table of lottery chances (some failed to upload).</summary>
        public static DataTable Records()
        {
            DataTable dt = new DataTable("lottery");
            foreach (string col in new[] { "chk_no", "created_time", "flow_id", "lottery_activity_id", "openid", "branch_no", "branch_name",
                "flow_no", "card_id", "vip_name", "times", "upload_status", "upload_flag" })
                dt.Columns.Add(col);
            dt.Rows.Add("0", DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd HH:mm:ss"), "1", "LA01", "oX01", "01", "Main street", "0001000101", "V1001", "Alice Wang", "1", "上传失败", "0");
            dt.Rows.Add("0", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"), "2", "LA01", "oX02", "01", "Main street", "0001000102", "V1002", "Bo Li", "2", "上传失败", "0");
            dt.Rows.Add("0", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"), "3", "LA01", "oX03", "01", "Main street", "0001000103", "V1003", "Chen Yu", "1", "已上传", "1");
            return dt;
        }

        /// <summary>The dialog with its three events wired to the table, as the POS does.</summary>
        public static FrmVipLotteryLoss Open(DataTable records, Action<string> showMsg)
        {
            FrmVipLotteryLoss frm = new FrmVipLotteryLoss("POS", showMsg, "", "", new WShopRequest { shopid = "S01" });
            frm.IsVipSecretMode = true;
            frm.IsVipSecretShowByClick = true;
            frm.EventGetAwardLoss += (string flowNo, string start, string end, string uploadFlag, out DataTable dt) =>
            {
                dt = records.Clone();
                foreach (DataRow r in records.Rows)
                    if ((flowNo == "" || (string)r["flow_no"] == flowNo)
                        && string.Compare((string)r["created_time"], start) >= 0 && string.Compare((string)r["created_time"], end) <= 0
                        && (uploadFlag == "" || (string)r["upload_flag"] == uploadFlag))
                        dt.ImportRow(r);
            };
            frm.EventUpdateAward += (List<string> flowNos, bool uploaded) =>
            {
                foreach (DataRow r in records.Rows)
                    if (flowNos.Contains((string)r["flow_no"])) r["upload_flag"] = uploaded ? "1" : "0";
            };
            frm.EventUpdateLotteryLoss += flowNos =>
            {
                foreach (DataRow r in records.Rows)
                    if (flowNos.Contains((string)r["flow_no"])) r["upload_status"] = "已上传";
            };
            return frm;
        }
    }
}
