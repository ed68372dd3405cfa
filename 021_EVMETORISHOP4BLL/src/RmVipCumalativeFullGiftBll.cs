/*
 * Manages member cumulative buy-and-get-free sheets on top of RmVipCumalativeFullGiftDal. Most
 * methods forward to the DAL, and the state-changing ones (approve, withdraw approval, restore,
 * stop, delete) turn its integer result into true when it is positive. GetMaster builds a master
 * model from one master row plus the sheet's branch rows, joining the branch numbers with "|".
 * SavaData writes the master, branches and details inside one database transaction. CheckData
 * turns the model into quoted SQL list strings and reports, through its message, any other sheets
 * whose details, dates, member type and branches overlap with this one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{   
    public class RmVipCumalativeFullGiftBll
    {
        /// <summary>
        /// One DAL instance per object, shared by every method below.
        /// </summary>
        private RmVipCumalativeFullGiftDal _dal = new RmVipCumalativeFullGiftDal();
        /// <summary>
        /// 获取方案列表
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public PagingBase GetList(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return _dal.GetList(pageModel, conditions);
        }

        /// <summary>
        /// 检查批准状态
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public string GetApproveFlag(string sheetNo)
        {
            return _dal.GetApproveFlag(sheetNo);
        }

        /// <summary>
        /// 更新审批状态
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public string GetPApproveFlag(string sheetNo)
        {
            return _dal.GetPApproveFlag(sheetNo);
        }

        /// <summary>
        /// 是否存在此单据的营业部列表(该功能暂时保留，现废弃)
        /// </summary>
        /// <param name="operId"></param>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public int GetContainBranchList(string operId, string sheetNo)
        {
            return _dal.GetContainBranchList(operId, sheetNo);
        }

        /// <summary>
        /// 检查是否包含营业部信息
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public int IsBranchList(string sheetNo)
        {
            return _dal.IsBranchList(sheetNo);
        }

        /// <summary>
        /// 批准单据
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <param name="operId"></param>
        /// <returns></returns>
        public bool ApproveSheet(string sheetNo, string operId)
        {
            // True only when the DAL returns a positive number; zero or a negative value both give
            // false.
            return _dal.ApproveSheet(sheetNo,operId)>0;
        }

        /// <summary>
        /// 弃审单据
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <param name="operId"></param>
        /// <returns></returns>
        public bool GqSheet(string sheetNo, string operId)
        {
            return _dal.GqSheet(sheetNo, operId)>0;
        }

        /// <summary>
        ///恢复单据
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <param name="operId"></param>
        /// <returns></returns>
        public bool HfSheet(string sheetNo, string operId)
        {
            return _dal.HfSheet(sheetNo, operId) > 0;
        }

        /// <summary>
        /// 中止单据
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <param name="operId"></param>
        /// <returns></returns>
        public bool StopSheet(string sheetNo, string operId)
        {
            return _dal.StopSheet(sheetNo, operId) > 0;
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public bool DeleteSheet(string sheetNo)
        {
            return _dal.DeleteSheet(sheetNo) > 0;
        }

        /// <summary>
        /// 获取单据，类型，审批状态，操作人，日期，确认人，确认日期等
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public t_rm_vipcumalativefullgift_master GetMaster(string sheetNo)
        {
            // Fetches the master rows for the sheet; the model is built only when exactly one row
            // comes back.
            DataTable masterdata = _dal.GetMaster(sheetNo);
            if (masterdata.Rows.Count == 1)
            {
                t_rm_vipcumalativefullgift_master model = new t_rm_vipcumalativefullgift_master();
                model.sheet_no = SIString.TryStr(masterdata.Rows[0]["sheet_no"]);
                model.sheet_memo = SIString.TryStr(masterdata.Rows[0]["sheet_memo"]);
                // These two dates use Convert.ToDateTime, which throws on a DBNull value, so
                // begin_date and end_date must be present; the other dates go through
                // SIString.TryDateTime instead.
                model.begin_date = Convert.ToDateTime(masterdata.Rows[0]["begin_date"]);
                model.end_date = Convert.ToDateTime(masterdata.Rows[0]["end_date"]);
                model.vip_type = SIString.TryStr(masterdata.Rows[0]["vip_type"]);  
                model.oper_man = SIString.TryStr(masterdata.Rows[0]["oper_man"]);
                model.oper_date = SIString.TryDateTime(masterdata.Rows[0]["oper_date"]);
                model.confirm_date = SIString.TryDateTime(masterdata.Rows[0]["confirm_date"]);
                model.confirm_man = SIString.TryStr(masterdata.Rows[0]["confirm_man"]);
                model.stop_date = SIString.TryDateTime(masterdata.Rows[0]["stop_date"]);
                model.stop_man = SIString.TryStr(masterdata.Rows[0]["stop_man"]);
                model.approve_flag = SIString.TryStr(masterdata.Rows[0]["approve_flag"]);
                model.range_flag = SIString.TryStr(masterdata.Rows[0]["range_flag"]);
                model.oper_branch = SIString.TryStr(masterdata.Rows[0]["oper_branch"]);

                // Quantities are read as decimals through SIString.TryDec.
                model.buy_qty = SIString.TryDec(masterdata.Rows[0]["buy_qty"]);
                model.gift_qty = SIString.TryDec(masterdata.Rows[0]["gift_qty"]);

                // Branch rows are read with a second DAL call, separate from the master query.
                DataTable branchdata = _dal.GetMasterBranch(sheetNo);
                foreach (DataRow item in branchdata.Rows)
                {
                    // Rows whose branch_no reads as empty are skipped; the others are trimmed and
                    // each is followed by "|".
                    if (SIString.TryStr(item["branch_no"]) != string.Empty)
                    {
                        model.branch_list = model.branch_list + SIString.TryStr(item["branch_no"]).Trim() + "|";
                    }
                }
                // Removes the final "|"; for branch rows "001 ", an empty one and "002" the list
                // becomes "001|002|" and then "001|002". With no usable branch rows the list stays
                // empty or null and no cut is made.
                if (!string.IsNullOrEmpty(model.branch_list))  //去掉末尾分隔符
                {
                    model.branch_list = model.branch_list.Substring(0, model.branch_list.Length - 1);
                }
                return model;
            }
            // Zero rows or more than one row both give null, so callers must check for null.
            return null;
        }

        /// <summary>
        /// 查询返券详细-
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <param name="rangeFlag"></param>
        /// <param name="isSend"></param>
        /// <returns></returns>
        public DataTable GetDetail(string sheetNo, string rangeFlag, bool isSend)
        {
            return _dal.GetDetail(sheetNo, rangeFlag, isSend);
        }

        /// <summary>
        /// 获取方案详细
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public DataTable GetDetail(string sheetNo)
        {
            return _dal.GetDetail(sheetNo);
        }

        /// <summary>
        /// 方案保存
        /// </summary>
        /// <param name="masterModel"></param>
        /// <param name="detailData"></param>
        /// <param name="alterMessage"></param>
        /// <returns></returns>
        public bool SavaData(t_rm_vipcumalativefullgift_master masterModel, DataTable detailData, out string alterMessage)
        {
            alterMessage = string.Empty;
            // The transaction is passed to each DAL write below, so the master, branch and detail
            // changes are committed or rolled back together.
            IDbTransaction pDBTrans = DBHelper.BeginSQLTrans();

            try
            {
                // The master row is written first, before the branch and detail rows that share
                // its sheet_no.
                _dal.Update(masterModel, pDBTrans);

                // An empty branch list skips the branch update, so the stored branch rows stay as
                // they were.
                if (masterModel.branch_list != string.Empty)
                {
                    string[] strBranchNoS = masterModel.branch_list.Split('|');
                    if (strBranchNoS.Length > 0)
                    {
                        //批量删除后批量插入操作
                        _dal.BranchUpdate(masterModel.sheet_no, strBranchNoS, pDBTrans);
                    }
                }

                // Detail rows are written last, keyed by the master's sheet_no.
                _dal.DetailUpdate(masterModel.sheet_no, detailData, pDBTrans);
            }
            catch
            {
                // Any exception from the three writes rolls back all of them and returns false
                // with a fixed error message; the exception itself is not passed on.
                pDBTrans.Rollback();
                alterMessage = "单据保存异常！请检测数据！可能为数据语句或数据异常！";
                return false;
            }
            // Commit runs only when no write threw; the success message is set after it.
            pDBTrans.Commit();        
            alterMessage = "单据保存成功！";
            return true;
        }
        
        /// <summary>
        /// 检查数据，如果已存在相交叉数据的方案
        /// </summary>
        /// <param name="masterModel"></param>
        /// <param name="detailData"></param>
        /// <param name="alterMessage"></param>
        /// <returns></returns>
        public bool CheckData(t_rm_vipcumalativefullgift_master masterModel, DataTable detailData, out string alterMessage)
        {
            alterMessage = string.Empty;
            string sheetNo = masterModel.sheet_no;
            // Dates are built as year, zero-padded month and zero-padded day joined by hyphens, so
            // month 3 and day 7 appear as 03 and 07; only the date part is compared.
            string beginDate = masterModel.begin_date.Year.ToString() + "-" + masterModel.begin_date.Month.ToString("00") + "-" + masterModel.begin_date.Day.ToString("00");
            string endDate = masterModel.end_date.Year.ToString() + "-" + masterModel.end_date.Month.ToString("00") + "-" + masterModel.end_date.Day.ToString("00");
            string vipType = masterModel.vip_type.ToString();
            string varCode = "";
            foreach (DataRow detailRow in detailData.Rows)
            {
                // Builds a comma-separated list of quoted codes for use in SQL; each code is
                // trimmed and any single quote is doubled. For codes " A1 " and "B'2" the result
                // is 'A1','B''2'. An empty detail table leaves the list empty.
                varCode = varCode + (varCode == "" ? "" : ",") + "'" + detailRow["var_code"].ToString().Trim().Replace("'", "''") + "'";
            }
            string containStr = "";
            // The branch list is split on "|" and each part is quoted the same way, so "001|002"
            // becomes '001','002'; the parts are not trimmed.
            string[] arrBranchs = masterModel.branch_list.Split('|');
            foreach (string branch in arrBranchs)
            {
                containStr = containStr + (containStr == "" ? "" : ",") + "'" + branch.Replace("'", "''") + "'";
            }

           // The DAL is given this sheet's number together with the dates, member type, code list
           // and branch list.
           DataTable dr = _dal.CheckData(sheetNo, beginDate, endDate, vipType, varCode, containStr);
            if (dr.Rows.Count > 0)
            {
                string shhetNoStr = "";
                foreach (DataRow row in dr.Rows)
                {
                    // Conflicting sheet numbers are joined with the Chinese enumeration comma "、"
                    // for the message.
                    shhetNoStr = shhetNoStr + (shhetNoStr == "" ? "" : "、") + row["sheet_no"].ToString();
                }
                alterMessage = "会员累积买满赠功能不支持内容交叉设置，在已有的单据 " + shhetNoStr + " 中存在与当前单据方案明细信息、有效日期、会员等级、分店信息相交叉的情况！";
            }
            // The result is true whether or not conflicts are found; a conflict shows up only as a
            // non-empty alterMessage, so callers have to test that string.
            return true;
        }

    }
}
