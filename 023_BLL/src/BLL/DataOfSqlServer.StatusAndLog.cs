/*
 * Reads and writes rows of the mess_t_vip_message queue, writes send records to t_ms_mess_flow,
 * and reads today's sales totals. Read methods select rows by an oper_type code with send_flag
 * '0', often limited to the last N hours, and return them as DataTables. Once a message is
 * handled, the update methods set send_flag (and sometimes mess, send_flag_wx or plan_no), which
 * removes the row from those reads. Insert methods add queue rows, and the Get...SendYear style
 * checks count existing rows so a caller can skip an insert that would repeat one. Each call
 * builds its own DAL.ModSqlExecute, queues one statement and runs it, so methods share no state
 * apart from GlobalVar.AppCode, which chooses between query variants.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using EVMETOR.AutoMess_SOLDABEX.Model;

namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    public partial class DataOfSqlServer
    {
        #region 会员方案
        /// <summary>
        /// Returns pending oper_type 'Z' rows (send_flag '0', card_id non-null and non-empty) with
        /// card number, mobile and name. The left join keeps a queue row even when no t_rm_vip_info
        /// row matches; its card columns are then null. Rows come back unordered.
        /// </summary>
        public DataTable GetVipFaPlanList(string beginTitem, string endTitem, int allsalehh)
        {
            string strSql = @" select 
	                             t_rm_vip_info.card_id,t_rm_vip_info.card_no,t_rm_vip_info.mobile,t_rm_vip_info.vip_name,
	                             mess_t_vip_message.flow_amt,mess_t_vip_message.flow_id
                            from mess_t_vip_message left join t_rm_vip_info on mess_t_vip_message.card_id = t_rm_vip_info.card_id  
                            where oper_type='Z' and send_flag='0' and len(mess_t_vip_message.card_id)>0  and datediff( hh, mess_t_vip_message.oper_date, GETDATE())<=@allsalehh ";
            DataTable dt = new DataTable();
            // Each call uses a fresh executor. Add queues the statement with its parameters, and
            // SelectData runs it and returns the result table.
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            SqlParameter[] iParm ={ new SqlParameter("@allsalehh", allsalehh)};
            box.Add(new DAL.SqlTranParm() { strSql = strSql, Parm = iParm });
            dt = box.SelectData();
            return dt;
        }
        /// <summary>
        /// 修改会员发送方案消息
        /// </summary>
        /// <param name="flowid"></param>
        /// <param name="content"></param>
        /// <param name="sendflage"></param>
        /// <param name="sendwxflage"></param>
        /// <returns></returns>
        public bool Updatemess_t_vip_message(string flowid, string content, string sendflage, string sendwxflage,string palnno="")
        {
            // Sets mess and send_flag on every row with the given flow_id. send_flag_wx and
            // plan_no are changed only when their arguments are non-empty, so an empty value
            // leaves the stored column as it was instead of blanking it. Returns whatever
            // SubmitChanges reports.
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();

            // All five parameters are always bound, even when the final text does not use
            // @sendwxflage or @palnno.
            SqlParameter[] iParm ={ 
                new SqlParameter("@flowid", flowid),
                new SqlParameter("@content", content),
                new SqlParameter("@sendflage", sendflage), 
                 new SqlParameter("@sendwxflage", sendwxflage),
                 new SqlParameter("@palnno", palnno) };

            StringBuilder strSql = new StringBuilder("update mess_t_vip_message set mess=@content ,send_flag=@sendflage " );
            // Example: sendwxflage "" and palnno "P1" gives "set mess=@content
            // ,send_flag=@sendflage ,plan_no=@palnno where flow_id=@flowid".
            if (!string.IsNullOrEmpty(sendwxflage))
            {
                strSql.Append(",send_flag_wx=@sendwxflage ");
            }
            if (!string.IsNullOrEmpty(palnno))
            {
                strSql.Append(",plan_no=@palnno ");
            }
            // The where clause must come after every optional set fragment. Each fragment ends in
            // a space so the next one does not run into it.
            strSql.Append("where flow_id=@flowid ");
            box.Add(new DAL.SqlTranParm() { strSql = strSql.ToString(), Parm = iParm });
            bool flag = false; //返回标识
            flag = box.SubmitChanges();
            return flag;
        }


        /// <summary>
        /// Sets send_flag '1' on the queue row matching both card_id and flow_id, which drops it
        /// from GetVipFaPlanList. Null arguments are bound as empty strings.
        /// </summary>
        public bool UpdateVipFaPlanMessage(string cardId,string  flow_id)
        {
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            SqlParameter[] iParm ={ new SqlParameter("@cardId", cardId ?? ""), new SqlParameter("@flow_id", flow_id ?? "") };
            box.Add(new DAL.SqlTranParm() { strSql = " update mess_t_vip_message set send_flag = '1' where card_id = @cardId and flow_id=@flow_id", Parm = iParm });
            bool flag = false; //返回标识
            flag = box.SubmitChanges();
            return flag;
        }
        #endregion



        #region 会总
        /// <summary>
        /// 储值卡消费
        /// </summary>
        /// <param name="beginTitem"></param>
        /// <param name="endTitem"></param>
        /// <param name="allsalehh"></param>
        /// <returns></returns>
        private string getCardSaveSql(string beginTitem, string endTitem, int allsalehh,string point)
        {
            // Builds the query text without running it. It returns pending oper_type '4' queue
            // rows tied to t_rm_vip_savelist entries of active cards (card_status '0') that also
            // have a t_rm_payflow row with the same flow_no. beginTitem and endTitem go into the
            // text as quoted literals. @allsalehh, and @point when point is non-empty, stay
            // placeholders that whoever runs the string must bind.
            StringBuilder strSql = new StringBuilder();
            // distinct folds identical rows that the joins can produce. select_flag is a constant
            // '0' column added to every row.
            strSql.Append(" select distinct select_flag = '0',A.card_id,A.card_no,v.vip_name,v.vip_tel,v.social_id ");
            // Both flow_id columns are returned under different names. flow_id is the savelist's
            // own id, which UpdateStatus2 matches on. msflowid is the queue row's id, used by the
            // queue updates.
            strSql.Append(" ,v.mobile,v.vip_add,v.live_place,b.card_id as card_id,b.flow_no as flow_no,a.flow_id as flow_id,b.flow_id as msflowid  ");
            // The nested join means savelist a is joined to (message b inner join vip_info v on
            // card_id) on both flow_no and card_id. A savelist entry appears only when a queue row
            // with the same flow_no and card_id exists. 'where 1=1' lets every later condition
            // begin with 'and'.
            strSql.Append("from t_rm_vip_savelist a inner join mess_t_vip_message b INNER JOIN t_rm_vip_info v on b.card_id=v.card_id   on a.flow_no=b.flow_no and a.card_id = b.card_id where 1=1 ");
           
            // AppCode is compared case-insensitively here. The matching product keeps only the
            // listed oper_des values; every other product keeps everything except one oper_des
            // value.
            if (GlobalVar.AppCode.ToLower() == ProductInfo.ehopYYT6_DB_Name.ToLower())
            {
                strSql.Append(@" and a.oper_des in (
                                    '储值卡充值',
                                    '储值卡反充值',
                                    '储值卡金额返还',
                                    '储值卡批量充值',
                                    '储值卡-专项充值',
                                    '储值卡-专项赠送充值',
                                    '储值卡-专项金额返还'
                                ) ");
            }
            else
            {
                strSql.Append(" and a.oper_des <>'充值赠送金额返利' ");
            }
            if (!string.IsNullOrEmpty(point))
            {
                // With a point, only savelist rows with a larger flow_id are returned. The result
                // is sorted by a.flow_id ascending, so its last row carries the largest flow_id.
                strSql.Append(" and a.flow_id>@point ");
            }
            strSql.Append(" and v.card_status = '0' ");
            // Both bounds are inclusive, and the strings are compared by SQL Server's conversion
            // of the quoted literal against ope_date.
            strSql.Append(" and a.ope_date >= '" + beginTitem + "' and a.ope_date <= '" + endTitem + "' ");
            strSql.Append(" and exists(select 1 from t_rm_payflow where flow_no=a.flow_no) ");//储值卡消费卡
            strSql.Append("  and datediff( hh, a.ope_date, GETDATE())<=@allsalehh ");
            strSql.Append("and b.oper_type='4' and b.send_flag='0' ");
            strSql.Append(" order by a.flow_id");
            return strSql.ToString();
        }

        /// <summary>
        /// 计次金额消费
        /// </summary>
        /// <param name="beginTitem"></param>
        /// <param name="endTitem"></param>
        /// <param name="allsalehh"></param>
        /// <returns></returns>
        private string getjiciSaveSql(string beginTitem, string endTitem, int allsalehh,string point)
        {
            // First builds a query over approved (approve_flag '1') t_rm_vip_stored sheets in the
            // date range and hour window. For the four product codes tested below, that text is
            // cleared and replaced. Only the replacement supports the point filter. The comparison
            // here is exact-case, unlike the ToLower comparison in getCardSaveSql.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@" SELECT b.sheet_no AS flow_no, tel_no AS mobile,cust_no as card_id,cust_name as vip_name,oper_date FROM
                            t_rm_vip_stored B                            
                            WHERE 1=1 ");
            strSql.Append(" and approve_flag='1' ");
            strSql.Append(" and b.oper_date >= '" + beginTitem + "' and b.oper_date <= '" + endTitem + "' ");
            strSql.Append(" and datediff( hh, b.oper_date, GETDATE())<=@allsalehh");
            if (GlobalVar.AppCode == ProductInfo.ehopYYT6_DB_Name
                || GlobalVar.AppCode == ProductInfo.ehopEWEIGHT5_DB_Name
                || GlobalVar.AppCode == ProductInfo.ehopESHOP5_DB_Name
                || GlobalVar.AppCode == ProductInfo.albelix_DB_Name)
            {
                // Clear drops the default text entirely, so none of its conditions carry over to
                // the replacement query.
                strSql.Clear();
                // The replacement returns pending oper_type 'C' queue rows joined to the card,
                // branch, stored sheet and service rows. Every join is inner, so a queue row
                // missing any of those is left out.
                strSql.Append("select distinct A.flow_id, A.flow_no,B.mobile,B.card_id,B.vip_name,a.oper_date,C.branch_name,D.valid_date , ");
                // valid_date is selected twice, once under its own name and once as expire_date,
                // so the result has both column names.
                strSql.Append("E.server_name,D.valid_date as expire_date ");
                strSql.Append(" from mess_t_vip_message A inner join t_rm_vip_info B ");
                strSql.Append("on A.card_id=B.card_id inner join t_bd_branch_info C ON A.branch_no=C.branch_no ");
                strSql.Append("INNER JOIN t_rm_vip_stored D ON A.flow_no=D.sheet_no INNER JOIN t_rm_vip_storedinfo E ");
                strSql.Append("ON D.server_no=E.server_no ");
                strSql.Append("where D.approve_flag='1' ");
                if (!string.IsNullOrEmpty(point))
                {
                    strSql.Append(" and A.flow_id>@point ");
                }
                strSql.Append(" and D.oper_date >= '" + beginTitem + "' and D.oper_date <= '" + endTitem + "' ");
                strSql.Append(" and A.oper_type='C'");
                // Ordering by A.flow_id ascending leaves the largest flow_id in the last row,
                // matching the @point filter above.
                strSql.Append(" and datediff( hh, D.oper_date, GETDATE())<=@allsalehh and A.send_flag='0' order by A.flow_id");


            }
            return strSql.ToString();
        }


        /// <summary>
        /// 计次套餐
        /// </summary>
        /// <param name="beginTitem"></param>
        /// <param name="endTitem"></param>
        /// <param name="allsalehh"></param>
        /// <returns></returns>
        private string getJiciPackageSaveSql(string beginTitem, string endTitem, int allsalehh,string point)
        {
            // Builds the query text for pending oper_type 'A' queue rows whose flow_no is an
            // approved t_rm_vip_stored_package sheet. Each package detail row gives its own result
            // row and no distinct is applied. Example: a package with three services yields three
            // rows sharing one flow_id, each with a different server_name.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select A.flow_id,A.flow_no,B.mobile,B.card_id,B.vip_name,A.oper_date ,dt.default_valid_date,st.server_name ");
            strSql.Append("from mess_t_vip_message A inner join t_rm_vip_info B ON A.card_id=B.card_id ");
            strSql.Append("inner join t_rm_vip_stored_package C ON C.sheet_no=A.flow_no inner join t_rm_vip_packageinfo_detail dt on c.package_no=dt.package_no ");
            strSql.Append(" inner join t_rm_vip_storedinfo st on dt.server_no=st.server_no ");
            strSql.Append("WHERE C.approve_flag='1' ");
            strSql.Append("and C.oper_date >= '" + beginTitem + "' and C.oper_date <= '" + endTitem + "' ");
            strSql.Append("and A.oper_type='A'");
            strSql.Append(" and datediff( hh, C.oper_date, GETDATE())<=@allsalehh and A.send_flag='0'  ");
            // The point filter is appended after the send_flag condition but before ORDER BY, so
            // the clause order stays valid.
            if (!string.IsNullOrEmpty(point))
            {
                strSql.Append(" and A.flow_id>@point ");
            }
            strSql.Append(" ORDER BY  A.flow_id ");
            return strSql.ToString();
        }

        /// <summary>
        /// Returns true when the card's openid is neither null nor empty. ISNULL maps a null openid
        /// to '', and Convert.ToString turns a null or DBNull result into an empty string, so those
        /// cases also return false.
        /// </summary>
        public bool IsOpenID(string cardId)
        {
            object result;
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append("select ISNULL(openid,'') from t_rm_vip_info where card_id=@cardId ");
            result = DAL.DBHelper.GetScalar(strSql1.ToString(), new SqlParameter[] { new SqlParameter("@cardId", cardId ?? "") });
            if (Convert.ToString(result) != "")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 储值余额提醒
        /// </summary>
        /// <param name="score"></param>
        /// <returns></returns>
        public DataTable GetVipSaveScore(int score)
        {
            // Runs the query from getVipSaveSql. Its text has no placeholders, so Parm is null.
            DataTable dt = new DataTable();
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            box.Add(new DAL.SqlTranParm() { strSql = getVipSaveSql(score), Parm = null });
            dt = box.SelectData();
            return dt;
        }

        /// <summary>
        /// 变更推送消息状态
        /// </summary>
        /// <param name="flow_id"></param>
        /// <param name="status"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public bool UpdateMess_t_vip_message(string flow_id,string status,string content)
        {
            // Overwrites send_flag with status and mess with content on every row carrying
            // flow_id. Unlike UpdateMessStatus, it does not also match card_id and does not touch
            // send_flag_wx.
            string strSql = "UPDATE mess_t_vip_message SET send_flag=@status,mess=@mess WHERE flow_id=@flow_id ";
            SqlParameter[] parm=new SqlParameter[]{
            new SqlParameter("@status",status),new SqlParameter("@flow_id",flow_id),
            new SqlParameter("@mess",content)};
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            box.Add(new DAL.SqlTranParm() { strSql = strSql, Parm = parm });
            bool flag = false; //返回标识
            flag = box.SubmitChanges();
            return flag;
        }
        /// <summary>
        /// 储值卡余额提醒
        /// string
        /// </summary>
        /// <param name="score"></param>
        /// <returns></returns>
        private string getVipSaveSql(int score)
        {
            // Returns active cards (card_status '0') that have a pending oper_type 'D' queue row,
            // with contact fields and residual_amt, ordered by the queue flow_id. The inner join
            // on t_rm_vip_type drops cards whose card_type has no type row. distinct folds
            // repeated identical rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  distinct ms.flow_id,select_flag = '0',v.card_id,v.card_no,v.vip_name,v.vip_tel,v.social_id,");
            strSql.Append("v.mobile,v.vip_add,v.live_place,v.residual_amt ");
            strSql.Append(" from t_rm_vip_info v inner join t_rm_vip_type tp on v.card_type=tp.type_id ");
            strSql.Append(" inner join mess_t_vip_message ms on v.card_id=ms.card_id ");
            strSql.Append("where v.card_status='0' and ms.send_flag='0' and ms.oper_type='D' order by ms.flow_id ");

            return strSql.ToString();
        }
      

        //会员开卡发送消息
        public DataTable GetVipNewCard()
        {
            // Returns pending oper_type '8' rows joined to card data. There is no hour window,
            // unlike GetVipGift and GetVipFaPlanList, so a pending row keeps appearing however old
            // it is until its send_flag changes. The comma join behaves as an inner join.
            StringBuilder strSql = new StringBuilder();
        strSql.Append(@"select b.flow_id,b.card_id,a.card_no,a.vip_name,a.mobile,b.oper_date from mess_t_vip_message b,t_rm_vip_info a where b.card_id=a.card_id and oper_type = '8' and send_flag='0'  ");

            DataTable dt = new DataTable();
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            box.Add(new DAL.SqlTranParm() { strSql = strSql.ToString(), Parm = null });
            dt = box.SelectData();
            return dt;
        }

        /// <summary>
        /// 取出赠送金额数据
        /// </summary>
        /// <param name="allsalehh"></param>
        /// <returns></returns>
        public DataTable GetVipGift(int allsalehh)
        {
            // Returns pending oper_type '3' rows no older than allsalehh hour boundaries,
            // including giv_acc_num. The comma join acts as an inner join, so queue rows without a
            // matching card are dropped.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"select b.flow_id,b.card_id,a.card_no,a.vip_name,a.mobile,giv_acc_num from mess_t_vip_message b,t_rm_vip_info a where b.card_id=a.card_id and oper_type = '3' and send_flag='0' and datediff( hh, b.oper_date, GETDATE())<=@allsalehh ");
            DataTable dt = new DataTable();
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            SqlParameter[] iParm ={ new SqlParameter("@allsalehh", allsalehh)};
            box.Add(new DAL.SqlTranParm() { strSql = strSql.ToString(), Parm = iParm });
            dt=box.SelectData();
            return dt;
        }


        public DataTable GetMessageInfo()
        {
            // Returns the single settings row built by getObjpoDataListSql3.
            DataTable dt = new DataTable();
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            box.Add(new DAL.SqlTranParm() { strSql = getObjpoDataListSql3(), Parm = null });
            dt = box.SelectData();
            return dt;
        }
        /// <summary>
        /// 读取系统设置信息
        /// </summary>
        /// <returns></returns>
        private string getObjpoDataListSql3()
        {
            // Builds one row with six columns, each a scalar subquery reading sys_var_value from
            // t_sys_system by key. Keys are compared after trimming spaces and upper-casing both
            // sides, so ' link_net_user ' and 'LINK_NET_USER' both match. A missing key leaves
            // NULL in that column. A key stored twice makes SQL Server raise an error, because a
            // scalar subquery may return only one value. With no FROM clause, the row comes back
            // even when the table is empty.
            StringBuilder strSql = new StringBuilder();       
            strSql.Append(" SELECT                                                                                                        ");
            strSql.Append("(SELECT sys_var_value FROM t_sys_system WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'mess_supplier' ) ) ))  as 'mess_supplier' ,");
            strSql.Append("(SELECT sys_var_value FROM t_sys_system WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'link_net_ref' ) ) ) ) as 'link_net_ref' ,");
            strSql.Append("(SELECT sys_var_value FROM t_sys_system WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'link_net_user' ) ) )) as 'link_net_user' ,");
            strSql.Append("(SELECT sys_var_value FROM t_sys_system WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'link_net_pass' ) ) )) as 'link_net_pass' , ");
            strSql.Append("(SELECT sys_var_value FROM t_sys_system WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'link_net_id' ) ) )) as 'link_net_id' , ");
            strSql.Append("(SELECT sys_var_value FROM t_sys_system WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'link_net_messname' ) ) )) as 'link_net_messname' ");           
            return strSql.ToString();
        }
        #endregion 会总
        #region 7-8-9-A-B变更短信状态

        /// <summary>
        /// Public entry point that forwards to the private UpdateStatus and returns its result
        /// unchanged.
        /// </summary>
        public bool UpdateStatus1(string cardId, string flowId, string content)
        {
            return UpdateStatus(cardId, flowId, content);
        }

        /// <summary>
        /// Sets send_flag '1', mess and send_flag_wx on the row matching both card_id and flow_id.
        /// Null arguments are bound as empty strings, so a null send_flag_wx stores ''.
        /// </summary>
        public bool UpdateMessStatus(string cardId, string flowId, string content, string send_flag_wx)
        {
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            SqlParameter[] iParm ={ new SqlParameter("@content", content ?? ""), new SqlParameter("@send_flag_wx", send_flag_wx ?? ""),
            new SqlParameter("@cardId", cardId ?? ""), new SqlParameter("@flowId", flowId ?? "")};
            box.Add(new DAL.SqlTranParm() { strSql = "update mess_t_vip_message set send_flag = '1' , mess=@content, send_flag_wx=@send_flag_wx  where card_id = @cardId and flow_id=@flowId ", Parm = iParm });
            bool flag = false; //返回标识
            flag = box.SubmitChanges();
            return flag;
        }

        /// <summary>
        /// Sets send_flag to the given status and mess to content on every row with flowid, with no
        /// card_id condition. Arguments are bound exactly as given.
        /// </summary>
        public bool UppdateVip_messStatus(string flowid, string status, string content)
        {
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            SqlParameter[] iParm ={ new SqlParameter("@flowid", flowid),new SqlParameter("@status", status),
            new SqlParameter("@content", content)};
            box.Add(new DAL.SqlTranParm() { strSql = "update mess_t_vip_message set send_flag = @status , mess=@content  where flow_id=@flowid ", Parm = iParm });
            bool flag = false; //返回标识
            flag = box.SubmitChanges();
            return flag;
        }


        /// <summary>
        /// 修改消息发送状态
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="flow_id"></param>
        /// <returns></returns>
        private bool UpdateStatus(string cardId, string flow_id, string content)
        {
            // Sets send_flag '1' and mess on the row matching both card_id and flow_id. Null
            // arguments become empty strings.
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            SqlParameter[] iParm ={ new SqlParameter("@content", content ?? ""), new SqlParameter("@cardId", cardId ?? ""),
            new SqlParameter("@flow_id", flow_id ?? "")};
            box.Add(new DAL.SqlTranParm() { strSql = "update mess_t_vip_message set send_flag = '1' , mess=@content  where card_id = @cardId and flow_id=@flow_id ", Parm = iParm });
            bool flag = false; //返回标识
            flag = box.SubmitChanges();
            return flag;
        }

        /// <summary>
        /// 修改消息发送状态
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="flowId"></param>
        /// <returns></returns>
        public bool UpdateStatus2(string cardId, string flowId)
        {
            // Updates t_rm_vip_savelist, not the queue: it sets com_flag '1' on the entry with
            // that card_id and flow_id. flow_id here is the savelist's own id, the flow_id column
            // of getCardSaveSql, not msflowid.
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            SqlParameter[] iParm ={ new SqlParameter("@cardId", cardId ?? ""), new SqlParameter("@flowId", flowId ?? "")};
            box.Add(new DAL.SqlTranParm() { strSql = "update t_rm_vip_savelist set com_flag = '1' where card_id = @cardId and flow_id=@flowId", Parm = iParm });
            bool flag = false; //返回标识
            flag = box.SubmitChanges();
            return flag;
        }



        /// <summary>
        /// 插入新的赠送金额信息
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="flowNo"></param>
        /// <param name="flow_amt"></param>
        /// <returns></returns>
        public bool InsertNewGiftGrant(string cardId, string flowNo, string flow_amt)
        {
            // string.Format writes "G" into both {0} slots, so mess_type and oper_type are both
            // 'G'. The @ placeholders have no braces and pass through Format untouched. The row
            // goes in with send_flag '1', oper_date now and branch_no '0000', so reads that filter
            // on send_flag '0' do not pick it up.
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            SqlParameter[] iParm ={ new SqlParameter("@cardId", cardId ?? ""), new SqlParameter("@flowNo", flowNo ?? ""),
            new SqlParameter("@flow_amt", flow_amt ?? "")};
            box.Add(new DAL.SqlTranParm() { strSql = string.Format("Insert into mess_t_vip_message(mess_type,send_flag,oper_date,branch_no,card_id,oper_type,flow_no,flow_amt)values('{0}','1',GETDATE(),'0000',@cardId,'{0}',@flowNo,@flow_amt)", "G"), Parm = iParm });
            bool flag = false; //返回标识
            flag = box.SubmitChanges();
            return flag;
        }

        /// <summary>
        /// 插入新的赠送金额信息
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="flowNo"></param>
        /// <param name="flow_amt"></param>
        /// <returns></returns>
        public bool InsertNewGiftGrantWX(string cardId, string flowNo, string flow_amt)
        {
            // Writes the same row as InsertNewGiftGrant, except that send_flag is '0', so the row
            // starts out pending.
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            SqlParameter[] iParm ={ new SqlParameter("@cardId", cardId ?? ""), new SqlParameter("@flowNo", flowNo ?? ""),
            new SqlParameter("@flow_amt", flow_amt ?? "")};
            box.Add(new DAL.SqlTranParm() { strSql = string.Format("Insert into mess_t_vip_message(mess_type,send_flag,oper_date,branch_no,card_id,oper_type,flow_no,flow_amt)values('{0}','0',GETDATE(),'0000',@cardId,'{0}',@flowNo,@flow_amt)", "G"), Parm = iParm });
            bool flag = false; //返回标识
            flag = box.SubmitChanges();
            return flag;
        }

        /// <summary>
        /// 插入新的会员生日信息
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public bool InsertNewVipBirthday(string cardId, string sendYear,string operType)
        {
            // Inserts mess_type '2' with the given oper_type and send_year, send_flag '1' and
            // branch_no '0000'. oper_date is not set here. When operType is '7' and sendYear is
            // the current year, a later GetVipBirthdaySendYear for this card and year returns
            // false.
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            SqlParameter[] iParm ={ new SqlParameter("@operType", operType ?? ""), new SqlParameter("@cardId", cardId ?? ""),
            new SqlParameter("@sendYear", sendYear ?? "")};
            box.Add(new DAL.SqlTranParm() { strSql = "Insert into mess_t_vip_message(mess_type,oper_type,send_flag ,branch_no ,card_id,send_year) values('2',@operType,'1','0000',@cardId,@sendYear)", Parm = iParm });
            bool flag = false; //返回标识
            flag = box.SubmitChanges();
            return flag;
        }

        /// <summary>
        /// 插入新的会员生日信息
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public bool InsertNewPlusVipBirthday(string cardId, string sendYear, string operType)
        {
            // Same as InsertNewVipBirthday but also writes send_flag_wx '2'. With operType 'E' it
            // is the row GetPlusVipBirthdaySendYear counts.
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            SqlParameter[] iParm ={ new SqlParameter("@operType", operType ?? ""), new SqlParameter("@cardId", cardId ?? ""),
            new SqlParameter("@sendYear", sendYear ?? "")};
            box.Add(new DAL.SqlTranParm() { strSql = "Insert into mess_t_vip_message(mess_type,oper_type,send_flag,send_flag_wx,branch_no ,card_id,send_year) values('2',@operType,'1','2','0000',@cardId,@sendYear)", Parm = iParm });
            bool flag = false; //返回标识
            flag = box.SubmitChanges();
            return flag;
        }

        /// <summary>
        /// 插入新的消息推送信息
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="operType"></param>
        /// <param name="mess"></param>
        /// <returns></returns>
        public bool InsertJugleWX(string cardId, string operType, string mess)
        {
            // Inserts a pending (send_flag '0') mess_type '2' row with the message text already in
            // mess and branch_no fixed at '0000'. No send_year, flow_no or amount is written.
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            string strSql = "";
            strSql = "Insert into mess_t_vip_message(mess_type,oper_type,send_flag,branch_no ,card_id,mess) values('2',@operType,'0','0000',@cardId,@mess)";
            SqlParameter[] iParm ={ new SqlParameter("@operType", operType ?? ""), new SqlParameter("@cardId", cardId ?? ""),
            new SqlParameter("@mess", mess ?? "")};

            box.Add(new DAL.SqlTranParm() { strSql = strSql, Parm = iParm });
            bool flag = false; //返回标识
            flag = box.SubmitChanges();
            return flag;
        }

        /// <summary>
        /// 插入新的消息推送信息
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="operType"></param>
        /// <param name="mess"></param>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public bool InsertJugleWX(string cardId, string operType, string mess, string branchNo)
        {
            // Same as the three-argument overload except that branch_no comes from branchNo. A
            // null branchNo is stored as ''.
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            string strSql = "";
            strSql = "Insert into mess_t_vip_message(mess_type,oper_type,send_flag,branch_no ,card_id,mess) values('2',@operType,'0',@branchNo,@cardId,@mess)";
            SqlParameter[] iParm ={ new SqlParameter("@operType", operType ?? ""), new SqlParameter("@branchNo", branchNo ?? ""),
            new SqlParameter("@cardId", cardId ?? ""), new SqlParameter("@mess", mess ?? "")};

            box.Add(new DAL.SqlTranParm() { strSql = strSql, Parm = iParm });
            bool flag = false; //返回标识
            flag = box.SubmitChanges();
            return flag;
        }

        /// <summary>
        /// 插入新的会员生日信息
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="sendYear"></param>
        /// <param name="operType"></param>
        /// <returns></returns>
        public bool InsertNewVipBirthdayWx(string cardId, string sendYear, string operType)
        {
            // Same row as InsertNewVipBirthday but with send_flag '0', so it is pending. It still
            // counts toward the send_year checks.
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            SqlParameter[] iParm ={ new SqlParameter("@operType", operType ?? ""), new SqlParameter("@cardId", cardId ?? ""),
            new SqlParameter("@sendYear", sendYear ?? "")};
            box.Add(new DAL.SqlTranParm() { strSql = "Insert into mess_t_vip_message(mess_type,oper_type,send_flag ,branch_no ,card_id,send_year) values('2',@operType,'0','0000',@cardId,@sendYear)", Parm = iParm });
            bool flag = false; //返回标识
            flag = box.SubmitChanges();
            return flag;
        }

        /// <summary>
        /// 插入新的会员生日信息
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public bool InsertNewPlusVipBirthdayWx(string cardId, string sendYear, string operType)
        {
            // Writes send_flag '2' and send_flag_wx '0', the reverse of InsertNewPlusVipBirthday.
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            SqlParameter[] iParm ={ new SqlParameter("@operType", operType ?? ""), new SqlParameter("@cardId", cardId ?? ""),
            new SqlParameter("@sendYear", sendYear ?? "")};
            box.Add(new DAL.SqlTranParm() { strSql = "Insert into mess_t_vip_message(mess_type,oper_type,send_flag,send_flag_wx,branch_no ,card_id,send_year) values('2',@operType,'2','0','0000',@cardId,@sendYear)", Parm = iParm });
            bool flag = false; //返回标识
            flag = box.SubmitChanges();
            return flag;
        }

        /// <summary>
        /// 插入新的储值余额提醒信息
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="type"></param>
        /// <param name="score"></param>
        /// <returns></returns>
        public bool InsertNewVipScore(string cardId, string type, int score)
        {
            // Upsert keyed by (oper_type, card_id). It first counts existing rows, then updates
            // acc_num if any exist, otherwise inserts a row with send_flag '1'. Example: a card
            // with one 'D' row at acc_num 100, called with type 'D' and score 50, ends with that
            // row at 50 and still one row.
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            string strSql = "";
            int cont = Convert.ToInt32(DAL.DBHelper.GetScalar("select count(1) from mess_t_vip_message where oper_type=@type and card_id=@cardId",
                new SqlParameter[] { new SqlParameter("@type", type ?? ""), new SqlParameter("@cardId", cardId ?? "") }));
            if (cont > 0)
            {
                // The update sets acc_num on every matching row and leaves send_flag and mess as
                // they were.
                strSql = "update  mess_t_vip_message set acc_num=@score where card_id = @cardId and oper_type=@type";
            }
            else
            {
                strSql = "Insert into mess_t_vip_message(mess_type,oper_type,send_flag ,branch_no ,card_id,acc_num) values('2',@type,'1','0000',@cardId,@score)";
            }
            // The same parameter set serves both statements, so either branch finds @type, @cardId
            // and @score.
            SqlParameter[] iParm ={ new SqlParameter("@type", type ?? ""), new SqlParameter("@cardId", cardId ?? ""),
            new SqlParameter("@score", score)};
            box.Add(new DAL.SqlTranParm() { strSql = strSql, Parm = iParm });
            bool flag = false; //返回标识
            flag = box.SubmitChanges();
            return flag;
        }

        /// <summary>
        /// 插入新的储值余额提醒信息
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="type"></param>
        /// <param name="score"></param>
        /// <returns></returns>
        public bool InsertNewVipScoreWx(string cardId, string type, int score)
        {
            // Always inserts a pending row with no existence check, so repeated calls add one row
            // each.
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            string strSql = "";
            strSql = "Insert into mess_t_vip_message(mess_type,oper_type,send_flag ,branch_no ,card_id,acc_num) values('2',@type,'0','0000',@cardId,@score)";
            SqlParameter[] iParm ={ new SqlParameter("@type", type ?? ""), new SqlParameter("@cardId", cardId ?? ""),
            new SqlParameter("@score", score)};


            box.Add(new DAL.SqlTranParm() { strSql = strSql, Parm = iParm });
            bool flag = false; //返回标识
            flag = box.SubmitChanges();
            return flag;
        }


        /// <summary>
        /// Inserts a handled (send_flag '1') mess_type '2' row with only oper_type and card_id, and
        /// no acc_num.
        /// </summary>
        public bool InsertCardIdScore(string cardId, string type)
        {
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            string strSql = "";
            strSql = "Insert into mess_t_vip_message(mess_type,oper_type,send_flag ,branch_no ,card_id) values('2',@type,'1','0000',@cardId)";
            SqlParameter[] iParm ={ new SqlParameter("@type", type ?? ""), new SqlParameter("@cardId", cardId ?? "")};


            box.Add(new DAL.SqlTranParm() { strSql = strSql, Parm = iParm });
            bool flag = false; //返回标识
            flag = box.SubmitChanges();
            return flag;
        }
        /// <summary>
        /// 验证该年是否已经发送生日祝福
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public bool GetVipBirthdaySendYear(string cardId, string YearNow)
        {
            // Returns true when no row for YearNow exists yet, meaning nothing was recorded for
            // that year.
            object result;
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append("select count(1) from mess_t_vip_message where send_year=@YearNow");
            // A null cardId throws at Trim. A blank cardId skips the oper_type and card filter, so
            // the count covers every row of that year of any type, and one such row makes the
            // result false.
            if (cardId.Trim() != "")
            {
                strSql1.Append(" and  oper_type = '7' and card_id=@cardId");
            }

            result = DAL.DBHelper.GetScalar(strSql1.ToString(), new SqlParameter[] { new SqlParameter("@YearNow", YearNow ?? ""), new SqlParameter("@cardId", cardId) });
            // count(1) comes back as an integer that Convert.ToInt16 accepts. Zero means no
            // record, giving true.
            if (Convert.ToInt16(result) == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 验证该年是否已经发送Plus生日祝福
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="YearNow"></param>
        /// <returns></returns>
        public bool GetPlusVipBirthdaySendYear(string cardId, string YearNow)
        {
            // Same check as GetVipBirthdaySendYear, counting oper_type 'E' rows instead of '7'. It
            // has the same blank and null cardId behaviour.
            object result;
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append("select count(1) from mess_t_vip_message where send_year=@YearNow");
            if (cardId.Trim() != "")
            {
                strSql1.Append(" and  oper_type = 'E' and card_id=@cardId");
            }

            result = DAL.DBHelper.GetScalar(strSql1.ToString(), new SqlParameter[] { new SqlParameter("@YearNow", YearNow ?? ""), new SqlParameter("@cardId", cardId) });
            if (Convert.ToInt16(result) == 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 验证是否已经发送赠送金额提醒
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public bool GetVipGift_Overdate(string cardId, string giftcert_no)
        {
            // Returns true when no sent (send_flag '1') oper_type 'T' row for this card stores
            // giftcert_no in mess. A pending row with the same mess does not count, so a queued
            // but unsent reminder still gives true.
            object result;
            StringBuilder strSql1 = new StringBuilder();

            strSql1.Append("select count(1) from mess_t_vip_message where 1=1 ");
            strSql1.Append(" and  oper_type = 'T' and card_id=@cardId AND mess=@giftcert_no AND send_flag='1'  ");


            result = DAL.DBHelper.GetScalar(strSql1.ToString(), new SqlParameter[] { new SqlParameter("@cardId", cardId ?? ""), new SqlParameter("@giftcert_no", giftcert_no ?? "") });
            if (Convert.ToInt16(result) == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 验证该年是否已经发送宝宝生日祝福
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public bool GetBabyBirthdaySendYear(string cardId, string YearNow)
        {
            // Same year check for oper_type 'B' rows. A blank cardId counts rows of every type for
            // that year.
            object result;
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append("select count(1) from mess_t_vip_message where send_year=@YearNow");
            if (cardId.Trim() != "")
            {
                strSql1.Append(" and  oper_type = 'B' and card_id=@cardId");
            }

            result = DAL.DBHelper.GetScalar(strSql1.ToString(), new SqlParameter[] { new SqlParameter("@YearNow", YearNow ?? ""), new SqlParameter("@cardId", cardId) });
            if (Convert.ToInt16(result) == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 取出储值余额提醒数据
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="score"></param>
        /// <returns></returns>
        public DataTable GetVipSendScore(string cardId, int score)
        {
            // With a non-blank cardId, returns acc_num of 'J' rows for that card whose acc_num
            // equals score exactly; an empty table means none matched. With a blank cardId the
            // where clause is dropped and every queue row's acc_num comes back. A null cardId
            // throws at Trim.
            string strSql = "select acc_num from mess_t_vip_message";
            if (cardId.Trim() != "")
            {
                strSql = strSql + " where  oper_type = 'J' and card_id=@cardId and acc_num=@score";
            }
            SqlParameter[] iParm ={ new SqlParameter("@cardId", cardId), new SqlParameter("@score", score)};

            DataTable dt = new DataTable();
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            box.Add(new DAL.SqlTranParm() { strSql = strSql, Parm = iParm });
            dt = box.SelectData();
            return dt;
        }

        /// <summary>
        /// 取出储值金额小于等于给定值提醒
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="score"></param>
        /// <returns></returns>
        public DataTable GetVipStoredAmt(string cardId, int score)
        {
            // top 1 of 'D' rows for the card with acc_num <= score, with no ORDER BY, so which
            // matching row comes back is not fixed. Example: a stored acc_num of 80 with score 100
            // returns that row; with score 50 the table is empty. A blank cardId returns one row
            // from the whole table.
            string strSql = "select top 1 acc_num from mess_t_vip_message";
            if (cardId.Trim() != "")
            {
                strSql = strSql + " where  oper_type = 'D' and card_id=@cardId and acc_num <= @score";
            }
            SqlParameter[] iParm ={ new SqlParameter("@cardId", cardId), new SqlParameter("@score", score)};

            DataTable dt = new DataTable();
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            box.Add(new DAL.SqlTranParm() { strSql = strSql, Parm = iParm });
            dt = box.SelectData();
            return dt;
        }
        /// <summary>
        /// 获得上报的基础数据
        /// </summary>
        /// <param name="beginDate">开始时间</param>
        /// <param name="endDate">结束时间</param>
        /// <param name="branch_no">店号</param>
        /// <param name="branchtype">区域</param>
        /// <returns>基础数据</returns>
        private string GetBranchSaleData1(string beginDate, string endDate, string branch_no, string branchtype)
        {
            // Sums today's sales amount (so_amt + pos_amt - pos_ret_amt), cost and profit from
            // t_da_jxc_daysum across all branches except '0000'. Each sum is rounded to two
            // decimals. The result is a single row; with no matching rows its values are NULL.
            StringBuilder sb = new StringBuilder();
            sb.Append(@" select ");
            sb.Append(@" convert(decimal(16,2),sum( b.so_amt + b.pos_amt - b.pos_ret_amt )) as so_amt ,");
            sb.Append(" convert(decimal(16,2),sum( b.avg_cost_amt)) as avg_cost_amt, ");
            sb.Append(" convert(decimal(16,2),sum( b.avg_profit_amt)) as avg_profit_amt ");
            sb.Append(" from t_da_jxc_daysum b ");

            sb.Append(" where ");
            // Style 20 renders yyyy-mm-dd hh:mi:ss, and varchar(10) keeps only the date, so this
            // matches on today's calendar date. Rows whose five quantity and amount columns are
            // all zero are skipped.
            sb.Append(" CONVERT(varchar(10),b.oper_date,20) = CONVERT(varchar(10),getdate(),20)  and (b.pos_qty <> 0 or b.pos_ret_qty <> 0 or b.pos_send_qty <> 0 or b.so_qty<> 0 or b.so_amt<> 0) and b.branch_no <>'0000'  ");
            return sb.ToString();
        }
        private string GetBranchSaleData2(string beginDate, string endDate, string branch_no, string branchtype)
        {
            StringBuilder sb = new StringBuilder();
            // Sums today's 'PT' flow rows. Rows with sale_way 'B' are negated, and item_sup_flag
            // defaults to 'A' when the item is missing. Example with sheet_amt 100 and sup_rate
            // 0.2 on a non-'A' item: cost 80 and profit 20, or -80 and -20 when sale_way is 'B'.
            // 'A' items use real_qty * cost_price and profit_amt instead.
            sb.Append(@"SELECT convert(decimal(16,2),sum(case sale_way when 'B' then -1*t_im_flow.sheet_amt else t_im_flow.sheet_amt end )) as so_amt,
                            avg_cost_amt = convert(decimal(16,2),sum((case isnull(t_bd_item_info.item_sup_flag,'A') 
	                             when 'A' then (case sale_way when 'B' then (-1*real_qty* cost_price) else (real_qty* cost_price) end)
	                             else (case sale_way  when 'B' then -1*sheet_amt else sheet_amt end)*(1-isnull(t_bd_item_info.sup_rate,0)) end ))),---销售成本  
                            avg_profit_amt=convert(decimal(16,2),sum((case isnull(t_bd_item_info.item_sup_flag,'A') when 'A' then profit_amt  else (case sale_way  when 'B' then -1*sheet_amt else sheet_amt end)*isnull(t_bd_item_info.sup_rate,0)  end )))  ---毛利 
                            from t_im_flow 
                            left outer join t_bd_item_info on t_im_flow.item_no = t_bd_item_info.item_no
                            WHERE CONVERT(varchar(10),t_im_flow.oper_date,121) = CONVERT(varchar(10),getdate(),121)
                            and (t_im_flow.trans_no='PT')");

            return sb.ToString();
        }

        /// <summary>
        /// 获取上报的基础数据
        /// </summary>
        /// <param name="beginDate">开始时间</param>
        /// <param name="endDate">结束时间</param>
        /// <param name="branch_no">对应的店号</param>
        /// <param name="branchtype">对应的区域</param>
        /// <returns>基础数据</returns>
        public DataTable GetBranchSaleData(string beginDate, string endDate, string branch_no, string branchtype)
        {
            DataTable dataToDataTable = new DataTable();
            DAL.ModSqlExecute box = new DAL.ModSqlExecute();
            // Only the exact code "eBeauty5" reads the day-summary table; every other AppCode sums
            // t_im_flow.
            if (GlobalVar.AppCode == "eBeauty5")
            {
                box.Add(new DAL.SqlTranParm() { strSql = GetBranchSaleData1(beginDate, endDate, branch_no, branchtype), Parm = null });
            }
            else
            {
                box.Add(new DAL.SqlTranParm() { strSql = GetBranchSaleData2(beginDate, endDate, branch_no, branchtype), Parm = null });
                
            }
            dataToDataTable = box.SelectData();
            return dataToDataTable;
        }

        /// <summary>
        /// 插入新的推送信息记录
        /// </summary>
        /// <param name="content"></param>
        /// <param name="mobile"></param>
        /// <param name="memo"></param>
        /// <param name="cust_name"></param>
        
        public void InsertLog(string content, string mobile, string memo, string cust_name)
        {
            // Builds a Messageflow with region "1" and oper_id "1001" and writes it through
            // InsertMessageSendLog, so wx_flag is '1'. The method returns void and discards the
            // insert's result, so a failure leaves the caller unaware.
            Model.Messageflow model = new Model.Messageflow();
            model.memo = memo;
            model.mess = content;
            model.mobile = mobile;            
            // Convert.ToDateTime of a DateTime returns the same value. send_date and oper_date
            // read DateTime.Now separately, so they can differ by the time between the two reads.
            model.send_date = Convert.ToDateTime(DateTime.Now);
            model.oper_date = Convert.ToDateTime(DateTime.Now);
            model.region = "1";
            model.cust_name = cust_name;
            model.oper_id = "1001";
            InsertMessageSendLog(model);
            
        }
        /// <summary>
        /// 插入新的推送信息记录
        /// </summary>
        /// <param name="content"></param>
        /// <param name="mobile"></param>
        /// <param name="memo"></param>
        /// <param name="cust_name"></param>
        /// <param name="card_id"></param>
        public void InsertLog(string content, string mobile, string memo, string cust_name,string card_id)
        {
            // Same fields as the four-argument InsertLog plus card_id, but written through
            // InsertMessageSendLogWx, whose statement comes from InsertNewMessageLog rather than
            // the text in InsertMessageSendLog. The result is discarded.
            Model.Messageflow model = new Model.Messageflow();
            model.memo = memo;
            model.mess = content;
            model.mobile = mobile;
            model.send_date = Convert.ToDateTime(DateTime.Now);
            model.oper_date = Convert.ToDateTime(DateTime.Now);
            model.region = "1";
            model.cust_name = cust_name;
            model.oper_id = "1001";
            model.card_id = card_id;
            //微信发送记录
            InsertMessageSendLogWx(model);
        }

        /// <summary>
        /// Runs the statement from InsertNewMessageLog with parameters from GetPara(model). A
        /// SqlException becomes false; any other exception propagates to the caller.
        /// </summary>
        public bool InsertMessageSendLogWx(Model.Messageflow model)
        {
            try
            {
                DAL.ModSqlExecute box = new DAL.ModSqlExecute();
                SqlParameter[] param = GetPara(model);
                box.Add(new DAL.SqlTranParm() { strSql = InsertNewMessageLog(), Parm = param });
                return box.SubmitChanges(1);
            }
            catch (SqlException)
            {
                return false;
            }
        }

        /// <summary>
        /// 插入新的推送信息记录
        /// </summary>
        /// <param name="content"></param>
        /// <param name="mobile"></param>
        /// <param name="memo"></param>
        /// <param name="cust_name"></param>
        /// <param name="card_id"></param>
        public void InsertLogWX(string content, string mobile, string memo, string cust_name, string card_id)
        {
            // Fills the same fields as the five-argument InsertLog, card_id included, but writes
            // through InsertMessageSendLog, the statement that hard-codes wx_flag '1'.
            Model.Messageflow model = new Model.Messageflow();
            model.memo = memo;
            model.mess = content;
            model.mobile = mobile;
            model.send_date = Convert.ToDateTime(DateTime.Now);
            model.oper_date = Convert.ToDateTime(DateTime.Now);
            model.region = "1";
            model.cust_name = cust_name;
            model.oper_id = "1001";
            model.card_id = card_id;
            
            InsertMessageSendLog(model);

        }

        /// <summary>
        /// 新增推送消息记录
        /// </summary>
        /// <param name="model">Messageflow 对象</param>
        /// <returns>bool 成功或失败</returns>
        public bool InsertMessageSendLog(Model.Messageflow model)
        {
            // Inserts one t_ms_mess_flow row with wx_flag always '1'. Every other column is bound
            // from GetPara(model), which must supply each named parameter in the values list. A
            // SqlException from the insert is caught and reported as false; other exceptions
            // propagate.
            try
            {
                DAL.ModSqlExecute box = new DAL.ModSqlExecute();
                SqlParameter[] param = GetPara(model);                
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("insert into t_ms_mess_flow (cust_no,group_no,mobile,oper_id,oper_date,send_date,mess,region,mess_id,memo,cust_name,card_id,wx_flag)");
                strSql.Append("values(@cust_no,@group_no,@mobile,@oper_id,@oper_date,@send_date,@mess,@region,@mess_id,@memo,@cust_name,@card_id,'1')");
                box.Add(new DAL.SqlTranParm() { strSql = strSql.ToString(), Parm = param });
                return box.SubmitChanges(1);
            }
            catch (SqlException)
            {
                return false;
            }
        }
        #endregion

    }
}
