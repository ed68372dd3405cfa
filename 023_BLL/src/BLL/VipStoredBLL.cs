/*
 * Wraps VipStoredDAL. The DataTable that FindStoredExpireByWarnDay returns for a given day count
 * is mapped by DataTableTools into a list of StoredExpireWarn objects.
 */
using System.Collections.Generic;
using EVMETOR.AutoMess_SOLDABEX.DAL;
using EVMETOR.AutoMess_SOLDABEX.Model;
using EVMETOR.AutoMess_SOLDABEX.Comm;
using System.Data;

namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    public class VipStoredBLL
    {
        private VipStoredDAL dal { get; set; }
        public VipStoredBLL()
        {
            dal = new VipStoredDAL();
        }

        public List<StoredExpireWarn> FindStoredExpireWarnDay(int day)
        {
            DataTable DrInfo = dal.FindStoredExpireByWarnDay(day);
            List<StoredExpireWarn> lstStoredEx = DataTableTools.DataTableToList<StoredExpireWarn>(DrInfo);
            return lstStoredEx;
        }

    }
}
