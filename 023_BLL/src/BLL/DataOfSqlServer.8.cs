using System.Text;

namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    /// <summary>
    /// The queries of DataOfSqlServer that its callers use and the other pieces lack.
    /// </summary>
    public partial class DataOfSqlServer
    {
        /// <summary>
        /// 会员消费X元以上: the unsent consumption rows (oper_type '0') queued for members whose
        /// sale reached @price, inside the send window and the last @allsalehh hours.
        /// </summary>
        private string getObjpoDataListSqliShop4(decimal price, string beginTitem, string endTitem, int allsalehh)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(@"SELECT distinct ms.flow_id, ms.flow_no, v.card_id, v.card_no, v.vip_name, v.mobile, ms.savelist_amt, ms.oper_date
                FROM mess_t_vip_message ms inner join t_rm_vip_info v on v.card_id = ms.card_id
                WHERE ms.oper_type = '0' and ms.send_flag = '0' and ms.savelist_amt >= @price
                and ms.oper_date >= @beginTitem and ms.oper_date <= @endTitem
                and datediff(hh, ms.oper_date, GETDATE()) <= @allsalehh
                order by ms.flow_id");
            return sql.ToString();
        }
    }
}
