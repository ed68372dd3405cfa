/*
 * Manages the mapping between branch numbers and shop ids through SYSKLKLShopidDal: existence
 * checks, insert with check, paged search, update, lookup and delete. Exists and CheckBranch turn
 * the DAL's integer into true when it is positive. The other methods return the DAL's results
 * unchanged.
 */
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using System.Collections.Generic;
using System.Data;

namespace EVMETOR.ISHOP4.BLL
{
    public class SYSKLKLShopidBll
    {
        private SYSKLKLShopidDal _dal = new SYSKLKLShopidDal();
        public bool Exists(string shopid)
        {
            // True when the DAL reports a positive count for this shop id.
            return _dal.Exists(shopid) > 0;
        }

        public bool CheckBranch(string branch_no)
        {
            // Same rule for a branch number: any positive count means true.
            return _dal.CheckBranch(branch_no) > 0;
        }

        /// <summary>
        /// The DAL both checks and inserts; the returned integer is its own, unchanged.
        /// </summary>
        public int CheckAndInsert(t_sys_branch_shopid model)
        {
            return _dal.CheckAndInsert(model);
        }
        public PagingBase SelectAll(PagingBase pageModel, string strKeyword, Dictionary<string, string> conditions)
        {
            return _dal.SelectAll(pageModel, strKeyword, conditions);
        }
        public int UpdatePart(t_sys_branch_shopid model)
        {
            return _dal.UpdatePart(model);
        }
        /// <summary>
        /// Both the branch number and the shop id are passed, so a lookup is keyed on the pair.
        /// </summary>
        public DataTable SelectById(string branchNo, string shopid)
        {
            return _dal.SelectById(branchNo,shopid);
        }

        /// <summary>
        /// Delete is also keyed on the branch and shop id pair.
        /// </summary>
        public int DeletePart(string branchNo,string shopId)
        {
            return _dal.DeletePart(branchNo, shopId);
        }
    }
}
