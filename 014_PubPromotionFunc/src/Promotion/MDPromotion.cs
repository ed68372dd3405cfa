/*
 * Tests a single sale line against a brand-based rate plan and, when it qualifies, lowers its
 * price with SetResultToSaleflow. The rate comes from R{n} for the first BRAND{n} that matches the
 * line's brand. It is applied to either the VIP price or the source price. The result is false
 * when the line is rejected or no rate is found, and true otherwise, even when the price is left
 * as it was.
 */
namespace PubPromotionFunc.Promotion
{
    using PubPromotionFunc.Commen;
    using EVMETOR.MODEL;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public static class MDPromotion
    {
        public static bool ExecResultOfAddForMD(List<t_rm_saleflow> listSaleFlow, t_rm_saleflow curSale, t_rm_plan_master planModel, t_rm_vip_info vipInfo = null, List<t_rm_vip_cls_discount> vipTypeClsDiscount = null)
        {
            int i;
            decimal dlcDiscount = 0M;
            ArrayList listClsNo = new ArrayList();
            ArrayList listBrandNo = new ArrayList();
            for (i = 1; planModel.DicParm.ContainsKey("CLS" + i.ToString()); i++)
            {
                listClsNo.Add(planModel.DicParm["CLS" + i.ToString()]);
            }
            for (i = 1; planModel.DicParm.ContainsKey("BRAND" + i.ToString()); i++)
            {
                listBrandNo.Add(planModel.DicParm["BRAND" + i.ToString()].ToUpper());
            }
            t_rm_saleflow temp = curSale;
            bool isFlag = true;
            int ID = 1;
            decimal dlcPrice = 0M;
            decimal dlcPriceSource = 0M;
            // Zero-priced lines, gift lines, lines with suit_flag "N" and lines whose
            // allowDiscount is not "1" are rejected before any matching.
            if ((((temp.sale_price == 0M) || (temp.Gift_type == "1")) || (temp.suit_flag == "N")) || (temp.allowDiscount != "1"))
            {
                return false;
            }
            if (!PubAssistanceFunc.CheckProYearSeason(planModel, temp))
            {
                return false;
            }
            if (!PubAssistanceFunc.CheckExcludeItem(planModel, temp))
            {
                return false;
            }
            // The class match is used only by the W check below, which needs both a class and a
            // brand hit. Other flags rely on the brand scan that follows.
            bool isClsNo = false;
            bool isBrandNo = false;
            for (i = 1; i <= (temp.item_clsno.Length / 2); i++)
            {
                if (listClsNo.Contains(temp.item_clsno.Substring(0, 2 * i)))
                {
                    isClsNo = true;
                }
            }
            if (!RetailGlobal.OpenBrandOneLevel6bit)
            {
                for (i = 1; i <= (temp.item_brand.Length / 2); i++)
                {
                    if (listBrandNo.Contains(temp.item_brand.Substring(0, 2 * i)))
                    {
                        isBrandNo = true;
                    }
                }
                if (!isBrandNo && ((temp.item_brand.Length % 2) > 0))
                {
                    for (i = 1; i <= ((temp.item_brand.Length / 2) + 1); i++)
                    {
                        if (listBrandNo.Contains(temp.item_brand.Substring(0, (2 * i) - 1)))
                        {
                            isBrandNo = true;
                        }
                    }
                }
            }
            else if (listBrandNo.Contains(temp.item_brand))
            {
                isBrandNo = true;
            }
            if ((planModel.range_flag == "W") && (!isClsNo || !isBrandNo))
            {
                return false;
            }
            // Scans BRAND1, BRAND2, ... until a key is missing or a brand matches. With
            // OpenBrandOneLevel6bit set, the code must equal item_brand. Otherwise
            // SIString.CheckString compares it with item_brand passed through SubChar with the
            // code's length. Only the first match supplies the rate.
            while (isFlag)
            {
                string strBrandKey = "BRAND" + ID.ToString();
                bool isMatch = false;
                if (!planModel.DicParm.ContainsKey(strBrandKey))
                {
                    isFlag = false;
                    break;
                }
                if (RetailGlobal.OpenBrandOneLevel6bit)
                {
                    if (planModel.DicParm[strBrandKey] == temp.item_brand)
                    {
                        isMatch = true;
                        isFlag = false;
                    }
                }
                else
                {
                    string strItemBrand = temp.item_brand;
                    string strBrand = planModel.DicParm[strBrandKey];
                    if (SIString.CheckString(SIString.SubChar(strItemBrand, strBrand.Length), strBrand))
                    {
                        isMatch = true;
                        isFlag = false;
                    }
                }
                if (isMatch)
                {
                    if (planModel.DicParm.ContainsKey("R" + ID.ToString()))
                    {
                        dlcDiscount = SIString.TryDec(planModel.DicParm["R" + ID.ToString()]);
                    }
                    break;
                }
                ID++;
            }
            // A line with no matching brand, or whose matching brand has no non-zero R entry,
            // keeps a rate of zero and is rejected.
            if (dlcDiscount == 0M)
            {
                return false;
            }
            // For rule MD with other_para "1" on a line carrying a card number, the rate applies
            // to the price from GetVipPriceInfo; otherwise it applies to source_price. The product
            // is not rounded here.
            if ((planModel.rule_no == "MD") && ((planModel.other_para == "1") && !string.IsNullOrEmpty(temp.card_no)))
            {
                decimal price = PubAssistanceFunc.GetVipPriceInfo(vipInfo, temp, vipTypeClsDiscount);
                dlcPrice = price * dlcDiscount;
            }
            else
            {
                dlcPriceSource = temp.source_price;
                dlcPrice = dlcPriceSource * dlcDiscount;
            }
            // The plan only ever lowers the price: a source price of 200 at a rate of 0.7 gives
            // 140, which is applied to a line at 150 but not to one at 120.
            if (temp.sale_price > dlcPrice)
            {
                PubAssistanceFunc.SetResultToSaleflow(planModel, temp, dlcPrice);
            }
            return true;
        }
    }
}
