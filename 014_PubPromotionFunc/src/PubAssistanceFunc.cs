/*
 * Static helpers for a retail promotion engine that works on sale lines (t_rm_saleflow) and
 * promotion plans (t_rm_plan_master, wrapped by t_rm_plan_master_extend). AddMaster wraps a plan
 * with a comparison price and a condition key. PlanExist and FindPromoteList find wrapped plans,
 * and GetBestPromotion groups candidate plans by rule and range and keeps the winners of each
 * group. RollBackLast, SetResultToSaleflow and SetResultToSaleflowForTot write a chosen plan's
 * price onto a sale line, rounding to digit counts read from RetailGlobal settings. Further
 * helpers total the amount or quantity a plan covers, work out member prices and class discounts,
 * filter by year and season, and load each plan's excluded items once and cache them on the plan.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using EVMETOR.MODEL;
using PubPromotionFunc.BLL;
using PubPromotionFunc.Commen;

namespace PubPromotionFunc
{
    /// <summary>
    /// 零售促销工具包文件--辅助函数
    /// </summary>
    public static class PubAssistanceFunc
    {
        /// <summary>
        /// 零售系统数据保留两位小数点（明细表各种金额四舍五入）
        /// </summary>
        /// <param name="decSource">两位小数特需处理的金额</param>
        /// <returns>处理后的金额</returns>
        public static decimal GetMathRound(decimal decSource)
        {
            // Math.Round without a MidpointRounding argument rounds half to even, so 2.345 becomes
            // 2.34 and 2.355 becomes 2.36, not always upward.
            return Math.Round(decSource, 2);
        }

        /// <summary>
        /// 基础信息，判断是否已经加载这个促销方案 base on rule_no,range_flag, our_no/item_no/brand0/cls_no,and row_id
        /// </summary>
        /// <param name="listMaster">已经加载的基础信息变量</param>
        /// <param name="planModel">需要加载的促销方案</param>
        /// <returns>大于等于0，说明已经加载， 返回基础信息序号</returns>
        public static int PlanExist(List<t_rm_plan_master_extend> listMaster, t_rm_plan_master_extend planModel)
        {
            // A null list or a null probe counts as "not loaded", so callers get -1 and never an
            // exception from this guard.
            if (listMaster == null || planModel == null)
            {
                return -1;
            }

            // The scan returns the first match in list order, so if duplicates exist only the
            // earliest index is ever reported.
            for (int i = 0; i < listMaster.Count; i++)
            {
                t_rm_plan_master_extend masterQuery = listMaster[i];
                if (masterQuery.PlanModel.plan_no == planModel.PlanModel.plan_no)
                {
                    // A probe row_id of -1 works as a wildcard: any loaded wrapper with the same
                    // plan_no matches whatever its row_id. Example: loaded (P1, row 3), probe (P1,
                    // -1) gives index 0; probe (P1, 4) gives no match.
                    if (masterQuery.PlanModel.row_id == planModel.PlanModel.row_id || planModel.PlanModel.row_id == -1)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// 基础信息，判断是否已经加载这个促销方案
        /// </summary>
        /// <param name="listMaster">已经加载的基础信息变量</param>
        /// <param name="planModel">需要加载的促销方案</param>
        /// <returns>大于等于0，说明已经加载， 返回基础信息序号</returns>
        public static int PlanExist(List<t_rm_plan_master> listMaster, t_rm_plan_master planModel)
        {
            if (listMaster == null || planModel == null)
            {
                return -1;
            }

            for (int i = 0; i < listMaster.Count; i++)
            {
                t_rm_plan_master masterQuery = listMaster[i];
                // Unlike the wrapper overload, this one has no wildcard; plan_no and row_id must
                // both be equal.
                if (masterQuery.plan_no == planModel.plan_no && masterQuery.row_id == planModel.row_id)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// 判断能使用到的促销方案的价格，比较函数
        /// </summary>
        /// <param name="a1">查询或排序记录</param>
        /// <param name="a2">查询或排序记录</param>
        /// <returns>查询或排序结果</returns>
        public static int PlanSort(t_rm_plan_master_extend a1, t_rm_plan_master_extend a2)
        {
            //升序
            return a1.has_spe_price.CompareTo(a2.has_spe_price);
        }

        /// <summary>
        /// 判断能使用到的促销方案的价格，比较函数
        /// </summary>
        /// <param name="a1">查询或排序记录</param>
        /// <param name="a2">查询或排序记录</param>
        /// <returns>查询或排序结果</returns>
        public static int PlanSortFI(t_rm_plan_master_extend a1, t_rm_plan_master_extend a2)
        {
            //升序
            if (a1.PlanModel.DicParm["T2"].CompareTo(a2.PlanModel.DicParm["T2"]) != 0)
            {
                // T2 decides first and T1 only breaks ties. DicParm holds strings, so the
                // comparison is textual: "10" sorts before "9".
                return a1.PlanModel.DicParm["T2"].CompareTo(a2.PlanModel.DicParm["T2"]);
            }

            // Reached only when both T2 values compare equal as text.
            return a1.PlanModel.DicParm["T1"].CompareTo(a2.PlanModel.DicParm["T1"]);
        }

        /// <summary>
        /// 按照价格从高到低排序
        /// </summary>
        /// <param name="a1">t_rm_saleflow</param>
        /// <param name="a2">t_rm_saleflow</param>
        /// <returns>int</returns>
        public static int SortSalePrice(t_rm_saleflow a1, t_rm_saleflow a2)
        {
            int alteration;
            // The result orders by sale_price ascending, so List.Sort with this comparer puts the
            // lowest price first.
            alteration = a1.sale_price.CompareTo(a2.sale_price);

            if (alteration != 0)
            {
                return alteration;
            }

            // Same comparison as above; when prices are equal this returns 0, so equal prices keep
            // no defined order under List.Sort.
            return a1.sale_price.CompareTo(a2.sale_price);
        }

        /// <summary>
        /// 按照价格从高到低排序
        /// </summary>
        /// <param name="a1">t_rm_saleflow</param>
        /// <param name="a2">t_rm_saleflow</param>
        /// <returns>int</returns>
        public static int SortSourcePrice(t_rm_saleflow a1, t_rm_saleflow a2)
        {
            int alteration;
            // Ascending by source_price, so the lowest original price sorts first.
            alteration = a1.source_price.CompareTo(a2.source_price);

            if (alteration != 0)
            {
                return alteration;
            }

            return a1.source_price.CompareTo(a2.source_price);
        }

        /// <summary>
        /// 排序List表【修改代码时 请保留英文注释】
        /// </summary>
        /// <param name="listField">List!!</param>
        /// <param name="volue">排序名</param>
        /// <param name="rule">排序规则</param>
        public static void ListSort(List<t_rm_saleflow> listField,string volue,string rule)
        {
            // A null or empty rule leaves the list untouched; any other value that is not "asc" in
            // some letter case sorts descending.
            if (string.IsNullOrEmpty(rule))
            {
                return;
            }
            // Any failure, such as a property name that does not exist or a value that cannot be
            // converted to decimal, is only written to the console, and the method returns without
            // reporting it.
            try
            {
                listField.Sort(delegate(t_rm_saleflow info1, t_rm_saleflow info2)
                {
                    // Values are read by reflection using the property name in volue, so the
                    // property must exist on the runtime type of each element.
                    Type info1Type = info1.GetType();
                    Type info2Type = info2.GetType();
                    decimal val1 = new decimal();
                    // Every property value is converted to decimal before comparing, so only
                    // numeric or numeric-convertible properties give a useful order.
                    val1 = Convert.ToDecimal(info1Type.GetProperty(volue).GetValue(info1, null));
                    decimal val2 = new decimal();
                    val2 = Convert.ToDecimal(info2Type.GetProperty(volue).GetValue(info2, null));
                    // The rule string is lowered on every comparison. "ASC" and "asc" both mean
                    // ascending; "desc" or anything else swaps the operands and gives descending.
                    if (rule.ToLower().Equals("asc"))
                    {
                        return val1.CompareTo(val2);
                    }
                    else
                    {
                        return val2.CompareTo(val1);
                    }
                });
            }
            catch (Exception ex)
            {
                // Exceptions thrown inside the comparison delegate reach this handler wrapped by
                // List.Sort, so only the wrapper's message is printed.
                Console.WriteLine(ex.Message);
            }
        }


        /// <summary>
        /// 判断能使用到的促销方案的价格，比较函数
        /// </summary>
        /// <param name="a1">查询或排序记录</param>
        /// <param name="a2">查询或排序记录</param>
        /// <returns>查询或排序结果</returns>
        public static int PlanSortFG(t_rm_plan_master_extend a1, t_rm_plan_master_extend a2)
        {
            //升序
            return a1.PlanModel.DicParm["T1"].CompareTo(a2.PlanModel.DicParm["T1"]);
        }


        /// <summary>
        /// 判断能使用到的促销方案的价格，比较函数
        /// </summary>
        /// <param name="a1">查询或排序记录</param>
        /// <param name="a2">查询或排序记录</param>
        /// <returns>查询或排序结果</returns>
        private static int PlanSortFK(t_rm_plan_master_extend a1, t_rm_plan_master_extend a2)
        {
            //升序
            if (a1.PlanModel.DicParm["T2"].CompareTo(a2.PlanModel.DicParm["T2"]) != 0)
            {
                // Same ordering as PlanSortFI: T2 as text first, then T1 as text.
                return a1.PlanModel.DicParm["T2"].CompareTo(a2.PlanModel.DicParm["T2"]);
            }

            return a1.PlanModel.DicParm["T1"].CompareTo(a2.PlanModel.DicParm["T1"]);
        }

        /// <summary>
        /// 判断能使用到的促销方案的价格，比较函数
        /// </summary>
        /// <param name="a1">查询或排序记录</param>
        /// <param name="a2">查询或排序记录</param>
        /// <returns>查询或排序结果</returns>
        private static int PlanSortFO(t_rm_plan_master_extend a1, t_rm_plan_master_extend a2)
        {
            //升序
            if (a1.PlanModel.confirm_date.CompareTo(a2.PlanModel.confirm_date) != 0)
            {
                // Orders by confirm_date ascending, so the oldest confirmed plan comes first.
                // Equal dates fall through and return 0.
                return a1.PlanModel.confirm_date.CompareTo(a2.PlanModel.confirm_date);
            }

            return 0;
        }

        /// <summary>
        /// 查找已加载的促销方案列表，返回对应的 促销方案索引号
        /// </summary>
        /// <param name="listPromote"> 已加载的促销方案列表 </param>
        /// <param name="planNo"> 平台促销方案号 </param>
        /// <returns> 促销方案索引号 </returns>
        public static int FindPromoteList(List<t_rm_plan_master_extend> listPromote, string planNo)
        {
            // cc counts every element, including those skipped for a null PlanModel, so the
            // returned value is a true index into listPromote.
            int cc = -1;
            foreach (t_rm_plan_master_extend cell in listPromote)
            {
                ++cc;
                if (cell.PlanModel != null)
                {
                    // Only the stored plan_no is trimmed; planNo is compared as given, so the
                    // caller must pass it without padding.
                    if (cell.PlanModel.plan_no.Trim() == planNo)
                    {
                        return cc;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// 获取参见对象编号
        /// </summary>
        /// <param name="master">促销方案</param>
        /// <returns>参见对象编号</returns>
        public static string GetConditionNo(t_rm_plan_master master)
        {
            // Any exception inside, for example a missing DicParm key, is swallowed and the method
            // falls through to the final return.
            try
            {
                // Range "A" has no condition object and returns an empty string, which is
                // different from the value returned when nothing matched.
                if (master.range_flag == "A")
                {
                    return string.Empty;
                }

                if (master.range_flag == "B")
                {
                    // The rule_condition text is checked case-insensitively for the token before
                    // reading DicParm; a "B" plan without "BRAND1" in its condition ends at the
                    // final return.
                    if (Commen.SIString.TryStr(master.rule_condition).ToUpper().Contains("BRAND1"))
                    {
                        return master.DicParm["BRAND1"];
                    }
                }

                if (master.range_flag == "C")
                {
                    if (Commen.SIString.TryStr(master.rule_condition).ToUpper().Contains("CLS1"))
                    {
                        return master.DicParm["CLS1"];
                    }
                }

                if (master.range_flag == "I")
                {
                    if (Commen.SIString.TryStr(master.rule_condition).ToUpper().Contains("ITEM1"))
                    {
                        return master.DicParm["ITEM1"];
                    }
                    else if (Commen.SIString.TryStr(master.rule_condition).ToUpper().Contains("ITEMN"))
                    {
                        // i counts consecutive ITEM keys starting at ITEM1. The loop runs once per
                        // dictionary key, and i only advances on a hit, so after the first gap no
                        // later keys are collected. Example: ITEM1, ITEM2 and ITEM4 present gives
                        // "ITEM1value,ITEM2value".
                        int i = 1;
                        List<string> itemNoList = new List<string>();
                        for (int j = 0; j < master.DicParm.Keys.Count; j++)
                        {
                            string key = "ITEM" + i;
                            if (master.DicParm.ContainsKey(key))
                            {
                                itemNoList.Add(master.DicParm[key]);
                                i++;
                            }
                        }

                        if (itemNoList.Count > 0)
                        {
                            // Item numbers are joined with commas in key order, not sorted.
                            return string.Join(",", itemNoList);
                        }
                    }
                }

                if (master.range_flag == "W")
                {
                    // For range "W" only rule MA returns a value, and it returns CLS1; every other
                    // W rule ends at the final return.
                    if (master.rule_no == "MA")
                    {
                        return master.DicParm["CLS1"];
                    }
                }
            }
            catch
            { }

            // This fixed string is returned when no branch produced a value or when a lookup
            // threw; it is stored as our_no by AddMaster.
            return "+-*%";
        }

        /// <summary>
        /// 添加基础信息表，记录各个将要使用到的促销方案
        /// </summary>
        /// <param name="listMaster">已经加载的促销方案</param>
        /// <param name="master">需要加载的促销方案</param>
        /// <returns>成功TRUE，不成功FALSE</returns>
        public static bool AddMaster(List<t_rm_plan_master_extend> listMaster, t_rm_plan_master master)
        {
            decimal specialPrice = 0;
            t_rm_plan_master_extend masterQuery = null;
            
            masterQuery = new t_rm_plan_master_extend();
            // rule_no is compared in upper case here, while GetBestPromotion compares it exactly
            // as stored.
            if (master.rule_no.ToUpper() == "FI")
            {
                //特价字段T2里加载的是买满数量
                if (master.DicParm.ContainsKey("T2"))
                {
                    // For FI the comparison price comes from T2; SIString.TryDec converts the
                    // text, and a missing T2 gives 0.
                    specialPrice = Commen.SIString.TryDec(master.DicParm["T2"]);
                }
                else
                {
                    specialPrice = 0;
                }
            }
            else if (master.rule_no.ToUpper() == "FB")
            {
                // For FB the loop walks T1, T2, ... in order and keeps the value of the last
                // consecutive key found. Example: T1=10, T2=20, no T3 gives specialPrice 20.
                int paraPromoAmtNo = 1;
                ArrayList keysList = new ArrayList(master.DicParm.Keys);
                for (int i = 0; i < keysList.Count; i++)
                {
                    string FindKey = "T" + paraPromoAmtNo;
                    if (master.DicParm.ContainsKey(FindKey))
                    {
                        specialPrice = Commen.SIString.TryDec(master.DicParm[FindKey]);
                        paraPromoAmtNo++;
                    }
                }
            }
            else
            {
                // All other rules use T1 as the comparison price, or 0 if T1 is missing.
                // RollBackLast later skips wrappers with 0.
                if (master.DicParm.ContainsKey("T1"))
                {
                    specialPrice = Commen.SIString.TryDec(master.DicParm["T1"]);
                }
                else
                {
                    specialPrice = 0;
                }
            }

            // The wrapper keeps a reference to the same plan object, not a copy; has_spe_price is
            // the value PlanSort and RollBackLast use.
            masterQuery.PlanModel = master;
            masterQuery.has_spe_price = specialPrice;
            masterQuery.our_no = GetConditionNo(master);
            // There is no duplicate check, so calling this twice with the same plan adds two
            // wrappers; callers can use PlanExist first. The method always returns true.
            listMaster.Add(masterQuery);

            return true;
        }


        /// <summary>
        /// 获取OW方案的促销范围及金额条件内容
        /// </summary>
        /// <param name="dicParm">促销方案参数集</param>
        public static string GetClsBrandOWStr(Dictionary<String, String> dicParm)
        {
            // Builds a text key describing the scope of an O/W plan: sorted CLS values, sorted
            // BRAND values, sorted T values and sorted R values, each joined by "|", with the four
            // groups joined by "&".
            string Rtnstr = "";

            string clsStr = "";
            string brandStr = "";
            string amtStr = "";
            string qtyStr = "";
            ArrayList clsArr = new ArrayList();
            ArrayList brandArr = new ArrayList();
            ArrayList amtArr = new ArrayList();
            ArrayList qtyArr = new ArrayList();

            int idx = 1;
            // Keys are read as CLS1, CLS2, ... and reading stops at the first missing number, so
            // CLS1 and CLS3 without CLS2 yields only CLS1.
            while (dicParm.ContainsKey("CLS" + idx.ToString()))
            {
                clsArr.Add(dicParm["CLS" + idx.ToString()].ToString());
                idx = idx + 1;
            }
            // Sorting makes the key independent of numbering order: CLS1="02", CLS2="01" and
            // CLS1="01", CLS2="02" both give "01|02".
            clsArr.Sort();
            foreach (string cls in clsArr)
            {
                clsStr = clsStr + (clsStr == "" ? "" : "|") + cls.ToString();
            }

            idx = 1;
            while (dicParm.ContainsKey("BRAND" + idx.ToString()))
            {
                brandArr.Add(dicParm["BRAND" + idx.ToString()].ToString());
                idx = idx + 1;
            }
            brandArr.Sort();
            foreach (string brand in brandArr)
            {
                brandStr = brandStr + (brandStr == "" ? "" : "|") + brand.ToString();
            }


            //取价格条件内容
            idx = 1;
            while (dicParm.ContainsKey("T" + idx.ToString()))
            {
                amtArr.Add(dicParm["T" + idx.ToString()].ToString());
                idx = idx + 1;
            }
            // Amounts are sorted as text, so "100" sorts before "50"; this only has to be
            // consistent between plans, since the key is compared for equality.
            amtArr.Sort();
            foreach (string amt in amtArr)
            {
                amtStr = amtStr + (amtStr == "" ? "" : "|") + amt.ToString();
            }

            //取数量条件内容
            idx = 1;
            while (dicParm.ContainsKey("R" + idx.ToString()))
            {
                qtyArr.Add(dicParm["R" + idx.ToString()].ToString());
                idx = idx + 1;
            }
            qtyArr.Sort();
            foreach (string qty in qtyArr)
            {
                qtyStr = qtyStr + (qtyStr == "" ? "" : "|") + qty.ToString();
            }

            // Example: CLS1="01", no brands, T1="100", R1="2" gives "01&&100&2". Empty groups
            // still keep their separators, so positions stay fixed.
            Rtnstr = clsStr + "&" + brandStr + "&" + amtStr + "&" + qtyStr;
            return Rtnstr;
        }


        /// <summary>
        /// 取得每一组唯一的促销方案编号，分类处理，求得最佳促销方案
        /// </summary>
        /// <param name="listMasterEx">ListMaster，已经查询到的能使用的促销方案</param>
        /// <param name="errShow">lambda表达式错误提示</param>
        /// <returns> 最佳促销方案 </returns>
        public static List<t_rm_plan_master_extend> GetBestPromotion(List<t_rm_plan_master_extend> listMasterEx, Func<string, bool> errShow)
        {
            // listBest collects the winners of every group. rangNoList remembers group keys
            // already handled, so each group is processed once, when its first member is reached.
            List<t_rm_plan_master_extend> listBest = new List<t_rm_plan_master_extend>();
            List<string> rangNoList = new List<string>();

            string rangeNoKey;
            foreach (t_rm_plan_master_extend planMaster in listMasterEx)
            {
                rangeNoKey = string.Empty;
                try
                {
                    // For A/B/C/I the group key is "rule,flag,value", using only the first
                    // BRAND/CLS/ITEM entry. For O/W the key is GetClsBrandOWStr's scope string,
                    // which holds no rule_no, so O and W plans of different rules with the same
                    // scope share one group.
                    if (planMaster.PlanModel.range_flag.Equals("A"))
                    {
                        rangeNoKey = string.Format("{0},{1},ALL", planMaster.PlanModel.rule_no, planMaster.PlanModel.range_flag);
                    }
                    else if (planMaster.PlanModel.range_flag.Equals("B"))
                    {
                        rangeNoKey = string.Format("{0},{1},{2}", planMaster.PlanModel.rule_no, planMaster.PlanModel.range_flag, planMaster.PlanModel.DicParm["BRAND1"]);
                    }
                    else if (planMaster.PlanModel.range_flag.Equals("C"))
                    {
                        rangeNoKey = string.Format("{0},{1},{2}", planMaster.PlanModel.rule_no, planMaster.PlanModel.range_flag, planMaster.PlanModel.DicParm["CLS1"]);
                    }
                    else if (planMaster.PlanModel.range_flag.Equals("I"))
                    {
                        rangeNoKey = string.Format("{0},{1},{2}", planMaster.PlanModel.rule_no, planMaster.PlanModel.range_flag, planMaster.PlanModel.DicParm["ITEM1"]);
                    }
                    else if (planMaster.PlanModel.range_flag.Equals("O") || planMaster.PlanModel.range_flag.Equals("W"))
                    {
                        rangeNoKey = GetClsBrandOWStr(planMaster.PlanModel.DicParm);
                    }
                }
                catch (Exception ex)
                {
                    // A plan whose key cannot be built, for example a "B" plan with no BRAND1, is
                    // logged with its stack trace, reported through errShow, and left out of
                    // grouping.
                    string errStr = string.Format("促销单据【{0}】不能使用。错误,{1}", planMaster.PlanModel.plan_no, ex.Message);
                    Gfunc.WriteErrorLog(string.Format("{0};{1}", errStr, ex.StackTrace));
                    errShow(errStr);
                    continue;
                }

                // A plan whose group was already handled is skipped here, because its group
                // members were all considered when the first member was reached.
                if (rangNoList.Contains(rangeNoKey))
                {
                    continue;
                }

                rangNoList.Add(rangeNoKey);

                List<t_rm_plan_master_extend> tmpPmExList = null;
                if (planMaster.PlanModel.range_flag.Equals("A"))
                {
                    // Group members are picked from the whole input list with the same rule, flag
                    // and first range value, so the current plan is always in its own group.
                    tmpPmExList = listMasterEx.FindAll(
                        delegate(t_rm_plan_master_extend a)
                        {
                            return a.PlanModel.rule_no == planMaster.PlanModel.rule_no &&
                               a.PlanModel.range_flag == planMaster.PlanModel.range_flag;
                        });
                }
                else if (planMaster.PlanModel.range_flag.Equals("B"))
                {
                    tmpPmExList = listMasterEx.FindAll(
                        delegate(t_rm_plan_master_extend a)
                        {
                            return a.PlanModel.rule_no == planMaster.PlanModel.rule_no &&
                               a.PlanModel.range_flag == planMaster.PlanModel.range_flag &&
                               a.PlanModel.DicParm["BRAND1"] == planMaster.PlanModel.DicParm["BRAND1"];
                        });
                }
                else if (planMaster.PlanModel.range_flag.Equals("C"))
                {
                    tmpPmExList = listMasterEx.FindAll(
                        delegate(t_rm_plan_master_extend a)
                        {
                            return a.PlanModel.rule_no == planMaster.PlanModel.rule_no &&
                               a.PlanModel.range_flag == planMaster.PlanModel.range_flag &&
                               a.PlanModel.DicParm["CLS1"] == planMaster.PlanModel.DicParm["CLS1"];
                        });
                }
                else if (planMaster.PlanModel.range_flag.Equals("I"))
                {
                    tmpPmExList = listMasterEx.FindAll(
                        delegate(t_rm_plan_master_extend a)
                        {
                            return a.PlanModel.rule_no == planMaster.PlanModel.rule_no &&
                               a.PlanModel.range_flag == planMaster.PlanModel.range_flag &&
                               a.PlanModel.DicParm["ITEM1"] == planMaster.PlanModel.DicParm["ITEM1"];
                        });
                }
                else if (planMaster.PlanModel.range_flag.Equals("O") || planMaster.PlanModel.range_flag.Equals("W"))
                {
                    // O/W groups are built by comparing scope strings instead of FindAll, and any
                    // O or W plan with the same scope joins, whatever its rule_no.
                    foreach (t_rm_plan_master_extend masterQuery in listMasterEx)
                    {
                        string ownmem = "";

                        //首选方式相同，并且希望打印的首选明细不同。例如，搭配方案，希望显示根据搭配范围去折扣物料，首选物料其他范围
                        //很明显不同的搭配范围、金额/数量范围相同的促销方案不能同时使用，因此不应作为首选促销
                        if (masterQuery.PlanModel.range_flag.Equals("O") || masterQuery.PlanModel.range_flag.Equals("W"))
                        {
                            ownmem = GetClsBrandOWStr(masterQuery.PlanModel.DicParm);
                            if (ownmem == rangeNoKey)
                            {
                                if (tmpPmExList == null) tmpPmExList = new List<t_rm_plan_master_extend>();
                                tmpPmExList.Add(masterQuery);
                            }
                        }
                    }
                }

                // priceTop, parmR1 and R1 start at -1 as "nothing chosen yet" markers. bestTime
                // starts at 1900-01-01, so the first plan with any later confirm_date wins the
                // date test.
                decimal priceTop = -1;
                decimal parmR1 = -1;
                decimal R1 = -1;
                string bestDate = "1900-01-01";
                DateTime confirm_date = System.DateTime.UtcNow;
                DateTime bestTime = Convert.ToDateTime(bestDate);
                string Rule = "";
                string ParmR = "";

                //特殊处理FG“买满数量”，为了更好的使用买满数量
                if (planMaster.PlanModel.rule_no == "FI")
                {
                    // FI groups are ordered by T2 then T1 as text before the pick loop, and FG
                    // groups by T1. FK and FO are sorted further down.
                    tmpPmExList.Sort(delegate(t_rm_plan_master_extend a1, t_rm_plan_master_extend a2)
                    {
                        return PlanSortFI(a1, a2);
                    });
                }
                if (planMaster.PlanModel.rule_no == "FG")
                {
                    tmpPmExList.Sort(delegate(t_rm_plan_master_extend a1, t_rm_plan_master_extend a2)
                    {
                        return PlanSortFG(a1, a2);
                    });
                }
                if (planMaster.PlanModel.rule_no == "FK")
                {
                    tmpPmExList.Sort(delegate(t_rm_plan_master_extend a1, t_rm_plan_master_extend a2)
                    {
                        return PlanSortFK(a1, a2);
                    });
                }
                else if (planMaster.PlanModel.rule_no == "FO")
                {
                    tmpPmExList.Sort(delegate(t_rm_plan_master_extend a1, t_rm_plan_master_extend a2)
                    {
                        return PlanSortFO(a1, a2);
                    });
                }
                // tempPlan holds the current best of the group. Several branches push it into
                // listBest before replacing it, so one group can add more than one plan.
                t_rm_plan_master_extend tempPlan = null;
                foreach (t_rm_plan_master_extend planTmpEx in tmpPmExList)
                {
                    decimal specialPrice = 0;
                    confirm_date = planTmpEx.PlanModel.confirm_date;

                    //方案单据用最大日期的代替实现
                    //1、相同范围涉及到的促销方案不考虑优先级
                    //2、相同范围的促销方案只考虑日期：取最近生效时间的促销方案使用
                    if (planTmpEx.PlanModel.rule_no == "MA")
                    {
                        if (DateTime.Compare(confirm_date, bestTime) > 0)
                        {
                            tempPlan = planTmpEx;
                            bestTime = confirm_date;
                        }
                        continue;

                    }

                    // The comparison price is read from T2 for FI, FO and FK, and from T1 for most
                    // other rules. DE and DF leave it at 0. A missing key throws here, outside the
                    // try block.
                    if (planTmpEx.PlanModel.rule_no == "FI" || planTmpEx.PlanModel.rule_no == "FO")
                    {
                        specialPrice = Commen.SIString.TryDec(planTmpEx.PlanModel.DicParm["T2"]);
                    }
                    else if (planTmpEx.PlanModel.rule_no == "FK")
                    {
                        specialPrice = Commen.SIString.TryDec(planTmpEx.PlanModel.DicParm["T2"]);
                    }
                    else if (planTmpEx.PlanModel.rule_no == "DE" || planTmpEx.PlanModel.rule_no == "DF")
                    {
                        //when rule_no==DE Or rule_no==DF, at saleflows CycleProcess log discount from 100%, 
                        //so when compare specprice by oder by minspecialmony，minspec is the max
                    }
                    else
                    {
                        specialPrice = Commen.SIString.TryDec(planTmpEx.PlanModel.DicParm["T1"]);
                    }

                    // For these rules R1 is read as the threshold used to break ties between equal
                    // prices; for FI groups T1 takes that role just below.
                    if (planTmpEx.PlanModel.rule_no == "FS" || //买满金额
                        planTmpEx.PlanModel.rule_no == "FR" || //买满数量
                        planTmpEx.PlanModel.rule_no == "MS" || //混搭券
                        planTmpEx.PlanModel.rule_no == "DE" ||
                        planTmpEx.PlanModel.rule_no == "DF" ||
                        planTmpEx.PlanModel.rule_no == "FV" //买满票券
                        )
                    {
                        parmR1 = Commen.SIString.TryDec(planTmpEx.PlanModel.DicParm["R1"]);
                    }

                    if (planMaster.PlanModel.rule_no == "FI") //买满数量
                    {
                        parmR1 = Commen.SIString.TryDec(planTmpEx.PlanModel.DicParm["T1"]);
                    }

                    //FG买满数量
                    if (planMaster.PlanModel.rule_no == "FG")
                    {
                        // In FG, FI and FK groups the first plan dated after 1900-01-01 becomes
                        // tempPlan. After that, each later plan pushes the previous one into
                        // listBest, so in sorted order every such plan ends up in the result.
                        if (priceTop == -1)
                        {
                            if (DateTime.Compare(confirm_date, bestTime) > 0)
                            {
                                tempPlan = planTmpEx;
                                priceTop = specialPrice;
                                bestTime = confirm_date;

                            }
                            continue;
                        }

                        listBest.Add(tempPlan);
                        tempPlan = planTmpEx;
                        priceTop = specialPrice;
                        bestTime = confirm_date;
                        R1 = parmR1;
                        continue;

                    }

                    //FI 买满数量
                    if (planMaster.PlanModel.rule_no == "FI")
                    {
                        if (priceTop == -1)
                        {
                            if (DateTime.Compare(confirm_date, bestTime) > 0)
                            {
                                tempPlan = planTmpEx;
                                priceTop = specialPrice;
                                bestTime = confirm_date;
                                R1 = parmR1;


                            }
                            continue;
                        }

                        listBest.Add(tempPlan);
                        tempPlan = planTmpEx;
                        priceTop = specialPrice;
                        bestTime = confirm_date;
                        R1 = parmR1;
                        continue;

                    }

                    //FK 买满数量
                    if (planMaster.PlanModel.rule_no == "FK")
                    {
                        if (priceTop == -1)
                        {
                            if (DateTime.Compare(confirm_date, bestTime) > 0)
                            {
                                tempPlan = planTmpEx;
                                priceTop = specialPrice;
                                bestTime = confirm_date;
                                R1 = parmR1;


                            }
                            continue;
                        }

                        listBest.Add(tempPlan);
                        tempPlan = planTmpEx;
                        priceTop = specialPrice;
                        bestTime = confirm_date;
                        R1 = parmR1;
                        continue;

                    }
                    //FS买满金额,FR买满数量 实现相同级别的价格相同的 促销方案打印都打印出来
                    if (planTmpEx.PlanModel.rule_no == "FS")
                    {
                        // FS: a later confirm_date replaces tempPlan and drops the earlier choice.
                        // Otherwise the previous choice is kept in listBest and this plan becomes
                        // the new one, so FS plans of the same or older date all get printed.
                        if (DateTime.Compare(confirm_date, bestTime) > 0)
                        {
                            tempPlan = planTmpEx;
                            priceTop = specialPrice;
                            bestTime = confirm_date;
                            R1 = parmR1;

                        }
                        else
                        {
                            listBest.Add(tempPlan);
                            tempPlan = planTmpEx;
                            priceTop = specialPrice;
                            bestTime = confirm_date;
                            R1 = parmR1;

                        }
                    }
                    else if (planTmpEx.PlanModel.rule_no == "MS")
                    {
                        // MS: a later date wins outright. Otherwise a higher T1 price replaces the
                        // choice, and only this branch updates R1.
                        if (DateTime.Compare(confirm_date, bestTime) > 0)
                        {
                            tempPlan = planTmpEx;
                            priceTop = specialPrice;
                            bestTime = confirm_date;

                        }
                        else if (specialPrice > priceTop)
                        {
                            tempPlan = planTmpEx;
                            priceTop = specialPrice;
                            R1 = parmR1;
                        }
                    }
                    #region 节节返带日期相同优先级递增
                    else if ((planTmpEx.PlanModel.rule_no == "FT") || (planTmpEx.PlanModel.rule_no == "FH"))
                    {
                        // Collects R1, R2, ... until the first missing number, sorts them as text
                        // and joins with commas. Example: R1="3", R2="1" gives ParmR "1,3"; note
                        // "10" would sort before "9".
                        int m = 1;
                        bool looprun = true;
                        ArrayList roundarr = new ArrayList();
                        string roundStr = "";
                        while (looprun)
                        {
                            if (planTmpEx.PlanModel.DicParm.ContainsKey("R" + m))
                            {
                                roundarr.Add(planTmpEx.PlanModel.DicParm["R" + m]);
                            }
                            else
                            {
                                looprun = false;
                                break;
                            }
                            m++;
                        }
                        if (roundarr.Count > 0)
                        {
                            roundarr.Sort();
                            for (int j = 0; j < roundarr.Count; j++)
                            {
                                roundStr = roundStr + (roundStr == "" ? "" : ",") + roundarr[j].ToString();
                            }
                        }
                        else
                        {
                            roundStr = "";
                        }

                        ParmR = roundStr;
                        // Rule holds the R-sequence of the chosen FT/FH plan. The first dated plan
                        // sets it; plans with the same sequence replace on a later date or are
                        // added alongside on an equal date.
                        if (DateTime.Compare(confirm_date, bestTime) > 0 && Rule == "")
                        {
                            tempPlan = planTmpEx;
                            priceTop = specialPrice;
                            bestTime = confirm_date;
                            Rule = ParmR;
                        }
                        else if (Rule == ParmR)
                        {
                            if (DateTime.Compare(confirm_date, bestTime) > 0)
                            {
                                tempPlan = planTmpEx;
                                priceTop = specialPrice;
                                bestTime = confirm_date;
                                Rule = ParmR;
                            }
                            else if (DateTime.Compare(confirm_date, bestTime) == 0)
                            {
                                // On equal dates the previous choice is added only if listBest
                                // does not already hold that exact object, which avoids duplicate
                                // entries for this group.
                                if (!listBest.Exists(delegate(t_rm_plan_master_extend c) { return c == tempPlan; }))
                                {
                                    listBest.Add(tempPlan);
                                    tempPlan = planTmpEx;
                                    priceTop = specialPrice;
                                    bestTime = confirm_date;
                                    Rule = ParmR;
                                }
                            }
                        }
                        else
                        {
                            // A plan with a different R-sequence keeps the previous choice in
                            // listBest and becomes the new choice, so each distinct tier sequence
                            // contributes a plan.
                            listBest.Add(tempPlan);
                            tempPlan = planTmpEx;
                            priceTop = specialPrice;
                            bestTime = confirm_date;
                            Rule = ParmR;
                        }
                    }
                    #endregion
                    else if (planTmpEx.PlanModel.rule_no == "FN")//批量特价
                    {
                        // FN works like FS: a later date replaces the choice, otherwise the
                        // previous choice is kept in listBest.
                        if (DateTime.Compare(confirm_date, bestTime) > 0)
                        {
                            tempPlan = planTmpEx;
                            priceTop = specialPrice;
                            bestTime = confirm_date;
                            R1 = parmR1;
                        }
                        else
                        {
                            listBest.Add(tempPlan);
                            tempPlan = planTmpEx;
                            priceTop = specialPrice;
                            bestTime = confirm_date;
                            R1 = parmR1;

                        }
                    }
                    else
                    {
                        // Default rules: a later date wins. With a date that is not later, a
                        // higher price wins, and on an equal price the rules in the list below
                        // prefer the larger R1. Example: two plans with T1=20, R1=3 and R1=5 give
                        // the R1=5 plan.
                        if (DateTime.Compare(confirm_date, bestTime) > 0)
                        {
                            tempPlan = planTmpEx;
                            priceTop = specialPrice;
                            bestTime = confirm_date;
                        }
                        else if (specialPrice > priceTop)
                        {
                            tempPlan = planTmpEx;
                            priceTop = specialPrice;
                            R1 = parmR1;
                        }
                        else if (specialPrice == priceTop)
                        {
                            if (planTmpEx.PlanModel.rule_no == "FR" ||
                                planTmpEx.PlanModel.rule_no == "FT" ||
                                planTmpEx.PlanModel.rule_no == "FH" ||
                                planTmpEx.PlanModel.rule_no == "FU" ||
                                planTmpEx.PlanModel.rule_no == "FV"
                                )
                            {
                                if (parmR1 > R1)
                                {
                                    tempPlan = planTmpEx;
                                    priceTop = specialPrice;
                                    R1 = parmR1;
                                }
                            }
                        }
                    }
                }
                // After the group loop, the final choice of the group is always added, so every
                // group processed contributes at least this entry.
                listBest.Add(tempPlan);
            }

            return listBest;
        }

        /// <summary>
        /// 回滚上一步的商品售价
        /// </summary>
        /// <param name="listSaleFlow">销售明细</param>
        /// <param name="allModel">全场折</param>
        /// <param name="listCls">分类折</param>
        /// <param name="listBrand">品牌折</param>
        /// <param name="itemModel">商品折</param>
        /// <param name="curSale">销售明细</param>
        /// <param name="isCurrentCheck">True当前明细不删除</param>
        /// <returns>成功TRUE，不成功FALSE</returns>
        public static bool RollBackLast(List<t_rm_saleflow> listSaleFlow, GroupModel allModel, List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel itemModel, t_rm_saleflow curSale, bool isCurrentCheck)
        {
            int removePlanMasterExIndex;
            
            // With isCurrentCheck the plan now applied to the line is removed and the line is
            // reset to its original price with no discount, so it cannot be chosen again below.
            // Without it the current plan stays in ListPlan and can be reapplied.
            if (isCurrentCheck) // True当前明细不删除
            {
                removePlanMasterExIndex = PlanExist(curSale.ListPlan, curSale.CurPlan);
                if (removePlanMasterExIndex >= 0)
                {
                    curSale.ListPlan.RemoveAt(removePlanMasterExIndex);
                    curSale.CurPlan = null;
                    // The digit count is the second character of PosSaleAmtPointF read as an
                    // integer; a value whose second character is 2 rounds to two decimals. A
                    // non-digit there makes Convert.ToInt32 throw.
                    curSale.sale_price = Math.Round(curSale.source_price, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                    curSale.sale_money = Math.Round(curSale.sale_price * curSale.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                    curSale.pref_amt = 0;
                    curSale.BeforeDEPlan = null;
                    curSale.before_de_price = 0;
                }
            }

            // Sorting by has_spe_price ascending makes the lowest special price the first
            // candidate tried.
            curSale.ListPlan.Sort(new Comparison<t_rm_plan_master_extend>(PlanSort));
            int index = 0;
            // index only advances on skipped entries. When a plan's condition fails it is removed,
            // and the next plan moves into the same index.
            while (index < curSale.ListPlan.Count)
            {
                t_rm_plan_master_extend planModelTry = curSale.ListPlan[index];
                // Wrappers with price 0, no plan, no rule_result or no parameters are skipped but
                // stay in ListPlan; only plans whose condition is checked and fails are removed.
                if (planModelTry.has_spe_price == 0)
                {
                    index++;
                    continue;
                }

                if (planModelTry.PlanModel == null)
                {
                    index++;
                    continue;
                }

                if (string.IsNullOrEmpty(planModelTry.PlanModel.rule_result))
                {
                    index++;
                    continue;
                }

                if (planModelTry.PlanModel.DicParm == null)
                {
                    index++;
                    continue;
                }

                // Only the first plan whose condition still holds is applied. sale_price,
                // sale_money and CurPlan are set here.
                if (PubConditionJudge.JudgeCondition(listSaleFlow, allModel, listCls, listBrand, itemModel, curSale, planModelTry.PlanModel.rule_condition, planModelTry.PlanModel.DicParm, planModelTry.PlanModel))
                {
                    //取整
                    curSale.sale_price = Math.Round(planModelTry.has_spe_price, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                    // sale_money is rounded again after multiplying the already rounded price by
                    // quantity, so it matches price times quantity at the configured precision.
                    curSale.sale_money = Math.Round(curSale.sale_price * curSale.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                    curSale.CurPlan = planModelTry;
                    return true;
                }
                else
                {
                    curSale.ListPlan.RemoveAt(index);
                }
            }

            // Reaching this line means no remaining plan applies; with isCurrentCheck the line is
            // left at its reset original price.
            return false;
        }

        /// <summary>
        /// 计算优惠方案的特价,并写到销售明细表里里
        /// </summary>
        /// <param name="planModel">促销方案</param>
        /// <param name="saleflow">销售明细</param>
        /// <param name="specPrice">特价</param>
        public static void SetResultToSaleflow(t_rm_plan_master planModel, t_rm_saleflow saleflow, decimal specPrice)
        {
            //写入销售明细金额和单价
            t_rm_plan_master_extend planModelEx = new t_rm_plan_master_extend();
            // The wrapper carries the given specPrice as has_spe_price, so a later RollBackLast
            // can reapply this exact price.
            planModelEx.PlanModel = planModel;
            planModelEx.has_spe_price = specPrice;
            // The duplicate check uses plan_no and row_id, with row_id -1 matching any, so
            // applying the same plan again does not grow ListPlan.
            if (PlanExist(saleflow.ListPlan, planModelEx) < 0)
            {
                saleflow.ListPlan.Add(planModelEx);
            }

            saleflow.spec_flag = string.Empty;
            // Price is rounded with the price precision setting (PosSalePrcPointF) and money with
            // the amount setting. Example with two digits each: specPrice 9.99 and qty 3 give
            // sale_money 29.97.
            saleflow.sale_price = Math.Round(planModelEx.has_spe_price, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
            saleflow.sale_money = Math.Round(saleflow.sale_price * saleflow.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
            // source_money is recomputed from source_price each time, so the undiscounted total
            // always follows the current quantity.
            saleflow.source_money = Math.Round(saleflow.source_price * saleflow.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));

            // CurPlan points to the new wrapper even when an equal one was already in ListPlan, so
            // CurPlan and the list entry can be different objects.
            saleflow.CurPlan = planModelEx;

            //使用券功能
            saleflow.giftcert_no = "";
        }

        /// <summary>
        /// 特殊促销方案,计算优惠方案的特价,并写到销售明细表里里
        /// </summary>
        /// <param name="planModel">促销方案</param>
        /// <param name="saleflow">销售明细</param>
        /// <param name="specMoney">特价</param>
        public static void SetResultToSaleflowForTot(t_rm_plan_master planModel, t_rm_saleflow saleflow, decimal specMoney)
        {
            //指定金额特价控制共享特价金额，按照金额拆分分摊到每笔物料
            saleflow.sale_money = Math.Round(saleflow.sale_money - specMoney, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
            // The total discount specMoney is taken off the line's money, then the unit price is
            // derived from it. Example: sale_money 100, specMoney 20, qty 4 gives money 80 and
            // price 20. A zero quantity makes the decimal division throw.
            saleflow.sale_price = Math.Round(saleflow.sale_money / saleflow.sale_qnty, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
            saleflow.source_money = Math.Round(saleflow.source_price * saleflow.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));

            t_rm_plan_master_extend planModelEx = new t_rm_plan_master_extend();
            planModelEx.PlanModel = planModel;
            // has_spe_price stores the derived unit price, not specMoney, so the wrapper shows the
            // resulting price.
            planModelEx.has_spe_price = Math.Round(saleflow.sale_price, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
            // The duplicate check looks in ListPlan while the new wrapper is added to TotPlan.
            if (PlanExist(saleflow.ListPlan, planModelEx) < 0)
            {
                saleflow.TotPlan.Add(planModelEx);
            }

            saleflow.CurPlan = planModelEx;
        }

        /// <summary>
        /// 取得满足促销方案的明细的金额或数量
        /// </summary>
        /// <param name="listSaleFlow">销售明细</param>
        /// <param name="planModel">促销方案</param>
        /// <returns>金额或数量</returns>
        public static decimal GetWOAmtQty(List<t_rm_saleflow> listSaleFlow, t_rm_plan_master planModel)
        {
            // Returns 0 for ranges other than I, O and W without looking at any lines.
            decimal amtQty = 0;

            //这里只需判断I\O\W,A范围告示牌调用不需要统计销售量
            if (planModel.range_flag == "W" || planModel.range_flag == "O" || planModel.range_flag == "I")
            {
                ArrayList itemnos = new ArrayList();
                ArrayList cls = new ArrayList();
                ArrayList brand = new ArrayList();

                if (planModel.rule_no == "MP" || planModel.rule_no == "FB")
                {
                    int itemnoidx = 1;
                    while (planModel.DicParm.ContainsKey("ITEM" + itemnoidx.ToString()))
                    {
                        itemnos.Add(planModel.DicParm["ITEM" + itemnoidx.ToString()]);
                        itemnoidx = itemnoidx + 1;
                    }

                }

                int clsidx = 1;
                while (planModel.DicParm.ContainsKey("CLS" + clsidx.ToString()))
                {
                    cls.Add(planModel.DicParm["CLS" + clsidx.ToString()]);
                    clsidx = clsidx + 1;
                }

                int branidx = 1;
                while (planModel.DicParm.ContainsKey("BRAND" + branidx.ToString()))
                {
                    // Brand codes from the plan are upper-cased; the line's item_brand is compared
                    // as stored.
                    brand.Add(planModel.DicParm["BRAND" + branidx.ToString()].ToUpper());
                    branidx = branidx + 1;
                }

                foreach (t_rm_saleflow saleflow in listSaleFlow)
                {
                    // Lines whose year or season does not match the plan's are left out before any
                    // other test.
                    if (!CheckProYearSeason(planModel, saleflow))
                    {
                        continue;
                    }

                    // For FS, unless discounted lines may count toward the threshold, lines
                    // already priced below the member price (or below the original price when
                    // SpecialPlanNoVipPrice is off) are left out.
                    if (planModel.rule_no == "FS" && !RetailGlobal.IsSpePriceJoinFull)
                    {
                        if (RetailGlobal.SpecialPlanNoVipPrice)
                        {
                            if (saleflow.sale_price < saleflow.vip_price)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (saleflow.sale_price < saleflow.source_price)
                            {
                                continue;
                            }
                        }
                    }

                    bool isCLSMatch = false, isBrandMatch = false;
                    // Class codes are treated as nested two-character levels: "010203" is tested
                    // as "01", "0102" and "010203", and a hit on any level matches.
                    for (int i = 1; i <= saleflow.item_clsno.Length / 2; i++)
                    {
                        if (!cls.Contains(saleflow.item_clsno.Substring(0, 2 * i)))
                        {
                            continue;
                        }

                        isCLSMatch = true;
                    }

                    if (!RetailGlobal.OpenBrandOneLevel6bit)      //扩展为6位
                    {
                        // Brand codes get the same even-length prefix test. If that fails and the
                        // code has odd length, prefixes of lengths 1, 3, 5, ... up to the full
                        // length are tried: "ABC" tries "A" and "ABC".
                        for (int i = 1; i <= saleflow.item_brand.Length / 2; i++)
                        {
                            if (!brand.Contains(saleflow.item_brand.Substring(0, 2 * i)))
                            {
                                continue;
                            }

                            isBrandMatch = true;
                        }

                        if (!isBrandMatch)
                        {
                            if ((saleflow.item_brand.Length) % 2 > 0)
                            {
                                for (int i = 1; i <= (((saleflow.item_brand.Length) / 2) + 1); i++)
                                {
                                    if (!brand.Contains(saleflow.item_brand.Substring(0, (2 * i - 1))))
                                    {
                                        continue;
                                    }

                                    isBrandMatch = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With OpenBrandOneLevel6bit only an exact brand code match counts, with
                        // no prefix levels.
                        if (brand.Contains(saleflow.item_brand))
                        {
                            isBrandMatch = true;
                        }
                    }

                    if (planModel.range_flag == "I")
                    {
                        // Item numbers are upper-cased for the lookup while the plan's ITEM values
                        // are not.
                        if (!itemnos.Contains(saleflow.item_no.ToUpper()))
                        {
                            continue;
                        }

                        // AMT is tested before QTY, so a condition containing both sums money.
                        // Money is source_money when IsPromotionBySource is set, otherwise the
                        // discounted sale_money.
                        if (planModel.rule_condition.Contains("AMT"))
                        {
                            if (RetailGlobal.IsPromotionBySource)
                            {
                                amtQty = amtQty + saleflow.source_money;
                            }
                            else
                            {
                                amtQty = amtQty + saleflow.sale_money;
                            }
                        }
                        else if (planModel.rule_condition.Contains("QTY"))
                        {
                            amtQty = amtQty + saleflow.sale_qnty;
                        }
                    }

                    if (planModel.range_flag == "O")
                    {
                        // Range O counts a line matching either the class or the brand list; range
                        // W below needs both.
                        if (!(isCLSMatch || isBrandMatch))
                        {
                            continue;
                        }

                        if (planModel.rule_condition.Contains("AMT"))
                        {
                            if (RetailGlobal.IsPromotionBySource)
                            {
                                amtQty = amtQty + saleflow.source_money;
                            }
                            else
                            {
                                amtQty = amtQty + saleflow.sale_money;
                            }
                        }
                        else if (planModel.rule_condition.Contains("QTY"))
                        {
                            amtQty = amtQty + saleflow.sale_qnty;
                        }
                    }

                    if (planModel.range_flag == "W")
                    {
                        if (!isCLSMatch)
                        {
                            continue;
                        }

                        if (!isBrandMatch)
                        {
                            continue;
                        }

                        if (planModel.rule_condition.Contains("AMT"))
                        {
                            if (RetailGlobal.IsPromotionBySource)
                            {
                                amtQty = amtQty + saleflow.source_money;
                            }
                            else
                            {
                                amtQty = amtQty + saleflow.sale_money;
                            }
                        }
                        else if (planModel.rule_condition.Contains("QTY"))
                        {
                            amtQty = amtQty + saleflow.sale_qnty;
                        }
                    }
                }
            }

            return amtQty;
        }

        #region 若干共用方法
        /// <summary>
        /// 显示 商品折扣
        /// </summary>
        /// <param name="Message">商品明细</param>
        public static void ShowMessage(string Message) 
        {
        }
        #endregion

        #region 会员折扣
        /// <summary>
        /// 商品会员折扣处理
        /// </summary>
        /// <param name="_vipInfo">会员基础信息</param>
        /// <param name="saleflow">销售明细</param>
        /// <param name="VipTypeClsDiscount">会员类别细类折扣</param>
        /// <returns>会员价</returns>
        public static decimal GetVipPriceInfo(t_rm_vip_info _vipInfo, t_rm_saleflow saleflow, List<t_rm_vip_cls_discount> VipTypeClsDiscount)
        {
            // The value returned is discountRate, which ends up holding a price, not a rate. It
            // stays 0 when there is no member, when the line is a coupon barcode, or when the line
            // allows no discount and VipDctItem is off.
            decimal outPrice = 0;
            decimal discountRate = 0;
            if (_vipInfo != null)
            {
                if (saleflow.BarcodeType == EnumBarcodeType.QUANBARCODE)//如果是饭票，不计算会员打折
                {
                    return 0;
                }

                // sale_way "1" uses a fixed member price tier chosen by price_type; types "0", "1"
                // and unknown values use vip_price.
                if (_vipInfo.sale_way == "1")
                {
                    if (saleflow.allowDiscount == "1"
                        || RetailGlobal.VipDctItem)
                    {
                        switch (_vipInfo.price_type)
                        {
                            case "0":
                            case "1":
                                outPrice = saleflow.vip_price;
                                break;
                            case "2":
                                outPrice = saleflow.vip_price2;
                                break;
                            case "3":
                                outPrice = saleflow.vip_price3;
                                break;
                            case "4":
                                outPrice = saleflow.vip_price4;
                                break;
                            case "5":
                                outPrice = saleflow.vip_price5;
                                break;
                            default:
                                outPrice = saleflow.vip_price;
                                break;
                        }

                        // A tier price of zero or less falls back to vip_price, and if that is
                        // also zero or less, to the line's current sale_price.
                        if (outPrice <= 0)
                        {
                            if (saleflow.vip_price <= 0)
                            {
                                //如果单品会员特价为0，取会员销售价。
                                outPrice = saleflow.sale_price;
                            }
                            else
                            {
                                outPrice = saleflow.vip_price;
                            }
                        }

                        discountRate = outPrice;
                    }
                }
                else if (_vipInfo.sale_way == "2")//按折扣率算价格
                {
                    if (saleflow.allowDiscount == "1"
                        || RetailGlobal.VipDctItem)
                    {
                        // sale_way "2" multiplies the tier price by a class discount rate.
                        // Example: rate 0.9 and vip_price 50 give 45.
                        discountRate = GetClsDiscount(_vipInfo.discount, saleflow.item_clsno, VipTypeClsDiscount);
                        switch (_vipInfo.price_type)
                        {
                            case "0":
                            case "1":
                                outPrice = saleflow.vip_price;
                                break;
                            case "2":
                                outPrice = saleflow.vip_price2;
                                break;
                            case "3":
                                outPrice = saleflow.vip_price3;
                                break;
                            case "4":
                                outPrice = saleflow.vip_price4;
                                break;
                            case "5":
                                outPrice = saleflow.vip_price5;
                                break;
                            default:
                                outPrice = saleflow.vip_price;
                                break;
                        }

                        if (outPrice <= 0)
                        {
                            if (saleflow.vip_price <= 0)
                            {
                                //如果单品会员特价为0，
                                outPrice = saleflow.sale_price;
                            }
                            else
                            {
                                outPrice = saleflow.vip_price;
                            }
                        }

                        discountRate = outPrice * discountRate;
                    }
                }
                else
                {
                    if (saleflow.allowDiscount == "1"
                        || RetailGlobal.VipDctItem)
                    {
                        // Any other sale_way applies the class rate to the original source_price:
                        // source_price 80 and rate 0.8 give 64.
                        decimal discountRate1 = GetClsDiscount(_vipInfo.discount, saleflow.item_clsno, VipTypeClsDiscount);
                        discountRate = saleflow.source_price * discountRate1;
                    }
                }
            }

            return discountRate;
        }


        /// <summary>
        /// 查细类折扣率
        /// </summary>
        /// <param name="defaultDiscount">默认折扣率</param>
        /// <param name="clsNo">细类编码</param>
        /// <param name="VipTypeClsDiscount">会员类别细类折扣</param>
        /// <returns>折扣率</returns>
        public static decimal GetClsDiscount(decimal defaultDiscount, string clsNo, List<t_rm_vip_cls_discount> VipTypeClsDiscount)
        {
            // The private overload returns -1 when no class or parent class has an entry; only
            // then is the member's default discount used.
            decimal discountRate = GetClsDiscount(VipTypeClsDiscount, clsNo);
            if (discountRate < 0)
            {
                return defaultDiscount;
            }

            return discountRate;
        }

        /// <summary>
        /// 得到类折扣率 获取父细类的折扣
        /// </summary>
        /// <param name="lstClsDis">会员细类折</param>
        /// <param name="clsNo">细类编码</param>
        /// <returns>类折扣率</returns>
        private static decimal GetClsDiscount(List<t_rm_vip_cls_discount> lstClsDis, string clsNo)
        {
            t_rm_vip_cls_discount clsDis;
            // The list is searched twice, once with Exists and once with Find, and both use exact
            // equality on cls_no.
            if (lstClsDis.Exists(delegate(t_rm_vip_cls_discount x)
            {
                return x.cls_no == clsNo;
            }))
            {
                clsDis = lstClsDis.Find(delegate(t_rm_vip_cls_discount x)
                    {
                        return x.cls_no == clsNo;
                    });

                if (clsDis != null)
                {
                    return clsDis.discount;
                }
            }

            // Walks up two characters at a time, e.g. 010203, then 0102, then 01. It stops with -1
            // at a code of two characters or fewer.
            if (clsNo.Length <= 2)
            {
                return -1;
            }

            var parentClsNo = clsNo.Substring(0, clsNo.Length - 2);
            return GetClsDiscount(lstClsDis, parentClsNo);
        }

        /// <summary>
        /// 检查对象异动情况
        /// </summary>
        /// <param name="master">促销方案</param>
        /// <param name="saleflow">销售明细</param>
        /// <returns>True</returns>
        public static bool CheckProYearSeason(t_rm_plan_master master, t_rm_saleflow saleflow)
        {
            // A plan with neither year nor season set, or a null plan, accepts every line.
            if (master == null || (string.IsNullOrEmpty(master.year_no) && string.IsNullOrEmpty(master.season_id)))
            {
                return true;
            }
            // Each filter set on the plan must equal the line's field: year_no against pro_code8
            // and season_id against pro_code9.
            if (!string.IsNullOrEmpty(master.year_no) && master.year_no != saleflow.pro_code8)
            {
                return false;
            }
            if (!string.IsNullOrEmpty(master.season_id) && master.season_id != saleflow.pro_code9)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region 商品异动
        /// <summary>
        /// 加载商品方案的排除商品措施
        /// </summary>
        /// <param name="master">促销方案</param>
        public static void getMasterExcludeItem(t_rm_plan_master master)
        {
            // Excluded items are loaded once per plan and kept in master.ExcludeItem. Later calls
            // return at the non-null check without querying again.
            if (master == null)
            {
                return;
            }
            if (master.ExcludeItem != null)
            {
                return;
            }
            // For TradeVersions A, B and Y nothing is loaded, and ExcludeItem stays null, which
            // CheckExcludeItem treats as "no exclusions".
            if (RetailGlobal.TradeVersions == "A" || RetailGlobal.TradeVersions == "B" || RetailGlobal.TradeVersions == "Y")
            {
                return;
            }
            if (string.IsNullOrEmpty(master.plan_no))
            {
                return;
            }

            PosBll bll = new PosBll();
            // The list from PosBll is stored on the plan object itself, so every caller holding
            // the same plan sees the same list.
            master.ExcludeItem = bll.GetExceptGoodsitem(master.plan_no);
        }

        /// <summary>
        /// 根据促销方案，判断该商品是否能参加异动
        /// </summary>
        /// <param name="master">促销方案</param>
        /// <param name="saleflow">销售明细</param>
        /// <returns>是否异动</returns>
        public static bool CheckExcludeItem(t_rm_plan_master master, t_rm_saleflow saleflow)
        {
            return CheckExcludeItem(master, saleflow.item_no);
        }

        /// <summary>
        /// 根据促销方案,判断该商品是否能参加异动
        /// </summary>
        /// <param name="master">促销方案</param>
        /// <param name="item_no">销售明细</param>
        /// <returns>是否异动</returns>
        public static bool CheckExcludeItem(t_rm_plan_master master, string item_no)
        {
            //加载商品方案的排除商品措施
            getMasterExcludeItem(master);
            // The loader runs first and does nothing for null, so a null plan reaches this check
            // and every item is allowed.
            if (master == null)
            {
                return true;
            }

            if (master.ExcludeItem == null|| master.ExcludeItem.Count == 0)
            {
                //没有排除商品不需要判断
                return true;
            }

            //判断当前条目是否在排除清单里
            if (master.ExcludeItem.Exists(delegate(t_rm_plan_exceptgoods p)
            {
                // Item numbers are matched with case-sensitive string equality; a match means the
                // item may not take part in this plan, so the method returns false.
                return p.Item_no.Equals(item_no);
            }))
            {
                //存在在排除清单里
                return false;
            }

            return true;
        }

        #endregion
    }
}
