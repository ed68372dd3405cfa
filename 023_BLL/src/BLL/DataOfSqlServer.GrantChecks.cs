/*
 * Checks and fetches the message records kept in mess_t_vip_message, and supplies the insert text
 * and parameters for t_ms_mess_flow. GetPara and InsertNewMessageLog work as a pair: the parameter
 * names built from a Messageflow match the placeholders in the insert statement. Each Grant check
 * counts matching rows through DBHelper.GetScalar and returns true only when the count is zero,
 * meaning no message row yet exists for that card and flow number. The last two methods run
 * selects through ModSqlExecute. One lists members with a pending remaining-points message, and
 * the other tests whether such a message is already logged for a card and score.
 */
using EVMETOR.AutoMess_SOLDABEX.DAL;
using EVMETOR.AutoMess_SOLDABEX.Model;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    public partial class DataOfSqlServer
    {
        /// <summary>
        /// Values are assigned by array index, so adding, removing or reordering an entry in the
        /// array needs the index assignments below to move with it.
        /// </summary>
        public SqlParameter[] GetPara(Messageflow model)
        {
            SqlParameter[] parameters =
            {
                new SqlParameter("@cust_no", SqlDbType.Char, 20),
                new SqlParameter("@group_no", SqlDbType.Char, 4),
                new SqlParameter("@mobile", SqlDbType.VarChar, 20),
                new SqlParameter("@oper_id", SqlDbType.VarChar, 6),
                new SqlParameter("@oper_date", SqlDbType.DateTime, 20),
                new SqlParameter("@send_date", SqlDbType.DateTime, 20),
                new SqlParameter("@mess", SqlDbType.VarChar, 4000),
                new SqlParameter("@region", SqlDbType.Char, 1),
                new SqlParameter("@mess_id", SqlDbType.Decimal),
                new SqlParameter("@memo", SqlDbType.VarChar, 100),
                new SqlParameter("@cust_name", SqlDbType.VarChar, 20),
                new SqlParameter("@card_id", SqlDbType.VarChar, 20)
            };

            parameters[0].Value = model.cust_no;
            parameters[1].Value = model.group_no;
            parameters[2].Value = model.mobile;
            parameters[3].Value = model.oper_id;
            parameters[4].Value = model.oper_date;
            parameters[5].Value = model.send_date;
            parameters[6].Value = model.mess;
            parameters[7].Value = model.region;
            parameters[8].Value = model.mess_id;
            parameters[9].Value = model.memo;
            parameters[10].Value = model.cust_name;
            parameters[11].Value = model.card_id;
            return parameters;
        }

        /// <summary>
        ///保存新发送的短信日志
        /// </summary>
        private string InsertNewMessageLog()
        {
            StringBuilder strSql = new StringBuilder();
            // The column list and the values list must keep the same order and the same
            // placeholder names that GetPara creates, because the parameters are bound by name.
            strSql.Append("insert into t_ms_mess_flow (cust_no,group_no,mobile,oper_id,oper_date,send_date,mess,region,mess_id,memo,cust_name,card_id)");
            strSql.Append("values(@cust_no,@group_no,@mobile,@oper_id,@oper_date,@send_date,@mess,@region,@mess_id,@memo,@cust_name,@card_id)");
            return strSql.ToString();
        }

        public bool GetGiftGrantFromMess(string cardId, string flowNo)
        {
            string strSql = "select count(1) from mess_t_vip_message where card_id=@card_id and flow_no=@flow_no";
            var parameters = new SqlParameter[]{
                new SqlParameter("@card_id", (object)cardId ?? DBNull.Value),
                new SqlParameter("@flow_no", (object)flowNo ?? DBNull.Value)
            };
            object o = DBHelper.GetScalar(strSql.ToString(), parameters);
            // For example, two logged rows for the card and flow give a count of 2 and false,
            // while none gives true.
            if (Convert.ToInt32(o) == 0)
                return true;
            return false;
        }

        public bool GetjiciGrantFromMess(string cardId, string flowNo, DateTime operdate)
        {
            string strSql = "select count(1) from mess_t_vip_message where card_id=@card_id and flow_no=@flow_no and oper_date=@oper_date";
            // Only for these four AppCode values is the match narrowed to oper_type 'C'; for any
            // other product a row of any oper_type counts.
            if (GlobalVar.AppCode == ProductInfo.ehopYYT6_DB_Name ||
               GlobalVar.AppCode == ProductInfo.ehopEWEIGHT5_DB_Name ||
               GlobalVar.AppCode == ProductInfo.ehopESHOP5_DB_Name ||
               GlobalVar.AppCode == ProductInfo.albelix_DB_Name)
            {
                strSql += " and oper_type='C'";
            }
            var parameters = new SqlParameter[]{
                new SqlParameter("@card_id", (object)cardId ?? DBNull.Value),
                new SqlParameter("@flow_no", (object)flowNo ?? DBNull.Value),
                new SqlParameter("@oper_date", SqlDbType.DateTime) { Value = operdate }
            };
            object o = DBHelper.GetScalar(strSql.ToString(), parameters);
            if (Convert.ToInt32(o) == 0)
                return true;
            return false;
        }

        public bool GetJiciPackageGrantFromMess(string cardId, string flowNo, DateTime operdate)
        {
            // This is the same check as GetjiciGrantFromMess, but it is always limited to
            // oper_type 'A' and has no product switch.
            string strSql = "select count(1) from mess_t_vip_message where card_id=@card_id and flow_no=@flow_no and oper_date=@oper_date and oper_type='A'";
            var parameters = new SqlParameter[]{
                new SqlParameter("@card_id", (object)cardId ?? DBNull.Value),
                new SqlParameter("@flow_no", (object)flowNo ?? DBNull.Value),
                new SqlParameter("@oper_date", SqlDbType.DateTime) { Value = operdate }
            };
            object o = DBHelper.GetScalar(strSql.ToString(), parameters);
            if (Convert.ToInt32(o) == 0)
                return true;
            return false;
        }

        public bool GetjcqhGrantFromMess(string cardId, string flowNo, DateTime operdate, bool jcFlag)
        {
            // Style 120 renders oper_date as text down to whole seconds, and the parameter is
            // formatted to seconds too. The match therefore ignores fractions, so a stored value
            // 250 milliseconds past the same second still counts.
            string strSql = "select count(1) from mess_t_vip_message where  card_id=@card_id and flow_no=@flow_no and CONVERT(varchar(100), oper_date, 120)=@oper_date  and  mess_type=@mess_type  ";
            var parameters = new SqlParameter[]{
                new SqlParameter("@card_id", (object)cardId ?? DBNull.Value),
                new SqlParameter("@flow_no", (object)flowNo ?? DBNull.Value),
                new SqlParameter("@oper_date", operdate.ToString("yyyy-MM-dd HH:mm:ss")),
                new SqlParameter("@mess_type", jcFlag ? "H" : "Q")
            };
            object o = DBHelper.GetScalar(strSql.ToString(), parameters);
            if (Convert.ToInt32(o) == 0)
                return true;
            return false;
        }

        public bool GetfanliGrantFromMess(string cardId, string flowNo, DateTime operdate, string mess)
        {
            // Like the jcqh check, this one matches oper_date to the second. It counts only rows
            // already marked send_flag '1' whose message text is identical, so an unsent row or
            // one with different wording does not block the grant.
            string strSql = "select count(1) from mess_t_vip_message where card_id=@card_id and flow_no=@flow_no and CONVERT(varchar(100), oper_date, 120)=@oper_date and send_flag='1'  and mess=@mess ";
            var parameters = new SqlParameter[]{
                new SqlParameter("@card_id", (object)cardId ?? DBNull.Value),
                new SqlParameter("@flow_no", (object)flowNo ?? DBNull.Value),
                new SqlParameter("@oper_date", operdate.ToString("yyyy-MM-dd HH:mm:ss")),
                new SqlParameter("@mess", (object)mess ?? DBNull.Value)
            };
            object o = DBHelper.GetScalar(strSql.ToString(), parameters);
            if (Convert.ToInt32(o) == 0)
                return true;
            return false;
        }

        public DataTable GetRemainderIntegral(int score)
        {
            // The value getBreakpo returns for t_rm_vip_info and "1" acts as an exclusive lower
            // bound on flow_id. When it is null or empty, no bound is applied and every qualifying
            // row is read.
            string point = getBreakpo("t_rm_vip_info", "1");
            DataTable dt = new DataTable();
            StringBuilder str = new StringBuilder();
            // RemainderIntegral is acc_num minus dec_num, and isnull turns a NULL result (either
            // side NULL) into 0; for example, 500 and 120 give 380. select_flag is a constant '0'
            // on every row.
            str.Append("select  distinct A.flow_id, select_flag = '0',B.card_id,B.card_no,B.vip_name,B.vip_tel,b.social_id,b.mobile,b.vip_add,b.live_place,isnull(b.acc_num-b.dec_num,0) AS RemainderIntegral ");
            str.Append("from mess_t_vip_message A INNER JOIN t_rm_vip_info B ON A.card_id=B.card_id INNER JOIN t_rm_vip_type C ON B.card_type=C.type_id ");
            // Only cards with status '0' whose start date has passed and whose type has acc_flag
            // '1' are kept. They must also join to message rows with mess_type 'r', oper_type 'R'
            // and send_flag '0'.
            str.Append(" where B.card_status='0' and B.vip_start_date <=getdate() and C.acc_flag='1' AND A.mess_type='r' and A.oper_type='R' and A.send_flag='0'  ");
            if (!string.IsNullOrEmpty(point))
            {
                str.Append("and A.flow_id>@point ");
            }
            // Rows come back in ascending flow_id, the same column the @point bound filters on.
            str.Append(" ORDER BY A.flow_id ");
            var ss = new ModSqlExecute();

            // Both parameters are always attached; @point is referenced only when the bound was
            // appended above.
            var Parm = new SqlParameter[]{
                new SqlParameter("@point",point),
                new SqlParameter("@score",score)
            };
            ss.Add(new SqlTranParm { strSql = str.ToString(), Parm = Parm });
            dt = ss.SelectData();
            return dt;
        }

        public bool IsSendRemainderIntegralMessage(string cardId, int score)
        {
            string sql = "select acc_num from mess_t_vip_message";
            SqlParameter[] parm = null;
            if (cardId.Trim() != "")
            {
                // With a card id, a row matches when it has oper_type 'R' for that card and its
                // acc_num equals score; score goes into the statement text while card_id is bound
                // as a parameter.
                sql += " where  oper_type = 'R' and card_id=@card_id and acc_num='" + score + "'";
                parm = new SqlParameter[] { new SqlParameter("@card_id", cardId) };
            }
            DataTable dt = new DataTable();
            var ss = new ModSqlExecute();
            ss.Add(new SqlTranParm
            {
                strSql = sql,
                Parm = parm
            });
            dt = ss.SelectData();
            // Returns true when at least one row came back, i.e. a message for this card and score
            // is already recorded.
            return dt.Rows.Count > 0;
        }
    }
}
