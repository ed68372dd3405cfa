/*
 * Lists stored-value records whose valid_date lies between now and a given number of days ahead,
 * joined with their plan and member details, by running a generated query through SqlHelper.
 */
using System.Linq;
using System.Text;
using System.Data;

namespace EVMETOR.AutoMess_SOLDABEX.DAL
{
    public class VipStoredDAL
    {
        public DataTable FindStoredExpireByWarnDay(int day)
        {
            DataTable dt = new DataTable();
            ModSqlExecute msql = new ModSqlExecute();
            dt=SqlHelper.GetData(CreateStoredExpireByWarnDaySql(day));
            return dt;
        }

        string CreateStoredExpireByWarnDaySql(int day)
        {
            StringBuilder sb=new StringBuilder ();
            // The day count is written into each {0}. Every OR branch requires GETDATE() <=
            // valid_date < GETDATE()+day, so with day=3 a record expiring in two days matches and
            // one expiring in four does not. Each branch compares r.stored_flag with '0', so rows
            // with no matching plan (r null) fail all four branches.
            sb.AppendFormat (@"select 
s.sheet_no as StoredSheetNo,v.card_id AS VipCardId,v.branch_no AS VipBranchNo, r.server_name AS StoredPlanName,s.valid_date AS ExpireDate,v.mobile AS VipMobbile,v.vip_name AS VipFullName,v.openid AS VipOpenId
from t_rm_vip_stored s
left join t_rm_vip_storedinfo r with(nolock) on s.server_no=r.server_no
left join t_rm_vip_info v with(nolock) on s.card_id=v.card_id
where 
	(r.stored_flag='0' and r.begin_flag='0' and s.ret_num>0 and DATEADD(DD,{0},GETDATE())>s.valid_date and GETDATE()<=s.valid_date) 
	or (r.stored_flag='0' and r.begin_flag='1' and s.tot_num>s.ret_num and s.ret_num>0 and DATEADD(DD,{0},GETDATE())>s.valid_date and GETDATE()<=s.valid_date) 
	or (r.stored_flag<>'0' and r.begin_flag='0' and DATEADD(DD,{0},GETDATE())>s.valid_date and GETDATE()<=s.valid_date)
	or (r.stored_flag<>'0' and r.begin_flag='1' and ret_num<=-1 and DATEADD(DD,{0},GETDATE())>s.valid_date and GETDATE()<=s.valid_date)",day);
            return sb.ToString();
        }
    }
}
