/*
 * Applies an amount-off promotion that spreads a rebate R1 over the qualifying lines of a sale. It
 * first requires one listed item to reach its quantity, then reads the rebate and range settings
 * from DicParm. Ranges "W" and "O" collect class and brand lists and pick the largest threshold
 * with its rebate; other ranges read a single rebate and group code. Under rule "FS" the rebate is
 * multiplied by how often the threshold fits into the range amount. Each qualifying line gets its
 * share through SetResultToSaleflowForTot, and the last matching line is then reset so line totals
 * come to SumAmt minus R1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVMETOR.MODEL;
using PubPromotionFunc.Commen;
using System.Collections;

namespace PubPromotionFunc.Promotion
{
    public static class FMPromotion
    {
        /// <summary>
        /// 满赠产生结果
        /// </summary>
        /// <param name="listSaleFlow"></param>
        /// <param name="allModel"></param>
        /// <param name="listCls"></param>
        /// <param name="listBrand"></param>
        /// <param name="listItem"></param>
        /// <param name="planModel"></param>
        /// <returns></returns>
        public static bool ExecResultOfTOTForFM(List<t_rm_saleflow> listSaleFlow, GroupModel allModel,
                    List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel listItem, t_rm_plan_master planModel)
        {
            string strNo = string.Empty;
            // R1 is the rebate amount to spread. R3 is the threshold chosen alongside it for
            // ranges "W" and "O".
            decimal R1 = 0, R3 = 0;
            #region 参加单品
            int ItemQty = 0;
            bool ItemInPlan = false;
            Dictionary<string, int> DicItem = new Dictionary<string, int>();
            int i = 1;
            // This check works as in FKPromotion: MITEM values map to NIT quantities numbered in
            // enumeration order, and one item reaching its quantity is enough. No match returns
            // false.
            foreach (string strName in planModel.DicParm.Keys)
            {
                if (strName.Contains("MITEM"))
                {
                    DicItem.Add(planModel.DicParm[strName], int.Parse(planModel.DicParm["NIT" + i]));
                    i++;
                }
            }
            foreach (string item in DicItem.Keys)
            {
                ItemQty = 0;
                foreach (t_rm_saleflow model in listSaleFlow)
                {
                    if (model.item_no == item)
                    {
                        // The cast truncates toward zero, so a quantity of 2.9 counts as 2.
                        ItemQty += (int)model.sale_qnty;
                        if (ItemQty >= DicItem[item])
                        {
                            ItemInPlan = true;
                            break;
                        }
                    }
                }
                if (ItemInPlan)
                {
                    break;
                }
            }
            if (!ItemInPlan)
            {
                return false;
            }
            #endregion
            ArrayList arrCls = new ArrayList();
            ArrayList arrBrand = new ArrayList();
            // Class and brand lists run upward from "CLS1" and "BRAND1" and stop at the first
            // missing number, so entries after a gap are never read. Brands are uppercased for the
            // comparisons below.
            if (planModel.range_flag == "O" || planModel.range_flag == "W")
            {
                int j = 1;
                while (true)
                {
                    string cls = "CLS" + j.ToString();
                    if (!planModel.DicParm.ContainsKey(cls))
                    {
                        break;
                    }
                    arrCls.Add(planModel.DicParm[cls]);
                    j++;
                }
                int k = 1;
                while (true)
                {
                    string brand = "BRAND" + k.ToString();
                    if (!planModel.DicParm.ContainsKey(brand))
                    {
                        break;
                    }
                    arrBrand.Add(planModel.DicParm[brand].ToUpper());
                    k++;
                }
                bool t = true;
                int l = 1;
                decimal maxMoney = 0;
                // Thresholds T1, T2 and onward are scanned until the first missing key, passing
                // over any equal to "9999999". The largest becomes R3, and its matching R value,
                // or 0 if absent, becomes R1. A tie keeps the earlier one. Example: T1 = 100 with
                // R1 = 10, and T2 = 300 with R2 = 40, give R3 = 300 and R1 = 40.
                while (t)
                {
                    string money = "T" + l.ToString();
                    if (planModel.DicParm.ContainsKey(money))
                    {
                        if (planModel.DicParm[money] == "9999999")
                        {
                            l++;
                            continue;
                        }

                    }
                    else
                    {
                        t = false;
                        break;
                    }
                    if (SIString.TryDec(planModel.DicParm[money]) > maxMoney)
                    {
                        maxMoney = SIString.TryDec(planModel.DicParm[money]);
                        R3 = maxMoney;
                        //获取R
                        if (planModel.DicParm.ContainsKey("R" + l.ToString()))
                        {
                            R1 = SIString.TryDec(planModel.DicParm["R" + l.ToString()]);
                        }
                        else
                        {
                            R1 = 0;
                        }
                    }
                    l++;
                }
            }
            else
            {
                // Other ranges read one rebate from "R1" and return false when it is missing or
                // not positive.
                if (planModel.DicParm.ContainsKey("R1"))
                {
                    R1 = SIString.TryDec(planModel.DicParm["R1"]);
                }
                if (R1 <= 0)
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
                else if (planModel.range_flag == "I")
                {
                    if (planModel.DicParm.ContainsKey("ITEM1"))
                    {
                        strNo = SIString.TryStr(planModel.DicParm["ITEM1"]).Trim();
                    }
                }
                // Every range except "A" needs its group code; an empty or missing code returns
                // false.
                if (planModel.range_flag != "A")
                {
                    if (strNo == string.Empty)
                    {
                        return false;
                    }
                }
            }
            if (planModel.rule_no == "FS")    //按倍数计算
            {
                decimal T2 = 0;
                int NeedQty = 0;
                if (planModel.range_flag == "O" || planModel.range_flag == "W")
                {
                    // The step is the chosen threshold R3 for "W" and "O", otherwise T1. A step of
                    // zero or less throws, naming the plan.
                    T2 = R3;
                }
                else
                {
                    if (planModel.DicParm.ContainsKey("T1"))
                        T2 = SIString.TryDec(planModel.DicParm["T1"]);
                }
                if (T2 <= 0)
                {
                    throw new Exception(string.Format("促销方案：{0}，存在异常数据，请到软件后台重新设置。", planModel.plan_no));
                }
                // The int cast truncates, so NeedQty is the whole number of steps. Example: a
                // range amount of 250 with step 100 gives NeedQty 2, turning a rebate of 30 into
                // 60. When NeedQty is 0, R1 stays unchanged.
                if (planModel.range_flag == "A")
                {
                    NeedQty = (int)((allModel.Amt) / T2);
                }
                else if (planModel.range_flag == "B")
                {
                    // Find returns null when the brand or class group is absent; that amount
                    // counts as zero.
                    GroupModel gm = listBrand.Find(o => o.GroupNo == strNo);
                    NeedQty = gm == null ? 0 : (int)((gm.Amt) / T2);
                }
                else if (planModel.range_flag == "C")
                {
                    GroupModel gm = listCls.Find(o => o.GroupNo == strNo);
                    NeedQty = gm == null ? 0 : (int)((gm.Amt) / T2);
                }
                else if (planModel.range_flag == "I")
                {
                    NeedQty = (int)((listItem.Amt) / T2);
                }
                else if (planModel.range_flag == "W" || planModel.range_flag == "O")
                {
                    NeedQty = (int)((PubAssistanceFunc.GetWOAmtQty(listSaleFlow, planModel)) / T2);
                }
                if (NeedQty > 0)
                {
                    R1 = R1 * NeedQty;   //倍数设置
                }
            }
            // planAmt is the amount of the chosen range, the base for each line's share of R1
            // below.
            decimal planAmt = 0;
            if (planModel.range_flag == "A")
            {
                planAmt = allModel.Amt;
            }
            else if (planModel.range_flag == "B")
            {
                GroupModel gm = listBrand.Find(o => o.GroupNo == strNo);
                planAmt = gm == null ? 0 : gm.Amt;
            }
            else if (planModel.range_flag == "C")
            {
                GroupModel gm = listCls.Find(o => o.GroupNo == strNo);
                planAmt = gm == null ? 0 : gm.Amt;
            }
            else if (planModel.range_flag == "I")
            {
                planAmt = listItem.Amt;
            }
            else if (planModel.range_flag == "W" || planModel.range_flag == "O")
            {
                planAmt = PubAssistanceFunc.GetWOAmtQty(listSaleFlow, planModel);
            }
            decimal SumAmt = 0;
            int CurOrder = 0;
            int MinOrder = 0;
            foreach (t_rm_saleflow model in listSaleFlow)
            {
                // SumAmt adds every line, eligible or not, before the filters run. CurOrder is the
                // line's 1-based position.
                SumAmt += model.sale_money;
                CurOrder++;
                // The filter drops zero-priced lines, Gift_type "1" lines, lines with sell_way 'C'
                // (as FKPromotion sets on zero-amount gifts), and lines failing the season or
                // exclusion checks. A planAmt of 0 skips every line.
                if (model.sale_price == 0 || model.Gift_type == "1" || model.sell_way == 'C' || planAmt == 0 ||
                    !PubAssistanceFunc.CheckProYearSeason(planModel, model) || !PubAssistanceFunc.CheckExcludeItem(planModel, model))
                {
                    continue;
                }
                // Unless IsSpePriceJoinFull is set, lines selling below their VIP price are left
                // out when SpecialPlanNoVipPrice is set, and lines below their source price are
                // left out otherwise.
                if (!RetailGlobal.IsSpePriceJoinFull)
                {
                    if (RetailGlobal.SpecialPlanNoVipPrice)
                    {
                        if (model.sale_price < model.vip_price)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (model.sale_price < model.source_price)
                        {
                            continue;
                        }
                    }

                }
                #region 判断是否在品牌分类
                // This is reached only for an eligible line, so a non-positive R1 returns false at
                // the first one. With no eligible line, the method falls through to return true.
                if (R1 <= 0)
                {
                    return false;
                }
                decimal Money = 0;
                bool IsgetMoney = false;
                if (planModel.range_flag == "A")
                {
                    IsgetMoney = true;
                }
                else if (planModel.range_flag == "B")
                {
                    // For range "B" the BRAND keys are read here, appending to arrBrand on each
                    // eligible line.
                    int j = 1;
                    while (true)
                    {
                        string brand = "BRAND" + j.ToString();
                        if (!planModel.DicParm.ContainsKey(brand))
                        {
                            break;
                        }
                        arrBrand.Add(planModel.DicParm[brand].ToUpper());
                        j++;
                    }
                    bool BrandCanAward = false;
                    // Even-length brand prefixes are tried first. If none match and the brand
                    // length is odd, odd-length prefixes up to the full length are tried. Example:
                    // for "ABCDE" it tries "AB" and "ABCD", then "A", "ABC" and "ABCDE". With
                    // OpenBrandOneLevel6bit, only the full uppercased brand is compared.
                    if (!RetailGlobal.OpenBrandOneLevel6bit)
                    {
                        for (int k = 1; k <= model.item_brand.Length / 2; k++)
                        {
                            if (arrBrand.Contains(model.item_brand.Substring(0, 2 * k)))
                            {
                                BrandCanAward = true;
                            }
                        }
                        if (!BrandCanAward && model.item_brand.Length % 2 > 0)
                        {
                            for (int k = 1; k <= (model.item_brand.Length / 2 + 1); k++)
                            {
                                if (arrBrand.Contains(model.item_brand.Substring(0, 2 * k - 1)))
                                {
                                    BrandCanAward = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (arrBrand.Contains(model.item_brand.ToUpper()))
                        {
                            BrandCanAward = true;
                        }
                    }
                    if (BrandCanAward)
                    {
                        IsgetMoney = true;
                    }
                }
                else if (planModel.range_flag == "C")
                {
                    if (SIString.CheckString(SIString.SubChar(model.item_clsno, strNo.Length), strNo))
                    {
                        IsgetMoney = true;
                    }
                }
                else if (planModel.range_flag == "I")
                {
                    if (SIString.CheckString(model.item_no, strNo))
                    {
                        IsgetMoney = true;
                    }
                }
                else if (planModel.range_flag == "W" || planModel.range_flag == "O")
                {
                    bool clsCanAward = false;
                    bool BrandCanAward = false;
                    // Class codes match only by even-length prefixes, so "010203" tries "01",
                    // "0102" and "010203".
                    for (int k = 1; k <= model.item_clsno.Length / 2; k++)
                    {
                        if (arrCls.Contains(model.item_clsno.Substring(0, 2 * k)))
                        {
                            clsCanAward = true;
                        }
                    }
                    if (!RetailGlobal.OpenBrandOneLevel6bit)
                    {
                        for (int k = 1; k <= model.item_brand.Length / 2; k++)
                        {
                            if (arrBrand.Contains(model.item_brand.Substring(0, 2 * k)))
                            {
                                BrandCanAward = true;
                            }
                        }
                        if (!BrandCanAward && model.item_brand.Length % 2 > 0)
                        {
                            for (int k = 1; k <= (model.item_brand.Length / 2 + 1); k++)
                            {
                                if (arrBrand.Contains(model.item_brand.Substring(0, 2 * k - 1)))
                                {
                                    BrandCanAward = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (arrBrand.Contains(model.item_brand.ToUpper()))
                        {
                            BrandCanAward = true;
                        }
                    }
                    //品牌类别
                    if (planModel.range_flag == "W")
                    {
                        if (clsCanAward)  //是同时满足
                        {
                            if (BrandCanAward)
                            {
                                IsgetMoney = true;
                            }
                        }
                    }
                    //品牌或者
                    else if (planModel.range_flag == "O")
                    {
                        if (clsCanAward || BrandCanAward)
                        {
                            IsgetMoney = true;
                        }
                    }
                }
                #endregion
                if (IsgetMoney)
                {
                    // MinOrder is overwritten on each match, so it ends as the position of the
                    // last matching line.
                    MinOrder = CurOrder;
                    if (planAmt == 0)
                    {
                        throw new Exception(string.Format("促销方案：{0}，存在异常数据，请到软件后台重新设置。", planModel.plan_no));
                    }
                    // Example: with R1 = 20 and planAmt = 200, a line with sale_money 50 gets 20 ×
                    // 50 / 200 = 5, rounded to the amount decimals.
                    Money = Math.Round(R1 * (model.sale_money / planAmt), Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                    PubAssistanceFunc.SetResultToSaleflowForTot(planModel, model, Money);
                }
            }
            if (R1 > 0)
            {
                decimal SetRebateSumMoney = 0;
                CurOrder = 0;
                foreach (t_rm_saleflow st in listSaleFlow)
                {
                    CurOrder++;

                    // Only the line at MinOrder is adjusted. If no line matched, MinOrder stays 0,
                    // no position equals it, and the method returns true with no reset.
                    if (MinOrder == CurOrder)
                    {
                        int InCurOrder = 0;

                        foreach (t_rm_saleflow sf in listSaleFlow)
                        {
                            InCurOrder++;
                            if (MinOrder != InCurOrder)
                            {
                                SetRebateSumMoney += sf.sale_money;
                            }
                        }
                        // This line's sale_money becomes whatever brings the sale to SumAmt minus
                        // R1, given the other lines' current sale_money. Example: with SumAmt 300,
                        // R1 30 and other lines summing 200, it becomes 70. Its price is then
                        // recomputed by dividing by quantity, and source_money from source_price.
                        st.sale_money = Math.Round(SumAmt - R1 - SetRebateSumMoney, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        st.sale_price = Math.Round(st.sale_money / st.sale_qnty, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                        st.source_money = Math.Round(st.source_price * st.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        t_rm_plan_master_extend tpe = new t_rm_plan_master_extend();//新建PLAN对象
                        tpe.PlanModel = planModel;
                        tpe.has_spe_price = Math.Round(st.sale_price, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));

                        // The existence check looks in ListPlan while the plan is added to
                        // TotPlan; CurPlan is set either way.
                        if (PubAssistanceFunc.PlanExist(st.ListPlan, tpe) < 0)
                        {
                            st.TotPlan.Add(tpe);
                        }
                        st.CurPlan = tpe;
                        // The method returns after adjusting this one line.
                        return true;
                    }
                }
            }
            return true;
        }
    }
}
