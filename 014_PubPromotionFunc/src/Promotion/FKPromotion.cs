/*
 * Applies a gift promotion to a sale. It first runs a plan-barcode check and checks that at least
 * one listed item has been bought in its required quantity. It then opens the ISend dialog so the
 * cashier can pick gift rows, and appends each picked gift to listSaleFlow as a new line. A fixed
 * amount M1 from the plan parameters is spread over the gifts by price share. Two passes run over
 * the same ArrSelectedRow array: the first counts gifts, totals their prices and resolves batches,
 * clearing dropped rows so the second pass, which builds and prices the lines, skips them.
 */
using PubPromotionFunc.Commen;
using PubPromotionFunc.Implement;
using EVMETOR.MODEL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PubPromotionFunc.Promotion
{
    public class FKPromotion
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
        /// <param name="createSend"></param>
        /// <param name="createBarCodeSelect"></param>
        /// <returns></returns>
        public static bool ExecResultOfTOTForFK(List<t_rm_saleflow> listSaleFlow, GroupModel allModel,
                    List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel listItem, t_rm_plan_master planModel, Func<t_rm_plan_master, GroupModel, List<t_rm_saleflow>, ISend> createSend, Func<t_rm_saleflow, PosSaleWay, List<t_rm_saleflow>, IBarCodeSelect> createBarCodeSelect)
        {
            string ItemNo = string.Empty;
            decimal SaleQty = 0;
            // M1 is the total amount spread over all gifts and R1 the share of the current gift.
            // SumItemMoney is the summed unit price of the gifts kept by the first pass, and
            // SumGetMoney the shares already handed out in the second pass.
            decimal M1 = 0, R1 = 0, SumGetMoney = 0, SumItemMoney = 0;
            // n ends as the number of gifts kept. GiftNo counts gifts priced so far, so the gift
            // where GiftNo reaches n can take the remainder of M1.
            int n = 0, GiftNo = 0;
            // A failed check returns false before any dialog is shown or any line is added.
            if (!RetailGlobal.Bll.CheckSendBarcode(planModel.plan_no, (Decimal)planModel.row_id))
            { return false; };
            #region 参加单品
            int ItemQty = 0;
            bool ItemInPlan = false;
            Dictionary<string, int> DicItem = new Dictionary<string, int>();
            int i = 1;
            // Each key containing "MITEM" gives an item number, and its required quantity is read
            // from "NIT" plus a running counter. The counter follows the order in which MITEM keys
            // are enumerated, not a number inside the key. A repeated item number makes
            // Dictionary.Add throw, and a non-numeric NIT value makes int.Parse throw.
            foreach (string strName in planModel.DicParm.Keys)
            {
                if (strName.Contains("MITEM"))
                {
                    DicItem.Add(planModel.DicParm[strName], int.Parse(planModel.DicParm["NIT" + i]));
                    i++;
                }
            }
            // ItemQty is reset for each item, so only that item's quantity counts toward its
            // threshold. One matching item reaching its threshold is enough to qualify.
            foreach (string item in DicItem.Keys)
            {
                ItemQty = 0;
                foreach (t_rm_saleflow model in listSaleFlow)
                {
                    if (model.item_no == item)
                    {
                        // Convert.ToInt32 rounds a decimal quantity to the nearest whole number,
                        // with halves going to even, so 2.5 counts as 2.
                        ItemQty += Convert.ToInt32(model.sale_qnty);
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
            // For ranges "W" and "O" the amount comes from the parameter named by rule_para,
            // falling back to "T1". Other ranges use "T1", or 0 when it is absent.
            if (planModel.range_flag == "W" || planModel.range_flag == "O")
            {
                if (planModel.DicParm.ContainsKey(planModel.rule_para))
                {
                    M1 = SIString.TryDec(planModel.DicParm[planModel.rule_para]);
                }
                else
                {
                    M1 = SIString.TryDec(planModel.DicParm["T1"]);
                }
            }
            else
            {
                if (planModel.DicParm.ContainsKey("T1"))
                {
                    M1 = SIString.TryDec(planModel.DicParm["T1"]);
                }
                else
                {
                    M1 = 0;
                }
            }


            // The dialog receives the sale lines but no group model. A null ArrSelectedRow returns
            // false with nothing added.
            ISend se = createSend.Invoke(planModel, null, listSaleFlow);
            se.ShowDialog();
            if (se.ArrSelectedRow == null)
            {
                return false;
            }
            bool IsGetAward = false;
            bool TFlag = false;
            if (se.ArrSelectedRow.Length > 0)
            {
                for (int k = 0; k < se.ArrSelectedRow.Length; k++)
                {
                    if (se.ArrSelectedRow[k] != null)
                    {
                        // n is counted up first and taken back whenever a row turns out unusable,
                        // so it ends as the count of gifts that survive the pass.
                        n++;
                        ItemNo = SIString.TryStr(se.ArrSelectedRow[k].Cells["item_no"].Value);
                        SaleQty = SIString.TryDec(se.ArrSelectedRow[k].Cells["real_qty"].Value, 1);
                        // Rows with quantity 0 are not cleared here; the second pass drops them by
                        // the same test.
                        if (SaleQty == 0)
                        {
                            n--;
                            continue;
                        }
                        // An item the lookup cannot find has its row cleared, so the second pass
                        // ignores it too.
                        t_rm_saleflow s = RetailGlobal.Bll.GetItemInfo(RetailGlobal.BranchNo, ItemNo, SaleQty, RetailGlobal.PrtItemName == "4", RetailGlobal.VipPriceType);
                        if (s == null)
                        {
                            n--;
                            se.ArrSelectedRow[k] = null;
                            continue;
                        }
                        // Only the unit price is summed, not price times quantity, so the shares
                        // in the second pass are weighted by price alone.
                        SumItemMoney += SIString.TryDec(s.sale_price, 0);
                        //按批次赠送
                        if (s.stock_type == "P")
                        {
                            bool BatchSelected = false;
                            // Loops until a batch is chosen or the cashier confirms giving no
                            // batch. Failing the single-batch check opens the selector.
                            while (true)
                            {
                                IBarCodeSelect FBarCodeSelect = createBarCodeSelect.Invoke(s, PosSaleWay.Return, listSaleFlow);
                                if (FBarCodeSelect.GetBatchCount() == 1 && FBarCodeSelect.OneBatchVerification())
                                {
                                    // The batch is written both to the looked-up line and to the
                                    // grid row. The second pass rebuilds the line from a fresh
                                    // lookup and reads the batch back from the row cells.
                                    s.item_barcode = FBarCodeSelect.ItemBarCode;
                                    s.produce_date = FBarCodeSelect.ProduceDate;
                                    s.valid_date = FBarCodeSelect.ValidDate;

                                    se.ArrSelectedRow[k].Cells["item_barcode"].Value = FBarCodeSelect.ItemBarCode;
                                    se.ArrSelectedRow[k].Cells["produce_date"].Value = FBarCodeSelect.ProduceDate;
                                    se.ArrSelectedRow[k].Cells["valid_date"].Value = FBarCodeSelect.ValidDate;
                                    BatchSelected = true;
                                    break;
                                }
                                DialogResult dlr = FBarCodeSelect.ShowDialog();
                                if (dlr == DialogResult.OK)
                                {
                                    s.item_barcode = FBarCodeSelect.ItemBarCode;
                                    s.produce_date = FBarCodeSelect.ProduceDate;
                                    s.valid_date = FBarCodeSelect.ValidDate;

                                    se.ArrSelectedRow[k].Cells["item_barcode"].Value = FBarCodeSelect.ItemBarCode;
                                    se.ArrSelectedRow[k].Cells["produce_date"].Value = FBarCodeSelect.ProduceDate;
                                    se.ArrSelectedRow[k].Cells["valid_date"].Value = FBarCodeSelect.ValidDate;
                                    BatchSelected = true;
                                    break;
                                }
                                // Answering No loops back and opens a fresh selector for the same
                                // gift.
                                var confirm = MessageBox.Show("确认不赠送批次商品？", RetailGlobal.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (confirm == DialogResult.Yes)
                                {//不赠送
                                    break;
                                }
                            }
                            if (!BatchSelected)
                            {
                                // Clearing the row drops this gift from the second pass, so it is
                                // also taken out of n and SumItemMoney.
                                se.ArrSelectedRow[k] = null;
                                n--;
                                SumItemMoney -= SIString.TryDec(s.sale_price, 0);
                                TFlag = true;
                            }
                        }
                        if (TFlag)
                        {
                            TFlag = false;
                            continue;
                        }
                    }
                }
                // With no gift left, n is forced to 1 so the division below cannot be by zero.
                if (n == 0)
                {
                    n = 1;
                }
                // This even split is only a starting value; the second pass recomputes R1 for each
                // gift.
                R1 = M1 / n;
            }
            for (int k = 0; k < se.ArrSelectedRow.Length; k++)
            {
                if (se.ArrSelectedRow[k] != null)
                {
                    ItemNo = SIString.TryStr(se.ArrSelectedRow[k].Cells["item_no"].Value);
                    SaleQty = SIString.TryDec(se.ArrSelectedRow[k].Cells["real_qty"].Value, 1);
                    if (SaleQty == 0)
                    {
                        continue;
                    }
                    // Each gift is looked up again because only the grid rows carry over from the
                    // first pass.
                    t_rm_saleflow s = RetailGlobal.Bll.GetItemInfo(RetailGlobal.BranchNo, ItemNo, SaleQty, RetailGlobal.PrtItemName == "4", RetailGlobal.VipPriceType);
                    if (s != null)
                    {
                        s.last_item_name = RetailGlobal.Bll.ItemNameFormat(s.item_no, s.item_name);
                        decimal Money = SIString.TryDec(s.sale_price, 0);
                        // A zero amount marks the gift with sell_way 'C', and FMPromotion's line
                        // loop skips lines so marked.
                        if (M1 == 0) s.sell_way = 'C';
                        s.shift_no = "C";
                        // If every gift price is zero, gifts split M1 equally. Otherwise each gift
                        // gets M1 times its price over SumItemMoney, and a zero-priced gift gets
                        // 0. Example: M1 = 10 with gifts priced 3 and 1 gives 7.5 to the first;
                        // the second, being the nth, takes 10 - 7.5 = 2.5.
                        if (SumItemMoney == 0)
                        {
                            if (n == 0)
                            {
                                n = 1;
                            }
                            R1 = M1 / n;
                        }
                        else
                        {

                            if (Money == 0)
                                R1 = 0;
                            else
                                R1 = M1 * (Money / SumItemMoney);

                        }
                        // The nth gift processed takes the remainder, so rounding drift lands on
                        // one line.
                        GiftNo++;
                        if (GiftNo == n)
                        {
                            R1 = M1 - SumGetMoney;
                        }
                        if (s.stock_type == "P")
                        {
                            s.item_barcode = SIString.TryStr(se.ArrSelectedRow[k].Cells["item_barcode"].Value);
                            s.produce_date = SIString.TryDateTime(se.ArrSelectedRow[k].Cells["produce_date"].Value, RetailGlobal.DefDateTime);
                            s.valid_date = SIString.TryDateTime(se.ArrSelectedRow[k].Cells["valid_date"].Value, RetailGlobal.DefDateTime);

                        }
                        s.sale_man = RetailGlobal.SaleMan;
                        s.sale_qnty = SaleQty;
                        // The second character of PosSaleAmtPointF gives the number of decimal
                        // places. SumGetMoney below adds the unrounded R1.
                        s.sale_money = Math.Round(R1, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        //已有活动类型--有会员时设置品牌可用券类型
                        PubAssistanceFunc.SetResultToSaleflowForTot(planModel, s, 0);
                        SumGetMoney = R1 + SumGetMoney;
                        // Gift lines join listSaleFlow here, so the plan-linking loop below also
                        // walks over them.
                        listSaleFlow.Add(s);
                        IsGetAward = true;
                    }
                }
            }
            if (IsGetAward)
            {
                // T2 is an amount budget. In-range lines get the plan attached in list order, each
                // lowering T2 by its sale_money, and the loop stops once T2 reaches 0. A line
                // worth more than what is left still gets the plan and drops T2 to 0. Example:
                // with T2 = 50 and lines of 30, 40 and 20, the first two are linked (50, then 20,
                // then 0) and the third is not.
                decimal T2 = SIString.TryDec(planModel.DicParm["T2"]);
                foreach (t_rm_saleflow model in listSaleFlow)
                {
                    if (T2 <= 0)
                    {
                        break;
                    }
                    if (planModel != null)
                    {
                        // Range "A" links every line. "B", "C" and "I" filter lines, and any other
                        // flag skips every line.
                        if (planModel.range_flag != "A")
                        {
                            #region
                            if (planModel.range_flag == "B")
                            {
                                string strBrandNo = planModel.DicParm["BRAND1"];
                                string Brand = model.item_brand;
                                // Unless OpenBrandOneLevel6bit is set, the line's brand is cut by
                                // SIString.SubChar to BRAND1's length before comparing; otherwise
                                // the whole brand must equal BRAND1.
                                if (!RetailGlobal.OpenBrandOneLevel6bit)
                                {
                                    Brand = SIString.SubChar(model.item_brand, strBrandNo.Length);
                                }
                                if (strBrandNo != Brand)
                                {
                                    continue;
                                }
                            }
                            else if (planModel.range_flag == "C")
                            {
                                string cls = planModel.DicParm["CLS1"];
                                string CLS = model.item_clsno;

                                // Class codes compare over their common length. With CLS1 "0102",
                                // a line class "010203" is cut to "0102" and matches; a line class
                                // "01" cuts CLS1 to "01" and matches too.
                                if (model.item_clsno.Length > cls.Length)
                                {
                                    CLS = model.item_clsno.Substring(0, cls.Length);
                                }
                                else
                                {
                                    cls = cls.Substring(0, model.item_clsno.Length);
                                }
                                if (cls != CLS)
                                {
                                    continue;
                                }
                            }
                            else if (planModel.range_flag == "I")
                            {
                                string item = planModel.DicParm["ITEM1"];
                                if (model.item_no != item)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                continue;
                            }
                            #endregion
                        }
                        //赠品设置plan信息

                        t_rm_plan_master_extend tpe = new t_rm_plan_master_extend();//新建PLAN对象
                        tpe.PlanModel = planModel;
                        // has_spe_price keeps the line's price rounded to the decimals given by
                        // the second character of PosSalePrcPointF.
                        tpe.has_spe_price = Math.Round(model.sale_price, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));

                        if (model.sale_money <= T2)
                        {
                            T2 = T2 - model.sale_money;
                        }
                        else
                        {
                            T2 = 0;
                        }

                        //设置活动
                        model.CurPlan = tpe;
                        // CurPlan is replaced, while TotPlan collects every plan linked to the
                        // line.
                        model.TotPlan.Add(tpe);
                    }
                }
            }
            return true;
        }
    }
}
