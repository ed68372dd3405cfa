/*
 * Business-layer front for branch data: branches, their registers, stock locations, credit figures
 * and discount settings. Every member passes its arguments unchanged to one BDStoreDal created
 * with the instance. It returns the DAL's bool, DataTable, PagingBase, string, decimal or int, so
 * all filtering and rules live in the DAL. Several lookups form overload families (Exists,
 * SelectBranch, ExistsBranch, GetBranchList) that differ in which login or type arguments narrow
 * the result. Nothing is cached between calls beyond the DAL object itself.
 */
#region 引用
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
#endregion 引用

namespace EVMETOR.ISHOP4.BLL
{
    public class BDStoreBll : ICommBll
    {
        /// <summary>
        /// Created with each BLL instance. Since every member forwards here, the result for a null
        /// or unknown branch number is whatever the DAL does with it.
        /// </summary>
        private BDStoreDal _dal = new BDStoreDal();
        #region ICommBLL 成员
        /// <summary>
        /// Plain existence check by branch number. It lacks the login, trade type, area and
        /// operator scoping of the five-argument overload below.
        /// </summary>
        public bool Exists(string branch_no)
        {
            return _dal.Exists(branch_no);
        }
        /// <summary>
        /// 根据条码部门查询是否存在门店信息
        /// </summary>
        /// <param name="branch_no"></param>
        /// <param name="loginBranchNo"></param>
        /// <param name="currentTradeType"></param>
        /// <param name="isAreaLogin"></param>
        /// <param name="operID"></param>
        /// <returns></returns>
        public bool Exists(string branch_no, string loginBranchNo, string currentTradeType, bool isAreaLogin, string operID)
        {
            // All five arguments reach the DAL together, so the answer can depend on the login
            // context and not only on whether the branch row exists.
            return _dal.Exists(branch_no, loginBranchNo, currentTradeType, isAreaLogin, operID);
        }

        public bool Exists(ICommModel objModel)
        {

            return _dal.Exists(objModel);
        }

        public int Insert(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }
        //判断是否为最后一个未关闭的收款机
        public bool IsLastNoCloseStore(string branchNo, string storeNo)
        {
            // Takes the branch and the register number together; the bool comes straight from the
            // DAL.
            return _dal.IsLastNoCloseStore(branchNo, storeNo);
        }

        public bool IsUsedRegistStore(string pos_store)
        {
            // Takes only the register number, with no branch argument alongside it.
            return _dal.IsUsedRegistStore(pos_store);
        }

