/*
 * Builds SQL for members who received a PLUS shopping rebate and reads members with item use-day
 * records. It also queues outgoing message rows in mess_t_vip_message. The insert methods differ
 * mainly in the send_flag and send_flag_wx values they write: two fixed pairings, plus one method
 * where the caller picks both flags. Each insert or query creates its own DAL.ModSqlExecute, adds
 * exactly one SqlTranParm and returns whatever SubmitChanges or SelectData gives back, so no state
 * is shared between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

// 逻辑层，插入必要的短信发送数据
namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    public partial class DataOfSqlServer
    {
        // 获取返利会员
        private string GetPlusRebateSql(string beginTitem, string endTitem)
        {
            // Only the query text is produced here. Rows are distinct, start with a constant
            // select_flag of '0', and end with the rebate's card_id, flow_no and flow_id after the
            // member columns.
            StringBuilder sb = new StringBuilder();
            sb.Append(" SELECT distinct select_flag = '0',A.card_id,A.card_no,vip_name,vip_tel,social_id,mobile,vip_add,live_place,b.card_id as card_id,b.flow_no as flow_no,b.flow_id as flow_id  ");
            sb.Append(" FROM t_rm_vip_info as A ,                                               ");
            // The derived table keeps only save-list rows that have a card, oper_type '4',
            // com_flag '0' and the fixed rebate description. The outer filter keeps only members
            // whose card_status is '0'.
            sb.Append(" (select card_id,flow_no,flow_id,ope_date from  t_rm_vip_savelist  where card_id is not null and oper_type = '4' and com_flag = '0' and oper_des = 'PLUS会员购物返利' ) as  b WHERE  A.card_status = '0' AND   (A.card_id = b.card_id ) ");
            // Both date bounds are pasted in as string literals and are inclusive. Null becomes an
            // empty string, and each single quote is doubled, so an input of 2x'1 appears in the
            // SQL as '2x''1'.
            sb.Append(" and b.ope_date >= '" + (beginTitem ?? string.Empty).Replace("'", "''") + "' and b.ope_date <= '" + (endTitem ?? string.Empty).Replace("'", "''") + "' ");
            // Drops rebate rows whose flow_no has no matching row in t_rm_payflow.
            sb.Append(" and exists(select 1 from t_rm_payflow where flow_no=b.flow_no) ");
            return sb.ToString();
        }

        // 发送小票插入信息 短信插入
        public bool InsertNewPlusRebate( string cardId ,string operType, string mess)
        {
            // Null arguments are stored as empty strings rather than SQL NULL. mess_type is always
            // '2' and branch_no is always '0000'.
            DAL.ModSqlExecute mssql = new DAL.ModSqlExecute();
            // Writes send_flag '1' and send_flag_wx '2', the reverse of the WeChat variant below,
            // which writes '2' and '0'.
            mssql.Add(new DAL.SqlTranParm()
            {
                strSql = "Insert into mess_t_vip_message(mess_type,oper_type,send_flag,send_flag_wx,branch_no ,card_id,mess) values('2',@oper_type,'1','2','0000',@card_id,@mess)",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_type", operType ?? string.Empty),
                    new SqlParameter("@card_id", cardId ?? string.Empty),
                    new SqlParameter("@mess", mess ?? string.Empty)
                }
            });

            bool isSuccess = false;
            // The result is exactly what SubmitChanges reports, and nothing here catches its
            // exceptions.
            isSuccess = mssql.SubmitChanges();
            return isSuccess;
        }

        // 发送微信插入信息 微信插入
        public bool InsertNewPlusRebateWx(string cardId, string operType, string mess)
        {
            DAL.ModSqlExecute mssql = new DAL.ModSqlExecute();
            // Same row as the SMS insert above except for send_flag '2' and send_flag_wx '0'.
            mssql.Add(new DAL.SqlTranParm()
            {
                strSql = "Insert into mess_t_vip_message(mess_type,oper_type,send_flag,send_flag_wx,branch_no ,card_id,mess) values('2',@oper_type,'2','0','0000',@card_id,@mess)",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_type", operType ?? string.Empty),
                    new SqlParameter("@card_id", cardId ?? string.Empty),
                    new SqlParameter("@mess", mess ?? string.Empty)
                }
            });

            bool isSuccess = false;
            isSuccess = mssql.SubmitChanges();
            return isSuccess;
        }

        // 插入消息，指定短信及微信发送标志
        public bool InsertNewPlusRebatenew(string cardId, string operType,string sendflage,string sendwxflage, string mess)
        {
            DAL.ModSqlExecute mssql = new DAL.ModSqlExecute();
            // Both flags come straight from the caller, so this method can reproduce either fixed
            // pairing above or any other combination.
            mssql.Add(new DAL.SqlTranParm()
            {
                strSql = "Insert into mess_t_vip_message(mess_type,oper_type,send_flag,send_flag_wx,branch_no ,card_id,mess) values('2',@oper_type,@send_flag,@send_flag_wx,'0000',@card_id,@mess)",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_type", operType ?? string.Empty),
                    new SqlParameter("@send_flag", sendflage ?? string.Empty),
                    new SqlParameter("@send_flag_wx", sendwxflage ?? string.Empty),
                    new SqlParameter("@card_id", cardId ?? string.Empty),
                    new SqlParameter("@mess", mess ?? string.Empty)
                }
            });

            bool isSuccess = false;
            isSuccess = mssql.SubmitChanges();
            return isSuccess;
        }
        // 获取快使用完会员

        public DataTable GetVipUseDays(int vipUseDay = 0)
        {
            DataTable dt = new DataTable();

            StringBuilder sb = new StringBuilder();
            // The inner joins drop any message whose card and item lack a use-day row, a member
            // row or an item row.
            sb.Append(" select a.flow_id, a.card_id, a.item_no, s2.use_day, it.item_name, v.mobile, v.vip_name  ");
            sb.Append("from  mess_t_vip_message as a  ");
            sb.Append("inner join t_vip_item_useday s2 on s2.card_id = a.card_id and s2.item_no =  a.item_no  ");
            sb.Append("inner join t_rm_vip_info as v on v.card_id = a.card_id  ");
            sb.Append("inner join t_bd_item_info as it on it.item_no = a.item_no  ");
            // Only rows with send_flag '0' and oper_type 'N' are returned, ordered by flow_id.
            sb.Append("where a.send_flag='0' and a.oper_type='N' order by a.flow_id ");

            DAL.ModSqlExecute mssql = new DAL.ModSqlExecute();
            // The statement has no parameters, and the DataTable comes back from SelectData as is.
            mssql.Add(new DAL.SqlTranParm()
            {
                strSql = sb.ToString(),
                Parm = null
            });

            dt = mssql.SelectData();

            return dt;
        }

        public bool Eshop5InsertUseDay(string cardId, string mess, string operType,string item_no)
        { 
           // 短信插入消息
          DAL.ModSqlExecute mssql = new DAL.ModSqlExecute();

          // @oper_type fills both mess_type and oper_type, and flow_amt is always '0'. send_flag
          // '1' with send_flag_wx '2' is the reverse of the pairing in the WeChat variant below.
          mssql.Add(new DAL.SqlTranParm()
           {
                    strSql = "Insert into mess_t_vip_message(mess_type,oper_type,send_flag ,branch_no ,card_id,mess,send_flag_wx,flow_amt,item_no) values(@oper_type,@oper_type,'1','0000',@card_id,@mess,'2','0',@item_no )",
                    Parm = new SqlParameter[]
                    {
                        new SqlParameter("@oper_type", operType ?? string.Empty),
                        new SqlParameter("@card_id", cardId ?? string.Empty),
                        new SqlParameter("@mess", mess ?? string.Empty),
                        new SqlParameter("@item_no", item_no ?? string.Empty)
                    }
           });

            bool isSuccess = false;
            isSuccess = mssql.SubmitChanges();
            return isSuccess;
        }

        public bool Eshop5InsertUseDayWX(string cardId, string mess, string operType,string item_no)
        {
            // 微信插入消息
            DAL.ModSqlExecute mssql = new DAL.ModSqlExecute();

            // Identical to the insert above except for send_flag '2' and send_flag_wx '0'.
            mssql.Add(new DAL.SqlTranParm()
            {
                strSql = "Insert into mess_t_vip_message(mess_type,oper_type,send_flag ,branch_no ,card_id,mess,send_flag_wx,flow_amt, item_no) values(@oper_type,@oper_type,'2','0000',@card_id,@mess,'0','0', @item_no )",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_type", operType ?? string.Empty),
                    new SqlParameter("@card_id", cardId ?? string.Empty),
                    new SqlParameter("@mess", mess ?? string.Empty),
                    new SqlParameter("@item_no", item_no ?? string.Empty)
                }
            });

            bool isSuccess = false;
            isSuccess = mssql.SubmitChanges();
            return isSuccess;
        }
    }
}
