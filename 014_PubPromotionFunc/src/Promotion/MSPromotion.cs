/*
 * Applies a rule "MS" or "MT" promotion to the rows of a sale. Rows inside the plan's range are
 * pooled and cut into groups of BackAmt units, and each group is repriced so that its units
 * together cost FullAmt. ExecMSAmtBeforeTOT reads the plan's parameter dictionary and splits rows
 * into a matched list and an exclusion list. It moves the matched units that cannot fill a whole
 * group back to the exclusion list, then prices each group in proportion to each unit's
 * source_price. A rounding pass puts a difference smaller than one onto a single unit of the
 * group, and the caller's list is rebuilt in place from the excluded rows followed by the repriced
 * rows. Rows are cloned whenever they are split, and suit parent rows (suit_flag "Y") carry their
 * child rows with them under new flow_id values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EVMETOR.MODEL;
using PubPromotionFunc.Commen;

namespace PubPromotionFunc.Promotion
{
    /// <summary>
    /// Holds no fields, so every call works only on its arguments and on the static RetailGlobal
    /// settings it reads.
    /// </summary>
    public static class MSPromotion
    {
        #region 买满金额赠（全场）

        /// <summary>
        /// Returns true on every path that does not throw. When fewer matched units than BackAmt
        /// are found, it returns before any row is changed. It throws when BackAmt is zero or when
        /// a group's summed source_price is zero. On success the caller's listSaleFlow instance is
        /// cleared and refilled, so any other reference to that list sees the new rows.
        /// </summary>
        public static bool ExecMSAmtBeforeTOT(List<t_rm_saleflow> listSaleFlow, GroupModel allModel, List<GroupModel> listCls, List<GroupModel> listBrand, t_rm_plan_master planModel)
        {
            // Ends the tier scan at the first missing T key.
            bool mark_findplan = true;
            // Tier keys are numbered from 1: T1/R1, T2/R2 and so on.
            int planTNo = 1;
            // FullAmt is read from the R value and is the total that each full group of units is
            // repriced to.
            decimal FullAmt = 0;
            decimal GivePrice = 0;
            // BackAmt is read from the T value and is used as a unit count: it is the number of
            // units per group and the minimum number of matched units.
            decimal BackAmt = 0;
            decimal sourceTotalAmt = 0;
            // Summed from sale_qnty of the matched rows, so it counts units, not money.
            decimal tmpFullAmt = 0;
            // CLS values are kept as given, while BRAND and ITEM values are upper-cased.
            // ArrayList.Contains uses string equality, so the sale-row codes they are tested
            // against must match exactly, including case.
            ArrayList arrCls = new ArrayList();
            ArrayList arrBrand = new ArrayList();
            ArrayList arritem = new ArrayList();


            // Reading stops at the first gap, so with CLS1, CLS2 and CLS4 defined only CLS1 and
            // CLS2 are collected.
            int clsLevelNum = 1;
            while (true)
            {
                string clsPlanNoString = "CLS" + clsLevelNum.ToString();
                if (!planModel.DicParm.ContainsKey(clsPlanNoString))
                    break;
                arrCls.Add(planModel.DicParm[clsPlanNoString]);
                clsLevelNum++;
            }

            int levelNum = 1;
            while (true)
            {
                string brandPlanNoString = "BRAND" + levelNum.ToString();
                if (!planModel.DicParm.ContainsKey(brandPlanNoString))
                    break;
                // Only the plan side is upper-cased; item_brand is tested later exactly as stored.
                arrBrand.Add(planModel.DicParm[brandPlanNoString].ToUpper());
                levelNum++;
            }

            int itemnum = 1;
            while (true)
            {
                string itempPlanNoString = "ITEM" + itemnum.ToString();
                if (!planModel.DicParm.ContainsKey(itempPlanNoString))
                    break;
                // item_no is later tested against this list exactly as stored, so a lower-case
                // item_no never matches.
                arritem.Add(planModel.DicParm[itempPlanNoString].ToUpper());
                itemnum++;
            }
            //满系数取金额和返促销额
            while (mark_findplan)
            {
                // When several tiers exist, each complete T/R pair overwrites the previous one, so
                // the last pair wins: T1=2,R1=50,T2=5,R2=100 gives BackAmt 5 and FullAmt 100. A T
                // with no matching R leaves the earlier values in place.
                string PlanTNoString = "T" + planTNo.ToString();
                if (planModel.DicParm.ContainsKey(PlanTNoString))
                {
                    // A T value of "9999999" skips only that tier; the scan goes on to the next
                    // index instead of ending.
                    if (planModel.DicParm[PlanTNoString] == "9999999")
                    {
                        planTNo++;
                        continue;
                    }
                    else
                    {
                        //存在满系数
                        string PlanRNoString = "R" + planTNo.ToString();
                        if (planModel.DicParm.ContainsKey(PlanRNoString))
                        {
                            //是否存在对应返还类型
                            BackAmt = SIString.TryDec(planModel.DicParm["T" + planTNo.ToString()]);
                            FullAmt = SIString.TryDec(planModel.DicParm[PlanRNoString]);
                        }

                        planTNo++;
                        continue;
                    }

                }
                else
                    mark_findplan = false;

            }
            // Holds the very same row objects as listSaleFlow, so edits to its entries also show
            // in the caller's rows until an entry is replaced by a clone.
            List<t_rm_saleflow> tmpListSaleFlow = new List<t_rm_saleflow>();
            #region 先根据促销范围选出 未查询到符合条件促销范围和金额的明细 保存到排除队列中
            //促销范围（取区域值 还是根据返满金额汇总，再对比返满金额）

            // B：品牌（6位编码， 一级编码6位），
            List<t_rm_saleflow> list_exclude_salflow = new List<t_rm_saleflow>();//需要排除的队列
            // Holds the BRAND1 or CLS1 value for the single-code range modes.
            string tTempBradn = "";

            // The MS and MT branches filter in the same way but test the range differently; any
            // other rule_no matches nothing, so the unit count stays 0.
            if (planModel.rule_no == "MS")
            {
                foreach (t_rm_saleflow saleModel in listSaleFlow)
                {
                    // A row already carrying a plan of the same rule goes straight to exclusion,
                    // so it cannot take part in this rule twice. Only rule_no is compared here,
                    // not plan_no.
                    if (saleModel.CurPlan != null && saleModel.CurPlan.PlanModel.rule_no == "MS")
                    {

                        list_exclude_salflow.Add(saleModel);
                        continue;
                    }


                    // Zero-priced rows, gift rows, sell_way 'C' or 'B' rows and suit child rows
                    // (suit_flag "N") never count toward the threshold.
                    if (saleModel.sale_price == 0 || saleModel.Gift_type == "1" || saleModel.sell_way == 'C' || saleModel.sell_way == 'B'
                        || saleModel.suit_flag == "N")
                    {
                        list_exclude_salflow.Add(saleModel);
                        continue;
                    }
                    // Rows failing the plan's year/season check or its item-exclusion check are
                    // left out before any range test.
                    if (!PubAssistanceFunc.CheckProYearSeason(planModel, saleModel))
                    {
                        list_exclude_salflow.Add(saleModel);
                        continue;
                    }
                    if (!PubAssistanceFunc.CheckExcludeItem(planModel, saleModel))
                    {
                        list_exclude_salflow.Add(saleModel);
                        continue;
                    }

                    // No continue here: the row still runs through the checks below, but the final
                    // block acts only when item_flag is not "1", so such a row ends up only in the
                    // exclusion list.
                    if (saleModel.item_flag == "1")
                    {
                        list_exclude_salflow.Add(saleModel);
                    }

                    #region 特价商品是否算入
                    // Marks a special-price row. Unlike the MT branch, such a row is not skipped
                    // at once; it reaches the final block, which declines it and avoids adding it
                    // to exclusion a second time.
                    bool mark_has_execp = false;
                    // When special prices may not count toward the threshold, a row is treated as
                    // special if sale_price is below vip_price (SpecialPlanNoVipPrice on) or below
                    // source_price (off).
                    if (!RetailGlobal.IsSpePriceJoinFull)
                    {
                        if (RetailGlobal.SpecialPlanNoVipPrice)
                        {
                            if (saleModel.sale_price < saleModel.vip_price && saleModel.item_flag != "1")
                            {
                                list_exclude_salflow.Add(saleModel);
                                mark_has_execp = true;
                            }
                        }
                        else
                        {
                            if (saleModel.sale_price < saleModel.source_price && saleModel.item_flag != "1")
                            {
                                list_exclude_salflow.Add(saleModel);
                                mark_has_execp = true;
                            }
                        }
                    }
                    #endregion
                    sourceTotalAmt += saleModel.sale_qnty * saleModel.source_price;
                    bool mark_has_find = false;//是否找到可以进行促销的商品

                    // Range "A" accepts every row that passed the filters.
                    if (planModel.range_flag == "A")
                    {
                        mark_has_find = true;
                    }

                    if (planModel.range_flag == "B")
                    {
                        // Range "B" uses only BRAND1. With OpenBrandOneLevel6bit the whole
                        // item_brand is checked against it; otherwise item_brand is first cut by
                        // SIString.SubChar to BRAND1's length.
                        tTempBradn = planModel.DicParm["BRAND1"].ToString();
                        if (RetailGlobal.OpenBrandOneLevel6bit)
                        {
                            if (SIString.CheckString(saleModel.item_brand, tTempBradn))
                            {
                                mark_has_find = true;
                            }
                        }
                        else
                        {
                            if (SIString.CheckString(SIString.SubChar(saleModel.item_brand, tTempBradn.Length), tTempBradn))
                            {
                                mark_has_find = true;
                            }
                        }


                    }

                    if (planModel.range_flag == "C")
                    {
                        // Range "C" uses only CLS1, checking item_clsno cut by SIString.SubChar to
                        // CLS1's length.
                        tTempBradn = planModel.DicParm["CLS1"].ToString();
                        if (SIString.CheckString(SIString.SubChar(saleModel.item_clsno, tTempBradn.Length), tTempBradn))
                        {
                            mark_has_find = true;
                        }

                    }

                    // Range "I" accepts rows whose item_no equals one of the ITEM values.
                    if (planModel.range_flag == "I")
                    {
                        if (arritem.Contains(saleModel.item_no))
                        {
                            mark_has_find = true;
                        }

                    }
                    if (planModel.range_flag == "W" || planModel.range_flag == "O")
                    {

                        bool mark_has_Cls = false;
                        bool mark_has_Brand = false;


                        // Tests every even-length prefix of the class code: "010203" tests "01",
                        // "0102" and "010203". The last character of an odd-length code never
                        // takes part.
                        for (int i = 1; i <= saleModel.item_clsno.Length / 2; i++)
                        {
                            if (arrCls.Contains(saleModel.item_clsno.Substring(0, 2 * i)))
                            {
                                mark_has_Cls = true;
                            }
                        }
                        if (!RetailGlobal.OpenBrandOneLevel6bit)
                        {
                            // Tests even-length brand prefixes first, e.g. "1234" tests "12" and
                            // "1234".
                            for (int i = 1; i <= (saleModel.item_brand.Length / 2); i++)
                            {
                                if (arrBrand.Contains(saleModel.item_brand.Substring(0, 2 * i)))
                                {
                                    mark_has_Brand = true;
                                }
                            }

                            // Only for odd-length brands with no even-prefix match, this tests the
                            // odd-length prefixes: "12345" tests "1", "123" and "12345", which
                            // lets the full code match.
                            if ((!mark_has_Brand) && (saleModel.item_brand.Length % 2 > 0))
                            {
                                for (int i = 1; i <= (saleModel.item_brand.Length / 2 + 1); i++)
                                {
                                    if (arrBrand.Contains(saleModel.item_brand.Substring(0, 2 * i - 1)))
                                    {
                                        mark_has_Brand = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With the 6-bit option, only the whole brand code can match, with no
                            // prefix matching.
                            if (arrBrand.Contains(saleModel.item_brand))
                            {
                                mark_has_Brand = true;
                            }
                        }


                        // "W" needs both a class match and a brand match; "O" needs either one.
                        if (planModel.range_flag == "W")
                        {
                            if (mark_has_Cls)
                            {
                                if (mark_has_Brand)
                                {
                                    mark_has_find = true;
                                }
                            }
                        }
                        else if (planModel.range_flag == "O")
                        {
                            if (mark_has_Cls || mark_has_Brand)
                            {
                                mark_has_find = true;
                            }
                        }
                    }


                    // Rows with item_flag "1" skip this block because they are already in
                    // exclusion. Other rows either join the matched pool or are excluded once,
                    // thanks to the Contains check.
                    if (saleModel.item_flag != "1")
                    {
                        //判断是否有商品是可以执行此活动的商品
                        if (mark_has_find && !mark_has_execp)
                        {
                            // Counts units, so two rows of qty 2 and 3 give tmpFullAmt 5.
                            tmpFullAmt += saleModel.sale_qnty;

                            tmpListSaleFlow.Add(saleModel);
                        }
                        else
                        {
                            if (!list_exclude_salflow.Contains(saleModel))
                                list_exclude_salflow.Add(saleModel);
                        }
                    }
                }
            }
            else if (planModel.rule_no == "MT")
            {
                // Under MT only ranges "B", "C" and "I" can match. Range "A", "W" or "O" leaves
                // every row excluded, which gives tmpFullAmt 0 and an early return unless BackAmt
                // is zero.
                foreach (t_rm_saleflow saleModel in listSaleFlow)
                {
                    // The same-rule guard as in MS, but it tests for an existing MT plan.
                    if (saleModel.CurPlan != null && saleModel.CurPlan.PlanModel.rule_no == "MT")
                    {

                        list_exclude_salflow.Add(saleModel);
                        continue;
                    }


                    if (saleModel.sale_price == 0 || saleModel.Gift_type == "1" || saleModel.sell_way == 'C' || saleModel.sell_way == 'B'
                        || saleModel.suit_flag == "N")
                    {
                        list_exclude_salflow.Add(saleModel);
                        continue;
                    }

                    if (!PubAssistanceFunc.CheckProYearSeason(planModel, saleModel))
                    {
                        list_exclude_salflow.Add(saleModel);
                        continue;
                    }
                    if (!PubAssistanceFunc.CheckExcludeItem(planModel, saleModel))
                    {
                        list_exclude_salflow.Add(saleModel);
                        continue;
                    }

                    if (saleModel.item_flag == "1")
                    {
                        list_exclude_salflow.Add(saleModel);
                    }

                    #region 特价商品是否算入

                    // Special-price rows are dropped here with continue, so, unlike MS, they never
                    // reach the range test.
                    if (!RetailGlobal.IsSpePriceJoinFull)
                    {
                        if (RetailGlobal.SpecialPlanNoVipPrice)
                        {
                            if (saleModel.sale_price < saleModel.vip_price && saleModel.item_flag != "1")
                            {
                                list_exclude_salflow.Add(saleModel);
                                continue;
                            }
                        }
                        else if (saleModel.sale_price < saleModel.source_price && saleModel.item_flag != "1")
                        {
                            list_exclude_salflow.Add(saleModel);
                            continue;
                        }
                    }

                    #endregion

                    sourceTotalAmt += saleModel.sale_qnty * saleModel.source_price;
                    //促销范围（取区域值 还是根据返满金额汇总，再对比返满金额）

                    bool mark_has_find = false;//是否找到可以进行促销的商品

                    // "B" and "C" share one test: the row matches if any CLS value matches a class
                    // prefix or any BRAND value matches a brand prefix, using the same prefix
                    // rules as MS range "O".
                    if (planModel.range_flag == "B" || planModel.range_flag == "C")
                    {
                        // Used only to decide whether the odd-length brand prefixes still need
                        // testing.
                        bool mark_has_Brand = false;
                        for (int i = 1; i <= saleModel.item_clsno.Length / 2; i++)
                        {
                            if (arrCls.Contains(saleModel.item_clsno.Substring(0, 2 * i)))
                            {
                                mark_has_find = true;
                            }
                        }
                        if (!RetailGlobal.OpenBrandOneLevel6bit)
                        {
                            for (int i = 1; i <= saleModel.item_brand.Length / 2; i++)
                            {
                                if (arrBrand.Contains(saleModel.item_brand.Substring(0, 2 * i)))
                                {
                                    mark_has_Brand = true;
                                    mark_has_find = true;
                                }
                            }

                            if ((!mark_has_Brand) && (saleModel.item_brand.Length % 2 > 0))
                            {
                                for (int i = 1; i <= (saleModel.item_brand.Length / 2 + 1); i++)
                                {
                                    if (arrBrand.Contains(saleModel.item_brand.Substring(0, 2 * i - 1)))
                                    {
                                        mark_has_Brand = true;
                                        mark_has_find = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (arrBrand.Contains(saleModel.item_brand))
                            {
                                mark_has_Brand = true;
                                mark_has_find = true;
                            }
                        }
                    }


                    // Range "I" in MT behaves as in MS: an exact item_no match.
                    if (planModel.range_flag == "I")
                    {
                        if (arritem.Contains(saleModel.item_no))
                        {
                            mark_has_find = true;
                        }

                    }

                    // Same end step as MS: a matching row joins the pool, otherwise it is excluded
                    // once.
                    if (saleModel.item_flag != "1")
                    {
                        //判断是否有商品是可以执行此活动的商品
                        if (mark_has_find)
                        {
                            tmpFullAmt += saleModel.sale_qnty;
                            tmpListSaleFlow.Add(saleModel);
                        }
                        else
                        {
                            if (!list_exclude_salflow.Contains(saleModel))
                                list_exclude_salflow.Add(saleModel);
                        }
                    }
                }
            }

            #endregion
            #region  检查金额是否达到要求
            //检查数量合计是否达到要求
            if (tmpFullAmt < BackAmt)
            {
                //未达到买满数量，直接返回（不能赠送）
                return true;
            }
            #endregion

            // Reached only when the unit count is at least BackAmt, which for a zero BackAmt holds
            // for any non-negative count. This throw therefore keeps the divisions below from
            // dividing by zero.
            if (BackAmt == 0)
            {
                throw new Exception(string.Format("促销方案：{0}，存在异常数据，请到软件后台重新设置。", planModel.plan_no));
            }
            //FullAmt 买满金额
            //BackAmt 赠送商品个数



            #region 判断是否买到满系的金额（此处只需判断是否大于满系金额）

            int QtyNumber = 1;
            // Number of whole groups: 7 matched units with BackAmt 3 gives 2 groups.
            QtyNumber = Convert.ToInt32(Math.Floor(tmpFullAmt / BackAmt));//满系数次数(有几个满系数)

            #endregion

            //最后，再次做非组合礼品排序。
            if (!tmpListSaleFlow.Exists(x => x.suit_flag == "Y"))
            {
                // Ascending by source_price, so the trim below takes the leftover units from the
                // highest-priced rows. When a suit parent is in the pool the original row order is
                // kept instead.
                tmpListSaleFlow.Sort(SortSourcePrice);
            }


            //现需求：对于未达到满额部分的余额，做过滤剔除处理，最后自动分组之后再接入到主数据中。
            int remanent = 0;//余额
            // Units that cannot fill a group: 7 % 3 = 1 unit must leave the pool.
            remanent = Convert.ToInt32(tmpFullAmt % BackAmt);
            if (remanent > 0)
            {
                // Trims from the end of the pool, one row at a time, until exactly QtyNumber *
                // BackAmt units remain.
                while (remanent > 0)
                {
                    // The last row is larger than the leftover. It keeps qty − remanent, and a
                    // clone carrying the remanent units goes to exclusion. Example: last row qty 3
                    // with remanent 1 stays at qty 2 and a qty-1 clone is excluded. The kept
                    // part's money is based on source_price, the clone's on sale_price.
                    if ((tmpListSaleFlow[tmpListSaleFlow.Count - 1]).sale_qnty > remanent)
                    {
                        (tmpListSaleFlow[tmpListSaleFlow.Count - 1]).sale_qnty -= remanent;
                        (tmpListSaleFlow[tmpListSaleFlow.Count - 1]).sale_money = (tmpListSaleFlow[tmpListSaleFlow.Count - 1]).sale_qnty * (tmpListSaleFlow[tmpListSaleFlow.Count - 1]).source_price;

                        t_rm_saleflow newtempsale = tmpListSaleFlow[tmpListSaleFlow.Count - 1].Clone() as t_rm_saleflow;
                        newtempsale.sale_qnty = remanent;
                        newtempsale.sale_money = newtempsale.sale_qnty * newtempsale.sale_price;
                        list_exclude_salflow.Add(newtempsale);

                        if (tmpListSaleFlow[tmpListSaleFlow.Count - 1].suit_flag == "Y")
                        {
                            // The clone gets an id one above the highest flow_id in the original
                            // list, so its child rows can point at it.
                            int nmax2 = listSaleFlow.Max(x => x.flow_id);
                            nmax2++;
                            newtempsale.flow_id = nmax2;
                            // Children of this parent are the excluded suit_flag "N" rows whose
                            // suit_item_no and parent_flowid point at the parent, taken in suit_no
                            // order.
                            var findsuitchild2 = list_exclude_salflow.FindAll(x => x.suit_flag == "N" && x.suit_item_no == tmpListSaleFlow[tmpListSaleFlow.Count - 1].item_no && x.parent_flowid == tmpListSaleFlow[tmpListSaleFlow.Count - 1].flow_id).OrderBy(x => x.suit_no).ToList();
                            if (findsuitchild2 != null && findsuitchild2.Count > 0)
                            {
                                foreach (t_rm_saleflow item in findsuitchild2)
                                {
                                    // Each kept child is rescaled to the parent's reduced
                                    // quantity. A clone sized to the split-off units is attached
                                    // to the new parent id. Example: parent 3→2 and suit_item_qty
                                    // 2 gives kept child qty 4 and cloned child qty 2.
                                    item.sale_qnty = tmpListSaleFlow[tmpListSaleFlow.Count - 1].sale_qnty * item.suit_item_qty;
                                    item.sale_money = (item.source_price + item.maf_add_price + item.add_price) * item.sale_qnty; ;
                                    t_rm_saleflow childTempSale2 = item.Clone() as t_rm_saleflow;
                                    childTempSale2.sale_qnty = newtempsale.sale_qnty * childTempSale2.suit_item_qty;
                                    childTempSale2.sale_money = (childTempSale2.source_price + childTempSale2.maf_add_price + childTempSale2.add_price) * childTempSale2.sale_qnty;
                                    nmax2++;
                                    childTempSale2.flow_id = nmax2;
                                    childTempSale2.parent_flowid = newtempsale.flow_id;
                                    list_exclude_salflow.Add(childTempSale2);
                                }
                            }
                        }
                        remanent = 0;

                        //对于超出部分的取分组，不能进入到下一循环中
                        break;
                    }
                    else if ((tmpListSaleFlow[tmpListSaleFlow.Count - 1]).sale_qnty == remanent)
                    {
                        // The last row is exactly the leftover: it moves to exclusion whole and
                        // leaves the pool.
                        list_exclude_salflow.Add(tmpListSaleFlow[tmpListSaleFlow.Count - 1].Clone() as t_rm_saleflow);
                        tmpListSaleFlow.RemoveAt(tmpListSaleFlow.Count - 1);
                        remanent = 0;
                        break;
                    }
                    else
                    {
                        // The last row is smaller than the leftover: it moves out whole and the
                        // trim goes on with the next row. Example: remanent 3 and last qty 1
                        // leaves remanent 2.
                        list_exclude_salflow.Add(tmpListSaleFlow[tmpListSaleFlow.Count - 1].Clone() as t_rm_saleflow);
                        remanent -= Convert.ToInt32((tmpListSaleFlow[tmpListSaleFlow.Count - 1]).sale_qnty);
                        tmpListSaleFlow.RemoveAt(tmpListSaleFlow.Count - 1);
                        continue;

                    }
                }
            }

            // One slot per group, holding the sum of source_price over that group's units.
            decimal[] avgMaxPrice = new decimal[QtyNumber];

            #region 计算每份的合计值
            int itempCount = 0;
            int fullCount = 0;
            // Walks the pool unit by unit, filling each group with BackAmt units in order. Pool
            // A(qty 2, 10), B(qty 2, 20), C(qty 2, 30) with BackAmt 3 gives groups A,A,B = 40 and
            // B,C,C = 80. After the trim the index stays below QtyNumber.
            for (int idx = 0; idx < tmpListSaleFlow.Count; idx++)
            {
                decimal itemQnty = tmpListSaleFlow[idx].sale_qnty;
                for (int j = 0; j < itemQnty; j++)
                {
                    if (fullCount < BackAmt)
                    {
                        avgMaxPrice[itempCount] = avgMaxPrice[itempCount] + tmpListSaleFlow[idx].source_price;
                        fullCount++;
                    }
                    else
                    {
                        itempCount++;

                        avgMaxPrice[itempCount] = avgMaxPrice[itempCount] + tmpListSaleFlow[idx].source_price;
                        fullCount = 1;
                    }

                }
            }
            #endregion

            t_rm_plan_master_extend tmpExtendModel = new t_rm_plan_master_extend();//促销方案扩展
            List<t_rm_saleflow> tmpAfterList = new List<t_rm_saleflow>();
            fullCount = 0;
            // ieNum points at the pool row being consumed. mark_last says a leftover piece of a
            // split row carries into the next group, and tmptemp holds the piece currently being
            // priced.
            int ieNum = 0;
            int countNum = 0;
            bool mark_last = false;
            t_rm_saleflow tmptemp = null;//缓存商品信息

            // Each pass hands out exactly BackAmt units to group j and prices them against that
            // group's source_price sum.
            for (int j = 0; j < avgMaxPrice.Length; j++)
            {
                //赠送个数
                fullCount = Convert.ToInt32(BackAmt);
                // A new group starts with a fresh clone of the current row unless a leftover piece
                // from the previous group is already waiting in tmptemp.
                if (mark_last == false)
                {
                    tmptemp = tmpListSaleFlow[ieNum].Clone() as t_rm_saleflow;//缓存商品信息
                }
                countNum = 0;

                //赠送商品的价格
                //判断商品适用的价格
                while (fullCount > 0)
                {
                    // After the first piece of a group, every further piece is a fresh clone of
                    // the row that ieNum now points at.
                    if (countNum != 0)
                    {
                        tmptemp = tmpListSaleFlow[ieNum].Clone() as t_rm_saleflow;//缓存商品信息
                    }
                    // The row has more units than the group still needs, so it is split: one part
                    // closes the group and the rest carries over.
                    if (tmptemp.sale_qnty > fullCount)
                    {
                        decimal remainderQty = 0;
                        decimal tmpNegativeQty = tmptemp.sale_qnty - fullCount;
                        if (tmptemp.sale_qnty - fullCount > 0)
                        {

                            remainderQty = tmptemp.sale_qnty - fullCount;
                        }
                        // A group whose source_price sum is zero cannot be priced proportionally.
                        if (avgMaxPrice[j] == 0)
                        {
                            throw new Exception(string.Format("促销方案：{0}，存在异常数据，请到软件后台重新设置。", planModel.plan_no));
                        }
                        else
                        {

                            // Each unit gets FullAmt scaled by its share of the group's
                            // source_price. The second character of RetailGlobal.PosSaleAmtPointF,
                            // parsed as an integer, sets the decimal places. Example: FullAmt 30
                            // over group 40 prices A(10) at 7.5 and B(20) at 15, and 2×7.5 + 15 =
                            // 30.
                            GivePrice = Math.Round(FullAmt / avgMaxPrice[j] * tmptemp.source_price, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));

                            //促销后金额不能大于促销前金额
                            if (GivePrice > tmpListSaleFlow[ieNum].sale_price)
                            {
                                // Capped at the row's sale_price, so a group whose FullAmt exceeds
                                // its original prices sums below FullAmt. The rounding pass later
                                // corrects only differences smaller than 1.
                                GivePrice = tmpListSaleFlow[ieNum].sale_price;
                            }
                        }
                        tmptemp.sale_qnty = fullCount;
                        tmptemp.sale_money = GivePrice * tmptemp.sale_qnty;
                        // memo holds the group index as text so the rounding pass can find the
                        // group's rows; it is cleared afterwards.
                        tmptemp.memo = SIString.TryStr(j);
                        PubAssistanceFunc.SetResultToSaleflow(planModel, tmptemp, GivePrice);//计算成功商品的

                        tmpAfterList.Insert(tmpAfterList.Count, tmptemp);
                        //这里需要判断达到条件的商品数量是否正确
                        #region 超出的商品数量剔除
                        var newtempsale = tmpListSaleFlow[ieNum].Clone() as t_rm_saleflow;
                        // The pool entry is replaced by a clone holding the units not yet given
                        // out. If ieNum is cloned again later, only those units are taken.
                        newtempsale.sale_qnty = tmpNegativeQty;
                        tmpListSaleFlow[ieNum] = newtempsale;

                        #endregion
                        // A split suit parent gets a flow_id above every id in all three lists,
                        // keeping ids unique across the rows that are about to be merged.
                        if (tmptemp.suit_flag == "Y")
                        {
                            int nmax = listSaleFlow.Concat(list_exclude_salflow).Concat(tmpAfterList).Max(x => x.flow_id);
                            nmax++;
                            tmptemp.flow_id = nmax;
                            // The children are found through the leftover clone, whose item_no and
                            // flow_id are still the original parent's.
                            var findsuitchild = list_exclude_salflow.FindAll(x => x.suit_flag == "N" && x.suit_item_no == newtempsale.item_no && x.parent_flowid == newtempsale.flow_id).OrderBy(x => x.suit_no).ToList();

                            if (findsuitchild != null && findsuitchild.Count > 0)
                            {
                                foreach (t_rm_saleflow item in findsuitchild)
                                {
                                    // The kept children follow the leftover's quantity; new child
                                    // clones sized to the priced piece are attached to tmptemp's
                                    // new flow_id.
                                    item.sale_qnty = newtempsale.sale_qnty * item.suit_item_qty;
                                    item.sale_money = (item.source_price + item.maf_add_price + item.add_price) * item.sale_qnty; ;
                                    t_rm_saleflow childTempSale = item.Clone() as t_rm_saleflow;
                                    childTempSale.sale_qnty = tmptemp.sale_qnty * childTempSale.suit_item_qty;
                                    childTempSale.sale_money = (childTempSale.source_price + childTempSale.maf_add_price + childTempSale.add_price) * childTempSale.sale_qnty;
                                    nmax++;
                                    childTempSale.flow_id = nmax;
                                    childTempSale.parent_flowid = tmptemp.flow_id;
                                    list_exclude_salflow.Add(childTempSale);
                                }
                            }
                        }
                        // The leftover becomes the first piece of the next group, which mark_last
                        // makes sure is used instead of re-cloned.
                        tmptemp = newtempsale;
                        fullCount = 0;//系数已经分配完成		
                        mark_last = true;
                    }

                    else if (tmptemp.sale_qnty < fullCount)
                    {
                        if (avgMaxPrice[j] == 0)
                        {
                            throw new Exception(string.Format("促销方案：{0}，存在异常数据，请到软件后台重新设置。", planModel.plan_no));
                        }
                        else
                        {
                            GivePrice = Math.Round(FullAmt / avgMaxPrice[j] * tmptemp.source_price, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));

                            //促销后金额不能大于促销前金额
                            if (GivePrice > tmpListSaleFlow[ieNum].sale_price)
                            {
                                GivePrice = tmpListSaleFlow[ieNum].sale_price;
                            }
                        }
                        // The whole row fits inside the group: it is priced at its full quantity,
                        // the group's remaining need shrinks, and the walk moves to the next row.
                        tmptemp.sale_money = GivePrice * tmptemp.sale_qnty;
                        tmptemp.memo = SIString.TryStr(j);
                        PubAssistanceFunc.SetResultToSaleflow(planModel, tmptemp, GivePrice);//计算成功商品的

                        tmpAfterList.Insert(tmpAfterList.Count, tmptemp);
                        // Example: need 3 and a row of qty 2 leave a need of 1 for the next row.
                        fullCount -= Convert.ToInt32(tmptemp.sale_qnty);
                        mark_last = false;
                        ieNum++;
                    }
                    else if (tmptemp.sale_qnty == fullCount)//商品数量满额，直接执行后续算法
                    {
                        if (avgMaxPrice[j] == 0)
                        {
                            throw new Exception(string.Format("促销方案：{0}，存在异常数据，请到软件后台重新设置。", planModel.plan_no));
                        }
                        else
                        {
                            GivePrice = Math.Round(FullAmt / avgMaxPrice[j] * tmptemp.source_price, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                            //促销后金额不能大于促销前金额
                            if (GivePrice > tmpListSaleFlow[ieNum].sale_price)
                            {
                                GivePrice = tmpListSaleFlow[ieNum].sale_price;
                            }

                        }
                        // An exact fit closes the group and moves to the next row without any
                        // split.
                        tmptemp.sale_qnty = fullCount;
                        tmptemp.sale_money = GivePrice * tmptemp.sale_qnty;
                        tmptemp.memo = SIString.TryStr(j);
                        PubAssistanceFunc.SetResultToSaleflow(planModel, tmptemp, GivePrice);//计算成功商品的 
                        tmpAfterList.Insert(tmpAfterList.Count, tmptemp);
                        fullCount = 0;//系数已经分配完成		
                        ieNum++;
                        mark_last = false;
                    }
                    // Non-zero from the second piece onward, which triggers re-cloning from ieNum.
                    countNum++;
                }
            }
            if (tmpAfterList.Count > 0)
            {
                #region 分组尾差修正
                // Checks each group's total against FullAmt. The index runs up to QtyNumber
                // inclusive, and no row carries that last index.
                for (int groupIndex = 0; groupIndex <= QtyNumber; groupIndex++)
                {
                    decimal groupAmt = 0;//本组促销后合计金额
                    List<t_rm_saleflow> groupList = new List<t_rm_saleflow>();
                    decimal groupQnty = 0;//本组合计数量
                    foreach (t_rm_saleflow saleflow in tmpAfterList)
                    {
                        if (saleflow.memo == SIString.TryStr(groupIndex))
                        {
                            // Adds qty × rounded sale_price for the group's rows and stops once
                            // BackAmt units have been counted, leaving out rows added by an
                            // earlier split in this pass.
                            groupAmt += saleflow.sale_qnty * Math.Round(saleflow.sale_price, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                            groupList.Add(saleflow);
                            groupQnty += saleflow.sale_qnty;
                            if (groupQnty >= BackAmt)
                            {
                                break;
                            }
                        }
                    }
                    //差额小于1时，把差额补到本组的一个商品上
                    if (!(Math.Abs(FullAmt - groupAmt) >= 1) && groupAmt != FullAmt)
                    {
                        // Only a difference strictly between −1 and 1 and not zero is corrected.
                        // Example: three units at 33.33 against FullAmt 100 leave 0.01 to add.
                        if (FullAmt - groupAmt > 0)
                        {
                            // First choice is a qty-1 row of the group, whose price can take the
                            // whole difference alone.
                            bool mark_has_adjust = false;
                            foreach (t_rm_saleflow saleflow in tmpAfterList)
                            {
                                if (saleflow.sale_qnty == 1 && saleflow.memo == SIString.TryStr(groupIndex))
                                {
                                    saleflow.sale_price += FullAmt - groupAmt;
                                    saleflow.sale_money = saleflow.sale_qnty * saleflow.sale_price;
                                    mark_has_adjust = true;
                                    break;
                                }
                            }
                            // With no qty-1 row, one unit is split off the first row of the group
                            // to carry the difference: qty 3 at 33.33 becomes qty 2 at 33.33 plus
                            // qty 1 at 33.34.
                            if (!mark_has_adjust)
                            {
                                //拆出一个数量单独承担差额
                                foreach (t_rm_saleflow saleflow in tmpAfterList)
                                {
                                    if (saleflow.memo == SIString.TryStr(groupIndex))
                                    {
                                        t_rm_saleflow splitSale = saleflow.Clone() as t_rm_saleflow;
                                        splitSale.sale_qnty = 1;
                                        splitSale.sale_price += FullAmt - groupAmt;
                                        splitSale.sale_money = splitSale.sale_qnty * splitSale.sale_price;
                                        splitSale.source_money = splitSale.sale_qnty * splitSale.source_price;
                                        saleflow.sale_qnty--;
                                        saleflow.sale_money = saleflow.sale_qnty * saleflow.sale_price;
                                        saleflow.source_money = saleflow.sale_qnty * saleflow.source_price;
                                        // The list is changed while a foreach walks it. The break
                                        // right after Add stops the enumerator before it can throw
                                        // InvalidOperationException.
                                        tmpAfterList.Add(splitSale);
                                        mark_has_adjust = true;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (FullAmt - groupAmt < 0)
                        {
                            // The mirror case: the group sums above FullAmt, so the difference is
                            // taken off one unit.
                            bool mark_has_adjust = false;
                            foreach (t_rm_saleflow saleflow in tmpAfterList)
                            {
                                if (saleflow.sale_qnty == 1 && saleflow.memo == SIString.TryStr(groupIndex))
                                {
                                    saleflow.sale_price -= Math.Abs(FullAmt - groupAmt);
                                    saleflow.sale_money = saleflow.sale_qnty * saleflow.sale_price;
                                    mark_has_adjust = true;
                                    break;
                                }
                            }
                            if (!mark_has_adjust)
                            {
                                //拆出一个数量单独承担差额
                                foreach (t_rm_saleflow saleflow in tmpAfterList)
                                {
                                    if (saleflow.memo == SIString.TryStr(groupIndex))
                                    {
                                        t_rm_saleflow splitSale = saleflow.Clone() as t_rm_saleflow;
                                        splitSale.sale_qnty = 1;
                                        splitSale.sale_price -= Math.Abs(FullAmt - groupAmt);
                                        splitSale.sale_money = splitSale.sale_qnty * splitSale.sale_price;
                                        splitSale.source_money = splitSale.sale_qnty * splitSale.source_price;
                                        saleflow.sale_qnty--;
                                        saleflow.sale_money = saleflow.sale_qnty * saleflow.sale_price;
                                        saleflow.source_money = saleflow.sale_qnty * saleflow.source_price;
                                        tmpAfterList.Add(splitSale);
                                        mark_has_adjust = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
                // Clears the group indices now that grouping is done.
                foreach (t_rm_saleflow saleflow in tmpAfterList)
                {
                    if (!string.IsNullOrEmpty(saleflow.memo))
                    {
                        saleflow.memo = "";
                    }
                }
            }

            if (tmpAfterList.Count > 0)
            {
                // Rebuilds the caller's list from excluded rows first, then repriced rows. The
                // pool rows themselves are not put back; they are replaced by their priced clones.
                listSaleFlow.Clear();
                foreach (t_rm_saleflow saleflow in list_exclude_salflow)
                {
                    listSaleFlow.Add(saleflow);
                }
                foreach (t_rm_saleflow saleflow in tmpAfterList)
                {
                    listSaleFlow.Add(saleflow);
                }
            }

            // Without suit parents, repeated rows are merged: same item_no, barcode and
            // sale_price, and both rows under plans with the same plan_no, where the first row's
            // plan has rule "MS".
            if (!listSaleFlow.Exists(x => x.suit_flag == "Y"))
            {
                for (int i = 0; i < listSaleFlow.Count; i++)
                {
                    for (int j = i + 1; j < listSaleFlow.Count; j++)
                    {
                        // CurPlan is checked for null on both sides before the plans are compared.
                        if ((listSaleFlow[i].CurPlan != null && listSaleFlow[i].CurPlan.PlanModel.rule_no == "MS") && (listSaleFlow[i].item_no) == (listSaleFlow[j].item_no) && (listSaleFlow[i].item_barcode) == (listSaleFlow[j].item_barcode) && (listSaleFlow[i].sale_price == listSaleFlow[j].sale_price) && listSaleFlow[j].CurPlan != null && (listSaleFlow[i].CurPlan.PlanModel.plan_no == listSaleFlow[j].CurPlan.PlanModel.plan_no))
                        {
                            // Folds row j into row i, keeping quantity, money and source money
                            // totals unchanged.
                            listSaleFlow[i].sale_qnty += listSaleFlow[j].sale_qnty;
                            listSaleFlow[i].sale_money += listSaleFlow[j].sale_money;
                            listSaleFlow[i].source_money += listSaleFlow[j].source_money;
                            listSaleFlow.RemoveAt(j);
                            // Steps j back so the row that slid into position j is also tested.
                            j -= 1;
                        }
                    }
                }
            }


            if (listSaleFlow.Exists(x => x.suit_flag == "Y"))
            {
                // With suit rows present, restores order by flow_id. OrderBy is stable, and the
                // new parent and child ids sort after the existing ones.
                var newlist = listSaleFlow.OrderBy(x => x.flow_id).ToList();
                listSaleFlow.Clear();
                foreach (var item in newlist)
                {
                    listSaleFlow.Add(item);
                }
            }
            return true;
        }

        /// <summary>
        /// Compares by source_price ascending for List.Sort. The tie branch returns the same zero,
        /// so rows with equal prices have no set order, since List.Sort is not stable.
        /// </summary>
        private static int SortSourcePrice(t_rm_saleflow a1, t_rm_saleflow a2)
        {

            int result = a1.source_price.CompareTo(a2.source_price);
            if (result == 0)
                return a1.source_price.CompareTo(a2.source_price);
            else
                return result;

        }
        #endregion
    }
}
