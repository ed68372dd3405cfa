/*
 * Business logic for score-rule sheets, which are made of a master row, a set of branches and
 * detail rows. GetMaster builds the master model from a one-row table and joins the sheet's branch
 * rows into a pipe-separated branch_list. SavaData goes the other way: it splits branch_list and
 * writes the master, branches and details inside one transaction. The other methods pass straight
 * through to the data layer; approve, stop and delete return true when the affected-row count is
 * above zero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;

namespace EVMETOR.ISHOP4.BLL
{
    public class RmVipScoreRuleSheetBll
    {
        /// <summary>
        /// One data-access object serves every method; SavaData puts its writes into one
        /// transaction by passing tran to each write call.
        /// </summary>
        private RmVipScoreRuleSheetDal _dal = new RmVipScoreRuleSheetDal();

        public PagingBase GetList(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return _dal.GetList(pageModel, conditions);           
        }

        /// <summary>
        /// 获取单据母表数据
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public t_rm_vipscorerule_master GetMaster(string sheetNo)
        {
            DataTable dtSheetInfo = _dal.GetMaster(sheetNo);
            // Exactly one row is required; both zero rows and more than one row return null
            // instead of a partly filled model.
            if (dtSheetInfo.Rows.Count == 1)
            {
                t_rm_vipscorerule_master model = new t_rm_vipscorerule_master();
                model.sheet_no = SIString.TryStr(dtSheetInfo.Rows[0]["sheet_no"]);
                model.sheet_memo = SIString.TryStr(dtSheetInfo.Rows[0]["sheet_memo"]);
                // begin_date and end_date use Convert.ToDateTime, which throws on DBNull, so these
                // two columns must hold a value. The other date fields go through
                // SIString.TryDateTime.
                model.begin_date = Convert.ToDateTime(dtSheetInfo.Rows[0]["begin_date"]);
                model.end_date = Convert.ToDateTime(dtSheetInfo.Rows[0]["end_date"]);
                model.vip_type = SIString.TryStr(dtSheetInfo.Rows[0]["vip_type"]);
                model.oper_man = SIString.TryStr(dtSheetInfo.Rows[0]["oper_man"]);
                model.oper_date = SIString.TryDateTime(dtSheetInfo.Rows[0]["oper_date"]);
                model.confirm_date = SIString.TryDateTime(dtSheetInfo.Rows[0]["confirm_date"]);
                model.confirm_man = SIString.TryStr(dtSheetInfo.Rows[0]["confirm_man"]);
                model.stop_date = SIString.TryDateTime(dtSheetInfo.Rows[0]["stop_date"]);
                model.stop_man = SIString.TryStr(dtSheetInfo.Rows[0]["stop_man"]);       
                model.approve_flag = SIString.TryStr(dtSheetInfo.Rows[0]["approve_flag"]);
                model.range_flag = SIString.TryStr(dtSheetInfo.Rows[0]["range_flag"]);   
                model.oper_branch = SIString.TryStr(dtSheetInfo.Rows[0]["oper_branch"]);

                // Branch rows are read only once the single master row is confirmed. Blank branch
                // numbers are skipped, and each kept number is trimmed and followed by '|'.
                DataTable dtBranchInfo = _dal.GetMasterBranch(sheetNo);
                foreach (DataRow dr in dtBranchInfo.Rows)
                {
                    if (SIString.TryStr(dr["branch_no"]) != string.Empty)
                    {
                        model.branch_list = model.branch_list + SIString.TryStr(dr["branch_no"]).Trim() + "|";
                    }
                }

                // Removes the trailing '|'. Example: branches '001' and '002' build '001|002|',
                // which becomes '001|002'. If no branch was kept, branch_list keeps the value it
                // had on the new model.
                if (!string.IsNullOrEmpty(model.branch_list))
                {
                    model.branch_list = model.branch_list.Substring(0, model.branch_list.Length - 1);
                }

                return model;
            }
            else
            {
                return null;
            }        
        }        

        /// <summary>
        /// 单据保存
        /// </summary>
        /// <param name="masterModel"></param>
        /// <param name="detailData"></param>
        /// <param name="alterMessage"></param>
        /// <returns></returns>
        public bool SavaData(t_rm_vipscorerule_master masterModel, DataTable detailData, out string alterMessage)
        {
            alterMessage = string.Empty;                
            // The transaction is opened before any write so that the master, branch and detail
            // updates commit or roll back together.
            IDbTransaction tran = DBHelper.BeginSQLTrans();
            try
            {
                _dal.Update(masterModel,tran);
                if (masterModel.branch_list != string.Empty)
                {
                    // Splitting a non-empty string always gives at least one element, so the
                    // Length check passes whenever this point is reached. Example: '001|002'
                    // becomes two entries.
                    string[] branchList = masterModel.branch_list.Split('|');
                    if (branchList.Length > 0)
                    {
                        _dal.BranchUpdate(masterModel.sheet_no, branchList, tran);
                    }
                }
                // Details are written last, after the master and branches, on the same tran.
                _dal.DetailUpdate(masterModel.sheet_no, detailData, tran);
            }
            catch
            {
                // Any exception from the three writes ends up here. The exception is discarded,
                // and the caller gets only false plus a fixed message in alterMessage.
                tran.Rollback();
                alterMessage = "单据保存异常！请检测数据！可能为数据语句或数据异常！";
                return false;
            }
            
            // Commit is outside the try, so it runs only when all three writes finished without
            // throwing.
            tran.Commit();
            alterMessage = "单据保存成功！";
            return true;
        }

        public string GetApproveFlag(string sheetNo)
        {
            return _dal.GetApproveFlag(sheetNo);
        }

        public int GetContainBranchList(string operId, string sheetNo)
        {
            return _dal.GetContainBranchList(operId, sheetNo);
        }

        public int IsBranchList(string sheetNo)
        {
            return _dal.IsBranchList(sheetNo);
        }

        #region 单据审核
        /// <summary>
        /// 单据审核
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public bool ApproveSheet(string sheetNo,string operId)
        {
            // A positive affected-row count from the data layer becomes true; a count of zero or
            // less becomes false.
            return _dal.ApproveSheet(sheetNo,operId)>0;
        }

        /// <summary>
        /// 停用单据
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public bool StopSheet(string sheetNo,string operId)
        {
           return _dal.StopSheet(sheetNo,operId)>0;
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public bool DeleteSheet(string sheetNo)
        {
            return _dal.DeleteSheet(sheetNo)>0;
        }
    
        #endregion

        /// <summary>
        /// 获取指定单据的明细
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public DataTable GetDetail(string sheetNo,string rangeFlag)
        {
            return _dal.GetDetail(sheetNo,rangeFlag);
        }

        /// <summary>
        /// 获取指定单据的明细
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public DataTable GetDetail(string sheetNo)
        {
            return _dal.GetDetail(sheetNo);
        }
    }
}
