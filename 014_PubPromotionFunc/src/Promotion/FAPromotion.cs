/*
 * Computes a receipt-level reduction for a promotion plan and spreads it over the matching sale
 * rows. The reduction R and threshold T come from DicParm: the W and O ranges scan tiers against
 * the in-scope quantity, and the other ranges take R1 and T1. The FA and FB blocks then multiply R
 * by how many whole thresholds the quantity covers. Each qualifying row gets a share of R in
 * proportion to its quantity through PubAssistanceFunc.SetResultToSaleflowForTot. The last
 * matching row is then restated so the receipt total falls by exactly R.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVMETOR.MODEL;
using PubPromotionFunc.Commen;
using System.Collections;

namespace PubPromotionFunc.Promotion
{
    public static class FAPromotion
    {
        /// <summary>
        /// Returns false when the plan yields no positive reduction or no target code, or when a
        /// qualifying row is reached while the reduction is not positive. Otherwise it returns
        /// true, also when no row matches. allModel is read only for range A, listBrand for B,
        /// listCls for C and listItem for I. Rows in listSaleFlow are changed in place.
        /// </summary>
        public static bool ExecResultOfTOTForFA(List<t_rm_saleflow> listSaleFlow, GroupModel allModel, List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel listItem, t_rm_plan_master planModel)
        {
            //请求该金额或数量时，获取请求金额、数量对应的赠送金额、数量、TOT内容
            //请求该金额或数量时必须是当请求条件满足时才会执行，而满除的金额或数量全部退掉到小票上
            List<string> listKey = new List<string>(planModel.DicParm.Keys);
            // Filled only for rule FB with range I, with every parameter value whose key contains
            // "ITEM".
            List<string> listItemNo = new List<string>();

            string strNo = string.Empty;
            // reqGetVal is the reduction being built; totAmt is the threshold picked by the W/O
            // tier scan.
            decimal reqGetVal = 0, totAmt = 0;
            // Allowed class and brand codes; brand codes are stored upper-cased, class codes as
            // configured.
            ArrayList reqCls = new ArrayList(), reqBrand = new ArrayList();
            // Sum of sale_money over every row, skipped rows included, used at the end to restate
            // the receipt total.
            decimal totAmtAll = 0;
            decimal tmpTotAmt = 0;
            if (planModel.range_flag == "W" || planModel.range_flag == "O")
            {
                // Reads CLS1, CLS2, ... and stops at the first missing index, so a gap ends the
                // list.
                for (int i = 1; ; i++)
                {
                    string strKey = "CLS" + i.ToString();
                    if (planModel.DicParm.ContainsKey(strKey) == false)
                        break;

                    reqCls.Add(planModel.DicParm[strKey]);
                }

                for (int i = 1; ; i++)
                {
                    string strKey = "BRAND" + i.ToString();
                    if (planModel.DicParm.ContainsKey(strKey) == false)
                        break;

                    reqBrand.Add(planModel.DicParm[strKey].ToUpper());
                }


                bool rigTot = true;
                int rigTotIndex = 1;
                // Only thresholds at or below this in-scope quantity can be chosen by the scan
                // below.
                decimal woQty = PubAssistanceFunc.GetWOAmtQty(listSaleFlow, planModel);

                // For the W and O ranges, the highest T threshold that the in-scope quantity
                // reaches wins, and its R value becomes the reduction. A T value of "9999999" is
                // skipped without stopping the scan.
                while (rigTot)
                {
                    string strKey = "T" + rigTotIndex.ToString();

                    if (planModel.DicParm.ContainsKey(strKey))
                    {
                        if (planModel.DicParm[strKey] == "9999999")
                        {
                            rigTotIndex++;
                            continue;
                        }
                    }
                    else
                    {
                        rigTot = false;
                        break;
                    }

                    // Example: T1=2, R1=10, T2=5, R2=30. A woQty of 6 picks T2 with reduction 30,
                    // and a woQty of 4 picks T1 with 10. A woQty of 1 picks nothing and leaves
                    // totAmt at 0, which makes the FA and FB blocks throw.
                    if (SIString.TryDec(planModel.DicParm[strKey]) > tmpTotAmt && SIString.TryDec(planModel.DicParm[strKey]) <= woQty)
                    {
                        tmpTotAmt = SIString.TryDec(planModel.DicParm[strKey]);
                        totAmt = tmpTotAmt;

                        // A chosen tier without an R key gives a reduction of 0, which returns
                        // false at the first qualifying row.
                        if (planModel.DicParm.ContainsKey("R" + rigTotIndex))
                            reqGetVal = SIString.TryDec(planModel.DicParm["R" + rigTotIndex]);
                        else
                            reqGetVal = 0;
                    }

                    rigTotIndex++;
                }

            }
            else
            {
                // Ranges other than W and O use only the first tier's reduction, R1.
                if (planModel.DicParm.ContainsKey("R1"))
                    reqGetVal = SIString.TryDec(planModel.DicParm["R1"]);

                if (reqGetVal <= 0)
                    return false;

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
                    // For rule FB the item list is collected only when ITEM1 exists.
                    if (planModel.DicParm.ContainsKey("ITEM1"))
                    {
                        // FA
                        if (planModel.rule_no == "FA")
                        {
                            strNo = SIString.TryStr(planModel.DicParm["ITEM1"]).Trim();
                        }
                        // FB
                        else if (planModel.rule_no == "FB")
                        {
                            for (int i = 0; i < listKey.Count; i++)
                            {
                                if (listKey[i].Contains("ITEM"))
                                    listItemNo.Add(planModel.DicParm[listKey[i]]);
                            }
                        }
                    }
                }

                // Range A needs no target code; every other range must have a code or, for FB, an
                // item list.
                if (planModel.range_flag != "A" && strNo == string.Empty && listItemNo.Count == 0)
                    return false;
            }



            // FA multiplies the reduction by the number of whole thresholds the in-scope quantity
            // covers. Example for range C: class quantity 7, T1=3, R1=10 gives a multiple of 2 and
            // a reduction of 20. The multiple is not computed for W or O here, so those keep the
            // tier's R. A multiple of 0 leaves the single-tier reduction unchanged.
            if (planModel.rule_no == "FA")
            {
                decimal unitTot = 0;

                int singleMultiple = 0;

                if (planModel.range_flag == "W" || planModel.range_flag == "O")
                    unitTot = totAmt;
                else
                {
                    if (planModel.DicParm.ContainsKey("T1"))
                        unitTot = SIString.TryDec(planModel.DicParm["T1"]);
                }

                // A missing or non-positive threshold throws an Exception naming plan_no instead
                // of returning false.
                if (unitTot <= 0)
                    throw new Exception(string.Format("促销方案：{0}，存在异常数据，请到软件后台重新设置。", planModel.plan_no));


                if (planModel.range_flag == "A")
                    singleMultiple = (int)(allModel.Qty / unitTot);
                else if (planModel.range_flag == "B")
                {
                    // Find returns null when the receipt has no group for the configured brand;
                    // that quantity counts as zero.
                    GroupModel tmpBrand = listBrand.Find(o => o.GroupNo == strNo);
                    singleMultiple = tmpBrand == null ? 0 : (int)(tmpBrand.Qty / unitTot);
                }
                else if (planModel.range_flag == "C")
                {
                    GroupModel tmpClass = listCls.Find(o => o.GroupNo == strNo);
                    singleMultiple = tmpClass == null ? 0 : (int)(tmpClass.Qty / unitTot);
                }
                else if (planModel.range_flag == "I")
                {
                    singleMultiple = (int)(listItem.Qty / unitTot);
                }

                if (singleMultiple > 0)
                    reqGetVal *= singleMultiple;
            }
            else if (planModel.rule_no == "FB")
            {
                decimal unitTot = 0;

                int singleMultiple = 0;

                List<string> reqList = new List<string>(planModel.DicParm.Keys);

                if (planModel.range_flag == "W" || planModel.range_flag == "O")
                    unitTot = totAmt;
                else
                {
                    if (planModel.DicParm.ContainsKey("T1"))
                    {
                        // For ranges other than W and O, the loop walks the key list and acts on
                        // each key containing "T"+counter. It compares the item quantity with that
                        // threshold and then advances counter. Every reached tier overwrites
                        // unitTot and reqGetVal, replacing R1, so the last reached tier in key
                        // enumeration order wins. Example: T1=2, R1=5, T2=4, R2=12 with item
                        // quantity 5 ends with threshold 4 and reduction 12.
                        int counter = 1;
                        for (int i = 0; i < reqList.Count; i++)
                        {
                            string key = "T" + counter;
                            string valueKey = "R" + counter;

                            if (reqList[i].Contains(key))
                            {
                                if (listItem.Qty >= SIString.TryDec(planModel.DicParm[key]))
                                {
                                    unitTot = SIString.TryDec(planModel.DicParm[key]);
                                    reqGetVal = SIString.TryDec(planModel.DicParm[valueKey]);
                                }

                                counter++;
                            }
                        }
                    }
                }

                if (unitTot <= 0)
                    throw new Exception(string.Format("促销方案：{0}，存在异常数据，请到软件后台重新设置。", planModel.plan_no));

                // The FB multiple is computed only for ranges I, W and O; other ranges keep the
                // tier's reduction.
                if (planModel.range_flag == "I")
                {
                    singleMultiple = (int)(listItem.Qty / unitTot);
                }
                else if (planModel.range_flag == "W" || planModel.range_flag == "O")
                {
                    singleMultiple = (int)(PubAssistanceFunc.GetWOAmtQty(listSaleFlow, planModel) / unitTot);
                }

                if (singleMultiple > 0)
                    reqGetVal *= singleMultiple;
            }



            // curAmt is the total in-scope quantity and the denominator of each row's share. For B
            // and C, a missing group gives 0, which skips every row.
            decimal curAmt = 0;

            if (planModel.range_flag == "A")
                curAmt = allModel.Qty;
            else if (planModel.range_flag == "B")
            {
                GroupModel gmBrand = listBrand.Find(o => o.GroupNo == strNo);
                curAmt = gmBrand == null ? 0 : gmBrand.Qty;
            }
            else if (planModel.range_flag == "C")
            {
                GroupModel gmCls = listCls.Find(o => o.GroupNo == strNo);
                curAmt = gmCls == null ? 0 : gmCls.Qty;
            }
            else if (planModel.range_flag == "I")
            {
                curAmt = listItem.Qty;
            }
            else if (planModel.range_flag == "W" || planModel.range_flag == "O")
            {
                curAmt = PubAssistanceFunc.GetWOAmtQty(listSaleFlow, planModel);
            }

            // Positions are 1-based. matchRowLocateIndex ends as the position of the last matching
            // row, or 0 when none matched.
            int matchRowLocateIndex = 0, currRowLocateIndex = 0;


            foreach (t_rm_saleflow saleflow in listSaleFlow)
            {
                // Added before any filter and before this row's own update, so totAmtAll holds the
                // receipt total as it stood on entry to each row.
                totAmtAll += saleflow.sale_money;
                currRowLocateIndex++;

                if (saleflow.sale_price == 0.00M)//当如下情况不参与赠送计算
                    continue;
                if (saleflow.Gift_type == "1")
                    continue;
                if (saleflow.sell_way == 'C')
                    continue;
                if (saleflow.suit_flag == "N")
                    continue;
                if (curAmt == 0)

                    continue;
                //年份季节检查
                if (!PubAssistanceFunc.CheckProYearSeason(planModel, saleflow))
                    continue;

                //主档排除检查
                if (!PubAssistanceFunc.CheckExcludeItem(planModel, saleflow))
                    continue; 

                // When special-priced goods may not join, a row is left out if priced below
                // vip_price (with SpecialPlanNoVipPrice set) or otherwise below source_price.
                if (RetailGlobal.IsSpePriceJoinFull == false)
                {
                    //判断执行促销时是否判断吊牌信息
                    if (RetailGlobal.SpecialPlanNoVipPrice == true)
                    {
                        if (saleflow.sale_price < saleflow.vip_price) continue;
                    }
                    else
                    {
                        if (saleflow.sale_price < saleflow.source_price) continue;
                    }
                }


                // Because this check sits inside the loop, a non-positive reduction returns false
                // only once a row passes every filter. With no such row, the method goes on and
                // returns true.
                if (reqGetVal <= 0)
                    return false;

                decimal subLoadAmt = 0;
                bool conditionTag = false;
                if (planModel.range_flag == "A")
                {
                    conditionTag = true;
                }
                else if (planModel.range_flag == "B")
                {
                    // For range B reqBrand starts empty. BRAND1, BRAND2, ... are appended on every
                    // qualifying row, and the repeats do not change Contains results.
                    int brandFormatIndex = 1;
                    while (true)
                    {
                        string brandKeyFormat = "BRAND" + brandFormatIndex.ToString();
                        if (planModel.DicParm.ContainsKey(brandKeyFormat) == false)
                            break;

                        reqBrand.Add(planModel.DicParm[brandKeyFormat].ToUpper());

                        brandFormatIndex++;
                    }

                    bool tagBrand = false;

                    // With OpenBrandOneLevel6bit set, only the whole upper-cased brand code is
                    // compared.
                    if (RetailGlobal.OpenBrandOneLevel6bit == false)
                    {
                        // Tests even-length prefixes first, then, if none matched and the length
                        // is odd, lengths 1, 3, ... up to the full code. For "ABCDE" it tries "AB"
                        // and "ABCD", then "A", "ABC" and "ABCDE". item_brand is not upper-cased
                        // in this path.
                        for (int i = 1; i <= saleflow.item_brand.Length / 2; i++)
                        {
                            if (reqBrand.Contains(saleflow.item_brand.Substring(0, 2 * i)))
                                tagBrand = true;
                        }

                        if (tagBrand == false)
                        {
                            if (saleflow.item_brand.Length % 2 > 0)
                            {
                                for (int i = 1; i <= saleflow.item_brand.Length / 2 + 1; i++)
                                {
                                    if (reqBrand.Contains(saleflow.item_brand.Substring(0, 2 * i - 1)))
                                        tagBrand = true;
                                }
                            }
                        }
                    }
                    else if (reqBrand.Contains(saleflow.item_brand.ToUpper()))
                        tagBrand = true;

                    if (tagBrand)
                        conditionTag = true;
                }
                else if (planModel.range_flag == "C")
                {
                    // The row's class number, cut by SubChar to the length of strNo, is compared
                    // with strNo through CheckString.
                    if (SIString.CheckString(SIString.SubChar(saleflow.item_clsno, strNo.Length), strNo))
                        conditionTag = true;
                }
                else if (planModel.range_flag == "I")
                {
                    if (planModel.rule_no == "FA")
                    {
                        if (SIString.CheckString(saleflow.item_no, strNo))
                            conditionTag = true;
                    }
                    else
                    {
                        // FB matches when the trimmed item_no is one of the collected ITEM values.
                        if (listItemNo.Contains(saleflow.item_no.Trim()))
                            conditionTag = true;
                    }
                }
                else if (planModel.range_flag == "W" || planModel.range_flag == "O")
                {
                    bool tagCls = false, tagBrand = false;
                    // Only even-length class prefixes are tried, so "0102" tests "01" and "0102";
                    // an odd-length code is never tried at full length.
                    for (int i = 1; i <= saleflow.item_clsno.Length / 2; i++)
                    {
                        if (reqCls.Contains(saleflow.item_clsno.Substring(0, 2 * i)))
                            tagCls = true;
                    }

                    if (RetailGlobal.OpenBrandOneLevel6bit == false)
                    {
                        for (int i = 1; i <= saleflow.item_brand.Length / 2; i++)
                        {
                            if (reqBrand.Contains(saleflow.item_brand.Substring(0, 2 * i)))
                                tagBrand = true;
                        }

                        if (tagBrand == false)
                        {
                            if (saleflow.item_brand.Length % 2 > 0)
                            {
                                for (int i = 1; i <= saleflow.item_brand.Length / 2 + 1; i++)
                                {
                                    if (reqBrand.Contains(saleflow.item_brand.Substring(0, 2 * i - 1)))
                                        tagBrand = true;
                                }
                            }
                        }
                    }
                    else if (reqBrand.Contains(saleflow.item_brand.ToUpper()))
                        tagBrand = true;

                    // W needs both a class and a brand match; O needs either.
                    if (planModel.range_flag == "W")
                    {
                        if (tagCls == true)
                            if (tagBrand == true)
                                conditionTag = true;
                    }
                    else if (planModel.range_flag == "O")
                    {
                        if (tagCls == true || tagBrand == true)
                            conditionTag = true;
                    }
                }

                if (conditionTag)
                {
                    // Overwritten on every match, so it keeps the last matching row.
                    matchRowLocateIndex = currRowLocateIndex;

                    if (curAmt == 0)
                        throw new Exception(string.Format("促销方案：{0}，存在异常数据，请到软件后台重新设置。", planModel.plan_no));

                    // The row's share is the reduction times its quantity over curAmt, rounded to
                    // the digit count in the second character of PosSaleAmtPointF. Example:
                    // reduction 20, row quantity 2, curAmt 8 gives 5.
                    subLoadAmt = Math.Round(reqGetVal * (saleflow.sale_qnty / curAmt), Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));

                    PubAssistanceFunc.SetResultToSaleflowForTot(planModel, saleflow, subLoadAmt);
                }
            }

            // Restates the last matching row so all rows sum to totAmtAll minus the reduction,
            // which absorbs rounding left by the shares. Example: total 100, reduction 20, other
            // rows now summing 70 sets that row to 10. With no match the search finds nothing and
            // the method still returns true.
            if (reqGetVal > 0)
            {
                decimal totGetAmt = 0;

                currRowLocateIndex = 0;

                foreach (var tmpsale in listSaleFlow)
                {
                    currRowLocateIndex++;

                    if (matchRowLocateIndex == currRowLocateIndex)
                    {
                        int currRowLocateIndex2 = 0;
                        foreach (var tmp in listSaleFlow)
                        {
                            currRowLocateIndex2++;

                            if (matchRowLocateIndex != currRowLocateIndex2)
                            {
                                // Reads the other rows' current amounts, which already include
                                // their shares.
                                totGetAmt += tmp.sale_money;
                            }
                        }

                        tmpsale.sale_money = Math.Round(totAmtAll - reqGetVal - totGetAmt, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        // The unit price is rederived from the new amount, rounded to
                        // PosSalePrcPointF digits; source_money is restated from source_price.
                        tmpsale.sale_price = Math.Round(tmpsale.sale_money / tmpsale.sale_qnty, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                        tmpsale.source_money = Math.Round(tmpsale.source_price * tmpsale.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));

                        t_rm_plan_master_extend newplancls = new t_rm_plan_master_extend();
                        newplancls.PlanModel = planModel;
                        newplancls.has_spe_price = Math.Round(tmpsale.sale_price, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));

                        // PlanExist is checked against ListPlan, and the record is added to
                        // TotPlan only on a negative result; CurPlan is set either way.
                        if (PubAssistanceFunc.PlanExist(tmpsale.ListPlan, newplancls) < 0)
                            tmpsale.TotPlan.Add(newplancls);

                        tmpsale.CurPlan = newplancls;

                        return true;
                    }
                }
            }

            return true;

        }

    }
}
