/*
 * Business layer for score-gift sheets, which award members bonus points for spending. Most
 * methods forward to one RmVipScoreGiftSheetDal, but GetMaster and SavaData add their own logic.
 * GetMaster maps the single master row into a t_rm_vipscoregift_master and folds the sheet's
 * branch rows into a '|'-joined branch_list. SavaData splits that same string back into an array
 * when saving, so the two methods share that format. SavaData runs the master, branch and detail
 * writes inside one SQL transaction and commits only when none of them throws.
 */
using System;
using System.Collections.Generic;
using EVMETOR.ISHOP4.MODEL;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 会员满额赠送积分方案
    /// </summary>
    public class RmVipScoreGiftSheetBll
    {
        /// <summary>
        /// One DAL instance per Bll object, used by every method including the transactional save.
        /// </summary>
        RmVipScoreGiftSheetDal _dal = new RmVipScoreGiftSheetDal();
        /// <summary>
        /// 获取单据分页列表
        /// </summary>
        public PagingBase GetList(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return _dal.GetList(pageModel, conditions);
        }

        /// <summary>
        /// 获取单据据主表
        /// </summary>
        public t_rm_vipscoregift_master GetMaster(string sheetNo)
        {
            DataTable dt = _dal.GetMaster(sheetNo);
            // Exactly one row is required. Zero rows and duplicate rows both fall through to
            // return null, so callers must null-check the result.
            if (dt.Rows.Count == 1)
            {
                t_rm_vipscoregift_master model = new t_rm_vipscoregift_master();
                model.sheet_no = SIString.TryStr(dt.Rows[0]["sheet_no"]);
                model.sheet_memo = SIString.TryStr(dt.Rows[0]["sheet_memo"]);
                // begin_date and end_date use Convert.ToDateTime instead of the SIString helpers,
                // so a DBNull in either column throws InvalidCastException.
                model.begin_date = Convert.ToDateTime(dt.Rows[0]["begin_date"]);
                model.end_date = Convert.ToDateTime(dt.Rows[0]["end_date"]);
                model.vip_type = SIString.TryStr(dt.Rows[0]["vip_type"]);
                model.oper_man = SIString.TryStr(dt.Rows[0]["oper_man"]);
                model.oper_date = SIString.TryDateTime(dt.Rows[0]["oper_date"]);
                model.confirm_date = SIString.TryDateTime(dt.Rows[0]["confirm_date"]);
                model.confirm_man = SIString.TryStr(dt.Rows[0]["confirm_man"]);
                model.stop_date = SIString.TryDateTime(dt.Rows[0]["stop_date"]);
                model.stop_man = SIString.TryStr(dt.Rows[0]["stop_man"]);
                model.approve_flag = SIString.TryStr(dt.Rows[0]["approve_flag"]);
                model.range_flag = SIString.TryStr(dt.Rows[0]["range_flag"]);
                model.oper_branch = SIString.TryStr(dt.Rows[0]["oper_branch"]);
                model.buy_amt = SIString.TryDec(dt.Rows[0]["buy_amt"]);
                model.gift_score = SIString.TryDec(dt.Rows[0]["gift_score"]);
                model.gift_type = SIString.TryStr(dt.Rows[0]["gift_type"]);

                //获取门店信息
                DataTable dtBranch = _dal.GetMasterBranch(sheetNo);
                // Appends each non-empty branch number, trimmed and followed by '|'. Example: rows
                // '001' and '002' give '001|002|'.
                foreach (DataRow row in dtBranch.Rows)
                {
                    if (SIString.TryStr(row["branch_no"]) != string.Empty)
                    {
                        model.branch_list = model.branch_list + SIString.TryStr(row["branch_no"]).Trim() + "|";
                    }
                }
                // Removes the trailing separator, so '001|002|' becomes '001|002'. If nothing was
                // appended, the string is left as it is.
                if (!string.IsNullOrEmpty(model.branch_list))
                {
                    model.branch_list = model.branch_list.Substring(0, model.branch_list.Length - 1);
                }

                return model;
            }
            return null;
        }

        /// <summary>
        /// 保存单据
        /// </summary>
        public bool SavaData(t_rm_vipscoregift_master masterModel,DataTable detailData,out string alterMessage)
        {
            // alterMessage is an out parameter, so it is assigned before any work and is defined
            // on every return path.
            alterMessage = string.Empty;
            // The transaction opened here is passed to every DAL write, so the master, branch and
            // detail changes are committed or rolled back together.
            var tran = DBHelper.BeginSQLTrans();
            try
            {
                _dal.Update(masterModel,tran);

                // BranchUpdate is called only when branch_list is non-empty. With an empty list,
                // this method makes no branch write.
                if (masterModel.branch_list != string.Empty)
                {
                    // Splits the same '|' format that GetMaster produces, so '001|002' becomes the
                    // two entries '001' and '002'.
                    string[] branches = masterModel.branch_list.Split('|');
                    if(branches.Length >0)
                    {
                        _dal.BranchUpdate(masterModel.sheet_no, branches, tran);
                    }
                }
                
                _dal.DetailUpdate(masterModel.sheet_no, detailData, tran);
                
            }
            catch
            {
                // Any exception from the writes lands here. The transaction is rolled back, and a
                // fixed message is returned in place of the exception text, which is discarded.
                tran.Rollback();
                alterMessage = "单据保存异常！请检测数据！可能为数据语句或数据异常！";
                return false;
            }
            // Commit runs after the try block, only on the success path. The success message then
            // replaces the empty initial value.
            tran.Commit();
            alterMessage = "单据保存成功！";
            return true;
        }

        /// <summary>
        /// 获取单据状态
        /// </summary>
        /// <param name="sheetNo">单据编号</param>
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

        /// <summary>
        /// 审核单据
        /// </summary>
        /// <param name="sheetNo">单据编号</param>
        /// <param name="operId">审核人</param>
        public bool ApproveSheet(string sheetNo, string operId)
        {
            // The DAL's affected-row count becomes a bool: any count above zero gives true.
            // StopSheet and DeleteSheet use the same conversion.
            return _dal.ApproveSheet(sheetNo, operId) > 0;
        }

        /// <summary>
        /// 停用单据
        /// </summary>
        /// <param name="sheetNo">单据编号</param>
        /// <param name="operId">审核人</param>
        public bool StopSheet(string sheetNo, string operId)
        {
            return _dal.StopSheet(sheetNo, operId) > 0;
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        /// <param name="sheetNo">单据编号</param>
        public bool DeleteSheet(string sheetNo)
        {
            return _dal.DeleteSheet(sheetNo) > 0;
        }

        /// <summary>
        /// 获取单据明细
        /// </summary>
        public DataTable GetDetail(string sheetNo, string rangeFlag)
        {
            return _dal.GetDetail(sheetNo, rangeFlag);
        }

        /// <summary>
        /// Overload without rangeFlag. Each GetDetail forwards to the DAL overload with the
        /// matching parameters.
        /// </summary>
        public DataTable GetDetail(string sheetNo)
        { 
            return _dal.GetDetail(sheetNo);
        }
    }

}
