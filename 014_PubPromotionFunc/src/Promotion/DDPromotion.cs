/*
 * Holds two rate-based price rules that follow the same path. Each reads a multiplier from the
 * plan's R1 parameter, skips ineligible sale lines, and matches the rest against the plan scope.
 * It then computes a candidate price from either the member's VIP price or source_price. A line
 * goes to SetResultToSaleflow only when the candidate is below its current sale_price.
 * ExecResultOfAddForDD matches brand and class against plan parameters alone, while
 * ExecResultOfReduceForDD also requires each line to share brand or class with curSale and rounds
 * the candidate.
 */
using System;
using System.Collections.Generic;
using PubPromotionFunc.Commen;
using EVMETOR.MODEL;

namespace PubPromotionFunc.Promotion
{
    public static class DDPromotion
    {

        /// <summary>
        /// 余额后第∧被N% 增价
        /// </summary>
        /// <param name="listSaleFlow">销售数据列表</param>
        /// <param name="allModel">分组分数据</param>
        /// <param name="listCls">分类集合</param>
        /// <param name="listBrand">品牌集合</param>
        /// <param name="itemModel">商品集合</param>
        /// <param name="curSale">正在判定的商品</param>
        /// <param name="planModel">促销计划主信息</param>
        /// <param name="vipInfo">VIP资料</param>
        /// <param name="vipTypeClsDiscount">VIP类型分类折扣资料</param>
        /// <returns></returns>
        public static bool ExecResultOfAddForDD(List<t_rm_saleflow> listSaleFlow, GroupModel allModel, List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel itemModel, t_rm_saleflow curSale, t_rm_plan_master planModel, t_rm_vip_info vipInfo = null, List<t_rm_vip_cls_discount> vipTypeClsDiscount = null)
        {
            decimal rate = 0;
            decimal after_price = 0;
            bool bFINDE = false;

            string tmpclsno = string.Empty;
            string striclsno = string.Empty;
            string stirbrand = string.Empty;

            int ncls = 0;
            int nbrd = 0;
                       
            // A missing R1, or one that TryDec yields as 0, returns false before any line is
            // examined.
            if (planModel.DicParm.ContainsKey("R1"))
            {
                rate = SIString.TryDec(planModel.DicParm["R1"]);
            }
            else
            {
                rate = 0;
            }

            //参数为0则退出
            if (rate == 0)
            {
                return false; 
            }
            
            // To count, a line needs a nonzero sale_price and allowDiscount "1", must not be a
            // gift or suit_flag "N", and must pass the plan's year/season and exclusion checks.
            foreach (t_rm_saleflow itSale in listSaleFlow)
            {
                //基本条件检查 销售实际金额为0 赠品 金额为负的 不进入折扣范围
                if (itSale.sale_price == 0 || itSale.Gift_type == "1" || itSale.suit_flag == "N" || itSale.allowDiscount != "1" || !PubAssistanceFunc.CheckProYearSeason(planModel, itSale) ||
                    !PubAssistanceFunc.CheckExcludeItem(planModel, itSale))
                {
                    continue;
                }

                bFINDE = false;

                //根据不同的促销范围进行判定
                //适用范围标识
                //A：整单、B：品牌(多选)、C：分类(多选)、I：品种(多选)
                //商品在促销计划范围
                if (planModel.range_flag == "A") //整单
                {
                    bFINDE = true;
                } //、品牌(多选)
                else if (planModel.range_flag == "B")
                {
                    // Without a BRAND1 parameter, no line matches under brand scope. With
                    // OpenBrandOneLevel6bit the whole item_brand is compared; otherwise item_brand
                    // first goes through SIString.SubChar with BRAND1's length.
                    if (planModel.DicParm.ContainsKey("BRAND1"))
                    {
                        stirbrand = SIString.TryStr(planModel.DicParm["BRAND1"]);

                        nbrd = stirbrand.Length;
                        if (RetailGlobal.OpenBrandOneLevel6bit)
                        {
                            if (SIString.CheckString(itSale.item_brand, stirbrand))
                            {
                                bFINDE = true;
                            }
                        }
                        else if (SIString.CheckString(SIString.SubChar(itSale.item_brand, nbrd), stirbrand))
                        {
                            bFINDE = true;
                        }
                    }
                }
                else if (planModel.range_flag == "C")// 分类(多选)
                {
                    if (planModel.DicParm.ContainsKey("CLS1"))
                    {
                        striclsno = SIString.TryStr(planModel.DicParm["CLS1"]);
                        ncls = striclsno.Length;
                        // When CLS1 is shorter than item_clsno, only the prefix of that length is
                        // compared: CLS1 "01" against "0103" compares "01". When CLS1 is as long
                        // or longer, the full item_clsno is compared.
                        if (ncls < itSale.item_clsno.Length)
                        {
                            tmpclsno = itSale.item_clsno.Substring(0, ncls).ToString();
                            if (SIString.CheckString(striclsno, tmpclsno))
                            {
                                bFINDE = true;
                            }
                        }                      
                        else if (SIString.CheckString(itSale.item_clsno, striclsno))
                        {
                            bFINDE = true;
                        }
                    }
                } // 品种(多选)
                else if (planModel.range_flag == "I")
                {
                    // Item scope ignores ITEM1 and matches lines sharing curSale's item_no, so
                    // curSale must not be null here.
                    if (SIString.CheckString(itSale.item_no, curSale.item_no))
                    {
                        bFINDE = true;
                    }
                }
                else
                {
                    // Any other range_flag leaves the line untouched.
                    bFINDE = false;  //不进入后续的操作
                }

                if (bFINDE)
                {
                    // The VIP price from GetVipPriceInfo is the base only for rule DD with
                    // other_para "1" on a line carrying a card number. Every other case uses
                    // source_price, so source_price 100 with R1 0.8 gives 80.
                    if (planModel.rule_no == "DD" && planModel.other_para == "1" && !string.IsNullOrEmpty(itSale.card_no))
                    {
                        decimal Vip_price = PubAssistanceFunc.GetVipPriceInfo(vipInfo, itSale, vipTypeClsDiscount);
                        after_price = Vip_price * rate;
                    }
                    else
                    {
                        after_price = itSale.source_price * rate;
                    }

                    // The price is only ever lowered: with sale_price 75 and a candidate of 80,
                    // nothing is written. The candidate is passed unrounded.
                    if (itSale.sale_price > after_price)
                    {
                        PubAssistanceFunc.SetResultToSaleflow(planModel, itSale, after_price);
                    }                    
                }
            }
            // True means the rate was usable, not that any line changed.
            return true;
        }
        /// <summary>
        /// 余额后第1个商品全价 其它商品N%
        /// </summary>
        /// <param name="listSaleFlow">销售数据列表</param>
        /// <param name="curSale">正在判定的商品</param>
        /// <param name="master">促销计划主信息</param>
        /// <param name="vipInfo">VIP资料</param>
        /// <param name="vipTypeClsDiscount">VIP类型分类折扣资料</param>
        /// <returns></returns>
        public static bool ExecResultOfReduceForDD(List<t_rm_saleflow> listSaleFlow, t_rm_saleflow curSale, t_rm_plan_master master, t_rm_vip_info vipInfo = null, List<t_rm_vip_cls_discount> vipTypeClsDiscount = null)
        {
            bool bFINDE = false;
            decimal rate = 0;
            decimal otherPrice;

            string tmpclsno = string.Empty;
            string striclsno = string.Empty;
            string stirbrand = string.Empty;

            // R1 is handled as in ExecResultOfAddForDD: missing or zero returns false.
            if (master.DicParm.ContainsKey("R1"))
            {
                rate = SIString.TryDec(master.DicParm["R1"]);
            }

            if (rate == 0)
            {
                return false;
            }
                        
            foreach (t_rm_saleflow itsale in listSaleFlow)
            {
                //基本条件检查 销售实际金额为0 赠品 金额为负的 不进入折扣范围
                if (itsale.sale_price == 0 || itsale.Gift_type == "1" || itsale.suit_flag == "N" || itsale.allowDiscount != "1" || !PubAssistanceFunc.CheckProYearSeason(master, itsale) ||
                    !PubAssistanceFunc.CheckExcludeItem(master, itsale))
                {
                    continue;
                }

                bFINDE = false;

                //根据不同的促销范围进行判定
                //适用范围标识
                //A：整单、B：品牌(多选)、C：分类(多选)、I：品种(多选)
                //商品在促销计划范围
                if (master.range_flag == "A")//整单
                {
                    bFINDE = true;
                }   //多选
                else if (master.range_flag == "B")//品牌
                {
                    // BRAND1 is read only when DicParm holds exactly two entries and contains it.
                    // Otherwise stirbrand stays empty and its length 0 is what SubChar receives.
                    stirbrand = string.Empty;
                    if (master != null && master.DicParm.Count == 2 && master.DicParm.ContainsKey("BRAND1"))
                    {
                        stirbrand = SIString.TryStr(master.DicParm["BRAND1"]);
                    }

                    string brandSale = itsale.item_brand;
                    string brandCurSale = curSale.item_brand;
                    // Without OpenBrandOneLevel6bit, both the line's brand and curSale's brand go
                    // through SubChar with the plan brand's length before comparison.
                    if (!RetailGlobal.OpenBrandOneLevel6bit)
                    {
                        brandSale = SIString.SubChar(brandSale, stirbrand.Length);
                        brandCurSale = SIString.SubChar(brandCurSale, stirbrand.Length);
                    }

                    // All three checks must hold: the line's full brand against curSale's full
                    // brand, and the plan brand against each prepared brand.
                    if (SIString.CheckString(itsale.item_brand, curSale.item_brand) && SIString.CheckString(stirbrand, brandSale) && SIString.CheckString(stirbrand, brandCurSale))
                    {
                        bFINDE = true;
                    }
                }
                else if (master.range_flag == "C")//分类
                {
                    striclsno = string.Empty;
                    // CLS1 follows the same two-entry rule as BRAND1. Here both class codes always
                    // go through SubChar, whatever the global switches say.
                    if (master != null && master.DicParm.Count == 2 && master.DicParm.ContainsKey("CLS1"))
                    {
                        striclsno = SIString.TryStr(master.DicParm["CLS1"]);
                    }

                    tmpclsno = SIString.SubChar(itsale.item_clsno, striclsno.Length);
                    string clsnoCurSale = SIString.SubChar(curSale.item_clsno, striclsno.Length);
                    // As with brands, the line must match curSale's full class code, and CLS1 must
                    // match both prepared codes.
                    if (SIString.CheckString(itsale.item_clsno, curSale.item_clsno) && SIString.CheckString(striclsno, tmpclsno) && SIString.CheckString(striclsno, clsnoCurSale))
                    {
                        bFINDE = true;
                    } 
                }
                else if (master.range_flag == "I") //品种
                {
                    if (SIString.CheckString(itsale.item_no, curSale.item_no))
                    {
                        bFINDE = true;
                    }
                }
                else
                {
                    bFINDE = false;
                }

                if (bFINDE)
                {

                    // The base price is chosen exactly as in ExecResultOfAddForDD.
                    if (master.rule_no == "DD" && master.other_para == "1" && !string.IsNullOrEmpty(itsale.card_no))
                    {
                        decimal Vip_price = PubAssistanceFunc.GetVipPriceInfo(vipInfo, itsale, vipTypeClsDiscount);
                        otherPrice = Vip_price * rate;
                    }
                    else
                    {
                        otherPrice = itsale.source_price * rate;
                    }

                    if (itsale.sale_price > otherPrice)
                    {
                        // The rounded price is stored in a t_rm_plan_master_extend and passed,
                        // with its PlanModel, which is master itself, to SetResultToSaleflow. The
                        // decimal count is the second character of PosSalePrcPointF read as an
                        // int.
                        var v_temp = new t_rm_plan_master_extend();
                        v_temp.PlanModel = master;
                        v_temp.has_spe_price = Math.Round(otherPrice, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                        PubAssistanceFunc.SetResultToSaleflow(v_temp.PlanModel, itsale, v_temp.has_spe_price);

                    }
                }
            }
            return true;
        }
    }
}
