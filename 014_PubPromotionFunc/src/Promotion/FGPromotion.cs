/*
 * Applies a gift promotion plan to an open sale: each chosen gift item is looked up, given a batch
 * when it is stocked by batch, marked with sell_way 'C' and appended to listSaleFlow. A quantity
 * limit built from the plan parameters is then spread over the sale lines that match the plan's
 * range, and the plan is attached to each of those lines. The first overload collects the chosen
 * rows by showing the dialog made by createSend. The second takes rows picked by the caller and
 * also appends each added gift to SaleFlowBak. Both change listSaleFlow in place and can show
 * modal batch and confirm dialogs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PubPromotionFunc.Commen;
using EVMETOR.MODEL;
using PubPromotionFunc.Implement;
using System.Windows.Forms;

namespace PubPromotionFunc.Promotion
{
    /// <summary>
    /// Has no fields, so each call works only on the lists and plan passed in plus the shared
    /// RetailGlobal settings.
    /// </summary>
    public class FGPromotion
    {
        /// <summary>
        /// 促销类型：以赠送方式优惠商品。买指定商品达到指定数量时，赠送的商品。
        /// </summary>
        /// <param name="listSaleFlow">销售单商品明细</param>
        /// <param name="allModel">所有商品</param>
        /// <param name="listCls">所有商品类别</param>
        /// <param name="listBrand">所有品牌</param>
        /// <param name="planModel">当前指定的方案</param>
        /// <param name="createSend">赠送界面</param>
        /// <param name="createBarCodeSelect">批次码选择</param>
        public static bool ExecResultOfTOTForFG(List<t_rm_saleflow> listSaleFlow, GroupModel allModel, List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel listItem,  t_rm_plan_master planModel, Func<t_rm_plan_master, GroupModel,List<t_rm_saleflow>, ISend> createSend, Func<t_rm_saleflow, PosSaleWay, List<t_rm_saleflow>, IBarCodeSelect> createBarCodeSelect)
        {
            String ItemNo = string.Empty;
            Decimal Qty = 0;
            // A failed plan check returns false before the dialog is ever shown. The call also
            // returns false when no selection comes back or on a zero gift quantity, and otherwise
            // returns true, even if every gift was skipped.
            if (!RetailGlobal.Bll.CheckSendBarcode(planModel.plan_no, planModel.row_id))
            {
                return false;
            }
            // The dialog is modal, so ShowDialog returns only after the cashier closes it; a null
            // ArrSelectedRow afterwards means nothing was chosen and the sale is left untouched.
            ISend frmFGSend = createSend(planModel, listItem, listSaleFlow);
            frmFGSend.ShowDialog();
            if (frmFGSend.ArrSelectedRow == null)
            {
                return false;
            }
            bool bFlag = false;
            Decimal L_result = 0, other_result = 0;
            bool bFlags = false;

            for (int i = 0; i < frmFGSend.ArrSelectedRow.Length; i++)
            {
                if (frmFGSend.ArrSelectedRow[i] != null)
                {
                    ItemNo = SIString.TryStr(frmFGSend.ArrSelectedRow[i].Cells["item_no"].Value);
                    //促销赠送的数量从后台传过来要根据乘数转换
                    Qty = SIString.TryDec(frmFGSend.ArrSelectedRow[i].Cells["real_qty"].Value, 1);
                    // A zero quantity ends the call at once: gifts added for earlier rows stay in
                    // listSaleFlow, and the limit pass below never runs for them.
                    if (Qty == 0)
                    {
                        return false;
                    }
                    // The lookup is given the gift quantity; when it returns null the row is
                    // passed over without any message.
                    t_rm_saleflow model = RetailGlobal.Bll.GetItemInfo(RetailGlobal.BranchNo, ItemNo, Qty, RetailGlobal.PrtItemName == "4", RetailGlobal.VipPriceType);

                    if (model != null)
                    {
                        model.last_item_name = RetailGlobal.Bll.ItemNameFormat(model.item_no, model.item_name);
                        // Only stock type P needs a batch; other items are added without a barcode
                        // or dates from the selector.
                        if (model.stock_type == "P")
                        {
                            // The loop repeats until a batch is taken or the cashier confirms
                            // giving no batch. A single batch that fails verification opens
                            // the selector instead.
                            while (true)
                            {
                                // A new selector is built on every pass, with PosSaleWay.Return
                                // and the current sale lines.
                                IBarCodeSelect frm = createBarCodeSelect(model, PosSaleWay.Return, listSaleFlow);
                                if (1 == frm.GetBatchCount() && frm.OneBatchVerification())
                                {
                                    model.item_barcode = frm.ItemBarCode;
                                    model.produce_date = frm.ProduceDate;
                                    model.valid_date = frm.ValidDate;
                                    break;
                                }
                                if (DialogResult.OK == frm.ShowDialog())
                                {
                                    model.item_barcode = frm.ItemBarCode;
                                    model.produce_date = frm.ProduceDate;
                                    model.valid_date = frm.ValidDate;
                                    break;
                                }
                                // Answering No restarts the loop and opens the selector again.
                                if (DialogResult.Yes == MessageBox.Show("确认不赠送批次商品？", RetailGlobal.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                {
                                    bFlags = true;
                                    break;
                                }
                            }
                        }

                        // bFlags is shared by all rows, so it is cleared before skipping this
                        // gift; otherwise every later row would be skipped too.
                        if (bFlags)
                        {
                            bFlags = false;
                            continue;
                        }

                        // sn selects which R parameter gives the ratio: it starts at 1, and the
                        // first key found containing BARCODE whose value equals ItemNo sets it, so
                        // a key BARCODE3 loses its first seven characters and yields 3, giving R3.
                        int sn = 1;
                        foreach (KeyValuePair<string, string> kvp in planModel.DicParm)
                        {
                            if (kvp.Key.Contains("BARCODE") && (kvp.Value == ItemNo))
                            {
                                sn = SIString.TryInt(kvp.Key.Remove(0, 7));
                                break;
                            }
                        }
                        //促销或赠送
                        model.sell_way = 'C';
                        // Only this overload sets shift_no and sale_man on the gift line.
                        model.shift_no = "C";
                        model.sale_man = RetailGlobal.SaleMan;
                        PubAssistanceFunc.SetResultToSaleflowForTot(planModel, model, 0);
                        listSaleFlow.Add(model);

                        // For range O or W the limit is Qty × T1, so Qty 4 and T1 2 give 8;
                        // otherwise it is ceil(Qty / Rsn) × T1, so Qty 4, R3 3 and T1 2 give
                        // ceil(1.33) × 2 = 4.
                        if (planModel.range_flag == "O" || planModel.range_flag == "W")
                        {
                            other_result = Qty * SIString.TryDec(planModel.DicParm["T1"]);
                        }
                        else
                        {
                            Decimal ly = SIString.TryDec(planModel.DicParm["R" + sn]);

                            // A zero ratio is rejected before the division; the thrown exception
                            // names the plan and leaves already added gifts in listSaleFlow.
                            if (ly == 0)
                            {
                                throw new Exception(string.Format("促销方案：{0}，存在异常数据，请到软件后台重新设置。", planModel.plan_no));
                            }

                            other_result = Math.Ceiling(Qty / ly) * SIString.TryDec(planModel.DicParm["T1"]);
                        }
                        
                        // Limits from several gifts are not added together: limits of 4 and 6
                        // leave 6.
                        L_result = Math.Max(L_result, other_result);
                        bFlag = true;
                    }
                }
            }

            // The limit pass runs only when at least one gift line was added.
            if (bFlag)
            {
                List<t_rm_saleflow> extlist = new List<t_rm_saleflow>();
                // Lines are visited in list order, and the gifts just appended sit at the end, so
                // earlier lines of the sale use up the limit first, though gift lines can still
                // match when the range allows.
                foreach (t_rm_saleflow sion in listSaleFlow)
                {
                    if (L_result <= 0)
                    {
                        break;
                    }
                    if (planModel != null)
                    {
                        //对应赠送方式
                        #region 增加促销条件不同判断
                        if (planModel.range_flag != "A")
                        {
                            if (planModel.range_flag == "B")
                            {
                                // Unless OpenBrandOneLevel6bit is set, the line's brand first goes
                                // through SubChar with BRAND1's length before the comparison; with
                                // it set, the full brand must equal BRAND1.
                                String Brand = planModel.DicParm["BRAND1"];
                                String iBrand = sion.item_brand;
                                if (!RetailGlobal.OpenBrandOneLevel6bit)
                                {
                                    iBrand = sion.item_brand.SubChar(Brand.Length);
                                }
                                if (Brand != iBrand)
                                {
                                    continue;
                                }
                            }
                            else if (planModel.range_flag == "C")
                            {
                                String Cls = planModel.DicParm["CLS1"];
                                String Cls1 = sion.item_clsno;
                                // Class codes are compared on the shorter length: CLS1 01 with
                                // line class 0102 compares 01 to 01 and matches, and CLS1 0102
                                // with line class 01 is cut to 01 and matches too.
                                if (sion.item_clsno.Length > Cls.Length)
                                {
                                    Cls1 = sion.item_clsno.Substring(0, Cls.Length);
                                }
                                else
                                {
                                    Cls = Cls.Substring(0, sion.item_clsno.Length);
                                }
                                if (Cls != Cls1)
                                {
                                    continue;
                                }

                            }
                            else if (planModel.range_flag == "I")
                            {
                                String Item = planModel.DicParm["ITEM1"];
                                if (sion.item_no != Item)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                // Flags other than A, B, C and I, such as O and W, match no line,
                                // so for them no line gets the plan.
                                continue;
                            }
                        }
                        #endregion
                        
                        t_rm_plan_master_extend extend = new t_rm_plan_master_extend();
                        extend.PlanModel = planModel;
                        // has_spe_price keeps the line's unit price rounded to the number of
                        // decimals given by the digit at index 1 of PosSalePrcPointF.
                        extend.has_spe_price = Math.Round(sion.sale_price, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                        // A line that fits inside the remaining limit is tagged whole: with a
                        // limit of 4, a line of quantity 1 is tagged and leaves 3.
                        if (sion.sale_qnty <= L_result)
                        {
                            sion.CurPlan = extend;
                            sion.TotPlan.Add(extend);

                            L_result = L_result - sion.sale_qnty;
                        }
                        else
                        {
                            // A larger line is split: with 3 left and a line of 5, the clone takes
                            // 3 and carries the plan. The original keeps 2, has its money and cost
                            // totals recomputed from unit prices, and gets no entry for this plan.
                            t_rm_saleflow export = sion.Clone() as t_rm_saleflow;
                            export.sale_qnty = L_result;
                            export.sale_money = export.sale_qnty * export.sale_price;
                            export.source_money = export.sale_qnty * export.source_price; //进价小计
                            export.CurPlan = extend;

                            sion.sale_qnty = sion.sale_qnty - L_result;
                            sion.sale_money = sion.sale_qnty * sion.sale_price;
                            sion.source_money = sion.sale_qnty * sion.source_price; //进价小计

                            // The clone uses up the whole remaining limit.
                            L_result = 0;
                            export.TotPlan.Add(extend);
                            extlist.Add(export);
                        }

                    }
                }
                // Clones are added only after the walk, since adding to listSaleFlow while foreach
                // enumerates it would throw InvalidOperationException.
                foreach (t_rm_saleflow ion in extlist)
                {
                    listSaleFlow.Add(ion);
                }
            }
            return true;
        }

        /// <summary>
        /// Same gift flow as above, except that rows come from the caller instead of a dialog and
        /// each added gift also goes into SaleFlowBak. shift_no and sale_man stay as looked up, and
        /// the limit always uses the Rn ratio, with no separate O or W rule.
        /// </summary>
        public static bool ExecResultOfTOTForFG(List<t_rm_saleflow> listSaleFlow, List<t_rm_saleflow> SaleFlowBak, t_rm_plan_master planModel, DataGridViewRow[] arrselectedRow, Func<t_rm_saleflow, PosSaleWay, List<t_rm_saleflow>, IBarCodeSelect> createBarCodeSelect)
        {
            String ItemNo = string.Empty;
            Decimal Qty = 0;
            if (!RetailGlobal.Bll.CheckSendBarcode(planModel.plan_no, planModel.row_id))
            {
                return false;
            }
            // A null array returns false, while an empty one adds nothing and returns true.
            if (arrselectedRow == null)
            {
                return false;
            }
            bool bFlag = false;
            Decimal L_result = 0;
            bool bFlags = false;

            for (int i = 0; i < arrselectedRow.Length; i++)
            {
                if (arrselectedRow[i] != null)
                {
                    ItemNo = SIString.TryStr(arrselectedRow[i].Cells["item_no"].Value);

                    //促销赠送的数量从后台传过来要根据乘数转换
                    Qty = SIString.TryDec(arrselectedRow[i].Cells["real_qty"].Value, 1);
                    // As above, a zero quantity ends the call and leaves earlier gifts in both
                    // lists.
                    if (Qty == 0)
                    {
                        return false;
                    }
                    t_rm_saleflow model = RetailGlobal.Bll.GetItemInfo(RetailGlobal.BranchNo, ItemNo, Qty, RetailGlobal.PrtItemName == "4", RetailGlobal.VipPriceType);

                    if (model != null)
                    {
                        model.last_item_name = RetailGlobal.Bll.ItemNameFormat(model.item_no, model.item_name);
                        if (model.stock_type == "P")
                        {
                            while (true)
                            {
                                IBarCodeSelect frm = createBarCodeSelect(model, PosSaleWay.Return, listSaleFlow);
                                if (1 == frm.GetBatchCount() && frm.OneBatchVerification())
                                {
                                    model.item_barcode = frm.ItemBarCode;
                                    model.produce_date = frm.ProduceDate;
                                    model.valid_date = frm.ValidDate;
                                    break;
                                }
                                if (DialogResult.OK == frm.ShowDialog())
                                {
                                    model.item_barcode = frm.ItemBarCode;
                                    model.produce_date = frm.ProduceDate;
                                    model.valid_date = frm.ValidDate;
                                    break;
                                }
                                if (DialogResult.Yes == MessageBox.Show("确认不赠送批次商品？", RetailGlobal.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                {
                                    bFlags = true;
                                    break;
                                }
                            }
                        }

                        // Cleared for the same reason as in the first overload, since the flag
                        // outlives each row.
                        if (bFlags)
                        {
                            bFlags = false;
                            continue;
                        }

                        // Same sn lookup as above: a BARCODE2 key holding ItemNo makes the ratio
                        // come from R2.
                        int sn = 1;
                        foreach (KeyValuePair<string, string> kvp in planModel.DicParm)
                        {
                            if (kvp.Key.Contains("BARCODE") && (kvp.Value == ItemNo))
                            {
                                sn = SIString.TryInt(kvp.Key.Remove(0, 7));
                                break;
                            }
                        }

                        //促销或赠送
                        model.sell_way = 'C';
                        PubAssistanceFunc.SetResultToSaleflowForTot(planModel, model, 0);
                        listSaleFlow.Add(model);
                        // The same object goes into both lists, so later changes to it, such as
                        // tagging or a split below, show in both; clones made below are added only
                        // to listSaleFlow.
                        SaleFlowBak.Add(model);
                        Decimal ly = SIString.TryDec(planModel.DicParm["R" + sn]);

                        if (ly == 0)
                        {
                            throw new Exception(string.Format("促销方案：{0}，存在异常数据，请到软件后台重新设置。", planModel.plan_no));
                        }

                        // As in the overload above, the limit is ceil(Qty / Rn) × T1, so Qty 3, R 2
                        // and T1 5 give 10, and with several gifts the largest limit is kept.
                        L_result = Math.Max(L_result, Math.Ceiling(Qty / ly) * SIString.TryDec(planModel.DicParm["T1"]));
                        bFlag = true;
                    }
                }
            }

            if (bFlag)
            {
                List<t_rm_saleflow> extlist = new List<t_rm_saleflow>();
                // Walks the sale lines with the same range filter and split rules as the first
                // overload.
                foreach (t_rm_saleflow sion in listSaleFlow)
                {
                    if (L_result <= 0)
                    {
                        break;
                    }
                    if (planModel != null)
                    {
                        //对应赠送方式
                        #region 增加促销条件不同判断
                        if (planModel.range_flag != "A")
                        {
                            if (planModel.range_flag == "B")
                            {
                                String Brand = planModel.DicParm["BRAND1"];
                                String iBrand = sion.item_brand;
                                if (!RetailGlobal.OpenBrandOneLevel6bit)
                                {
                                    iBrand = sion.item_brand.SubChar(Brand.Length);
                                }
                                if (Brand != iBrand)
                                {
                                    continue;
                                }
                            }
                            else if (planModel.range_flag == "C")
                            {
                                String Cls = planModel.DicParm["CLS1"];
                                String Cls1 = sion.item_clsno;
                                if (sion.item_clsno.Length > Cls.Length)
                                {
                                    Cls1 = sion.item_clsno.Substring(0, Cls.Length);
                                }
                                else
                                {
                                    Cls = Cls.Substring(0, sion.item_clsno.Length);
                                }
                                if (Cls != Cls1)
                                {
                                    continue;
                                }

                            }
                            else if (planModel.range_flag == "I")
                            {
                                String Item = planModel.DicParm["ITEM1"];
                                if (sion.item_no != Item)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }
                        #endregion

                        t_rm_plan_master_extend extend = new t_rm_plan_master_extend();
                        extend.PlanModel = planModel;
                        extend.has_spe_price = Math.Round(sion.sale_price, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                        if (sion.sale_qnty <= L_result)
                        {
                            sion.CurPlan = extend;
                            sion.TotPlan.Add(extend);

                            L_result = L_result - sion.sale_qnty;
                        }
                        else
                        {
                            t_rm_saleflow export = sion.Clone() as t_rm_saleflow;
                            export.sale_qnty = L_result;
                            export.sale_money = export.sale_qnty * export.sale_price;
                            export.source_money = export.sale_qnty * export.source_price; //进价小计
                            export.CurPlan = extend;

                            sion.sale_qnty = sion.sale_qnty - L_result;
                            sion.sale_money = sion.sale_qnty * sion.sale_price;
                            sion.source_money = sion.sale_qnty * sion.source_price; //进价小计

                            // As in the overload above, the clone uses up the remaining limit.
                            L_result = 0;
                            export.TotPlan.Add(extend);
                            extlist.Add(export);
                        }

                    }
                }
                // Deferred for the same reason as above: listSaleFlow can't grow while it is
                // enumerated.
                foreach (t_rm_saleflow ion in extlist)
                {
                    listSaleFlow.Add(ion);
                }
            }
            return true;
        }
    }
}
