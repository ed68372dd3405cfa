/*
 * Business layer for member marketing plans (营销方案), implementing ICommBll through its CRUD
 * members. All data access goes through the RmVipMkPlanDal held in _dal. GetMaster builds the plan
 * header and then fills its member, item, coupon and stored-card lists by calling GetPlanVips,
 * GetPlanItems, GetPlanCerts and GetPlanStoreds, each of which maps DataTable rows into model
 * lists. ApproveSheet and StopSheet read string-keyed options from a dictionary and reload the
 * plan through GetMaster. Approval first checks the plan's group or member rules and its send_type
 * before handing off to the DAL. Both methods turn any exception into false plus a line in the
 * caller's StringBuilder. GetBabyTimerType converts between time-type codes and their display
 * labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EVMETOR.ISHOP4.MODEL;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.MODEL.Vip;
using EVMETOR.ISHOP4.DAL.Vip;

namespace EVMETOR.ISHOP4.BLL.Vip
{
    /// <summary>
    /// 会员营销方案
    /// </summary>
    public class RmVipMkPlanBll : EVMETOR.Common.ICommBll
    {
        #region "营销方案管理界面按钮"
        /// <summary>
        /// 获取会员方案列表
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public PagingBase GetList(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            // The paging model and the dictionary go to the DAL unchanged. The condition keys are
            // interpreted there, not here.
            return _dal.GetList(pageModel, conditions);
        }

        /// <summary>
        /// 获取单据状态
        /// </summary>
        /// <param name="planNo"></param>
        /// <returns></returns>
        public string GetApproveFlag(string planNo)
        {
            return _dal.GetApproveFlag(planNo);
        }

        /// <summary>
        /// 如果业务营销会员拆分到专卖连锁门店，则全部连锁门店都只能操作方案
        /// </summary>
        /// <param name="planNo"></param>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public bool IsOperBranch_BranchLeague(string planNo, string branchNo, bool isdelete = false)
        {
            // isdelete defaults to false and is forwarded with the plan and branch numbers. The
            // bool comes straight from the DAL.
            return _dal.IsOperBranch_BranchLeague(planNo, branchNo, isdelete);
        }
        /// <summary>
        /// 判断当前门店是否可操作会员
        /// </summary>
        public bool IsOperBranch(string planNo, string branchNo)
        {
            return _dal.IsOperBranch(planNo, branchNo);
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        /// <param name="planNo"></param>
        /// <returns></returns>
        public bool DeleteSheet(string planNo)
        {
            // An affected-row count above zero becomes true; zero means no row was deleted.
            return _dal.DeleteSheet(planNo) > 0;
        }

        /// <summary>
        /// 审核单据
        /// </summary>
        /// <param name="conditions">plan_no:单号，oper_id:操作员，LoginBranchNo：门店号，isAreaLogin：区域登陆，
        /// vipManageByArea：区域，areaNo：门店编号，isVipOnly：vip专用门店，给券的时候使用</param>
        /// <param name="sbError">异常提示</param>
        /// <returns></returns>
        public bool ApproveSheet(Dictionary<string, string> conditions, StringBuilder sbError)
        {
            try
            {
                // Each option is read behind ContainsKey, so a missing key falls back to an empty
                // string or false instead of throwing KeyNotFoundException.
                string planNo = conditions.ContainsKey("plan_no") ? conditions["plan_no"] : "";
                string operId = conditions.ContainsKey("oper_id") ? conditions["oper_id"] : "";
                string loginBranchNo = conditions.ContainsKey("LoginBranchNo") ? conditions["LoginBranchNo"] : "";
                // Convert.ToBoolean accepts 'true' or 'false' in any letter case. Any other text
                // throws FormatException, which the catch below turns into a false result carrying
                // that message.
                bool isAreaLogin = conditions.ContainsKey("isAreaLogin") ? Convert.ToBoolean(conditions["isAreaLogin"]) : false;
                string vipManageByArea = conditions.ContainsKey("vipManageByArea") ? conditions["vipManageByArea"] : "";
                string areaNo = conditions.ContainsKey("areaNo") ? conditions["areaNo"] : "";
                string isVipOnly = conditions.ContainsKey("isVipOnly") ? conditions["isVipOnly"] : "";

                #region "检测单据"
                // The checks below run on the plan as stored, not on caller data. Its member list
                // is capped at 10000 entries by GetMaster, which is enough for the non-empty test.
                var objMaster = GetMaster(planNo);
                List<t_vip_mk_plan_vip> li_vips = objMaster.vips;

                // Plan type '5' is validated by its find_cond group condition. Every other type
                // must instead have at least one selected member.
                if ("5".Equals(objMaster.Plan_type))
                {
                    if (string.IsNullOrEmpty(objMaster.find_cond))
                    {
                        throw new Exception("单据群组不能为空！");
                    }
                }
                else
                {
                    // Rejects both a missing member list and an empty one.
                    if (li_vips == null || (li_vips != null && li_vips.Count <= 0))
                    {
                        throw new Exception("单据选择的会员不能为空！");
                    }
                }

                // send_type must be exactly 5 characters and not all zeros. Examples: null, '' or
                // '00000 ' fail here; '10100' passes; '1010' or ' 10100' fail the length check
                // below, because that check measures the untrimmed value.
                if (string.IsNullOrEmpty(objMaster.send_type) || "00000".Equals(objMaster.send_type.Trim()))
                {
                    throw new Exception("单据未勾选赠送信息，不能审核！");
                }
                else if (objMaster.send_type.Length != 5)
                {
                    throw new Exception("单据未勾选赠送信息或选择赠送信息有误，不能审核。请重新选择赠送信息后再审核！");
                }
                #endregion

                #region "审核"
                // A new empty list is passed along with the loaded plan and the operator id. The
                // DAL's bool is returned as the approval outcome.
                var vipInfoList = new List<t_rm_vip_info>();
                return _dal.ApproveSheet(objMaster, operId, vipInfoList);
                #endregion
            }
            catch (Exception ex)
            {
                // Validation exceptions and DAL exceptions both end here. Only the message text
                // reaches the caller, appended as its own line, and the method returns false.
                sbError.AppendLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 停用单据
        /// </summary>
        /// <param name="conditions">plan_no:单号，oper_id:操作员，LoginBranchNo：门店号，isAreaLogin：区域登陆，
        /// vipManageByArea：区域，areaNo：门店编号，isVipOnly：vip专用门店，给券的时候使用</param>
        /// <param name="sbError">异常提示</param>
        /// <returns></returns>
        public bool StopSheet(Dictionary<string, string> conditions, StringBuilder sbError)
        {
            try
            {
                // Reads the same keys as ApproveSheet, with the same missing-key defaults.
                string planNo = conditions.ContainsKey("plan_no") ? conditions["plan_no"] : "";
                string operId = conditions.ContainsKey("oper_id") ? conditions["oper_id"] : "";
                string loginBranchNo = conditions.ContainsKey("LoginBranchNo") ? conditions["LoginBranchNo"] : "";
                bool isAreaLogin = conditions.ContainsKey("isAreaLogin") ? Convert.ToBoolean(conditions["isAreaLogin"]) : false;
                string vipManageByArea = conditions.ContainsKey("vipManageByArea") ? conditions["vipManageByArea"] : "";
                string areaNo = conditions.ContainsKey("areaNo") ? conditions["areaNo"] : "";
                string isVipOnly = conditions.ContainsKey("isVipOnly") ? conditions["isVipOnly"] : "";

                // No plan checks run before stopping. The loaded plan goes to the DAL with the
                // operator id, and any exception becomes false with its message written to
                // sbError.
                var objMaster = GetMaster(planNo);
                return _dal.StopSheet(objMaster, operId);
            }
            catch (Exception ex)
            {
                sbError.AppendLine(ex.Message);
                return false;
            }
        }

        #endregion

        #region "标准CURD"
        private RMVipInfoBll _objVipInfoBll;
        private RmVipMkPlanDal _dal;
        /// <summary>
        /// Both collaborators are created per Bll instance. The Dal property can replace _dal
        /// afterwards.
        /// </summary>
        public RmVipMkPlanBll()
        {
            _dal = new RmVipMkPlanDal();
            _objVipInfoBll = new RMVipInfoBll();
        }
        /// <summary>
        /// Setting this swaps the DAL used by every method of this instance, including GetMaster
        /// and the approve and stop paths.
        /// </summary>
        public RmVipMkPlanDal Dal
        {
            get { return _dal; }
            set { _dal = value; }
        }

        /// <summary>
        /// The ICommBll CRUD members take the common ICommModel and pass it to the DAL unchanged.
        /// </summary>
        public bool Exists(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        public int Insert(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        public int Update(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        public int Delete(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public System.Data.DataTable Select()
        {
            // Takes no filter, and returns the DAL's table as is.
            return _dal.Select();
        }
        #endregion

        /// <summary>
        /// 获取营销方案会员赠送列表
        /// </summary>
        /// <param name="pageModel">分页模型</param>
        /// <param name="conditions">参数:plan_no:方案编号,vip_type:会员类型,server_no:赠送人,branch_no:门店</param>
        /// <returns></returns>
        public PagingBase GetGiftVipInfo(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            // Paged form of the gift-member query. GetAllGiftVipInfo and the list overload of
            // GetGiftVipInfo call the DAL's unpaged GetGiftVipInfo instead.
            return _dal.GetGiftVipInfo(pageModel, conditions);
        }

        /// <summary>
        /// 获取全部的方案的赠送会员
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public System.Data.DataTable GetAllGiftVipInfo(Dictionary<string, string> conditions)
        {
            // Returns the raw table from the same DAL query that the list overload maps into
            // models.
            return _dal.GetGiftVipInfo(conditions);
        }

        /// <summary>
        /// 获取营销方案会员赠送列表
        /// </summary>
        /// <param name="conditions">参数:plan_no:方案编号,vip_type:会员类型,server_no:赠送人,branch_no:门店</param>
        /// <returns></returns>
        public List<t_vip_mk_plan_vip> GetGiftVipInfo(Dictionary<string, string> conditions)
        {
            // Keeps only card_id from each row and sets plan_no to an empty string. A null or
            // empty table yields an empty list, never null.
            List<t_vip_mk_plan_vip> li_Vips = new List<t_vip_mk_plan_vip>();
            var dt = _dal.GetGiftVipInfo(conditions);
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    li_Vips.Add(new t_vip_mk_plan_vip()
                    {
                        plan_no = "",
                        card_id = SIString.TryStr(dr["card_id"])
                    });
                }
            }
            return li_Vips;
        }


        /// <summary>
        /// 获取营销方案礼品赠送列表
        /// </summary>
        /// <param name="pageModel">分页模型</param>
        /// <param name="conditions">参数：plan_no:方案编号,型号,名称,售价区间,送货方式,历史方案过滤</param>
        /// <returns></returns>
        public PagingBase GetGiftGoodsInfo(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return _dal.GetGiftGoodsInfo(pageModel, conditions);
        }

        /// <summary>
        /// 获取指定的方案编号主表信息
        /// </summary>
        /// <param name="planNo">方案编号</param>
        /// <returns></returns>
        public t_vip_mk_plan_master GetMaster(string planNo)
        {
            var dt = _dal.GetMaster(planNo);
            // Exactly one header row is required. No match and duplicate rows both return null, so
            // callers need to check the result.
            if (dt.Rows.Count == 1)
            {
                var model = new t_vip_mk_plan_master();
                model.plan_no = SIString.TryStr(dt.Rows[0]["plan_no"]);
                model.plan_name = SIString.TryStr(dt.Rows[0]["plan_name"]);
                model.plan_memo = SIString.TryStr(dt.Rows[0]["plan_memo"]);
                model.oper_date = SIString.TryDateTime(dt.Rows[0]["oper_date"]);
                model.oper_man = SIString.TryStr(dt.Rows[0]["oper_man"]);
                model.oper_name = SIString.TryStr(dt.Rows[0]["oper_name"]);
                model.branch_flag = SIString.TryStr(dt.Rows[0]["branch_flag"]);
                model.confirm_date = SIString.TryDateTime(dt.Rows[0]["confirm_date"]);
                model.confirm_man = SIString.TryStr(dt.Rows[0]["confirm_man"]);
                model.approve_flag = SIString.TryStr(dt.Rows[0]["approve_flag"]);
                model.Plan_type = SIString.TryStr(dt.Rows[0]["Plan_type"]);
                model.send_type = SIString.TryStr(dt.Rows[0]["send_type"]);
                model.Send_begin_date = SIString.TryDateTime(dt.Rows[0]["Send_begin_date"]);
                model.Send_end_date = SIString.TryDateTime(dt.Rows[0]["Send_end_date"]);
                model.Cert_code = SIString.TryStr(dt.Rows[0]["Cert_code"]);
                model.send_num = SIString.TryInt(dt.Rows[0]["send_num"]);
                model.send_amt = SIString.TryDec(dt.Rows[0]["send_amt"]);
                model.find_cond = SIString.TryStr(dt.Rows[0]["find_cond"]);

                model.confirm_name = SIString.TryStr(dt.Rows[0]["confirm_name"]);
                // Members are capped at 10000 here, while GetPlanVips defaults to 9999999. Items,
                // coupons and stored cards load with no cap. Each list costs one more DAL query.
                model.vips = GetPlanVips(model.plan_no, 10000);
                model.items = GetPlanItems(model.plan_no);
                model.certs = GetPlanCerts(model.plan_no);
                model.storeds = GetPlanStoreds(model.plan_no);
                model.send_content = SIString.TryStr(dt.Rows[0]["send_content"]);
                model.stop_man = SIString.TryStr(dt.Rows[0]["stop_man"]);
                model.stop_manname = SIString.TryStr(dt.Rows[0]["stop_manname"]);
                model.stop_date = SIString.TryDateTime(dt.Rows[0]["stop_date"]);
                // stop_flag is computed, not read from the row: approve_flag '2' gives '1', and
                // any other value gives '0'.
                model.stop_flag = model.approve_flag == "2" ? "1" : "0";
                return model;
            }
            return null;
        }

        /// <summary>
        /// 获取某个方案编号的会员列表信息
        /// </summary>
        /// <param name="planNo">方案编号</param>
        /// <returns></returns>
        public List<t_vip_mk_plan_vip> GetPlanVips(string planNo, int maxlist = 9999999)
        {
            List<t_vip_mk_plan_vip> li_Vips = new List<t_vip_mk_plan_vip>();
            var dt = _dal.GetPlanVips(planNo);

            int intNum = 0;
            // A null or empty table yields an empty list.
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Rows past maxlist are still iterated but skipped, so the result holds the
                    // first maxlist rows in DAL order. Example: 12000 rows with maxlist 10000 give
                    // 10000 entries, and maxlist 0 or below gives an empty list.
                    if (intNum < maxlist)
                    {
                        li_Vips.Add(new t_vip_mk_plan_vip()
                        {
                            card_id = SIString.TryStr(dr["card_id"]),
                            plan_no = SIString.TryStr(dr["plan_no"])
                        });
                        intNum++;
                    }
                }
            }
            return li_Vips;
        }

        /// <summary>
        /// 获取某个方案指定销售的随行属性信息
        /// </summary>
        /// <param name="planNo">方案编号</param>
        /// <returns></returns>
        public List<t_vip_mk_plan_item> GetPlanItems(string planNo)
        {
            List<t_vip_mk_plan_item> li_Items = new List<t_vip_mk_plan_item>();
            var dt = _dal.GetPlanItems(planNo);
            // A null or empty table yields an empty list, not null. Otherwise each row maps to one
            // item entry.
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    li_Items.Add(new t_vip_mk_plan_item()
                    {
                        item_no = SIString.TryStr(dr["item_no"]),
                        send_num = SIString.TryInt(dr["send_num"], 0),
                        plan_no = SIString.TryStr(dr["plan_no"])
                    });
                }
            }
            return li_Items;
        }

        /// <summary>
        /// 获取某个方案指定的随行券的信息
        /// </summary>
        /// <param name="planNo">方案编号</param>
        /// <returns></returns>
        public List<t_vip_mk_plan_cert> GetPlanCerts(string planNo)
        {
            List<t_vip_mk_plan_cert> li_Certs = new List<t_vip_mk_plan_cert>();
            var dt = _dal.GetPlanCerts(planNo);
            // Each row becomes one coupon entry carrying its code, type, amount, send count and
            // plan number. A null or empty table gives an empty list.
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    li_Certs.Add(new t_vip_mk_plan_cert()
                    {
                        cert_code = SIString.TryStr(dr["cert_code"]),
                        cert_type = SIString.TryStr(dr["cert_type"]),
                        cert_amt = SIString.TryDec(dr["cert_amt"]),
                        send_num = SIString.TryInt(dr["send_num"], 0),
                        plan_no = SIString.TryStr(dr["plan_no"])
                    });
                }
            }
            return li_Certs;
        }

        /// <summary>
        /// 获取某个方案指定的次卡或者储值卡信息 
        /// </summary>
        /// <param name="planNo">方案编号</param>
        /// <returns></returns>
        public List<t_vip_mk_plan_stored> GetPlanStoreds(string planNo)
        {
            List<t_vip_mk_plan_stored> li_Storeds = new List<t_vip_mk_plan_stored>();
            var dt = _dal.GetPlanStoreds(planNo);
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // The amount and count come from the columns consum_amt and consum_count,
                    // whose spelling differs from the properties they fill. If the query stops
                    // returning those exact names, the DataRow indexer throws ArgumentException.
                    li_Storeds.Add(new t_vip_mk_plan_stored()
                    {
                        server_no = SIString.TryStr(dr["server_no"]),
                        server_name = SIString.TryStr(dr["server_name"]),
                        branch_no = SIString.TryStr(dr["branch_no"]),
                        branch_name = SIString.TryStr(dr["branch_name"]),
                        consume_amt = SIString.TryDec(dr["consum_amt"]),
                        consume_count = SIString.TryInt(dr["consum_count"]),
                        valid_days = SIString.TryInt(dr["valid_days"], 0),
                        stored_flag = SIString.TryStr(dr["stored_flag"]),
                        plan_no = SIString.TryStr(dr["plan_no"])
                    });
                }
            }
            return li_Storeds;
        }

        /// <summary>
        /// 获取全部的会员婴幼儿段
        /// </summary>
        /// <returns>婴幼儿段列表</returns>
        public System.Data.DataTable GetBabySectionList()
        {
            return _dal.GetBabySectionList();
        }

        /// <summary>
        /// 获取指定ID的会员婴幼儿段
        /// </summary>
        /// <param name="section_id">婴幼儿段标识</param>
        /// <returns>指定ID的婴幼儿段</returns>
        public System.Data.DataTable GetBabySectionById(string section_id)
        {
            return _dal.GetBabySectionById(section_id);
        }

        /// <summary>
        /// 获取会员婴幼儿时间类型显示
        /// </summary>
        /// <param name="timeType">婴幼儿时间类型(D-按天、W-按周、M-按月、Y-按年)</param>
        /// <param name="bools">显示或保存状态(0-保存时、1-显示时)</param>
        /// <returns>会员婴幼儿时间类型</returns>
        public string GetBabyTimerType(string timeType, bool bools = false)
        {
            string strTimerType = string.Empty;
            // When bools is true, a code maps to its display label ('D' becomes 按天). When false, a
            // label maps back to its code (按月 becomes 'M').
            if (bools)
            {
                switch (timeType)
                {
                    case "D": strTimerType = "按天"; break;
                    case "W": strTimerType = "按周"; break;
                    case "M": strTimerType = "按月"; break;
                    case "Y": strTimerType = "按年"; break;
                    // Unknown values pass through unchanged via string.Format, so 'X' stays 'X'
                    // and null becomes an empty string. The other branch behaves the same way.
                    default: strTimerType = string.Format("{0}", timeType); break;
                }
            }
            else
            {
                switch (timeType)
                {
                    case "按天": strTimerType = "D"; break;
                    case "按周": strTimerType = "W"; break;
                    case "按月": strTimerType = "M"; break;
                    case "按年": strTimerType = "Y"; break;
                    default: strTimerType = string.Format("{0}", timeType); break;
                }
            }
            return strTimerType;
        }

        /// <summary>
        /// 会员营销方案-获取会员指定群组
        /// </summary>
        /// <returns>会员指定群组列表</returns>
        public System.Data.DataTable GetVipMarketingGroups()
        {
            // Both group lookups forward to the matching DAL overload and return its table as is.
            return _dal.GetVipMarketingGroups();
        }

        /// <summary>
        /// 会员营销方案-获取指定会员的群组
        /// </summary>
        /// <returns>会员指定群组列表</returns>
        public System.Data.DataTable GetVipMarketingGroups(string cardID)
        {
            return _dal.GetVipMarketingGroups(cardID);
        }
    }
}
