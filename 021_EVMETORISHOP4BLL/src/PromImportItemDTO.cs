/*
 * Carries one imported promotion line: an item code, the promotion figures as decimals, and item
 * details such as name, sub-number, unit and three prices kept as strings. It has no behaviour;
 * unset decimals read 0, unset strings read null and canRepeat reads false.
 */
namespace EVMETOR.ISHOP4.BLL
{
    public class PromImportItemDTO
    {
        public string item_no { get; set; }

        //折扣
        public decimal discount { get; set; }

        //满足金额
        public decimal full_amt { get; set; }

        //满足数量
        public decimal full_qty { get; set; }

        //特价
        public decimal spec_price { get; set; }

        //优惠限额
        public decimal limit_amt { get; set; }

        //优惠限量
        public decimal limit_qty { get; set; }

        //搭配优惠的套餐编码
        public string group_no { get; set; }

        //满减单品应收金额
        public decimal pay_amt { get; set; }

        //满加价金额
        public decimal add_amt { get; set; }

        //满送加价优惠金额
        public decimal send_amt { get; set; }

        //满加价优惠数量
        public decimal reduce_amt { get; set; }

        //优惠商品数量
        public decimal qty { get; set; }

        public bool canRepeat { get; set; }


        public string item_name { get; set; }

        public string item_subno { get; set; }

        /// <summary>
        /// Prices here are strings, not decimals, so anyone doing arithmetic with them has to parse
        /// them first.
        /// </summary>
        public string sale_price { get; set; }

        public string in_price { get; set; }

        public string vip_price { get; set; }

        public string unit_no { get; set; }

    }
}
