/*
 * Applies an MP gift promotion to a sale: it reads the plan's parameters from DicParm, works out
 * how many units may be given away, picks the eligible cart lines, and makes the cheapest of them
 * free up to that count. The one public method runs in four steps that share local state. The
 * parameter scan sets ResultAmt and either the range code strNo or the ITEM, CLS and BRAND lists.
 * The MP step scales ResultAmt by how many times the threshold is met, and the line scan and the
 * allocation loop then spend ResultAmt. Gift results are written back into listSaleFlow in place,
 * and a line is split when only part of its quantity is free, so the caller's list is changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVMETOR.MODEL;
using System.Collections;

namespace PubPromotionFunc.Promotion
{
    public static class MPPromotion
    {
        public static bool ExecResultOfTOTForMP(List<t_rm_saleflow> listSaleFlow, GroupModel allModel,
            List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel listItem, t_rm_plan_master planModel)
        {
            // strNo holds the single brand or class code used by ranges B and C; it stays empty
            // for the other ranges.
            String strNo = string.Empty;
            // ResultAmt is the number of units to make free and is spent down by the allocation
            // loop; ResultMaxAmt is the threshold quantity of the chosen tier.
            decimal TotalSaleMoney = 0, QtyOrAmt = 0, ResultMaxAmt = 0, ResultAmt = 0;
            ArrayList listCate = new ArrayList();
            ArrayList listBand = new ArrayList();
            ArrayList listItemNo = new ArrayList();
            /*1、取录入的参数*/
            if (planModel.range_flag == "O" || planModel.range_flag == "W"
                 || planModel.range_flag == "I")
            {
                // Each list is read from consecutive numbered keys starting at 1 and stops at the
                // first missing number, so ITEM1, ITEM2 and ITEM4 yield only the first two values.
                int index = 1;
                while (true)
                {
                    string aItem = "ITEM" + index.ToString();
                    if (!planModel.DicParm.ContainsKey(aItem))
                    {
                        break;
                    }
                    listItemNo.Add(planModel.DicParm[aItem]);
                    index++;
                }
                index = 1;
                while (true)
                {
                    string aCls = "CLS" + index.ToString();

                    if (!planModel.DicParm.ContainsKey(aCls))
                    {
                        break;
                    }
                    listCate.Add(planModel.DicParm[aCls]);
                    index++;
                }

                index = 1;
                while (true)
                {
                    string aBrand = "BRAND" + index.ToString();

                    if (!planModel.DicParm.ContainsKey(aBrand))
                    {
                        break;
                    }
                    // Brand codes are upper-cased here, while class and item values are kept as
                    // stored.
                    listBand.Add(planModel.DicParm[aBrand].ToUpper());
                    index++;
                }
                string ParaKey;
                bool tag = true;
                int i = 1;
                decimal MaxValue = 0;
                // Picks the tier with the largest T value: with T1=2, R1=1 and T2=5, R2=3, the
                // result is ResultMaxAmt 5 and ResultAmt 3. A T entry whose value is the string
                // 9999999 is skipped without ending the scan, and a tier with no matching R key
                // gives a reward of 0.
                while (tag)
                {
                    ParaKey = "T" + i.ToString();
                    if (planModel.DicParm.ContainsKey(ParaKey))
                    {
                        if (planModel.DicParm[ParaKey] == "9999999")
                        {
                            i++;
                            continue;
                        }
                        // Only a strictly larger value replaces the current tier, so among equal T
                        // values the first one wins, and a value of 0 or less never wins because
                        // MaxValue starts at 0.
                        if (PubPromotionFunc.Commen.SIString.TryDec(planModel.DicParm[ParaKey]) > MaxValue)
                        {
                            MaxValue = PubPromotionFunc.Commen.SIString.TryDec(planModel.DicParm[ParaKey]);
                            ResultMaxAmt = MaxValue;
                            if (planModel.DicParm.ContainsKey("R" + i.ToString()))
                            {
                                ResultAmt = PubPromotionFunc.Commen.SIString.TryDec(planModel.DicParm["R" + i.ToString()]);
                            }
                            else
                            {
                                ResultAmt = 0;
                            }
                        }
                        i++;
                        continue;
                    }
                    else
                    {
                        tag = false;
                        break;
                    }
                }
            }
            else
            {
                // For the other ranges only R1 counts as the reward, and a missing or non-positive
                // R1 rejects the plan at once.
                if (planModel.DicParm.ContainsKey("R1"))
                {
                    ResultAmt = PubPromotionFunc.Commen.SIString.TryDec(planModel.DicParm["R1"]);
                }
                if (ResultAmt <= 0)
                {
                    return false;
                }
                if (planModel.range_flag == "B")
                {
                    if (planModel.DicParm.ContainsKey("BRAND1"))
                    {
                        strNo = PubPromotionFunc.Commen.SIString.TryStr(planModel.DicParm["BRAND1"]).Trim();
                    }
                }
                else if (planModel.range_flag == "C")
                {
                    if (planModel.DicParm.ContainsKey("CLS1"))
                    {
                        strNo = PubPromotionFunc.Commen.SIString.TryStr(planModel.DicParm["CLS1"]).Trim();
                    }
                }
                else if (planModel.range_flag == "I")
                {
                    if (planModel.DicParm.ContainsKey("ITEM1"))
                    {
                        strNo = PubPromotionFunc.Commen.SIString.TryStr(planModel.DicParm["ITEM1"]).Trim();
                    }
                }
                // Range A needs no code, but B or C without a BRAND1 or CLS1 value, and any range
                // flag not handled above, stop here with false.
                if (planModel.range_flag != "A" && strNo == string.Empty)
                {
                    return false;
                }
            }
            /*2、追数判定*/
            if (planModel.rule_no == "MP")
            {
                // yield is how many whole times the threshold fits into the counted quantity; it
                // multiplies the reward.
                int yield = 0;
                if (planModel.range_flag == "O" || planModel.range_flag == "W"
                 || planModel.range_flag == "I")
                {
                    QtyOrAmt = ResultMaxAmt;
                }
                else if (planModel.range_flag == "A")
                {
                    QtyOrAmt = allModel.Qty;
                }
                else if (planModel.range_flag == "B")
                {
                    // Find returns null when the cart has no group with this code, and then no
                    // reward applies.
                    GroupModel MyModel = listBrand.Find(o => o.GroupNo == strNo);
                    if (MyModel == null) return false;
                    QtyOrAmt = MyModel.Qty;
                }
                else if (planModel.range_flag == "C")
                {
                    GroupModel MyModel = listCls.Find(o => o.GroupNo == strNo);
                    if (MyModel == null) return false;
                    QtyOrAmt = MyModel.Qty;
                }
                // A zero or negative threshold would break the division below, so the plan is
                // reported with its plan number as holding bad settings.
                if (QtyOrAmt <= 0)
                {
                    throw new Exception(string.Format("促销方案：{0}，存在异常数据，请到软件后台重新设置。",planModel.plan_no));
                }
                // For A, B and C the dividend is the same quantity as QtyOrAmt, so yield is 1 and
                // ResultAmt stays at R1.
                if (planModel.range_flag == "A")
                {
                    yield = (int)(allModel.Qty / QtyOrAmt);
                }
                else if (planModel.range_flag == "B")
                {
                    GroupModel MyModel = listBrand.Find(o => o.GroupNo == strNo);
                    yield = (int)(MyModel.Qty / QtyOrAmt);
                }
                else if (planModel.range_flag == "C")
                {
                    GroupModel MyModel = listCls.Find(o => o.GroupNo == strNo);
                    yield = (int)(MyModel.Qty / QtyOrAmt);
                }
                else if (planModel.range_flag == "W" || planModel.range_flag == "O" || planModel.range_flag == "I")
                {
                    // Example: GetWOAmtQty returns 11 and the threshold is 5, so the truncating
                    // cast gives yield 2 and a reward of 3 becomes 6.
                    yield = (int)(PubAssistanceFunc.GetWOAmtQty(listSaleFlow, planModel) / QtyOrAmt);
                }
                // When the quantity is below one threshold, yield is 0 and ResultAmt keeps its
                // unscaled tier value instead of being cleared.
                if (yield > 0)
                {
                    ResultAmt = ResultAmt * yield;
                }
            }
            /*3、组合金额*/
            decimal amtOrqty = 0;
            // amtOrqty is only compared with zero in the line scan; a zero total, or a flag that
            // leaves it at 0, makes every line be skipped.
            if (planModel.range_flag == "A")
            {
                amtOrqty = allModel.Qty;
            }
            else if (planModel.range_flag == "B")
            {
                GroupModel MyModel = listBrand.Find(o => o.GroupNo == strNo);
                // These null checks matter when rule_no is not MP, because only the MP step looked
                // the group up earlier.
                if (MyModel == null) return false;
                amtOrqty = MyModel.Qty;
            }
            else if (planModel.range_flag == "C")
            {
                GroupModel MyModel = listCls.Find(o => o.GroupNo == strNo);
                if (MyModel == null) return false;
                amtOrqty = MyModel.Qty;
            }
            else if (planModel.range_flag == "W" || planModel.range_flag == "O" || planModel.range_flag == "I")
            {
                amtOrqty = PubAssistanceFunc.GetWOAmtQty(listSaleFlow, planModel);
            }
            /*4、按售价升序，兑换礼品数量*/
            List<t_rm_saleflow> listSaleItem = new List<t_rm_saleflow>();
            int count = listSaleFlow.Count;
            int i1 = 0;

            // Read once here; it decides below whether gift lines also get sell_way 'C'.
            string TradeVersions = PubPromotionFunc.Commen.RetailGlobal.TradeVersions;

            foreach (t_rm_saleflow aModel in listSaleFlow)
            {
                TotalSaleMoney = TotalSaleMoney + aModel.sale_money;
                i1++;
                // Zero-price lines, gift lines of type 1, lines whose sell_way is C or B, and
                // lines with suit_flag N never take part.
                if (aModel.sale_price == 0) continue;
                if (aModel.Gift_type == "1") continue;
                if (aModel.sell_way == 'C' || aModel.sell_way == 'B') continue;
                if (aModel.suit_flag == "N") continue;
                if (amtOrqty == 0)
                {
                    continue;
                }

                if(!PubAssistanceFunc.CheckProYearSeason( planModel,aModel))
                {
                    continue;
                }

                if (!PubAssistanceFunc.CheckExcludeItem(planModel, aModel))
                {
                    continue;
                } 

                // When special prices may not join other offers, a line priced below its VIP price
                // (if SpecialPlanNoVipPrice is set) or otherwise below its source price counts as
                // on special and is left out.
                if (PubPromotionFunc.Commen.RetailGlobal.IsSpePriceJoinFull == false)
                {
                    if(PubPromotionFunc.Commen.RetailGlobal.SpecialPlanNoVipPrice)
                    { 
                        if (aModel.sale_price < aModel.vip_price)
                        {
                            continue;
                        }
                    }
                    else  //满足特价是否参加其它活动
                    {
                        if (aModel.sale_price < aModel.source_price)
                        {
                            continue;
                        }
                    } 
                }

                // This check sits inside the loop, so a non-positive reward returns false only
                // once some line has passed the filters; if no line gets this far, the method
                // still ends with true.
                if (ResultAmt <= 0)
                {
                    return false;
                }
                //是否活动范围内
                bool bFlag = false;
                if (planModel.range_flag == "A")
                {
                    bFlag = true;
                }
                else if (planModel.range_flag == "B")
                {
                    // With OpenBrandOneLevel6bit the whole item brand is compared with strNo;
                    // otherwise the brand is first cut by SubChar to strNo.Length characters.
                    if (PubPromotionFunc.Commen.RetailGlobal.OpenBrandOneLevel6bit)
                    {
                        if (PubPromotionFunc.Commen.SIString.CheckString(aModel.item_brand, strNo))
                        {
                            bFlag = true;
                        } 
                    }
                    else
                    {
                        if (PubPromotionFunc.Commen.SIString.CheckString(
                            PubPromotionFunc.Commen.SIString.SubChar(aModel.item_brand, strNo.Length), strNo))
                        {
                            bFlag = true;
                        }
                    } 
                }
                else if (planModel.range_flag == "C")
                {
                    if (PubPromotionFunc.Commen.SIString.CheckString(
                        PubPromotionFunc.Commen.SIString.SubChar(aModel.item_clsno, strNo.Length), strNo))
                    {
                        bFlag = true;
                    }
                }
                else if (planModel.range_flag == "I")
                {
                    // The item code is upper-cased before the lookup, while the ITEM values are
                    // compared as they were stored.
                    if (listItemNo.Contains(aModel.item_no.ToUpper()))
                    {
                        bFlag = true;
                    }
                }

                else if (planModel.range_flag == "W" || planModel.range_flag == "O")
                {
                    bool tagA = false, tagB = false;
                    // A class matches when any even-length prefix is listed: item_clsno 010203
                    // checks 01, 0102 and 010203.
                    for (int j = 1; j <= (aModel.item_clsno.Length) / 2; j++)
                    {
                        if (listCate.Contains(aModel.item_clsno.Substring(0, 2 * j)))
                        {
                            tagA = true;
                        }
                    }

                    if (PubPromotionFunc.Commen.RetailGlobal.OpenBrandOneLevel6bit)
                    {
                        if (listBand.Contains( aModel.item_brand))
                        { 
                            tagB = true; 
                        } 
                    }
                    else
                    {
                        // Without the six-bit setting, brands match by even-length prefix. For an
                        // odd-length brand with no such match, the odd-length prefixes are tried
                        // as well: brand ABC checks AB, then A and ABC.
                        for (int j = 1; j <= (aModel.item_brand.Length) / 2; j++)
                        {
                            if (listBand.Contains(aModel.item_brand.Substring(0, 2 * j)))
                            {
                                tagB = true;
                            }
                        }
                        if (tagB == false && aModel.item_brand.Length % 2 > 0)
                        {
                            for (int j = 1; j <= (aModel.item_brand.Length) / 2 + 1; j++)
                            {
                                if (listBand.Contains(aModel.item_brand.Substring(0, 2 * j - 1)))
                                {
                                    tagB = true;
                                }
                            }
                        }
                    }

                    // W needs both a class match and a brand match; O needs either one.
                    if (planModel.range_flag == "W")
                    {
                        if (tagA)
                        {
                            if (tagB)
                            {
                                bFlag = true;
                            }
                        }
                    }
                    else if (planModel.range_flag == "O")
                    {
                        if (tagA || tagB)
                        {
                            bFlag = true;
                        }
                    }
                }

                if (bFlag)
                {
                    if (bFlag)
                    {
                        listSaleItem.Add(aModel);
                    }
                }
                continue;
            }
            // Sorting ascending by sale_price makes the cheapest eligible lines free first.
            listSaleItem.Sort(SortSalePrice);

            decimal iQty = 0;
            // Each eligible line is found again in listSaleFlow by item_no, quantity and price
            // rather than by reference. Lines already carrying this plan are passed over, so they
            // are not given away a second time.
            for (int n = 0; n < listSaleItem.Count; n++)
            {
                t_rm_saleflow aItem = listSaleItem[n];
                iQty += aItem.sale_qnty;
                for (int i2 = 0; i2 < listSaleFlow.Count; i2++)
                {
                    t_rm_saleflow inItem = listSaleFlow[i2];

                    if (inItem.CurPlan != null)
                    {
                        if (inItem.CurPlan.PlanModel.plan_no == planModel.plan_no)
                        {
                            continue;
                        }
                    }

                    if (inItem.item_no == aItem.item_no && inItem.sale_qnty == aItem.sale_qnty
                        && inItem.sale_price == aItem.sale_price)
                    {
                        // Example: ResultAmt is 3 and the line quantity is 5. A clone with
                        // quantity 3 becomes the gift and is inserted before the line, and the
                        // original keeps 2 units with its amounts recomputed.
                        if (inItem.sale_qnty > ResultAmt)
                        {
                            t_rm_saleflow addModel = inItem.Clone() as t_rm_saleflow;
                            addModel.sale_qnty = ResultAmt;
                            // Passes 0 as the price. If the clone then carries a plan and its
                            // money is 0 or less, it is tagged with shift_no C, and also with
                            // sell_way C when TradeVersions is Y.
                            PubAssistanceFunc.SetResultToSaleflow(planModel, addModel, 0);
                            if (addModel.CurPlan != null && addModel.sale_money <= 0)
                            {
                                addModel.shift_no = "C";
                                if ("Y".Equals(TradeVersions))
                                {
                                    addModel.sell_way = 'C';
                                }
                            }

                            // The clone goes in at i2, and i2 is advanced so it points at the
                            // original line again.
                            listSaleFlow.Insert(i2, addModel);

                            i2++;
                            inItem.sale_qnty = inItem.sale_qnty - ResultAmt;
                            inItem.spec_flag = string.Empty;
                            // The second character of PosSaleAmtPointF is parsed as the number of
                            // decimal places used for rounding.
                            inItem.sale_money = Math.Round(inItem.sale_price * inItem.sale_qnty,
                                Convert.ToInt32(PubPromotionFunc.Commen.RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                            inItem.source_money = Math.Round(inItem.source_price * inItem.sale_qnty,
                                Convert.ToInt32(PubPromotionFunc.Commen.RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                            ResultAmt = 0;
                        }
                        else
                        {
                            // When the whole line fits in the remaining count it is changed in
                            // place: ResultAmt 3 and a line of 2 leave 1 unit for the next
                            // cheapest line.
                            PubAssistanceFunc.SetResultToSaleflow(planModel, inItem, 0);
                            ResultAmt = ResultAmt - inItem.sale_qnty;
                            if (inItem.CurPlan != null && inItem.sale_money <= 0)
                            {
                                inItem.shift_no = "C";
                                if ("Y".Equals(TradeVersions))
                                {
                                    inItem.sell_way = 'C';
                                }
                            }
                        }
                    }
                    // Both loops stop once the free count is used up; any count still left after
                    // the last eligible line is not spent.
                    if (ResultAmt <= 0)
                    {
                        break;
                    }
                }
                if (ResultAmt <= 0)
                {
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// 满足条件的明细进行排序
        /// </summary>
        private static int SortSalePrice(t_rm_saleflow a1, t_rm_saleflow a2)
        {
            // Orders lines by sale_price ascending. Lines with equal prices compare as equal, so
            // List.Sort does not fix their relative order.
            int result;
            result = a1.sale_price.CompareTo(a2.sale_price);
            if (result != 0)
                return result;
            return a1.sale_price.CompareTo(a2.sale_price);
        }
    }
}
