/*
 * Maintains color records and answers color and size queries. Insert, update and delete go through
 * BDBaseCodeDal in _bca and turn its affected-row count into a boolean. Every query and check
 * hands its arguments unchanged to BDColorAndSIzeDal in _dal and returns that result. Both DAL
 * objects are created with the instance and shared by all of its methods, and no call needs
 * another to have run first.
 */
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    public class BDColorAndSIze
    {
        /// <summary>
        /// Serves the write side: color rows are inserted, updated and deleted through the
        /// base-code DAL, not through the color/size DAL.
        /// </summary>
        BDBaseCodeDal _bca = new BDBaseCodeDal();
        /// <summary>
        /// Serves every read query, the existence and business checks, and DeleteAll.
        /// </summary>
        BDColorAndSIzeDal _dal = new BDColorAndSIzeDal();
        //增加一颜色
        public bool InsertNewColor(t_bd_base_code tc)
        {

            // Any count above zero means success, so an insert reporting 1 row gives true; a count
            // of zero or less gives false.
            if (_bca.Insert(tc) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        //更新颜色
        public bool UpateNewColor(t_bd_base_code tc)
        {
            // Uses the same rule as insert: false whenever the reported count is zero or less.
            if (_bca.Update(tc) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        //删除该颜色
        public bool DeleteColor(string colorId)
        { 
            // Passes the fixed string "CO" as the first argument together with the id; a count of
            // zero or less gives false.
            if (_bca.Delete("CO",colorId)<= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #region 自有方法

        /// <summary>
        /// 颜色/尺码组下拉列表
        /// </summary>
        public DataTable Select(string strClsGroupId, string colorId)
        {
            return _dal.Select(strClsGroupId, colorId);
        }
        /// <summary>
        /// 获取指定商品的颜色尺码列表
        /// </summary>
        /// <param name="strColorID">商品编码</param>
        /// <param name="strGroupID">组ID</param>
        /// <returns></returns>
        public DataTable SelectList(string strColorID, string strGroupID)
        {
            return _dal.SelectList(strColorID, strGroupID);
        }
        /// <summary>
        /// 获取指定商品的颜色尺码列表
        /// </summary>
        /// <param name="strColorID">商品编码</param>
        /// <param name="strGroupID">组ID</param>
        /// <returns></returns>
        public DataTable SelectListSize(string strColorID, string strGroupID)
        {
            return _dal.SelectListSize(strColorID, strGroupID);
        }
        /// <summary>
        /// 获取指定商品的颜色尺码列表
        /// </summary>
        /// <param name="strColorID">商品编码</param>
        /// <param name="strGroupID">组ID</param>
        /// <param name="strColorQuery">颜色查询条件</param>
        /// <returns></returns>
        public DataTable SelectList(string strColorID, string strGroupID, string strColorQuery)
        {
            return _dal.SelectList(strColorID, strGroupID, strColorQuery);
        }
        /// <summary>
        /// 商品颜色尺码列表(合并行)
        /// </summary>
        /// <param name="strItemNO">商品编码</param>
        /// <param name="strTitle">标签(颜色/尺码/颜色和尺码)</param>
        /// <returns></returns>
        public DataTable ColorList(string strItemNO, string strTitle)
        {
            return _dal.ColorList(strItemNO, strTitle);
        }
        /// <summary>
        /// 判断是否存在颜色记录
        /// </summary>
        /// <param name="code_ID"></param>
        /// <returns></returns>
        public bool ExistsColor(string code_ID)
        {
            return _dal.ExistsColor(code_ID);
        }
        #region 颜色查看

        /// <summary>
        /// 查询指定颜色信息(分页)
        /// </summary>
        public DataTable SelectAllColor(string colorId,PagingBase pageModel)
        {
            // This overload has no query text; the overload below adds a query string between the
            // id and the paging model.
            return _dal.SelectAllColor(colorId, pageModel);
        }

        /// <summary>
        /// 查询指定颜色信息
        /// </summary>
        public DataTable SelectColor(string colorId)
        {
            return _dal.SelectColor(colorId);
        }

        /// <summary>
        /// 查询指定颜色信息-根据查询条件(分页)
        /// </summary>
        public DataTable SelectAllColor(string colorId, string query, PagingBase pageModel)
        {
            return _dal.SelectAllColor(colorId, query, pageModel);
        }

        #endregion
        /// <summary>
        /// 校验是否存在颜色/尺码组的业务
        /// </summary>
        /// <param name="itemNo">商品编码</param>
        /// <param name="type">类型</param>
        /// <param name="code">条码编码</param>
        /// <returns>存在:true.不存在:false</returns>
        public bool CheckBusiness(string itemNo, string type, string code)
        {
            return _dal.CheckBusiness(itemNo, type, code);
        }

        /// <summary>
        /// 删除某分组下所有颜色
        /// </summary>
        /// <param name="strGroupID"></param>
        /// <returns></returns>
        public int DeleteAll(string strGroupID)
        {
            // Unlike DeleteColor, this returns the DAL's raw int instead of a boolean, and it goes
            // through _dal rather than _bca.
            return _dal.DeleteAll(strGroupID);
        }

        #endregion
    }
}
