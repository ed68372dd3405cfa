using System.Data;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 调价单流水数据
    /// </summary>
    public class PCPriceFlowDetailBll : ICommBll
    {
        /// <summary>
        /// Every call goes straight to this DAL instance; no business rules are added here.
        /// </summary>
        PCPriceFlowDetailDal _dal = new PCPriceFlowDetailDal();

        #region ICommBll 成员

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        public bool Exists(decimal flow_id)
        {
            // Detail rows are keyed by flow id here; Delete1 below removes rows by sheet number
            // instead.
            return _dal.Exists(flow_id);
        }

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        /// <summary>
        /// 添加一条新记录
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 修改一条数据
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
        /// <param name="flow_id"></param>
        /// <returns></returns>
        public int Delete(decimal flow_id)
        {
            // Removes a single detail row by its flow id.
            return _dal.Delete(flow_id);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        /// <summary>
        /// 根据单号删除一条数据
        /// </summary>
        /// <param name="sheet_no">单号</param>
        /// <returns></returns>
        public int Delete1(string sheet_no)
        {
            // Removes rows by sheet number rather than flow id, so it can clear every detail line
            // of one sheet in one call.
            return _dal.Delete1(sheet_no);
        }

        /// <summary>
        /// 查询表数据
        /// </summary>
        /// <returns></returns>
        public DataTable Select()
        {
            // Returns the whole table with no filter.
            return _dal.Select();
        }

        #endregion ICommBll 成员
    }
}
