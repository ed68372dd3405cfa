/*
 * Runs the same expiring stored-value query as the SqlHelper-based version, but against the
 * database that a ProductDataInfo describes, through a lazily created DALService. The constructor
 * copies the product's server, database and login into properties. The first read of Dalservice
 * builds the connection service from them.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using EVMETOR.AutoMess_SOLDABEX.Model;

namespace EVMETOR.AutoMess_SOLDABEX.DAL
{
    public class VipStoredNewDAL
    {
        public string connString;
        public String ServerName { get; set; }
        public String DataBase { get; set; }
        public String DbLogin { get; set; }
        public String DbPassword { get; set; }
        /// <summary>
        /// Created on the first access of Dalservice and reused afterwards; property changes made
        /// after that first access do not reach the cached service.
        /// </summary>
        private IDAL _dalservice;
        public IDAL Dalservice
        {
            get
            {
                if (_dalservice == null)
                {
                    _dalservice = new DALService(ServerName, DataBase, DbLogin, DbPassword);   
                }
                return _dalservice;
            }
        }
        public ProductDataInfo ProductModel;
        public VipStoredNewDAL(ProductDataInfo p)
        {
            ServerName = p.ExampleName;
            DataBase = p.DBName;
            DbLogin = p.Account;
            DbPassword = p.Password;
            ProductModel = p;
        }

    

        public DataTable FindStoredExpireByWarnDay(int day)
        {
            DataTable dt = new DataTable();
            ModSqlNewExecute msql = new ModSqlNewExecute(ProductModel);
            // Reading Dalservice here builds the service on the first call, so the credentials set
            // in the constructor must already be in place.
            dt = Dalservice.GetData(CreateStoredExpireByWarnDaySql(day));
            return dt;
        }

        string CreateStoredExpireByWarnDaySql(int day)
        {
            StringBuilder sb = new StringBuilder();
            // Same filter as the other query builder: day is written into each {0}, selecting
            // records whose valid_date runs from now up to day days ahead.
            sb.AppendFormat(@"select 
s.sheet_no as StoredSheetNo,v.card_id AS VipCardId,v.branch_no AS VipBranchNo, r.server_name AS StoredPlanName,s.valid_date AS ExpireDate,v.mobile AS VipMobbile,v.vip_name AS VipFullName,v.openid AS VipOpenId
from t_rm_vip_stored s
left join t_rm_vip_storedinfo r with(nolock) on s.server_no=r.server_no
left join t_rm_vip_info v with(nolock) on s.card_id=v.card_id
where 
	(r.stored_flag='0' and r.begin_flag='0' and s.ret_num>0 and DATEADD(DD,{0},GETDATE())>s.valid_date and GETDATE()<=s.valid_date) 
	or (r.stored_flag='0' and r.begin_flag='1' and s.tot_num>s.ret_num and s.ret_num>0 and DATEADD(DD,{0},GETDATE())>s.valid_date and GETDATE()<=s.valid_date) 
	or (r.stored_flag<>'0' and r.begin_flag='0' and DATEADD(DD,{0},GETDATE())>s.valid_date and GETDATE()<=s.valid_date)
	or (r.stored_flag<>'0' and r.begin_flag='1' and ret_num<=-1 and DATEADD(DD,{0},GETDATE())>s.valid_date and GETDATE()<=s.valid_date)", day);
            return sb.ToString();
        }
    }
}
