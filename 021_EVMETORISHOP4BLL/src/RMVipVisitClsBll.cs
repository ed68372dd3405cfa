/*
 * Manages visit type records keyed by visit_typeno and implements ICommBll. Each method forwards
 * its arguments to one RMVipVisitClsDal and returns the result unchanged. This includes the paged
 * type search and the name lookup by type number.
 */
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
namespace EVMETOR.ISHOP4.BLL
{
    public class RMVipVisitClsBll : ICommBll
    {
        /// <summary>
        /// Per-instance data object and the class's only state.
        /// </summary>
        private RMVipVisitClsDal _dal = new RMVipVisitClsDal();

        #region ICommBll 成员

        public bool Exists(string visit_typeno)
        {
            return _dal.Exists(visit_typeno);
        }

        public bool Exists(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Exists(objModel);

        }

        public int Insert(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        public int Update(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        public int Delete(string visit_typeno)
        {
            return _dal.Delete(visit_typeno);
        }

        /// <summary>
        /// 根据类别编号删除
        /// </summary>
        /// <param name="objModel">类别编号实体</param>
        /// <returns></returns>
        public int Delete(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public DataTable Select()
        {
            return _dal.Select();
        }
        #endregion

        /// <summary>
        /// 根据回访类别编号查询
        /// </summary>
        /// <returns></returns>
        public PagingBase SelectVisitType(string visit_typeno, PagingBase pageModel)
        {
            // The type number comes first and the page model second; the returned PagingBase comes
            // from the data layer.
            return _dal.SelectVisitType(visit_typeno, pageModel);

        }
        /// <summary>
        /// 判断是否存在回访对象接口实现
        /// </summary>
        /// <param name="visitTypeNo">回访类别编号</param>
        /// <returns></returns>
        public DataTable ExistsVisitType(string visitTypeNo)
        {
            // Despite the Exists-style name, the answer is a DataTable rather than a bool.
            return _dal.ExistsVisitType(visitTypeNo);
        }
        /// <summary>
        /// 判断如机回访类别管理界面中的类别是否存在
        /// 根据编码获取回访类别名称的方法
        /// </summary>
        /// <param name="TypeNo"></param>
        /// <returns></returns>
        public string GetObjectTypeNameByTypeNo(string TypeNo)
        {
            // Returns the data layer's string as is; the data layer also decides what comes back
            // for an unknown number.
            return _dal.GetObjectTypeNameByTypeNo(TypeNo);
        }
    }
}
