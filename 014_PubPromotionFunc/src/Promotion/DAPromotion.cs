/*
 * Applies a flat percentage discount to sale lines under one plan. The rate comes from the plan's
 * R1 parameter. Each line must pass eligibility and optional price gates and then fall inside the
 * plan scope (whole bill, brand, class or item). A matching line gets sale_price times the rate,
 * rounded, passed to PubAssistanceFunc.SetResultToSaleflow. Lines are handled independently of one
 * another.
 */
using System;
using System.Collections.Generic;
using PubPromotionFunc.Commen;
using EVMETOR.MODEL;

namespace PubPromotionFunc.Promotion
{
    public static class DAPromotion
    {

        /// <summary>
        ///  任意金额N折
        /// </summary>
        /// <param name="listSaleFlow">销售数据列表</param>
        /// <param name="allModel">分组分数据</param>
        /// <param name="listCls">分类集合</param>
        /// <param name="listBrand">品牌集合</param>
        /// <param name="listItem">商品集合</param>
        /// <param name="planModel">促销计划主信息</param>
        /// <returns></returns>
        public static bool ExecResultOfTOTForDA(List<t_rm_saleflow> listSaleFlow, GroupModel allModel, List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel listItem, t_rm_plan_master planModel)
        {
            bool bFound = false;
            decimal rate = 0;
            decimal afterDiscountAmt = 0;

            //取得折扣参数
            if (planModel.DicParm.ContainsKey("R1"))
            {
                rate = SIString.TryDec(planModel.DicParm["R1"]);
            }
            // When R1 is missing or TryDec yields 0, the method returns false and no line is
            // touched.
            if (rate == 0) return false;

            // A line is skipped unless it has a nonzero sale_price, is not a gift, has no sell_way
            // 'C', is not suit_flag "N", passes the plan's year/season and exclusion checks, and
            // has allowDiscount "1".
            foreach (var itSale in listSaleFlow)
            {
                //基本条件检查 销售实际金额为0 赠品 金额为负的 不进入者折扣范围
                if (itSale.sale_price == 0 || itSale.Gift_type == "1" || itSale.sell_way == 'C' || itSale.suit_flag == "N" || !PubAssistanceFunc.CheckProYearSeason(planModel, itSale) || !PubAssistanceFunc.CheckExcludeItem(planModel, itSale) || itSale.allowDiscount != "1")
                {
                    continue;
                }
				
                #region 销售价非VIP价、进入活动
                // When special-priced lines may not join, a line sold below its reference price is
                // skipped. The reference is vip_price if SpecialPlanNoVipPrice is set, otherwise
                // source_price.
                if (RetailGlobal.IsSpePriceJoinFull == false)
                {
                    //新政促：销售价格达不到VIP价参与；使用VIP价；判断：季节标志SEASON_FLAG；信息：１．非ＶＩＰ价參加促销場合：按照ＶＩＰ价格判定是否满足促销计划范围限定条件
					
                    if (RetailGlobal.SpecialPlanNoVipPrice)
                    {
                        if (itSale.sale_price < itSale.vip_price)
                        {
                            continue;
                        }
                    }
                    else if (itSale.sale_price < itSale.source_price)
                    {
						continue;
                    }
                }
                #endregion

                bFound = false;

                //根据不同的促销范围进行判定
                //适用范围标识
                //A：整单、B：品牌(多选)、C：分类(多选)、I：品种(多选)

                //商品在促销计划范围
                if (planModel.range_flag == "A")//整单
                {
                    bFound = true;
                } //、品牌(多选)
                else if (planModel.range_flag == "B")
                {
                    // Brand scope indexes BRAND1 directly, so the key must exist or indexing
                    // throws. With OpenBrandOneLevel6bit the whole item_brand is compared;
                    // otherwise only its leading BRAND1.Length characters are.
                    if (itSale.item_brand.Length >= planModel.DicParm["BRAND1"].Length)
                    {
                        if (RetailGlobal.OpenBrandOneLevel6bit)
                        {
                            if (SIString.CheckString(itSale.item_brand, planModel.DicParm["BRAND1"]))
                            {
                                bFound = true;
                            }
                        }
                        else if (SIString.CheckString(itSale.item_brand.Substring(0, planModel.DicParm["BRAND1"].Length), planModel.DicParm["BRAND1"]))
                        {
                            bFound = true;
                        }
                    }

                }
                else if (planModel.range_flag == "C")//分类(多选)
                {
                    // With CLS1 "01", an item_clsno of "0103" is tested as "01". The length guard
                    // keeps Substring in range.
                    if (itSale.item_clsno.Length >= planModel.DicParm["CLS1"].Length &&
                    SIString.CheckString(itSale.item_clsno.Substring(0, planModel.DicParm["CLS1"].Length), planModel.DicParm["CLS1"]))
                    {
                        bFound = true;
                    }
                } //品种(多选)
                else if (planModel.range_flag == "I")
                {
                    if (SIString.CheckString(itSale.item_no, planModel.DicParm["ITEM1"]))
                    {
                        bFound = true;
                    }
                }

                if (bFound)
                {                    
                    //存在则替换新价首价为 N% ,参与计算                    
                   afterDiscountAmt = Math.Round(itSale.sale_price * rate, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                    PubAssistanceFunc.SetResultToSaleflow(planModel, itSale, afterDiscountAmt);
                }
            }
            // True only means the rate was nonzero, not that any line matched.
            return true;
        }
    }
}
