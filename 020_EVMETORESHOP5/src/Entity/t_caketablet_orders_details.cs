using SqlSugar;

namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 蛋糕平板预订单明细
    /// </summary>
    public class t_caketablet_orders_details
    {
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public long? Id { get; set; }
        public string order_no { get; set; }
        public string item_no { get; set; }
        public decimal qty { get; set; }
        public decimal price { get; set; }
        public decimal amount { get; set; }
    }
}
