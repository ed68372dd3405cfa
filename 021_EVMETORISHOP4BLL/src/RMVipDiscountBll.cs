/*
 * Business-layer class for the tier discount table. It holds one RMVipDiscountDal and passes every
 * call straight to the data-layer method of the same name with the same arguments, returning that
 * result unchanged. No method adds checks, caching or conversion, so the data layer alone decides
 * what happens on null, missing or duplicate keys. One record is addressed by a vip_type with an
 * acc_num value. The bulk Delete, Exists, ExistsVipType, Select and GetClsDiscount overloads take
 * only the vip_type.
 */
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using System.Collections.Generic;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 档次折扣表
    /// </summary>
    public class RMVipDiscountBll:ICommBll
    {
        /// <summary>
        /// Created with each BLL instance and never reassigned, so every call through one instance
        /// uses the same data-layer object.
        /// </summary>
        private readonly RMVipDiscountDal _dal = new RMVipDiscountDal();

        #region ICommBll 成员

        /// <summary>
        /// Key-based check on the vip_type and acc_num pair; the model overload below leaves it to
        /// the data layer to pick the key from the ICommModel.
        /// </summary>
        public bool Exists(string vip_type, decimal acc_num)
        {
            return _dal.Exists(vip_type, acc_num);
        }

        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }
        /// <summary>
        /// 增加一条数据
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
        public int Delete(string vip_type, decimal acc_num)
        {
            // Removes by the full vip_type and acc_num pair, unlike the one-argument Delete
            // further down, which passes only vip_type.
            return _dal.Delete(vip_type, acc_num);
        }

        //逻辑删除一条数据
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }
        /// <summary>
        /// 选择
        /// </summary>
        public DataTable Select()
        {
            return _dal.Select();
        }
        /// <summary>
        /// 获取单行数据
        /// </summary>
        public DataTable GetSingleRow(string typeid, decimal acc_num)
        {
            // The first argument is named typeid here but is forwarded in the same position where
            // the other overloads take vip_type.
            return _dal.GetSingleRow(typeid, acc_num);
        }
        /// <summary>
        /// 根据分页信息获取数据列表
        /// </summary>
        public PagingBase SelectAll(PagingBase pageModel)
        {
            return _dal.SelectAll(pageModel);
        }
        #endregion
        /// <summary>
        /// 删除一个类型下的所有档次折扣
        /// </summary>
        /// <param name="vip_type">会员类型</param>
        /// <returns></returns>
        public int Delete(string vip_type)
        {
            // With no acc_num to narrow it, the data layer receives only the type, and the int it
            // returns is passed back as is.
            return _dal.Delete(vip_type);
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="vip_type">会员类型</param>
        /// <returns></returns>
        public bool Exists(string vip_type)
        {
            return _dal.Exists(vip_type);
        }

        /// <summary>
        /// 判断该类型是否配置折扣
        /// </summary>
        /// <param name="vip_type">会员类型</param>
        /// <returns></returns>
        public bool ExistsVipType(string vip_type)
        {
            return _dal.ExistsVipType(vip_type);
        }

        /// <summary>
        /// 获取折扣
        /// </summary>
        public DataTable Select(string vip_type)
        {
            return _dal.Select(vip_type);
        }

        /// <summary>
        /// 设置会员折扣
        /// </summary>
        public int UpdateDiscount(MODEL.t_rm_vip_discount model)
        {
            return _dal.UpdateDiscount(model);
        }
        /// <summary>
        /// 获取单条折扣
        /// </summary>
        public DataTable Select(string vip_type, decimal accNum)
        {
            return _dal.Select(vip_type, accNum);
        }
        /// <summary>
        /// 设置单条会员折扣
        /// </summary>
        public int UpdateDiscount(MODEL.t_rm_vip_discount model, decimal oldNum)
        {
            // oldNum travels beside the model rather than inside it, so the data layer receives
            // both the model and a separate acc_num value.
            return _dal.UpdateDiscount(model, oldNum);
        }
        /// <summary>
        /// 总不折扣分类
        /// </summary>
        public DataTable GetClsDiscount(string vipType)
        {
            return _dal.GetClsDiscount(vipType);
        }

        /// <summary>
        /// 设置总不折扣分类
        /// </summary>
        public bool UpdateClsDiscount(string vipType, List<t_rm_vip_cls_discount> clsDisList, ref string err)
        {
            // err is passed by ref straight through, so whatever the data layer writes into it
            // reaches the caller together with the bool result.
            return _dal.UpdateClsDiscount(vipType, clsDisList, ref err);
        }
    }
}
