/*
 * Saves travel default settings and reads them by info and default type, forwarding both calls to
 * one DAL instance.
 */
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    public class BDTravelDefaultSetBll
    {
        /// <summary>
        /// Public, so callers can reach or replace the DAL directly.
        /// </summary>
        public BDTravelDefaultSetDal _dal = new BDTravelDefaultSetDal();

        public int SaveDefaultSet(t_bd_travel_defaultset model)
        {
            return _dal.SaveDefaultSet(model);
        }

        public DataTable GetValByType(string info_type, string default_type)
        {
            return _dal.GetValByType(info_type, default_type);
        }
    }
}
