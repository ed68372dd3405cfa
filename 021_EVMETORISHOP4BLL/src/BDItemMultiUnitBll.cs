using System.Collections.Generic;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// Multi-unit group operations, all forwarded to BDItemMultiUnitDal.
    /// </summary>
    public class BDItemMultiUnitBll
    {
        private BDItemMultiUnitDal _dal = new BDItemMultiUnitDal();

        /// <summary>
        /// 判断该记录是否存在，根据主键 or unique判断
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Exists(string unitId)
        {
            return _dal.Exists(unitId);
        }

        /// <summary>
        /// 校验明细商品是否在当前单位组内
        /// </summary>
        /// <param name="itemNo">商品编码</param>
        /// <returns>存在:true.不存在:false</returns>
        public bool ExistsItem(string itemNo)
        {
            return _dal.ExistsItem(itemNo);
        }

        /// <summary>
        /// 批量增加记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Insert(List<t_bd_item_multi_unit> bdItemMutliUnit)
        {
            // The whole list goes to the DAL in one InsertList call, and the single bool covers
            // the batch.
            return _dal.InsertList(bdItemMutliUnit);
        }

        /// <summary>
        /// 修改单位组名
        /// </summary>
        /// <param name="unitId">单位组ID</param>
        /// <param name="unitName">单位组名</param>
        /// <returns>成功:true，失败:false</returns>
        public bool UpdateUnitName(string unitId, string unitName)
        {
            return _dal.UpdateUnitName(unitId, unitName);
        }

        /// <summary>
        /// 删除明细信息
        /// </summary>
        /// <param name="unitId"></param>
        /// <returns></returns>
        public bool Delete(string unitId)
        {
            return _dal.Delete(unitId);
        }

        /// <summary>
        /// 查询单位
        /// </summary>
        /// <param name="unitId">单位</param>
        /// <returns></returns>
        public DataTable SelectList(string unitId,string branch_no)
        {
            // branch_no is passed along with the unit id, although the summary above lists only
            // unitId.
            return _dal.SelectList(unitId,branch_no);
        }
        /// <summary>
        /// 查单位组
        /// </summary>
        /// <returns></returns>
        public DataTable GetList()
        {
            return _dal.GetList();
        }
        /// <summary>
        /// 查单位组数
        /// </summary>
        /// <returns></returns>
        public int GetListCount()
        {
            // This is a separate query from GetList, so the count can differ from an earlier
            // GetList result if data changes in between.
            return _dal.GetListCount();
        }

        /// <summary>
        /// 查询多单位商品
        /// </summary>
        /// <param name="pageModel">分页库</param>
        /// <returns>多单位商品LIST</returns>
        public PagingBase GetPageData(PagingBase pageModel)
        {
            // The PagingBase returned is the DAL's, not necessarily the instance passed in.
            return _dal.GetPageData(pageModel);
        }
    }
}
