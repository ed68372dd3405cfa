/*
 * Reprices sale lines under price-cut plans whose R1 parameter multiplies a base price. The base
 * is source_price, or a member price from PubAssistanceFunc.GetVipPriceInfo when the plan has
 * rule_no "DQ", other_para "1" and the line has a card_no. ExecResultOfAddForDQ applies one plan
 * to every matching line. ExecResultOfReduceForDQ first adds up the matching quantity and applies
 * the plan only once that sum reaches T1. ExecResultOfAddForJTDQ takes several tiered plans,
 * splits multi-unit lines into unit clones, sorts them, and picks the best plan per line from
 * running per-range quantity counters. All three skip zero-priced, Gift_type "1" and suit_flag "N"
 * lines, run PubAssistanceFunc's year-season and exclusion checks, and write results back onto the
 * same t_rm_saleflow objects, mostly through PubAssistanceFunc.SetResultToSaleflow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PubPromotionFunc.Commen;
using EVMETOR.MODEL;

namespace PubPromotionFunc.Promotion
{
    /// <summary>
    /// Holds no fields, so every method works only on its arguments and the RetailGlobal settings
    /// it reads. Results are written into the sale line objects it is handed, and
    /// ExecResultOfAddForJTDQ also rewrites the caller's list.
    /// </summary>
    public static class DQPromotion
    {
        #region 单品促销自动计算公共方法
        /// <summary>
        /// 单品促销自动计算公共方法
        /// </summary>
        /// <param name="listSaleFlow">总表集合</param>
        /// <param name="allModel">汇总计算对象</param>
        /// <param name="listCls">子类汇总对象</param>
        /// <param name="listBrand">品牌汇总对象</param>
        /// <param name="itemModel">当前对象</param>
        /// <param name="curSale">当前明细数据</param>
        /// <param name="planModel">当前规则</param>
        /// <param name="vipInfo">会员信息</param>
        /// <param name="vipTypeClsDiscount">会员类别折扣</param>
        /// <returns>是否执行</returns>
        public static bool ExecResultOfAddForDQ(
            List<t_rm_saleflow> listSaleFlow,
            GroupModel allModel,
            List<GroupModel> listCls,
            List<GroupModel> listBrand,
            GroupModel itemModel,
            t_rm_saleflow curSale,
            t_rm_plan_master planModel,
            t_rm_vip_info vipInfo = null,
            List<t_rm_vip_cls_discount> vipTypeClsDiscount = null
            )
        {
            // dwQnty holds the plan's R1, which is used as a price multiplier and not as a
            // quantity; for example, R1 0.8 on a source_price of 50 gives 40.
            decimal dwQnty = 0.00M;
            decimal finalPrice = 0.00M;
            bool booJudge = false;

            string brand1 = string.Empty;
            string cls1 = string.Empty;
            string tmp_item_clsno = string.Empty;
            int brandLength = 0;
            int len = 0;
            #region 判断条件

            // R1 is read only when present; otherwise dwQnty stays zero and the method gives up
            // below.
            if (planModel.DicParm.ContainsKey("R1"))
            {
                dwQnty = SIString.TryDec(planModel.DicParm["R1"]);

            }
            else
            {
                dwQnty = 0.00M;
            }

            // A zero R1, whether absent or one SIString.TryDec turns into 0, ends the call with
            // false before any line is touched. Any non-zero R1 leads to true, even if no line
            // ends up matching.
            if (dwQnty == 0.00M)
            {
                return false;
            }

            #endregion

            // Walks every line in the list, not only curSale; curSale is consulted only for range
            // "I".
            foreach (t_rm_saleflow saleRow in listSaleFlow)
            {
                // 没有原价的，按照生成的处理
                if (saleRow.sale_price == 0.00M || saleRow.sell_way == 'B' || saleRow.Gift_type == "1" || saleRow.suit_flag == "N" || saleRow.allowDiscount != "1")
                {
                    // Lines with no sale price, sell_way 'B', Gift_type "1", suit_flag "N" or an
                    // allowDiscount other than "1" keep their price and plan untouched.
                    continue;
                }
                else if (!PubAssistanceFunc.CheckProYearSeason(planModel, saleRow))
                {
                    // The year-season check runs first and the exclusion check runs only for lines
                    // that pass it; a failure at either step leaves the line as it is.
                    continue;
                }
                else if (!PubAssistanceFunc.CheckExcludeItem(planModel, saleRow))
                {
                    continue;
                }
                else
                {

                    // Reset for every line so that a match found on the previous line cannot carry
                    // over to this one.
                    booJudge = false;
                    #region 判断匹配
                    // Range "A" matches every line that got past the filters above.
                    if (planModel.range_flag == "A")
                    {
                        booJudge = true;
                    }
                    else if (planModel.range_flag == "B")
                    {
                        // With no BRAND1 parameter, a range "B" plan matches no line at all.
                        if (planModel.DicParm.ContainsKey("BRAND1"))
                        {
                            brand1 = SIString.TryStr(planModel.DicParm["BRAND1"]);
                            brandLength = brand1.Length;


                            // When OpenBrandOneLevel6bit is on, the whole item_brand is compared
                            // with BRAND1. Otherwise item_brand and BRAND1's length are passed
                            // through SIString.SubChar before the comparison.
                            if (RetailGlobal.OpenBrandOneLevel6bit)
                            {
                                if (SIString.CheckString(saleRow.item_brand, brand1))
                                {
                                    booJudge = true;
                                }
                            }
                            else
                            {
                                if (SIString.CheckString(SIString.SubChar(saleRow.item_brand, brandLength), brand1))
                                {
                                    booJudge = true;
                                }
                            }
                        }
                    }
                    else if (planModel.range_flag == "C")
                    {
                        if (planModel.DicParm.ContainsKey("CLS1"))
                        {
                            cls1 = SIString.TryStr(planModel.DicParm["CLS1"]);
                            len = cls1.Length;
                            // Class prefix match. With CLS1 "01" and item_clsno "0103", len 2 is
                            // below 4, so the first two characters "01" are compared with CLS1.
                            // When item_clsno is no longer than CLS1, such as "01" or "0", the
                            // whole item_clsno is compared instead, which also keeps Substring
                            // inside the string.
                            if (len < saleRow.item_clsno.Length)
                            {
                                tmp_item_clsno = saleRow.item_clsno.Substring(0, len).ToString();
                                if (SIString.CheckString(cls1, tmp_item_clsno))
                                {
                                    booJudge = true;
                                }
                            }
                            else if (SIString.CheckString(saleRow.item_clsno, cls1))
                            {
                                booJudge = true;
                            }
                        }
                    }
                    else if (planModel.range_flag == "I")
                    {
                        // Range "I" compares each line's item_no with curSale.item_no, so every
                        // line of the current item is repriced together.
                        if (SIString.CheckString(saleRow.item_no, curSale.item_no))
                        {
                            booJudge = true;
                        }
                    }
                    else
                    {
                        // Any other range_flag value matches nothing, so such a plan never changes
                        // a line.
                        booJudge = false;
                    }

                    #endregion

                    if (booJudge)
                    {
                        //获取最低价
                        //有VIP价先取VIP价，VIP价却不参加时使用其他价
                        if (planModel.rule_no == "DQ" && planModel.other_para == "1" && !string.IsNullOrEmpty(saleRow.card_no))
                        {
                            // Member-price branch: with member price 40 and R1 0.9, the candidate
                            // price is 36.
                            decimal vipPrice = PubAssistanceFunc.GetVipPriceInfo(vipInfo, saleRow, vipTypeClsDiscount);
                            finalPrice = vipPrice * dwQnty;
                        }
                        else
                        {
                            // The base is source_price, not the current sale_price, so calling
                            // this again does not compound. With source 50 and R1 0.8, the result
                            // is 40 each time.
                            finalPrice = saleRow.source_price * dwQnty;
                        }

                        // Only lowers prices. A line already at or below the computed price, such
                        // as 38 against 40, keeps its current price and plan.
                        if (saleRow.sale_price <= finalPrice)
                        {
                            continue;
                        }

                        // finalPrice is passed as computed, with no rounding in this method,
                        // together with the plan.
                        PubAssistanceFunc.SetResultToSaleflow(planModel, saleRow, finalPrice);
                    }

                   
                }
            }

            // true only says that R1 was usable; it does not say whether any line was changed.
            return true;
        }
        #endregion

        #region 单品促销自动生成命中优惠方法
        /// <summary>
        /// 单品促销生成命中优惠方法
        /// </summary>
        /// <param name="listSaleFlow">总表集合</param>
        /// <param name="curSale">当前明细数据</param>
        /// <param name="master">当前方案</param>
        /// <param name="vipInfo">会员信息</param>
        /// <param name="vipTypeClsDiscount">会员类别折扣</param>
        /// <returns>是否执行</returns>
        public static bool ExecResultOfReduceForDQ(
            List<t_rm_saleflow> listSaleFlow,
            t_rm_saleflow curSale,
            t_rm_plan_master master,
            t_rm_vip_info vipInfo = null,
            List<t_rm_vip_cls_discount> vipTypeClsDiscount = null
            )
        {
            // Total quantity of lines that match the plan's range, gathered in the first pass and
            // compared with T1.
            decimal dQnty = 0.00M;
            bool booJudge = false;
            // Holds R1 as a multiplier on the base price, the same way dwQnty does in the method
            // above.
            decimal retailPriceRate = 0.00M;
            int len = 0;
            string cls1 = string.Empty;
            string tmp_item_clsno = string.Empty;
            string brand1 = string.Empty;
            int brandLength = 0;

            #region 根据条件进行总数量统计

            // When R1 is missing, or does not parse to a non-zero value, the rule is not applied
            // and the method returns false before touching any line, as in the method above.
            if (master.DicParm.ContainsKey("R1"))
            {
                retailPriceRate = SIString.TryDec(master.DicParm["R1"]);
            }

            if (retailPriceRate == 0.00M)
            {
                return false;
            }

            // T1 is the quantity the matching lines must reach. When T1 is absent it stays 0, so
            // the gate below passes whenever the summed quantity is not negative.
            decimal T1 = 0.00M;
            if (master.DicParm.ContainsKey("T1"))
            {
                T1 = SIString.TryDec(master.DicParm["T1"]);
            }

            // First pass: only counts quantity. Unlike the pricing pass, it does not test
            // allowDiscount, so lines that cannot be discounted still count toward T1. For
            // example, two matching lines of quantity 1, one with allowDiscount "0", give 2 and
            // reach a T1 of 2, but only the other line is repriced.
            foreach (t_rm_saleflow saleRow in listSaleFlow)
            {
                if (saleRow.sale_price == 0.00M || saleRow.sell_way == 'B' || saleRow.Gift_type == "1" || saleRow.suit_flag == "N")
                {
                    continue;
                }
                else if (!PubAssistanceFunc.CheckProYearSeason(master, saleRow))
                {
                    continue;
                }
                else if (!PubAssistanceFunc.CheckExcludeItem(master, saleRow))
                {
                    continue;
                }
                else
                {
                    // Matching here mirrors ExecResultOfAddForDQ: a BRAND1 test for "B", a CLS1
                    // prefix test for "C", and curSale's item_no for "I".
                    booJudge = false;
                    #region 判断匹配

                    if (master.range_flag == "A")
                    {
                        booJudge = true;
                    }
                    else if (master.range_flag == "B")
                    {
                        if (master.DicParm.ContainsKey("BRAND1"))
                        {
                            // brand1 and brandLength outlive this loop. The pricing pass reads the
                            // values left by the last line that reached this branch, and they stay
                            // empty when no line did.
                            brand1 = SIString.TryStr(master.DicParm["BRAND1"]);
                            brandLength = brand1.Length;

                            if (RetailGlobal.OpenBrandOneLevel6bit)
                            {
                                if (SIString.CheckString(saleRow.item_brand, brand1))
                                {
                                    booJudge = true;
                                }
                            }
                            else
                            {
                                if (SIString.CheckString(SIString.SubChar(saleRow.item_brand, brandLength), brand1))
                                {
                                    booJudge = true;
                                }
                            }
                        }
                    }
                    else if (master.range_flag == "C")
                    {
                        if (master.DicParm.ContainsKey("CLS1"))
                        {
                            // cls1 and len likewise carry over into the pricing pass; they stay
                            // empty and zero if no filtered line reached this branch.
                            cls1 = SIString.TryStr(master.DicParm["CLS1"]);
                            len = cls1.Length;
                            if (len < saleRow.item_clsno.Length)
                            {
                                tmp_item_clsno = saleRow.item_clsno.Substring(0, len).ToString();
                                if (SIString.CheckString(cls1, tmp_item_clsno))
                                {
                                    booJudge = true;
                                }
                            }
                            else if (SIString.CheckString(saleRow.item_clsno, cls1))
                            {
                                booJudge = true;
                            }

                        }
                    }
                    else if (master.range_flag == "I")
                    {
                        if (SIString.CheckString(saleRow.item_no, curSale.item_no))
                        {
                            booJudge = true;
                        }
                    }
                    else
                    {
                        booJudge = false;
                    }
                    #endregion
                }

                // Reached only by lines that passed every filter, because skipped lines continue
                // before this point; booJudge was reset for this line in the else block.
                if (booJudge)
                {
                    dQnty += saleRow.sale_qnty;
                }
            }

            #endregion

            // The gate for applying the plan. With T1 3 and matching quantities 1 and 2, dQnty is
            // 3 and pricing runs. With a total of 2.5, no line changes, yet the method still
            // returns true.
            if (T1 <= dQnty)
            {
                // Pricing pass: the same filters as the first pass, plus allowDiscount, which must
                // be "1".
                foreach (t_rm_saleflow saleRow in listSaleFlow)
                {
                    if (saleRow.sale_price == 0.00M || saleRow.sell_way == 'B' || saleRow.Gift_type == "1" || saleRow.suit_flag == "N" || saleRow.allowDiscount != "1")
                    {
                        continue;
                    }
                    else if (!PubAssistanceFunc.CheckProYearSeason(master, saleRow))
                    {
                        continue;
                    }
                    else if (!PubAssistanceFunc.CheckExcludeItem(master, saleRow))
                    {
                        continue;
                    }
                    else
                    {
                        booJudge = false;
                        #region 判断匹配
                        if (master.range_flag == "A")
                        {
                            booJudge = true;
                        }
                        else if (master.range_flag == "B")
                        {
                            // In this pass, range "B" first requires the line's brand to pass
                            // CheckString against curSale.item_brand. If the first pass left a
                            // BRAND1, both brands cut by SubChar to its length must also match it.
                            // If it did not, the curSale comparison alone decides.
                            if (SIString.CheckString(saleRow.item_brand, curSale.item_brand))
                            {
                                if (!String.IsNullOrEmpty(brand1) && brandLength > 0)
                                {
                                    // Both settings of OpenBrandOneLevel6bit run the same SubChar
                                    // comparison in this pass.
                                    if (RetailGlobal.OpenBrandOneLevel6bit)
                                    {
                                        if (SIString.CheckString(SIString.SubChar(saleRow.item_brand, brandLength), brand1))
                                        {
                                            if (SIString.CheckString(SIString.SubChar(curSale.item_brand, brandLength), brand1))
                                            {
                                                booJudge = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (SIString.CheckString(SIString.SubChar(saleRow.item_brand, brandLength), brand1))
                                        {
                                            if (SIString.CheckString(SIString.SubChar(curSale.item_brand, brandLength), brand1))
                                            {
                                                booJudge = true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    booJudge = true;
                                }
                            }
                        }
                        else if (master.range_flag == "C")
                        {
                            // Range "C" uses the cls1 and len left by the first pass. When they
                            // are empty, every filtered line matches. Otherwise both this line's
                            // and curSale's item_clsno, cut by SubChar to len, must match CLS1, so
                            // nothing matches unless curSale itself falls in that class.
                            if (!String.IsNullOrEmpty(cls1) && len > 0)
                            {
                                if (SIString.CheckString(SIString.SubChar(saleRow.item_clsno, len), cls1))
                                {
                                    if (SIString.CheckString(SIString.SubChar(curSale.item_clsno, len), cls1))
                                    {
                                        booJudge = true;
                                    }
                                }
                            }
                            else
                            {
                                booJudge = true;
                            }
                        }
                        else if (master.range_flag == "I")
                        {
                            // Range "I" again ties the match to the current line's item number.
                            if (SIString.CheckString(saleRow.item_no, curSale.item_no))
                            {
                                booJudge = true;
                            }
                        }
                        else
                        {
                            booJudge = false;
                        }
                        #endregion
                    }
                    // The price source is the same as in ExecResultOfAddForDQ, but here the
                    // multiplier is retailPriceRate.
                    if (booJudge)
                    {
                        //获取最低价
                        decimal finalPrice = 0.00M;
                        //有VIP价先取VIP价，VIP价却不参加时使用其他价
                        if (master.rule_no == "DQ" && master.other_para == "1" && !string.IsNullOrEmpty(saleRow.card_no))
                        {
                            decimal vipPrice = PubAssistanceFunc.GetVipPriceInfo(vipInfo, saleRow, vipTypeClsDiscount);
                            finalPrice = vipPrice * retailPriceRate;
                        }
                        else
                        {
                            finalPrice = saleRow.source_price * retailPriceRate;
                        }

                        // As in the method above, a line changes only when the new price is
                        // strictly lower than its current sale_price.
                        if (saleRow.sale_price > finalPrice)
                        {
                            // The extend object only carries the plan and the rounded price to
                            // SetResultToSaleflow; no other field of it is set here.
                            t_rm_plan_master_extend dc = new t_rm_plan_master_extend();
                            dc.PlanModel = master;
                            // Decimal places come from the character at index 1 of
                            // PosSalePrcPointF. A setting such as "F2" gives 2, and Math.Round's
                            // default to-even midpoint rule turns 12.345 into 12.34. A setting
                            // shorter than two characters, or with a non-digit there, throws.
                            dc.has_spe_price = Math.Round(finalPrice, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                            PubAssistanceFunc.SetResultToSaleflow(dc.PlanModel, saleRow, dc.has_spe_price);
                        }
                    }
                }
            }

            // true once R1 is non-zero, whether or not the T1 gate was reached.
            return true;
        }
        #endregion

        #region 阶梯单品打折自动生成条码赠送方法
        /// <summary>
        /// 阶段单品打折生成条码赠送方法
        /// </summary>
        /// <param name="listSaleFlow">总表集合</param>
        /// <param name="curSale">当前明细数据</param>
        /// <param name="listPlanModel">方案集合</param>
        /// <param name="vipInfo">会员信息</param>
        /// <param name="vipTypeClsDiscount">会员类别折扣</param>
        /// <returns>返回结果集</returns>
        public static List<t_rm_saleflow> ExecResultOfAddForJTDQ(
            List<t_rm_saleflow> listSaleFlow, 
            t_rm_saleflow curSale,
            List<t_rm_plan_master> listPlanModel,
            t_rm_vip_info vipInfo = null,
            List<t_rm_vip_cls_discount> vipTypeClsDiscount = null
            )
        {
            // dQnty is declared outside the line loop, so the all-goods quantity keeps growing
            // across lines. Each line adds its quantity once, at the first all-goods rule that
            // passes the checks for it.
            decimal dQnty = 0;
            // Running quantities keyed by CLS1, BRAND1 and ITEM1 value. Like dQnty, they are kept
            // across lines, so each tier's threshold is measured over the lines already walked.
            Dictionary<string, decimal> DicDcls = new Dictionary<string, decimal>();
            Dictionary<string, decimal> DicDbrand = new Dictionary<string, decimal>();
            Dictionary<string, decimal> DicDitem = new Dictionary<string, decimal>();
            // Plans are grouped by range_flag. A plan with any other flag lands in no list and is
            // never applied.
            List<t_rm_plan_master> listAllModel = new List<t_rm_plan_master>();
            List<t_rm_plan_master> listClsModel = new List<t_rm_plan_master>();
            List<t_rm_plan_master> listBrandModel = new List<t_rm_plan_master>();
            List<t_rm_plan_master> listItemModel = new List<t_rm_plan_master>();

            #region 根据规则类型进行分类

            //一次排序，按照降价规则中规则类型分类，部分可以重复。
            foreach (t_rm_plan_master master in listPlanModel)
            {
                if (master.range_flag == "A")
                {
                    listAllModel.Add(master);
                }
                else if (master.range_flag == "C")
                {
                    listClsModel.Add(master);
                }
                else if (master.range_flag == "B")
                {
                    listBrandModel.Add(master);
                }
                else if (master.range_flag == "I")
                {
                    listItemModel.Add(master);
                }
            }

            #endregion

            //解压有拆零商品，有部分商品需要进行拆分解压操作。
            //如果原条码表中存在拆零商品。因按照单个数量来分摊计算。需要分批进行解压处理
            //循环充值出在成功赋值的saleRow记录
            List<t_rm_saleflow> tempSaleLines = new List<t_rm_saleflow>();
            // Builds tempSaleLines: most multi-unit lines are split into unit clones, so tiers can
            // count and price unit by unit.
            for (int i = 0; i < listSaleFlow.Count; i++)
            {
                // Fresh items with an empty spec_flag and a sell_way other than 'C' stay whole,
                // whatever their quantity, and count as one line of that quantity.
                if (listSaleFlow[i].IsFreshItem && string.IsNullOrEmpty(listSaleFlow[i].spec_flag) && listSaleFlow[i].sell_way != 'C')
                {
                    tempSaleLines.Add(listSaleFlow[i]);
                    continue;
                }
                else if (listSaleFlow[i].sale_qnty > 1)
                {
                    // loopQnty tracks the remainder so the last clone takes the fraction. For
                    // quantity 2.5, j runs 0, 1, 2 and gives clones of 1, 1 and 0.5; at j 3 the
                    // loop stops.
                    decimal loopQnty = listSaleFlow[i].sale_qnty;

                    for (decimal j = 0; j < listSaleFlow[i].sale_qnty; j++)
                    {
                        // Each clone gets sale_money and source_money recomputed for its own
                        // quantity, rounded to the digit at index 1 of PosSaleAmtPointF. The
                        // clones replace the original line in the list built below.
                        t_rm_saleflow tmpSale = listSaleFlow[i].Clone() as t_rm_saleflow;
                        tmpSale.sale_qnty = loopQnty > 1 ? 1 : loopQnty;
                        tmpSale.sale_money = Math.Round(tmpSale.sale_qnty * tmpSale.sale_price, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        tmpSale.source_money = Math.Round(tmpSale.source_price * tmpSale.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));

                        loopQnty--;

                        tempSaleLines.Add(tmpSale);
                    }
                }
                else
                {
                    //其余的直接赋值，循环最小单位1
                    tempSaleLines.Add(listSaleFlow[i]);
                }
            }

            // Lines to be priced go to mainList; zero-priced, gift, spec_flag "pd" or "pc" and
            // suit_flag "N" lines go to otherList. Neither sell_way 'B' nor allowDiscount is
            // tested in this method.
            List<t_rm_saleflow> mainList = new List<t_rm_saleflow>();
            List<t_rm_saleflow> otherList = new List<t_rm_saleflow>();

            foreach (t_rm_saleflow saleRow in tempSaleLines)
            {
                if (saleRow.sale_price == 0.00M || saleRow.Gift_type == "1" || saleRow.spec_flag == "pd" || saleRow.spec_flag == "pc" || saleRow.suit_flag == "N")
                {
                    otherList.Add(saleRow);
                }
                else
                {
                    mainList.Add(saleRow);
                }
            }

            // Swap slot for the sort below.
            t_rm_saleflow minSaleRow = null;

            //将list进行逆向赋值，变成原价从大往下排序
            for (int i = 0; i < mainList.Count; i++)
            {
                //将原价原来从大到小循环
                for (int j = i + 1; j < mainList.Count; j++)
                {
                    // Swaps whenever a later line has a higher source_price, leaving mainList in
                    // descending source_price order. For example, 60, 100, 80 becomes 100, 60, 80
                    // and then 100, 80, 60.
                    if (mainList[j].source_price > mainList[i].source_price)
                    {
                        minSaleRow = mainList[i];
                        mainList[i] = mainList[j];
                        mainList[j] = minSaleRow;
                    }
                }
            }

            // The caller's list is cleared and refilled with the sorted priced lines followed by
            // the rest. Split originals are replaced by their clones, and this same list instance
            // is returned.
            listSaleFlow.Clear();

            foreach (t_rm_saleflow saleRow in mainList)
            {
                listSaleFlow.Add(saleRow);
            }

            foreach (t_rm_saleflow saleRow in otherList)
            {
                listSaleFlow.Add(saleRow);
            }

            //根据逆向赋值后的排序清单排除赠品开始进行运算
            foreach (t_rm_saleflow saleRow in listSaleFlow)
            {
                //售价为0、赠品等不参与计算
                if (saleRow.sale_price == 0.00M || saleRow.Gift_type == "1" || saleRow.spec_flag == "pd" || saleRow.spec_flag == "pc" || saleRow.suit_flag == "N" )
                {
                    // Lines in otherList are reached again here but skipped by the same test that
                    // set them aside.
                    continue;
                }


                //进行类别循环，循环后判定，如果没有赋值则进行赋值处理，存在赋值进行取小值处理
                t_rm_plan_master minPlanModel = null;
                // For this line, each range kind keeps its best qualifying plan in one of the tmp
                // variables, and minPlanModel later chooses among those four.
                t_rm_plan_master tmpAllModel = null;
                t_rm_plan_master tmpClsModel = null;
                t_rm_plan_master tmpBrandModel = null;
                t_rm_plan_master tmpItemModel = null;

                #region 判断条件

                bool tmpAllCheck = false;
                foreach (t_rm_plan_master master in listAllModel)
                {
                    if (!PubAssistanceFunc.CheckProYearSeason(master, saleRow))
                    {
                        continue;
                    }
                    else if (!PubAssistanceFunc.CheckExcludeItem(master, saleRow))
                    {
                        continue;
                    }

                    decimal tempR1 = SIString.TryDec(master.DicParm["R1"].ToString());
                    decimal tempT1 = SIString.TryDec(master.DicParm["T1"].ToString());

                    if (!tmpAllCheck)
                    {
                        dQnty += saleRow.sale_qnty;
                        tmpAllCheck = true;
                    }

                    if (dQnty >= tempT1)
                    {
                        if (null == tmpAllModel)
                        {
                            tmpAllModel = master;
                        }
                        else
                        {
                            decimal tempAllT1 = SIString.TryDec(tmpAllModel.DicParm["T1"]);
                            decimal tempAllR1 = SIString.TryDec(tmpAllModel.DicParm["R1"]);

                            // A qualifying plan replaces the held one when its T1 is higher, so
                            // the deepest tier reached wins; a plan with a lower T1 than the held
                            // one is ignored.
                            if (tempAllT1 <= tempT1)
                            {
                                if (tempAllT1 == tempT1)
                                {
                                    //20年中秋国庆促销新增逻辑，方案都填折扣，取折扣金额小的方案，金额相同的方案优先取会员价
                                    if (master.other_para == "1")
                                    {
                                        //当前会员价
                                        decimal vipPrice = PubAssistanceFunc.GetVipPriceInfo(vipInfo, saleRow, vipTypeClsDiscount);
                                        //前方案会员折扣金额
                                        decimal vipDiscountPrice = vipPrice * tempR1;
                                        // On equal T1, a candidate with other_para "1" is judged
                                        // by member price × its R1 against source_price × the held
                                        // R1. The member price is fetched even when the line has
                                        // no card_no. Member 45 × 0.8 = 36 against 50 × 0.75 =
                                        // 37.5, so the candidate wins; a member figure of 0 never
                                        // wins.
                                        decimal discountPrice = saleRow.source_price * tempAllR1;
                                        if (vipDiscountPrice != 0 && vipDiscountPrice <= discountPrice)
                                        {
                                            tmpAllModel = master;
                                        }
                                    }
                                    else
                                    {
                                        //如果折扣比原来少，替换
                                        if (tempR1 < tempAllR1)
                                        {
                                            // Without other_para "1", the candidate needs a
                                            // strictly lower R1 on equal T1; equal R1 keeps the
                                            // plan seen first.
                                            tmpAllModel = master;
                                        }
                                    }
                                }
                                else
                                {
                                    tmpAllModel = master;

                                }
                            }


                        }
                    }
                }

                //tmpclscheck 判定cls1是否存在，如果不存在则增加，存在则进行原价检查
                ArrayList tmpClsCheck = new ArrayList();

                // tmpClsCheck is rebuilt for each line and records the CLS1 values this line has
                // already counted. Several class plans with one CLS1 therefore add the line's
                // quantity only once, while plans with different CLS1 values that both match each
                // count it.
                foreach (t_rm_plan_master master in listClsModel)
                {
                    if (!PubAssistanceFunc.CheckProYearSeason(master, saleRow))
                    {
                        continue;
                    }
                    else if (!PubAssistanceFunc.CheckExcludeItem(master, saleRow))
                    {
                        continue;
                    }

                    string cls1 = master.DicParm["CLS1"].ToString();
                    decimal tempR1 = SIString.TryDec(master.DicParm["R1"].ToString());
                    decimal tempT1 = SIString.TryDec(master.DicParm["T1"].ToString());

                    // Prefix test with plain string equality: item_clsno is cut to CLS1's length,
                    // or kept whole when shorter. CLS1 "01" matches "0103"; item_clsno "0" stays
                    // "0" and does not equal "01".
                    if (cls1 == saleRow.item_clsno.Substring(0, cls1.Length <= saleRow.item_clsno.Length ? cls1.Length : saleRow.item_clsno.Length).ToString())
                    {
                        if (!DicDcls.ContainsKey(cls1))
                        {
                            // The first line to match a CLS1 value creates its counter with that
                            // line's quantity.
                            DicDcls.Add(cls1, saleRow.sale_qnty);
                            tmpClsCheck.Add(cls1);
                        }
                        else if (!tmpClsCheck.Contains(cls1))
                        {
                            DicDcls[cls1] = DicDcls[cls1] + saleRow.sale_qnty;
                            tmpClsCheck.Add(cls1);
                        }


                        // The threshold is measured on the per-class running total, which includes
                        // this line; selection then follows the same T1-then-R1 rules as the
                        // all-goods plans.
                        if (DicDcls[cls1] >= tempT1)
                        {
                            if (null == tmpClsModel)
                            {
                                tmpClsModel = master;
                            }
                            else
                            {
                                decimal tempClsT1 = SIString.TryDec(tmpClsModel.DicParm["T1"]);
                                decimal tempClsR1 = SIString.TryDec(tmpClsModel.DicParm["R1"]);

                                if (tempClsT1 <= tempT1)
                                {
                                    if (tempClsT1 == tempT1)
                                    {
                                        //20年中秋国庆促销新增逻辑，方案都填折扣，取折扣金额小的方案，金额相同的方案优先取会员价
                                        if (master.other_para == "1")
                                        {
                                            //当前会员价
                                            decimal vipPrice = PubAssistanceFunc.GetVipPriceInfo(vipInfo, saleRow, vipTypeClsDiscount);
                                            //前方案会员折扣金额
                                            decimal vipDiscountPrice = vipPrice * tempR1;
                                            decimal discountPrice = saleRow.source_price * tempClsR1;
                                            if (vipDiscountPrice != 0 && vipDiscountPrice <= discountPrice)
                                            {
                                                tmpClsModel = master;
                                            }
                                        }
                                        else
                                        {
                                            //如果折扣比原来少，替换
                                            if (tempR1 < tempClsR1)
                                            {
                                                tmpClsModel = master;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        tmpClsModel = master;
                                    }
                                }
                            }
                        }
                    }
                }

                // Brand tiers count per BRAND1 value and, like classes, add this line's quantity
                // once per value.
                ArrayList tmpBrandCheck = new ArrayList();

                foreach (t_rm_plan_master master in listBrandModel)
                {
                    if (!PubAssistanceFunc.CheckProYearSeason(master, saleRow))
                    {
                        continue;
                    }
                    else if (!PubAssistanceFunc.CheckExcludeItem(master, saleRow))
                    {
                        continue;
                    }


                    string tmpBrand = master.DicParm["BRAND1"].ToString();
                    decimal tempR1 = SIString.TryDec(master.DicParm["R1"].ToString());
                    decimal tempT1 = SIString.TryDec(master.DicParm["T1"].ToString());

                    // Brand match here is exact equality with the whole item_brand; neither
                    // SubChar nor OpenBrandOneLevel6bit is involved.
                    if (tmpBrand == saleRow.item_brand.ToString())
                    {
                        if (!DicDbrand.ContainsKey(tmpBrand))
                        {
                            DicDbrand.Add(tmpBrand, saleRow.sale_qnty);
                            tmpBrandCheck.Add(tmpBrand);
                        }
                        else if (!tmpBrandCheck.Contains(tmpBrand))
                        {
                            DicDbrand[tmpBrand] = DicDbrand[tmpBrand] + saleRow.sale_qnty;
                            tmpBrandCheck.Add(tmpBrand);
                        }


                        if (DicDbrand[tmpBrand] >= tempT1)
                        {
                            if (null == tmpBrandModel)
                            {
                                tmpBrandModel = master;
                            }
                            else
                            {
                                decimal tempBrandT1 = SIString.TryDec(tmpBrandModel.DicParm["T1"]);
                                decimal tempBrandR1 = SIString.TryDec(tmpBrandModel.DicParm["R1"]);

                                if (tempBrandT1 <= tempT1)
                                {
                                    if (tempBrandT1 == tempT1)
                                    {
                                        //20年中秋国庆促销新增逻辑，方案都填折扣，取折扣金额小的方案，金额相同的方案优先取会员价
                                        if (master.other_para == "1")
                                        {
                                            //当前会员价
                                            decimal vipPrice = PubAssistanceFunc.GetVipPriceInfo(vipInfo, saleRow, vipTypeClsDiscount);
                                            //前方案会员折扣金额
                                            decimal vipDiscountPrice = vipPrice * tempR1;
                                            decimal discountPrice = saleRow.source_price * tempBrandR1;
                                            if (vipDiscountPrice != 0 && vipDiscountPrice <= discountPrice)
                                            {
                                                tmpBrandModel = master;
                                            }
                                        }
                                        else
                                        {
                                            //如果折扣比原来少，替换
                                            if (tempR1 < tempBrandR1)
                                            {
                                                tmpBrandModel = master;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        tmpBrandModel = master;
                                    }
                                }
                            }
                        }
                    }
                }

                // Item tiers count per ITEM1 value, matched exactly against item_no.
                ArrayList tmpItemCheck = new ArrayList();

                foreach (t_rm_plan_master master in listItemModel)
                {
                    if (!PubAssistanceFunc.CheckProYearSeason(master, saleRow))
                    {
                        continue;
                    }
                    else if (!PubAssistanceFunc.CheckExcludeItem(master, saleRow))
                    {
                        continue;
                    }

                    string tmpItem = master.DicParm["ITEM1"].ToString();
                    decimal tempR1 = SIString.TryDec(master.DicParm["R1"].ToString());
                    decimal tempT1 = SIString.TryDec(master.DicParm["T1"].ToString());

                    if (tmpItem == saleRow.item_no.ToString())
                    {
                        if (!DicDitem.ContainsKey(tmpItem))
                        {
                            DicDitem.Add(tmpItem, saleRow.sale_qnty);
                            tmpItemCheck.Add(tmpItem);
                        }
                        else if (!tmpItemCheck.Contains(tmpItem))
                        {
                            DicDitem[tmpItem] = DicDitem[tmpItem] + saleRow.sale_qnty;
                            tmpItemCheck.Add(tmpItem);
                        }


                        // Because lines were split, each unit advances the item counter. With T1 2
                        // and a line of quantity 3, the units see 1, 2 and 3, so the first unit
                        // gets no item plan and the other two do.
                        if (DicDitem[tmpItem] >= tempT1)
                        {
                            if (null == tmpItemModel)
                            {
                                tmpItemModel = master;
                            }
                            else
                            {
                                decimal tempItemT1 = SIString.TryDec(tmpItemModel.DicParm["T1"]);

                                decimal tempItemR1 = SIString.TryDec(tmpItemModel.DicParm["R1"]);

                                if (tempItemT1 <= tempT1)
                                {
                                    if (tempItemT1 == tempT1)
                                    {
                                        //20年中秋国庆促销新增逻辑，方案都填折扣，取折扣金额小的方案，金额相同的方案优先取会员价
                                        if (master.other_para == "1")
                                        {
                                            //当前会员价
                                            decimal vipPrice = PubAssistanceFunc.GetVipPriceInfo(vipInfo, saleRow, vipTypeClsDiscount);
                                            //前方案会员折扣金额
                                            decimal vipDiscountPrice = vipPrice * tempR1;
                                            decimal discountPrice = saleRow.source_price * tempItemR1;
                                            if (vipDiscountPrice != 0 && vipDiscountPrice <= discountPrice)
                                            {
                                                tmpItemModel = master;
                                            }
                                        }
                                        else
                                        {
                                            //如果折扣比原来少，替换
                                            if (tempR1 < tempItemR1)
                                            {
                                                tmpItemModel = master;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        tmpItemModel = master;
                                    }
                                }
                            }
                        }
                    }
                }


                #endregion

                // Runs only when at least one range kind produced a plan for this line, which
                // guarantees minPlanModel is set below.
                if (null != tmpAllModel || null != tmpClsModel || null != tmpItemModel || null != tmpBrandModel)
                {
                    // Candidates are visited in the order all-goods, class, brand, item; on a full
                    // tie the earlier one is kept.
                    for (int m = 1; m <= 4; m++)
                    {
                        t_rm_plan_master tmpPlanModel = null;
                        switch (m)
                        {
                            case 1:
                                tmpPlanModel = tmpAllModel;
                                break;
                            case 2:
                                tmpPlanModel = tmpClsModel;
                                break;
                            case 3:
                                tmpPlanModel = tmpBrandModel;
                                break;
                            case 4:
                                tmpPlanModel = tmpItemModel;
                                break;
                            default:
                                break;
                        }
                        if (tmpPlanModel != null)
                        {
                            if (null == minPlanModel)
                            {
                                minPlanModel = tmpPlanModel;
                            }
                            else
                            {
                                // tempiR1 and tempminR1 hold T1 values, while tempiT1 and
                                // tempminT1 hold R1 values. The higher T1 wins, and on equal T1
                                // the lower R1 wins. An item plan with T1 3 beats an all-goods
                                // plan with T1 2, whatever their R1.
                                decimal tempiR1 = SIString.TryDec(tmpPlanModel.DicParm["T1"]);
                                decimal tempiT1 = SIString.TryDec(tmpPlanModel.DicParm["R1"]);
                                decimal tempminR1 = SIString.TryDec(minPlanModel.DicParm["T1"]);
                                decimal tempminT1 = SIString.TryDec(minPlanModel.DicParm["R1"]);

                                if (tempminR1 <= tempiR1)
                                {
                                    if (tempminR1 == tempiR1)
                                    {
                                        if (tempiT1 < tempminT1)
                                        {
                                            minPlanModel = tmpPlanModel;
                                        }
                                    }
                                    else
                                    {
                                        if (tempminR1 < tempiR1)
                                        {
                                            minPlanModel = tmpPlanModel;
                                        }

                                    }
                                }
                            }
                        }
                    }


                    //tmpR1赋值操作
                    decimal finalPrice = SIString.TryDec(minPlanModel.DicParm["R1"]);

                    //有VIP价先取VIP价，VIP价却不参加时使用其他价
                    if (minPlanModel.rule_no == "DQ" && minPlanModel.other_para == "1" && !string.IsNullOrEmpty(saleRow.card_no))
                    {

                        // The member-price branch needs rule_no "DQ", other_para "1" and a card_no
                        // on the line; the member price is multiplied by the chosen R1.
                        decimal vipPrice = PubAssistanceFunc.GetVipPriceInfo(vipInfo, saleRow, vipTypeClsDiscount);
                        finalPrice = vipPrice * finalPrice;
                    }
                    else
                    {
                        // Otherwise source_price × R1. This method does not compare the result
                        // with the line's current sale_price before applying it.
                        finalPrice = saleRow.source_price * finalPrice;
                    }
                    // A line that already has a plan is overwritten only when that plan's rule_no
                    // is "DQ" or empty; lines held by any other rule keep their price.
                    if (null != saleRow.CurPlan)
                    {
                        if (saleRow.CurPlan.PlanModel.rule_no == "DQ" || saleRow.CurPlan.PlanModel.rule_no == "")
                        {
                            PubAssistanceFunc.SetResultToSaleflow(minPlanModel, saleRow, finalPrice);
                        }
                    }
                    else
                    {
                        // A line with no plan yet always takes the chosen tier.
                        PubAssistanceFunc.SetResultToSaleflow(minPlanModel, saleRow, finalPrice);
                    }
                }
                else
                {
                    // When no tier applies, an unassigned line, or one that has a DQ or blank plan,
                    // gets an empty plan and goes back to source_price.
                    if (null == saleRow.CurPlan)
                    {
                        // The price is reset to source_price rounded to the sale-price digits, and
                        // sale_money to price × quantity rounded to the amount digits. With 2
                        // digits each, source 19.999 becomes 20.00 and, at quantity 3, money
                        // 60.00.
                        saleRow.CurPlan = new t_rm_plan_master_extend();
                        saleRow.sale_price = Math.Round(saleRow.source_price, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                        saleRow.sale_money = Math.Round(saleRow.sale_price * saleRow.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        saleRow.giftcert_no = "";
                    }
                    else if (saleRow.CurPlan.PlanModel.rule_no == "DQ" || saleRow.CurPlan.PlanModel.rule_no == "")
                    {
                        // Same reset as for an unassigned line, including clearing giftcert_no.
                        saleRow.CurPlan = new t_rm_plan_master_extend();
                        saleRow.sale_price = Math.Round(saleRow.source_price, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                        saleRow.sale_money = Math.Round(saleRow.sale_price * saleRow.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        saleRow.giftcert_no = "";
                    }
                }
            }

            // Returns the same list object the caller passed in, now sorted, split and repriced.
            return listSaleFlow;
        }
        #endregion
    }
}
