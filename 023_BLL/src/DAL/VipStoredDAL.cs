/*
 * Fetches member stored-plan records that have an unsent message row. The SQL is built as text and
 * run through SqlHelper with an empty parameter array, and the rows come back as a DataTable.
 */
using System.Data;
using System.Data.SqlClient;
namespace EVMETOR.AutoMess_SOLDABEX.DAL
{
    public class VipStoredDAL
    {
        #region  ExtensionMethod

        public DataTable FindStoredExpireByWarnDay(int day)
        {
            DataTable dtResult = new DataTable();
            ModSqlExecute msql = new ModSqlExecute();
            dtResult = SqlHelper.GetData(CreateStoredExpireByWarnDaySql(day), new SqlParameter[] { });

            return dtResult;
        }



        private string CreateStoredExpireByWarnDaySql(int day)
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            // The left joins keep stored rows that lack plan or member info and leave NULL in
            // those columns. The inner join keeps a stored row once for each message row on its
            // card whose oper_type is 'O' and send_flag '0'.
            sbSql.AppendFormat(@"select  CONVERT(nvarchar(20),ms.flow_id) as  flow_id,
s.sheet_no as StoredSheetNo,v.card_id AS VipCardId,v.branch_no AS VipBranchNo, r.server_name AS StoredPlanName,s.valid_date AS ExpireDate,v.mobile AS VipMobbile,v.vip_name AS VipFullName,v.openid AS VipOpenId
from t_rm_vip_stored s
left join t_rm_vip_storedinfo r with(nolock) on s.server_no=r.server_no
left join t_rm_vip_info v with(nolock) on s.card_id=v.card_id
inner join mess_t_vip_message ms on s.card_id=ms.card_id
where ms.oper_type='O' and ms.send_flag='0'", day);

            

            return sbSql.ToString();
        }

        #endregion  ExtensionMethod
    }
}
