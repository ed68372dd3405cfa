/*
 * Gives the pages one entry point for VIP card-type data: type records, area lookups, upgrade and
 * downgrade rules, multi-threshold amounts and everyday low-price lists. Each method passes its
 * arguments straight to one RMVipTypeDal held in _dal and returns that result unchanged. No method
 * here adds checks, caching or transactions. Area-aware reads take the login branch, the
 * area-management setting, the area-login flag and the area number, and hand all four down
 * together. No call order is required between methods.
 */
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
namespace EVMETOR.ISHOP4.BLL
{
    public class RMVipTypeBll : ICommBll
    {
        /// <summary>
        /// Per-instance data object, built by the field initializer and shared by every method in
        /// the class.
        /// </summary>
        private RMVipTypeDal _dal = new RMVipTypeDal();

        #region ICommBll 成员

        public bool Exists(string type_id)
        {
            return _dal.Exists(type_id);
        }

        public bool Exists(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        /// <summary>
        /// Answers for one card type; GetVipMultiAccAmt reads these rows and SaveVipMultiAccAmt
        /// writes them.
        /// </summary>
        public bool ExistMultiAccAmt(string cardType)
        {
            return _dal.ExistMultiAccAmt(cardType);
        }


        public int Insert(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        public int Update(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        public int Delete(string type_id)
        {
            return _dal.Delete(type_id);
        }

        public int Delete(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        /// <summary>
        /// This five-argument overload sits beside the parameterless Select below. ddlValue
        /// defaults to an empty string when omitted and is forwarded as given.
        /// </summary>
        public DataTable Select(string loginBranchNo, string vipManageByArea, bool isAreaLogin, string areaNo, string ddlValue = "")
        {
            return _dal.Select(loginBranchNo, vipManageByArea, isAreaLogin, areaNo, ddlValue);
        }
        #endregion

        /// <summary>
        /// Parameterless read that takes no area arguments, unlike the overload above.
        /// </summary>
        public DataTable Select()
        {
            return _dal.Select();
        }

        /// <summary>
        ///销售设置时，VIP卡片类型中，是否存在相同的卡片类型
        /// </summary>
        /// <returns></returns>
        public bool IsExistsSameTypeName(string typeName, string typeID)
        {
            // The name and the ID go to the data layer together, and the data layer alone decides
            // the bool.
            return _dal.IsExistsSameTypeName(typeName, typeID);
        }

        /// <summary>
        /// 获取VIP类别设置原始数据  
        /// </summary>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        public PagingBase GetVipTypeInfo(PagingBase pageModel, string type_id)
        {
            // The PagingBase passed in is handed down with type_id, and the PagingBase the data
            // layer returns is given back unchanged.
            return _dal.GetVipTypeInfo(pageModel, type_id);
        }

        /// <summary>
        /// 获取一级片区信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetBranchAreaLevel1()
        {
            return _dal.GetBranchAreaLevel1();
        }

        /// <summary>
        /// 获取片区信息
        /// </summary>
        /// <param name="areaNo"></param>
        /// <returns></returns>
        public DataTable GetBranchArea(string areaNo)
        {
            return _dal.GetBranchArea(areaNo);
        }

        /// <summary>
        /// 查询片区内是否存在VIP
        /// </summary>
        /// <param name="branch_clsno"></param>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public bool IsExistVipInArea(string branch_clsno, string typeid)
        {
            return _dal.IsExistVipInArea(branch_clsno, typeid);
        }

        /// <summary>
        /// 获得实体代码
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public DataTable GetVipTypeById(string typeId)
        {
            return _dal.GetVipTypeById(typeId);
        }

        /// <summary>
        /// 按查询语句进行查询
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public DataTable SelectTable(string query)
        {
            // The query text is forwarded unchanged; nothing here inspects or alters it before the
            // data layer receives it.
            return _dal.SelectTable(query);
        }

        /// <summary>
        /// 按查询语句进行查询
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public DataTable SelectSavTable(string query)
        {
            // Same shape as SelectTable, but routed to SelectSavTable in the data layer.
            return _dal.SelectSavTable(query);
        }

        /// <summary>
        /// 排除不存在的门店
        /// </summary>
        /// <param name="login_branch_no"></param>
        /// <param name="vipManageByArea"></param>
        /// <param name="isAreaLogin"></param>
        /// <param name="areNo"></param>
        /// <returns></returns>
        public DataTable getVipTypeInfoByArea(string login_branch_no, string vipManageByArea, bool isAreaLogin, string areNo)
        {
            // Takes the same four area arguments as the five-argument Select, without the dropdown
            // value.
            return _dal.getVipTypeInfoByArea(login_branch_no, vipManageByArea, isAreaLogin, areNo);
        }

        /// <summary>
        /// 获取VIP类型名称
        /// </summary>
        public DataTable getVipTypeInfo()
        {
            // Parameterless overload; the string overload below also passes an area number.
            return _dal.getVipTypeInfo();
        }

        /// <summary>
        /// 根据区域获取对应的支持音臀类型
        /// </summary>
        /// <param name="areaNo"></param>
        /// <returns></returns>
        public DataTable getVipTypeInfo(string areaNo)
        {
            return _dal.getVipTypeInfo(areaNo);
        }
        /// <summary>
        /// 检查当前卡号是否已经存在
        /// </summary>
        /// <returns></returns>
        public bool IsTypeExistsBll(string typeId)
        {
            // Checks by type ID through a different data-layer method than Exists(string),
            // although both take a single string.
            return _dal.IsTypeExistsBll(typeId);
        }

        ///<summary>
        ///VIP类别升降级管理修改t_rm_vip_type数据
        ///<param name=" model " >数据实体</param>

        //    
        //   实现说明：
        //  1.更新t_rm_vip_type升级条件    
        ///</summary>
        public int UpdateVipType(t_rm_vip_type model)
        {
            // The whole model goes to the data layer, which decides which fields are written.
            return _dal.UpdateVipType(model);
        }

        public DataTable GetVipTypeAcc()
        {
            return _dal.GetVipTypeAcc();
        }

        /// <summary>
        /// 修改升降级信息,因为会员是可以附属于门店的，所以添加区域公司参数
        /// </summary>
        /// <param name="type_id"></param>
        /// <param name="update_acc"></param>
        /// <param name="update_amt"></param>
        /// <param name="oper_id"></param>
        /// <param name="rdoUpgrade"></param>
        /// <returns></returns>
        public int UpdateVipUpgrade(string type_id, string update_acc, string update_amt, string oper_id, string rdoUpgrade1, string allowdown)
        {
            // The six strings are forwarded by position. Swapping any two at a call site still
            // compiles but sends values to the wrong parameter.
            return _dal.UpdateVipUpgrade(type_id, update_acc, update_amt, oper_id, rdoUpgrade1, allowdown);
        }


        /// <summary>
        /// 修改升降级信息,因为会员是可以附属于门店的，所以添加区域公司参数(添加区域编号方法)
        /// </summary>
        /// <param name="type_id"></param>
        /// <param name="update_acc"></param>
        /// <param name="update_amt"></param>
        /// <param name="oper_id"></param>
        /// <param name="rdoUpgrade"></param>
        /// <returns></returns>
        public bool UpdateVipUpgradeExit(string typeID, string rdoUpgrade, string update_acc, string update_amt, string areaNo)
        {
            // Parameter order differs from UpdateVipUpgrade: the upgrade flag comes second here
            // and areaNo comes last. The result is also a bool rather than an int.
            return _dal.UpdateVipUpgradeExit(typeID, rdoUpgrade, update_acc, update_amt, areaNo);
        }
        public DataTable GetUpgradeList()
        {
            return _dal.GetUpgradeList();
        }

        /// <summary>
        /// 获取升降级VIP类别原始数据
        /// </summary>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        public PagingBase GetUpgradeAll(PagingBase pageModel)
        {
            return _dal.GetUpgradeAll(pageModel);
        }

        public DataTable GetVipMultiAccAmt(string cardType)
        {
            return _dal.GetVipMultiAccAmt(cardType);
        }

        /// <summary>
        /// mesg is passed by reference, so any message the data layer sets is visible to the caller
        /// after the call, whatever the bool result.
        /// </summary>
        public bool SaveVipMultiAccAmt(string strMulti, string cardType, string operID, ref string mesg)
        {
            return _dal.SaveVipMultiAccAmt(strMulti, cardType, operID, ref mesg);
        }

        /// <summary>
        /// 保存vip天天低价
        /// </summary>
        /// <param name="strMulti"></param>
        /// <param name="mesg"></param>
        /// <returns></returns>
        public bool SaveVipDayDis(string strMulti, string strGoodsMult, ref string mesg)
        {
            // Uses the same ref pattern as SaveVipMultiAccAmt, so read mesg after the call for the
            // data layer's message.
            return _dal.SaveVipDayDis(strMulti, strGoodsMult, ref mesg);
        }

        public PagingBase GetVipDayDis(PagingBase pageModel)
        {
            return _dal.GetVipDayDis(pageModel);
        }

        public PagingBase GetVipDayDisGoodsItem(PagingBase pageModel)
        {
            // Forwards to the data layer's GetVipDayGoodDis, whose name differs from this
            // method's; search for that name when tracing the query.
            return _dal.GetVipDayGoodDis(pageModel);
        }

        /// <summary>
        /// 商品
        /// </summary>
        /// <returns></returns>
        public int GetVipDayDisGoodsItemCount()
        {
            // Takes no arguments, so nothing passed from here filters the count it returns.
            return _dal.GetVipDayDisGoodsItemCount();
        }

        public int GetVipDayDisCount()
        {
            // Like GetVipDayDisGoodsItemCount, this takes no filter arguments.
            return _dal.GetVipDayDisCount();
        }
        public DataTable GetVipType(string cardType)
        {
            // Reads by card type; GetVipTypeById reads by type ID through a separate data-layer
            // method.
            return _dal.GetVipType(cardType);
        }


    }

}
