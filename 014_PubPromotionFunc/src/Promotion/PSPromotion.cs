/*
 * Applies a special-price (PS) promotion to the sale lines of the item being sold. The add routine
 * reads the promotion price (R1) and an optional quantity cap (T2) from the plan's parameters. It
 * walks every matching line, records the plan on it, and splits a line in two when the cap runs
 * out partway through it. It reprices lines through PubAssistanceFunc, rolling lines back to
 * another plan once the cap is used up. The reduce routine repeats the cap accounting with the
 * plain price when lines are removed, splitting or repricing lines directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVMETOR.MODEL;
using PubPromotionFunc.Commen;

namespace PubPromotionFunc.Promotion
{
    /// <summary>
    /// 特价特例销售处理对象
    /// </summary>
    public static class PSPromotion
    {
        /// <summary>
        /// 按特价
        /// </summary>
        /// <param name="listSaleFlow">销售记录</param>
        /// <param name="curSale">当前销售记录</param>
        /// <param name="planModel">活动计划表对象</param>
        public static bool ExecResultOfAddForPS(List<t_rm_saleflow> listSaleFlow, GroupModel allModel, List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel itemModel, t_rm_saleflow curSale, t_rm_plan_master planModel, List<t_rm_saleflow> alllistSaleFlow)
        {
            // Only plans with range_flag "I" are handled; for any other range the method returns
            // false and no line is touched.
            if (planModel.range_flag != "I") return false;
            decimal h_price = new decimal(0);
            decimal h_qty = new decimal(0);
            string c_item = curSale.item_no;
            bool isLimitQty = false;

            // T2 is the special-price quantity cap, read with TryDec; a missing key leaves it at
            // zero.
            if (planModel.DicParm.ContainsKey("T2"))
                h_qty = planModel.DicParm["T2"].TryDec();
            else
                h_qty = new decimal(0);

            // R1 is the special price itself.
            if (planModel.DicParm.ContainsKey("R1"))
                h_price = planModel.DicParm["R1"].TryDec();
            else
                h_price = new decimal(0);

            // A zero special price means nothing to apply, so the method returns false before any
            // line is changed.
            if (h_price == new decimal(0)) return false;

            // A zero cap means unlimited; 999999 stands in for it and isLimitQty records this for
            // the check after the loop.
            if (h_qty == new decimal(0))
            {
                h_qty = new decimal(999999);
                isLimitQty = true;
            }
            // Lines can be inserted during the loop, so i is moved forward by hand after each
            // insert to keep pointing at the right original line.
            for (int i = 0; i < listSaleFlow.Count; i++)
            {
                // Set only when the line's item and barcode appear in the plan's barcode list, and
                // used to decide whether the line uses up the cap.
                bool isexsit = false;
                //三方AP特价促销计算特例
                #region

                t_rm_saleflow item = listSaleFlow[i];
                // Zero-priced lines, gift lines, lines with suit_flag "N", suit-quantity barcodes
                // and lines failing the year/season or exclusion checks never take the special
                // price.
                if (item.sale_price == new decimal(0)) continue;

                if (item.Gift_type == "1") continue;

                if (item.suit_flag == "N")
                    continue;

                if (item.BarcodeType == EnumBarcodeType.SuitQty) continue;

                if (!PubAssistanceFunc.CheckProYearSeason(planModel, item)) continue;

                if (!PubAssistanceFunc.CheckExcludeItem(planModel, item)) continue;

                // Only lines whose item number passes CheckString against the current sale's item
                // take part.
                if (!item.item_no.CheckString(c_item)) continue;

                // A fresh plan wrapper is built per line; has_spe_price on it holds the price this
                // plan gives that line.
                t_rm_plan_master_extend plan = new t_rm_plan_master_extend();
                plan.PlanModel = planModel;
                if (planModel.rule_no == "PS" && planModel.other_para == "1")
                {
                    foreach (PalnBarCode bcm in planModel.BarDcm)
                    {
                        if (item.item_no == bcm.item_no && item.item_barcode == bcm.BarCode)
                        {
                            isexsit = true;
                            plan.has_spe_price = h_price;
                            break;
                        }
                        // Each non-matching barcode entry sets the line's own sale price, and a
                        // match overwrites it with R1 and stops; so a line not in the list gets a
                        // special price equal to its current price.
                        plan.has_spe_price = item.sale_price;
                    }
                }
                else if (RetailGlobal.PlanPsCardTypeDis ? (planModel.rule_no == "PS" && planModel.other_para.IndexOf("/") >= 0) : false)
                {
                    // other_para is read as a goods flag before the slash and a member flag right
                    // after it; for example "1/1" turns on both the barcode check and the member
                    // discount.
                    int index = planModel.other_para.IndexOf("/");
                    var goodCondition=planModel.other_para.Substring(0, index).Equals("1");
                    if (goodCondition)          //商品条件
                    {
                        foreach (PalnBarCode bcm in planModel.BarDcm)
                        {
                            if (item.item_no == bcm.item_no && item.item_barcode == bcm.BarCode)
                            {
                                isexsit = true;
                                plan.has_spe_price = h_price;
                                break;
                            }
                            plan.has_spe_price = item.sale_price;
                        }
                    }
                    // Only the single character after the slash is compared with "1".
                    var cardCondition= planModel.other_para.Substring(index + 1, 1).Equals("1");    //会员类型
                    if (cardCondition)          //会员条件
                    {
                        if (!string.IsNullOrEmpty(item.card_no))
                        {
                            // The member rate from GetVipInfoDis multiplies the price: the
                            // barcode-checked price when the goods flag is on, otherwise R1
                            // directly.
                            var cardPrice = RetailGlobal.Bll.GetVipInfoDis(item.card_no);
                            if (goodCondition)
                            {
                                plan.has_spe_price = plan.has_spe_price * (cardPrice);
                            }
                            else
                            {
                                plan.has_spe_price = h_price*(cardPrice);
                            }


                        }
                    }
                    // If neither condition produced a price, the plain R1 price is used.
                    if (plan.has_spe_price == new decimal(0))
                    {
                         plan.has_spe_price = h_price;
                    }
                 }
                else
                {
                    plan.has_spe_price = h_price;
                }

                // The plan is recorded on the line only if PlanExist finds no equal entry, so
                // repeated calls do not duplicate it.
                if (PubAssistanceFunc.PlanExist(item.ListPlan, plan) < 0)
                    item.ListPlan.Add(plan);

                // This block handles lines already priced at or below this plan's price.
                if (item.sale_price <= plan.has_spe_price)    //现价小于等于特价新数量
                {
                    // Such a line with no current plan is left as it is.
                    if (item.CurPlan == null) continue;

                    // Only lines already under a plan of the same rule are counted against the cap
                    // here.
                    if (item.CurPlan.PlanModel.rule_no == planModel.rule_no && h_qty > 0)
                    {
                        if (item.sale_qnty <= h_qty)    //销售数量小于特价数量
                        {
                            // In barcode-list mode a listed line that fits within the remaining
                            // cap just uses up its quantity and is skipped.
                            if (planModel.rule_no == "PS" && planModel.other_para == "1" && isexsit)
                            {
                                h_qty -= item.sale_qnty;
                                continue;
                            }
                        }
                        else
                        {
                            if (h_qty < item.sale_qnty)   //特价数量不满足销售行数量
                            {
                                if (item.BarcodeType == EnumBarcodeType.OneOfBarcode) continue;

                                // Worked case: cap 5, line of 8 units. A clone of 5 units gets the
                                // special price and goes in before the line, and i++ moves back
                                // onto the original line.
                                t_rm_saleflow temp = item.Clone() as t_rm_saleflow;
                                temp.sale_qnty = h_qty;
                                PubAssistanceFunc.SetResultToSaleflow(plan.PlanModel, temp, plan.has_spe_price);
                                listSaleFlow.Insert(i, temp);
                                i++;

                                // The original keeps the 3 leftover units at source price, and the
                                // cap drops to zero.
                                item.sale_price = item.source_price;
                                item.sale_qnty = item.sale_qnty - h_qty;
                                item.spec_flag = string.Empty;
                                // The rounding digit count is the second character of
                                // PosSaleAmtPointF; a setting whose second character is 2 rounds
                                // money to two decimals.
                                item.sale_money = Math.Round(item.sale_price * item.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                                item.source_money = Math.Round(item.source_price * item.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));

                                h_qty = new decimal(0);
                            }
                            else
                            {
                                h_qty -= item.sale_qnty;
                            }
                            continue;
                        }
                    }
                }

                // Lines flagged "pc" are left out of the price handling below.
                if (item.spec_flag != "pc")
                {
                    //更改特价特例顺序请勿随意放置位置
                    #region 处理价格

                    if (h_qty > new decimal(0))
                    {
                        // A line that fits within the remaining cap uses up its quantity; in
                        // barcode-list mode only listed lines count.
                        if (item.sale_qnty <= h_qty)
                        {
                            if (planModel.rule_no == "PS" && planModel.other_para == "1")
                            {
                                if (isexsit)
                                {
                                    h_qty -= item.sale_qnty;
                                }
                            }
                            else
                            {
                                h_qty -= item.sale_qnty;
                            }
                            
                            
                        }
                        else
                        {
                            // OneOfBarcode lines are not split, so a line larger than the
                            // remaining cap is skipped.
                            if (item.BarcodeType == EnumBarcodeType.OneOfBarcode)
                                continue;
                            // A line with no current plan is first rolled back before it is
                            // cloned.
                            if (item.CurPlan == null)
                                PubAssistanceFunc.RollBackLast(listSaleFlow, allModel, listCls, listBrand, itemModel, item, true);

                            t_rm_saleflow temp = item.Clone() as t_rm_saleflow;
                            // The clone's flow_id is one past the highest id in both lists, so it
                            // cannot clash with an existing line.
                            int maxFlowid = 0;
                            foreach (var tmpitem in alllistSaleFlow)
                            {
                                if (maxFlowid < tmpitem.flow_id)
                                    maxFlowid = tmpitem.flow_id;
                            }

                            foreach (var tmpitem in listSaleFlow)
                            {
                                if (maxFlowid < tmpitem.flow_id)
                                    maxFlowid = tmpitem.flow_id;
                            }

                            temp.flow_id = maxFlowid + 1;
                            // Worked case: cap 5, line of 8 units. The clone holds the 3 excess
                            // units and the original is cut to 5 further down.
                            temp.sale_qnty = item.sale_qnty - h_qty;
                            temp.sale_money = Math.Round(temp.sale_qnty * temp.sale_price, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                            temp.source_money = Math.Round(temp.source_price * temp.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                            temp.BarcodeQty = temp.sale_qnty;
                            // The clone goes in right after the line, so this i++ skips the
                            // clone and the loop moves on to the next existing line.
                            i++;
                            listSaleFlow.Insert(i, temp);

                            // The excess clone is tied to this plan if its copied plan has a
                            // different price, then rolled back to whatever pricing applies
                            // without the special price.
                            if (temp.CurPlan.has_spe_price != plan.has_spe_price)
                                temp.CurPlan = plan;
                            PubAssistanceFunc.RollBackLast(listSaleFlow, allModel, listCls, listBrand, itemModel, temp, true);
                            temp.spec_flag = string.Empty;
                            temp.source_money = Math.Round(temp.source_price * temp.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                            temp.sale_money = Math.Round(temp.sale_price * temp.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));

                            // pref_amt is the discount on the clone: (source price − sale price) ×
                            // quantity, rounded.
                            temp.pref_amt = Math.Round((temp.source_price - temp.sale_price) * temp.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));


                            // The original keeps exactly the remaining cap, which is now used up.
                            item.sale_qnty = h_qty;
                            item.BarcodeQty = item.sale_qnty;
                            h_qty = new decimal(0);
                        }
                        // When the line costs at least the special price, it is repriced to the
                        // rounded special price. Its money is recomputed, the plan becomes
                        // current, and giftcert_no is cleared.
                        if (item.sale_price >= plan.has_spe_price)
                        {
                            item.spec_flag = string.Empty;
                            item.sale_price = Math.Round(plan.has_spe_price, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                            item.sale_money = Math.Round(item.sale_price * item.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                            item.source_money = Math.Round(item.source_price * item.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                            item.CurPlan = plan;
                            item.giftcert_no = "";
                        }
                        else if (item.CurPlan == null || item.CurPlan.PlanModel == null || !item.CurPlan.PlanModel.plan_no.Contains("DM"))
                        {
                            // A cheaper line whose current plan is not a "DM" plan is tied to this
                            // plan and rolled back; lines under a "DM" plan are kept.
                            if (item.CurPlan == null || item.CurPlan.has_spe_price != plan.has_spe_price)
                            {
                                item.CurPlan = plan;
                            }
                            PubAssistanceFunc.RollBackLast(listSaleFlow, allModel, listCls, listBrand, itemModel, item, true);
                        }
                    }
                    else
                    {
                        // The cap is used up, so lines reaching here get no special price but
                        // still record the plan.
                        if (PubAssistanceFunc.PlanExist(item.ListPlan, plan) < 0)
                            item.ListPlan.Add(plan);

                        //销售价小于特价并且该条销售促销数量已消耗完
                        if (item.CurPlan == null)
                            item.sale_price = Math.Round(item.source_price, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        else if (item.CurPlan == null || item.CurPlan.PlanModel == null || !item.CurPlan.PlanModel.plan_no.Contains("DM"))
                        {
                            // Otherwise a line not under a "DM" plan is tied to this plan and
                            // rolled back through RollBackLast.
                            if (item.CurPlan == null || item.CurPlan.has_spe_price != plan.has_spe_price)
                            {
                                item.CurPlan = plan;
                            }
                            PubAssistanceFunc.RollBackLast(listSaleFlow, allModel, listCls, listBrand, itemModel, item, true);
                        }
                    }

                    #endregion
                }

                #endregion
            }

            // With no cap set, an error log is written when the second-to-last line is the current
            // item and the last line still sells at source price.
            if (isLimitQty && listSaleFlow.Count >= 2 && c_item == listSaleFlow[listSaleFlow.Count - 2].item_no && listSaleFlow[listSaleFlow.Count - 1].sale_price == listSaleFlow[listSaleFlow.Count - 1].source_price)
            {
                string log = "perlimitQty:" + h_qty.ToString() + ";item:" + c_item + ";sale_price:" + listSaleFlow[listSaleFlow.Count - 1].sale_price + ";source_price:" + listSaleFlow[listSaleFlow.Count - 1].source_price;
                Gfunc.WriteErrorLog(log);
            }


            // Reached whenever R1 is non-zero and the range is "I", whatever happened to the
            // lines.
            return true;

        }


        /// <summary>
        /// 按特价特例促销消减做法(用于计算消减)
        /// </summary>
        /// <param name="listSaleFlow">销售记录</param>
        /// <param name="curSale">当前销售记录</param>
        /// <param name="master">活动计划表</param>
        public static bool ExecResultOfReduceForPS(List<t_rm_saleflow> listSaleFlow, t_rm_saleflow curSale, t_rm_plan_master master)
        {
            // lessCount is the remaining special-price quantity for the reduce pass, taken from
            // T2.
            decimal lessCount = new decimal(0);
            if (master.DicParm.ContainsKey("T2"))
                lessCount = master.DicParm["T2"].TryDec();

            // A zero or missing cap becomes 9999, treated as unlimited.
            if (lessCount == new decimal(0))
                lessCount = new decimal(9999);

            // Unlike the add routine, a zero or missing R1 does not stop the method.
            decimal setPrice = new decimal(0);
            if (master.DicParm.ContainsKey("R1"))
                setPrice = master.DicParm["R1"].TryDec();

            try
            {
                for (int i = 0; i < listSaleFlow.Count; i++)
                {
                    bool isexsit = false;
                    //三方AP特价促销特例计算
                    #region

                    t_rm_saleflow item = listSaleFlow[i];
                    if (item.sale_price == new decimal(0)) continue;

                    if (item.Gift_type == "1") continue;
                    if (item.suit_flag == "N")
                        continue;

                    if (item.BarcodeType == EnumBarcodeType.SuitQty) continue;

                    if (!PubAssistanceFunc.CheckProYearSeason(master, item)) continue;

                    if (!PubAssistanceFunc.CheckExcludeItem(master, item)) continue;

                    if (!item.item_no.CheckString(curSale.item_no)) continue;

                    // Once the cap is used up, later lines are skipped and keep their current
                    // pricing.
                    if (lessCount <= 0) continue;

                    // Lines already at or below the special price only use up the cap, without any
                    // change.
                    if (item.sale_price <= setPrice)
                    {
                        lessCount = lessCount - item.sale_qnty;
                    }
                    else
                    {
                        t_rm_plan_master_extend plan = new t_rm_plan_master_extend();
                        plan.PlanModel = master;
                        if (master.rule_no == "PS" && master.other_para == "1")
                        {
                            foreach (PalnBarCode bcm in master.BarDcm)
                            {
                                if (item.item_no == bcm.item_no && item.item_barcode == bcm.BarCode)
                                {
                                    isexsit = true;
                                    plan.has_spe_price = setPrice;
                                    break;
                                }
                                // Non-matching barcode entries fall back to the line's source
                                // price here, not its sale price as in the add routine.
                                plan.has_spe_price = item.source_price;
                            }

                        }
                        else
                        {
                            plan.has_spe_price = setPrice;
                        }
                        

                        if (PubAssistanceFunc.PlanExist(item.ListPlan, plan) < 0)
                            item.ListPlan.Add(plan);

                        // Worked case: cap 9, line of 12 units. A 9-unit clone at the special
                        // price goes in before the line and the original keeps 3 units.
                        if (lessCount < item.sale_qnty)   //大于时业务不会做
                        {
                            if (item.BarcodeType == EnumBarcodeType.OneOfBarcode) continue;

                            t_rm_saleflow temp = item.Clone() as t_rm_saleflow;
                            temp.sale_qnty = lessCount;                                 //3张吃12张促销，9张为消耗数量
                            PubAssistanceFunc.SetResultToSaleflow(plan.PlanModel, temp, plan.has_spe_price);
                            listSaleFlow.Insert(i, temp);
                            i++;        //循环中插入新的行了，要跳过一行

                            item.sale_qnty = item.sale_qnty - lessCount;        //将原来12张改为3张
                            item.spec_flag = string.Empty;
                            // The remaining units keep the line's existing sale price; only money
                            // totals are recomputed.
                            item.sale_money = Math.Round(item.sale_price * item.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                            item.source_money = Math.Round(item.source_price * item.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));

                            lessCount = new decimal(0);
                        }
                        else                                //原3张吃12张促销，9张为消耗数量
                        {
                            // The whole line fits within the cap, so SetResultToSaleflow prices it
                            // directly.
                            PubAssistanceFunc.SetResultToSaleflow(plan.PlanModel, item, plan.has_spe_price);

                            // In barcode-list mode only listed lines use up the cap, matching the
                            // add routine.
                            if (master.rule_no == "PS" && master.other_para == "1")
                            {
                                if (isexsit)
                                {
                                    lessCount -= item.sale_qnty;
                                }

                            }
                            else
                            {
                                lessCount -= item.sale_qnty;
                            }


                            
                        }
                    }
                    #endregion
                }
            }
            catch (Exception err)
            {
                throw err;
            }
            // The method returns false after a full pass; failures inside the loop are rethrown.
            return false;
        }

    }
}
