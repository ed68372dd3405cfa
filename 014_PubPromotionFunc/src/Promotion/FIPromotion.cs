/*
 * Applies a plan that adds the chosen items to the sale at a fixed line amount taken from T1. It
 * then spreads a money limit taken from T2 over sale lines within the plan's range, attaching the
 * plan to each line it reaches. Rows come from the caller, and each added item is appended to both
 * listSaleFlow and SaleFlowBak. Items stocked by batch go through the same selection and confirm
 * loop as in FGPromotion, and declining skips the item.
 */
using System;
using System.Collections.Generic;
using EVMETOR.MODEL;
using System.Windows.Forms;
using PubPromotionFunc.Commen;
using PubPromotionFunc.Implement;

namespace PubPromotionFunc.Promotion
{
    public class FIPromotion
    {
        public static bool ExecResultOfTOTForFI(List<t_rm_saleflow> listSaleFlow, List<t_rm_saleflow> SaleFlowBak, t_rm_plan_master planModel, DataGridViewRow[] arrselectedRow, Func<t_rm_saleflow, PosSaleWay, List<t_rm_saleflow>, IBarCodeSelect> createBarCodeSelect)
        {
            String ItemNo = string.Empty;
            Decimal Qty = 0, L_result = 0, other_result = 0, totMoney = 0, fimoney = 0, exSale = 0;
            int isel = 0;

            // A missing T1 leaves the amount at 0, which also makes every added line take sell_way
            // 'C' below.
            if (planModel.DicParm.ContainsKey("T1"))
            {
                L_result = SIString.TryDec(planModel.DicParm["T1"]);
            }
            else
            {
                L_result = 0;
            }

            // Only a null array returns false; unlike the FG methods there is no CheckSendBarcode
            // gate, and the call returns true even when no item is added.
            if (arrselectedRow == null)
            {
                return false;
            }
            bool bFlag = false;
            bool bFlags = false;

            if (arrselectedRow.Length > 0)
            {
                //累加符合该方案要求的商品的零售金额
                for (int i = 0; i < arrselectedRow.Length; i++)
                {
                    if (arrselectedRow[i] != null)
                    {
                        isel++;
                        ItemNo = SIString.TryStr(arrselectedRow[i].Cells["item_no"].Value);

                        //促销赠送的数量从后台传过来要根据乘数转换
                        Qty = SIString.TryDec(arrselectedRow[i].Cells["real_qty"].Value, 1);
                        t_rm_saleflow model = RetailGlobal.Bll.GetItemInfo(RetailGlobal.BranchNo, ItemNo, Qty, RetailGlobal.PrtItemName == "4", RetailGlobal.VipPriceType);

                        if (model != null)
                        {
                            totMoney = totMoney + SIString.TryDec(model.sale_price, 0);
                        }
                    }
                }

                if (isel == 0)
                {
                    isel = 1;
                }
                other_result = L_result;
            }

            // 取出参加该促销的商品进行处理
            for (int i = 0; i < arrselectedRow.Length; i++)
            {
                if (arrselectedRow[i] != null)
                {
                    ItemNo = SIString.TryStr(arrselectedRow[i].Cells["item_no"].Value);

                    //促销赠送的数量从后台传过来要根据乘数转换
                    Qty = SIString.TryDec(arrselectedRow[i].Cells["real_qty"].Value, 1);
                    // Unlike the FG methods, a zero quantity skips just this row rather than
                    // ending the call.
                    if (Qty == 0)
                    {
                        continue;
                    }
                    t_rm_saleflow model = RetailGlobal.Bll.GetItemInfo(RetailGlobal.BranchNo, ItemNo, Qty, RetailGlobal.PrtItemName == "4", RetailGlobal.VipPriceType);

                    if (model != null)
                    {
                        model.last_item_name = RetailGlobal.Bll.ItemNameFormat(model.item_no, model.item_name);

                        if (model.stock_type == "P")
                        {
                            // Declining a batch sets bFlags, which is cleared just below so only
                            // this item is skipped.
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

                        if (bFlags)
                        {
                            bFlags = false;
                            continue;
                        }

                        exSale = SIString.TryDec(model.sale_price, 0);
                        // sell_way becomes 'C' only for a zero amount; with a nonzero T1 the value
                        // set by the lookup stays.
                        if (L_result == 0)
                        {
                            model.sell_way = 'C';
                        }
                        fimoney = L_result;
                        model.sale_qnty = Qty;
                        // The line total is T1 itself, rounded to the decimals given by the digit
                        // at index 1 of PosSaleAmtPointF, and not multiplied by Qty: T1 9.9 with
                        // Qty 2 gives sale_money 9.9 on a line of quantity 2.
                        model.sale_money = Math.Round(fimoney, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        
                        PubAssistanceFunc.SetResultToSaleflowForTot(planModel, model, 0); 

                        listSaleFlow.Add(model);
                        // Same object in both lists, so tagging it below shows in SaleFlowBak as
                        // well.
                        SaleFlowBak.Add(model);
                        bFlag = true;
                    }
                }
            }

            if (bFlag)
            {
                // T2 is the money limit; once it drops to 0 or below the walk stops, so a T2 of 0
                // tags nothing.
                Decimal bt_result = SIString.TryDec(planModel.DicParm["T2"]);
                foreach (t_rm_saleflow sion in listSaleFlow)
                {
                    if (bt_result <= 0)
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
                        // has_spe_price is the unit price rounded as in FGPromotion.
                        extend.has_spe_price = Math.Round(sion.sale_price, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));

                        // Lines are never split here: a line over the remainder is tagged in full
                        // and drops the limit to 0. With T2 100 and lines of 60 and 50, the first
                        // leaves 40, the second is tagged and leaves 0, and the next line ends the
                        // walk.
                        if (sion.sale_money <= bt_result)
                        {
                            bt_result -= sion.sale_money;
                        }
                        else
                        {
                            bt_result = 0;
                        }

                        // The plan is attached whether or not the line fitted, after the limit has
                        // been reduced.
                        sion.CurPlan = extend;
                        sion.TotPlan.Add(extend);

                    }
                }
            }
            return true;
        }
    }
}
