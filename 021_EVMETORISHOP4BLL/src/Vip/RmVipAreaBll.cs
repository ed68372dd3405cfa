/*
 * Stores and reads member area records keyed by vip_card_id through one RmVipAreaDal. AddOrUpdate
 * decides between insert and update by first asking whether the key exists. List queries take a
 * where string that is passed straight to the DAL. GetModelList turns the first table of the
 * result into models by running each row through the DAL's row mapper.
 */
using EVMETOR.ISHOP4.MODEL.Vip;
using System.Collections.Generic;
using System.Data;

namespace EVMETOR.ISHOP4.BLL.Vip
{
    /// <summary>
    /// 会员区域分布信息表	
    /// </summary>
    public class RmVipAreaBll
    {
        /// <summary>
        /// readonly, so this DAL instance is fixed for the object's life.
        /// </summary>
        private readonly EVMETOR.ISHOP4.DAL.Vip.RmVipAreaDal dal = new EVMETOR.ISHOP4.DAL.Vip.RmVipAreaDal();
        /// <summary>
        /// 判断是先添加还是修改
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool AddOrUpdate(t_rm_vip_area model) {
            // Existence is checked first and then Add or Update runs as a separate call; the bool
            // result comes from whichever one ran.
            if (!Exists(model.vip_card_id))
            {
                return Add(model);
            }
            else {
                return Update(model);
            }
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string vip_card_id)
        {
            return dal.Exists(vip_card_id);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(t_rm_vip_area model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(t_rm_vip_area model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string vip_card_id)
        {

            return dal.Delete(vip_card_id);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public t_rm_vip_area GetModel(string vip_card_id)
        {

            return dal.GetModel(vip_card_id);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // Top limits the number of rows, and filedOrder is passed through as the sort order.
            return dal.GetList(Top, strWhere, filedOrder);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<t_rm_vip_area> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the returned DataSet is converted.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得会员区域分布信息表	泛型集合
        /// </summary>
        public List<t_rm_vip_area> DataTableToList(DataTable dt)
        {
            List<t_rm_vip_area> modelList = new List<t_rm_vip_area>();
            int rowsCount = dt.Rows.Count;
            // An empty table skips the loop and returns an empty list, never null.
            if (rowsCount > 0)
            {
                t_rm_vip_area model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Each row is mapped by the DAL, and rows it maps to null are left out, so the
                    // list can be shorter than the table.
                    model = dal.DataRowToModel(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Passes an empty where string; the DAL decides what an empty filter returns.
            return GetList("");
        }
    }
}
