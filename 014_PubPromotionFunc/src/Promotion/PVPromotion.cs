using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using EVMETOR.MODEL;

namespace PubPromotionFunc.Promotion
{
    /// <summary>
    /// PV值促销
    /// </summary>
    public static class PVPromotion
    {
        /// <summary>
        /// 小PV值促销-Add添加到单行中
        /// </summary>
        /// <param name="listSaleFlow"></param>
        /// <param name="curSale"></param>
        /// <param name="planModel"></param>
        /// <param name="vipInfo"></param>
        /// <returns></returns>
        public static bool ExecResultOfAddForPV(List<t_rm_saleflow> listSaleFlow, t_rm_saleflow curSale, t_rm_plan_master planModel, t_rm_vip_info vipInfo
            )
        {
            #region=======判断项之字符串逻辑说明======
            //1.判断range_flag（范围标识）是否为"I"
            //2.判断是否有特价 若为空就返回false
            //3.判断是否有积分 若为空就返回false
            //4.判断是否有卡号 若为空就返回false  
            #endregion

            #region ========判断范围标识是否为"I"  =========
            //不成功 为 false 表示 没有通过
            //成功 为 true 表示通过
            if (planModel.range_flag != "I") return false;
            #endregion
            #region  ========检查当前会员所购买的商品是否参加积分促销活动===========
            // R1 holds the special price and T1 the points charged per unit. Either one missing or
            // zero means the plan does not apply.
            decimal has_spe_price = 0;
            decimal giftValidDate = 0;
            decimal mustDate = 0;
            string curSalesItem_no = curSale.item_no;//找出当前商品的ITEM_NO
            // mustDate is decremented per applied row but never read.
            mustDate = 999999;
            if (planModel.DicParm.ContainsKey("R1"))
                has_spe_price = Commen.SIString.TryDec(planModel.DicParm["R1"]);
            else
                has_spe_price = 0;
            if (has_spe_price == 0) return false;

            if (planModel.DicParm.ContainsKey("T1"))
                giftValidDate = Commen.SIString.TryDec(planModel.DicParm["T1"]);
            else
                giftValidDate = 0;
            if (giftValidDate == 0) return false;

            decimal remain_num = 0;
            remain_num = vipInfo.remain_num;//会员的剩余积分 
            vipInfo.accCurKj = 0;
            // Any row without a card, or a points balance that is zero or below T1, rejects the
            // whole plan. The balance checked is the member's balance before this sale, not what
            // the rows before have left of it.
            for (int i = 0; i < listSaleFlow.Count; i++)
            {
                t_rm_saleflow rowItem = listSaleFlow[i];
                if (string.IsNullOrEmpty(rowItem.card_id))
                    return false;
                if (Commen.SIString.TryDec(vipInfo.remain_num) <= 0)
                    return false;
                //积分不足时不能参加
                if (giftValidDate > Commen.SIString.TryDec(vipInfo.remain_num))
                    return false;

                if (rowItem.sale_price == 0) continue;
                if (rowItem.Gift_type == "1" || rowItem.suit_flag == "N") continue;
                if (rowItem.BarcodeType == EnumBarcodeType.PI) continue;
                if (!PubAssistanceFunc.CheckProYearSeason(planModel, rowItem)) continue;

                // Only rows whose item_no matches the current sale's item are repriced.
                if (!Commen.SIString.CheckString(rowItem.item_no, curSalesItem_no)) continue;
                #endregion
                #region=======生成行的方案============
                t_rm_plan_master_extend planItem2 = new t_rm_plan_master_extend();
                #endregion
                #region  =========进入行的方案情况 =============   
                planItem2.PlanModel = planModel;//该方案的实例
                planItem2.has_spe_price = has_spe_price;
                // The plan is attached to every eligible row before the price check, so rows
                // skipped below still list it.
                if (PubAssistanceFunc.PlanExist(rowItem.ListPlan, planItem2) < 0)//如果你以前规则中不存在就加进去
                {
                    rowItem.ListPlan.Add(planItem2);
                }
                #endregion
                #region  =========跳过不满足条件的行========================      
                //促销后的单价仍然大于特价的。

                if (rowItem.sale_price < planItem2.has_spe_price) continue;
                if (rowItem.spec_flag == "pc") continue;

                #endregion

                #region=============扣减会员积分=====================
                // A row the remaining points cannot pay is skipped and deducts nothing. Example:
                // 100 points, T1=30: a row of qty 4 (120) is skipped, and a later row of qty 1
                // leaves 70.
                if (remain_num < giftValidDate * rowItem.sale_qnty) continue;
                remain_num -= giftValidDate * rowItem.sale_qnty ;
                mustDate -= rowItem.sale_qnty;//添加剩余数量减
                #endregion

                #region  ========修正当前行 = ====================
                rowItem.spec_flag = string.Empty;
                // The second character of PosSaleAmtPointF gives the rounding digit count, for
                // example "F2" gives 2 places.
                rowItem.sale_price = Math.Round(planItem2.has_spe_price, Convert.ToInt32(Commen.RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                rowItem.sale_money = Math.Round(rowItem.sale_price * rowItem.sale_qnty, Convert.ToInt32(Commen.RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                rowItem.source_money = Math.Round(rowItem.source_price * rowItem.sale_qnty, Convert.ToInt32(Commen.RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                // vip_acc is the points charged for this row, T1 × quantity.
                rowItem.vip_acc = Commen.SIString.TryDec(giftValidDate * rowItem.sale_qnty); //更新积分值
                rowItem.CurPlan = planItem2;
                rowItem.giftcert_no = "";//积分不可兑换礼品券券账号要为空
                #endregion
                #region  ===========累计本单使用的积分================
                // accCurKj is reset to 0 above and summed across the applied rows to give the
                // points spent on this sale.
                vipInfo.accCurKj = Commen.SIString.TryDec(vipInfo.accCurKj + rowItem.vip_acc);
                #endregion
            }
            return true;
        }
    }
}
