/*
 * Applies a "buy two, one unit at a set price" promotion to a sale list, changing the list in
 * place. ExecResultOfAddForPE handles brand ("B"), class ("C") or single-item ("I") ranges, and
 * ExecResultOfReduceForPE handles only the current item. Each method first counts the qualifying
 * units, halves that count with integer division to get the units to discount, then walks the list
 * again. On that walk it sets the price R1 on that many units and splits a line with Clone when
 * only part of its quantity is covered. Split bundle lines carry their component lines along, and
 * prices and money are rounded with digit counts taken from RetailGlobal format strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVMETOR.MODEL;
using PubPromotionFunc.Commen;
namespace PubPromotionFunc.Promotion
{
    /// <summary>
    /// Holds no state of its own, so every call relies only on the sale lines, the plan's DicParm
    /// and the RetailGlobal settings it is given.
    /// </summary>
    public static class PEPromotion
    {
        /// <summary>
        /// 执行买二件其中一件按指定价促销（按品牌、类别或商品）
        /// </summary>
        /// <param name="listSaleFlow">销售单信息</param>
        /// <param name="planModel">促销方案</param>
        /// <returns></returns>
        public static bool ExecResultOfAddForPE(List<t_rm_saleflow> listSaleFlow, GroupModel allModel,
           List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel itemModel, t_rm_saleflow curSale, EVMETOR.MODEL.t_rm_plan_master planModel)
        {
            // The set price comes from plan parameter R1 through SIString.TryDec, and it stays 0
            // when R1 is absent.
            decimal has_R1 = 0;                //指定价
            decimal count = 0;                  //统计满足条件个数
            if (planModel.DicParm.ContainsKey("R1"))
                has_R1 = SIString.TryDec(planModel.DicParm["R1"]);
            else
                has_R1 = 0;
            //获取品牌信息
            string brand = string.Empty;
            //获取柜组信息
            string cls = string.Empty;
            string src_cls = string.Empty;
            int temp;
            decimal qty = 0;
            // Brand and class ranges span several item numbers, so lines already priced by this
            // same plan are rolled back before recounting. The item range skips this step.
            bool isCol = false;                 //促销范围是否多条件（品牌和类别）
            if (planModel.range_flag == "B" || planModel.range_flag == "C")
                isCol = true;
            // Each line whose CurPlan has this rule_no and plan_no is restored through
            // RollBackLast, so units discounted on an earlier call are counted again at full price
            // instead of being discounted twice.
            for (int k = 0; k < listSaleFlow.Count; k++)
            {
                t_rm_saleflow item = listSaleFlow[k];
                if (isCol)
                {
                    if (item.CurPlan != null && item.CurPlan.PlanModel.rule_no == planModel.rule_no && item.CurPlan.PlanModel.plan_no == planModel.plan_no)
                        PubAssistanceFunc.RollBackLast(listSaleFlow, allModel, listCls, listBrand, itemModel, item, true);
                }
            }

            // First pass: only sums the qualifying quantity into qty and changes no line.
            foreach (t_rm_saleflow model in listSaleFlow)
            {
                // Zero-priced lines are skipped unless sell_way is 'C'.
                if (model.sale_price == 0 && model.sell_way != 'C') continue;//暂不支持称重商品。
                if (model.Gift_type == "1") continue;//赠品
                // Lines with suit_flag "N" are bundle component lines, identified by their
                // parent_flowid. Only their parent lines are counted and priced.
                if (model.suit_flag == "N") continue;
                if (!PubAssistanceFunc.CheckProYearSeason(planModel, model)) continue;

                if (!PubAssistanceFunc.CheckExcludeItem(planModel, model)) continue;

                //品牌
                if (planModel.range_flag == "B")
                {
                    if (!planModel.DicParm.ContainsKey("BRAND1")) continue;
                    // For a brand range, a line counts only when its current price is above R1,
                    // since a line already at or below the set price gains nothing.
                    if (model.sale_price > has_R1)
                    {
                        brand = SIString.TryStr(planModel.DicParm["BRAND1"]);
                        temp = brand.Length;
                        // With OpenBrandOneLevel6bit set, the whole item_brand must match BRAND1.
                        // Otherwise only the first BRAND1.Length characters of item_brand are
                        // compared.
                        if (RetailGlobal.OpenBrandOneLevel6bit == true)
                        {
                            if (SIString.CheckString(model.item_brand, brand))
                            {
                                qty += model.sale_qnty;
                            }
                        }
                        else
                        {
                            if (SIString.CheckString(SIString.SubChar(model.item_brand, temp), brand))
                            {
                                qty += model.sale_qnty;
                            }
                        }
                    }
                }
                else if (planModel.range_flag == "C")
                {
                    if (!planModel.DicParm.ContainsKey("CLS1")) continue;
                    if (model.sale_price > has_R1)
                    {
                        cls = SIString.TryStr(planModel.DicParm["CLS1"]);
                        temp = cls.Length;
                        // A shorter CLS1 is matched as a prefix of item_clsno, so CLS1 "01" takes
                        // in class "0105". When CLS1 is as long as item_clsno or longer, the two
                        // are compared whole.
                        if (temp < model.item_clsno.Length)
                        {
                            src_cls = model.item_clsno.Substring(0, temp);
                            if (SIString.CheckString(cls, src_cls))
                            {
                                qty += model.sale_qnty;
                            }
                        }
                        else if (SIString.CheckString(model.item_clsno, cls))
                        {
                            qty += model.sale_qnty;
                        }
                    }
                }
                else if (planModel.range_flag == "I")
                {
                    // The item range compares item_no with curSale and applies no price check.
                    if (SIString.CheckString(model.item_no, curSale.item_no))
                        qty += model.sale_qnty;
                }
            }

            // The promotion needs at least two qualifying units, so a total of zero or one returns
            // false.
            if (qty == 1) return false;
            if (qty == 0) return false;

            // qty is truncated to an integer before halving: 5 units give count 2, and 1.5 units
            // give 0, which the next check rejects.
            count = (int)(qty) / 2;

            if (count <= 0) return false;
            // giftQnty starts equal to the number of discounted units and is used up by full-price
            // lines, which are then flagged "ope".
            decimal giftQnty = count;
            //设置优惠价格
            bool checkItem = false;
            for (int i = 0; i < listSaleFlow.Count; i++)
            {
                checkItem = false;
                t_rm_saleflow model = listSaleFlow[i];

                if (model.sale_price == 0 && model.sell_way != 'C') continue;//暂不支持称重商品。
                if (model.Gift_type == "1") continue;//赠品
                if (model.suit_flag == "N") continue;
                if (!PubAssistanceFunc.CheckProYearSeason(planModel, model)) continue;
                if (!PubAssistanceFunc.CheckExcludeItem(planModel, model)) continue;
                // For brand and class ranges, once count reaches 0 the remaining lines are left
                // untouched. For the item range they still reach the full-price branch below.
                if (isCol && count == 0)
                    continue;
                //品牌
                if (planModel.range_flag == "B")
                {
                    // Second pass: the same match rules as the counting pass decide checkItem, and
                    // then that many units get the set price.
                    if (!planModel.DicParm.ContainsKey("BRAND1")) continue;
                    if (model.sale_price > has_R1)
                    {
                        brand = SIString.TryStr(planModel.DicParm["BRAND1"]);
                        temp = brand.Length;
                        if (RetailGlobal.OpenBrandOneLevel6bit == true)
                        {
                            if (SIString.CheckString(model.item_brand, brand))
                            {
                                checkItem = true;
                            }
                        }
                        else
                        {
                            if (SIString.CheckString(SIString.SubChar(model.item_brand, temp), brand))
                            {
                                checkItem = true;
                            }
                        }
                    }
                }
                else if (planModel.range_flag == "C")
                {
                    if (!planModel.DicParm.ContainsKey("CLS1")) continue;
                    if (model.sale_price > has_R1)
                    {
                        cls = SIString.TryStr(planModel.DicParm["CLS1"]);
                        temp = cls.Length;
                        if (temp < model.item_clsno.Length)
                        {
                            src_cls = model.item_clsno.Substring(0, temp);
                            if (SIString.CheckString(cls, src_cls))
                            {
                                checkItem = true;
                            }
                        }
                        else if (SIString.CheckString(model.item_clsno, cls))
                        {
                            checkItem = true;
                        }
                    }

                }
                else if (planModel.range_flag == "I")
                {
                    if (SIString.CheckString(model.item_no, curSale.item_no))
                        checkItem = true;
                }

                if (checkItem == false)
                    continue;

                // One extend object per matched line pairs this plan with the set price. PlanExist
                // guards ListPlan against duplicates.
                t_rm_plan_master_extend plan = new t_rm_plan_master_extend();
                plan.PlanModel = planModel;
                plan.has_spe_price = has_R1;

                if (PubAssistanceFunc.PlanExist(model.ListPlan, plan) < 0)
                {
                    model.ListPlan.Add(plan);
                }

                // Brand and class matches require a price above R1, so only item-range lines can
                // get here. A line of this rule already below R1 has its quantity taken off count
                // and keeps its price.
                if (model.sale_price < plan.has_spe_price )
                {
                    if(model.CurPlan == null)
                        continue;
                    if (model.CurPlan.PlanModel.rule_no == planModel.rule_no && count > 0 && model.sale_qnty <= count)
                    {
                        //已是优惠价,扣减数量
                        count -= model.sale_qnty;
                        continue;
                    }
                }

                // While units remain to discount, a line whose whole quantity fits in count is
                // discounted whole. Otherwise it is split.
                if (count > 0)
                {
                    if (model.sale_qnty <= count)
                    {
                        count -= model.sale_qnty;
                    }
                    else
                    {
                        // The clone keeps the full-price remainder and the original line keeps
                        // count units at R1. A line of 3 with count 1 becomes a clone of 2 at the
                        // old price and the original line of 1 at R1.
                        t_rm_saleflow newSale = model.Clone() as t_rm_saleflow;
                        newSale.sale_qnty = model.sale_qnty - count;
                        //保留计算精度
                        newSale.sale_money = Math.Round(newSale.sale_qnty * newSale.sale_price, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        //原价金额
                        newSale.source_money = Math.Round(newSale.source_price * newSale.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                   
                        // The new flow_id is one above the highest in the list, so it stays unique
                        // even though lines are inserted mid-list.
                        newSale.flow_id = listSaleFlow.Max((x) => { return x.flow_id; }) + 1;
                        // Inserting at i puts the clone before the current line. Incrementing i
                        // keeps the loop on the original line and stops it from visiting the
                        // clone.
                        listSaleFlow.Insert(i, newSale);
                        i++;
                        // For a bundle parent, each component line is cloned with its quantity
                        // scaled by suit_item_qty and linked to the clone's flow_id.
                        if (newSale.suit_flag == "Y")
                        {
                            var findItem = listSaleFlow.FindAll((x) => { return x.suit_flag == "N" && x.suit_item_no == model.item_no && x.parent_flowid == model.flow_id; });
                            if (findItem != null && findItem.Count > 0)
                            {
                                foreach (var item in findItem)
                                {
                                    t_rm_saleflow boms = item.Clone() as t_rm_saleflow;
                                    boms.sale_qnty = boms.suit_item_qty * newSale.sale_qnty;
                                    boms.parent_flowid = newSale.flow_id;
                                    boms.flow_id = listSaleFlow.Max((x) => { return x.flow_id; }) + 1;
                                    listSaleFlow.Insert(i, boms);
                                    i++;
                                }
                            }
                        }
                        // The clone may carry an older plan copied from the original. It is
                        // pointed at this plan before RollBackLast restores its price, and then
                        // its money and discount amount are recomputed.
                        if (newSale.CurPlan == null)
                        {
                            newSale.CurPlan = plan;
                        }
                        else if (newSale.CurPlan.has_spe_price != plan.has_spe_price)
                        {
                            newSale.CurPlan = plan;
                        }
                        PubAssistanceFunc.RollBackLast(listSaleFlow, allModel, listCls, listBrand, itemModel, newSale, true);
                        newSale.spec_flag = string.Empty;
                        newSale.source_money = Math.Round(newSale.source_price * newSale.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        newSale.sale_money = Math.Round(newSale.sale_price * newSale.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        // pref_amt is the per-unit gap from source_price times quantity, rounded
                        // like the other amounts.
                        newSale.pref_amt = Math.Round((newSale.source_price - newSale.sale_price) * newSale.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        //剩下的数量还原
                        model.sale_qnty = count;
                        // The original line's components are rescaled to its reduced quantity.
                        // count is then set to 0, since the whole discount has been placed.
                        if (model.suit_flag == "Y")
                        {
                            var findItem = listSaleFlow.FindAll((x) => { return x.suit_flag == "N" && x.suit_item_no == model.item_no && x.parent_flowid == model.flow_id; });
                            if (findItem != null && findItem.Count > 0)
                            {
                                foreach (var item in findItem)
                                {
                                    item.sale_qnty = item.suit_item_qty * model.sale_qnty;
                                }
                            }
                        }
                        count = 0;
                    }
                    //设置优惠价
                    model.spec_flag = string.Empty;
                    // Price digits come from the second character of PosSalePrcPointF, and amount
                    // digits from the second character of PosSaleAmtPointF.
                    model.sale_price = Math.Round(plan.has_spe_price, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                    model.sale_money = Math.Round(model.sale_price * model.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                    model.source_money = Math.Round(model.source_price * model.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                    model.CurPlan=plan;
                    model.giftcert_no  = "";

                    if (isCol && PubAssistanceFunc.PlanExist(model.ListPlan, plan) < 0)
                    {
                        model.ListPlan.Add(plan);
                    }

                }
                else
                {
                    // Matched lines beyond the discounted units are put back to full price. A line
                    // with no current plan takes source_price, and a line with a plan is reverted
                    // through RollBackLast.
                    if (PubAssistanceFunc.PlanExist(model.ListPlan, plan) < 0)
                    {
                        model.ListPlan.Add(plan);
                    }

                    if (model.CurPlan == null)
                    {
                        model.sale_price = Math.Round(model.source_price, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                    }
                    else
                    {
                        if (model.CurPlan.has_spe_price != plan.has_spe_price)
                        {
                            model.CurPlan = plan;
                        }

                        //如果当前促销还原价格
                        PubAssistanceFunc.RollBackLast(listSaleFlow, allModel, listCls, listBrand, itemModel, model, true);
                    }
                    // The first full-price lines whose quantities add up to the discounted unit
                    // count get spec_flag "ope". giftQnty never drops below 0.
                    if (giftQnty > 0)
                    {
                        model.spec_flag = "ope";
                    }
                    if (model.sale_qnty > 0)
                    {
                        if (giftQnty > 0)
                        {
                            giftQnty -= model.sale_qnty;
                            if (giftQnty < 0)
                                giftQnty = 0;
                        }
                    }
                }

            }

            // Returns true whenever at least one discounted unit was computed, even if every
            // matching line was skipped.
            return true;
        }
        /// <summary>
        /// 执行同一商品买二件其中一件按指定价促销
        /// </summary>
        /// <param name="listSaleFlow">销售单信息</param>
        /// <param name="master">促销方案</param>
        /// <returns></returns>
        public static bool ExecResultOfReduceForPE(List<t_rm_saleflow> listSaleFlow, t_rm_saleflow curSale, t_rm_plan_master master)
        {
            // haveCountQnty counts all units of curSale's item. reduceQnty counts the units of
            // that item whose CurPlan is already this plan.
            decimal haveCountQnty = 0;        //满足促销标准统计商品数量
            decimal reduceQnty = 0;              //执行促销赠送促销商品数量
            decimal valLimit = 0;          //促销价

            // valLimit stays 0 when R1 is missing.
            if (master.DicParm.ContainsKey("R1"))
            {
                valLimit = SIString.TryDec(master.DicParm["R1"]);
            }
            // First pass: sums quantities only, with the same line filters as
            // ExecResultOfAddForPE, including the bundle-component skip.
            foreach (t_rm_saleflow model in listSaleFlow)
            {
                if (model.sale_price == 0 && model.sell_way != 'C') continue;//暂不支持称重商品。
                if (model.Gift_type == "1") continue;//赠品
                if (model.suit_flag == "N") continue;
                if (!PubAssistanceFunc.CheckProYearSeason(master, model)) continue;

                if (!PubAssistanceFunc.CheckExcludeItem(master, model)) continue;

                //满足促销标准统计商品数量
                if (SIString.CheckString(model.item_no, curSale.item_no))
                    haveCountQnty += model.sale_qnty;

                //执行促销赠送促销商品数量
                if (model.CurPlan != null)
                {
                    if (model.CurPlan.PlanModel.plan_no == master.plan_no)
                    {
                        if (SIString.CheckString(model.item_no, curSale.item_no))
                            reduceQnty += model.sale_qnty;
                    }
                }
            }

            // Only units not yet discounted by this plan are added. With 5 units of which 1
            // already has this plan, count is 5/2 - 1 = 1, and 0 or less means nothing more to
            // discount.
            decimal count = (int)(haveCountQnty) / 2 - reduceQnty;
            decimal giftQnty = count;
            // Second pass: only lines of curSale's item_no are considered, and each is either
            // given the set price, counted as already discounted, or returned to full price.
            for (int i = 0; i < listSaleFlow.Count; i++)
            {
                t_rm_saleflow model = listSaleFlow[i];
                if (model.sale_price == 0 && model.sell_way != 'C') continue;//暂不支持称重商品。
                if (model.Gift_type == "1") continue;//赠品
                if (!PubAssistanceFunc.CheckProYearSeason(master, model)) continue;

                if (!PubAssistanceFunc.CheckExcludeItem(master, model)) continue;

                if (!SIString.CheckString(model.item_no, curSale.item_no)) continue;


                // Once count is used up, the remaining lines go back to source_price, but only
                // when this call had units to discount. The first of them, up to giftQnty units,
                // get spec_flag "ope" and the rest get an empty flag.
                if (count <= 0)
                {
                    if ((int)(haveCountQnty) / 2 - reduceQnty > 0)
                    {
                        model.sale_price = Math.Round(model.source_price, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                        if (giftQnty > 0)
                        {
                            model.spec_flag = "ope";
                        }
                        else
                        {
                            model.spec_flag = "";
                        }
                        if (model.sale_qnty > 0)
                        {
                            if (giftQnty > 0)
                            {
                                giftQnty -= model.sale_qnty;
                                if (giftQnty < 0)
                                    giftQnty = 0;
                            }
                        }
                    }
                    continue;
                }
                else
                {
                    // A line already at or below valLimit is counted against count unless this
                    // plan gave it that price. Lines priced by this plan were already subtracted
                    // through reduceQnty.
                    if (model.sale_price <= valLimit)
                    {
                        if (model.CurPlan == null || model.CurPlan.PlanModel.plan_no != master.plan_no)
                            count -= model.sale_qnty;
                        continue;
                    }
                    t_rm_plan_master_extend extend = new t_rm_plan_master_extend();
                    extend.PlanModel = master;

                    // The set price is rounded to the price digits before being applied.
                    extend.has_spe_price = Math.Round(valLimit, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                    // When fewer units remain than the line holds, the line is split. Here the
                    // clone takes the discounted count units and the original keeps the remainder
                    // at its current price.
                    if (count < model.sale_qnty)
                    {

                        t_rm_saleflow newSale = model.Clone() as t_rm_saleflow;
                        newSale.sale_qnty = count;
                        // Gives the clone a flow_id one above the largest in the list.
                        // SetResultToSaleflow then prices the clone with this plan before it is
                        // inserted before the original line. Incrementing i keeps the loop on the
                        // original line.
                        newSale.flow_id = listSaleFlow.Max((x) => { return x.flow_id; }) + 1;
                        PubAssistanceFunc.SetResultToSaleflow(extend.PlanModel, newSale, extend.has_spe_price);

                        listSaleFlow.Insert(i, newSale);
                        i++;
                        // A bundle parent's components are cloned for the new line with scaled
                        // quantities, in the same way as in ExecResultOfAddForPE.
                        if (newSale.suit_flag == "Y")
                        {
                            var findItem = listSaleFlow.FindAll((x) => { return x.suit_flag == "N" && x.suit_item_no == model.item_no && x.parent_flowid == model.flow_id; });
                            if (findItem != null && findItem.Count > 0)
                            {
                                foreach (var item in findItem)
                                {
                                    t_rm_saleflow boms = item.Clone() as t_rm_saleflow;
                                    boms.sale_qnty = boms.suit_item_qty * newSale.sale_qnty;
                                    boms.parent_flowid = newSale.flow_id;
                                    boms.flow_id = listSaleFlow.Max((x) => { return x.flow_id; }) + 1;
                                    listSaleFlow.Insert(i, boms);
                                    i++;
                                }
                            }
                        }
                        // The original line drops to its remaining units, its money is recomputed,
                        // and its components are rescaled. count becomes 0.
                        model.sale_qnty = model.sale_qnty - count;
                        model.spec_flag = string.Empty;
                        model.sale_money = Math.Round(model.sale_price * model.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        //原价金额
                        model.source_money = Math.Round(model.source_price * model.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        if (model.suit_flag == "Y")
                        {
                            var findItem = listSaleFlow.FindAll((x) => { return x.suit_flag == "N" && x.suit_item_no == model.item_no && x.parent_flowid == model.flow_id; });
                            if (findItem != null && findItem.Count > 0)
                            {
                                foreach (var item in findItem)
                                {
                                    item.sale_qnty = item.suit_item_qty * model.sale_qnty;
                                }
                            }
                        }
                        count = 0;
                    }
                    else
                    {
                        // The whole line fits within count, so it is priced through
                        // SetResultToSaleflow and its full quantity is subtracted.
                        PubAssistanceFunc.SetResultToSaleflow(extend.PlanModel, model, extend.has_spe_price);
                        count -= model.sale_qnty;
                    }
                }
            }
            // Returns false on every path. The caller sees the effect only through the changed
            // list.
            return false;
        }
    }
}