        public int Update(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        public int Delete(string branch_no)
        {
            // Key-based delete by branch number; the DAL's int is passed back unchanged.
            return _dal.Delete(branch_no);
        }

        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public DataTable Select()
        {
            return _dal.Select();
        }

        /// <summary>
        /// 判断当前门店是否是总部
        /// </summary>
        /// <param name="branch_no"></param>
        /// <returns></returns>
        public bool ExistsCenter(string branch_no)
        {
            return _dal.ExistsCenter(branch_no);
        }

        /// <summary>
        /// 查询门店信息
        /// </summary>
        /// <returns></returns>
        public DataTable SelectBranch()
        {
            // The parameterless member of the SelectBranch family. The overloads further down add
            // branchNo and strType to narrow the rows.
            return _dal.SelectBranch();
        }

        /// <summary>
        /// 获取登陆部门以下部门
        /// </summary>
        /// <param name="branch_no"></param>
        /// <returns></returns>
        public DataTable SelectBranchIn(string branch_no)
        {

            return _dal.SelectBranchIn(branch_no);

        }
        /// <summary>
        /// 添加新部门列下级异动时查找部门
        /// </summary>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public DataTable NewSelectBranch(string branchNo)
        {

            return _dal.NewSelectBranch(branchNo);

        }
        /// <summary>
        /// 查询营业和配送门店
        /// </summary>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public DataTable SelectBranch(string branchNo)
        {
            return _dal.SelectBranch(branchNo);
        }
        /// <summary>
        /// 获取登陆部门以下部门
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="strType">' '             返回营业部门和配送部门
        ///'Y'                   返回营业部门
        ///'S'                    返回配送部门
        /// '1' 如果有地区则返回地区
        /// '2' 连锁部门</param>
        /// <returns></returns>
        public DataTable SelectBranch(string branchNo, string strType)
        {
            // The strType codes listed above are interpreted in the DAL. This method passes the
            // code on without checking it, so an unlisted code is not rejected here.
            return _dal.SelectBranch(branchNo, strType);
        }
        /// <summary>
        /// 获取登陆部门以下部门
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="strType">
        ///'1'  '       地区部门
        ///'Y'           营业部门
        ///'S'           配送部门</param>      
        /// <returns></returns>
        public DataTable SelectBranch2(string branchNo, string strType)
        {
            // Same shape as SelectBranch(branchNo, strType), but it goes to a separate DAL query
            // with its own list of type codes.
            return _dal.SelectBranch2(branchNo, strType);
        }
        /// <summary>
        /// 根据不同的柜组类型获取不同的部门
        /// 需求：根据不同的柜组类型-例如数字化卖场不可使用合作联销的部门
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="brancCls"></param>
        /// <param name="strType"></param>
        /// <param name="loginBranchNo"></param>
        /// <param name="loginTradeType"></param>
        /// <param name="operId"></param>
        /// <returns></returns>
        public DataTable SelectBranch21(string branchNo, string brancCls, string strType, string loginBranchNo, string loginTradeType, string operId)
        {
            // Six strings are forwarded in this order. brancCls carries the counter group type
            // that decides which branches are offered.
            return _dal.SelectBranch21(branchNo, brancCls, strType, loginBranchNo, loginTradeType, operId);
        }
        /// <summary>
        /// 查询总部 连锁门店 配送中心
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="strType"></param>
        /// <returns></returns>
        public DataTable SelectBranch3(string branchNo, string strType)
        {
            return _dal.SelectBranch3(branchNo, strType);
        }
        public PagingBase GetBranchByID(string branchNo, string strQurey, PagingBase pageModel)
        {
            // The caller's PagingBase carries the page request in, and a PagingBase holding the
            // page of rows comes back.
            return _dal.GetBranchByID(branchNo, strQurey, pageModel);
        }

        public DataTable ExistsBranch(string branchNo)
        {
            // This overload returns rows rather than a bool, so existence has to be read from the
            // row count. The two-argument overload below returns a bool.
            return _dal.ExistsBranch(branchNo);
        }

        public bool ExistsBranch(string branchNo, string strType)
        {
            return _dal.ExistsBranch(branchNo, strType);
        }

        /// <summary>
        /// 验证部门业务
        /// </summary>
        /// <param name="code_id"></param>
        /// <returns></returns>
        public bool CheckBusiness(string code_id)
        {
            // Takes a business code, not a branch number, and returns the DAL's bool.
            return _dal.CheckBusiness(code_id);
        }
        #endregion ICommBll 成员
        /// <summary>
        /// 获取部门信用额度
        /// </summary>
        /// <param name="loginBranchNo"></param>
        /// <returns></returns>
        public decimal SelectCreditAmt(string loginBranchNo)
        {
            // Read together with GetShouldAmt for the same loginBranchNo. For example, with a
            // limit of 10000 and 2500 used, 7500 of credit remains.
            return _dal.SelectCreditAmt(loginBranchNo);
        }

        /// <summary>
        /// 获取部门已使用信用额度
        /// </summary>
        /// <param name="loginBranchNo"></param>
        /// <returns></returns>
        public decimal GetShouldAmt(string loginBranchNo)
        {
            return _dal.GetShouldAmt(loginBranchNo);
        }

        public DataTable GetBranchByID1(string clsNo)
        {
            return _dal.GetBranchByID1(clsNo);
        }

        public DataTable GetBranchByID2(string clsNo)
        {
            return _dal.GetBranchByID1(clsNo);
        }

        public DataTable GetBranchByNo(string branch_no)
        {
            return _dal.GetBranchByID2(branch_no);
        }

        public DataTable GetBranchInfoByID(string clsNo)
        {
            return _dal.GetBranchInfoByID(clsNo);
        }

        public DataTable GetBranchForGoodsChecking(string loginBranchNo)
        {
            // Three branch lists for goods checking and trial: two are keyed by the login branch
            // and one by area number.
            return _dal.GetBranchForGoodsChecking(loginBranchNo);
        }

        public DataTable GetBranchForGoodsTry(string loginBranchNo)
        {
            return _dal.GetBranchForGoodsTry(loginBranchNo);
        }

        public DataTable GetBranchForGoodsCheckingByAreaNo(string branchAreaNo)
        {
            return _dal.GetBranchForGoodsCheckingByAreaNo(branchAreaNo);
        }
        public DataTable SelectBranchByBranchNo(string branchNo)
        {
            return _dal.SelectBranchByBranchNo(branchNo);
        }

        public DataTable SelectNotBranch()
        {
            return _dal.SelectNotBranch();
        }
        public int UpdateBranchs(string branchNo, string priceOption, decimal? priceRatio, string branchCls)
        {
            // priceRatio is nullable and passed on as given, so a null ratio reaches the DAL. The
            // returned int is the DAL's result.
            return _dal.UpdateBranchs(branchNo, priceOption, priceRatio, branchCls);
        }
        public DataTable SelectStoresOfBranch(string branchNo, string storeNo)
        {
            return _dal.SelectStoresOfBranch(branchNo, storeNo);
        }

        /// <summary>
        /// 判断库存地点属否属于该门店
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="stockNo"></param>
        /// <returns></returns>
        public bool BranchExistStock(string branchNo, string stockNo)
        {
            return _dal.BranchExistStock(branchNo, stockNo);
        }
        /// <summary>
        /// 判断门店是否存在
        /// </summary>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public bool BranchExist(string branchNo)
        {
            return _dal.BranchExist(branchNo);
        }
        public bool StockExist(string branchNo)
        {
            // Takes a branch number despite the name and answers with the DAL's bool.
            return _dal.StockExist(branchNo);
        }
        public string GetBranchStock(string branchNo)
        {
            // Returns a single string for the branch rather than rows.
            return _dal.GetBranchStock(branchNo);
        }

        public string GetBranchName(string branchNo)
        {
            // Returns only the branch name, as a string.
            return _dal.GetBranchName(branchNo);
        }

        /// <summary>
        ///根据不同的柜组类型获取不同的部门
        /// </summary>
        /// <param name="branchClsNO"></param>
        /// <returns></returns>
        public DataTable GetBranchList(string branchClsNO)
        {
            // One of two GetBranchList overloads: this one filters by counter group type, and the
            // parameterless one below serves trade queries.
            return _dal.GetBranchList(branchClsNO);
        }

        /// <summary>
        /// 根据柜组类型查询连锁总部
        /// </summary>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public DataTable GetChainBranchList(string branchNo)
        {
            return _dal.GetChainBranchList(branchNo);
        }

        /// <summary>
        /// 判断门店地区编码属否属于该门店
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="areaNo"></param>
        /// <returns></returns>
        public bool ExistsBranchAreaNo(string branchNo, string areaNo)
        {
            return _dal.ExistsBranchAreaNo(branchNo, areaNo);
        }

        /// <summary>
        /// 获取所有的信息  为交易查询专用
        /// </summary>
        /// <returns></returns>
        public  DataTable GetBranchList()
        {
            return _dal.GetBranchList();
        }

        /// <summary>
        ///  获取扣率条件的相关部门
        /// </summary>
        /// <param name="tradeType"></param>
        /// <param name="loginBranch"></param>
        /// <returns></returns>

        public DataTable GetBranchDeductList(string tradeType, string loginBranch)
        {
            // Argument order is trade type first, then login branch.
            return _dal.GetBranchDeductList(tradeType, loginBranch);
        }

        /// <summary>
        /// 是否存在部门
        /// </summary>
        /// <param name="branchArea"></param>
        /// <returns></returns>
        public bool ExistBranchArear(string branchArea)
        {
            return _dal.ExistBranchArear(branchArea);
        }

        /// <summary>
        /// 获取门店编号
        /// </summary>
        /// <param name="branchStore"></param>
        /// <returns></returns>
        public string GetBranchByStore(string branchStore)
        {
            // Maps a register number to a branch number, returned as a string.
            return _dal.GetBranchByStore(branchStore);
        }
        /// <summary>
        /// 获取业务类型
        /// </summary>
        /// <param name="branch_no"></param>
        /// <returns></returns>
        public string GetTradeType(string branch_no)
        {
            return _dal.GetTradeType(branch_no);
        }
        /// <summary>
        /// 连锁总部异动时判断是否有连锁直属部门
        /// </summary>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public bool IsBranchPay(string branchNo)
        {
            return _dal.IsBranchPay(branchNo);
        }
        public string GetBranchZno(string branchNo)
        {
            // Returns one branch's discount type as a string. GetBranchZnoList lists all of them,
            // and updateBranchZno takes a whole table of branch rows.
            return _dal.GetBranchZno(branchNo);
        }
        /// <summary>
        /// 获取部门所有可用折扣类型
        /// </summary>
        /// <returns></returns>
        public DataTable GetBranchZnoList()
        {
            return _dal.GetBranchZnoList();
        }
        /// <summary>
        /// 更新自动化接口数据
        /// </summary>
        /// <param name="dtBranch"></param>
        /// <returns></returns>
        public bool updateBranchZno(DataTable dtBranch)
        {
            // The whole DataTable goes to the DAL in one call, and a single bool comes back for
            // all of it.
            return _dal.updateBranchZno(dtBranch);
        }
    }
}
