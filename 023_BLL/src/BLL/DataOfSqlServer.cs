/*
 * Builds SQL Server query text for member notification rows and runs it, covering rebates,
 * count-based consumption, recharges, luggage deposit and pickup, refunds, upgrades, gift
 * certificates, year-end points, birthday-type messages, and purges of old message rows. Most
 * public Get methods follow the same path. They read a point value with getBreakpo for a table
 * name and a flag, bind it with the time window as SqlParameters, and ask a private builder for
 * matching SQL. They then hand both to a fresh DAL.ModSqlExecute and return the DataTable from
 * SelectData. Builders add the "greater than @point" filter only when point is non-empty. Some
 * builders also switch query text by Model.GlobalVar.AppCode. Each call creates its own executor,
 * so no state is shared between methods here.
 */
using System;
using System.Linq;
using System.Text;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    public partial class DataOfSqlServer
    {
        /// <summary>
        /// 饭卡消费短信sql ,上次读取的票据号后才可以进入微信公众号
        /// </summary>
        /// <param name="beginTitem"></param>
        /// <param name="endTitem"></param>
        /// <param name="allsalehh"></param>
        /// <returns></returns>
        private string getObjpoDataListSqlfanli(string beginTitem, string endTitem, int allsalehh)
        {
            // Holds the default query text; for one AppCode it is cleared and replaced by a
            // variant.
            StringBuilder sql = new StringBuilder();

            // Pairs each t_rm_vip_rebate row with its message row by card_id, voucher_no = flow_no
            // and equal oper_date. It keeps only rebate rows with send_flag '1' and oper_type 'A'
            // whose message has oper_type 'L' and send_flag '0'. datediff(hh, ...) counts hour
            // boundaries crossed, so with @allsalehh = 24 a row from 25 boundaries back is
            // dropped.
            sql.Append(@"
                select a.voucher_no AS flow_no,  mobile,a.card_id, vip_name,a.oper_date,b.flow_id,b.mess
                from t_rm_vip_rebate a 
                inner join mess_t_vip_message b on a.card_id= b.card_id and a.voucher_no=b.flow_no 
                inner join t_rm_vip_info c on a.card_id=c.card_id

                where a.oper_date >= @beginTitem and a.oper_date <= @endTitem
                and datediff( hh, a.oper_date, GETDATE())<=@allsalehh and b.oper_type='L'  and b.oper_date=a.oper_date
                AND b.send_flag='0' AND a.send_flag='1'  and a.oper_type='A' 
            ");
            // The ehopYYT6 variant is the same query plus b.mess_type = 'L'. The beginTitem,
            // endTitem and allsalehh arguments are not placed in the text; they arrive as the @
            // parameters the caller binds.
            if (Model.GlobalVar.AppCode == Model.ProductInfo.ehopYYT6_DB_Name)
            {
                // Clear is needed because the variant is appended, not inserted; without it both
                // SELECT statements would end up in one string.
                sql.Clear();
                sql.Append(@"
                select a.voucher_no AS flow_no,  mobile,a.card_id, vip_name,a.oper_date,b.flow_id,b.mess
                from t_rm_vip_rebate a 
                inner join mess_t_vip_message b on a.card_id= b.card_id and a.voucher_no=b.flow_no 
                inner join t_rm_vip_info c on a.card_id=c.card_id

                where a.oper_date >= @beginTitem and a.oper_date <= @endTitem
                and datediff( hh, a.oper_date, GETDATE())<=@allsalehh and b.oper_type='L'  and b.oper_date=a.oper_date
                AND b.send_flag='0' AND a.send_flag='1' and b.mess_type='L' and a.oper_type='A'  
                ");
            }
            
            // Returns raw text; the caller supplies @beginTitem, @endTitem and @allsalehh.
            return sql.ToString();
        }

        /// <summary>
        /// 计次消费短信sql ,上次读取的票据号后才可以进入微信公众号
        /// </summary>
        /// <param name="point"></param>
        /// <param name="beginTitem"></param>
        /// <param name="endTitem"></param>
        /// <param name="allsalehh"></param>
        /// <returns></returns>
        private string getObjpoDataListSqlijici(int count, string beginTitem, string endTitem, int allsalehh, string point)
        {
            // Builds the query in two stages: a base query, which four AppCode values replace with
            // a wider one, then one shared order-by clause.
            StringBuilder sql = new StringBuilder();

            // Left-joins t_rm_vip_stored on sheet_no, so a saleflow row with no stored record is
            // still returned, with null stored columns. WHERE 1=1 lets every later filter begin
            // with "and".
            sql.Append(@" SELECT distinct a.sheet_no AS flow_no, tel_no AS mobile,cust_no as card_id,cust_name as vip_name,a.oper_date,a.flow_id,a.branch_no FROM
                            t_rm_vip_stored_saleflow  a
                            LEFT JOIN t_rm_vip_stored B
                            ON a.sheet_no=b.sheet_no
                            WHERE 1=1 ");
            // Both bounds are inclusive, and both compare the saleflow oper_date.
            sql.Append(" and a.oper_date >= @beginTitem and a.oper_date <= @endTitem ");
            // Hour-boundary distance from the server's current time, as in the other builders, so
            // old rows inside the begin/end window are still excluded.
            sql.Append("  and datediff( hh, a.oper_date, GETDATE())<=@allsalehh ");
            // An empty point means there is no resume mark yet, so no flow_id lower bound is
            // applied and the whole window is read.
            if (!string.IsNullOrEmpty(point))
            {
                sql.Append(" and a.flow_id>@point ");
            }
            // The count is written into the text inside quotes. For example, count 2 yields "AND
            // consume_count>'2'", which compares against a string literal rather than a bound
            // parameter.
            sql.Append(@"  AND consume_count>'" + count + @"' ");
            // For these four AppCode values the base query is discarded and rebuilt with the
            // consuming branch, the stored record's valid_date as expire_date, and server_name.
            if (Model.GlobalVar.AppCode == Model.ProductInfo.ehopYYT6_DB_Name ||
                   Model.GlobalVar.AppCode == Model.ProductInfo.ehopEWEIGHT5_DB_Name ||
                   Model.GlobalVar.AppCode == Model.ProductInfo.albelix_DB_Name ||
                   Model.GlobalVar.AppCode == Model.ProductInfo.ehopESHOP5_DB_Name)
            {
                sql.Clear();
                // The branch is joined on left(a.branch_no, 4). A saleflow branch_no of "000101"
                // therefore matches branch "0001", and the name comes from that four-character
                // prefix. Both extra joins are left joins read with nolock.
                sql.Append(@" SELECT distinct a.sheet_no AS flow_no, tel_no AS mobile,cust_no as card_id,cust_name as vip_name,a.oper_date,a.flow_id
                                ,a.branch_no as consum_branch_no, branch.branch_name as consum_branch_name,B.valid_date AS expire_date,si.server_name
                            FROM t_rm_vip_stored_saleflow  a
                            LEFT JOIN t_rm_vip_stored B ON a.sheet_no=b.sheet_no
                            LEFT JOIN t_bd_branch_info branch with(nolock) on left(a.branch_no,4)= branch.branch_no
                            LEFT JOIN t_rm_vip_storedinfo si with(nolock) on si.server_no=a.server_no
                            WHERE 1=1 ");
                sql.Append(" and a.oper_date >= @beginTitem and a.oper_date <= @endTitem ");
                sql.Append("  and datediff( hh, a.oper_date, GETDATE())<=@allsalehh ");
                if (!string.IsNullOrEmpty(point))
                {
                    sql.Append(" and a.flow_id>@point ");
                }
                // The variant repeats the same window, hour, point and count filters, so switching
                // AppCode changes only the columns and joins.
                sql.Append(@"  AND consume_count>'" + count + @"' ");
            }
            // Appended after either variant, so every result is ordered by flow_id, the same
            // column the point filter compares.
            sql.Append(@" order by a.flow_id");

            return sql.ToString();
        }
        /// <summary>
        /// Returns rows from the SQL built by getObjpoDataListSqliShop4, with the begin and end
        /// values passed through DateParam before binding, unlike the other list methods here.
        /// </summary>
        public System.Data.DataTable GetObjpoAllListiShop4(decimal price, string beginTitem, string endTitem, int allsalehh)
        {
            System.Data.DataTable result = new System.Data.DataTable();
            DAL.ModSqlExecute sql = new DAL.ModSqlExecute();
            // The amount and the time window are bound as parameters of the SQL that
            // getObjpoDataListSqliShop4 builds.
            System.Data.SqlClient.SqlParameter[] parm = {
                          new System.Data.SqlClient.SqlParameter("@allsalehh", allsalehh),
                          new System.Data.SqlClient.SqlParameter("@price", price),
                          new System.Data.SqlClient.SqlParameter("@beginTitem", DateParam(beginTitem)),
                          new System.Data.SqlClient.SqlParameter("@endTitem", DateParam(endTitem))
            };

            // The builder also receives the raw values, so it can shape the text, while the values
            // themselves travel as the parameters above.
            sql.Add(new DAL.SqlTranParm
            {
                strSql = getObjpoDataListSqliShop4(price, beginTitem, endTitem, allsalehh),
                Parm = parm
            }
                );

            // The result is whatever SelectData returns for the single queued statement; the empty
            // table created above is replaced.
            result = sql.SelectData();
            return result;
        }
        /// <summary>
        /// 获取部分饭卡相关的消息
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetObjpoAllListfanli(string beginTitem, string endTitem, int allsalehh)
        {

            // Unlike the other listing methods, this one reads no point, so its query has no
            // flow_id lower bound.
            System.Data.DataTable result = new System.Data.DataTable();
            DAL.ModSqlExecute sql = new DAL.ModSqlExecute();
            // A null begin or end argument is sent as an empty string, so the parameter always
            // carries a value.
            System.Data.SqlClient.SqlParameter[] parm = {
                          new System.Data.SqlClient.SqlParameter("@allsalehh", allsalehh)
                         ,new System.Data.SqlClient.SqlParameter("@beginTitem", beginTitem ?? string.Empty)
                         ,new System.Data.SqlClient.SqlParameter("@endTitem", endTitem ?? string.Empty)
            };

            // Both SQL variants from getObjpoDataListSqlfanli use the same three parameter names,
            // so one array fits either AppCode.
            sql.Add(new DAL.SqlTranParm
            {
                strSql = getObjpoDataListSqlfanli(beginTitem, endTitem, allsalehh),
                Parm = parm
            }
                );

            result = sql.SelectData();
            return result;
        }
        /// <summary>
        /// 获取部分计次相关的消息
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetObjpoAllListijici(int price, string beginTitem, string endTitem, int allsalehh)
        {
            // The point for t_rm_vip_stored_saleflow with flag "0" becomes @point. When it is
            // non-empty, only saleflow rows with a greater flow_id are returned.
            string point = getBreakpo("t_rm_vip_stored_saleflow", "0");
            System.Data.DataTable result = new System.Data.DataTable();
            DAL.ModSqlExecute sql = new DAL.ModSqlExecute();
            // @point is bound even when empty; the builder then leaves it out of the text.
            System.Data.SqlClient.SqlParameter[] parm = {
                          new System.Data.SqlClient.SqlParameter("@allsalehh", allsalehh)
                         ,new System.Data.SqlClient.SqlParameter("@point", point)
                         ,new System.Data.SqlClient.SqlParameter("@beginTitem", beginTitem ?? string.Empty)
                         ,new System.Data.SqlClient.SqlParameter("@endTitem", endTitem ?? string.Empty)
            };

            // price is passed as the count threshold, so it ends up in "consume_count > 'price'".
            sql.Add(new DAL.SqlTranParm
            {
                strSql = getObjpoDataListSqlijici(price, beginTitem, endTitem, allsalehh, point),
                Parm = parm
            }
                );

            result = sql.SelectData();
            return result;
        }

        /// <summary>
        /// 获取充值相关sql
        /// </summary>
        /// <param name="beginTitem"></param>
        /// <param name="endTitem"></param>
        /// <param name="allsalehh"></param>
        /// <returns></returns>
        public System.Data.DataTable GetCardPay(string beginTitem, string endTitem, int allsalehh)
        {
            // Uses flag "1" for t_rm_vip_savelist; GetCardSave reads flag "2" for the same table,
            // so the two lists use separate points.
            string point = getBreakpo("t_rm_vip_savelist", "1");
            System.Data.DataTable result = new System.Data.DataTable();
            DAL.ModSqlExecute sql = new DAL.ModSqlExecute();
            // A null begin or end argument is sent as an empty string, as in the other window
            // queries.
            System.Data.SqlClient.SqlParameter[] parm = {
                          new System.Data.SqlClient.SqlParameter("@allsalehh", allsalehh)
                         ,new System.Data.SqlClient.SqlParameter("@point", point)
                         ,new System.Data.SqlClient.SqlParameter("@beginTitem", beginTitem ?? string.Empty)
                         ,new System.Data.SqlClient.SqlParameter("@endTitem", endTitem ?? string.Empty)

            };

            sql.Add(new DAL.SqlTranParm
            {
                strSql = getCardPaySql(beginTitem, endTitem, allsalehh, point),
                Parm = parm
            }
                );

            result = sql.SelectData();
            return result;
        }
        /// <summary>
        /// 获取充值相关sql
        /// </summary>
        /// <param name="point"></param>
        /// <param name="beginTitem"></param>
        /// <param name="endTitem"></param>
        /// <param name="allsalehh"></param>
        /// <returns></returns>
        private string getCardPaySql(string beginTitem, string endTitem, int allsalehh, string point)
        {
            StringBuilder sql = new StringBuilder();

            // Returns one row per card and flow_no, with the savelist's largest flow_id as flow_id
            // and the message row's flow_id as msflowid. select_flag is a constant '0' column.
            sql.Append(@" SELECT distinct select_flag = '0',A.card_id,A.card_no,vip_name,vip_tel,social_id,mobile,vip_add,live_place,b.card_id as card_id,b.flow_no as flow_no,MAX(b.flow_id) as flow_id ,ms.flow_id as msflowid ");
            // Inner joins require a member, a savelist row and a matching message row by card_id
            // and flow_no; a savelist entry with no message row is not returned.
            sql.Append(@" FROM t_rm_vip_info as A  inner join t_rm_vip_savelist b on a.card_id=b.card_id  inner join mess_t_vip_message ms on b.card_id=ms.card_id and b.flow_no=ms.flow_no ");
            // Keeps savelist oper_type '5' with com_flag '0' whose message also has oper_type '5',
            // for cards whose card_status is '0'.
            sql.Append(" WHERE b.card_id is not null and b.oper_type = '5' and ms.oper_type='5'  and b.com_flag = '0' and  a.card_status = '0' ");
            sql.Append(" and b.ope_date >= @beginTitem and b.ope_date <= @endTitem ");
            sql.Append(" and datediff( hh, b.ope_date, GETDATE())<=@allsalehh");
            // Also requires that the flow_no appears in t_rm_saleflow.
            sql.Append(" and exists(select 1 from t_rm_saleflow where flow_no=b.flow_no) ");
            // With a point, only savelist rows past it take part in MAX(b.flow_id), so older rows
            // of the same flow_no are ignored.
            if (!string.IsNullOrEmpty(point))
            {
                sql.Append(" and (b.flow_id>@point)");
            }
            // Grouping by every non-aggregated column makes MAX apply per card, flow_no and
            // message row.
            sql.Append(" group by A.card_id,A.card_no,vip_name,vip_tel,social_id,mobile,vip_add,live_place,b.card_id,b.flow_no,ms.flow_id ");
            // Ordering by the same MAX value the point is compared against keeps the rows in point
            // order.
            sql.Append(@" order by max(b.flow_id) ");

            return sql.ToString();
        }

        /// <summary>
        /// 获取存取包sql
        /// </summary>
        /// <param name="beginTitem"></param>
        /// <param name="endTitem"></param>
        /// <param name="allsalehh"></param>
        /// <returns></returns>
        public System.Data.DataTable GetCardJcList(string beginTitem, string endTitem, int allsalehh)
        {
            // Deposits and pickups both read t_rm_tend_luggage_info, with flags "0" and "1", so
            // each list has its own point.
            string point = getBreakpo("t_rm_tend_luggage_info", "0");

            // The same four parameters serve both derived-table variants of getCardJcqhSql.
            System.Data.SqlClient.SqlParameter[] parm = {
                          new System.Data.SqlClient.SqlParameter("@allsalehh", allsalehh)
                         ,new System.Data.SqlClient.SqlParameter("@point", point)
                         ,new System.Data.SqlClient.SqlParameter("@beginTitem", beginTitem ?? string.Empty)
                         ,new System.Data.SqlClient.SqlParameter("@endTitem", endTitem ?? string.Empty)
            };
            System.Data.DataTable result = new System.Data.DataTable();
            DAL.ModSqlExecute sql = new DAL.ModSqlExecute();
            // true selects the deposit branch of the builder: sell_way 'A' with message type 'H'.
            sql.Add(new DAL.SqlTranParm
            {
                strSql = getCardJcqhSql(beginTitem, endTitem, true, allsalehh, point),
                Parm = parm
            }
                );

            result = sql.SelectData();
            return result;
        }

        /// <summary>
        /// 获取存取包sql
        /// </summary>
        /// <param name="beginTitem"></param>
        /// <param name="endTitem"></param>
        /// <param name="allsalehh"></param>
        /// <returns></returns>
        public System.Data.DataTable GetCardQhList(string beginTitem, string endTitem, int allsalehh)
        {
            // Flag "1" for the same table keeps pickup progress apart from deposits.
            string point = getBreakpo("t_rm_tend_luggage_info", "1");

            System.Data.SqlClient.SqlParameter[] parm = {
                          new System.Data.SqlClient.SqlParameter("@allsalehh", allsalehh)
                         ,new System.Data.SqlClient.SqlParameter("@point", point)
                         ,new System.Data.SqlClient.SqlParameter("@beginTitem", beginTitem ?? string.Empty)
                         ,new System.Data.SqlClient.SqlParameter("@endTitem", endTitem ?? string.Empty)
            };
            System.Data.DataTable result = new System.Data.DataTable();
            DAL.ModSqlExecute sql = new DAL.ModSqlExecute();
            // false selects sell_way 'B' with message type 'Q'.
            sql.Add(new DAL.SqlTranParm
            {
                strSql = getCardJcqhSql(beginTitem, endTitem, false, allsalehh, point),
                Parm = parm
            }
                );

            result = sql.SelectData();
            return result;
        }

        /// <summary>
        /// 取款的消息发送sql
        /// </summary>
        /// <param name="point"></param>
        /// <param name="beginTitem"></param>
        /// <param name="endTitem"></param>
        /// <param name="allsalehh"></param>
        /// <returns></returns>
        private string getCardJcqhSql(string beginTitem, string endTitem, bool is_jc, int allsalehh, string point)
        {
            // Builds a derived table b from t_rm_tend_luggage_info and joins it to members by
            // card_no. Message rows that already exist for the same flow_no are then excluded.
            StringBuilder sql = new StringBuilder();
            // flow_id in the result is b.com_no, not b.flow_id. The point filter and the ordering
            // both use com_no as well, so whatever point the caller keeps follows com_no values.
            sql.Append(@" SELECT distinct select_flag = '0',A.card_id,A.card_no,vip_name,vip_tel,social_id,mobile,vip_add,live_place,b.flow_no as flow_no,b.com_no as flow_id,b.item_no as item_no,b.other2,b.oper_date,b.branch_no      ");
            // Old-style comma join; the join condition on card_no is in the outer WHERE below.
            sql.Append(" FROM t_rm_vip_info as A ,   ");
            // The two branches differ only in sell_way ('A' or 'B'). Both drop rows with an empty
            // card_no, a com_flag other than '0' (null counts as '0') or the memo '计次充值寄存'.
            if (is_jc)
            {
                sql.Append(@" (select com_no, card_no,flow_no,flow_id,oper_date,item_no,other2,branch_no  
                                    from  t_rm_tend_luggage_info  
                                    where  
                                        ISNULL(card_no,'')<>''  
                                        AND (sell_way = 'A' )  
                                        AND ISNULL(com_flag,'0') = '0' 
                                        AND memo!='计次充值寄存'
                                        AND oper_date >= @beginTitem and oper_date <= @endTitem 
                                        AND datediff( hh, oper_date, GETDATE())<=@allsalehh
                                      ");

                // Appended inside the derived table before it is closed, so the point limits
                // luggage rows before the join.
                if (!string.IsNullOrEmpty(point))
                {
                    sql.Append("AND com_no>@point ");
                }
                // Closes the derived table; point must be appended before this line to land inside
                // it.
                sql.Append(" )  as  b  ");
            }
            else
            {
                // Pickup branch: the same filters and columns as the deposit branch, with sell_way
                // 'B'.
                sql.Append(@" (select com_no,card_no,flow_no,flow_id,oper_date,item_no,other2,branch_no  
                                from  t_rm_tend_luggage_info  
                                where  
                                    ISNULL(card_no,'')<>''  
                                    AND ( sell_way = 'B')  
                                    AND  ISNULL(com_flag,'0') = '0' 
                                    AND memo!='计次充值寄存'
                                    AND oper_date >= @beginTitem and oper_date <= @endTitem 
                                    AND datediff( hh, oper_date, GETDATE())<=@allsalehh ");

                if (!string.IsNullOrEmpty(point))
                {
                    sql.Append("AND com_no>@point ");
                }
                sql.Append("  )  as  b  ");
            }

            // Only members with card_status '0' are kept, and they are matched on card_no, not
            // card_id.
            sql.Append(@" WHERE  A.card_status = '0' AND A.card_no = b.card_no  ");
            if (is_jc)
            {
                //消息表中已有的不发送
                sql.Append(@"  and b.flow_no not in (select flow_no from mess_t_vip_message where oper_type='H' and oper_date >=@beginTitem and oper_date <= @endTitem AND datediff( hh, oper_date, GETDATE())<=@allsalehh )  ");
            }
            else
            {
                //消息表中已有的不发送
                sql.Append(@"  and b.flow_no not in (select flow_no from mess_t_vip_message where oper_type='Q' and oper_date >= @beginTitem and oper_date <= @endTitem AND datediff( hh, oper_date, GETDATE())<=@allsalehh )  ");
            }
            // Ordered by com_no, the value the point filter compares.
            sql.Append(" order by b.com_no ");
            return sql.ToString();
        }
        /// <summary>
        /// 计次消费退款短信sql
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetCardThList(string beginTitem, string endTitem, int allsalehh)
        {
            // Point for t_rm_payflow with flag "0"; it only limits the com_no subquery in
            // getCardThSql, not which message rows are returned.
            string point = getBreakpo("t_rm_payflow", "0");
            System.Data.DataTable result = new System.Data.DataTable();
            DAL.ModSqlExecute sql = new DAL.ModSqlExecute();
            System.Data.SqlClient.SqlParameter[] parm = {
                          new System.Data.SqlClient.SqlParameter("@allsalehh", allsalehh)
                         ,new System.Data.SqlClient.SqlParameter("@point", point)
                         ,new System.Data.SqlClient.SqlParameter("@beginTitem", beginTitem ?? string.Empty)
                         ,new System.Data.SqlClient.SqlParameter("@endTitem", endTitem ?? string.Empty)
            };

            sql.Add(new DAL.SqlTranParm
            {
                strSql = getCardThSql(beginTitem, endTitem, allsalehh, point),
                Parm = parm
            }
                );

            result = sql.SelectData();
            return result;
        }

        /// <summary>
        /// 计次消费退款短信sql
        /// </summary>
        /// <param name="point"></param>
        /// <param name="beginTitem"></param>
        /// <param name="endTitem"></param>
        /// <param name="allsalehh"></param>
        /// <returns></returns>
        private string getCardThSql(string beginTitem, string endTitem, int allsalehh, string point)
        {

            StringBuilder sql = new StringBuilder();

            // flow_id is computed per message row as the largest t_rm_payflow com_no for that
            // flow_no with sell_way 'B' and a non-empty card_id. When no payflow row qualifies,
            // flow_id is null but the message row is still returned.
            sql.Append(@" SELECT distinct select_flag = '0',A.card_id,A.card_no,vip_name,vip_tel,social_id,mobile,vip_add,live_place,ms.flow_no as flow_no,(select MAX(com_no) from t_rm_payflow p where p.flow_no=ms.flow_no  and  ISNULL(p.card_id,'')<>''  and  p.sell_way = 'B'  ");
            // With a point, only com_no values above it count toward that MAX. A message whose
            // payflow rows are all at or below the point gets a null flow_id.
            if (!string.IsNullOrEmpty(point))
            {
                sql.Append(" and p.com_no>@point ");
            }
            // msflowid carries the message row's own flow_id beside the computed payflow value.
            sql.Append(@" ) as flow_id ,ms.flow_id as msflowid   FROM mess_t_vip_message ms inner join t_rm_vip_info A ");
            sql.Append(@" on ms.card_id=a.card_id  ");
            // Only members with card_status '0', and messages of oper_type '0' or 'F'.
            sql.Append(@" WHERE A.card_status='0' AND (ms.oper_type='0' or ms.oper_type='F') ");
            sql.Append(@" and ms.send_flag='0' ");
            // Keeps unsent messages inside the inclusive window whose flow_amt is negative. The
            // SQL text has no hour condition, although @allsalehh is bound.
            sql.Append(@" and ms.oper_date >= @beginTitem and ms.oper_date <= @endTitem and ms.flow_amt<0 ");
            sql.Append(@"  order by ms.flow_id ");

            return sql.ToString();

        }

        /// <summary>
        /// 获取会员升级短信sql
        /// </summary>
        /// <param name="beginTitem"></param>
        /// <param name="endTitem"></param>
        /// <param name="allsalehh"></param>
        /// <returns></returns>
        public System.Data.DataTable GetVipUpgradeList(string beginTitem, string endTitem, int allsalehh)
        {
            // Point for t_rm_vipupgrade_record with flag "0". The query filters by hours and point
            // only, so just @allsalehh and @point are bound.
            string point = getBreakpo("t_rm_vipupgrade_record", "0");
            System.Data.DataTable result = new System.Data.DataTable();
            DAL.ModSqlExecute sql = new DAL.ModSqlExecute();
            // No @beginTitem or @endTitem is bound, and GetVipUpgradeSql does not reference them.
            System.Data.SqlClient.SqlParameter[] parm = {
                          new System.Data.SqlClient.SqlParameter("@allsalehh", allsalehh)
                         ,new System.Data.SqlClient.SqlParameter("@point", point)
            };

            sql.Add(new DAL.SqlTranParm
            {
                strSql = GetVipUpgradeSql(beginTitem, endTitem, allsalehh, point),
                Parm = parm
            }
                );

            result = sql.SelectData();
            return result;
        }

        /// <summary>
        /// 获取会员升级短信sql
        /// </summary>
        /// <param name="point"></param>
        /// <param name="beginTitem"></param>
        /// <param name="endTitem"></param>
        /// <param name="allsalehh"></param>
        /// <returns></returns>
        private string GetVipUpgradeSql(string beginTitem, string endTitem, int allsalehh, string point)
        {

            StringBuilder sql = new StringBuilder();

            // For each upgrade row, the correlated subquery keeps it only when its flow_id is the
            // largest for that card and the member's branch_no, so each card yields at most its
            // latest upgrade there.
            sql.Append(@"select * from (
	                            SELECT  a.card_id ,b.vip_name ,b.mobile,b.branch_no ,a.oper_date,a.flow_id  
	                            FROM t_rm_vipupgrade_record a  
	                            INNER JOIN t_rm_vip_info b ON a.card_id = b.card_id 

	                            WHERE datediff( hh, a.oper_date, GETDATE())<=@allsalehh
                                    and  flow_id =(select max(flow_id) from t_rm_vipupgrade_record where card_id=a.card_id and branch_no=b.branch_no)  

                                ");
            // Added inside the derived table, after the latest-row test. If a card's latest
            // upgrade is at or below the point, the card yields nothing, even when it has older
            // rows above the point.
            if (!string.IsNullOrEmpty(point))
            {
                sql.Append("and a.flow_id>@point ");
            }
            // The derived table w lets the outer query order by flow_id after all inner filters
            // are applied.
            sql.Append(@" )as w  ");
            sql.Append(@"   order by w.flow_id   ");

            return sql.ToString();

        }
        /// <summary>
        /// 获取部分会员相关消息
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public System.Data.DataTable GetObjpoAllList2(int day)
        {

            // The query takes no parameters; day only shapes the builder's local values, and the
            // SQL selects by message type and send flag.
            System.Data.DataTable result = new System.Data.DataTable();
            DAL.ModSqlExecute sql = new DAL.ModSqlExecute();

            // Parm is null because getObjpoDataListSql2 embeds no @ names.
            sql.Add(new DAL.SqlTranParm
            {
                strSql = getObjpoDataListSql2(day),
                Parm = null
            }
                );

            result = sql.SelectData();
            return result;
        }
        /// <summary>
        /// 注册会员送积分
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public System.Data.DataTable GetPlusVipInfo(int day)
        {

            // Returns unsent messages of oper_type 'E' joined to their members; day does not
            // change the query text.
            System.Data.DataTable result = new System.Data.DataTable();
            DAL.ModSqlExecute sql = new DAL.ModSqlExecute();

            // No parameters; the SQL contains only literals.
            sql.Add(new DAL.SqlTranParm
            {
                strSql = GetPlusVipInfoSql(day),
                Parm = null
            }
                );

            result = sql.SelectData();
            return result;
        }

        /// <summary>
        /// 获得各种提醒短信和礼品券失效 end date
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public System.Data.DataTable GetObjpoAllList13(int day)
        {
            // day is passed, but getObjpoDataListSql13 builds the same text for any value.
            System.Data.DataTable result = new System.Data.DataTable();
            DAL.ModSqlExecute sql = new DAL.ModSqlExecute();
            // Parm is null; the 24-hour limit in the builder is a literal.
            sql.Add(new DAL.SqlTranParm
            {
                strSql = getObjpoDataListSql13(day),
                Parm = null
            }
                );

            result = sql.SelectData();
            return result;
        }

        /// <summary>
        /// 获得各种消息
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public System.Data.DataTable GetVipMsgAllList(int day)
        {

            // Lists at most 1000 message ids that meet the same purge rule as DeleteVipMsgAllList,
            // so a caller can see a batch before deleting it.
            System.Data.DataTable result = new System.Data.DataTable();
            System.Text.StringBuilder cmdText = new System.Text.StringBuilder();
            //15天或这已发送的消息都删除掉
            cmdText.Append(" select top 1000 flow_id from mess_t_vip_message as a ");
            // Rows at least day calendar days old are included once either channel shows sent
            // ('1'). With day = 7, a message 7 days old with send_flag '1' is listed.
            cmdText.Append(" where (DateDiff(dd,a.oper_date,GETDATE())>=" + day + " and (a.send_flag='1' or send_flag_wx='1')) ");
            // Rows 15 or more days old are included when either flag is still '0', so unsent
            // messages wait 15 days whatever day is. The OR joins both conditions, so a row
            // meeting either one is included.
            cmdText.Append(" or (DateDiff(dd,a.oper_date,GETDATE())>=15 and (a.send_flag='0' or a.send_flag_wx='0')) ");
            string sql = cmdText.ToString();
            DAL.ModSqlExecute Update = new DAL.ModSqlExecute();
            Update.Add(new DAL.SqlTranParm { strSql = sql, Parm = null });
            // Only flow_id is selected, so the table has that one column.
            result = Update.SelectData();
            return result;
        }
        /// <summary>
        /// 删除所有消息
        /// </summary>
        /// <returns></returns>
        public bool DeleteVipMsgAllList(int day)
        {

            // Deletes one batch of at most 1000 message rows per call, so clearing a large backlog
            // takes repeated calls.
            System.Text.StringBuilder cmdText = new System.Text.StringBuilder();
            // Batch size written into the text; the inner TOP chooses which ids the IN list holds.
            int tempNumer = 1000;
            //15天或这已发送的消息都删除掉
            cmdText.Append(@" delete mess_t_vip_message where flow_id in( ");
            // TOP without ORDER BY, so which qualifying rows form the batch is not fixed.
            cmdText.Append(" select top " + tempNumer + @"  flow_id  from mess_t_vip_message as a ");
            // Same rule as GetVipMsgAllList: sent on either channel and at least day days old.
            cmdText.Append(" where (DateDiff(dd,a.oper_date,GETDATE())>=" + day + " and (a.send_flag='1' or send_flag_wx='1')) ");
            cmdText.Append(" or (DateDiff(dd,a.oper_date,GETDATE())>=15 and (a.send_flag='0' or a.send_flag_wx='0')) ");
            cmdText.Append(" ) ");
            string sql = cmdText.ToString();
            DAL.ModSqlExecute Update = new DAL.ModSqlExecute();
            Update.Add(new DAL.SqlTranParm { strSql = sql, Parm = null });
            bool result = false;
            // The boolean from SubmitChanges is returned as it comes.
            result = Update.SubmitChanges();//暂时已删除提交不成功为正常
            return result;
        }


        /// <summary>
        /// 获得各种信息详情
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetFlowMsgAllList()
        {

            // Lists up to 1000 t_ms_mess_flow ids whose send_date is 15 or more calendar days
            // back.
            System.Data.DataTable result = new System.Data.DataTable();
            System.Text.StringBuilder cmdText = new System.Text.StringBuilder();
            //15天或这已发送的消息都删除掉
            cmdText.Append(" select top 1000 flow_id from t_ms_mess_flow as a where DateDiff(dd,a.send_date,GETDATE())>=15    ");
            string sql = cmdText.ToString();
            DAL.ModSqlExecute Update = new DAL.ModSqlExecute();
            Update.Add(new DAL.SqlTranParm { strSql = sql, Parm = null });
            result = Update.SelectData();
            return result;


        }

        /// <summary>
        /// 删除所有消息
        /// </summary>
        /// <returns></returns>
        public bool DeleteFlowMsgAllList()
        {

            // Deletes one batch of up to 1000 old t_ms_mess_flow rows per call.
            System.Text.StringBuilder cmdText = new System.Text.StringBuilder();
            int tempNumer = 1000;

            cmdText.Append(@" delete t_ms_mess_flow where flow_id in( ");
            // Uses > 15, so a row must be 16 or more DateDiff days old to be deleted in this
            // batch.
            cmdText.Append(" select top " + tempNumer + @" flow_id from t_ms_mess_flow as a where DateDiff(dd,a.send_date,GETDATE())>15 ");
            cmdText.Append(" ) ");
            string sql = cmdText.ToString();
            DAL.ModSqlExecute Update = new DAL.ModSqlExecute();
            Update.Add(new DAL.SqlTranParm { strSql = sql, Parm = null });
            bool result = false;
            result = Update.SubmitChanges();//暂时已删除提交不成功为正常
            return result;
        }

        /// <summary>
        /// 获取宝宝生日相关消息
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public System.Data.DataTable GetObjpoAllListBabyBirthday(int day)
        {
            // Returns unsent baby-birthday messages; day does not change the query text.
            System.Data.DataTable result = new System.Data.DataTable();
            DAL.ModSqlExecute sql = new DAL.ModSqlExecute();

            // No parameters are bound; the builder's SQL has only literals.
            sql.Add(new DAL.SqlTranParm
            {
                strSql = getObjpoDataListBabyBirthdaySql2(day),
                Parm = null
            }
                );

            result = sql.SelectData();
            return result;
        }

        /// <summary>
        /// 提醒各种消息
        /// 积分到期
        /// 储值余额提醒
        /// 礼劵失效
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        private string getObjpoDataListSql13(int day = 0)
        {

            // The day default of 0 has no effect on the text; the query is fixed.
            StringBuilder sql = new StringBuilder();

            // Each certificate row is paired with message rows of type 'T' that are unsent and
            // created within 24 hour boundaries. The certificate's Flow_id must fall between
            // c.item_no and c.flow_no inclusive, so one message row covers a range of
            // certificates.
            sql.Append(@"SELECT distinct a.giftcert_no,a.gift_type,a.gift_money,a.oper_id,a.oper_date,a.status,a.begin_date,a.end_date,a.send_branch,a.flow_no,a.card_id,a.cert_code,a.usecard_id,a.used_type,c.flow_id,b.mobile,b.vip_name,giftBase.memo as gift_memo,giftBase.cert_type as cert_type   
  ,giftBase.cert_type as gift_kind   ,send_flag,send_flag_wx 
         FROM dbo.t_rm_gift_certificate a     
          LEFT JOIN  t_rm_vip_info b ON a.card_id=b.card_id      left join t_rm_giftcert_baseinfo giftBase on a.cert_code=giftBase.cert_code  
    inner join mess_t_vip_message c
           on a.card_id=c.card_id 
WHERE 1=1     AND a.status='1' 
            AND ISNULL(a.card_id,'')<>''   
             and a.Flow_id<=c.flow_no and a.Flow_id>=c.item_no
         and CONVERT(nvarchar(10),a.end_date,120)<=CONVERT(nvarchar(10),c.plan_no,120)
            and c.oper_type='T' and c.send_flag='0' and DATEDIFF(HH,c.oper_date,GETDATE())<=24 order by c.flow_id

");
            return sql.ToString();
        }

        /// <summary>
        /// 各种消息
        /// </summary>
        /// <returns></returns>
        private string getObjpoDataListSql2(int day)
        {
            // Both values come from the ChineseCalendar type, for today and for today plus day.
            ChineseCalendar cc = new ChineseCalendar(DateTime.Now);//当前时间
            ChineseCalendar cdate = new ChineseCalendar(DateTime.Now.AddDays(day));
            // Formats year-MM-dd with month and day padded to two digits, so month 3 becomes "03".
            // The SQL below selects by oper_type and send_flag only.
            string wdate = cdate.ChineseYear + "-" + cdate.ChineseMonth.ToString().PadLeft(2, '0')
                + "-" + cdate.ChineseDay.ToString().PadLeft(2, '0');
            string wdate2 = cc.ChineseYear + "-" + cc.ChineseMonth.ToString().PadLeft(2, '0') + "-"
                + cc.ChineseDay.ToString().PadLeft(2, '0');


            // now and nowday do not enter the SQL text appended below.
            DateTime now = DateTime.Now;
            DateTime nowday = DateTime.Now.AddDays(day);


            // Unsent messages of oper_type '7', one row per message and member, ordered by message
            // flow_id.
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT distinct select_flag = '0',ms.flow_id,v.card_id,v.card_no,v.vip_name,v.vip_tel,v.social_id,v.mobile,v.vip_add,v.live_place FROM t_rm_vip_info v inner join mess_t_vip_message ms ");
            // Member card status is not checked here, unlike the birthday query.
            sql.Append("on v.card_id=ms.card_id where ms.oper_type='7' and ms.send_flag='0' order by ms.flow_id ");
            return sql.ToString();
        }

        /// <summary>
        /// 获取会员相关信息
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        private string GetPlusVipInfoSql(int day)
        {
            // Same date preparation as getObjpoDataListSql2; the returned SQL depends only on
            // literals.
            ChineseCalendar cc = new ChineseCalendar(DateTime.Now);//当前时间
            ChineseCalendar cdate = new ChineseCalendar(DateTime.Now.AddDays(day));
            string wdate = cdate.ChineseYear + "-" + cdate.ChineseMonth.ToString().PadLeft(2, '0')
                + "-" + cdate.ChineseDay.ToString().PadLeft(2, '0');
            string wdate2 = cc.ChineseYear + "-" + cc.ChineseMonth.ToString().PadLeft(2, '0') + "-"
                + cc.ChineseDay.ToString().PadLeft(2, '0');


            DateTime now = DateTime.Now;
            DateTime nowday = DateTime.Now.AddDays(day);


            // Unsent messages of oper_type 'E' joined to members by card_id.
            StringBuilder sql = new StringBuilder();
            sql.Append(" select  distinct select_flag = '0',ms.flow_id,v.card_id,v.card_no,v.vip_name,v.vip_tel,v.social_id, ");
            sql.Append("v.mobile,v.vip_add,v.live_place from t_rm_vip_info v inner join mess_t_vip_message ms ");
            // Ordered by message flow_id; there is no time window and no point.
            sql.Append(" on v.card_id=ms.card_id   where ms.send_flag='0' and ms.oper_type='E' order by ms.flow_id ");
            return sql.ToString();
        }




        /// <summary>
        /// 各种宝宝生日消息
        /// </summary>
        /// <returns></returns>
        private string getObjpoDataListBabyBirthdaySql2(int day)
        {
            // Same date preparation as the other message builders; none of these values enter the
            // SQL.
            ChineseCalendar cc = new ChineseCalendar(DateTime.Now);//当前时间
            ChineseCalendar cdate = new ChineseCalendar(DateTime.Now.AddDays(day));
            string wdate = cdate.ChineseYear + "-" + cdate.ChineseMonth.ToString().PadLeft(2, '0')
                + "-" + cdate.ChineseDay.ToString().PadLeft(2, '0');
            string wdate2 = cc.ChineseYear + "-" + cc.ChineseMonth.ToString().PadLeft(2, '0') + "-"
                + cc.ChineseDay.ToString().PadLeft(2, '0');


            DateTime now = DateTime.Now;
            DateTime nowday = DateTime.Now.AddDays(day);


            // Joins mother-and-baby records to members and then to their messages. A card with
            // several such records or messages yields a row per distinct combination.
            StringBuilder sql = new StringBuilder();
            sql.Append(" SELECT  distinct select_flag = '0', ms.flow_id ,a.card_id,card_no,vip_name,vip_tel,social_id,mobile,vip_add,live_place,a.baby_birthday ");
            sql.Append(" FROM t_rm_vip_info_spec_mombaby a ");
            sql.Append(" inner join  t_rm_vip_info b on a.card_id=b.card_id  ");
            sql.Append("inner join mess_t_vip_message ms on b.card_id=ms.card_id ");
            // Requires card_status '0', message oper_type 'B' and send_flag '0'.
            sql.Append(" where card_status = '0' and ms.oper_type='B'  and ms.send_flag='0' order by ms.flow_id ");



            return sql.ToString();
        }

        #region 年度的sql
        /// <summary>
        /// 获取会员相关信息
        /// </summary>
        /// <param name="score"></param>
        /// <returns></returns>
        public System.Data.DataTable GetObjpoAllList5(int score)
        {
            // Flag "2" for t_rm_vip_info. The point is compared with message flow_id inside
            // getObjpoDataListSql5, not with a vip_info column.
            string point = getBreakpo("t_rm_vip_info", "2");
            System.Data.DataTable result = new System.Data.DataTable();
            DAL.ModSqlExecute sql = new DAL.ModSqlExecute();
            // Only @point is bound; score is given to the builder but does not appear in its text.
            System.Data.SqlClient.SqlParameter[] parm = {
                          new System.Data.SqlClient.SqlParameter("@point", point)
                         
            };

            // The builder receives point only to decide whether to add the flow_id filter.
            sql.Add(new DAL.SqlTranParm
            {
                strSql = getObjpoDataListSql5(score, point),
                Parm = parm
            }
                );

            result = sql.SelectData();
            return result;
        }



        /// <summary>
        /// 获取年度积分计算行相关sql
        /// </summary>
        /// <param name="score"></param>
        /// <returns></returns>
        private string getObjpoDataListSql5(int score, string point)
        {
            // Selects unsent messages of oper_type 'J' for members whose type has acc_flag '1'.
            StringBuilder sql = new StringBuilder();

            // Includes both send flags and acc_num, so the caller can see channel state and the
            // member value in one row.
            sql.Append(@" SELECT distinct c.flow_id,send_flag,send_flag_wx,select_flag = '0',a.card_id,a.card_no,a.vip_name,a.vip_tel,a.social_id,a.mobile,a.vip_add,a.live_place,a.acc_num   ");
            sql.Append(@"FROM t_rm_vip_info a ");
            // The derived table keeps only 'J' messages with a card_id; the point limits message
            // flow_id here, before the join.
            sql.Append(@" inner join (   select flow_id,card_id,send_flag ,send_flag_wx from  mess_t_vip_message  where card_id is not null  and  oper_type='J' ");
            if (!string.IsNullOrEmpty(point))
            {
                sql.Append(" AND flow_id>@point ");
            }
            // The comma join to t_rm_vip_type is completed by a.card_type = b.type_id in the
            // WHERE.
            sql.Append(@") c  ON   a.card_id=c.card_id ,t_rm_vip_type b  ");
            // 'A'='A' is always true and lets every condition start with "and". Members must have
            // card_status '0' and a vip_start_date not later than now.
            sql.Append(@" WHERE 'A'='A' and  card_status='0' and   vip_start_date <=getdate() and a.card_type=b.type_id and b.acc_flag='1'  ");
            sql.Append(@"AND c.send_flag='0' order by c.flow_id ");

            return sql.ToString();
        }

        #endregion

        #region  储值 计次 消费sql

        /// <summary>
        /// 获取储值消费sql
        /// </summary>
        /// <param name="beginTitem"></param>
        /// <param name="endTitem"></param>
        /// <param name="allsalehh"></param>
        /// <returns></returns>
        public System.Data.DataTable GetCardSave(string beginTitem, string endTitem, int allsalehh)
        {

            // Flag "2" for t_rm_vip_savelist, separate from the flag "1" point GetCardPay uses.
            // Only @allsalehh and @point are bound for getCardSaveSql.
            string point = getBreakpo("t_rm_vip_savelist", "2");
            System.Data.DataTable result = new System.Data.DataTable();
            DAL.ModSqlExecute sql = new DAL.ModSqlExecute();
            System.Data.SqlClient.SqlParameter[] parm = {
                          new System.Data.SqlClient.SqlParameter("@allsalehh", allsalehh)
                         ,new System.Data.SqlClient.SqlParameter("@point", point)

            };

            sql.Add(new DAL.SqlTranParm
            {
                strSql = getCardSaveSql(beginTitem, endTitem, allsalehh, point),
                Parm = parm
            }
                );

            result = sql.SelectData();
            return result;
        }

        /// <summary>
        /// 获取计次信息sql
        /// </summary>
        /// <param name="beginTitem"></param>
        /// <param name="endTitem"></param>
        /// <param name="allsalehh"></param>
        /// <returns></returns>
        public System.Data.DataTable GetjiciSave(string beginTitem, string endTitem, int allsalehh)
        {

            // Point for t_rm_vip_stored with flag "0", passed both as @point and to
            // getjiciSaveSql.
            string point = getBreakpo("t_rm_vip_stored", "0");
            System.Data.DataTable result = new System.Data.DataTable();
            DAL.ModSqlExecute sql = new DAL.ModSqlExecute();
            System.Data.SqlClient.SqlParameter[] parm = {
                          new System.Data.SqlClient.SqlParameter("@allsalehh", allsalehh)
                         ,new System.Data.SqlClient.SqlParameter("@point", point)

            };

            sql.Add(new DAL.SqlTranParm
            {
                strSql = getjiciSaveSql(beginTitem, endTitem, allsalehh, point),
                Parm = parm
            }
                );

            result = sql.SelectData();
            return result;
        }
        /// <summary>
        /// 获取计次sql
        /// </summary>
        /// <param name="beginTitem"></param>
        /// <param name="endTitem"></param>
        /// <param name="allsalehh"></param>
        /// <returns></returns>
        public System.Data.DataTable GetJiciPackageSave(string beginTitem, string endTitem, int allsalehh)
        {

            // Point for t_rm_vip_stored_package with flag "0". The same two parameters go to
            // getJiciPackageSaveSql.
            string point = getBreakpo("t_rm_vip_stored_package", "0");
            System.Data.DataTable result = new System.Data.DataTable();
            DAL.ModSqlExecute sql = new DAL.ModSqlExecute();
            System.Data.SqlClient.SqlParameter[] parm = {
                          new System.Data.SqlClient.SqlParameter("@allsalehh", allsalehh)
                         ,new System.Data.SqlClient.SqlParameter("@point", point)

            };

            sql.Add(new DAL.SqlTranParm
            {
                strSql = getJiciPackageSaveSql(beginTitem, endTitem, allsalehh, point),
                Parm = parm
            }
                );

            result = sql.SelectData();
            return result;
        }
   


        #endregion
    }
}
