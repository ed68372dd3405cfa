/*
 * Wrapper over SYSWFTDal for entries keyed by appid and linked to a branch: list, fetch, insert,
 * update, delete and a paged select. Each method forwards to the DAL and returns its result.
 * Unlike the other wrappers it does not implement ICommBll, so its methods take plain strings
 * rather than ICommModel.
 */
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using System.Data;
using System.Linq;

namespace EVMETOR.ISHOP4.BLL
{
    public class SYSWFTBll
    {
        /// <summary>
        /// Created per instance and used by every method; the class keeps no other state.
        /// </summary>
        SYSWFTDal _dal = new SYSWFTDal();

        /// <summary>
        /// 查询微分销
        /// </summary>
        /// <returns></returns>
        public DataTable Select()
        {
            // Select maps to the DAL's GetWFTList, so the names differ between the two layers.
            return _dal.GetWFTList();
        }

        /// <summary>
        /// 查询微分销
        /// </summary>
        /// <returns></returns>
        public DataTable SelectByNo(string appid)
        {
            return _dal.GetWFTListByNo(appid);
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string appid)
        {
            return _dal.Delete(appid);
        }


        /// <summary>
        /// 是否存在该分店
        /// </summary>
        /// <returns></returns>
        public bool Exists(string branch_no)
        {
            // Checks by branch_no, not by appid.
            return _dal.Exists(branch_no);
        }


     
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="branch_no"></param>
        /// <param name="appid"></param>
        /// <param name="hlsNo"></param>
        /// <returns></returns>
        public int Update(string branch_no, string appid, string hlsNo)
        {
            // Arguments go in the order branch_no, appid, hlsNo, and the returned count is the
            // DAL's.
            return _dal.Update(branch_no, appid, hlsNo);
        }
       

        public PagingBase Select(string strClsNo, PagingBase pageModel)
        {
            return _dal.Select(strClsNo, pageModel);
        }

        public int Insert(string branch_no,string appid)
        {
            // Inserts with only the branch and appid; hlsNo is set through Update.
            return _dal.Insert(branch_no, appid);

        }


    }
}
