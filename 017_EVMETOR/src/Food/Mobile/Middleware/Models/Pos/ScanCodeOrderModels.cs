using System;
using System.Collections.Generic;

namespace EVMETOR.Food.Middleware.Models.Pos
{
    /// <summary>
    /// 扫码点餐订单（wxsf_order_dish）
    /// </summary>
    public class ScanCodeOrderMasterModel
    {
        public string shopid { get; set; }
        public string branchno { get; set; }
        public string tableno { get; set; }
        public string openid { get; set; }
        public string orderno { get; set; }
        public string billno { get; set; }
        public string tableorderno { get; set; }
        public decimal? total_cost { get; set; }
        public string memo { get; set; }
        public DateTime? operdate { get; set; }
        public string state { get; set; }
        public string deliverdate { get; set; }
        public string payflag { get; set; }
        public string paymode { get; set; }
        public string wxpayno { get; set; }
        public string upflag { get; set; }
        public string card_id { get; set; }
        public decimal? card_remain { get; set; }
        public int? personnum { get; set; }
        public string fastmode { get; set; }
        public List<ScanCodeOrderDetailModel> Details { get; set; }
    }

    /// <summary>
    /// 扫码点餐订单明细（wxsf_order_detail）
    /// </summary>
    public class ScanCodeOrderDetailModel
    {
        public string shopid { get; set; }
        public string branch_no { get; set; }
        public string openid { get; set; }
        public string orderno { get; set; }
        public string billno { get; set; }
        public string itemid { get; set; }
        public string itemno { get; set; }
        public string item_name { get; set; }
        public string item_unit { get; set; }
        public string item_spec { get; set; }
        public decimal? ordernum { get; set; }
        public decimal? saleprice { get; set; }
        public decimal? saleprice_org { get; set; }
        public decimal? add_suit { get; set; }
        public string type { get; set; }
        public string suitflag { get; set; }
        public string suitno { get; set; }
        public string special { get; set; }
        public string half { get; set; }
        public string behaviors { get; set; }
        public DateTime? operdate { get; set; }
        public string message { get; set; }
        public int? person { get; set; }
        public string billmemo { get; set; }
    }
}
