/*
 * Business-layer wrapper for item placement records, keyed by place number. Most members pass
 * their arguments unchanged to one BDItemPlaceDal and return its DataTable, PagingBase, bool, int
 * or StringBuilder result, so the rules about placements live in that DAL. GetItemPlace is the
 * exception: it is static, builds its own SQL and runs it through DBHelper without any instance or
 * DAL.
 */
#region 引用
using System.Collections.Generic;
using System.Data;
using System.Text;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
#endregion 引用

namespace EVMETOR.ISHOP4.BLL
{
    public class BDItemPlaceBLL : ICommBll
    {
        /// <summary>
        /// One DAL object is created with each BLL instance, and the instance members that read or
        /// write go through it.
        /// </summary>
        private BDItemPlaceDal _dal = new BDItemPlaceDal();
        #region ICommBLL 成员

        public DataTable Select()
        {
            return _dal.Select();
        }
        public bool Exists(string place_no)
        {
            return _dal.Exists(place_no);
        }

        public bool Exists(ICommModel objModel)
        {

            return _dal.Exists(objModel);
        }

        public int Insert(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// The whole list goes to the DAL in one call. Whether the batch is all-or-nothing, and
        /// what the returned int counts, is decided there.
        /// </summary>
        public int BatchInsert(List<ICommModel> objModel)
        {
            return _dal.BatchInsert(objModel);
        }
        public DataTable GetItemPlaceInfo(string strPlaceNo)
        {
            return _dal.GetItemPlaceInfo(strPlaceNo);
        }
        public int Update(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        public int Delete(ICommModel objModel)
        {
            return 0;
        }

        /// <summary>
        /// All eight arguments go through unchanged, including login branch, operator, area flag
        /// and trade type, so any scoping of visible places by login happens in the DAL. The
        /// PagingBase carries the page request in and the page of rows back.
        /// </summary>
        public PagingBase GetPlaceByID(string placeNo, string strQurey, string loginBranchNo, string operId, bool isArea, string areaNo, string tradeType, PagingBase pageModel)
        {
            return _dal.GetPlaceByID(placeNo, strQurey, loginBranchNo, operId, isArea, areaNo, tradeType, pageModel);
        }

        /// <summary>
        /// Same argument list as GetPlaceByID, except the first argument is a branch number instead
        /// of a place number.
        /// </summary>
        public PagingBase GetPlaceByBranchNo(string branchNo, string strQurey, string loginBranchNo, string operId, bool isArea, string areaNo, string tradeType, PagingBase pageModel)
        {
            return _dal.GetPlaceByBranchNo(branchNo, strQurey, loginBranchNo, operId, isArea, areaNo, tradeType, pageModel);
        }

        /// <summary>
        /// Narrower paged query with no login context: only a place number and a parent place are
        /// passed.
        /// </summary>
        public PagingBase GetPlaceByQuery(string placeNo, string parentPlace, PagingBase pageModel)
        {
            return _dal.GetPlaceByQuery(placeNo, parentPlace, pageModel);
        }
        /// <summary>
        /// 获取管理员下的上柜点
        /// </summary>
        /// <returns></returns>
        public static DataTable GetItemPlace()
        {
            // The query is built here instead of going through _dal, which is why this member can
            // be static.
            StringBuilder strSql = new StringBuilder();
            // There is no WHERE clause, so every placement row comes back with only its number and
            // name columns.
            strSql.Append(" select place_no,place_name from t_bd_item_place");
            return DBHelper.GetData(strSql.ToString());
        }
        public DataTable SelectByBranchNo(string branchNo)
        {
            return _dal.SelectByBranchNo(branchNo);
        }
        public DataTable SelectByPlaceNo(string placeNo)
        {
            return _dal.SelectByPlaceNo(placeNo);
        }
        public DataTable SelectByParentPlace(string parentPlace)
        {
            return _dal.SelectByParentPlace(parentPlace);
        }
        /// <summary>
        /// sbWhere is passed on as one string; this layer neither builds nor inspects it.
        /// </summary>
        public DataTable SelectByWhere(string sbWhere)
        {
            return _dal.SelectByWhere(sbWhere);
        }
        public DataTable SelectAllItemPlaceByParentPlace(string parentPlace)
        {
            return _dal.SelectAllItemPlaceByParentPlace(parentPlace);
        }
        public DataTable SelectImStockInfo(string placeNo)
        {
            return _dal.SelectImStockInfo(placeNo);
        }
        /// <summary>
        /// 删除上柜点资料
        /// </summary>
        /// <param name="placeNo"></param>
        /// <returns></returns>
        public int Delete(string placeNo)
        {
            // Deletes by place number through the DAL and returns its int result unchanged.
            return _dal.Delete(placeNo);
        }
        #endregion ICommBll 成员

        /// <summary>
        /// Returns a StringBuilder rather than a bool, so the answer for the numbers in placeNos
        /// comes back as text built by the DAL. The format of placeNos is also set there.
        /// </summary>
        public StringBuilder IsOrNotBranchExistPlaceNos(string branchNo, string placeNos)
        {
            return _dal.IsOrNotBranchExistPlaceNos(branchNo, placeNos);
        }
    }
}
