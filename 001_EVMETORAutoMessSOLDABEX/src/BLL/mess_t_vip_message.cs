/*
 * Business wrapper over the DAL class of the same name: Add inserts a message record, and
 * CountByStoredSended counts records for one flow number in a given send state. Each has an
 * overload that hands an explicit server, database, login and password to the DAL. Both count
 * overloads build identical condition text and differ only in how the DAL is reached.
 */
using System;
using EVMETOR.AutoMess_SOLDABEX.Comm;
using EVMETOR.AutoMess_SOLDABEX.Model;
namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
	/// <summary>
	/// mess_t_vip_message
	/// </summary>
	public class mess_t_vip_message
	{
		/// <summary>
		/// One DAL instance per wrapper, shared by every method.
		/// </summary>
		private readonly EVMETOR.AutoMess_SOLDABEX.DAL.mess_t_vip_message dal=new EVMETOR.AutoMess_SOLDABEX.DAL.mess_t_vip_message();
		public mess_t_vip_message()
		{}
		#region  BasicMethod


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public decimal Add(EVMETOR.AutoMess_SOLDABEX.Model.mess_t_vip_message model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 根据流水号将过程数据停留在PC中的条数
        /// </summary>
        /// <param name="flow_no">验配流水号</param>
        public int CountByStoredSended(string flow_no, CommonEnum.MessReceiveType sendFlag)
        {
            string strWhere = string.Empty;
            // Single quotes are doubled so the flow number stays inside its quoted literal, e.g.
            // O'B becomes O''B; a null flow_no formats as empty, giving flow_no=''.
            string safeFlowNo = flow_no == null ? null : flow_no.Replace("'", "''");
            // Sms counts rows with oper_type O and both send_flag and send_flag_wx at '1'; every
            // other receive type counts send_flag '2' with send_flag_wx '0' or '1'.
            if (sendFlag == CommonEnum.MessReceiveType.Sms)
            {
                strWhere = string.Format(" AND oper_type='O' AND flow_no='{0}' AND send_flag='1' AND send_flag_wx='1' ", safeFlowNo);
            }
            else
            {
                strWhere = string.Format(" AND oper_type='O' AND flow_no='{0}' AND send_flag='2' and (send_flag_wx='0' or send_flag_wx='1') ", safeFlowNo);
            }

            return dal.CountBy(strWhere);
        }

        /// <summary>
        /// 根据流水号将过程数据停留在PC中的条数
        /// </summary>
        /// <param name="flow_no">验配流水号</param>
        public int CountByStoredSended(string flow_no, CommonEnum.MessReceiveType sendFlag, string ServerName, string DataBase, string DbLogin, string DbPassword)
        {
            string strWhere = string.Empty;
            // Same quoting and the same two conditions as the overload above.
            string safeFlowNo = flow_no == null ? null : flow_no.Replace("'", "''");
            if (sendFlag == CommonEnum.MessReceiveType.Sms)
            {
                strWhere = string.Format(" AND oper_type='O' AND flow_no='{0}' AND send_flag='1' AND send_flag_wx='1' ", safeFlowNo);
            }
            else
            {
                strWhere = string.Format(" AND oper_type='O' AND flow_no='{0}' AND send_flag='2' and (send_flag_wx='0' or send_flag_wx='1') ", safeFlowNo);
            }

            return dal.CountBy(strWhere, ServerName, DataBase, DbLogin, DbPassword);
        }

        public decimal Add(EVMETOR.AutoMess_SOLDABEX.Model.mess_t_vip_message model, string ServerName, string DataBase, string DbLogin, string DbPassword)
        {
            return dal.Add(model, ServerName, DataBase, DbLogin, DbPassword);
        }
        #endregion  BasicMethod
	}
}
