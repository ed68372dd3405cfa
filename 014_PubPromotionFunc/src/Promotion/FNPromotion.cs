/*
 * Applies a spend-threshold gift promotion. After a barcode check, the cashier picks gift items in
 * a send dialog, and batch-tracked items either get a batch chosen or are dropped. The plan's gift
 * amount is then split across the remaining rows, which are appended to listSaleFlow as new sale
 * rows. Two passes run over the dialog's ArrSelectedRow array: the first counts rows, sums unit
 * prices and nulls rejected rows, and the second relies on those nulls and totals to rebuild and
 * price each row. A final pass tags rows that are within the range and the T2 money limit with the
 * plan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PubPromotionFunc.Commen;
using PubPromotionFunc.Implement;
using EVMETOR.MODEL;
using System.Windows.Forms;

namespace PubPromotionFunc.Promotion
{
    /// <summary>
    ///满m(表达式)送菜N(表达式)元【后付现、净价】.
    /// </summary>
    public class FNPromotion
    {
        /// <summary>
        /// 满m(表达式)送菜N(表达式)元【后付现、净价】.
        /// </summary>
        /// <param name="listSaleFlow">促销商品记录集</param>
        /// <param name="allModel">全场统计</param>
        /// <param name="listCls">类别统计</param>
        /// <param name="listBrand">品牌统计</param>
        /// <param name="listItem">单品统计（最好将小计、商品送到去除）</param>
        /// <param name="planModel">促销细则</param>
        /// <param name="createSend">加载刷卡送货窗体</param>
        /// <param name="createBarCodeSelect">加载商品批次选择窗体</param>
        /// <returns>true 成功返回 false执行失败</returns>
        public static bool ExecResultOfTOTForFI(List<t_rm_saleflow> listSaleFlow, GroupModel allModel, List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel listItem, t_rm_plan_master planModel, Func<t_rm_plan_master, GroupModel, List<t_rm_saleflow>, ISend> createSend, Func<t_rm_saleflow, PosSaleWay, List<t_rm_saleflow>, IBarCodeSelect> createBarCodeSelect)
        {
            string strItemNo = string.Empty;
            decimal curSaleQty = new decimal(0);
            //满送商品金额
            decimal MSMoney = new decimal(0);
            //累计赠送商品金额
            decimal totMoney = new decimal(0);
            //累计消费商品原价
            decimal totSoure = new decimal(0);
            //赠送商品种类计数
            int i = 0;


            // When the barcode check for this plan row fails, nothing is changed and false tells
            // the caller the promotion was not applied.
            if (!RetailGlobal.Bll.CheckSendBarcode(planModel.plan_no, planModel.row_id))
            {
                return false;
            }
            // For W and O ranges the gift amount comes from the parameter named by rule_para,
            // falling back to T1. Other ranges use T1, or zero when T1 is absent.
            if (planModel.range_flag == "W" || planModel.range_flag == "O")
            {
                if (planModel.DicParm.ContainsKey(planModel.rule_para))
                    MSMoney = SIString.TryDec(planModel.DicParm[planModel.rule_para]);
                else
                    MSMoney = SIString.TryDec(planModel.DicParm["T1"]);

            }
            else if (planModel.DicParm.ContainsKey("T1"))
                MSMoney = SIString.TryDec(planModel.DicParm["T1"]);
            else
                MSMoney = new decimal(0);
            // The send dialog gets a null group. Its ArrSelectedRow array is read after the modal
            // ShowDialog returns, and a null entry there marks a row removed by this method.
            ISend sendFrm = createSend.Invoke(planModel,null, listSaleFlow);
            sendFrm.ShowDialog();

            // A null array means there is no selection result, so false is returned and
            // listSaleFlow is left untouched.
            if (sendFrm.ArrSelectedRow == null)
            {
                return false;
            }
            //记录赠送商品是否实际赠送（主要用于不赠送批次商品需重新计算赠送金额）
            bool isSend = false;

            //赠送金额
            decimal nSend = new decimal(0);
            bool isDelRow = false;
            // First pass: i counts usable rows and totSoure sums their unit sale_price, not price
            // times quantity. Both are used later to split MSMoney.
            if (sendFrm.ArrSelectedRow.Length > 0)
            {
                for (int j = 0; j < sendFrm.ArrSelectedRow.Length; j++)
                {
                    if (sendFrm.ArrSelectedRow[j] != null)
                    {
                        i++;
                        strItemNo = SIString.TryStr(sendFrm.ArrSelectedRow[j].Cells["item_no"].Value);
                        curSaleQty = SIString.TryDec(sendFrm.ArrSelectedRow[j].Cells["real_qty"].Value, new decimal(1));
                        t_rm_saleflow itemSaleFlow = RetailGlobal.Bll.GetItemInfo(RetailGlobal.BranchNo, strItemNo, curSaleQty, RetailGlobal.PrtItemName == "4", RetailGlobal.VipPriceType);
                        if (itemSaleFlow == null)
                        {
                            // A row whose item can't be loaded is nulled so the lastRow scan and
                            // the second pass skip it, and i is decremented to undo its count.
                            sendFrm.ArrSelectedRow[j] = null;
                            i--;
                            continue;
                        }
                        //根据VIP和原价类型选择的是原价还是VIP价，最终改变的应该是售价
                        //将原价金额赋值
                        totSoure += SIString.TryDec(itemSaleFlow.sale_price);
                        //此处限制了批次商品必须选择一个可退批次
                        if (itemSaleFlow.stock_type == "P")
                        {
                            // isDelRow stays true unless a batch is confirmed. A Yes in the
                            // confirmation leaves the loop with it still true, while a No opens a
                            // fresh batch form.
                            isDelRow = true;
                            while (true)
                            {
                                IBarCodeSelect batchForm = createBarCodeSelect.Invoke(itemSaleFlow, PosSaleWay.Return, listSaleFlow);
                                // A single batch that passes OneBatchVerification is taken without
                                // showing the form. Its barcode and dates are copied to both the
                                // item and the grid row, because the second pass reads them back
                                // from the row.
                                if (batchForm.GetBatchCount() == 1 && batchForm.OneBatchVerification())
                                {
                                    itemSaleFlow.item_barcode = batchForm.ItemBarCode;
                                    itemSaleFlow.produce_date = batchForm.ProduceDate;
                                    itemSaleFlow.valid_date = batchForm.ValidDate;
                                    sendFrm.ArrSelectedRow[j].Cells["item_barcode"].Value = batchForm.ItemBarCode;
                                    sendFrm.ArrSelectedRow[j].Cells["produce_date"].Value = batchForm.ProduceDate;
                                    sendFrm.ArrSelectedRow[j].Cells["valid_date"].Value = batchForm.ValidDate;
                                    isDelRow = false;
                                    break;
                                }
                                DialogResult dialogResult = batchForm.ShowDialog();
                                if (dialogResult == DialogResult.OK)
                                {
                                    itemSaleFlow.item_barcode = batchForm.ItemBarCode;
                                    itemSaleFlow.produce_date = batchForm.ProduceDate;
                                    itemSaleFlow.valid_date = batchForm.ValidDate;
                                    sendFrm.ArrSelectedRow[j].Cells["item_barcode"].Value = batchForm.ItemBarCode;
                                    sendFrm.ArrSelectedRow[j].Cells["produce_date"].Value = batchForm.ProduceDate;
                                    sendFrm.ArrSelectedRow[j].Cells["valid_date"].Value = batchForm.ValidDate;
                                    isDelRow = false;
                                    break;
                                }
                                // Declining the batch form asks whether to skip this gift.
                                // Answering No repeats the loop with a new form.
                                if (MessageBox.Show("确认不赠送批次商品？", RetailGlobal.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    break;
                                }
                            }
                            // A dropped batch row is nulled and its price and count are removed,
                            // so it takes no share of MSMoney.
                            if(isDelRow)
                            {
                                sendFrm.ArrSelectedRow[j] = null;
                                isDelRow = false;
                                i--;
                                totSoure -= SIString.TryDec(itemSaleFlow.sale_price);
                            }
                        }
                    }

                }
                // With no usable rows, i is forced to 1 so the even split can't divide by zero.
                // For example, MSMoney 20 over 4 rows gives 5 each.
                if (i == 0)
                    i = 1;
                nSend = MSMoney / (decimal)i;//修改前单品计算赠送金额，改为折中处理（金额除以行数）
            }
            // lastRow is the highest index that is still non-null and has a quantity other than
            // zero; an unparseable quantity counts as 1 through TryDec's fallback. That row
            // receives the remainder of MSMoney.
            int lastRow = -1;
            for (int k = 0; k < sendFrm.ArrSelectedRow.Length; k++)
            {
                if (sendFrm.ArrSelectedRow[k] != null && SIString.TryDec(sendFrm.ArrSelectedRow[k].Cells["real_qty"].Value, new decimal(1)) != new decimal(0))
                    lastRow = k;
            }
            // Second pass builds the appended sale rows. Item info is fetched again here, so the
            // batch values from the first pass reach the item only through the grid cells.
            for (int j = 0; j < sendFrm.ArrSelectedRow.Length; j++)
            {
                if (sendFrm.ArrSelectedRow[j] != null)
                {
                    strItemNo = SIString.TryStr(sendFrm.ArrSelectedRow[j].Cells["item_no"].Value);
                    curSaleQty = SIString.TryDec(sendFrm.ArrSelectedRow[j].Cells["real_qty"].Value, new decimal(1));
                    // A zero quantity skips the row, matching the lastRow scan above.
                    if (curSaleQty == new decimal(0))
                        continue;

                    t_rm_saleflow itemSaleFlow = RetailGlobal.Bll.GetItemInfo(RetailGlobal.BranchNo, strItemNo, curSaleQty, RetailGlobal.PrtItemName == "4", RetailGlobal.VipPriceType);
                    if (itemSaleFlow != null)
                    {
                        //对于调整了方案后，重新录入的商品名称需要重新格式化！
                        itemSaleFlow.last_item_name = RetailGlobal.Bll.ItemNameFormat(itemSaleFlow.item_no, itemSaleFlow.item_name);
                        //根据VIP和原价类型选择的是原价还是VIP价，最终改变的应该是售价
                        decimal itemPrice = SIString.TryDec(itemSaleFlow.sale_price);
                        //赠送商品销售方式强制为正常销售。
                        if (MSMoney == new decimal(0))
                        {
                            // With no gift amount, the row is marked sell_way 'C', and
                            // FRPromotion's reduction skips rows marked that way.
                            itemSaleFlow.sell_way = 'C';
                        }
                        itemSaleFlow.shift_no = "C";
                        //折中处理（金额除以行数）
                        if (totSoure == new decimal(0))
                        {
                            // When totSoure is zero, the amount is split evenly by the row count
                            // i.
                            if (i == 0)
                                i = 1;
                            nSend = MSMoney / (decimal)i;
                        }
                        else
                        {
                            // Otherwise the share is proportional to the row's unit price, and the
                            // row at lastRow takes what is left. For example, MSMoney 10 with
                            // prices 3 and 7 gives 3, then 10 − 3 = 7.
                            if (itemPrice == new decimal(0))
                                nSend = new decimal(0);
                            else
                                nSend = MSMoney * (itemPrice / totSoure);
                        }
                        //最后一行除不尽的倒挤进行
                        if (j == lastRow)
                            nSend = MSMoney - totMoney;
                        if (itemSaleFlow.stock_type == "P")
                        {
                            //加上并判断批号吧
                            itemSaleFlow.item_barcode = SIString.TryStr(sendFrm.ArrSelectedRow[j].Cells["item_barcode"].Value);
                            // Batch rows read the barcode and dates back from the grid cells
                            // filled in the first pass. Unparseable dates become
                            // RetailGlobal.DefDateTime.
                            itemSaleFlow.produce_date = SIString.TryDateTime(sendFrm.ArrSelectedRow[j].Cells["produce_date"].Value, RetailGlobal.DefDateTime);
                            itemSaleFlow.valid_date = SIString.TryDateTime(sendFrm.ArrSelectedRow[j].Cells["valid_date"].Value, RetailGlobal.DefDateTime);
                        }
                        itemSaleFlow.sale_man = RetailGlobal.SaleMan;
                        itemSaleFlow.sale_qnty = curSaleQty;

                        // The amount is rounded to the number of decimals given by the digit at
                        // index 1 of PosSaleAmtPointF. totMoney keeps the unrounded share, so the
                        // last row's remainder is computed from unrounded values.
                        itemSaleFlow.sale_money = Math.Round(nSend, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        // The plan result is applied with a reduction of 0, because the gift
                        // amount is already in sale_money.
                        PubAssistanceFunc.SetResultToSaleflowForTot(planModel, itemSaleFlow, 0);

                        totMoney = nSend + totMoney;
                        // Gift rows are appended to the caller's own list, so the tagging loop
                        // below also visits them.
                        listSaleFlow.Add(itemSaleFlow);
                        isSend = true;
                    }
                }
            }
            // Tagging runs only if at least one gift row was added. Each tagged row's sale_money
            // is taken from the T2 limit, and the row that exhausts the limit is still tagged. For
            // example, a limit of 50 with rows of 30 and 40 tags both and stops before a third
            // row.
            if (isSend)
            {
                decimal nLimitMoney = SIString.TryDec(planModel.DicParm["T2"]);
                foreach (var flow in listSaleFlow)
                {
                    if (nLimitMoney <= new decimal(0))
                    {
                        break;
                    }
                    if (planModel != null)
                    {
                        if (planModel.range_flag != "A")
                        {
                            if (planModel.range_flag == "B")
                            {
                                //进行品牌匹配

                                string strNo = planModel.DicParm["BRAND1"];
                                // Unless OpenBrandOneLevel6bit is set, the row's brand is cut by
                                // SubChar to BRAND1's length before comparing, so a brand that
                                // starts with BRAND1 matches.
                                string fbrand = flow.item_brand;
                                if (!RetailGlobal.OpenBrandOneLevel6bit)
                                    fbrand = SIString.SubChar(flow.item_brand, strNo.Length);
                                if (strNo != fbrand)
                                    continue;
                            }
                            else if (planModel.range_flag == "C")
                            {
                                //进行类别匹配
                                string strCls = planModel.DicParm["CLS1"];
                                // Both class codes are cut to the shorter length before comparing,
                                // so either one being a leading part of the other is a match. For
                                // example, CLS1 '01' matches '0102', and CLS1 '0102' matches '01'.
                                string fitem_clsno = flow.item_clsno;
                                if (flow.item_clsno.Length > strCls.Length)
                                    fitem_clsno = flow.item_clsno.Substring(0, strCls.Length);
                                else
                                    strCls = strCls.Substring(0, flow.item_clsno.Length);
                                if (strCls != fitem_clsno)
                                    continue;
                            }
                            else if (planModel.range_flag == "I" && planModel.DicParm != null && planModel.DicParm.Count > 0)
                            {
                                //单品匹配
                                if (!planModel.DicParm.Any(p => p.Key.Length >= 4 && p.Key.Substring(0, 4).Equals("ITEM") && p.Value == flow.item_no))
                                {
                                    // The row is skipped unless some parameter whose key starts
                                    // with ITEM has this row's item_no as its value.
                                    continue;
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }
                        t_rm_plan_master_extend tot = new t_rm_plan_master_extend();
                        tot.PlanModel = planModel;
                        // has_spe_price keeps the row's sale_price, rounded to the price decimals
                        // taken from index 1 of PosSalePrcPointF.
                        tot.has_spe_price = Math.Round(flow.sale_price, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                        // The row's sale_money is taken from the remaining limit. A row larger
                        // than what remains drops the limit to zero, which ends the loop at the
                        // next row.
                        if (flow.sale_money <= nLimitMoney)
                        {
                            nLimitMoney -= flow.sale_money;
                        }
                        else
                        {
                            nLimitMoney = new decimal(0);
                        }
                        // The same record becomes the row's current plan and is also added to
                        // TotPlan.
                        flow.CurPlan = tot;
                        flow.TotPlan.Add(tot);
                    }
                }
            }
            // True is returned whenever the dialog returned an array, even if every selected row
            // was dropped.
            return true;
        }
    }
}
