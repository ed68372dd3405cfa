/*
 * Checks whether a technician number exists by forwarding it to a BDTechnicianDal instance.
 */
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    public class BDTechnicianBll
    {
        private BDTechnicianDal _dal = new BDTechnicianDal();

        public bool Exists(string technician_no)
        {
            return _dal.Exists(technician_no);
        }
    }
}
