/*
 * Applies a rate to each eligible line's price under a tiered plan. It reads the plan's CLS and
 * BRAND lists and picks the rate of the tier with the highest T threshold. Then it walks the sale
 * lines, filtering by line state, season, special-price rules and the W/O class-brand scope, and
 * calls SetResultToSaleflow with each new price. Always returns true.
 */
namespace PubPromotionFunc.Promotion
{
    using PubPromotionFunc.Commen;
    using EVMETOR.MODEL;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public static class MAPromotion
    {
        public static bool ExecResultOfTOTForMA(List<t_rm_saleflow> listSaleFlow, GroupModel allModel, List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel listItem, t_rm_plan_master planModel)
        {
            decimal dlcDiscount = 0M;
            decimal priceTemp = 0M;
            ArrayList listClsNo = new ArrayList();
            ArrayList listBrandNo = new ArrayList();
            for (int i = 1; planModel.DicParm.ContainsKey("CLS" + i.ToString()); i++)
            {
                listClsNo.Add(planModel.DicParm["CLS" + i.ToString()]);
            }
            for (int i = 1; planModel.DicParm.ContainsKey("BRAND" + i.ToString()); i++)
            {
                listBrandNo.Add(planModel.DicParm["BRAND" + i.ToString()].ToUpper());
            }
            decimal maxT = 0M;
            // T keys are read from T1 upward until one is missing. Entries of "9999999" are
            // ignored, and the strict comparison keeps the earlier tier on ties. Example: T1=100
            // with R1=0.9 and T2=200 with R2=0.8 select 0.8. A winning tier without an R key gives
            // a rate of 0, which changes no line.
            for (int i = 1; planModel.DicParm.ContainsKey("T" + i.ToString()); i++)
            {
                string strT = "T" + i.ToString();
                if (planModel.DicParm[strT] != "9999999")
                {
                    if (SIString.TryDec(planModel.DicParm[strT]) > maxT)
                    {
                        maxT = SIString.TryDec(planModel.DicParm[strT]);
                        if (planModel.DicParm.ContainsKey("R" + i.ToString()))
                        {
                            dlcDiscount = SIString.TryDec(planModel.DicParm["R" + i.ToString()]);
                        }
                        else
                        {
                            dlcDiscount = 0M;
                        }
                    }
                }
            }
            foreach (t_rm_saleflow temp in listSaleFlow)
            {
                // Lines sold by way 'B' or 'C', zero-priced lines, gift lines and lines whose
                // allowDiscount is not "1" are never repriced.
                if ((temp.sell_way == 'B') || (temp.sale_price == 0M) || (temp.Gift_type == "1") || (temp.sell_way == 'C') || (temp.allowDiscount != "1"))
                {
                    continue;
                }
                bool isTempBool = PubAssistanceFunc.CheckProYearSeason(planModel, temp);
                if (!isTempBool)
                {
                    continue;
                }
                if (!RetailGlobal.IsSpePriceJoinFull)
                {
                    if (RetailGlobal.SpecialPlanNoVipPrice)
                    {
                        if (temp.sale_price < temp.vip_price)
                        {
                            continue;
                        }
                    }
                    else if (temp.sale_price < temp.source_price)
                    {
                        continue;
                    }
                }
                bool isClsNo = false;
                bool isBrandNo = false;
                int ID;

                // Class codes match on even-length prefixes of item_clsno. Brands match on even,
                // then odd, prefixes, or on the exact brand when OpenBrandOneLevel6bit is set.
                for (ID = 1; ID <= (temp.item_clsno.Length / 2); ID++)
                {
                    if (listClsNo.Contains(temp.item_clsno.Substring(0, 2 * ID)))
                    {
                        isClsNo = true;
                    }
                }
                if (!RetailGlobal.OpenBrandOneLevel6bit)
                {
                    for (ID = 1; ID <= (temp.item_brand.Length / 2); ID++)
                    {
                        if (listBrandNo.Contains(temp.item_brand.Substring(0, 2 * ID)))
                        {
                            isBrandNo = true;
                        }
                    }
                    if (!isBrandNo && ((temp.item_brand.Length % 2) > 0))
                    {
                        for (ID = 1; ID <= ((temp.item_brand.Length / 2) + 1); ID++)
                        {
                            if (listBrandNo.Contains(temp.item_brand.Substring(0, (2 * ID) - 1)))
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
                // O needs a class or brand hit and W needs both. Any other range_flag reprices
                // every line that passed the checks above.
                if ((planModel.range_flag == "O") && (!isClsNo && !isBrandNo))
                {
                    continue;
                }
                if ((planModel.range_flag == "W") && (!isClsNo || !isBrandNo))
                {
                    continue;
                }
                if (dlcDiscount != 0M)
                {
                    // The new price is sale_price times the rate, rounded to the decimals in the
                    // second character of PosSalePrcPointF: 50 at a rate of 0.8 becomes 40.
                    priceTemp = Math.Round((decimal)(temp.sale_price * dlcDiscount), Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                    PubAssistanceFunc.SetResultToSaleflow(planModel, temp, priceTemp);
                }
            }
            return true;
        }
    }
}
