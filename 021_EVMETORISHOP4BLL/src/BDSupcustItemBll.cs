using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;


namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 供应商价格
    /// </summary>
    public class BDSupcustItemBll : ICommBll
    {
        private BDSupcustItemDal _dal = new BDSupcustItemDal();

        /// <summary>
        /// Holds the message of the last Del call. It is shared by the instance and overwritten on
        /// each call.
        /// </summary>
        private string _alterMessage = "";


        #region 为ICommBll接口实现的方法
        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="item_no"></param>
        /// <param name="supcust_no"></param>
        /// <returns></returns>
        public bool Exists(string item_no, string supcust_no)
        {
            return _dal.Exists(item_no, supcust_no);
        }
        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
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
        public int Delete(string item_no, string supcust_no)
        {
            return _dal.Delete(item_no, supcust_no);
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
        /// <returns></returns>
        public DataTable Select()
        {
            return _dal.Select();
        }
        #endregion  为ICommBll接口实现的方法

        #region 框架接口
        /// <summary>
        /// 修改提示消息
        /// </summary>
        public string AlterMessage
        {
            get
            {
                return _alterMessage;
            }
            set
            {
                _alterMessage = value;
            }
        }
        #endregion 框架接口

        #region 自定义方法
        /// <summary>
        /// 查询供价格客户情况
        /// </summary>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public DataTable SelectCustomerList(string itemNo)
        {
            return _dal.SelectCustomerList(itemNo);
        }

        /// <summary>
        /// 查询客户特价
        /// </summary>
        /// <param name="customerNo"></param>
        /// <returns></returns>
        public DataTable SelectCustomerPoointPriceList(string customerNo)
        {
            return _dal.SelectCustomerPoointPriceList(customerNo);
        }

        /// <summary>
        /// 查询供应商客户情况
        /// </summary>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public DataTable SelectSupList(string itemNo)
        {
            return _dal.SelectSupList(itemNo);
        }
        /// <summary>
        /// 查询供应商的所有商品
        /// </summary>
        /// <param name="supNo">供应商号</param>
        /// <returns></returns>
        public DataTable SelectItemList(string supNo)
        {
            return _dal.SelectItemList(supNo);
        }
        /// <summary>
        /// 根据供应商编码集合，返回供应商列表
        /// </summary>
        /// <param name="sup_nos"></param>
        /// <returns></returns>
        public DataTable GetSupListByNos(string[] sup_nos)
        {
            return _dal.GetSupListByNos(sup_nos);
        }

        /// <summary>
        /// 查询业务对象属性-供应商
        /// </summary>
        /// <param name="supcustNo"></param>
        /// <returns></returns>
        public string selSupFlag(string supcustNo)
        {
            return _dal.selSupFlag(supcustNo);
        }

        /// <summary>
        /// 查询业务对象属性-客户
        /// </summary>
        /// <param name="supcustNo"></param>
        /// <returns></returns>
        public string selCustomerFlag(string supcustNo)
        {
            return _dal.selCustomerFlag(supcustNo);
        }

        /// <summary>
        /// 根据编码查询供应商是供应商还是客户 (1:单据 2：档案)
        /// 首先查询供应商编码对应的供应商业务对象属性，如果没有则有客户业务属性决定；
        /// 如果某单位编码为 0001 A我们会定义为供应商，如果在系统中存在供应商编码为0001 和客户0001，我们应该默认为供应商而不应该是客户
        /// 所以我们才在这里非常不科学的用一个表的选择供应商客户属性决定单据上的业务属性
        /// </summary>
        /// <param name="supcust_no"></param>
        /// <returns></returns>
        public string selSupFlag2(string supcust_no)
        {
            return _dal.selSupFlag2(supcust_no);
        }

        /// <summary>
        /// 根据编码查询供应商是供应商还是客户 (1:单据 2：档案)
        /// 首先查询供应商编码对应的供应商业务对象属性，如果没有则有客户业务属性决定；
        /// 如果某单位编码为 0001 A我们会定义为供应商，如果在系统中存在供应商编码为0001 和客户0001，我们应该默认为供应商而不应该是客户
        /// 所以我们才在这里非常不科学的用一个表的选择供应商客户属性决定单据上的业务属性
        /// </summary>
        /// <param name="supcustNo"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public string selSupFlagUse(string supcustNo,string flag)
        {
            return _dal.selSupFlagUse(supcustNo,flag);
        }

        /// <summary>
        /// 根据编码查询供应商是供应商还是客户 (1:单据 2：档案)
        /// 首先查询供应商编码对应的供应商业务对象属性，如果没有则有客户业务属性决定；
        /// 如果某单位编码为 0001 A我们会定义为供应商，如果在系统中存在供应商编码为0001 和客户0001，我们应该默认为供应商而不应该是客户
        /// 所以我们才在这里非常不科学的用一个表的选择供应商客户属性决定单据上的业务属性
        /// </summary>
        /// <param name="supcustNo"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public string selSupOrderFlag(string supcustNo, string flag)
        {
            return _dal.selSupOrderFlag(supcustNo, flag);
        }


        /// <summary>
        /// 根据业务往来单位号查询经营方式
        /// </summary>
        /// <param name="supCustNo"></param>
        /// <returns></returns>
        public string GetSupSaleWay(string supCustNo)
        {
            return _dal.GetSupSaleWay(supCustNo);
        }

        /// <summary>
        /// 是否有物流供应商
        /// </summary>
        /// <param name="supcustNo"></param>
        /// <param name="supcustFlag"></param>
        /// <returns></returns>
        public DataTable getCheckOutFlag(string supcustNo,string supcustFlag) 
        {
            return _dal.getCheckOutFlag(supcustNo,supcustFlag);
        }
        #endregion  自定义方法

        #region 供应商或客户编辑明细
        /// <summary>
        /// 全部的商品信息
        /// </summary>
        /// <param name="flag">标志供应商和客户</param>
        /// <param name="pageModel">分页实体对象</param>
        /// <param name="conditions">过滤条件</param>
        /// <returns></returns>
        public PagingBase SelectAll(string flag, PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return _dal.SelectAll(flag, pageModel, conditions);
        }

        /// <summary>
        /// 查询订单信息
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="supcust_no"></param>
        /// <returns></returns>
        public DataTable SelectOrderMessage(string flag, string supcust_no)
        {
            return _dal.SelectOrderMessage(flag, supcust_no);
        }

        /// <summary>
        /// 按货品分类查询商品
        /// </summary>
        /// <param name="itemNo">货品号</param>
        /// <returns></returns>
        public PagingBase SelectQurey(string itemNo, string flag, PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return _dal.SelectQurey(itemNo, flag, pageModel, conditions);
        }

        /// <summary>
        /// 查询TV商品
        /// </summary>
        /// <param name="clsNO"></param>
        /// <param name="strArea"></param>
        /// <returns></returns>
        public PagingBase TVSelect(string clsNO, string strArea, string flag, PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return _dal.TVSelect(clsNO, strArea, flag, pageModel, conditions);
        }
        /// <summary>
        /// 查询TV渠道
        /// </summary>
        /// <param name="clsNO"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public PagingBase TVSelectReg(string clsNO, string flag, PagingBase pageModel)
        {
            return _dal.TVSelectReg(clsNO, flag, pageModel);
        }

        /// <summary>
        /// 删除供应商价格
        /// </summary>
        /// <returns></returns>
        public int Del(string supcustNo, string flag)
        {
            if (_dal.CheckBusiness(supcustNo, flag) > 0)
            {
                if (flag == "S")
                {
                    // supcustNo is trimmed here, so a null number throws only on this path.
                    _alterMessage = "供应商[" + supcustNo.Trim() + "]已经发生业务，不能删除！";
                }
                else
                {
                    _alterMessage = "客户[" + supcustNo.Trim() + "]已经发生业务，不能删除！";
                }
                return 0;
            }
            else
            {
                // Deletes only after the business check finds no rows. A result of 0 sets the
                // failure message.
                int num = _dal.Del(supcustNo, flag);
                if (num > 0)
                {
                    _alterMessage = "删除成功！";
                }
                else
                {
                    _alterMessage = "删除失败！";
                }
                return num;
            }
        }

        /// <summary>
        /// 返利检查查询客户信息
        /// </summary>
        /// <param name="TradeType">返利方式</param>
        /// <param name="SearchStr">查询条件</param>
        /// <param name="pageModel">分页实体对象</param>
        /// <returns></returns>
        public PagingBase GetCustomerList(string TradeType, string SearchStr, string clsNO, string branchNO, PagingBase pageModel,string operID)
        {
            return _dal.GetCustomerList(TradeType, SearchStr, clsNO, branchNO, pageModel,operID);
        }

        /// <summary>
        /// 查询络经销商信息
        /// </summary>
        /// <param name="supcust_no">供应商编码</param>
        /// <returns></returns>
        public bool GetSuPCustomerInfo(string supcust_no)
        {
            return _dal.GetSuPCustomerInfo(supcust_no);
        }
        #endregion 供应商或客户编辑明细
    }
}
