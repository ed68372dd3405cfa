/*
 * Business-layer front for branch records in BDBranchInfoDal. It covers existence and usability
 * checks, branch lists filtered by login branch, type, class or area, a paged search, credit and
 * amount lookups, stock and payment-store checks, and saves driven by a whole DataTable. Every
 * method forwards its arguments to the DAL and returns the result unchanged; none adds validation
 * or keeps state beyond the DAL object. Several names come as overloads or numbered variants that
 * differ only in the DAL query they call or in what they return, so a caller must choose by
 * signature.
 */
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using System.Data;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 分店档案
    /// </summary>
    public class BDBranchInfoBll : ICommBll
    {
        /// <summary>
        /// Created per instance and shared by all methods.
        /// </summary>
        BDBranchInfoDal _dal = new BDBranchInfoDal();
        #region ICommBll 成员

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string branch_no)
        {
            // Checks by branch number only; the five-argument overload below adds the login
            // context.
            return _dal.Exists(branch_no);
        }

        /// <summary>
        /// 检查分店是否可用(存在)
        /// </summary>
        /// <returns></returns>
        public bool Exists(string branch_no, string loginBranchNo, string currentTradeType, bool isAreaLogin, string operID)
        {
            // Forwards the branch to check, the login branch, its trade type, the area-login flag
            // and the operator id in that order; this layer adds no checks of its own.
            return this._dal.Exists(branch_no, loginBranchNo, currentTradeType, isAreaLogin, operID);
        }

        public bool Exists(ICommModel objModel)
        {
            // The model overload returns the DAL's answer for the whole object rather than a
            // branch number.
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
        /// 表名列里的StoreNo是否用过的最后的支付列表里，如果，最后的支付列表里存在这个StoreNo,则不能把这个支付列表关闭。
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="storeNo"></param>
        /// <returns></returns>
        public bool IsLastNoCloseStore(string branchNo, string storeNo)
        {
            // Both branchNo and storeNo are needed; the answer is the DAL's boolean, passed back
            // unchanged.
            return this._dal.IsLastNoCloseStore(branchNo, storeNo);
        }

        public bool IsUsedRegistStore(string pos_store)
        {
            // Takes only the store code, with no branch, and returns the DAL's boolean.
            return this._dal.IsUsedRegistStore(pos_store);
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
        public int Delete(string branch_no)
        {
            return _dal.Delete(branch_no);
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
            return _dal.Select();
        }

        #endregion

        #region 选择分店用

        /// <summary>
        /// 多分店时数据  与SelectBranch一样
        /// </summary>
        /// <returns></returns>
        public DataTable SelectBranchs()
        {
            // Takes no arguments, so the list does not depend on any login branch.
            return this._dal.SelectBranchs();
        }

        /// <summary>
        /// 判断是否总部，根据t_bd_branch_group_info判断。
        /// </summary>
        /// <param name="branch_no"></param>
        /// <returns></returns>
        public bool ExistsCenter(string branch_no)
        {
            // Returns the DAL's boolean for branch_no; nothing is cached here, so every call
            // reaches the DAL.
            return this._dal.ExistsCenter(branch_no);
        }
        #endregion

        /// <summary>
        /// 查询,只查加盟的分店号和名称
        /// </summary>
        /// <returns></returns>
        public DataTable SelectBranch()
        {
            // Parameterless form; the overloads below narrow the list by a login branch and
            // optionally a type string.
            return this._dal.SelectBranch();
        }

        /// <summary>
        /// 在绑定的分店中查询
        /// </summary>
        /// <param name="branch_no"></param>
        /// <returns></returns>
        public DataTable SelectBranchIn(string branch_no)
        {
            return this._dal.SelectBranchIn(branch_no);
        }


        /// <summary>
        /// 根据分店号查询 根据用户控制操作
        /// </summary>
        /// <returns></returns>
        public DataTable NewSelectBranch(string branchNo)
        {
            return this._dal.NewSelectBranch(branchNo);
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="branchNo">登录分店号</param>
        /// <returns></returns>

        public DataTable SelectBranch(string branchNo)
        {
            // One-argument form, filtered by the login branch number passed in.
            return this._dal.SelectBranch(branchNo);
        }

        /// <summary>
        /// 根据传入的参数，查询费控分店
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="strType"></param>
        /// <returns></returns>
        public DataTable SelectBranch(string branchNo, string strType)
        {
            // Adds strType to the branch number; SelectBranch2 and SelectBranch3 take the same two
            // strings but call other DAL queries.
            return this._dal.SelectBranch(branchNo, strType);
        }

        /// <summary>
        /// 根据类型查询费控管理分店
        /// </summary>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public DataTable SelectBranch2(string branchNo, string strType)
        {
            return this._dal.SelectBranch2(branchNo, strType);
        }

        public DataTable SelectBranch21(string branchNo, string brancCls, string strType, string loginBranchNo, string loginTradeType, string operId, bool isNotClose)
        {
            // Widest branch query here: branch, class, type, login branch, login trade type,
            // operator id and isNotClose are all forwarded in this order.
            return this._dal.SelectBranch21(branchNo, brancCls, strType, loginBranchNo, loginTradeType, operId, isNotClose);
        }

        /// <summary>
        /// 根据类型查询管理分店
        /// </summary>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public DataTable SelectBranch3(string branchNo, string strType)
        {
            return this._dal.SelectBranch3(branchNo, strType);
        }

        public PagingBase GetBranchByID(string branchNo, string searchKey, PagingBase pageModel, string areaId = "")
        {
            // areaId defaults to an empty string when omitted, and that empty value is forwarded
            // like any other.
            return _dal.GetBranchByID(branchNo, searchKey, pageModel, areaId);
        }
        /// <summary>
        /// 检查分店在系统中是否存在
        /// </summary>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public DataTable ExistsBranch(string branchNo)
        {
            // This overload returns the DAL's table, while the two-argument one returns a boolean,
            // so a caller using it for a yes-or-no answer must test the rows itself.
            return this._dal.ExistsBranch(branchNo);
        }

        /// <summary>
        /// 检查分店在系统中是否存在
        /// </summary>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public bool ExistsBranch(string branchNo, string strType)
        {
            // Boolean form of the existence check, with strType forwarded alongside the branch
            // number.
            return this._dal.ExistsBranch(branchNo, strType);
        }

        /// <summary>
        /// 检查州市零售合同债权终止日期
        /// </summary>
        /// <returns></returns>
        public bool CheckBusiness(string code_id)
        {
            // Returns the DAL's boolean for code_id unchanged.
            return this._dal.CheckBusiness(code_id);

        }

        /// <summary>
        /// 格联信用额
        /// </summary>
        /// <param name="loginBranchNo"></param>
        /// <returns></returns>
        public decimal SelectCreditAmt(string loginBranchNo)
        {
            // The decimal comes straight from the DAL; this layer does not round it or substitute
            // a default.
            return this._dal.SelectCreditAmt(loginBranchNo);
        }

        /// <summary>
        /// 显示当前费控分店账龄
        /// </summary>
        /// <param name="loginBranchNo"></param>
        /// <returns></returns>
        public decimal GetShouldAmt(string loginBranchNo)
        {
            // Same as SelectCreditAmt: a decimal from the DAL for the login branch, returned as
            // is.
            return this._dal.GetShouldAmt(loginBranchNo);
        }

        /// <summary>
        /// 根据分店区域编码查询分店信息
        /// </summary>
        /// <param name="clsNo"></param>
        /// <returns></returns>
        public DataTable GetBranchByID1(string clsNo)
        {
            // Looks up by branch area class number and returns the DAL's table.
            return this._dal.GetBranchByID1(clsNo);
        }


        public DataTable GetBranchByID2(string clsNo)
        {
            return this._dal.GetBranchByID1(clsNo);
        }

        /// <summary>
        /// 根据分店区域编码查询分店信息
        /// </summary>
        /// <param name="branch_no"></param>
        /// <returns></returns>
        public DataTable GetBranchByNo(string branch_no)
        {
            // Forwards branch_no to the DAL's GetBranchByID2, so the method name here and the one
            // in the DAL differ.
            return this._dal.GetBranchByID2(branch_no);
        }

        public DataTable GetBranchInfoByID(string clsNo)
        {
            // Returns the DAL's table for clsNo without changes.
            return this._dal.GetBranchInfoByID(clsNo);
        }

        //根据包含显示确认所有的分店
        public DataTable GetBranchForGoodsChecking(string loginBranchNo)
        {
            // Scoped to the login branch; GetALLBranchForGoodsChecking below takes no branch at
            // all.
            return this._dal.GetBranchForGoodsChecking(loginBranchNo);
        }

        //根据包含显示确认所有的分店
        public DataTable GetALLBranchForGoodsChecking()
        {
            // No filter argument, unlike the login-branch and area variants around it.
            return this._dal.GetALLBranchForGoodsChecking();
        }

        //根据包含显示确认所有的分店
        public DataTable GetBranchForGoodsTry(string loginBranchNo)
        {
            // Same login-branch scoping as GetBranchForGoodsChecking, but through the DAL's
            // separate GetBranchForGoodsTry query.
            return this._dal.GetBranchForGoodsTry(loginBranchNo);
        }

        public DataTable GetBranchForGoodsCheckingByAreaNo(string branchAreaNo)
        {
            // Same family of queries, keyed by area number instead of the login branch.
            return this._dal.GetBranchForGoodsCheckingByAreaNo(branchAreaNo);
        }


        public DataTable SelectBranchByBranchNo(string branchNo)
        {
            // Looks up by branch number and returns the DAL's table unchanged.
            return this._dal.SelectBranchByBranchNo(branchNo);
        }

        public DataTable SelectNotBranch()
        {
            // Parameterless query; the result is whatever table the DAL builds.
            return this._dal.SelectNotBranch();
        }

        public int UpdateBranchs(string branchNo, string priceOption, decimal? priceRatio, string branchCls)
        {
            // priceRatio is nullable and is forwarded as given, so a null ratio reaches the DAL
            // unchanged along with the price option and branch class.
            return this._dal.UpdateBranchs(branchNo, priceOption, priceRatio, branchCls);
        }

        /// <summary>
        /// 根据分店号与支付号查询
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="storeNo"></param>
        /// <returns></returns>
        public DataTable SelectStoresOfBranch(string branchNo, string storeNo)
        {
            // Both the branch number and the store number go to the DAL; the table comes back as
            // is.
            return this._dal.SelectStoresOfBranch(branchNo, storeNo);
        }

		/// <summary>
        /// 分店是否存在仓库
        /// </summary>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public bool BranchExistStock(string branchNo, string stockNo)
        {
            // Needs both branch and stock numbers; StockExist below takes only a branch.
            return this._dal.BranchExistStock(branchNo, stockNo);
        }

        public bool BranchExist(string branchNo)
        {
            // Single-argument existence check returning the DAL's boolean.
            return this._dal.BranchExist(branchNo);
        }

        public bool StockExist(string branchNo)
        {
            // Takes a branch number, not a stock number, despite its name, and returns the DAL's
            // boolean.
            return this._dal.StockExist(branchNo);
        }

        /// <summary>
        /// 查询分店的仓库号
        /// </summary>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public string GetBranchStock(string branchNo)
        {
            // Returns the DAL's string unchanged; no default is supplied here when the branch is
            // unknown.
            return this._dal.GetBranchStock(branchNo);
        }

        /// <summary>
        /// 查询分店名称
        /// </summary>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public string GetBranchName(string branchNo)
        {
            // Same pattern as GetBranchStock: the DAL's string is returned without a fallback.
            return this._dal.GetBranchName(branchNo);
        }

        //只查直连
        public DataTable GetBranchList(string branchClsNO)
        {
            // Takes a branch class number; the parameterless GetBranchList overload further down
            // takes none.
            return _dal.GetBranchList(branchClsNO);
        }

        /// <summary>
        /// 根据分店号查询连锁分店列表、没有查到则查询本分店
        /// </summary>
        /// <param name="branchNo">分店号</param>
        /// <returns></returns>
        public DataTable GetChainBranchList(string branchNo)
        {
            // Returns the DAL's table for branchNo; GetChainBranchNameList takes the same argument
            // but calls a separate DAL query.
            return this._dal.GetChainBranchList(branchNo);
        }

        public DataTable GetChainBranchNameList(string branchNo)
        {
            return this._dal.GetChainBranchNameList(branchNo);
        }

        public bool ExistsBranchAreaNo(string branchNo, string areaNo)
        {
            // Argument order is branch first, then area, matching the DAL call.
            return this._dal.ExistsBranchAreaNo(branchNo, areaNo);
        }

        public DataTable GetBranchList()
        {
            // Parameterless overload of GetBranchList; the class-filtered form is above.
            return _dal.GetBranchList();
        }

       
		 /// <summary>
        /// 获取直营客户
        /// </summary>
        /// <param name="tradeType"></param>
        /// <param name="loginBranch"></param>
        /// <returns></returns>
        public DataTable GetBranchDeductList(string tradeType, string loginBranch)
        {
            // tradeType comes before loginBranch, the same order as in the DAL call.
            return this._dal.GetBranchDeductList(tradeType, loginBranch); ;
        }

        /// <summary>
        /// 是否存在分店区域
        /// </summary>
        /// <param name="branchArea"></param>
        /// <returns></returns>
        public bool ExistBranchArear(string branchArea)
        {
            // Returns the DAL's boolean for the area code unchanged.
            return this._dal.ExistBranchArear(branchArea);
        }

        /// <summary>
        /// 是否存在支付方式
        /// </summary>
        /// <param name="branchStore"></param>
        /// <returns></returns>
        public string GetBranchByStore(string branchStore)
        {
            // Returns a string rather than a boolean, produced by the DAL's lookup on the store
            // code.
            return this._dal.GetBranchByStore(branchStore);
        }

		/// <summary>
        /// 根据分店号查询分店方式
        /// </summary>
        /// <param name="branch_no"></param>
        /// <returns></returns>
        public string GetTradeType(string branch_no)
        {
            // Returns the DAL's string for branch_no unchanged.
            return this._dal.GetTradeType(branch_no);
        }

		/// <summary>
        /// 判断该分店是否是结算中心
        /// </summary>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public bool IsBranchPay(string branchNo)
        {
            // Returns the DAL's boolean for branchNo without further checks.
            return this._dal.IsBranchPay(branchNo);
        }

        //指定分店自编码       
        /// <summary>
        /// 根据分店号查询指定分店的自编码编码
        /// </summary>
        /// <param name="branchNo"></param>
        /// <returns></returns>

        public string GetBranchZno(string branchNo)
        {
            // Reads one branch's code; GetBranchZnoList lists them and updateBranchZno writes a
            // table back, giving a read, list and save path.
            return this._dal.GetBranchZno(branchNo);
        }
        public DataTable GetBranchZnoList()
        {
            return this._dal.GetBranchZnoList();
        }
        public bool updateBranchZno(System.Data.DataTable dtBranch)
        {
            // The whole DataTable is handed to the DAL in one call and its boolean is returned;
            // this layer does not inspect rows or row states.
            return this._dal.updateBranchZno(dtBranch);
        }
        public System.Data.DataTable GetBranchSPaySettings()
        {
            // Reads the settings as a table; SaveBranchSPaySettings below writes a table back in
            // one call.
            return this._dal.GetBranchSPaySettings();
        }
        public bool SaveBranchSPaySettings(System.Data.DataTable dtBranch)
        {
            // The DAL's boolean is returned as is, and the table is passed without inspection.
            return this._dal.SaveBranchSPaySettings(dtBranch);
        }
    }
}
