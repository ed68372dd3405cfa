/*
 * Reads message settings from one SQL Server database, runs a stored procedure there when it
 * exists, and removes old message rows in batches. The constructor copies connection values from a
 * ProductDataInfo into private fields, and most methods pass those four values to ModSqlExecute or
 * SqlHelper so that the work reaches that database. Each method builds one SQL string with no
 * parameters, adds it to a new ModSqlExecute, and runs it with SelectData for reads or
 * SubmitChanges for deletes. Each Get/Delete pair uses the same WHERE clause, so a read shows up
 * to 1000 rows of the set that the matching delete removes. Repeating a delete removes older rows
 * 1000 at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using EVMETOR.AutoMess_SOLDABEX.Model;
using EVMETOR.AutoMess_SOLDABEX.Comm;
using EVMETOR.AutoMess_SOLDABEX.DAL;

namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    /// <summary>
    /// Holds one database's connection values plus an application code that chooses which settings
    /// query GetMessageInfoAuto builds. The constructor sets every field, and the properties can
    /// replace any of them before a query runs.
    /// </summary>
    public class DataOfSqlMultipleServer
    {
        #region Model
        /// <summary>
        /// Lower-cased and compared against a fixed set of codes in getObjpoDataListSql. It must
        /// not be null when GetMessageInfoAuto runs, because ToLower is called on it there.
        /// </summary>
        private string _AppCode;
        private string _serverName;
        private string _dataBase;
        private string _dbLogin;
        private string _dbPassword;

        public string AppCode
        {
            set { _AppCode = value; }
            get { return _AppCode; }
        }

        public string ServerName
        {
            set { _serverName = value; }
            get { return _serverName; }
        }
        public string DataBase
        {
            set { _dataBase = value; }
            get { return _dataBase; }
        }
        public string DbLogin
        {
            set { _dbLogin = value; }
            get { return _dbLogin; }
        }
        public string DbPassword
        {
            set { _dbPassword = value; }
            get { return _dbPassword; }
        }
        #endregion Model

        /// <summary>
        /// Maps the ProductDataInfo fields: ExampleName becomes the server name, DBName the
        /// database, Account the login and Password the password. p must not be null, because its
        /// members are read directly.
        /// </summary>
        public DataOfSqlMultipleServer(string AppCode, ProductDataInfo p)
        {
            _AppCode = AppCode;
            _serverName = p.ExampleName;
            _dataBase = p.DBName;
            _dbLogin = p.Account;
            _dbPassword = p.Password;
        }

        /// <summary>
        /// Returns a one-row table of settings for the database held in the fields. A column is
        /// null when its key has no row, except for the columns that the query wraps in isnull.
        /// </summary>
        public DataTable GetMessageInfoAuto()
        {
            DataTable ds = new DataTable();
            ModSqlExecute mse = new ModSqlExecute();
            mse.Add(new SqlTranParm()
            {
                strSql = getObjpoDataListSql(),
                Parm = null
            });
            // The DataTable created above is replaced by whatever SelectData returns.
            ds = mse.SelectData(_serverName, _dataBase, _dbLogin, _dbPassword);
            return ds;
        }
        private string getObjpoDataListSql()                                                                                              
        {                                                                                                                                       
            StringBuilder sb = new StringBuilder();
            // Only _AppCode is lower-cased. The first three literals are already lower case and
            // ehopYYT6_DB_Name is lower-cased here, but Constant.ehop_EBEAUTY5_5_DB_Name is
            // compared as it stands, so it matches only if that constant is itself lower case. Any
            // other code falls to the shorter query in the else branch.
            if (_AppCode.ToLower() == "soldabex11" || 
                _AppCode.ToLower()=="eshop5" || 
                _AppCode.ToLower()=="eshopfs5" ||
                _AppCode.ToLower()==Constant.ehop_EBEAUTY5_5_DB_Name || 
                _AppCode.ToLower()==ProductInfo.ehopYYT6_DB_Name.ToLower())
            {
                // The outer SELECT has no FROM, so the result is exactly one row. Each column is a
                // scalar subquery that looks up one key, trimming and upper-casing both sides, so
                // a stored id of ' Vip ' still matches 'vip'. If a key is stored more than once,
                // SQL Server raises an error because the subquery returns more than one value.
                sb.Append(" SELECT                                                                                                        ");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'daysum') ) )) as 'daysum',");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'vip'  ) ) )) as 'vip', ");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'vipbabybirthday'  ) ) )) as 'vipbabybirthday', ");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'acc_num') ) )) as 'acc_num', ");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'remainderIntegral') ) )) as 'remainderIntegral', ");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'consumer_auto') ) )) as 'consumer_auto', ");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'auto_time') ) )) as  'auto_time' , ");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'savecard_pay') ) )) as  'savecard_pay' , ");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'card_save') ) )) as  'card_save' , ");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'card_little') ) )) as  'card_little' , ");
                // isnull supplies 09:00 here and 19:00 for time_end when the key has no row or a
                // null value. An empty string stored for the key is returned as is.
                sb.Append("isnull((SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'time_Start') ) )),'09:00') as  'time_Start' , ");
                sb.Append("isnull((SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'time_end') ) )),'19:00') as  'time_end' , ");
                // This one column reads t_sys_system instead of mess_t_sys_system. It is the same
                // table and key that getObjpoDataListSql3 reads for link_net_messname.
                sb.Append("(SELECT sys_var_value   FROM t_sys_system WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'link_net_messname' ) ) )) as 'link_net_messname', ");
                sb.Append(" isnull((SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'vip_new') ) )),'') as  'vip_new' , ");
                sb.Append(" isnull((SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'vip_giv3') ) )),'') as  'vip_giv3', ");
                // When the key is missing, the default is a text range. Style 121 gives
                // 'yyyy-mm-dd hh:mi:ss.mmm' and varchar(16) cuts it to 'yyyy-mm-dd hh:mi', taken
                // 24 hours before the server's current time. That is followed by '/' and the fixed
                // end value, so callers always get 'start/end' text.
                sb.Append(@" isnull((SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'saleSMS_sendTitem') ) ))
                            ,CONVERT(varchar(16),DATEADD(hh,-24,GETDATE()),121)+'/2099-01-01 23:59') as  'saleSMS_sendTitem',   ");
                // From here on the first branch adds columns that the else branch lacks, from
                // consumer_jici through vipbirthday_save. After jici_save, each fragment carries
                // its separating comma at its start instead of its end.
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'gift_grant') ) )) as 'gift_grant', ");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'consumer_jici') ) )) as 'consumer_jici', ");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'jici_save') ) )) as 'jici_save' ");
                sb.Append(",(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'marking_send') ) )) as 'marking_send'");
                sb.Append(",(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'fanli_save') ) )) as 'fanli_save' ");
                sb.Append(",(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'gift_overdate') ) )) as 'gift_overdate' ");
                sb.Append(",(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'vip_useday') ) )) as 'vip_useday' ");
                sb.Append(",(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'vip_sale_single') ) )) as 'vip_sale_single' ");
                sb.Append(",(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'jc_save') ) )) as 'jc_save' ");
                sb.Append(",(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'qh_save') ) )) as 'qh_save' ");
                sb.Append(",(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'th_save') ) )) as 'th_save' ");
                sb.Append(",(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'vip_grade') ) )) as 'vip_grade' ");
                sb.Append(",(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'vip_iteminstructions') ) )) as 'vip_iteminstructions' ");
                sb.Append(",(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'clearmsg_save') ) )) as 'clearmsg_save' ");
                sb.Append(",(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'vipbirthday_save') ) )) as 'vipbirthday_save' ");
            }
            else
            {
                sb.Remove(0, sb.Length);
                // The else branch repeats the same leading columns through saleSMS_sendTitem, then
                // ends with gift_grant, vip_sale_single and gift_overdate. Reading any other
                // first-branch column by name on this result throws, because DataRow indexers
                // reject unknown column names.
                sb.Append(" SELECT                                                                                                        ");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'daysum') ) )) as 'daysum',");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'vip'  ) ) )) as 'vip', ");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'vipbabybirthday'  ) ) )) as 'vipbabybirthday', ");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'acc_num') ) )) as 'acc_num', ");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'remainderIntegral') ) )) as 'remainderIntegral', ");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'consumer_auto') ) )) as 'consumer_auto', ");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'auto_time') ) )) as  'auto_time' , ");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'savecard_pay') ) )) as  'savecard_pay' , ");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'card_save') ) )) as  'card_save' , ");
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'card_little') ) )) as  'card_little' , ");
                sb.Append("isnull((SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'time_Start') ) )),'09:00') as  'time_Start' , ");
                sb.Append("isnull((SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'time_end') ) )),'19:00') as  'time_end' , ");
                sb.Append("(SELECT sys_var_value   FROM t_sys_system WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'link_net_messname' ) ) )) as 'link_net_messname', ");
                sb.Append(" isnull((SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'vip_new') ) )),'') as  'vip_new' , ");
                sb.Append(" isnull((SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'vip_giv3') ) )),'') as  'vip_giv3', ");
                sb.Append(@" isnull((SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'saleSMS_sendTitem') ) ))
                            ,CONVERT(varchar(16),DATEADD(hh,-24,GETDATE()),121)+'/2099-01-01 23:59') as  'saleSMS_sendTitem',   ");
                // No trailing comma here, because the two fragments that follow each begin with
                // their own comma.
                sb.Append("(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'gift_grant') ) )) as 'gift_grant' ");
                sb.Append(",(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'vip_sale_single') ) )) as 'vip_sale_single' ");
                sb.Append(",(SELECT sys_var_value   FROM mess_t_sys_system  WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'gift_overdate') ) )) as 'gift_overdate' ");
            }

            // Both branches yield one SELECT statement with no FROM clause, so the only tables
            // read are the ones named in its subqueries.
            return sb.ToString();                                                            
        }

        /// <summary>
        /// 执行业务处理存储过程
        /// </summary>
        public void ExecVipNormalMarkRun()
        {
            // Checks sysobjects for a stored procedure (type 'P') of that name first. If the check
            // returns null or no rows, the method returns silently and writes nothing to the log.
            ModSqlExecute mseCheck = new ModSqlExecute();
            mseCheck.Add(new SqlTranParm()
            {
                strSql = @"select 1
					from sysobjects
					where name ='pr_vip_normal_mark_run' and type='P'",
                Parm = null
            });
            DataTable dtCheck = mseCheck.SelectData(_serverName, _dataBase, _dbLogin, _dbPassword);
            if (dtCheck == null || dtCheck.Rows.Count == 0)
            {
                return;
            }
            // The existence check sits outside this try, so an error there reaches the caller.
            // Only the log write and the procedure call are caught.
            try
            {
                // The entry is written before the procedure runs, so it records that the call was
                // attempted, not that it finished. The time includes milliseconds.
                ErrorLog.WriteOtherLog("mark_run", string.Format("已调用会员普通营销业务处理过程...... 时间:{0}" + Environment.NewLine, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));
                string sql = " Exec pr_vip_normal_mark_run ; ";
                // Runs the procedure through SqlHelper.ExecuteSqlTran against the database held in
                // the fields, with no arguments.
                SqlHelper.ExecuteSqlTran(sql, _serverName, _dataBase, _dbLogin, _dbPassword);
            }
            catch (Exception ex)
            {
                // A failure is logged with its message only, and the method returns normally, so
                // the caller gets no sign that the procedure failed.
                ErrorLog.WriteErrorLog("处理会员普通营销业务报错：" + ex.Message + Environment.NewLine);
                return;
            }
        }

        /// <summary>
        /// 获取Mess_Supplier
        /// </summary>
        /// <returns></returns>
        public DataTable GetMessageInfo()
        {
            // Unlike every other query here, this one calls SelectData with no arguments. The
            // connection is whatever ModSqlExecute uses by default, not the server and database
            // stored in this instance.
            DataTable ds = new DataTable();
            ModSqlExecute mse = new ModSqlExecute();
            mse.Add(new SqlTranParm()
            {
                strSql = getObjpoDataListSql3(),
                Parm = null
            });
            ds = mse.SelectData();
            return ds;
        }
        /// <summary>
        /// Builds a one-row SELECT of six t_sys_system settings, using the same trimmed, case-blind
        /// key matching. None of the columns has an isnull default, so a missing key gives a null
        /// column.
        /// </summary>
        private string getObjpoDataListSql3()
        {
            StringBuilder sbField = new StringBuilder();
            sbField.Append(" SELECT                                                                                                        ");
            sbField.Append("(SELECT sys_var_value FROM t_sys_system WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'mess_supplier' ) ) ))  as 'mess_supplier' ,");
            sbField.Append("(SELECT sys_var_value FROM t_sys_system WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'link_net_ref' ) ) ) ) as 'link_net_ref' ,");
            sbField.Append("(SELECT sys_var_value FROM t_sys_system WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'link_net_user' ) ) )) as 'link_net_user' ,");
            sbField.Append("(SELECT sys_var_value FROM t_sys_system WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'link_net_pass' ) ) )) as 'link_net_pass' , ");
            sbField.Append("(SELECT sys_var_value FROM t_sys_system WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'link_net_id' ) ) )) as 'link_net_id' , ");
            sbField.Append("(SELECT sys_var_value FROM t_sys_system WHERE Upper ( LTRIM ( RTRIM ( sys_var_id ) ) ) =Upper ( LTRIM ( RTRIM ( 'link_net_messname' ) ) )) as 'link_net_messname' ");

            return sbField.ToString();
        }
        /// <summary>
        /// 获取我的短信历史记录30天的
        /// </summary>
        /// <param name="day">天数</param>
        /// <returns></returns>
        public DataTable GetVipMsgAllList(int day)
        {
            // Selects up to 1000 flow_id values from mess_t_vip_message. The day argument is
            // concatenated into the SQL as an integer. The selection matches the one that
            // DeleteVipMsgAllList removes.
            DataTable ds = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select top 1000 flow_id from mess_t_vip_message as a ");
            // A row qualifies if it is older than day days and was sent on either channel, or
            // older than 15 days and unsent on either channel. DateDiff(dd) counts day boundaries,
            // so with day = 30 a row stamped 31 days ago qualifies and one stamped 30 days ago
            // does not. For example, with day = 30, a 20-day-old row with send_flag '1' and
            // send_flag_wx '0' still qualifies through the second clause. A null oper_date makes
            // DateDiff null, so that row never qualifies.
            strSql.Append(" where (DateDiff(dd,a.oper_date,GETDATE())>" + day + " and (a.send_flag='1' or send_flag_wx='1')) ");
            strSql.Append(" or (DateDiff(dd,a.oper_date,GETDATE())>15 and (a.send_flag='0' or a.send_flag_wx='0')) ");
            string sqlWhere = strSql.ToString();
            ModSqlExecute mse = new ModSqlExecute();
            mse.Add(new SqlTranParm()
            {
                strSql = sqlWhere,
                Parm = null
            });
            // TOP has no ORDER BY, so which 1000 rows come back is up to SQL Server when more rows
            // qualify.
            ds = mse.SelectData(_serverName, _dataBase, _dbLogin, _dbPassword);
            return ds;
        }

        /// <summary>
        /// 我的短信历史清单（大于30天的）
        /// </summary>
        public bool DeleteVipMsgAllList(int day)
        {
            StringBuilder strSql = new StringBuilder();
            // n caps one delete at 1000 rows. Clearing a larger backlog takes repeated calls until
            // no rows qualify.
            int n = 1000;
            strSql.Append(" delete mess_t_vip_message where flow_id in( ");
            strSql.Append(" select top " + n + "  flow_id  from mess_t_vip_message as a ");
            // Repeats the filter of GetVipMsgAllList exactly, so both methods target the same set.
            // Changing one without the other makes the read no longer match what is deleted.
            strSql.Append(" where (DateDiff(dd,a.oper_date,GETDATE())>" + day + " and (a.send_flag='1' or send_flag_wx='1')) ");
            strSql.Append(" or (DateDiff(dd,a.oper_date,GETDATE())>15 and (a.send_flag='0' or a.send_flag_wx='0')) ");
            strSql.Append(" ) ");
            string sqlWhere = strSql.ToString();
            ModSqlExecute mse = new ModSqlExecute();
            mse.Add(new SqlTranParm()
            {
                strSql = sqlWhere,
                Parm = null
            });
            bool result = false;
            // The value from SubmitChanges is returned unchanged. The initial false only matters
            // if the assignment is never reached.
            result = mse.SubmitChanges(_serverName, _dataBase, _dbLogin, _dbPassword);
            return result;
        }

        /// <summary>
        /// 获取短信发送流水（大于15天的）
        /// </summary>
        /// <returns></returns>
        public DataTable GetFlowMsgAllList()
        {
            DataTable ds = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // Selects up to 1000 t_ms_mess_flow ids whose send_date is more than 15 day boundaries
            // in the past. This filter has a fixed threshold and no send-status test. Rows with a
            // null send_date never match.
            strSql.Append(" select top 1000 flow_id from t_ms_mess_flow as a where DateDiff(dd,a.send_date,GETDATE())>15    ");
            string sqlWhere = strSql.ToString();
            ModSqlExecute mse = new ModSqlExecute();
            mse.Add(new SqlTranParm()
            {
                strSql = sqlWhere,
                Parm = null
            });
            ds = mse.SelectData(_serverName, _dataBase, _dbLogin, _dbPassword);
            return ds;
        }

        /// <summary>
        /// 删除短信发送流水（大于15天的）
        /// </summary>
        public bool DeleteFlowMsgAllList()
        {
            StringBuilder strSql = new StringBuilder();
            int n = 1000;
            strSql.Append(" delete t_ms_mess_flow where flow_id in( ");
            // Uses the same filter as GetFlowMsgAllList inside the IN subquery, capped at n =
            // 1000. Because TOP has no ORDER BY, each call removes an unspecified 1000 of the
            // qualifying rows.
            strSql.Append(" select top " + n + " flow_id from t_ms_mess_flow as a where DateDiff(dd,a.send_date,GETDATE())>15 ");
            strSql.Append(" ) ");
            string sqlWhere = strSql.ToString();
            ModSqlExecute mse = new ModSqlExecute();
            mse.Add(new SqlTranParm()
            {
                strSql = sqlWhere,
                Parm = null
            });
            bool result = false;
            // The result comes straight from SubmitChanges, with no logging of its own.
            result = mse.SubmitChanges(_serverName, _dataBase, _dbLogin, _dbPassword);
            return result;
        }
    }
}
