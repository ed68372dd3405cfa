/*
 * Reads and writes tax ticket settings through TaxTicketSetDal: Insert and Update turn the DAL's
 * count into true when it is positive, and the two queries look up one record, as a model or as a
 * table, from a dictionary of conditions.
 */
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL.Rpt;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EVMETOR.ISHOP4.BLL
{
    public class TaxTicketSetBll
    {
         /// <summary>
         /// Starts as null and is assigned in the constructor, so every instance has its own DAL
         /// before any method runs.
         /// </summary>
         private TaxTicketSetDal _dal = null;
        public TaxTicketSetBll()
        {
             _dal= new TaxTicketSetDal();
        }

        public bool Insert(t_bd_tax_ticket_set entity)
        {
            // Success means the DAL returned a positive count.
            return _dal.Insert(entity) > 0;
        }

        public bool Update(t_bd_tax_ticket_set entity)
        {
            return _dal.Update(entity) > 0;
        }

        public t_bd_tax_ticket_set FirstOrDefault(Dictionary<string, string> conditions)
        {
            // The conditions dictionary goes to the DAL as is; what comes back when nothing
            // matches is up to the DAL.
            return _dal.FirstOrDefault(conditions);
        }

        /// <summary>
        /// 单张查询
        /// </summary>
        /// <param name="conditions">查询条件</param>
        /// <returns></returns>
        public DataTable FirstOrDefaultTable(Dictionary<string, string> conditions)
        {
            return _dal.FirstOrDefaultTable(conditions);
        }
    }
}
