/*
 * Applies a spend-and-reduce promotion. It first works out the reduction: tiered T/R pairs for W
 * and O ranges, or R1 for other ranges. Under rule FS it multiplies that reduction by the number
 * of full thresholds reached. The reduction is then spread over the matching rows of listSaleFlow
 * in proportion to their sale_money, dividing by a qualifying total that comes from allModel, the
 * brand or class groups, listItem or GetWOAmtQty depending on range_flag. Finally the last
 * matching row absorbs rounding, so the list's total drops by exactly the reduction, and that row
 * receives the plan record.
 */
using System;
using System.Collections.Generic;
using EVMETOR.MODEL;
using PubPromotionFunc.Commen;
using System.Collections;
using System.Linq;

namespace PubPromotionFunc.Promotion
{
    /// <summary>
    /// 满m(表达式)减n(表达式)现.
    /// </summary>
    public static class FRPromotion
    {
        /// <summary>
        /// 满m(表达式)减n(表达式)现.
        /// </summary>
        /// <param name="listSaleFlow">促销商品记录集</param>
        /// <param name="allModel">全场统计</param>
        /// <param name="listCls">类别统计</param>
        /// <param name="listBrand">品牌统计</param>
        /// <param name="listItem">单品统计（最好将小计、商品送到去除）</param>
        /// <param name="planModel">促销细则</param>
        /// <returns>true 成功返回 false执行失败</returns>
        public static bool ExecResultOfTOTForFR(List<t_rm_saleflow> listSaleFlow, GroupModel allModel, List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel listItem, t_rm_plan_master planModel)
        {
            // strNo holds the trimmed BRAND1, CLS1 or ITEM1 value for ranges B, C and I, and stays
            // empty otherwise.
            string strNo = string.Empty;
            //减免金额
            decimal MRAmount = new decimal(0);
            //消费金额
            decimal MyMount = new decimal(0);
            //满减门槛金额
            decimal MMount = new decimal(0);

            // ClsList and BrandLsit are filled only for W and O ranges and are matched against
            // each row's class and brand further down.
            ArrayList ClsList = new ArrayList();
            ArrayList BrandLsit = new ArrayList();


            if (planModel.range_flag == "O" || planModel.range_flag == "W")
            {
                int i = 1;
                // Keys are read from index 1 upward and the scan stops at the first missing index.
                // For example, CLS1 and CLS3 without CLS2 leaves CLS3 out.
                while (planModel.DicParm.ContainsKey("CLS" + i.ToString()))
                {
                    ClsList.Add(planModel.DicParm["CLS" + i.ToString()]);
                    i++;
                }
                int j = 1;
                while (planModel.DicParm.ContainsKey("BRAND" + j.ToString()))
                {
                    // Brands are stored uppercased, so the one-level exact match below is
                    // case-insensitive.
                    BrandLsit.Add(planModel.DicParm["BRAND" + j.ToString()].ToUpper());
                    j++;
                }
                bool isExec = true;
                //必须按照金额从大到小进行匹配
                int m = 1;
                decimal maxAmt = new decimal(0);
                // woAmt is the qualifying amount for W and O ranges. Only thresholds at or below
                // it can win a tier.
                decimal woAmt = PubAssistanceFunc.GetWOAmtQty(listSaleFlow, planModel);
                // The tier with the largest T threshold that the amount reaches wins, and its Rn
                // becomes the reduction. Tiers of 9999999 are skipped, and a missing Tn ends the
                // scan. For example, T1=100/R1=10 and T2=200/R2=30 with an amount of 250 give a
                // threshold of 200 and a reduction of 30.
                while (isExec)
                {
                    string strNum = "T" + m.ToString();
                    if (planModel.DicParm.ContainsKey(strNum))
                    {
                        if (planModel.DicParm[strNum] == "9999999")
                        {
                            m++;
                            continue;
                        }
                    }
                    else
                    {
                        isExec = false;
                        break;
                    }
                    if (SIString.TryDec(planModel.DicParm[strNum]) > maxAmt && SIString.TryDec(planModel.DicParm[strNum]) <= woAmt)
                    {
                        maxAmt = SIString.TryDec(planModel.DicParm[strNum]);
                        MMount = maxAmt;
                        // A winning tier that has no matching Rn key sets the reduction to zero.
                        if (planModel.DicParm.ContainsKey("R" + m.ToString()))
                        {
                            MRAmount = SIString.TryDec(planModel.DicParm["R" + m.ToString()]);
                        }
                        else
                        {
                            MRAmount = new decimal(0);
                        }
                    }
                    m++;
                }
            }
            else
            {
                // Other ranges use the single reduction R1. A missing or non-positive R1 returns
                // false before any row is touched.
                if (planModel.DicParm.ContainsKey("R1"))
                    MRAmount = SIString.TryDec(planModel.DicParm["R1"]);
                if (MRAmount <= new decimal(0))
                {
                    return false;
                }
                if (planModel.range_flag == "B")
                {
                    if (planModel.DicParm.ContainsKey("BRAND1"))
                        strNo = SIString.TryStr(planModel.DicParm["BRAND1"]).Trim();
                }
                else if (planModel.range_flag == "C")
                {
                    if (planModel.DicParm.ContainsKey("CLS1"))
                        strNo = SIString.TryStr(planModel.DicParm["CLS1"]).Trim();
                }
                else if (planModel.range_flag == "I")
                {
                    if (planModel.DicParm.ContainsKey("ITEM1"))
                        strNo = SIString.TryStr(planModel.DicParm["ITEM1"]).Trim();
                }

                // Every range except A needs a target code, and an empty one returns false.
                if (planModel.range_flag != "A")
                {
                    if (strNo == string.Empty)
                        return false;
                }
            }

            // Rule FS applies the reduction once per full threshold in the range's amount,
            // truncating the quotient. For example, T1 100, R1 10 and an amount of 350 give FSNum
            // 3 and a reduction of 30. For W and O the winning tier's threshold is used, so tier
            // 200/30 with 450 gives 60.
            if (planModel.rule_no == "FS")
            {
                decimal FSMount = new decimal(0);
                int FSNum = 0;
                if (planModel.range_flag == "O" || planModel.range_flag == "W")
                {
                    FSMount = MMount;
                }
                else if (planModel.DicParm.ContainsKey("T1"))
                    FSMount = SIString.TryDec(planModel.DicParm["T1"]);
                // A non-positive threshold raises an exception naming the plan. For W and O this
                // also happens when no tier was reached, because MMount stays zero.
                if (FSMount <= new decimal(0))
                {
                    throw new Exception(string.Format("促销方案：{0}，存在异常数据，请到软件后台重新设置。", planModel.plan_no));
                }

                if (planModel.range_flag == "A")
                {
                    FSNum = (int)(allModel.Amt / FSMount);
                }
                else if (planModel.range_flag == "B")
                {
                    // Find returns null when the group is absent; that amount counts as zero.
                    GroupModel fGroupModel = listBrand.Find(o => o.GroupNo == strNo);
                    FSNum = fGroupModel == null ? 0 : (int)(fGroupModel.Amt / FSMount);
                }
                else if (planModel.range_flag == "C")
                {
                    GroupModel fGroupModel = listCls.Find(o => o.GroupNo == strNo);
                    FSNum = fGroupModel == null ? 0 : (int)(fGroupModel.Amt / FSMount);
                }
                else if (planModel.range_flag == "I")
                {
                    FSNum = (int)(listItem.Amt / FSMount);
                }
                else if (planModel.range_flag == "W" || planModel.range_flag == "O")
                {
                    FSNum = (int)(PubAssistanceFunc.GetWOAmtQty(listSaleFlow, planModel) / FSMount);
                }
                // When the amount is below one threshold, FSNum is 0 and the single reduction is
                // kept as it is.
                if (FSNum > 0)
                { 
                    MRAmount = MRAmount * (decimal)FSNum;
                }
            }
            // nTotalMount is the range's qualifying amount and the denominator of each row's
            // share. A missing brand or class group gives zero, and then every row is skipped
            // below.
            decimal nTotalMount = 0;
            if (planModel.range_flag == "A")
            {
                nTotalMount = allModel.Amt;
            }
            else if (planModel.range_flag == "B")
            {
                GroupModel fGroupModel = listBrand.Find(o => o.GroupNo == strNo);
                nTotalMount = fGroupModel == null ? 0 : fGroupModel.Amt;
            }
            else if (planModel.range_flag == "C")
            {
                GroupModel fGroupModel = listCls.Find(o => o.GroupNo == strNo);
                nTotalMount = fGroupModel == null ? 0 : fGroupModel.Amt;

            }
            else if (planModel.range_flag == "I")
            {
                nTotalMount = listItem.Amt;
            }
            else if (planModel.range_flag == "W" || planModel.range_flag == "O")
            {
                nTotalMount = PubAssistanceFunc.GetWOAmtQty(listSaleFlow, planModel);
            }
            //记录符合满减的对象在数组中的下标
            int nCurIndex = 0;
            // nCurIndex is the 1-based position of the current row, counted before any skip.
            // nMiddleCount keeps the position of the last row given a share, or 0 if no row got
            // one.
            int nMiddleCount = 0;
            foreach (t_rm_saleflow flow in listSaleFlow)
            {
                // MyMount sums every row's sale_money, including skipped rows, and each value is
                // read before that row's own reduction is applied.
                MyMount = MyMount + flow.sale_money;
                nCurIndex++;
                // Rows with a zero price, gift rows with Gift_type "1" and rows with sell_way 'C'
                // take no share.
                if (flow.sale_price == new decimal(0))
                {
                    continue;
                }
                if (flow.Gift_type == "1")
                {
                    continue;
                }
                if (flow.sell_way == 'C')
                {
                    continue;
                }
                if (nTotalMount == new decimal(0))
                { continue; }
                // Rows rejected by the year-season check or the item exclusion check are skipped.
                if (!PubAssistanceFunc.CheckProYearSeason(planModel, flow) || !PubAssistanceFunc.CheckExcludeItem(planModel, flow))
                { continue;}
                // Unless special prices join the promotion, rows priced below the VIP price are
                // skipped when SpecialPlanNoVipPrice is set, and rows priced below the source
                // price are skipped otherwise.
                if (!RetailGlobal.IsSpePriceJoinFull)
                {
                    if (RetailGlobal.SpecialPlanNoVipPrice)
                    {
                        if (flow.sale_price < flow.vip_price)
                            continue;
                    }
                    else
                    {
                        if (flow.sale_price < flow.source_price)
                            continue;
                    }
                }

                // If the reduction is zero when a qualifying row is reached, the method returns
                // false at once. For W and O outside rule FS, this is where a case with no reached
                // tier ends up.
                if (MRAmount > new decimal(0))
                {
                    decimal nReMount = new decimal(0);
                    bool isMargin = false;
                    ArrayList brandList = new ArrayList();
                    if (planModel.range_flag == "A")
                    {
                        isMargin = true;

                    }
                    else if (planModel.range_flag == "B")
                    {
                        // The brand list is rebuilt from the BRANDn keys, uppercased, for every
                        // row.
                        int j = 1;
                        while (planModel.DicParm.ContainsKey("BRAND" + j.ToString()))
                        {
                            brandList.Add(planModel.DicParm["BRAND" + j.ToString()].ToUpper());
                            j++;
                        }
                        bool isBrandMargin = false;
                        // Without one-level brands, each even-length leading part of the brand is
                        // tried, so '0102' tries '01' and '0102'. An odd-length brand with no even
                        // match also tries the odd lengths, so '01023' adds '0', '010' and
                        // '01023'.
                        if (!RetailGlobal.OpenBrandOneLevel6bit)
                        {
                            for (int s = 1; s <= flow.item_brand.Length / 2; s++)
                            {
                                if (brandList.Contains(flow.item_brand.Substring(0, 2 * s)))
                                {
                                    isBrandMargin = true;
                                }
                            }
                            if (!isBrandMargin && flow.item_brand.Length % 2 > 0)
                            {
                                for (int s = 1; s <= flow.item_brand.Length / 2 + 1; s++)
                                {
                                    if (brandList.Contains(flow.item_brand.Substring(0, 2 * s - 1)))
                                    {
                                        isBrandMargin = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With one-level brands, only an exact match with both sides
                            // uppercased counts.
                            if (brandList.Contains(flow.item_brand.ToUpper()))
                                isBrandMargin = true;
                        }
                        if (isBrandMargin)
                            isMargin = true;


                    }
                    else if (planModel.range_flag == "C")
                    {
                        // The class code is cut by SubChar to the length of CLS1 and compared with
                        // it through CheckString.
                        if (SIString.CheckString(SIString.SubChar(flow.item_clsno, strNo.Length), strNo))
                        {
                            isMargin = true;
                        }

                    }
                    else if (planModel.range_flag == "I")
                    {
                        // Item matching compares item_no with ITEM1 through CheckString.
                        if (SIString.CheckString(flow.item_no, strNo))
                        {
                            isMargin = true;                            
                        }

                    }
                    else if (planModel.range_flag == "W" || planModel.range_flag == "O")
                    {
                        bool isClsMargin = false;
                        bool isBrandMargin = false;

                        // Class codes are matched only on even-length leading parts against
                        // ClsList. Unlike brands, there is no odd-length fallback.
                        for (int s = 1; s <= flow.item_clsno.Length / 2; s++)
                        {
                            if (ClsList.Contains(flow.item_clsno.Substring(0, 2 * s)))
                            {
                                isClsMargin = true;
                            }
                        }
                        if (!RetailGlobal.OpenBrandOneLevel6bit)
                        {
                            for (int s = 1; s <= flow.item_brand.Length / 2; s++)
                            {
                                if (BrandLsit.Contains(flow.item_brand.Substring(0, 2 * s)))
                                {
                                    isBrandMargin = true;
                                }
                            }
                            if (!isBrandMargin && flow.item_brand.Length % 2 > 0)
                            {
                                for (int s = 1; s <= flow.item_brand.Length / 2 + 1; s++)
                                {
                                    if (BrandLsit.Contains(flow.item_brand.Substring(0, 2 * s - 1)))
                                    {
                                        isBrandMargin = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (BrandLsit.Contains(flow.item_brand.ToUpper()))
                                isBrandMargin = true;
                        }
                        // W needs both a class match and a brand match, while O needs either one.
                        if (planModel.range_flag == "W")
                        {
                            if (isClsMargin)
                            {
                                if (isBrandMargin)
                                    isMargin = true;
                            }
                        }
                        else if (planModel.range_flag == "O")
                        {
                            if (isClsMargin || isBrandMargin)
                                isMargin = true;
                        }

                    }
                    if (isMargin)
                    {
                        // The position is overwritten on each match, so it ends up pointing at the
                        // last matching row.
                        nMiddleCount = nCurIndex;
                        if (nTotalMount == new decimal(0))
                        {
                            throw new Exception(string.Format("促销方案：{0}，存在异常数据，请到软件后台重新设置。", planModel.plan_no));                            

                        }
                        // Each row's share is MRAmount × sale_money / nTotalMount, rounded to the
                        // amount decimals. For example, a reduction of 30, a total of 300 and a
                        // row of 100 give 10.
                        nReMount = Math.Round((MRAmount * (flow.sale_money / nTotalMount)), Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        PubAssistanceFunc.SetResultToSaleflowForTot(planModel,flow, nReMount);


                    }
                }
                else
                {
                    return false;
                }


            }

            // Second pass: the last row given a share absorbs the rounding difference. Its
            // sale_money is set so that the list total equals MyMount − MRAmount. For example,
            // MyMount 30, MRAmount 10 and other rows summing to 13.34 leave it at 6.66.
            if (MRAmount > new decimal(0))
            {
                decimal testReMount = new decimal(0);
                nCurIndex = 0;
                foreach (t_rm_saleflow flow in listSaleFlow)
                {
                    nCurIndex++;
                    // When no row was given a share, nMiddleCount is 0, no position matches, and
                    // the method falls through to return true.
                    if (nMiddleCount == nCurIndex)
                    {
                        int nCountTemp = 0;
                        foreach (t_rm_saleflow flowtemp in listSaleFlow)
                        {
                            nCountTemp++;
                            if (nMiddleCount != nCountTemp)
                            {
                                // testReMount sums the sale_money of every other row as it stands
                                // after the first pass.
                                testReMount = flowtemp.sale_money + testReMount;
                            }
                        }
                        //折算误差处理

                        flow.sale_money = Math.Round(MyMount - MRAmount - testReMount,
                            Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        // Unit price and source_money are recomputed from the adjusted sale_money
                        // and the quantity, rounded to the price and amount decimals.
                        flow.sale_price = Math.Round(flow.sale_money / flow.sale_qnty, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                        flow.source_money = Math.Round(flow.source_price * flow.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));


            
                        t_rm_plan_master_extend tot = new t_rm_plan_master_extend();
                        tot.PlanModel = planModel;
                        tot.has_spe_price = Math.Round(flow.sale_price, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                        // The plan record is added to TotPlan only when PlanExist finds no match
                        // for it in ListPlan, but it always becomes the row's CurPlan.
                        if (PubAssistanceFunc.PlanExist(flow.ListPlan, tot) < 0)
                        {
                            flow.TotPlan.Add(tot);
                        }
                        flow.CurPlan = tot;

                        return true;
                    }
                }
            }
            // This is also reached when no row qualified while the reduction was zero, or when no
            // row matched the range.
            return true;
        }
    }
}
