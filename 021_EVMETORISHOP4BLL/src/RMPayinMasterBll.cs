/*
 * Business layer for payment-in sheets: master data goes through RMPayinMasterDal, and detail
 * pages are saved through RMPayinDetailDal. It implements ICommBll and ISheetDetail.
 * CheckBeforeUpdate and Update(object, out string) both copy SheetNo and TransNO into sheet_no and
 * trans_no on the model they receive. The first requires detail rows stored under TempSheetNo. The
 * second saves the master and runs InsertTemp with the temp sheet number inside one transaction.
 * GetMasterModel rebuilds a master model with fallbacks for blank columns, and GetCasherAmt works
 * out what a cashier still owes for a day.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 类用途：业务录入表(t_rm_payin_master)业务逻辑类
    /// 完成日期：2010/10/18
    /// </summary>
    public class RMPayinMasterBll : ICommBll, ISheetDetail
    {
        /// <summary>
        /// Master-table DAL; also serves detail listing, detail existence and temp-sheet inserts.
        /// </summary>
        private RMPayinMasterDal _dal = new RMPayinMasterDal();
        /// <summary>
        /// Detail-table DAL, used only by PageUpdate.
        /// </summary>
        private RMPayinDetailDal _dalDetail = new RMPayinDetailDal();

        #region ICommBll 成员

        /// <summary>
        /// 重载函数，是否存在
        /// </summary>
        /// <param name="sheet_no">主键</param>
        /// <returns>True：存在，False：不存在</returns>
        public bool Exists(string sheet_no)
        {
            return _dal.Exists(sheet_no);
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="objModel">对象</param>
        /// <returns>True：存在，False：不存在</returns>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }
        /// <summary>
        /// 插入模型数据
        /// </summary>
        /// <param name="objModel">对象</param>
        /// <returns>0：未操作，大于0为成功标识</returns>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }
        /// <summary>
        /// 更新模型数据
        /// </summary>
        /// <param name="objModel">对象</param>
        /// <returns>0：未操作，大于0为成功标识</returns>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }
        /// <summary>
        /// 重载删除函数
        /// </summary>
        /// <param name="sheet_no">主键</param>
        /// <returns>0：未操作，大于0为成功标识</returns>
        public int Delete(string sheet_no)
        {
            return _dal.Delete(sheet_no);
        }
        /// <summary>
        /// 删除模型数据
        /// </summary>
        /// <param name="objModel">对象</param>
        /// <returns>0：未操作，大于0为成功标识</returns>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }
        /// <summary>
        /// 获取全部数据
        /// </summary>
        /// <returns>查询结果集</returns>
        public DataTable Select()
        {
            return _dal.Select();
        }
        #endregion

        #region ISheetDetail 成员
        /// <summary>
        /// 获取分页明细列表带参数
        /// </summary>
        /// <param name="sheeNo">主单号</param>
        /// <param name="pageModel">分页模型</param>
        /// <returns>分页模型（结果集放在Data里）</returns>
        public object GetItemList(string sheeNo, object pageModel)
        {
            // pageModel is cast with as, so any object that is not a PagingBase reaches the DAL as
            // null. Listing uses the master DAL's GetDetailsList, not the detail DAL.
            return _dal.GetDetailsList(sheeNo, pageModel as PagingBase);
        }

        /// <summary>
        /// 选取明细
        /// </summary>
        /// <param name="sheetMaster">主单单头模型</param>
        /// <param name="sheetNo">主单号</param>
        /// <param name="itemNos">明细编号列表，为null时为全选</param>
        /// <param name="otherParm">其他参数</param>
        /// <param name="alterMessage">消息提示</param>
        /// <returns>True:成功，False:失败</returns>
        public bool SelectItems(object sheetMaster, string sheetNo, List<string> itemNos, object otherParm, out string alterMessage)
        {
            // Always succeeds with an empty message; no items are read or written for this sheet
            // type.
            alterMessage = string.Empty;
            return true;
        }

        /// <summary>
        /// 页面保存
        /// </summary>
        /// <param name="sheetNo">单号</param>
        /// <param name="pageData">页面数据源</param>
        /// <param name="alterMessage">消息提示</param>
        /// <returns>True：成功 False：失败</returns>
        public bool PageUpdate(string sheetNo, DataTable pageData, out string alterMessage)
        {
            alterMessage = string.Empty;
            // Success means the detail DAL reported more than 0. The message stays empty either
            // way, so a false result carries no text.
            return _dalDetail.PageUpdate(sheetNo, pageData) > 0;
        }

        /// <summary>
        /// 检查是否已经保存明细
        /// </summary>
        /// <param name="objSheetMaster">主单单头模型</param>
        /// <param name="sheetState">单据状态</param>
        /// <param name="alterMessage">消息提示</param>
        /// <returns></returns>
        public bool CheckBeforeUpdate(object objSheetMaster, SheetState sheetState, out string alterMessage)
        {
            // The as-cast gives null for any other model type, and the next assignment would then
            // throw. The passed model is changed in place: sheet_no and trans_no are overwritten,
            // and a null or empty approve_flag becomes "0".
            t_rm_payin_master master = objSheetMaster as t_rm_payin_master;
            alterMessage = string.Empty;
            master.sheet_no = master.SheetNo;
            master.trans_no = master.TransNO;
            if (string.IsNullOrEmpty(master.approve_flag))
            {
                master.approve_flag = "0"; 
            }
            // Detail rows are counted under TempSheetNo, not sheet_no; a count of 0 or less blocks
            // the save with a message.
            if (_dal.ExistDetail(master.TempSheetNo) <= 0)
            {
                alterMessage = "明细数据不能为空，请输入！";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 删除明细
        /// </summary>
        /// <param name="sheetMaster">主单单头模型</param>        
        /// <param name="alterMessage">消息提示</param>
        /// <returns>True:成功,False:失败</returns>
        public bool ApproveDel(object sheetMaster, out string alterMessage)
        {
            // Always succeeds with an empty message; nothing is deleted here.
            alterMessage = string.Empty;
            return true;
        }
        #endregion


        #region 获取单据头数据
        /// <summary>
        /// 插入数据用
        /// </summary>
        /// <param name="aSheetNo">正式表单据号</param>
        /// <param name="bSheetNo">临时表单据号</param>
        /// <returns></returns>
        public bool InsertTemp(string aSheetNo, string bSheetNo)
        {
            // Uses its own transaction. Any exception rolls back and is rethrown, so the method
            // never returns false; true comes only after commit.
            System.Data.IDbTransaction idbTran = DBHelper.BeginSQLTrans();
            try
            {
                _dal.InsertTemp(aSheetNo, bSheetNo, idbTran);
            }
            catch (Exception ex)
            {
                idbTran.Rollback();
                throw ex;
            }
            idbTran.Commit();
            return true;
        }

        /// <summary>
        /// 获取单据头
        /// </summary>
        /// <param name="sheetNo">单据号</param>
        /// <returns>单据头模型</returns>
        public t_rm_payin_master GetMasterModel(string sheetNo)
        {
            t_rm_payin_master model = new t_rm_payin_master();
            DataTable tbl = new DataTable();
            // The empty DataTable created above is replaced by the query result. With no row, the
            // model keeps default values and even sheet_no is left unset.
            tbl = _dal.getMasterMessage(sheetNo);
            if (tbl.Rows.Count > 0)
            {
                model.approve_flag = tbl.Rows[0]["approve_flag"].ToString().Trim();
                model.branch_no = tbl.Rows[0]["branch_no"].ToString().Trim();
                model.memo = tbl.Rows[0]["memo"].ToString().Trim();
                model.oper_id = tbl.Rows[0]["oper_id"].ToString().Trim();
                // oper_date must hold a parseable date. work_date, selldate and payin_date are
                // optional and stay at their defaults when blank.
                model.oper_date = DateTime.Parse(tbl.Rows[0]["oper_date"].ToString().Trim());
                if (tbl.Rows[0]["work_date"].ToString().Trim() != "")
                {
                    model.work_date = DateTime.Parse(tbl.Rows[0]["work_date"].ToString().Trim());
                }
                model.sheet_no = sheetNo;
                model.trans_no = tbl.Rows[0]["trans_no"].ToString().Trim();
                model.sheet_amt = SIString.TryDec(tbl.Rows[0]["sheet_amt"]);
                if (tbl.Rows[0]["selldate"].ToString().Trim() != "")
                {
                    model.selldate = DateTime.Parse(tbl.Rows[0]["selldate"].ToString().Trim());
                }
                if (tbl.Rows[0]["payin_date"].ToString().Trim() != "")
                {
                    model.payin_date = DateTime.Parse(tbl.Rows[0]["payin_date"].ToString().Trim());
                }

                model.create_operid = tbl.Rows[0]["create_operid"].ToString().Trim();
                // A blank create_opername falls back to OPER_NAME from the same row.
                model.create_opername = tbl.Rows[0]["create_opername"].ToString().Trim() == ""
                                            ? tbl.Rows[0]["OPER_NAME"].ToString().Trim()
                                            : tbl.Rows[0]["create_opername"].ToString().Trim();
                model.create_branch = tbl.Rows[0]["create_branch"].ToString().Trim();
                // A blank create_date falls back to oper_date, so a parseable oper_date is needed
                // for this line too.
                model.create_date = DateTime.Parse(tbl.Rows[0]["create_date"].ToString().Trim() == "" ? tbl.Rows[0]["oper_date"].ToString().Trim() : tbl.Rows[0]["create_date"].ToString().Trim());
            }
            return model;
        }
        #endregion

        #region 新开使用
        /// <summary>
        /// 更新单据头数据
        /// </summary>
        /// <param name="sheetMaster">单据头模型</param>
        /// <param name="alterMessage">消息提示</param>
        /// <returns>True:更新成功，False：更新失败</returns>
        public bool Update(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;
            t_rm_payin_master model = sheetMaster as t_rm_payin_master;
            // Same number mapping as CheckBeforeUpdate, repeated so this method works on its own.
            model.sheet_no = model.SheetNo;
            model.trans_no = model.TransNO;
            // The master update and InsertTemp share one transaction, so a failure in InsertTemp
            // also undoes the master update. Errors are rethrown after rollback rather than
            // reported through alterMessage.
            System.Data.IDbTransaction idbTran = DBHelper.BeginSQLTrans();
            try
            {
                _dal.Update(model, idbTran);
                _dal.InsertTemp(model.sheet_no, model.TempSheetNo, idbTran);
            }
            catch (Exception ex)
            {
                idbTran.Rollback();
                throw ex;
            }
            idbTran.Commit();
            return true;
        }
        #endregion

        #region 专用函数
        /// <summary>
        /// 根据业务名称查询科目
        /// </summary>
        /// <param name="pay_way">业务名称</param>
        /// <returns>查询结果</returns>
        public DataTable GetPayment(string pay_way)
        {
            return _dal.GetPayment(pay_way);
        }

        #region 订单业务

        /// <summary>
        /// 订单查询
        /// </summary>
        /// <param name="pageModel">分页模型</param>
        /// <param name="conditions">查询条件</param>
        /// <returns>分页模型（结果集放在Data里）</returns>
        public PagingBase GetOrderQuery(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return _dal.GetOrderQuery(pageModel, conditions);
        }


        /// <summary>
        /// 差额划拨查询
        /// </summary>
        /// <param name="pageModel">分页模型</param>
        /// <param name="conditions">查询条件</param>
        /// <returns>分页模型（结果集放在Data里）</returns>
        public PagingBase GetDiffQuery(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return _dal.GetDiffQuery(pageModel, conditions);
        }


        /// <summary>
        /// 差额划拨单据明细查询
        /// </summary>
        /// <param name="pageModel">分页模型</param>
        /// <param name="conditions">查询条件</param>
        /// <returns>分页模型（结果集放在Data里）</returns>
        public PagingBase GetDiffDetailQuery(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return _dal.GetDiffDetailQuery(pageModel, conditions);
        }
        #endregion

        #region 缴款通知单

        /// <summary>
        /// 获取某支付方式，某营业员在某一天应缴款金额
        /// </summary>
        /// <param name="branchNO">门店编号</param>
        /// <param name="casherID">营业员</param>
        /// <param name="selaDate">日期</param>
        /// <param name="pay_way">支付方式</param>
        /// <returns>应缴款</returns>
        public decimal GetCasherAmt(string branchNO, string casherID, string selaDate, string pay_way)
        {
            // The amount due uses only the first 10 characters of selaDate, while the amount
            // already paid gets the full string. A selaDate shorter than 10 characters throws. The
            // result is amount due minus amount paid, e.g. 500 − 320 = 180, and it is negative
            // when more has been paid than is due.
            decimal mustamt = _dal.GetCasherMustAmt(branchNO, casherID, selaDate.Substring(0, 10), pay_way);
            decimal haveamt = _dal.GetCasherHaveAmt(branchNO, casherID, selaDate, pay_way);
            return mustamt - haveamt;
        }

        #endregion

        /// <summary>
        /// 判断该销售员当天是否已经存在保存中的缴款单
        /// </summary>
        /// <param name="casherID">销售员编码</param>
        /// <param name="sheetNo">要保存的单号</param>
        /// <returns>销售员的单号</returns>
        public string ExitsCasherApprove(string casherID, string sheetNo)
        {
            return _dal.ExitsCasherApprove(casherID, sheetNo);
        }

        /// <summary>
        /// 打印次数累加
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <param name="num">增加值</param>
        /// <returns></returns>
        public int PrintNumInc(string sheetNo, int num = 1)
        {
            // num defaults to 1, so a plain call adds one to the print count.
            return _dal.PrintNumInc(sheetNo, num);
        }

        #endregion
    }
}
