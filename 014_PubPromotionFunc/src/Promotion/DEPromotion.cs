/*
 * Reprices sale lines so that every second matching unit is discounted. First, each qualifying
 * line of more than one unit is split into single-unit clones plus any fractional remainder.
 * Matching lines are then counted in list order, and each even-counted one is lowered to a rate
 * times its source or VIP price. Lines already priced by a DE or DF plan are first set back to
 * their earlier price, fractional pieces skip pricing and are appended afterwards, and split units
 * not priced by DE or DF are merged back into single lines.
 */
using System;
using System.Collections.Generic;
using EVMETOR.MODEL;
using PubPromotionFunc.Commen;

namespace PubPromotionFunc.Promotion
{
    public class DEPromotion
    {
        /// <summary>
        /// Works on listSaleFlow in place. The R1 parameter gives the rate, and matching uses the
        /// plan's range_flag with its CLSn and BRANDn parameters. The VIP price replaces the source
        /// price as the base only when other_para is "1" and the line carries a card number.
        /// </summary>
        public static bool ExecResultOfAddForDE(List<t_rm_saleflow> listSaleFlow, GroupModel allModel, List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel itemModel, t_rm_saleflow curSale, t_rm_plan_master planModel, t_rm_vip_info vipInfo = null, List<t_rm_vip_cls_discount> vipTypeClsDiscount = null)
        {
            // Rate applied to the base price of discounted units. Without an R1 parameter it is 1,
            // so the target price equals the base price and only lines above it change. Example:
            // R1 of 0.5 and a source price of 80 give 40.
            decimal openRate = 0;
            // Running count of matched lines across the whole list, not per item. Its parity
            // decides which line keeps its price and which is discounted.
            int index = 1;

            if (planModel.DicParm.ContainsKey("R1"))
            {
                openRate = PubPromotionFunc.Commen.SIString.TryDec(planModel.DicParm["R1"]);
            }
            else
            {
                openRate = 1;
            }

            string beginbrand = string.Empty;
            string beginclass = string.Empty;
            string classfic = string.Empty;
            int len;

            // Whole single-unit clones cut from lines of more than one unit. They replace their
            // originals in listSaleFlow before pricing.
            List<t_rm_saleflow> arrOddSaleFlow = new List<t_rm_saleflow>();
            // Fractional pieces, meaning remainders of split lines and original lines under one
            // unit. They are held out of the pricing pass and appended at the end with
            // isOuShuDisJiShu set.
            List<t_rm_saleflow> arrOddSaleFlow1 = new List<t_rm_saleflow>();
            foreach (t_rm_saleflow item in listSaleFlow)
            {
                // Same exclusions as the removal predicates below: zero-priced lines sold with way
                // 'C', gift lines, lines with suit_flag N or Y, and lines outside the plan's year
                // and season.
                if (item.sale_price == 0 && item.sell_way == 'C')
                    continue;
                if (item.Gift_type == "1" || item.suit_flag == "N" || item.suit_flag == "Y")
                    continue;
                if (PubAssistanceFunc.CheckProYearSeason(planModel, item) == false)
                    continue;
                if (item.sale_qnty > 1)
                {
                    // Emits one piece per pass while i is below the quantity. Example: a quantity
                    // of 2.5 gives clones of 1 and 1 for i of 0 and 1, then 0.5 for i of 2, since
                    // 2.5 - 2 lies between 0 and 1. A quantity of 3 gives three clones of 1.
                    for (int i = 0; i < item.sale_qnty; i++)
                    {
                        t_rm_saleflow curSale1 = item.Clone() as t_rm_saleflow;
                        if (item.sale_qnty - i > 0 && item.sale_qnty - i < 1)
                        {
                            curSale1.sale_qnty = item.sale_qnty - i;
                            curSale1.isQtySplitDE = true;
                        }
                        else
                        {
                            curSale1.sale_qnty = 1;
                            curSale1.isQtySplitDE = true;
                        }
                        // Both money fields are recomputed for the clone's own quantity. They are
                        // rounded to the number of decimals given by the second character of
                        // RetailGlobal.PosSaleAmtPointF.
                        curSale1.sale_money = Math.Round(curSale1.sale_qnty * curSale1.sale_price, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        curSale1.source_money = Math.Round(curSale1.source_price * curSale1.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        if (item.sale_qnty - i > 0 && item.sale_qnty - i < 1)
                        {
                            curSale1.isOuShuDisJiShu = true;
                            arrOddSaleFlow1.Add(curSale1);
                        }
                            
                        else
                            arrOddSaleFlow.Add(curSale1);
                    }
                }
                else if (item.sale_qnty > 0 && item.sale_qnty < 1)
                {
                    // A line that is itself under one unit is cloned whole and routed with the
                    // fractional pieces; its original is removed below.
                    t_rm_saleflow curSale1 = item.Clone() as t_rm_saleflow;
                    curSale1.isOuShuDisJiShu = true;
                    arrOddSaleFlow1.Add(curSale1);
                }
            }
            // The removal predicate is the exact negation of the split filter plus the quantity
            // test. An original is therefore dropped only when clones were made from it, so it is
            // never counted alongside them. Clones are appended at the end, so unsplit lines come
            // first in the pricing pass.
            if (arrOddSaleFlow.Count > 0)
            {
                // This predicate includes the CheckProYearSeason test, so an unsplit line that
                // failed the season test is kept.
                listSaleFlow.RemoveAll(t => { 
                    return t.sale_qnty > 1
                        && (t.sale_price != 0 || t.sell_way != 'C')
                        && t.Gift_type != "1" && t.suit_flag != "Y" && t.suit_flag != "N"
                        && PubAssistanceFunc.CheckProYearSeason(planModel, t); });
                listSaleFlow.AddRange(arrOddSaleFlow);
            }
            // Original lines under one unit are dropped here. Their clones are already in
            // arrOddSaleFlow1 and return to the list only after pricing.
            if (arrOddSaleFlow1.Count > 0)
            {
                listSaleFlow.RemoveAll(t =>
                {
                    return t.sale_qnty > 0 && t.sale_qnty < 1 && (t.sale_price != 0 || t.sell_way != 'C') && t.Gift_type != "1"
                        && t.suit_flag != "Y" && t.suit_flag != "N" && PubAssistanceFunc.CheckProYearSeason(planModel, t);
                });
            }
            // Pricing pass. Unlike the split filter, this one does not skip suit_flag Y lines, so
            // such lines can be matched and counted.
            foreach (t_rm_saleflow item in listSaleFlow)
            {
                if (item.sale_price == 0 && item.sell_way == 'C')
                    continue;
                if (item.Gift_type == "1" || item.suit_flag == "N")
                    continue;
                if (PubAssistanceFunc.CheckProYearSeason(planModel, item) == false)
                    continue;

                // For DE and DF plans, an earlier DE or DF price on the line is undone first. A
                // line whose current plan is some other plan has that plan and its price saved
                // into BeforeDEPlan and before_de_price; otherwise it falls back to no plan at
                // source price. Any saved BeforeDEPlan is then restored, so repeated runs start
                // from the pre-DE price instead of stacking discounts.
                if (planModel.rule_no == "DF" || planModel.rule_no == "DE")
                {
                    //如果是特价销售,DF类型活动在后面合同过来的数据No被计算了两次，所以要记住第一次计算时的活动
                    if (!string.IsNullOrEmpty(item.old_same_plan_no) && planModel != null && item.old_same_plan_no == planModel.plan_no)
                    {
                        continue;
                    }
                    if (item.CurPlan != null && item.CurPlan.PlanModel != null && !String.IsNullOrEmpty(item.CurPlan.PlanModel.plan_no) && item.CurPlan.PlanModel.rule_no != "DF" && item.CurPlan.PlanModel.rule_no != "DE")
                    {
                        item.BeforeDEPlan = item.CurPlan;
                        item.before_de_price = item.sale_price;
                    }
                    else
                    {
                        item.CurPlan = null;
                        item.sale_price = item.source_price;
                    }
                    if (item.BeforeDEPlan != null)
                    {
                        item.CurPlan = item.BeforeDEPlan;
                        item.sale_price = item.before_de_price;
                    }
                }

                // Only lines that allow discounts are matched, and for a DE plan lines rejected by
                // CheckExcludeItem are skipped as well. Lines stopped here keep the price set by
                // the reset above and are not counted toward index.
                if (item.allowDiscount == "1")
                {
                    if (planModel.rule_no == "DE")
                    {
                        if (PubAssistanceFunc.CheckExcludeItem(planModel, item) == false)
                            continue;
                    }
                    // Cleared so the flag reflects only this run. It is set again below for
                    // odd-counted lines and stays false for even-counted and unmatched ones, which
                    // the merge step depends on.
                    item.isOuShuDisJiShu = false;
                    //该条数据需要比较
                    bool isNeedChange = false;
                    // Threshold price: openRate times the base price. Matching requires sale_price
                    // at or above it; some brand tests below use openRate times source_price
                    // instead. A line below the threshold is neither matched nor counted, so it
                    // does not shift the pairing.
                    decimal p;
                    decimal dcOpenRate;
                    decimal vip_price;
                    // Brand range. A DE plan checks only BRAND1. Other rules try BRAND1, BRAND2
                    // and so on, stopping at the first match.
                    if (planModel.range_flag == "B")
                    {
                        if (planModel.rule_no == "DE")
                        {
                            if (planModel.other_para == "1" && !string.IsNullOrEmpty(item.card_no))
                            {
                                vip_price = PubAssistanceFunc.GetVipPriceInfo(vipInfo, item, vipTypeClsDiscount);
                                p = openRate * vip_price;
                            }
                            else
                            {
                                p = openRate * item.source_price;
                            }


                            if (planModel.DicParm.ContainsKey("BRAND1"))
                            {
                                if (item.sale_price >= p)
                                {
                                    beginbrand = PubPromotionFunc.Commen.SIString.TryStr(planModel.DicParm["BRAND1"]);
                                    len = beginbrand.Length;
                                    // With OpenBrandOneLevel6bit the whole brand code must equal
                                    // the parameter. Otherwise the value SIString.SubChar returns
                                    // for the brand and the parameter's length is compared
                                    // instead.
                                    if (RetailGlobal.OpenBrandOneLevel6bit)
                                    {
                                        if (SIString.CheckString(item.item_brand, beginbrand))
                                        {
                                            isNeedChange = true;
                                        }
                                    }
                                    else
                                    {
                                        if (SIString.CheckString(SIString.SubChar(item.item_brand, len), beginbrand))
                                        {
                                            isNeedChange = true;
                                        }
                                    }
                                }

                            } 
                        }
                        else
                        {
                            int i = 1;
                            List<string> keys = new List<string>(planModel.DicParm.Keys);
                            bool isFind = false;
                            // The key count only bounds the search. BRANDn keys are tried by
                            // number from 1, so a number above the total count of parameters is
                            // never tried.
                            for (; i <= keys.Count; i++)
                            {
                                if (planModel.other_para == "1" && !string.IsNullOrEmpty(item.card_no))
                                {
                                    dcOpenRate = PubAssistanceFunc.GetVipPriceInfo(vipInfo, item, vipTypeClsDiscount);
                                    p = openRate * dcOpenRate;
                                }
                                else
                                {
                                    p = openRate * item.source_price;
                                }
                                string beginKEY = "BRAND" + i;
                                if (planModel.DicParm.ContainsKey(beginKEY))
                                {
                                    if (item.sale_price >= p)
                                    {
                                        beginbrand = PubPromotionFunc.Commen.SIString.TryStr(planModel.DicParm[beginKEY]);
                                        len = beginbrand.Length;
                                        if (RetailGlobal.OpenBrandOneLevel6bit)
                                        {
                                            if (SIString.CheckString(item.item_brand, beginbrand))
                                            {
                                                isNeedChange = true;
                                                isFind = true;
                                            }
                                        }
                                        else
                                        {
                                            if (SIString.CheckString(SIString.SubChar(item.item_brand, len), beginbrand))
                                            {
                                                isNeedChange = true;
                                                isFind = true;
                                            }
                                        }
                                    }
                                }
                                if (isFind)
                                    break;
                            }
                        }

                        
                    }
                    else if (planModel.range_flag == "C")
                    {
                        // Class range. DE uses only CLS1; other rules try CLS1, CLS2 and so on.
                        if (planModel.rule_no == "DE")
                        {
                            if (planModel.other_para == "1" && !string.IsNullOrEmpty(item.card_no))
                            {
                                dcOpenRate = PubAssistanceFunc.GetVipPriceInfo(vipInfo, item, vipTypeClsDiscount);
                                p = openRate * dcOpenRate;
                            }
                            else
                            {
                                p = openRate * item.source_price;
                            }
                            if (planModel.DicParm.ContainsKey("CLS1"))
                            {
                                if (item.sale_price >= p)
                                {
                                    beginclass = PubPromotionFunc.Commen.SIString.TryStr(planModel.DicParm["CLS1"]);
                                    len = beginclass.Length;
                                    // When the parameter is shorter than the item's class, the
                                    // class is cut to the parameter's length, so a short code
                                    // matches every class starting with it; otherwise the full
                                    // codes must match. Example: CLS1 of "01" with class "0102"
                                    // compares "01" with "01" and matches.
                                    if (len < item.item_clsno.Length)
                                    {
                                        classfic = item.item_clsno.Substring(0, len).ToString();
                                        if (SIString.CheckString(beginclass, classfic))
                                        {
                                            isNeedChange = true;
                                        }
                                    }
                                    else
                                    {
                                        if (SIString.CheckString(item.item_clsno, beginclass))
                                        {
                                            isNeedChange = true;
                                        }
                                    }
                                }
                            }
                                
                        }
                        else
                        {
                            // Other rules try CLS1, CLS2 and so on, stopping at the first class
                            // that matches.
                            int i = 1;
                            List<string> keys = new List<string>(planModel.DicParm.Keys);
                            bool isFind = false;
                            for (; i <= keys.Count; i++)
                            {
                                string beginKEY = "CLS" + i;
                                if (planModel.other_para == "1" && !string.IsNullOrEmpty(item.card_no))
                                {
                                    dcOpenRate = PubAssistanceFunc.GetVipPriceInfo(vipInfo, item, vipTypeClsDiscount);
                                    p = openRate * dcOpenRate;
                                }
                                else
                                {
                                    p = openRate * item.source_price;
                                }
                                if (planModel.DicParm.ContainsKey(beginKEY))
                                {
                                    if (item.sale_price >= p)
                                    {
                                        beginclass = PubPromotionFunc.Commen.SIString.TryStr(planModel.DicParm[beginKEY]);
                                        len = beginclass.Length;
                                        if (len < item.item_clsno.Length)
                                        {
                                            classfic = item.item_clsno.Substring(0, len).ToString();
                                            if (SIString.CheckString(beginclass, classfic))
                                            {
                                                isNeedChange = true;
                                                isFind = true;
                                            }
                                        }
                                        else
                                        {
                                            if (SIString.CheckString(item.item_clsno, beginclass))
                                            {
                                                isNeedChange = true;
                                                isFind = true;
                                            }
                                        }
                                    }
                                }
                                if (isFind)
                                    break;
                            }
                        }
                    }
                    else if(planModel.range_flag == "W")
                    {
                        // Class-and-brand range. The item must first match CLS1, then any BRANDn
                        // parameter, so both conditions are needed.
                        if (planModel.other_para == "1" && !string.IsNullOrEmpty(item.card_no))
                        {
                            vip_price = PubAssistanceFunc.GetVipPriceInfo(vipInfo, item, vipTypeClsDiscount);
                            p = openRate * vip_price;
                        }
                        else
                        {
                            p = openRate * item.source_price;
                        }
                        if (planModel.DicParm.ContainsKey("CLS1"))
                        {
                            if (item.sale_price >= p)
                            {
                                beginclass = PubPromotionFunc.Commen.SIString.TryStr(planModel.DicParm["CLS1"]);
                                len = beginclass.Length;
                                if (len < item.item_clsno.Length)
                                {
                                    classfic = item.item_clsno.Substring(0, len).ToString();
                                    if (SIString.CheckString(beginclass, classfic))
                                    {
                                        int i = 1;
                                        List<string> keys = new List<string>(planModel.DicParm.Keys);
                                        bool isFind = false;
                                        for (; i <= keys.Count; i++)
                                        {
                                            string beginKEY = "BRAND" + i;

                                            if (planModel.DicParm.ContainsKey(beginKEY))
                                            {
                                                // In this branch the brand test compares against
                                                // openRate times source_price, not the VIP-based p
                                                // computed above.
                                                if (item.sale_price >= openRate * item.source_price)
                                                {
                                                    beginbrand = PubPromotionFunc.Commen.SIString.TryStr(planModel.DicParm[beginKEY]);
                                                    len = beginbrand.Length;
                                                    if (RetailGlobal.OpenBrandOneLevel6bit)
                                                    {
                                                        if (SIString.CheckString(item.item_brand, beginbrand))
                                                        {
                                                            isNeedChange = true;
                                                            isFind = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (SIString.CheckString(SIString.SubChar(item.item_brand, len), beginbrand))
                                                        {
                                                            isNeedChange = true;
                                                            isFind = true;
                                                        }
                                                    }
                                                }
                                                
                                            }
                                            if (isFind)
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    // Class code no longer than the parameter: the full codes must
                                    // match before the brand loop. Here the loop uses the
                                    // VIP-based p.
                                    if (SIString.CheckString(item.item_clsno, beginclass))
                                    {
                                        int i = 1;
                                        List<string> keys = new List<string>(planModel.DicParm.Keys);
                                        bool isFind = false;
                                        for (; i <= keys.Count; i++)
                                        {
                                            if (planModel.other_para == "1" && !string.IsNullOrEmpty(item.card_no))
                                            {
                                                vip_price = PubAssistanceFunc.GetVipPriceInfo(vipInfo, item, vipTypeClsDiscount);
                                                p = openRate * vip_price;
                                            }
                                            else
                                            {
                                                p = openRate * item.source_price;
                                            }
                                            string beginKEY = "BRAND" + i;

                                            if (planModel.DicParm.ContainsKey(beginKEY))
                                            {
                                                if (item.sale_price >= p)
                                                {
                                                    beginbrand = PubPromotionFunc.Commen.SIString.TryStr(planModel.DicParm[beginKEY]);
                                                    len = beginbrand.Length;
                                                    if (RetailGlobal.OpenBrandOneLevel6bit)
                                                    {
                                                        if (SIString.CheckString(item.item_brand, beginbrand))
                                                        {
                                                            isNeedChange = true;
                                                            isFind = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (SIString.CheckString(SIString.SubChar(item.item_brand, len), beginbrand))
                                                        {
                                                            isNeedChange = true;
                                                            isFind = true;
                                                        }
                                                    }
                                                }

                                            }
                                            if (isFind)
                                                break;
                                        }
                                    }
                                }
                            }
                                
                        }
                    }
                    else if (planModel.range_flag == "O")
                    {
                        // Either range. For each number n, CLSn is tried first and then BRANDn,
                        // and the first hit of either kind stops the search.
                        int i = 1;
                        List<string> keys = new List<string>(planModel.DicParm.Keys);
                        bool isFind = false;
                        for (; i <= keys.Count; i++)
                        {
                            if (planModel.other_para == "1" && !string.IsNullOrEmpty(item.card_no))
                            {
                                vip_price = PubAssistanceFunc.GetVipPriceInfo(vipInfo, item, vipTypeClsDiscount);
                                p = openRate * vip_price;
                            }
                            else
                            {
                                p = openRate * item.source_price;
                            }
                            String beginKEY = "CLS" + i;
                            if (planModel.DicParm.ContainsKey(beginKEY))
                            {
                                if (item.sale_price >= p)
                                {
                                    beginclass = PubPromotionFunc.Commen.SIString.TryStr(planModel.DicParm[beginKEY]);
                                    len = beginclass.Length;
                                    if (len < item.item_clsno.Length)
                                    {
                                        classfic = item.item_clsno.Substring(0, len).ToString();
                                        if (SIString.CheckString(beginclass, classfic))
                                        {
                                            isNeedChange = true;
                                            isFind = true;
                                        }
                                    }
                                    else
                                    {
                                        if (SIString.CheckString(item.item_clsno, beginclass))
                                        {
                                            isNeedChange = true;
                                            isFind = true;
                                        }
                                    }
                                }
                            }
                            if (isFind)
                                break;
                            // Reached only when CLSn did not match. This brand test uses openRate
                            // times source_price rather than p.
                            beginKEY = "BRAND" + i;
                            if (planModel.DicParm.ContainsKey(beginKEY))
                            {
                                if (item.sale_price >= openRate * item.source_price)
                                {
                                    beginbrand = PubPromotionFunc.Commen.SIString.TryStr(planModel.DicParm[beginKEY]);
                                    len = beginbrand.Length;
                                    if (RetailGlobal.OpenBrandOneLevel6bit)
                                    {
                                        if (SIString.CheckString(item.item_brand, beginbrand))
                                        {
                                            isNeedChange = true;
                                            isFind = true;
                                        }
                                    }
                                    else
                                    {
                                        if (SIString.CheckString(SIString.SubChar(item.item_brand, len), beginbrand))
                                        {
                                            isNeedChange = true;
                                            isFind = true;
                                        }
                                    }

                                }
                            }
                            if (isFind)
                                break;
                        }
                    }

                    #region 计算数据,根据该条数据是否需要比较,奇数条数处理，偶数条数处理

                    //更新数据
                    if (isNeedChange == true)
                    {
                        // Records this plan on the line, so a later pass of the same plan skips it
                        // at the old_same_plan_no check.
                        item.old_same_plan_no = planModel.plan_no;
                        // Odd-counted matches (first, third, ...) keep their price and
                        // even-counted ones get the discount. Example: with R1 of 0.5 and three
                        // matching units at 100 in list order, the first stays 100, the second
                        // becomes 50, and the third stays 100.
                        if (index % 2 != 0)
                        {
                            // An odd-counted line whose current plan is DE or DF is set back to
                            // its VIP price if it has a card number, or to its source price
                            // otherwise. It is then counted without setting isOddNumber.
                            if (item.CurPlan != null && item.CurPlan.PlanModel.rule_no != "")
                            {
                                if (item.CurPlan.PlanModel.rule_no == "DE" || item.CurPlan.PlanModel.rule_no == "DF")
                                {
                                    if (!string.IsNullOrEmpty(item.card_no))
                                    {
                                        vip_price = PubAssistanceFunc.GetVipPriceInfo(vipInfo, item, vipTypeClsDiscount);
                                        item.sale_price = vip_price;
                                        item.sale_money = vip_price * item.sale_qnty;
                                        index = index + 1;
                                        item.isOuShuDisJiShu = true;
                                        continue;
                                    }
                                    else
                                    {
                                        item.sale_price = item.source_price;
                                        item.sale_money = item.sale_price * item.sale_qnty;
                                        index = index + 1;
                                        item.isOuShuDisJiShu = true;
                                        continue;
                                    }

                                }
                            }
                            // A plain odd-counted line is only counted and flagged; its price is
                            // unchanged.
                            index = index + 1;
                            item.isOddNumber = true;
                            item.isOuShuDisJiShu = true;
                        }
                        else
                        {
                            // Even-counted line. With the VIP option on and a card number, the
                            // target is openRate times the VIP price. The price is lowered and
                            // this plan attached only when the current price is higher, and the
                            // line is counted either way.
                            if (planModel.rule_no == "DE" || planModel.rule_no == "DF")
                            {
                                if (planModel.other_para == "1" && !string.IsNullOrEmpty(item.card_no))
                                {
                                    vip_price = PubAssistanceFunc.GetVipPriceInfo(vipInfo, item, vipTypeClsDiscount);
                                    if (item.sale_price > openRate * vip_price) //已满足条件，使用最低打折的那种
                                    {
                                        item.sale_price = openRate * vip_price;
                                        item.sale_money = item.sale_price * item.sale_qnty;
                                        t_rm_plan_master_extend itemPlan = new t_rm_plan_master_extend();
                                        itemPlan.PlanModel = planModel;
                                        item.CurPlan = itemPlan;
                                    }
                                    index = index + 1;
                                    item.isOddNumber = false;
                                    continue;
                                }

                            }
                            // Otherwise the target is openRate times source_price, again applied
                            // only when lower than the current price. A new
                            // t_rm_plan_master_extend wrapping this plan becomes the line's
                            // CurPlan.
                            if (item.sale_price > openRate * item.source_price) //已满足条件，使用最低打折或者正常打折的那种
                            {
                                item.sale_price = openRate * item.source_price;
                                item.sale_money = item.sale_price * item.sale_qnty;
                                t_rm_plan_master_extend itemPlan = new t_rm_plan_master_extend();
                                itemPlan.PlanModel = planModel;
                                item.CurPlan = itemPlan;
                            }
                            index = index + 1;
                            item.isOddNumber = false;
                        }
                        continue;
                    }
                    #endregion
                }
            }
            // Fractional pieces rejoin the list unpriced, after all other lines.
            listSaleFlow.AddRange(arrOddSaleFlow1);
            // Merges split units back together. A line at i that came from a split, is not flagged
            // isOuShuDisJiShu, and has no DE or DF plan absorbs every later line with the same
            // item number, barcode, split flag and sale price and an equal CurPlan. Quantities and
            // both money totals are summed. Example: two unmatched single units at 100 with no
            // plan become one line of quantity 2 and money 200.
            for (int i = 0; i < listSaleFlow.Count; i++)
            {
                for (int j = i + 1; j < listSaleFlow.Count; j++)
                {
                    if (listSaleFlow[i].isQtySplitDE && listSaleFlow[i].isOuShuDisJiShu == false)
                    {
                        if (listSaleFlow[i].CurPlan == null || listSaleFlow[i].CurPlan != null && listSaleFlow[i].CurPlan.PlanModel.rule_no != "DE" && listSaleFlow[i].CurPlan.PlanModel.rule_no != "DF")
                        {
                            if (listSaleFlow[i].item_no == listSaleFlow[j].item_no
                            && listSaleFlow[i].item_barcode == listSaleFlow[j].item_barcode
                            && listSaleFlow[i].isQtySplitDE == listSaleFlow[j].isQtySplitDE
                            && listSaleFlow[i].sale_price == listSaleFlow[j].sale_price
                            && listSaleFlow[i].CurPlan == listSaleFlow[j].CurPlan)
                            {
                                listSaleFlow[i].sale_qnty = listSaleFlow[i].sale_qnty + listSaleFlow[j].sale_qnty;
                                listSaleFlow[i].sale_money = listSaleFlow[i].sale_money + listSaleFlow[j].sale_money;
                                listSaleFlow[i].source_money = listSaleFlow[i].source_money + listSaleFlow[j].source_money;
                                listSaleFlow.RemoveAt(j);
                                // Steps j back after a removal, so the line that shifted into slot
                                // j is compared too.
                                j--;
                            }
                        }                
                    }
                }
            }
            // Every path that reaches the end returns true. Results are carried only by the
            // changes to listSaleFlow and its lines.
            return true;

        }

    }
}
