/*
 * Applies an MQ price-change promotion. Each cart line that passes the plan's filters and range
 * test is repriced to a base price times a factor from the plan, but only when that lowers its
 * current sale price. The factor comes from the R values of the plan's T tiers, and the class and
 * brand lists come from the CLS and BRAND keys; all of these are read from DicParm before the line
 * loop. Lines are changed in place through SetResultToSaleflow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVMETOR.MODEL;
using System.Collections;
using PubPromotionFunc.Commen;

namespace PubPromotionFunc.Promotion
{
    public static class MQPromotion
    {
        /// <summary>
        /// 买满某数量换价（MQ)
        /// </summary>
        /// <param name="listSaleFlow">销售商品流水</param>
        /// <param name="planModel">方案</param>
        public static bool ExecResultOfAddForMQ(List<t_rm_saleflow> listSaleFlow, t_rm_saleflow curSale,
            t_rm_plan_master planModel, t_rm_vip_info vipInfo = null, List<t_rm_vip_cls_discount> vipTypeClsDiscount = null)
        {
            // result is never changed, so the method returns true whether or not any line was
            // repriced.
            bool result = true;

            #region 赋值与判定
            /*1、取录入的参数*/
            //分类参数
            int i = 1;
            decimal Price = 0, QtyOrAmt = 0;
            ArrayList aListCls = new ArrayList();
            // CLS1, CLS2 and so on are read until the first missing number; brand codes are then
            // upper-cased, class codes are not.
            while (true)
            {
                string strItemNo = "CLS" + i.ToString();
                if (planModel.DicParm.ContainsKey(strItemNo) == false)
                {
                    break;
                }
                aListCls.Add(planModel.DicParm[strItemNo]);
                i++;
            }

            //品牌参数
            i = 1;
            ArrayList aListBrand = new ArrayList();
            while (true)
            {
                string strItemNo = "BRAND" + i.ToString();
                if (planModel.DicParm.ContainsKey(strItemNo) == false)
                {
                    break;
                }
                aListBrand.Add(planModel.DicParm[strItemNo].ToUpper());
                i++;
            }

            bool isHave = true;
            i = 1;
            // QtyOrAmt ends as the smallest non-zero R value among the tiers, and the T values
            // themselves are not compared: R1 0.9 and R2 0.8 give 0.8. A tier whose T is the
            // string 9999999 is skipped, and a missing R counts as 0.
            while (isHave)
            {
                string strKey = "T" + i.ToString();
                if (planModel.DicParm.ContainsKey(strKey))
                {
                    if (planModel.DicParm[strKey] == "9999999")
                    {
                        i++;
                        continue;
                    }
                    decimal aDicBegQty = 0;
                    if (planModel.DicParm.ContainsKey("R" + i.ToString()))
                    {
                        aDicBegQty = SIString.TryDec(planModel.DicParm["R" + i.ToString()]);
                    }
                    if (QtyOrAmt == 0)
                    {
                        QtyOrAmt = aDicBegQty;
                    }
                    else if (aDicBegQty != 0 && QtyOrAmt > aDicBegQty)
                    {
                        QtyOrAmt = aDicBegQty;
                    }

                    i++;
                    continue;
                }
                else
                {
                    //结束循环
                    isHave = false;
                    break;
                }
            }

            #region  不符条件排除
            foreach (t_rm_saleflow aModel in listSaleFlow)
            {
                //零价商品不作处理
                if (aModel.sale_price == 0) continue;
                if (aModel.Gift_type == "1") continue;
                if (aModel.suit_flag == "N") continue;

                // Only lines whose allowDiscount is the string 1 can be repriced.
                if (aModel.allowDiscount != "1")
                {
                    continue;
                }

                if (!PubAssistanceFunc.CheckProYearSeason(planModel, aModel))
                {
                    continue;
                } 

                //检查商品关系
                if (!PubAssistanceFunc.CheckExcludeItem(planModel, aModel))
                {
                    continue;
                }

                bool bFlag = false, tag = false;
                //W:和的关系,O:或的关系（都要判断为真才是满足而做促销）
                for (int j = 1; j <= (aModel.item_clsno.Length) / 2; j++)
                {
                    if (aListCls.Contains(aModel.item_clsno.Substring(0, 2 * j)))
                    {
                        bFlag = true;
                    }
                }

                if (PubPromotionFunc.Commen.RetailGlobal.OpenBrandOneLevel6bit)
                {
                    if (aListBrand.Contains(aModel.item_brand))
                    {
                        tag = true;
                    }
                }
                else
                {
                    for (int j = 1; j <= (aModel.item_brand.Length) / 2; j++)
                    {
                        if (aListBrand.Contains(aModel.item_brand.Substring(0, 2 * j)))
                        {
                            tag = true;
                        }
                    }
                    if (tag == false && (aModel.item_brand.Length) % 2 > 0)
                    {
                        for (int j = 1; j <= (aModel.item_brand.Length) / 2 + 1; j++)
                        {
                            if (aListBrand.Contains(aModel.item_brand.Substring(0, 2 * j - 1)))
                            {
                                tag = true;
                            }
                        }
                    }
                }
                // O keeps lines with a class or a brand match and W needs both. Any other
                // range_flag applies no range test, so every line that passed the filters is
                // considered.
                if (planModel.range_flag == "O")
                {
                    if (bFlag == false && tag == false)
                    {
                        continue;
                    }
                }
                else if (planModel.range_flag == "W")
                {
                    if (bFlag == false || tag == false)
                    {
                        continue;
                    }
                }

                // With no usable factor the line is left as it is, so a plan without a non-zero R
                // changes nothing.
                if (QtyOrAmt == 0)
                {
                    continue;
                }


                #region  
                //规则学习：以下操作,改换成规则计算出来的价格
                if (planModel.rule_no == "MQ" && planModel.other_para == "1"
                    && !string.IsNullOrEmpty(aModel.card_no))
                {
                    //条件：选择含优惠券的活动怎么计算
                    //1、先按本品对应的特价或者原价乘以折扣进行计算，最后按更优惠价格计算
                    //2、直接按特价或者原价乘以折扣进行计算
                    //判断结果：1按更优惠价格计算     

                    #region  判断会员原价或特价的优惠价格
                    decimal aVipPrice = PubAssistanceFunc.GetVipPriceInfo(vipInfo, aModel, vipTypeClsDiscount);
                     
                    #endregion

                    Price = aVipPrice * QtyOrAmt;
                }
                else
                {
                    Price = aModel.source_price * QtyOrAmt;
                }

                // The new price is applied only when it is below the current sale_price, so a line
                // that is already cheaper keeps its price.
                if (aModel.sale_price > Price)
                {
                    PubAssistanceFunc.SetResultToSaleflow(planModel, aModel, Price);
                }
                #endregion
            }
            #endregion
            #endregion
            return result;
        }
    }
}
