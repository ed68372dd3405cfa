/*
 * Applies a fixed-amount reduction to a sale and spreads it over the qualifying lines in
 * proportion to their sale money. The plan fires only if the sale holds enough of at least one
 * required item (MITEM/NIT keys) and R1 gives a positive amount. For rule FS, that amount is
 * multiplied by the number of whole T1 steps in the scoped spend. Each qualifying line gets its
 * share through SetResultToSaleflowForTot. Then the last qualifying line is reset so that all
 * lines together total the summed money minus the reduction, and the plan is recorded on it.
 */
namespace PubPromotionFunc.Promotion
{
    using PubPromotionFunc.Commen;
    using EVMETOR.MODEL;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public static class FUPromotion
    {
        public static bool ExecResultOfAddForFU(List<t_rm_saleflow> listSaleFlow, GroupModel allModel, List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel listItem, t_rm_plan_master planModel)
        {
            string strNo = string.Empty;
            decimal sumPrice = 0M;
            decimal sumMny = 0M;
            decimal stepAmt = 0M;
            ArrayList listBrandNo = new ArrayList();
            ArrayList listClsNo = new ArrayList();
            int iAddID = 0;
            bool isHaveItem = false;
            // Maps each required item number to its minimum quantity. The j-th key containing
            // "MITEM", in the dictionary's enumeration order, pairs with NIT{j}. A repeated item
            // number makes Add throw, and so does a missing or non-numeric NIT value.
            Dictionary<string, int> minitemarr = new Dictionary<string, int>();
            int j = 1;
            foreach (string item in planModel.DicParm.Keys)
            {
                if (item.Contains("MITEM"))
                {
                    minitemarr.Add(planModel.DicParm[item], int.Parse(planModel.DicParm["NIT" + j]));
                    j++;
                }
            }
            // Quantities of the same item are summed across lines, each truncated to int. The
            // first item to reach its minimum is enough, and the outer loop stops there. Example:
            // a minimum of 3 with lines of 2 and 1 passes on the second line.
            foreach (string item in minitemarr.Keys)
            {
                iAddID = 0;
                foreach (t_rm_saleflow temp in listSaleFlow)
                {
                    if (temp.item_no == item)
                    {
                        iAddID += (int)temp.sale_qnty;
                        if (iAddID >= minitemarr[item])
                        {
                            isHaveItem = true;
                            break;
                        }
                    }
                }
                if (isHaveItem)
                {
                    break;
                }
            }
            if (!isHaveItem)
            {
                return false;
            }
            if (planModel.DicParm.ContainsKey("R1"))
            {
                sumPrice = SIString.TryDec(planModel.DicParm["R1"]);
            }
            // sumPrice is the reduction amount; a missing or non-positive R1 means no promotion.
            if (sumPrice <= 0M)
            {
                return false;
            }
            if (planModel.range_flag == "B")
            {
                if (planModel.DicParm.ContainsKey("BRAND1"))
                {
                    strNo = SIString.TryStr(planModel.DicParm["BRAND1"]).Trim();
                }
            }
            else if (planModel.range_flag == "C")
            {
                if (planModel.DicParm.ContainsKey("CLS1"))
                {
                    strNo = SIString.TryStr(planModel.DicParm["CLS1"]).Trim();
                }
            }
            else if ((planModel.range_flag == "I") && planModel.DicParm.ContainsKey("ITEM1"))
            {
                strNo = SIString.TryStr(planModel.DicParm["ITEM1"]).Trim();
            }
            if ((planModel.range_flag != "A") && (planModel.range_flag != "W") && (planModel.range_flag != "O") && (strNo == string.Empty))
            {
                return false;
            }
            // FS multiplies the fixed amount by the number of whole T1 steps, in every scope.
            if (planModel.rule_no == "FS")
            {
                stepAmt = 0M;
                int n = 0;
                if (planModel.DicParm.ContainsKey("T1"))
                {
                    stepAmt = SIString.TryDec(planModel.DicParm["T1"]);
                }
                // Unlike the checks above, a missing or non-positive step surfaces as an exception
                // carrying the plan number, not as a false result.
                if (stepAmt <= 0M)
                {
                    throw new Exception(string.Format("促销方案：{0}，存在异常数据，请到软件后台重新设置。", planModel.plan_no));
                }
                if (planModel.range_flag == "A")
                {
                    n = (int)(allModel.Amt / stepAmt);
                }
                else if (planModel.range_flag == "B")
                {
                    n = (int)((listBrand.Find(o => o.GroupNo == strNo) ?? new GroupModel()).Amt / stepAmt);
                }
                else if (planModel.range_flag == "C")
                {
                    n = (int)((listCls.Find(o => o.GroupNo == strNo) ?? new GroupModel()).Amt / stepAmt);
                }
                else if (planModel.range_flag == "I")
                {
                    n = (int)(listItem.Amt / stepAmt);
                }
                else if ((planModel.range_flag == "W") || (planModel.range_flag == "O"))
                {
                    n = (int)(PubAssistanceFunc.GetWOAmtQty(listSaleFlow, planModel) / stepAmt);
                }
                // Example: R1=20, T1=100 and a scoped spend of 350 give n=3 and a reduction of 60.
                // A spend below 100 leaves the reduction at 20.
                if (n > 0)
                {
                    sumPrice *= n;
                }
            }
            // stepMoney is the scope's total spend and is the denominator for each line's share
            // below. For B and C, a missing group yields zero.
            decimal stepMoney = 0M;
            if (planModel.range_flag == "A")
            {
                stepMoney = allModel.Amt;
            }
            else if (planModel.range_flag == "B")
            {
                stepMoney = (listBrand.Find(o => o.GroupNo == strNo) ?? new GroupModel()).Amt;
            }
            else if (planModel.range_flag == "C")
            {
                stepMoney = (listCls.Find(o => o.GroupNo == strNo) ?? new GroupModel()).Amt;
            }
            else if (planModel.range_flag == "I")
            {
                stepMoney = listItem.Amt;
            }
            else if ((planModel.range_flag == "W") || (planModel.range_flag == "O"))
            {
                stepMoney = PubAssistanceFunc.GetWOAmtQty(listSaleFlow, planModel);
            }
            int i = 0;
            int ID = 0;
            // sumMny adds every line's money, including lines skipped below. i is the 1-based
            // position used to find the line adjusted at the end.
            foreach (t_rm_saleflow temp in listSaleFlow)
            {
                sumMny += temp.sale_money;
                i++;
                // Zero-priced lines, gift lines and sell_way 'C' lines take no share, and neither
                // does any line when the scope spend is zero.
                if ((temp.sale_price == 0M) || (temp.Gift_type == "1") || (temp.sell_way == 'C') || (stepMoney == 0M))
                {
                    continue;
                }
                bool isBool = PubAssistanceFunc.CheckProYearSeason(planModel, temp);
                if (!isBool)
                {
                    continue;
                }
                bool isTempBool = PubAssistanceFunc.CheckExcludeItem(planModel, temp);
                if (!isTempBool)
                {
                    continue;
                }
                // Unless special prices may join full-amount plans, a line already priced below
                // its VIP price is left out, or below its source price, depending on
                // SpecialPlanNoVipPrice.
                if (!RetailGlobal.IsSpePriceJoinFull)
                {
                    if (RetailGlobal.SpecialPlanNoVipPrice)
                    {
                        if (temp.sale_price < temp.vip_price)
                        {
                            continue;
                        }
                    }
                    else if (temp.sale_price < temp.source_price)
                    {
                        continue;
                    }
                }
                if (sumPrice <= 0M)
                {
                    return false;
                }
                decimal moenyTemp = 0M;
                bool isTurn = false;
                if (planModel.range_flag == "A")
                {
                    isTurn = true;
                }
                else if (planModel.range_flag == "B")
                {
                    // Brand codes are uppercased, and item_brand is matched by its prefixes.
                    // Without OpenBrandOneLevel6bit, even-length prefixes are tried first, then,
                    // for an odd-length brand, the odd-length prefixes up to the full code:
                    // "ABCDE" tries "AB" and "ABCD", then "A", "ABC" and "ABCDE". With the flag
                    // set, the whole uppercased brand must match.
                    for (int AddID = 1; planModel.DicParm.ContainsKey("BRAND" + AddID.ToString()); AddID++)
                    {
                        listBrandNo.Add(planModel.DicParm["BRAND" + AddID.ToString()].ToUpper());
                    }
                    bool isSource = false;
                    if (!RetailGlobal.OpenBrandOneLevel6bit)
                    {
                        for (int AddID = 1; AddID <= (temp.item_brand.Length / 2); AddID++)
                        {
                            if (listBrandNo.Contains(temp.item_brand.Substring(0, 2 * AddID)))
                            {
                                isSource = true;
                            }
                        }
                        if (!isSource && ((temp.item_brand.Length % 2) > 0))
                        {
                            for (int AddID = 1; AddID <= ((temp.item_brand.Length / 2) + 1); AddID++)
                            {
                                if (listBrandNo.Contains(temp.item_brand.Substring(0, (2 * AddID) - 1)))
                                {
                                    isSource = true;
                                }
                            }
                        }
                    }
                    else if (listBrandNo.Contains(temp.item_brand.ToUpper()))
                    {
                        isSource = true;
                    }
                    if (isSource)
                    {
                        isTurn = true;
                    }
                }
                else if (planModel.range_flag == "C")
                {
                    // Class scope is decided by SIString.CheckString on item_clsno passed through
                    // SubChar with strNo's length.
                    if (SIString.CheckString(SIString.SubChar(temp.item_clsno, strNo.Length), strNo))
                    {
                        isTurn = true;
                    }
                }
                else if (planModel.range_flag == "I")
                {
                    if (SIString.CheckString(temp.item_no, strNo))
                    {
                        isTurn = true;
                    }
                }
                else if ((planModel.range_flag == "W") || (planModel.range_flag == "O"))
                {
                    // The class and brand lists are filled from the plan's CLS and BRAND keys,
                    // appended again on every qualifying line; Contains still works.
                    for (int AddID = 1; planModel.DicParm.ContainsKey("CLS" + AddID.ToString()); AddID++)
                    {
                        listClsNo.Add(SIString.TryStr(planModel.DicParm["CLS" + AddID.ToString()]).Trim());
                    }
                    for (int AddID = 1; planModel.DicParm.ContainsKey("BRAND" + AddID.ToString()); AddID++)
                    {
                        listBrandNo.Add(planModel.DicParm["BRAND" + AddID.ToString()].ToUpper());
                    }
                    bool isClsNo = false;
                    bool isBrandNo = false;
                    // Class codes match on even-length prefixes of item_clsno only. W needs both a
                    // class and a brand hit, and O needs either one.
                    for (int AddID = 1; AddID <= (temp.item_clsno.Length / 2); AddID++)
                    {
                        if (listClsNo.Contains(temp.item_clsno.Substring(0, 2 * AddID)))
                        {
                            isClsNo = true;
                        }
                    }
                    if (!RetailGlobal.OpenBrandOneLevel6bit)
                    {
                        for (int AddID = 1; AddID <= (temp.item_brand.Length / 2); AddID++)
                        {
                            if (listBrandNo.Contains(temp.item_brand.Substring(0, 2 * AddID)))
                            {
                                isBrandNo = true;
                            }
                        }
                        if (!isBrandNo && ((temp.item_brand.Length % 2) > 0))
                        {
                            for (int AddID = 1; AddID <= ((temp.item_brand.Length / 2) + 1); AddID++)
                            {
                                if (listBrandNo.Contains(temp.item_brand.Substring(0, (2 * AddID) - 1)))
                                {
                                    isBrandNo = true;
                                }
                            }
                        }
                    }
                    else if (listBrandNo.Contains(temp.item_brand.ToUpper()))
                    {
                        isBrandNo = true;
                    }
                    if (planModel.range_flag == "W")
                    {
                        if (isClsNo && isBrandNo)
                        {
                            isTurn = true;
                        }
                    }
                    else if ((planModel.range_flag == "O") && (isClsNo || isBrandNo))
                    {
                        isTurn = true;
                    }
                }
                if (!isTurn)
                {
                    continue;
                }
                // ID keeps the position of the last qualifying line. It stays 0 when none
                // qualified, and then the final pass changes nothing.
                ID = i;
                if (stepMoney == 0M)
                {
                    throw new Exception(string.Format("促销方案：{0}，存在异常数据，请到软件后台重新设置。", planModel.plan_no));
                }
                // The line's share is sumPrice times its fraction of the scope spend, rounded to
                // the decimals given by the second character of PosSaleAmtPointF. Example: a
                // reduction of 30, a scope spend of 200 and line money of 50 give 7.5.
                moenyTemp = Math.Round((decimal)(sumPrice * (temp.sale_money / stepMoney)), Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                PubAssistanceFunc.SetResultToSaleflowForTot(planModel, temp, moenyTemp);
            }
            // The final pass finds the line at position ID. It sets that line's money to the
            // summed total, minus the reduction, minus the current money of all other lines, so
            // rounding differences land on that line. Example: a total of 200, a reduction of 30
            // and other lines now at 85 and 51 leave 34.
            if (sumPrice > 0M)
            {
                decimal resetPrice = 0M;
                i = 0;
                foreach (t_rm_saleflow temp in listSaleFlow)
                {
                    i++;
                    if (ID != i)
                    {
                        continue;
                    }
                    int k = 0;
                    foreach (t_rm_saleflow temp3 in listSaleFlow)
                    {
                        k++;
                        if (ID != k)
                        {
                            resetPrice += temp3.sale_money;
                        }
                    }
                    temp.sale_money = Math.Round((sumMny - sumPrice) - resetPrice, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                    // The unit price is re-derived from the new money and quantity using price
                    // decimals, and source_money is recomputed from source_price.
                    temp.sale_price = Math.Round((decimal)(temp.sale_money / temp.sale_qnty), Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                    temp.source_money = Math.Round((decimal)(temp.source_price * temp.sale_qnty), Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                    t_rm_plan_master_extend planExtend = new t_rm_plan_master_extend();
                    planExtend.PlanModel = planModel;
                    planExtend.has_spe_price = Math.Round(temp.sale_price, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                    // The plan is added to TotPlan only when PlanExist finds no match for it in
                    // ListPlan; CurPlan is set either way.
                    if (PubAssistanceFunc.PlanExist(temp.ListPlan, planExtend) < 0)
                    {
                        temp.TotPlan.Add(planExtend);
                    }
                    temp.CurPlan = planExtend;
                    return true;
                }
            }
            return true;
        }
    }
}
