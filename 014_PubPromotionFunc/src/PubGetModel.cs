/*
 * Sums sales-flow rows into amount and quantity totals for promotion checks: over the whole sale,
 * for a given set of item codes, per item, per class-code prefix and per brand-code prefix. Every
 * aggregator applies the same row filter: it drops 'C' rows, zero-price rows, rows with Gift_type
 * "1" or suit_flag "N", and rows rejected by the two PubAssistanceFunc checks against the plan
 * master. Unless special-price items take part, it also drops rows that fall below a reference
 * price. Rows with sell_way 'B' are subtracted and all others added. Each row's amount is rounded
 * before it is summed, and the second character of RetailGlobal.PosSaleAmtPointF gives the number
 * of decimals. ChangeToString turns any of the returned group lists into a list of its group
 * codes.
 */
using System;
using System.Collections.Generic;
using EVMETOR.MODEL;
using PubPromotionFunc.Commen;

namespace PubPromotionFunc
{
    /// <summary>
    /// Stateless helpers: each call builds fresh totals from the list it is given and reads only
    /// the RetailGlobal settings, so calls can be made in any order.
    /// </summary>
    public static class PubGetModel
    {
        /// <summary>
        /// 取全场实际销售金额及数量
        /// </summary>
        /// <param name="listSaleFlow">销售流水表</param>
        /// <param name="isSource">是否原价计算</param>
        /// <param name="isConSpec">是否特价商品参与</param>
        /// <param name="master">计划主体</param>
        public static GroupModel GetALLModel(List<t_rm_saleflow> listSaleFlow, bool isSource, bool isConSpec, t_rm_plan_master master = null)
        {
            // Sets only Amt and Qty; GroupNo is left unset because this total has no grouping key.
            GroupModel model = new GroupModel();
            decimal amt = 0;
            decimal qty = 0;
            // An empty list gives Amt 0 and Qty 0, not null.
            foreach (t_rm_saleflow saleflow in listSaleFlow)
            {
                // Rows failing any of these conditions are skipped without affecting either total;
                // master is passed through as given, including when it is null.
                if (saleflow.sell_way != 'C' && saleflow.sale_price != 0 && saleflow.Gift_type != "1" && saleflow.suit_flag != "N" && PubAssistanceFunc.CheckProYearSeason(master, saleflow) && PubAssistanceFunc.CheckExcludeItem(master, saleflow))
                {
                    // When special-price items are excluded, the reference price depends on a
                    // global switch: the VIP price when SpecialPlanNoVipPrice is set, otherwise
                    // the source price. Rows priced below the reference are skipped, and a row
                    // priced exactly at it is kept.
                    if (!isConSpec)
                    {
                        if (RetailGlobal.SpecialPlanNoVipPrice)
                        {
                            // The empty branch keeps the row. For example, sale_price 80 with
                            // vip_price 90 is skipped, while sale_price 90 with vip_price 90 is
                            // kept.
                            if (saleflow.sale_price >= saleflow.vip_price)
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (saleflow.sale_price < saleflow.source_price)
                        {
                            continue;
                        }
                    }
                    // A 'B' row reduces both totals, so a sale of 3 units at 30 plus a 'B' row of
                    // 1 unit at 10 gives Amt 20 and Qty 2.
                    if (saleflow.sell_way == 'B')
                    {
                        // isSource picks source_money over sale_money for the amount only; the
                        // quantity is the same either way. Rounding uses Math.Round on decimal,
                        // which rounds midpoints to even: with 2 digits, 2.345 becomes 2.34.
                        // Substring throws if PosSaleAmtPointF has fewer than two characters, and
                        // Convert.ToInt32 throws if that character is not a digit.
                        if (isSource)
                        {
                            //金额
                            amt -= Math.Round(saleflow.source_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        }
                        else
                        {
                            //金额
                            amt -= Math.Round(saleflow.sale_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        }
                        //数量
                        qty -= saleflow.sale_qnty;
                    }
                    else
                    {
                        // All sell_way values other than 'B' are added; 'C' never reaches this
                        // point because the filter has already dropped it.
                        if (isSource)
                        {
                            //金额
                            amt += Math.Round(saleflow.source_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        }
                        else
                        {
                            //金额
                            amt += Math.Round(saleflow.sale_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        }
                        //数量
                        qty += saleflow.sale_qnty;
                    }
                }
            }
            // Because each row is rounded before it is added, the total can differ from rounding
            // the raw sum once. For example, at 0 digits, 0.5 + 0.5 gives 0 + 0 = 0 rather than 1.
            model.Amt = amt;
            model.Qty = qty;
            return model;
        }

        /// <summary>
        /// 根据条件取消售商品的实际售销金额及数量
        /// </summary>
        /// <param name="listSaleFlow">销售流水的ListDataSource</param>
        /// <param name="itemNo">商品编码</param>
        /// <param name="isSource">是否原价计算</param>
        /// <param name="isConSpec">是否特价商品参加</param>
        /// <returns>返回实际销售金额及数量的model</returns>
        public static GroupModel GetItemModel(List<t_rm_saleflow> listSaleFlow, string itemNo, bool isSource, bool isConSpec, t_rm_plan_master master = null)
        {
            // Totals the rows whose item_no matches any of the comma-separated codes in itemNo,
            // returning a single combined model rather than one model per code.
            GroupModel model = new GroupModel();
            decimal amt = 0;
            decimal qty = 0;
            // Split does not trim, so "A, B" yields " B", which matches no item_no that lacks the
            // leading space. A null itemNo throws here.
            string[] itemNoList = itemNo.Split(',');
            // The outer loop runs over the codes and the inner loop over every row, so the filter
            // is re-evaluated for each code. If the same code appears twice in itemNo, its rows
            // are counted twice.
            foreach (var item in itemNoList)
            {
                foreach (t_rm_saleflow saleflow in listSaleFlow)
                {
                    // This is the same eligibility filter as in GetALLModel, so both methods apply
                    // the same rules to the rows that match.
                    if (saleflow.sell_way != 'C' && saleflow.sale_price != 0 && saleflow.Gift_type != "1" && saleflow.suit_flag != "N" && PubAssistanceFunc.CheckProYearSeason(master, saleflow) && PubAssistanceFunc.CheckExcludeItem(master, saleflow))
                    {
                        if (!isConSpec)
                        {
                            if (RetailGlobal.SpecialPlanNoVipPrice)
                            {
                                if (saleflow.sale_price >= saleflow.vip_price)
                                {
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            else if (saleflow.sale_price < saleflow.source_price)
                            {
                                continue;
                            }
                        }
                        // Only the requested code is upper-cased; item_no is compared exactly as
                        // stored. "abc" therefore matches a row with "ABC" but not one with "abc".
                        if (saleflow.item_no == item.ToUpper())
                        {
                            if (saleflow.sell_way == 'B')
                            {
                                if (isSource)
                                {
                                    //金额
                                    amt -= Math.Round(saleflow.source_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                                }
                                else
                                {
                                    //金额
                                    amt -= Math.Round(saleflow.sale_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                                }
                                //数量
                                qty -= saleflow.sale_qnty;
                            }
                            else
                            {
                                if (isSource)
                                {
                                    //金额
                                    amt += Math.Round(saleflow.source_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                                }
                                else
                                {
                                    //金额
                                    amt += Math.Round(saleflow.sale_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                                }
                                //数量
                                qty += saleflow.sale_qnty;
                            }
                        }
                    }
                }
            }
            // GroupNo keeps the whole input string unchanged, commas included, rather than any
            // single matched code.
            model.GroupNo = itemNo;
            model.Amt = amt;
            model.Qty = qty;
            return model;
        }

        /// <summary>
        /// 根据条件取分类实际售销金额及数量
        /// </summary>
        /// <param name="listSaleFlow">销售流水的ListDataSource</param>
        /// <param name="isSource">是否原价计算</param>
        /// <param name="isConSpec">是否特价商品参加</param>
        /// <returns>返回实际销售金额及数量的model List</returns>
        public static List<GroupModel> GetClsModel(List<t_rm_saleflow> listSaleFlow, bool isSource, bool isConSpec, t_rm_plan_master master = null)
        {
            // Each class code is rolled up into all of its two-character prefixes, so one row
            // contributes to several groups. Summing the whole list therefore counts a row once
            // per level; totals must be read per GroupNo.
            List<GroupModel> ClsModelLst = new List<GroupModel>();
            string clsNo = string.Empty;
            foreach (t_rm_saleflow saleflow in listSaleFlow)
            {
                if (saleflow.sell_way != 'C' && saleflow.sale_price != 0 && saleflow.Gift_type != "1" && saleflow.suit_flag != "N" && PubAssistanceFunc.CheckProYearSeason(master, saleflow) && PubAssistanceFunc.CheckExcludeItem(master, saleflow))
                {
                    if (!isConSpec)
                    {
                        if (RetailGlobal.SpecialPlanNoVipPrice)
                        {
                            if (saleflow.sale_price >= saleflow.vip_price)
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (saleflow.sale_price < saleflow.source_price)
                        {
                            continue;
                        }
                    }
                    // item_clsno is not trimmed, so trailing spaces lengthen the code and become
                    // part of every prefix taken from it.
                    clsNo = saleflow.item_clsno;
                    // The prefix length drops by 2 while it stays at least 2. "010203" feeds
                    // "010203", "0102" and "01". The odd "01020" feeds "01020" and "010" but never
                    // "0". A code of length 0 or 1 adds the row to no group.
                    for (int i = clsNo.Length; i >= 2; i -= 2)
                    {
                        // clsNo is overwritten with the shorter prefix on each pass, and the next
                        // pass cuts from that value. This works because each i is never longer
                        // than the current string.
                        clsNo = clsNo.Substring(0, i);
                        // Find is a linear scan, so the cost grows with rows × levels × groups.
                        // The lambda captures clsNo, but it runs at once, so it sees the current
                        // prefix.
                        GroupModel ClsModel = ClsModelLst.Find(o => o.GroupNo == clsNo);
                        if (ClsModel == null)
                        {
                            ClsModel = new GroupModel();
                            ClsModel.GroupNo = clsNo;
                            ClsModelLst.Add(ClsModel);
                        }
                        // The sign and source rules match GetALLModel and are applied separately
                        // at each prefix level, so a 'B' row lowers every ancestor class as well.
                        if (saleflow.sell_way == 'B')
                        {
                            //2011-09-09 isSource区别金额取源价计算，整单取原价是isSource=false
                            if (isSource)
                            {
                                //金额
                                ClsModel.Amt -= Math.Round(saleflow.source_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                            }
                            else
                            {
                                //金额
                                ClsModel.Amt -= Math.Round(saleflow.sale_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                            }
                            //数量
                            ClsModel.Qty -= saleflow.sale_qnty;
                        }
                        else
                        {
                            //2011-09-09 isSource区别金额取源价计算，整单取原价是isSource=false
                            if (isSource)
                            {
                                //金额
                                ClsModel.Amt += Math.Round(saleflow.source_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                            }
                            else
                            {
                                //金额
                                ClsModel.Amt += Math.Round(saleflow.sale_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                            }
                            //数量
                            ClsModel.Qty += saleflow.sale_qnty;
                        }
                    }
                }
            }
            return ClsModelLst;
        }

        /// <summary>
        /// 根据条件取品牌实际售销金额及数量
        /// </summary>
        /// <param name="listSaleFlow">销售流水的ListDataSource</param>
        /// <param name="isSource">是否原价计算</param>
        /// <param name="isConSpec">是否特价商品参加</param>
        /// <returns>返回实际销售金额及数量的model List</returns>
        public static List<GroupModel> GetBrandModel(List<t_rm_saleflow> listSaleFlow, bool isSource, bool isConSpec, t_rm_plan_master master = null)
        {
            // Brand codes are grouped either by prefix rollup or by exact code, depending on
            // OpenBrandOneLevel6bit. The list is ordered by first appearance, with longer prefixes
            // added before shorter ones.
            List<GroupModel> BrandModelLst = new List<GroupModel>();
            GroupModel BrandModel;
            string brandNo = string.Empty;
            foreach (t_rm_saleflow saleflow in listSaleFlow)
            {
                if (saleflow.sell_way != 'C' && saleflow.sale_price != 0 && saleflow.Gift_type != "1" && saleflow.suit_flag != "N" && PubAssistanceFunc.CheckProYearSeason(master, saleflow) && PubAssistanceFunc.CheckExcludeItem(master, saleflow))
                {
                    if (!isConSpec)
                    {
                        if (RetailGlobal.SpecialPlanNoVipPrice)
                        {
                            if (saleflow.sale_price >= saleflow.vip_price)
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (saleflow.sale_price < saleflow.source_price)
                        {
                            continue;
                        }
                    }
                    // Unlike class codes, brand codes are trimmed before grouping, so "AB  " and
                    // "AB" fall into the same group. A null item_brand throws here.
                    brandNo = saleflow.item_brand.Trim();
                    // When the flag is false, prefix rollup is used; when it is true, the else
                    // branch groups by the exact trimmed code only.
                    if (RetailGlobal.OpenBrandOneLevel6bit == false)
                    {
                        // Even-length codes step down by 2 to length 2: "ABCD" feeds "ABCD" and
                        // "AB". An empty code passes this test but the loop does not run, so the
                        // row is recorded nowhere.
                        if (brandNo.Length % 2 == 0)
                        {
                            // This loop leaves brandNo cut to length 2, which is even. That is why
                            // the odd-length test that follows does not fire again for the same
                            // row, and the row is not counted twice.
                            for (int i = brandNo.Length; i >= 2; i -= 2)
                            {
                                brandNo = brandNo.Substring(0, i);
                                BrandModel = BrandModelLst.Find(o => o.GroupNo == brandNo);
                                if (BrandModel == null)
                                {
                                    BrandModel = new GroupModel();
                                    BrandModel.GroupNo = brandNo;
                                    BrandModelLst.Add(BrandModel);
                                }
                                if (saleflow.sell_way == 'B')
                                {
                                    //2011-09-09 isSource区别金额取源价计算，整单取原价是isSource=false
                                    if (isSource)
                                    {
                                        //金额
                                        BrandModel.Amt -= Math.Round(saleflow.source_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                                    }
                                    else
                                    {
                                        //金额
                                        BrandModel.Amt -= Math.Round(saleflow.sale_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                                    }
                                    //数量
                                    BrandModel.Qty -= saleflow.sale_qnty;
                                }
                                else
                                {
                                    //2011-09-09 isSource区别金额取源价计算，整单取原价是isSource=false
                                    if (isSource)
                                    {
                                        //金额
                                        BrandModel.Amt += Math.Round(saleflow.source_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                                    }
                                    else
                                    {
                                        //金额
                                        BrandModel.Amt += Math.Round(saleflow.sale_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                                    }
                                    //数量
                                    BrandModel.Qty += saleflow.sale_qnty;
                                }
                            }
                        }
                        // This test reads brandNo after the even branch may have shortened it, so
                        // it only applies to codes that had odd length from the start.
                        if (brandNo.Length % 2 > 0)
                        {
                            // Odd-length codes step down to length 1: "ABCDE" feeds "ABCDE", "ABC"
                            // and "A". A one-character brand forms a group of its own, whereas a
                            // one-character class code above forms none.
                            for (int i = brandNo.Length; i >= 1; i -= 2)
                            {
                                brandNo = brandNo.Substring(0, i);
                                BrandModel = BrandModelLst.Find(o => o.GroupNo == brandNo);
                                if (BrandModel == null)
                                {
                                    BrandModel = new GroupModel();
                                    BrandModel.GroupNo = brandNo;
                                    BrandModelLst.Add(BrandModel);
                                }
                                if (saleflow.sell_way == 'B')
                                {
                                    //2011-09-09 isSource区别金额取源价计算，整单取原价是isSource=false
                                    if (isSource)
                                    {
                                        //金额
                                        BrandModel.Amt -= Math.Round(saleflow.source_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                                    }
                                    else
                                    {
                                        //金额
                                        BrandModel.Amt -= Math.Round(saleflow.sale_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                                    }
                                    //数量
                                    BrandModel.Qty -= saleflow.sale_qnty;
                                }
                                else
                                {
                                    //2011-09-09 isSource区别金额取源价计算，整单取原价是isSource=false
                                    if (isSource)
                                    {
                                        //金额
                                        BrandModel.Amt += Math.Round(saleflow.source_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                                    }
                                    else
                                    {
                                        //金额
                                        BrandModel.Amt += Math.Round(saleflow.sale_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                                    }
                                    //数量
                                    BrandModel.Qty += saleflow.sale_qnty;
                                }
                            }
                        }
                    }
                    else
                    {
                        // In single-level mode each trimmed brand code is its own group with no
                        // prefix entries, so here summing the list counts each eligible row once.
                        BrandModel = BrandModelLst.Find(o => o.GroupNo == brandNo);
                        if (BrandModel == null)
                        {
                            BrandModel = new GroupModel();
                            BrandModel.GroupNo = brandNo;
                            BrandModelLst.Add(BrandModel);
                        }
                        if (saleflow.sell_way == 'B')
                        {
                            //2011-09-09 isSource区别金额取源价计算，整单取原价是isSource=false
                            if (isSource)
                            {
                                //金额
                                BrandModel.Amt -= Math.Round(saleflow.source_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                            }
                            else
                            {
                                //金额
                                BrandModel.Amt -= Math.Round(saleflow.sale_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                            }
                            //数量
                            BrandModel.Qty -= saleflow.sale_qnty;
                        }
                        else
                        {
                            //2011-09-09 isSource区别金额取源价计算，整单取原价是isSource=false
                            if (isSource)
                            {
                                //金额
                                BrandModel.Amt += Math.Round(saleflow.source_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                            }
                            else
                            {
                                //金额
                                BrandModel.Amt += Math.Round(saleflow.sale_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                            }
                            //数量
                            BrandModel.Qty += saleflow.sale_qnty;
                        }
                    }
                }
            }
            return BrandModelLst;
        }

        /// <summary>
        /// 根据条件取各商品实际售销金额及数量
        /// </summary>
        /// <param name="listSaleFlow">销售流水的ListDataSource</param>
        /// <param name="isSource">是否原价计算</param>
        /// <param name="isConSpec">是否特价商品参加</param>
        /// <returns>返回实际销售金额及数量的model List</returns>
        public static List<GroupModel> GetItemModel(List<t_rm_saleflow> listSaleFlow, bool isSource, bool isConSpec, t_rm_plan_master master = null)
        {
            // This overload takes no item code and returns one model per distinct item_no among
            // the eligible rows. It differs from the string overload, which returns a single
            // combined model.
            List<GroupModel> ItemModelLst = new List<GroupModel>();
            GroupModel itemModel;
            foreach (t_rm_saleflow saleflow in listSaleFlow)
            {
                if (saleflow.sell_way != 'C' && saleflow.sale_price != 0 && saleflow.Gift_type != "1" && saleflow.suit_flag != "N" && PubAssistanceFunc.CheckProYearSeason(master, saleflow) && PubAssistanceFunc.CheckExcludeItem(master, saleflow))
                {
                    if (!isConSpec)
                    {
                        if (RetailGlobal.SpecialPlanNoVipPrice)
                        {
                            if (saleflow.sale_price >= saleflow.vip_price)
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (saleflow.sale_price < saleflow.source_price)
                        {
                            continue;
                        }
                    }
                    // Grouping compares item_no exactly, so codes that differ only in case or in
                    // spacing make separate groups.
                    itemModel = ItemModelLst.Find(item => item.GroupNo == saleflow.item_no);
                    if (itemModel == null)
                    {
                        itemModel = new GroupModel();
                        itemModel.GroupNo = saleflow.item_no;
                        ItemModelLst.Add(itemModel);
                    }
                    // Signed accumulation is applied into the item's own model, with the same 'B'
                    // and isSource rules as the whole-sale total.
                    if (saleflow.sell_way == 'B')
                    {
                        if (isSource)
                        {
                            //金额
                            itemModel.Amt -= Math.Round(saleflow.source_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        }
                        else
                        {
                            //金额
                            itemModel.Amt -= Math.Round(saleflow.sale_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        }
                        //数量
                        itemModel.Qty -= saleflow.sale_qnty;
                    }
                    else
                    {
                        if (isSource)
                        {
                            //金额
                            itemModel.Amt += Math.Round(saleflow.source_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        }
                        else
                        {
                            //金额
                            itemModel.Amt += Math.Round(saleflow.sale_money, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                        }
                        //数量
                        itemModel.Qty += saleflow.sale_qnty;
                    }
                }
            }
            return ItemModelLst;
        }

        /// <summary>
        /// Projects each model's GroupNo into a new list of the same length and order. Codes are
        /// not de-duplicated, and an empty input gives an empty list.
        /// </summary>
        public static List<string> ChangeToString(List<GroupModel> listItem)
        {
            List<string> _item = new List<string>();
            foreach (GroupModel item in listItem)
            {
                _item.Add(item.GroupNo);
            }
            return _item;
        }
    }
}
