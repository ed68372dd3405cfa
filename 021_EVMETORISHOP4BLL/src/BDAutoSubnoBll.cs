/*
 * Thin business-layer wrapper over BDAutoSubnoDal for records keyed by item_clsno together with a
 * decimal auto_num. Each method forwards its arguments unchanged to the DAL method of the same
 * name and returns its result.
 */
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using System.Data;

namespace EVMETOR.ISHOP4.BLL
{
    public class BDAutoSubnoBll:ICommBll
    {
        /// <summary>
        /// Created with each instance and used by every method; apart from this DAL object the
        /// class keeps no state.
        /// </summary>
        BDAutoSubnoDal _dal = new BDAutoSubnoDal();

        #region ICommBll 成员

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string item_clsno, decimal auto_num)
        {
            // Both key parts are needed to name one record; the pair is passed on exactly as
            // given.
            return _dal.Exists(item_clsno, auto_num);
        }


        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string item_clsno, decimal auto_num)
        {
            // Deletes by the same item_clsno and auto_num pair that Exists checks, and returns the
            // DAL's count.
            return _dal.Delete(item_clsno, auto_num);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        /// <summary>
        /// 查询前3000个记录信息
        /// </summary>
        /// <returns></returns>
        public DataTable Select()
        {
            // Returns the table built by the DAL's Select as-is; no paging or filtering is added
            // in this layer.
            return _dal.Select();
        }

        #endregion


    }
}
