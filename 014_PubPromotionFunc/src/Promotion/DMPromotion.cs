/*
 * Applies a single-rate promotion. The plan's tier rates are reduced to one rate, and every
 * eligible line whose item, class prefix or brand prefix is listed in the plan is considered. Such
 * a line is repriced through SetResultToSaleflow when its price is above that rate times its base
 * price. Lines are changed in place, and the method returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVMETOR.MODEL;
using System.Collections;

namespace PubPromotionFunc.Promotion
{
    public static class DMPromotion
    {
        public static bool ExecResultOfAddForDM(List<t_rm_saleflow> listSaleFlow, t_rm_saleflow curSale, t_rm_plan_master planModel, t_rm_vip_info vipInfo = null, List<t_rm_vip_cls_discount> vipTypeClsDiscount = null)
        {
            bool isCanAdd = true;
            int index = 1;
            decimal p = 0;
            decimal dcOpenRate = 0;
            ArrayList arrCls = new ArrayList();
            ArrayList arrBrand = new ArrayList();
            ArrayList arrItem = new ArrayList();

            // CLSn, BRANDn and ITEMn are each read from 1 upward until the first missing number,
            // so a gap hides every later entry. Brand and item codes are uppercased; class codes
            // are kept as given.
            int beginfic = 1;
            while (true)
            {
                string beginKEY = "CLS" + beginfic;
                if (!planModel.DicParm.ContainsKey(beginKEY))
                    break;
                arrCls.Add(planModel.DicParm[beginKEY]);
                beginfic = beginfic + 1;
            }

            int i = 1;
            while (true)
            {
                string beginKEY = "BRAND" + i;
                if (!planModel.DicParm.ContainsKey(beginKEY))
                    break;
                arrBrand.Add(planModel.DicParm[beginKEY].ToUpper());
                i = i + 1;
            }


            int j = 1;
            while (true)
            {
                string beginKEY = "ITEM" + j;
                if (!planModel.DicParm.ContainsKey(beginKEY))
                    break;
                arrItem.Add(planModel.DicParm[beginKEY].ToUpper());
                j = j + 1;
            }

            // Tiers Tn are read the same way. A tier whose value is "9999999" contributes no rate.
            while (isCanAdd)
            {
                string kindex = "T" + index;
                if (planModel.DicParm.ContainsKey(kindex))
                {
                    if (planModel.DicParm[kindex] != "9999999")
                    {
                        //取最低折扣率
                        decimal p1 = 0;
                        if (planModel.DicParm.ContainsKey("R" + index))
                        {
                            p1 = PubPromotionFunc.Commen.SIString.TryDec(planModel.DicParm["R" + index]);
                        }
                        // Keeps the smallest rate seen, with 0 meaning none yet: R values of 0.9
                        // then 0.8 give 0.8. A missing or zero Rn sets the rate to 0, so the next
                        // tier's rate is then taken as it is.
                        if (dcOpenRate == 0)
                        {
                            dcOpenRate = p1;
                        }
                        else
                        {
                            if (dcOpenRate > p1)
                            {
                                dcOpenRate = p1;
                            }
                        }
                        index = index + 1;
                        continue;
                    }
                    else
                    {
                        index = index + 1;
                        continue;
                    }
                }
                isCanAdd = false;
                break;
            }

            // Skips zero-priced lines, gifts, suit_flag N, sell way 'B', lines not allowing
            // discount, and lines failing the season or exclusion checks.
            foreach (t_rm_saleflow item in listSaleFlow)
            {
                if (item.sale_price == 0)
                    continue;
                if (item.Gift_type == "1" || item.suit_flag == "N")
                    continue;
                if (item.sell_way == 'B')
                    continue;
                if (item.allowDiscount != "1") continue;
                if (PubAssistanceFunc.CheckProYearSeason(planModel, item) == false)
                    continue;
                if (PubAssistanceFunc.CheckExcludeItem(planModel, item) == false)
                    continue;
                bool isClsFind = false;
                bool isBrandFind = false;
                // Item numbers are compared uppercased against the uppercased ITEMn list.
                bool isItemFind = arrItem.Contains(item.item_no.ToUpper());

                // Class matching tests each even-length prefix: class "010203" tries "01", "0102"
                // and "010203".
                int cnt = item.item_clsno.Length / 2;

                for (int clsindex = 1; clsindex <= cnt; clsindex++)
                {
                    if (arrCls.Contains(item.item_clsno.Substring(0, 2 * clsindex)))
                    {
                        isClsFind = true;
                    }
                }

                // Without OpenBrandOneLevel6bit the even-length brand prefixes are tried. For an
                // odd-length brand with no hit, the odd-length prefixes are tried as well: "ABC"
                // tries "AB", then "A" and "ABC". The brand itself is not uppercased before
                // comparing.
                if (!PubPromotionFunc.Commen.RetailGlobal.OpenBrandOneLevel6bit)
                {
                    cnt = item.item_brand.Length / 2;
                    for (int brandindex = 1; brandindex <= cnt; brandindex++)
                    {
                        if (arrBrand.Contains(item.item_brand.Substring(0, 2 * brandindex)))
                        {
                            isBrandFind = true;
                        }
                    }
                    if (!isBrandFind && item.item_brand.Length % 2 > 0)
                    {
                        for (int brandindex = 1; brandindex <= cnt + 1; brandindex++)
                        {
                            if (arrBrand.Contains(item.item_brand.Substring(0, 2 * brandindex - 1)))
                            {
                                isBrandFind = true;
                            }
                        }
                    }
                }
                else
                {
                    // With that flag only the whole brand code is compared.
                    if (arrBrand.Contains(item.item_brand))
                        isBrandFind = true;
                }
                if (isClsFind || isBrandFind || isItemFind)
                {
                    // A rate of 0 means no usable tier, and matching lines are left untouched.
                    if (dcOpenRate != 0)
                    {
                        
                        // The VIP price is the base only for a DM rule with other_para "1" and a
                        // card number. The line changes only when its price is above the result.
                        if (planModel.rule_no == "DM" && planModel.other_para == "1" && !string.IsNullOrEmpty(item.card_no))
                        {
                            decimal vip_price = PubAssistanceFunc.GetVipPriceInfo(vipInfo, item, vipTypeClsDiscount);
                            p = vip_price * dcOpenRate;
                        }
                        else
                        {
                            p = item.source_price * dcOpenRate;
                        }
                        if (item.sale_price > p)
                        {
                            PubAssistanceFunc.SetResultToSaleflow(planModel, item, p);
                        }
                    }
                }
            }
            return true;

        }

    }
}
