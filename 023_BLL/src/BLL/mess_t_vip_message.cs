/*
 * Business-layer pass-through to the data-layer class of the same name, adding message rows and
 * counting rows for a flow number. Each method has an overload that also forwards server,
 * database, login and password to the data layer.
 */
using System;
using EVMETOR.AutoMess_SOLDABEX.Model;

namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    /// <summary>
    /// mess_t_vip_message
    /// </summary>
    public class mess_t_vip_message
    {
        private readonly DAL.mess_t_vip_message dal = new DAL.mess_t_vip_message();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public decimal Add(Model.mess_t_vip_message model)
        {
            return dal.Add(model);
        }

        public int CountByStoredSended(string flow_no, CommonEnum.MessReceiveType sendFlag)
        {
            string swhere = string.Empty;
            // flow_no goes inside a SQL string literal, so single quotes are doubled and null
            // becomes empty: A'1 becomes 'A''1'. The fragment starts with AND, so it is meant to
            // follow an existing condition.
            string safeFlowNo = (flow_no ?? string.Empty).Replace("'", "''");
            // Sms counts rows with send_flag 1 and send_flag_wx 1. Any other receive type counts
            // rows with send_flag 2 and send_flag_wx 0, 1 or the integer value of
            // WaitThirdPartySend, so messages still waiting on a third party are counted too.
            if (sendFlag == CommonEnum.MessReceiveType.Sms)
            {
                swhere = string.Format(" AND oper_type='O' AND flow_no='{0}' AND send_flag='{1}' AND send_flag_wx='1' ", safeFlowNo, 1);
            }
            else
            {
                swhere = string.Format(" AND oper_type='O' AND flow_no='{0}' AND send_flag='{1}' and (send_flag_wx='0' or send_flag_wx='1' or send_flag_wx='" + Convert.ToInt32(CommonEnum.MessStatus.WaitThirdPartySend).ToString() + "') ", safeFlowNo, 2);/*「等待第三方处理」的信息不能再发一次*/
            }
            return dal.CountBy(swhere);
        }

        /// <summary>
        /// Builds the same conditions as the other overload. Only the connection details handed to
        /// the DAL differ.
        /// </summary>
        public int CountByStoredSended(string flow_no, CommonEnum.MessReceiveType sendFlag, string ServerName, string DataBase, string DbLogin, string DbPassword)
        {
            string swhere = string.Empty;
            string safeFlowNo = (flow_no ?? string.Empty).Replace("'", "''");
            if (sendFlag == CommonEnum.MessReceiveType.Sms)
            {
                swhere = string.Format(" AND oper_type='O' AND flow_no='{0}' AND send_flag='{1}' AND send_flag_wx='1' ", safeFlowNo, 1);
            }
            else
            {
                swhere = string.Format(" AND oper_type='O' AND flow_no='{0}' AND send_flag='{1}' and (send_flag_wx='0' or send_flag_wx='1' or send_flag_wx='" + Convert.ToInt32(CommonEnum.MessStatus.WaitThirdPartySend).ToString() + "') ", safeFlowNo, 2);
            }
            return dal.CountBy(swhere, ServerName, DataBase, DbLogin, DbPassword);
        }

        public decimal Add(Model.mess_t_vip_message model, string ServerName, string DataBase, string DbLogin, string DbPassword)
        {
            return dal.Add(model, ServerName, DataBase, DbLogin, DbPassword);
        }
    }
}
