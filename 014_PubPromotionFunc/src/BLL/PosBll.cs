/*
 * Turns promotion-plan rows from the data layer into promotion objects, and passes other lookups
 * straight through. Each GetPromote* method asks PosDal for a plan table with its own filter and
 * hands it to GetMasterList. GetMasterList fetches the rule parameters of every plan, attaches
 * barcodes for some rule types and keeps only plans that end up with parameters. The other methods
 * mostly forward one call to the PosDal instance this class owns. A few add a default or a small
 * conversion, such as the system-parameter fallback, the membership discount and the quoted item
 * list.
 */
using PubPromotionFunc.Commen;
using PubPromotionFunc.DAL;
using EVMETOR.MODEL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PubPromotionFunc.BLL
{
    public class PosBll
    {
        /// <summary>
        /// Every method goes through this one data-layer object, created with the instance.
        /// RetailGlobal keeps a single shared PosBll, so all of its calls share this object too.
        /// </summary>
        protected PosDal _dal = new PosDal();

        /// <summary>
        /// The table PosDal returns must carry every column GetMasterList reads: plan_no,
        /// plan_name, vip_type, confirm_date, rule_no, range_flag, rule_condition, rule_result,
        /// plu_flag, other_para and row_id.
        /// </summary>
        public List<t_rm_plan_master> GetPromoteMaster(string branchNo, string vipType, string pluFlag, string clsNo, string brandNo, string itemNo)
        {
            DataTable dt = _dal.GetPromoteMaster(branchNo, vipType, pluFlag, clsNo, brandNo, itemNo);
            return GetMasterList(dt);
        }

        /// <summary>
        /// Adds class, brand and item lists to the single-code filter. The lists go to PosDal as
        /// they are, and the result is built the same way as in the other overloads.
        /// </summary>
        public List<t_rm_plan_master> GetPromoteMaster(string branchNo, string vipType, string pluFlag, string clsNo, string brandNo, string itemNo, List<string> listCls, List<string> listBrand, List<string> listItem)
        {
            DataTable dt = _dal.GetPromoteMaster(branchNo, vipType, pluFlag, clsNo, brandNo, itemNo, listCls, listBrand, listItem);
            return GetMasterList(dt);
        }

        public List<t_rm_plan_master> GetPromoteMasterMS(string branchNo, string vipType, string pluFlag, List<string> listCls, List<string> listBrand, List<string> listItem)
        {
            DataTable dt = _dal.GetPromoteMasterMS(branchNo, vipType, pluFlag, listCls, listBrand, listItem);
            return GetMasterList(dt);
        }

        /// <summary>
        /// 拼装商品参加的所有优惠规则
        /// </summary>
        /// <param name="planDt"></param>
        /// <returns></returns>
        public List<t_rm_plan_master> GetMasterList(DataTable planDt)
        {
            // Every early exit returns this list, so callers get an empty list, not null, when
            // nothing qualifies.
            List<t_rm_plan_master> resultList = new List<t_rm_plan_master>();
            if (planDt.Rows.Count == 0)
            {
                return resultList;
            }

            string parm, rule_val;
            int RowId = -1;
            DataTable dtt = null;
            string sqlunion = "";

            #region 获取详情信息
            // With up to 499 plan rows, the detail queries for all plans are joined with UNION ALL
            // and run once, so dtt then holds the details of every plan together. Above 499 rows,
            // one query per plan runs inside the second loop instead. The plan_no and row_id
            // checks further down are what separate the plans in the shared table.
            if (planDt.Rows.Count <= 499)
            {
                foreach (DataRow row in planDt.Rows)
                {
                    // Rule types FU, FK and FM take their detail SQL from GetPlanDetailFuSql, and
                    // all other types from GetPlanDetailSQL. Rows whose row_id is missing or not
                    // an integer add no query.
                    if (row["rule_no"].ToString() == "FU" || row["rule_no"].ToString() == "FK" || row["rule_no"].ToString() == "FM")
                    {
                        if (SIString.TryInt(row["row_id"], -1) != -1)
                        {
                            sqlunion += _dal.GetPlanDetailFuSql(SIString.TryStr(row["plan_no"]).Trim(), SIString.TryInt(row["row_id"], -1))
                                + " UNION ALL ";
                        }
                    }
                    else if (SIString.TryInt(row["row_id"], -1) != -1)
                    {
                        sqlunion += _dal.GetPlanDetailSQL(SIString.TryStr(row["plan_no"]).Trim(), SIString.TryInt(row["row_id"], -1))
                             + " UNION ALL ";
                    }
                }

                // No plan had a usable row_id, so there is nothing to query or build.
                if (sqlunion == string.Empty)
                {
                    return resultList;
                }

                // Each piece ended with " UNION ALL ". Cutting at the last occurrence drops that
                // trailing connector, so "q1 UNION ALL q2 UNION ALL " becomes "q1 UNION ALL q2 ".
                int i = sqlunion.LastIndexOf("UNION ALL");

                if (i < 0)
                {
                    return resultList;
                }

                if (i + 1 > sqlunion.Length)
                {
                    return resultList;
                }
                else
                {
                    sqlunion = sqlunion.Substring(0, i);
                }
                dtt = _dal.GetPlanDetail(sqlunion);
            }
            #endregion

            #region 拼装活动参数
            // Builds one object per plan row, in table order. An object is added to the result
            // only if it collects at least one rule parameter.
            foreach (DataRow row in planDt.Rows)
            {
                t_rm_plan_master tm = new t_rm_plan_master();
                tm.plan_no = SIString.TryStr(row["plan_no"]).Trim();
                tm.plan_name = SIString.TryStr(row["plan_name"]).Trim();
                tm.vip_type = SIString.TryStr(row["vip_type"]).Trim();
                // Unlike the fields around it, this value is converted without a fallback, so the
                // column has to hold a date value.
                tm.confirm_date = Convert.ToDateTime(row["confirm_date"]);
                tm.rule_no = SIString.TryStr(row["rule_no"]).Trim();
                tm.range_flag = SIString.TryStr(row["range_flag"]).Trim();
                tm.rule_condition = SIString.TryStr(row["rule_condition"]).Trim();
                tm.rule_result = SIString.TryStr(row["rule_result"]).Trim();
                tm.plu_flag = SIString.TryStr(row["plu_flag"]).Trim();
                tm.other_para = SIString.TryStr(row["other_para"]).Trim();
                // PS and PQ plans whose other_para is "1" get their item and barcode pairs loaded,
                // at the cost of one extra query per such plan.
                if (tm.rule_no == "PS" || tm.rule_no == "PQ")
                {
                    if (tm.other_para == "1")
                    {
                        List<PalnBarCode> BarDcm = new List<PalnBarCode>();
                        DataTable dt = _dal.GetPlanBarCode(tm.plan_no);
                        foreach (DataRow dr in dt.Rows)
                        {
                            PalnBarCode item = new PalnBarCode();
                            item.item_no = dr["item_no"].ToString();
                            item.BarCode = dr["Bar_code"].ToString();
                            BarDcm.Add(item);
                        }
                        tm.BarDcm = BarDcm;
                    }
                }

                // A missing or non-integer row_id reads as -1. It skips the detail step, so that
                // plan never reaches the result.
                RowId = SIString.TryInt(row["row_id"], -1);
                if (RowId != -1)
                {
                    tm.row_id = RowId;
                    // For large tables, dtt is replaced by the details of this plan alone, using
                    // the same FU/FK/FM split as the batched path.
                    if (planDt.Rows.Count > 499)
                    {
                        if (row["rule_no"].ToString() == "FU" || row["rule_no"].ToString() == "FK" || row["rule_no"].ToString() == "FM")
                        {
                            dtt = _dal.GetPlanDetail(_dal.GetPlanDetailFuSql(tm.plan_no, RowId));
                        }
                        else
                        {
                            dtt = _dal.GetPlanDetail(_dal.GetPlanDetailSQL(tm.plan_no, RowId));
                        }
                    }
                    foreach (DataRow rows in dtt.Rows)
                    {
                        parm = SIString.TryStr(rows["rule_para"]).Trim();
                        rule_val = SIString.TryStr(rows["rule_val"]).Trim();
                        // Detail rows whose row_id is "0" never contribute a parameter.
                        if (SIString.TryStr(rows["row_id"]).Trim() == "0")
                        {
                            continue;
                        }

                        if (parm == string.Empty || rule_val == string.Empty)
                        {
                            continue;
                        }

                        // An ordinary parameter must belong to this plan and row, and its
                        // rule_para must not contain "P", "MITEM" or "NIT". A para containing "P"
                        // is dropped here, while one containing "NIT" is left to the next check.
                        if (tm.plan_no == SIString.TryStr(rows["plan_no"]).Trim()
                            && tm.row_id == SIString.TryInt(rows["row_id"], -1)
                            && SIString.TryStr(rows["rule_para"]).Trim().IndexOf('P') < 0
                            && SIString.TryStr(rows["rule_para"]).Trim().IndexOf("MITEM") < 0
                            && SIString.TryStr(rows["rule_para"]).Trim().IndexOf("NIT") < 0
                            )
                        {
                            tm.DicParm.Add(parm, rule_val);
                        }

                        // Paras containing MITEM or NIT are kept even if they also contain "P",
                        // again only for this plan and row. The two checks exclude each other, so
                        // each detail row is added at most once.
                        if (tm.plan_no == SIString.TryStr(rows["plan_no"]).Trim())
                        {
                            if (SIString.TryStr(rows["rule_para"]).Trim().IndexOf("MITEM") >= 0 || SIString.TryStr(rows["rule_para"]).Trim().IndexOf("NIT") >= 0)
                            {
                                if (tm.row_id == SIString.TryInt(rows["row_id"], -1))
                                {
                                    tm.DicParm.Add(parm, rule_val);
                                }
                            }
                        }
                    }

                    if (tm.DicParm.Count != 0)
                    {
                        resultList.Add(tm);
                    }
                }

            }
            #endregion

            return resultList;
        }

        public List<t_rm_plan_master> GetPromoteMasterTOT(string branchNo, string vipType, string pluFlag, List<string> listCls, List<string> listBrand, List<string> listItem)
        {
            DataTable dt = _dal.GetPromoteMasterTOT(branchNo, vipType, pluFlag, listCls, listBrand, listItem);
            return GetMasterList(dt);
        }

        /// <summary>
        /// 通过商品编码获取对应的促销活动编码
        /// </summary>
        /// <param name="vipType">会员类型</param>
        /// <param name="listItem">商品编码</param>
        /// <returns></returns>
        public List<string> GetPlanOfPG(string vipType, List<string> listItem)
        {
            List<string> planList = new List<string>();
            string strItemno = string.Empty;
            // Each code is wrapped in single quotes, with embedded quotes doubled and a comma
            // appended, and a null code becomes ''. For A01 and O'K the text becomes 'A01','O''K',
            // before the last comma is cut off.
            foreach (var item in listItem)
            {
                strItemno = strItemno + "'" + (item ?? string.Empty).Replace("'", "''") + "',";
            }
            // An empty item list returns null, not an empty list.
            if (strItemno == string.Empty)
            {
                return null;
            }

            strItemno = strItemno.Substring(0, strItemno.Length - 1);
            DataTable dt = null;
            dt = _dal.GetPlanOfPG(vipType, strItemno);
            // Plan codes come back trimmed and in table order, with any repeats kept.
            foreach (DataRow row in dt.Rows)
            {
                planList.Add(SIString.TryStr(row["plan_no"]).Trim());
            }

            return planList;
        }

        public DataTable GetPlanDetailAll(string planeNo)
        {
            return _dal.GetPlanDetailAll(planeNo);
        }

        public DataTable GetPlanDetailYearSeason(string planeNo)
        {
            return _dal.GetPlanDetailYearSeason(planeNo);
        }

        /// <summary>
        /// 排除促销商品
        /// </summary>
        /// <param name="planNo"></param>
        /// <returns></returns>
        public List<t_rm_plan_exceptgoods> GetExceptGoodsitem(string planNo)
        {
            List<t_rm_plan_exceptgoods> dt = _dal.GetExceptGoodsitem(planNo);
            return dt;
        }

        /// <summary>
        /// Only an empty string or an exception from the data layer falls back to defVal. Any other
        /// value, whitespace included, is returned as read. The RetailGlobal switches rely on this,
        /// so a failed read gives them their default.
        /// </summary>
        public string GetSysParameter(string sys_var_id, string defVal)
        {
            try
            {
                string val = _dal.GetSysParameter(sys_var_id);
                return val == "" ? defVal : val;
            }
            catch (Exception)
            {
                return defVal;
            }
        }

        public List<t_rm_plan_master> GetPromoteByPlanNo(string planNo)
        {
            DataTable dt = _dal.GetPromoteByPlanNo(planNo);
            return GetMasterList(dt);
        }

        /// <summary>
        /// 获取会员折扣信息
        /// </summary>
        /// <param name="card_no"></param>
        /// <returns></returns>
        public decimal GetVipInfoDis(string card_no)
        {
            // The discount stays 1 when the card has no rows. With several rows the last one wins,
            // and a null or unparsable discount becomes 0 through TryDec.
            decimal vgMbrShipDis = 1;
            DataTable dt = _dal.GetVipInfoDis(card_no);
            foreach (DataRow row in dt.Rows)
            {
                vgMbrShipDis = SIString.TryDec(row["discount"]);
            }

            return vgMbrShipDis;
        }

        /// <summary>
        /// 查询活动是否打印标签
        /// </summary>
        /// <param name="planNo"></param>
        /// <param name="row_id"></param>
        /// <returns></returns>
        public bool CheckSendBarcode(string planNo, decimal row_id)
        {
            return _dal.CheckSendBarcode(planNo, row_id);
        }

        public t_rm_saleflow GetItemInfo(string branch_no, string item_no, decimal saleQnty, bool bFullName, string vipPriceType)
        {
            return _dal.GetItemInfo(branch_no, item_no, saleQnty, bFullName, vipPriceType);
        }

        /// <summary>
        /// Both parts are trimmed and joined by a line feed: "A01 " and " Cola" give A01, a line
        /// feed, then Cola.
        /// </summary>
        public string ItemNameFormat(string itemNo, string itemName)
        {
            return itemNo.Trim() + "\n" + itemName.Trim();
        }
    }
}
