/*
 * Forwards delivery-area operations to BDDeliveryStaffAreaDal through two instances. _dal serves
 * the ICommBll methods and GetMoreSupId, while _dal2 serves the staff-assignment methods.
 * UpdateOrIns combines both: it reads the staff already assigned to an area through _dal, and adds
 * a new assignment through _dal2 only when the area has none. Everywhere else the DAL results are
 * returned unchanged.
 */
using System.Collections.Generic;
using System.Data;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;
namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 数据层供外部调用接口的类
    /// </summary>
    public class BDDeliveryStaffAreaBll: ICommBll
    {
        BDDeliveryStaffAreaDal _dal = new BDDeliveryStaffAreaDal();
        /// <summary>
        /// A second, separate instance of the same DAL type. The methods that add, list, replace or
        /// remove staff-area links use it, and UpdateOrIns uses both instances.
        /// </summary>
        BDDeliveryStaffAreaDal _dal2 = new BDDeliveryStaffAreaDal();
        /// <summary>
        /// 是否存在当前实体
        /// </summary>
        /// <returns>true存在</returns>
        public bool Exists(string area_id)
        {
            return _dal.Exists(area_id);
        }
        /// <summary>
        /// 获取该区域的送奶员编号
        /// </summary>
        /// <param name="area_id"></param>
        /// <returns></returns>
        public List<string> GetMoreSupId(string area_id)
        {
            return _dal.GetMoreSupId(area_id);
            
        }

        /// <summary>
        /// 是否存在当前模型实体
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        /// <summary>
        /// 新增数据，返回新增数量
        /// </summary>
        /// <param name="objModel">COD_USERScommModel</param>
        /// <returns>int</returns>
        public int Insert(ICommModel objModel)
        {
          return _dal.Insert(objModel);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="objModel">COD_USERScommModel</param>
        /// <returns>int</returns>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <returns>int</returns>
        public int Delete(string area_id)
        {
            return _dal.Delete(area_id);
        }

        /// <summary>
        /// 删除传入的Model
        /// </summary>
        /// <param name="objModel">objModel</param>
        /// <returns>int</returns>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        /// <summary>
        /// 选择数据
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable Select()
        {
            return _dal.Select();
        }
        /// <summary>
        /// Adds one area-staff link through _dal2 and returns its row count. Unlike UpdateOrIns, it
        /// does no check for other staff already in the area.
        /// </summary>
        public int Insert(string area_id, string delivery_staff_id)
        {
            return _dal2.Insert(area_id, delivery_staff_id);
        }
        public DataTable GetInfo(string delivery_staff_id)
        {
            return _dal2.GetInfo(delivery_staff_id);
        }
        /// <summary>
        /// 事务修改
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool UpdateList(List<t_bd_delivery_staff_area> list)
        {
            return _dal2.UpdateList(list);
        }
        /// <summary>
        /// 事务新增
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool InsertList(List<t_bd_delivery_staff_area> list)
        {
            return _dal2.InsertList(list);
        }
        public bool DeleteByStaffId(string delivery_staff_id)
        {
       
            return _dal2.DeleteByStaffId(delivery_staff_id);

        }
        /// <summary>
        /// 判断先查询是否存在，然后决定插入或更新方法
        /// </summary>
        /// <param name="area"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool UpdateOrIns(t_bd_delivery_staff_area area,out string msg)
        {
            // msg stays empty on every path except the rejection below, so a false result with an
            // empty msg means the insert wrote no row.
            msg = "";
            bool isTrue = true;
            List<string> delivery = _dal.GetMoreSupId(area.area_id);
            // When the area already has staff, nothing is written; the loop only checks that every
            // listed id equals area.delivery_staff_id. Example: list ["A"] with staff "A" returns
            // true without an insert. List ["A","B"] with staff "A" passes the first entry, then
            // stops at "B" with false and the rejection message.
            if (delivery.Count > 0)//该区域存在送奶员
            {
                foreach (string str in delivery)
                {
                    if (str != area.delivery_staff_id)
                    {
                        //该区域第一个送奶员和将要新增的送奶员不匹配,不允许新增
                        msg = "该送奶区域" + area.area_id + " :已经有其他送奶员";
                        isTrue = false;
                        break;
                    }
                    else
                        isTrue = true;

                }
            }
            else //不存在则插入
            {
                // Only reached for an area with no staff; a positive row count from the DAL is
                // taken as success.
                isTrue = _dal2.Insert(area.area_id, area.delivery_staff_id) > 0 ? true : false;

            }
            return isTrue;
        }

    }
}
