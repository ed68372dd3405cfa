/*
 * Applies a PQ price rule to the sale lines of one item. The plan gives a target price R1 and a
 * threshold quantity T1. Once enough qualifying quantity is on the sale, each qualifying line
 * priced above R1 goes to PubAssistanceFunc.SetResultToSaleflow with that price.
 * ExecResultOfAddForPQ targets the item named by the plan's ITEM1 parameter, while
 * ExecResultOfReduceForPQ targets curSale's item and rounds R1 to the POS price precision. Both
 * narrow counting and repricing to listed barcodes when the rule is "PQ" with other_para "1".
 */
using System;
using System.Collections.Generic;
using PubPromotionFunc.Commen;
using EVMETOR.MODEL;

namespace PubPromotionFunc.Promotion
{
    /// <summary>
    /// 产品分类加价优惠方案
    /// </summary>
    public static class PQPromotion 
    {
        /// <summary>
        /// 产品分类 加价 
        /// </summary>
        /// <param name="listSaleFlow">销售</param>
        /// <param name="curSale">当前销售</param>
        /// <param name="planModel">优惠方案</param>
        /// <returns>获取优惠方案否成功</returns>
        public static bool ExecResultOfAddForPQ(List<t_rm_saleflow> listSaleFlow, GroupModel allModel,
            List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel itemModel, t_rm_saleflow curSale, t_rm_plan_master planModel)
        {
            #region 参数验证

            // Only plans with range_flag "I" apply. R1 must be nonzero and below curSale's price,
            // e.g. R1 8 against a price of 10 passes while R1 10 returns false.
            if (planModel.range_flag != "I")
            {
                return false;
            }
                

            //商品折后价格（仅当产品分分类增加加价优惠类型生效）
            decimal R1 = 0;
            if (planModel.DicParm.ContainsKey("R1"))
            {
                R1 = SIString.TryDec(planModel.DicParm["R1"]);
            }
            if (R1 == 0){return false;}

            if (R1 >= curSale.sale_price) { return false; }

             //条件商品数量（如果填入条件商品，则必须达到该数量加价优惠才生效）
            decimal T1 = 0;
            if (planModel.DicParm.ContainsKey("T1"))
            {
                T1 = SIString.TryDec(planModel.DicParm["T1"]);
            }
            // T1 and ITEM1 are both required here; a zero or missing T1, or an empty ITEM1,
            // returns false before any line is touched.
            if (T1 == 0) { return false; }
            //条件商品（如果填入条件商品，则必须达到该数量加价优惠才生效）
            string ITEM1 = string.Empty;
            if (planModel.DicParm.ContainsKey("ITEM1"))
            {
                ITEM1 = planModel.DicParm["ITEM1"];
            }
            if (string.IsNullOrEmpty(ITEM1)) { return false; }
            //计算单品的销售数量
            decimal curQty = 0;
            if (planModel.rule_no == "PQ" && planModel.other_para == "1")
            {
                foreach (t_rm_saleflow item0 in listSaleFlow)
                {
                    if (item0.sale_price != 0
                        && item0.Gift_type != "1"
                        && item0.suit_flag != "N"
                        && PubAssistanceFunc.CheckProYearSeason(planModel, item0)
                        && PubAssistanceFunc.CheckExcludeItem(planModel, item0)
                        && item0.item_no.Equals(ITEM1))
                    {
                        // In barcode mode a line counts only when its item and barcode match a
                        // BarDcm entry, and its quantity is added once for each matching entry.
                        foreach (PalnBarCode tempBC in planModel.BarDcm)
                        {
                            if (item0.item_no == tempBC.item_no && item0.item_barcode == tempBC.BarCode)
                            {
                                curQty = curQty + item0.sale_qnty;
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (t_rm_saleflow item0 in listSaleFlow)
                {
                    if (item0.sale_price != 0
                        && item0.Gift_type != "1"
                        && item0.suit_flag != "N"
                        && PubAssistanceFunc.CheckProYearSeason(planModel, item0)
                        && PubAssistanceFunc.CheckExcludeItem(planModel, item0)
                        && item0.item_no.Equals(ITEM1))
                    {
                        curQty = curQty + item0.sale_qnty;
                    }
                }
            }
            #endregion
            #region 执行

            // Below the threshold nothing changes, e.g. T1 of 3 with 2 qualifying units returns
            // false.
            if (curQty < T1)
            {
                return false;
            }
            //遍历
            foreach (t_rm_saleflow item in listSaleFlow)
            {
                if (item.sale_price != 0
                    && item.Gift_type != "1"
                    && item.suit_flag != "N"
                        && PubAssistanceFunc.CheckProYearSeason(planModel, item)
                        && PubAssistanceFunc.CheckExcludeItem(planModel, item))
                {
                    // Repricing uses the same line filter as the count and touches only ITEM1
                    // lines priced above R1, so lines already at or below R1 keep their price.
                    if (item.sale_price > R1
                        && item.item_no.Equals(ITEM1))
                    {
                        //不加
                        if (item.sale_price <= R1)
                        {
                            continue;
                        }
                        if (planModel.rule_no == "PQ" && planModel.other_para == "1")
                        {
                            foreach (PalnBarCode tempBC in planModel.BarDcm)
                            {
                                if (item.item_no == tempBC.item_no && item.item_barcode == tempBC.BarCode)
                                {
                                    PubAssistanceFunc.SetResultToSaleflow(planModel, item, R1);
                                }
                            }
                        }
                        else
                        {
                            PubAssistanceFunc.SetResultToSaleflow(planModel, item, R1);
                        }
                    }
                }
            }
            #endregion

            // True means the threshold was met, even if no line was above R1.
            return true;
        }

        /// <summary>
        /// 产品分类 减价 
        /// </summary>
        /// <param name="listSaleFlow">销售</param>
        /// <param name="curSale">当前销售</param>
        /// <param name="master">优惠方案</param>
        /// <returns>获取优惠方案否成功</returns>
        public static bool ExecResultOfReduceForPQ(List<t_rm_saleflow> listSaleFlow, t_rm_saleflow curSale, t_rm_plan_master master)
        {
            //商品折后价格（仅当产品分分类增加加价优惠类型生效）
            decimal R1 = 0;
            if (master.DicParm.ContainsKey("R1"))
            {
                R1 = SIString.TryDec(master.DicParm["R1"]);
            }
            // Only R1 is required; when T1 is absent it stays 0, so the threshold check below
            // passes for any count.
            if (R1 == 0) { return false; }

            //条件商品数量（如果填入条件商品，则必须达到该数量加价优惠才生效）
            decimal T1 = 0;
            if (master.DicParm.ContainsKey("T1"))
            {
                T1 = SIString.TryDec(master.DicParm["T1"]);
            }
            //计算单品的销售数量
            decimal curQty = 0;
            if (master.rule_no == "PQ" && master.other_para == "1")
            {
                foreach (t_rm_saleflow item0 in listSaleFlow)
                {
                    if (item0.sale_price != 0
                        && item0.Gift_type != "1"
                        && item0.suit_flag != "N"
                        && PubAssistanceFunc.CheckProYearSeason(master, item0)
                        && PubAssistanceFunc.CheckExcludeItem(master, item0)
                        && item0.item_no.Equals(item0.item_no))
                    {
                        foreach (PalnBarCode tempBC in master.BarDcm)
                        {
                            // In barcode mode the item number compared with BarDcm is curSale's,
                            // while the barcode is the counted line's own.
                            if (curSale.item_no == tempBC.item_no && item0.item_barcode == tempBC.BarCode)
                            {
                                curQty = curQty + item0.sale_qnty;
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (t_rm_saleflow item0 in listSaleFlow)
                {
                    // Outside barcode mode, lines are matched to curSale's item through
                    // SIString.CheckString.
                    if (item0.sale_price != 0
                        && item0.Gift_type != "1"
                        && item0.suit_flag != "N"
                        && PubAssistanceFunc.CheckProYearSeason(master, item0)
                        && PubAssistanceFunc.CheckExcludeItem(master, item0)
                        && SIString.CheckString(item0.item_no, curSale.item_no))
                    {
                        curQty = curQty + item0.sale_qnty;
                    }
                }
            }
            // If the threshold is not met, the method still returns true without changing any
            // line; only a zero R1 gives false.
            if (T1 <= curQty)
            {
                #region 查找商品
                foreach (t_rm_saleflow item in listSaleFlow)
                {
                    if (item.sale_price != 0
                        && item.Gift_type != "1"
                        && item.suit_flag != "N"
                        && PubAssistanceFunc.CheckProYearSeason(master, item)
                        && PubAssistanceFunc.CheckExcludeItem(master, item)
                        && SIString.CheckString(item.item_no, curSale.item_no))
                    {
                        //不加
                        if (item.sale_price <= R1)
                        {
                            continue;
                        }
                        // Each repriced line gets a new t_rm_plan_master_extend whose PlanModel is
                        // the master itself, carrying the rounded price into SetResultToSaleflow.
                        t_rm_plan_master_extend item1 = new t_rm_plan_master_extend();
                        item1.PlanModel = master;
                        if (master.rule_no == "PQ" && master.other_para == "1")
                        {
                            foreach (PalnBarCode tempBC in master.BarDcm)
                            {
                                if (curSale.item_no == tempBC.item_no && item.item_barcode == tempBC.BarCode)
                                {
                                    // R1 is rounded to the number of decimals given by the second
                                    // character of RetailGlobal.PosSalePrcPointF. With a value
                                    // such as "F2" that is 2, so 9.876 becomes 9.88.
                                    item1.has_spe_price = Math.Round(R1, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                                    PubAssistanceFunc.SetResultToSaleflow(item1.PlanModel, item, item1.has_spe_price);
                                }
                            }
                        }
                        else
                        {
                            item1.has_spe_price = Math.Round(R1, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                            PubAssistanceFunc.SetResultToSaleflow(item1.PlanModel, item, item1.has_spe_price);
                        }
                    }
                }
                #endregion
            }
            return true;
        }
    }
}
