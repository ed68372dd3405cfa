/*
 * Handles promotion plan headers, mostly as thin pass-through calls to one RMPlanMasterDal.
 * GetMaster builds a t_rm_plan_master from a single header row plus that plan's branch rows.
 * SavaData writes a header, its branch list, detail table and excluded-item table in one database
 * transaction, and on a plan's first save adds one pending audit-flow row per configured approval
 * level. GetMaster joins branch numbers with '|' into branch_list, and SavaData splits that string
 * again. Item lookups reject retired items with a message, and stopping branches closes the whole
 * plan once none is left running.
 */
using System;
using System.Collections.Generic;
using EVMETOR.ISHOP4.DAL;
using System.Data;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;
using EVMETOR.ESHOP5.Common;
namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// RMPLANMASTER Bll
    /// </summary>
    public class RMPlanMasterBll : ICommBll
    {
        /// <summary>
        /// All methods share this DAL instance; SavaData passes its transaction into the DAL calls
        /// so that they commit or roll back together.
        /// </summary>
        RMPlanMasterDal _dal = new RMPlanMasterDal();

        #region ICommBll 成员
        #region 默认添加修改删除等common方法
        /// <summary>
        /// 在线促销方案主表数据检测方法
        /// </summary>
        /// <returns>存在返回true,否返回false</returns>
        public bool Exists(string plan_no)
        {
            return _dal.Exists(plan_no);
        }
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        /// <summary>
        /// 在线促销方案主表数据新增方法
        /// </summary>
        /// <returns>成功返回1,否返回0</returns>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 在线促销方案主表数据更新,不存在则自动新增
        /// </summary>
        /// <returns>成功返回1,否返回0</returns>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        public int Delete(string plan_no)
        {
            return _dal.Delete(plan_no);
        }
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public DataTable Select()
        {
            return _dal.Select();
        }
        #endregion
        #endregion

        /// <summary>
        /// 获取数据列表
        /// </summary>
        /// <param name="pageModel">分页对象模型</param>
        /// <param name="conditions">查询条件集合</param>
        /// <returns>分页对象模型</returns>
        public PagingBase GetList(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return _dal.GetList(pageModel, conditions);
        }

        public PagingBase GetMasterList(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return _dal.GetMasterList(pageModel, conditions);
        }

        /// <summary>
        /// Returns null unless the query yields exactly one row, so both a missing plan and
        /// duplicate rows give null.
        /// </summary>
        public t_rm_plan_master GetMaster(string planNo)
        {
            DataTable dt = _dal.GetMaster(planNo);
            if (dt.Rows.Count == 1)
            {
                t_rm_plan_master p = new t_rm_plan_master();
                p.plan_no = SIString.TryStr(dt.Rows[0]["plan_no"]);
                p.plan_name = SIString.TryStr(dt.Rows[0]["plan_name"]);
                p.plan_memo = SIString.TryStr(dt.Rows[0]["plan_memo"]);
                // Convert.ToDateTime throws on DBNull, so begin_date and end_date must hold
                // values; the other date columns go through TryDateTime instead.
                p.begin_date = Convert.ToDateTime(dt.Rows[0]["begin_date"]);
                p.end_date = Convert.ToDateTime(dt.Rows[0]["end_date"]);
                p.week = SIString.TryStr(dt.Rows[0]["week"]);
                p.vip_type = SIString.TryStr(dt.Rows[0]["vip_type"]);
                p.oper_man = SIString.TryStr(dt.Rows[0]["oper_man"]);
                p.oper_name = SIString.TryStr(dt.Rows[0]["oper_name"]);
                p.oper_date = SIString.TryDateTime(dt.Rows[0]["oper_date"]);
                p.confirm_date = SIString.TryDateTime(dt.Rows[0]["confirm_date"]);
                p.confirm_man = SIString.TryStr(dt.Rows[0]["confirm_man"]);
                p.confirm_name = SIString.TryStr(dt.Rows[0]["confirm_name"]);
                p.stop_date = SIString.TryDateTime(dt.Rows[0]["stop_date"]);
                p.stop_man = SIString.TryStr(dt.Rows[0]["stop_man"]);
                p.stop_name = SIString.TryStr(dt.Rows[0]["stop_name"]);
                p.approve_flag = SIString.TryStr(dt.Rows[0]["approve_flag"]);
                p.rule_no = SIString.TryStr(dt.Rows[0]["rule_no"]);
                p.range_flag = SIString.TryStr(dt.Rows[0]["range_flag"]);//促销应用范围
                p.oper_branch = SIString.TryStr(dt.Rows[0]["oper_branch"]);
                p.no_check = SIString.TryStr(dt.Rows[0]["no_check"]);
                p.other_para = SIString.TryStr(dt.Rows[0]["other_para"]);
                p.plan_area = SIString.TryStr(dt.Rows[0]["plan_area"]);
                // Builds branch_list as branch numbers joined by '|', skipping rows whose
                // branch_no reads as empty. For example, rows "01 " and "02" give "01|02|" in the
                // loop, which is trimmed to "01|02" below.
                DataTable branchList = _dal.GetMasterBranch(planNo);
                foreach (DataRow dr in branchList.Rows)
                {
                    if (SIString.TryStr(dr["branch_no"]) != string.Empty)
                    {
                        p.branch_list = p.branch_list + SIString.TryStr(dr["branch_no"]).Trim() + "|";
                    }
                }
                // This guard keeps Substring from running on a null or empty list when the plan
                // has no branch rows.
                if (!string.IsNullOrEmpty(p.branch_list))
                {
                    p.branch_list = p.branch_list.Substring(0, p.branch_list.Length - 1);
                }
                return p;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Saves the whole plan inside one transaction: header, branch list, detail rows, excluded
        /// items and, for a new plan, the audit-flow rows. alterMessage always gets a text for the
        /// UI, on success or failure.
        /// </summary>
        public bool SavaData(t_rm_plan_master masterModel, DataTable detailData, DataTable exceptData, out string alterMessage)
        {
            alterMessage = string.Empty;
            System.Data.IDbTransaction trans = DBHelper.BeginSQLTrans();
            try
            {
                // Checked before the Update call, so it tells whether the plan existed before this
                // save.
                bool isNew = !_dal.Exists(masterModel.plan_no);
                int i = _dal.Update(masterModel, trans);
                // When Update affects no rows, the branch, detail, excluded-item and audit steps
                // are all skipped, and execution still reaches the commit below and returns true.
                if (i > 0)
                {
                    // An empty branch list leaves the stored branch rows unchanged. A null list
                    // is treated the same way.
                    if (!string.IsNullOrEmpty(masterModel.branch_list)) //如果营运机构列表不为空
                    {
                        // Splitting on '|' reverses the format GetMaster produces, so "01|02"
                        // becomes two branch numbers.
                        string[] branchArray = masterModel.branch_list.Split('|');
                        if (branchArray.Length > 0)
                        {
                            _dal.BranchUpdate(masterModel.plan_no, branchArray, trans);
                        }
                    }
                    // The detail and excluded-item tables are handed over whole for this plan
                    // number, and the DAL decides how existing rows are replaced.
                    _dal.DetailUpdate(masterModel.plan_no, detailData, trans);
                    _dal.ExceptItemUpdate(masterModel.plan_no, exceptData, trans);
                    if (isNew) //新增，才加上 审批记录 否则 审批停用和暂时停用里 判断不出正确的审批记录，是得审批的还是已经审批过的
                    {
                        // real_cnt is the number of approval levels set for sheet type PS with
                        // auditing turned on; a value of 0 or less adds no audit rows.
                        int maxRealCnt = SIString.TryInt(DBHelper.GetSingle(" SELECT real_cnt FROM t_au_project_master WHERE sheet_id='PS' and is_audited='1' "));
                        if (maxRealCnt > 0)//PS在线促销 设定了 进行审批就加上记录
                        {
                            // Writes one row per level, so a real_cnt of 3 inserts rows with au_id
                            // 1, 2 and 3, each unaudited, not passed and with amount 0.
                            for (int k = 1; k <= maxRealCnt; k++) //生成审批流程表 t_au_sheet_auditflow 按 t_au_project_master 的审批级别
                            {
                                // Values are formatted into the SQL text, so the plan number and
                                // operator go through EscapeSql because they sit inside quoted
                                // literals.
                                string sheetAuditSql = string.Format(@" insert into t_au_sheet_auditflow(sheet_id,au_id,sheet_no,is_audited,is_pass,creator,create_date,sheet_amt)
										values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}')",
                                    "PS", k, EscapeSql(masterModel.plan_no), '0', '0', EscapeSql(masterModel.oper_man), masterModel.oper_date, 0);

                                DBHelper.ExecuteSql(sheetAuditSql, trans);
                            }
                        }
                    }

                }
            }
            catch (Exception e)
            {
                // Any exception from the steps above is logged in full, the transaction is rolled
                // back, and a generic message is returned with false.
                Logger.LogInfo("保存促销方案出错：" + e.ToString());
                trans.Rollback();
                alterMessage = "方案保存异常！请检测数据！可能为数据语句或数据异常！";
                return false;
            }
            // The commit runs only after the try block finishes without an exception.
            trans.Commit();
            alterMessage = "方案保存成功！";
            return true;
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, turning a'b
        /// into a''b. A null value stays null, which string.Format renders as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 营运 在线促销 点击审核 根据方案编号 得到状态
        /// </summary>
        public string GetApproveFlag(string planNo)
        {
            return _dal.GetApproveFlag(planNo);
        }

        /// <summary>
        /// 判断单据是否为总部指定
        /// </summary>
        /// <param name="planNo">促销单据编码</param>
        /// <returns>营运制定返回FALSE总部指定TRUE</returns>
        public string GetSheetIsZdy(string planNo)
        {
            return _dal.GetSheetIsZdy(planNo);
        }

        /// <summary>
        /// 营运促销查询 得到符合当前机构的有效在线促销 1，添加状态 2，审批通过状态。
        /// </summary>
        /// <returns>返回就是 这些在线方案的 在线状态 到页面上设为 显示在线时间</returns>
        public DataTable GetEffectiveSheet()
        {
            return _dal.GetEffectiveSheet();
        }

        /// <summary>
        /// DeleteSheet, ApproveSheet and StopSheet each turn the DAL's affected-row count into a
        /// bool that is true when at least one row changed.
        /// </summary>
        public bool DeleteSheet(string planNo)
        {
            return _dal.DeleteSheet(planNo) > 0;
        }

        /// <summary>
        /// 审批赠送促销方案
        /// </summary>
        /// <param name="planNo">赠送促销方案编码</param>
        /// <param name="operId">操作员</param>
        /// <param name="audit_status">审批方式000001，01进入待审批状态，02，审批通过</param>
        public bool ApproveSheet(string planNo, string operId, out string audit_status)
        {
            // The DAL call sets audit_status, which is handed back to the caller alongside the
            // bool.
            return _dal.ApproveSheet(planNo, operId, out audit_status) > 0;
        }

        public bool StopSheet(string planNo, string operId)
        {
            return _dal.StopSheet(planNo, operId) > 0;
        }

        public string GetItemName(string itemNo)
        {
            return _dal.GetItemName(itemNo);
        }

        /// <summary>
        /// 检查此赠送促销是否发生到某个机构 1，查询到已经有数据 2，查询到没有数据
        /// </summary>
        public int IsBranchList(string planNo)
        {
            return _dal.IsBranchList(planNo);
        }

        public bool IsOperBranch(string planNo, string branchNo)
        {
            return _dal.IsOperBranch(planNo, branchNo);
        }

        /// <summary>
        /// 加盟总部中指定营运机构是否能操作
        /// </summary>
        /// <param name="planNo">方案编号</param>
        /// <param name="branchNo">机构编号</param>
        /// <param name="isdelete">0启用时验证</param>
        /// <returns>成功</returns>
        public bool IsOperBranch_jiamengzongbu(string planNo, string branchNo, bool isdelete = false)
        {
            return _dal.IsOperBranch_jiamengzongbu(planNo, branchNo, isdelete);
        }


        /// <summary>
        /// 得到指定营运机构列表
        /// </summary>
        public int GetContainBranchList(string operId,string planNo,string areaNo)
        {
            return _dal.GetContainBranchList(operId, planNo, areaNo);
        }

        /// <summary>
        /// 取商品对象 并且判断 商品是否淘汰 淘汰 并且返回消息
        /// </summary>
        public DataRow GetItemInfo(string itemNo, ref string retMsg)
        {
            // An empty or null item number returns null before retMsg is reset, so retMsg keeps
            // whatever value the caller passed in.
            if (string.IsNullOrEmpty(itemNo))
            {
                return null;
            }
            itemNo = itemNo.Trim();
            BDItemBarcodeBll itemBarcodeBll = new BDItemBarcodeBll();
            BDItemInfoBll itemInfoBll = new BDItemInfoBll();
            retMsg = string.Empty;
            if (!itemInfoBll.Exists(itemNo))
            {
                return null;
            }
            // The retirement check applies only when exactly one status row comes back; a
            // sale_flag of "2" returns null with a message naming the item.
            DataTable dt = itemInfoBll.GetItemStatus(itemNo);
            if (dt != null && dt.Rows.Count == 1)
            {
                string sale_flag = dt.Rows[0]["sale_flag"].ToString().Trim();
                if (sale_flag == "2")
                {
                    retMsg = "商品[" + itemNo + "]已淘汰，禁止发生业务！";
                    return null;
                }
            }
            // Returns only the first matching row, or null when the item has no info rows.
            DataTable itemRow = itemInfoBll.GetItemInfoByItem(itemNo);//检测其类型
            if (itemRow.Rows.Count > 0)
            {
                return itemRow.Rows[0];
            }
            return null;
        }

        /// <summary>
        /// 取商品对象 并且判断 商品是否淘汰 淘汰 并且返回消息
        /// </summary>
        public DataRow GetItemInfo(string itemNo,string branchNo, ref string retMsg)
        {
            // Follows the same steps as the overload above; only the final item-info query is also
            // filtered by branch number.
            if (string.IsNullOrEmpty(itemNo))
            {
                return null;
            }
            itemNo = itemNo.Trim();
            BDItemBarcodeBll itemBarcodeBll = new BDItemBarcodeBll();
            BDItemInfoBll itemInfoBll = new BDItemInfoBll();
            retMsg = string.Empty;
            if (!itemInfoBll.Exists(itemNo))
            {
                return null;
            }
            DataTable dt = itemInfoBll.GetItemStatus(itemNo);
            if (dt != null && dt.Rows.Count == 1)
            {
                string sale_flag = dt.Rows[0]["sale_flag"].ToString().Trim();
                if (sale_flag == "2")
                {
                    retMsg = "商品[" + itemNo + "]已淘汰，禁止发生业务！";
                    return null;
                }
            }
            DataTable itemRow = itemInfoBll.GetItemInfoByItem(itemNo,branchNo);//检测其类型
            if (itemRow.Rows.Count > 0)
            {
                return itemRow.Rows[0];
            }
            return null;
        }

        public DataTable GetStopBranchList(string operId, string planNo, string strWhere)
        {
            return _dal.GetStopBranchList(operId, planNo, strWhere);
        }

        /// <summary>
        /// Stops the plan for each '|'-separated branch, then sets the plan's overall state from
        /// what is left. A null strBranch throws on Split, and empty segments, such as one from a
        /// trailing '|', are passed to the DAL as they are.
        /// </summary>
        public void StopBranchPromotion(string strBranch, string planNo, string operID)
        {
            string[] branchNo = strBranch.Split('|');
            foreach (string str in branchNo)
            {
                _dal.StopBranchPromotion(str.ToString(), planNo, operID);
            }
            // When no branch still runs the plan, the whole sheet is stopped with the same
            // operator; otherwise the sheet is updated and stays active.
            DataTable dt = _dal.GetNoStopBranch(planNo);
            if (dt.Rows.Count == 0)
            {
                _dal.StopSheet(planNo, operID);
            }
            else
            {
                _dal.UpdateSheet(planNo);
            }
        }

        public DataTable GetPromotionInfosByCertCode(string certCode)
        {
            return _dal.GetPromotionInfosByCertCode(certCode);
        }

        /// <summary>
        ///  方案当中是否存在手机促销方案
        /// </summary>
        public bool ExsitPECLS()
        {
            return _dal.ExsitPECLS();
        }

        /// <summary>
        /// 单个指定的方案转暂停，批量默认（PS-》ZT）
        /// </summary>
        public int PlanToZt(string planNo,string operId)
        {
            // Returns the DAL's count for one named plan; BatchPlanToZt below makes the same call
            // without a plan number, leaving the choice of plans to the DAL.
            return _dal.PlanToZt(planNo, operId);
        }

        /// <summary>
        /// 批量更改（PS-》ZT）
        /// </summary>
        public int BatchPlanToZt(string operId)
        {
            return _dal.BatchPlanToZt(operId);
        }

        /// <summary>
        /// 验证商品是否可以组合促销
        /// </summary>
        /// <param name="item_nos">商品集合</param>
        public bool ValidateCombined(List<string> item_nos, ref string msg)
        {
            // msg is passed by reference so the DAL can fill in the reason when the items cannot
            // be combined.
            return _dal.ValidateCombined(item_nos, ref msg);
        }

        /// <summary>
        /// 根据区域数组获取品牌
        /// </summary>
        /// <param name="Areas">区域数组</param>
        public DataTable SelectBarandAndArea(string[] Areas) { return _dal.SelectBarandAndArea(Areas); }

        /// <summary>
        /// 获取方案ZN
        /// 根据key&amp;itemno
        /// </summary>
        /// <param name="keyword">key</param>
        /// <param name="item_no">商品编号</param>
        /// <returns>数据集</returns>
        public DataTable GetPlanInfoByKey(string keyword, string item_no)
        {
            return _dal.GetPlanInfoByKey(keyword, item_no);
        }

    }
}
