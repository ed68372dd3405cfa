using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL.Bas;
using EVMETOR.ISHOP4.MODEL.Bas;
using System.Collections.Generic;
using System.Data;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// Batch item updates from the Bas namespaces, forwarded to ItemUpDateDal without changes.
    /// </summary>
    public class ItemUpDateBll
    {
        private ItemUpDateDal _sio = new ItemUpDateDal();

        /// <summary>
        /// 批量修改商品
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int UpdItems(Itemupdate model)
        {
            return _sio.UpdItems(model);
        }

        public int GetCount(string sql)
        {
            // sql is passed to the DAL as given, and the count is whatever the DAL computes from
            // it.
            return _sio.GetCount(sql);
        }

        /// <summary>
        /// 修改明细商品库存
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int UpdItemsOther(Itemupdate model)
        {
            return _sio.UpdItemsOther(model);
        }

        /// <summary>
        /// 检测商品是否可以淘汰
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool CheckItemStockForElimination(Itemupdate model)
        {
            // The bool is passed through unchanged, so the meaning of true is set by
            // ItemUpDateDal.
            return _sio.CheckItemStockForElimination(model);
        }

        /// <summary>
        /// 检测明细商品是否可以淘汰
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool CheckItemStockForEliminationOther(Itemupdate model)
        {
            return _sio.CheckItemStockForEliminationOther(model);
        }

        /// <summary>
        /// 更新商品销售旗标
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int UpdateItemSaleFlag(Itemupdate model)
        {
            return _sio.UpdateItemSaleFlag(model);
        }

        /// <summary>
        /// 更新明细商品销售、采购旗标
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int UpdateItemSaleFlagOther(Itemupdate model)
        {
            return _sio.UpdateItemSaleFlagOther(model);
        }

        /// <summary>
        /// 获取联营组合频道
        /// </summary>
        /// <returns></returns>
        public DataTable GetCombineByItemNos(Itemupdate model)
        {
            return _sio.GetCombineByItemNos(model);
        }

        /// <summary>
        /// 更新积分数
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int UpdateItemsVipAccNum(Itemupdate model)
        {
            return _sio.UpdateItemsVipAccNum(model);
        }

        /// <summary>
        /// 修改商品类别
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int UpdateProCode(Itemupdate model, string[] updateList, List<string> lstProcode)
        {
            // updateList and lstProcode reach the DAL as given, with no checks at this layer.
            return _sio.UpdateProCode(model, updateList, lstProcode);
        }
    }
}
