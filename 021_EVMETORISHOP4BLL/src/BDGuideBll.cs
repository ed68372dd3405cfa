/*
 * Business layer for guide records (导购员): each method hands its arguments unchanged to one
 * BDGuideDal and returns what that call returns. No checks, transactions or exception handling are
 * added, so results and exceptions are those of the data layer.
 */
using System.Linq;
using System.Data;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 导购员
    /// </summary>
    public class BDGuideBll : ICommBll
    {
        /// <summary>
        /// One data-layer instance is created with each BLL object and shared by all of its
        /// methods; the class keeps no other state.
        /// </summary>
        private BDGuideDal _dal = new BDGuideDal();

        #region 为ICommBll接口实现的方法
        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="guide_no"></param>
        /// <returns></returns>
        public bool Exists(string guide_no)
        {
            // The guide number is not trimmed or null-checked here before the lookup.
            return _dal.Exists(guide_no);
        }
        /// <summary>
        /// 是否存在
        /// </summary>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }
        /// <summary>
        /// 添加
        /// </summary>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable Select()
        {
            return _dal.Select();
        }

        /// <summary>
        /// Goes to the data layer's keyed Select overload; the key is not trimmed or validated on
        /// the way.
        /// </summary>
        public DataTable Select(string key)
        {
            return _dal.Select(key);
        }

        #endregion  为ICommBll接口实现的方法
    }
}
