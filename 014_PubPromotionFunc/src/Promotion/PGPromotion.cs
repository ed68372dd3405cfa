/*
 * Applies gift-type promotion plans to a sale's lines and keeps the result only when it lowers the
 * total. PGAmtBeforeTOT clones the lines and sets aside items flagged "pc" or "pd". It looks up
 * the plans for the card type and runs ExecResult on the remaining clones once per plan.
 * ExecResult uses GetList to turn a plan's detail table into groups of required items, and
 * GetGroupModel to total the still-unclaimed quantity per item. It then reprices or splits
 * matching lines and stamps them with the group number. The flagged lines are added back
 * afterwards, and the caller's list is replaced only if the price-times-quantity sum fell.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using EVMETOR.MODEL;
using PubPromotionFunc.Commen;
using System.Windows.Forms;

namespace PubPromotionFunc.Promotion
{
    /// <summary>
    /// 赠品优惠方案
    /// </summary>
    public class PGPromotion
    {
        /// <summary>
        /// 对特殊品执行赠品方案，执行后金额降低则重置销售
        /// </summary>
        /// <param name="listSaleFLow">销售</param>
        /// <param name="cardType">卡类型</param>
        /// <returns></returns>
        public static bool PGAmtBeforeTOT(List<t_rm_saleflow> listSaleFLow, string cardType)
        {
            #region 注解
            //0、保存原先销售
            //1、查找销售里面的特殊品
            //2、检查活动计划
            //3、匹配当前销售
            #endregion

            #region 预定义


            decimal amtOfBeforeTOt = 0;
            decimal amtOfAfterTOt = 0;
            //保存原先销售
            List<t_rm_saleflow> oldListSaleFLow = new List<t_rm_saleflow>();
            //排除TOT优惠后保存原先销售
            List<t_rm_saleflow> oldListSaleFLowOfTOT = new List<t_rm_saleflow>();
            //保存所有销售的品号拼接 ,1034250047,1034250048,1034250059,
            string saleItemNoStr = ",";
            //保存所有销售的商品类别拼接
            string saleItemForCls = ",";
            //保存所有销售的商品品牌拼接
            string saleItemForBrd = ",";

            #endregion

            #region 

            //0、保存原先销售
            foreach (t_rm_saleflow item in listSaleFLow)
            {
                // Every line is cloned so the plans run on clones; the caller's listSaleFLow is
                // left alone unless the amount check at the end replaces it.
                t_rm_saleflow saleflow = item.Clone() as t_rm_saleflow;
                oldListSaleFLow.Add(saleflow);

                amtOfBeforeTOt += item.sale_price * item.sale_qnty;

                //保存销售的品号拼接
                if (!saleItemNoStr.Contains("," + item.item_no + ","))
                {
                    // Item numbers are wrapped in commas so the Contains test matches whole
                    // numbers only, e.g. "12" is not found in ",123,". Class and brand numbers are
                    // appended only together with a new item number, so the three strings stay
                    // aligned by position.
                    saleItemNoStr += item.item_no + ",";
                    saleItemForCls += item.item_clsno + ",";
                    saleItemForBrd += item.item_brand + ",";
                }
            }
            // Dropping the leading comma leaves a trailing one, e.g. ",A,B," becomes "A,B,", which
            // splits into A, B and an empty last entry that the loop below skips by stopping at
            // Length - 1. With no sale lines the string becomes empty and the loop runs zero
            // times.
            saleItemNoStr = saleItemNoStr.Substring(1);
            saleItemForCls = saleItemForCls.Substring(1);
            saleItemForBrd = saleItemForBrd.Substring(1);
            #region //1、查找销售里面的特殊品
            ArrayList arrSaleItemNo = new ArrayList();
            // Each distinct item number goes one of two ways. If any of its lines has spec_flag
            // "pc" or "pd", it is recorded in arrSaleItemNo and kept out of plan execution.
            // Otherwise its lines go into oldListSaleFLowOfTOT, the set the plans run on.
            for (int i = 0; i < saleItemNoStr.Split(',').Length - 1; i++)
            {
                //正常的品
                if (
                   oldListSaleFLow.FindAll(item => item.item_no == saleItemNoStr.Split(',')[i]
                        && (item.spec_flag == "pc" || item.spec_flag == "pd"))
                   .Count > 0)
                {
                    // Item numbers in the split string are already distinct, so this test normally
                    // passes. If it failed, control would fall through and the item's lines not
                    // flagged "pc"/"pd" would be added below instead.
                    if (!arrSaleItemNo.Contains(saleItemNoStr.Split(',')[i]))
                    {
                        arrSaleItemNo.Add(saleItemNoStr.Split(',')[i]);
                        continue;
                    }
                }
                //基本不存在的特殊品
                List<t_rm_saleflow> listSaleFlowOfSpec = new List<t_rm_saleflow>();
                // List.FindAll returns an empty list, not null, when nothing matches, so this
                // holds the item's lines, possibly none.
                listSaleFlowOfSpec = GetListSaleFlowNew(oldListSaleFLow, saleItemNoStr.Split(',')[i]);

                if (listSaleFlowOfSpec!=null&&listSaleFlowOfSpec.Count>0)
                {
                    foreach (var item in listSaleFlowOfSpec)
                    {
                        if (item.spec_flag != "pc"
                            && item.spec_flag != "pd")
                        {
                            oldListSaleFLowOfTOT.Add(item);
                        }
                    }
                }
            }
            #endregion

            #region ITEM金额满足要求
            //2、检查活动计划
            List<GroupModel> simpleMangeOld = PubGetModel.GetItemModel(oldListSaleFLowOfTOT, PubPromotionFunc.Commen.RetailGlobal.IsPromotionBySource,
        PubPromotionFunc.Commen.RetailGlobal.IsPosYCTJ,null);
            // Plans run only when GetItemModel returns a non-empty list and at least two lines
            // remain outside the "pc"/"pd" items; with one line or none the sale is left as it
            // was.
            if (simpleMangeOld != null && oldListSaleFLowOfTOT.Count > 1)
            {
                if (simpleMangeOld != null && simpleMangeOld.Count > 0)
                {

                    // The item numbers from the grouped models decide which plan IDs GetPlanOfPG
                    // returns for this card type.
                    List<string> listItemNo = PubGetModel.ChangeToString(simpleMangeOld);

                    List<string> planIDOfXXX = PubPromotionFunc.Commen.RetailGlobal.Bll.GetPlanOfPG(cardType, listItemNo);
                    string TradeVersions = PubPromotionFunc.Commen.RetailGlobal.TradeVersions;
                    DataTable curPlanNoDt = null;
                    foreach (var item in planIDOfXXX)
                    {
                        curPlanNoDt = null;
                        // TradeVersions "Y" loads plan detail with year and season, which
                        // ExecResult copies onto its plan master for the per-line year/season
                        // check.
                        if ("Y".Equals(TradeVersions))//如果是服饰版本Y表示是，获取属性数据
                        {
                            curPlanNoDt = RetailGlobal.Bll.GetPlanDetailYearSeason(item);


                        }
                        else//普通版本获取普通数据
                        {
                            curPlanNoDt = RetailGlobal.Bll.GetPlanDetailAll(item);

                        }

                        // Plans run one after another on the same list, so lines that an earlier
                        // plan gave a positive pro_id are no longer eligible for later plans.
                        ExecResult(oldListSaleFLowOfTOT, curPlanNoDt, TradeVersions);

                    }

                    #region 金额

                    //3、将正常品加回执行后的销售
                    //如果金额变小，则按照销售明细中流水号排序后重置销售
                    for (int i = 0; i < arrSaleItemNo.Count; i++)
                    {
                        // The "pc"/"pd" lines come from the clones unchanged, so they enter the
                        // after total at their original price.
                        List<t_rm_saleflow> tallyTribeSaleFLowByItemNo = oldListSaleFLow.FindAll(item => item.item_no == arrSaleItemNo[i].ToString()
                            );
                        if (tallyTribeSaleFLowByItemNo != null)
                        {
                            foreach (t_rm_saleflow item in tallyTribeSaleFLowByItemNo)
                            {
                                oldListSaleFLowOfTOT.Add(item);
                            }
                        }

                    }
                    //运行后累加
                    foreach (t_rm_saleflow item in oldListSaleFLowOfTOT)
                    {
                        amtOfAfterTOt += item.sale_price * item.sale_qnty;
                    }
                    //金额累计
                    if (amtOfBeforeTOt > amtOfAfterTOt)
                    {
                        // Replacement happens only on a strict drop: e.g. before 200 and after 180
                        // replaces the lines, while equal totals keep the caller's list. The new
                        // lines are clones sorted by flow_id. Because OrderBy is stable, a split
                        // line that kept its source's flow_id lands right after it.
                        listSaleFLow.Clear();
                        oldListSaleFLowOfTOT = oldListSaleFLowOfTOT.OrderBy(x => x.flow_id).ToList();
                        //重置销售
                        foreach (t_rm_saleflow item in oldListSaleFLowOfTOT)
                        {
                            listSaleFLow.Add(item.Clone() as t_rm_saleflow);
                        }
                    }
                    #endregion
                }
            }
            #endregion

            // Returns true on every path; whether the sale changed shows only in listSaleFLow.
            return true;
            #endregion
        }

        private static List<t_rm_saleflow> GetListSaleFlowNew(List<t_rm_saleflow> listSaleFLow, string itemNo)
        {
            // Returns the lines of listSaleFLow whose item_no equals itemNo as a new list, empty
            // when none match.
            List<t_rm_saleflow> listSaleFlowOfSpec = listSaleFLow.FindAll(item => item.item_no == itemNo);
            if (listSaleFlowOfSpec == null)
            {
                return null;
            }
            return listSaleFlowOfSpec;
        }


        /// <summary>
        /// 执行赠品方案
        /// </summary>
        /// <param name="listSaleflow">原行销售单</param>
        /// <param name="detaiDt">优惠方案明细</param>
        /// <param name="tradeVersions">行业版本</param>
        /// <returns></returns>
        public static bool ExecResult(List<t_rm_saleflow> listSaleflow, DataTable detaiDt, string tradeVersions = null)
        {
            // An empty detail table yields false before any row is read; the first row supplies
            // the plan number stamped on each repriced line.
            if (detaiDt.Rows.Count == 0)
            {
                return false;
            }
            string curPlanNo = PubPromotionFunc.Commen.SIString.TryStr(detaiDt.Rows[0]["plan_no"]).Trim(); ;
            t_rm_plan_master master = new t_rm_plan_master();
            if ("Y" == tradeVersions)
            {
                master.year_no = PubPromotionFunc.Commen.SIString.TryStr(detaiDt.Rows[0]["year_no"]).Trim();
                master.season_id = PubPromotionFunc.Commen.SIString.TryStr(detaiDt.Rows[0]["season_id"]).Trim();
            }
            // Each pass rebuilds the groups from the table, re-totals the still-unclaimed lines,
            // then claims one set per group. Claimed lines carry pro_id = group_no; when that is
            // positive they drop out of both the totals and the matching, so each pass sees less
            // stock. The loop ends with true when a pass claims nothing, or with false as soon as
            // a group cannot be met, by which time earlier passes may already have changed
            // listSaleflow.
            do
            {
                //将T_BD_ITEM_PG解析出的数据转化为List<t_rm_promotion_pg>
                List<t_rm_promotion_pg> listPG = GetList(detaiDt);
                //计算当前销售金额
                List<GroupModel> sourceTotalModel = GetGroupModel(listSaleflow, master);
                //判断方案依次判断列表方案
                foreach (var item in listPG)
                {
                    //初始化循环
                    bool isOneItemValid = false;
                    //判断组合赠送组内的条件是否满足
                    for (int i = 0; i < item.listitem.Count; i++)
                    {


                        t_bd_item_pg t_Bd_Item_PG = item.listitem[i];
                        GroupModel model = sourceTotalModel.Find(model1 =>
                            {
                                if (model1.GroupNo == t_Bd_Item_PG.item_no &&
                                    model1.Qty >= t_Bd_Item_PG.sale_qnty)
                                {
                                    return true;
                                }
                                return false;
                            });
                        // An entry survives only if the unclaimed total for its item reaches its
                        // required quantity. E.g. an entry needing 2 with 3 unclaimed survives the
                        // first pass, but after 2 are claimed the remaining 1 fails on the next.
                        // The i-- keeps the index on the entry that shifts into the removed slot.
                        if (model == null)
                        {
                            item.listitem.RemoveAt(i);
                            i--;
                        }
                        else
                        {
                            isOneItemValid = true;
                        }
                    }
                    //多项取最低
                    if (item.listitem.Count > 1)
                    {
                        //赠品优惠方案
                        t_bd_item_pg Min = null;
                        // Despite its name, Min ends as the entry with the largest required
                        // quantity, ties going to the lower plan price. E.g. entries (qty 1, price
                        // 5) and (qty 2, price 8) leave only the qty-2 entry, which is the one
                        // claimed for this group.
                        for (int i = 0; i < item.listitem.Count; i++)
                        {
                            t_bd_item_pg t_Bd_Item_PG = item.listitem[i];
                            if (i == 0)
                            {
                                Min = t_Bd_Item_PG;
                            }
                            else
                            {
                                if (t_Bd_Item_PG.sale_qnty > Min.sale_qnty)
                                {
                                    Min = t_Bd_Item_PG;
                                }
                                else if (t_Bd_Item_PG.sale_qnty == Min.sale_qnty
                                    && t_Bd_Item_PG.sale_price < Min.sale_price)
                                {
                                    Min = t_Bd_Item_PG;
                                }
                            }
                        }
                        if (Min != null)
                        {
                            item.listitem.Clear();
                            item.listitem.Add(Min);
                        }
                    }

                    // A group with no surviving entry, including one that never had any, ends the
                    // whole run with false, so claiming on a pass happens only when every group
                    // can be met.
                    if (!isOneItemValid)
                    {
                        return false;
                    }
                }

                //标记方案是否被执行
                bool isOk = false;
                foreach (var item in listPG)
                {
                    foreach (var t_Bd_Item_PG in item.listitem)
                    {

                        //计算当前的方案单品是否满足
                        decimal tempQty = t_Bd_Item_PG.sale_qnty;
                        //从t_rm_salestlist中找到符合条件的商品
                        for (int i = 0; i < listSaleflow.Count; i++)
                        {
                            //当前这个单品已经满足，跳出
                            if (tempQty <= 0)
                            {
                                break;
                            }
                            t_rm_saleflow saleflow = listSaleflow[i];
                            // The filter matches GetGroupModel's but also rejects suit_flag "N".
                            // Suit component lines therefore count in the totals but are never
                            // claimed. If a group is met only through such lines, the pass claims
                            // nothing and the loop stops.
                            if (saleflow.sell_way.ToString() != "C"
                                && saleflow.sale_price != 0
                                && saleflow.Gift_type != "1"
                                && saleflow.suit_flag != "N"
                                && (PubPromotionFunc.Commen.RetailGlobal.IsPosYCTJ || saleflow.sale_price >= saleflow.source_price)
                                && PubAssistanceFunc.CheckProYearSeason(master, saleflow)
                                && PubPromotionFunc.Commen.SIString.TryInt(saleflow.pro_id) <= 0
                                && saleflow.item_no == t_Bd_Item_PG.item_no)
                            {
                               
                                isOk = true;
                                // When the whole line fits in what is still needed, it is claimed
                                // as it is and repriced only if the plan price is lower. When the
                                // price is not lower, pro_id is still set but CurPlan is not.
                                if (saleflow.sale_qnty <= tempQty)
                                {
                                    saleflow.pro_id = item.group_no.ToString();
                                    if (saleflow.sale_price > t_Bd_Item_PG.sale_price)
                                    {
                                        saleflow.sale_price = t_Bd_Item_PG.sale_price;
                                        saleflow.sale_money = saleflow.sale_qnty * saleflow.sale_price;
                                        saleflow.pref_amt = saleflow.sale_qnty * (saleflow.source_price - saleflow.sale_price);
                                        saleflow.CurPlan = new t_rm_plan_master_extend();
                                        saleflow.CurPlan.PlanModel = new t_rm_plan_master();
                                        saleflow.CurPlan.PlanModel.plan_no = curPlanNo;
                                        

                                    }
                                    tempQty = tempQty - saleflow.sale_qnty;
                                }
                                else
                                {
                                    // When the line holds more than is needed, the original keeps
                                    // the excess and a clone takes exactly tempQty. E.g. 5 at 30
                                    // with 2 needed at plan price 10 leaves 3 at 30 and adds 2 at
                                    // 10 with sale_money 20 and pref_amt 2 × (source_price − 10).
                                    // The clone keeps the original's flow_id unless the original
                                    // heads a suit.
                                    saleflow.sale_qnty = saleflow.sale_qnty - tempQty;
                                    saleflow.sale_money = saleflow.sale_qnty * saleflow.sale_price;
                                    saleflow.source_money = saleflow.source_price * saleflow.sale_qnty;
                                    saleflow.pref_amt = saleflow.sale_qnty * (saleflow.source_price - saleflow.sale_price);
                                    t_rm_saleflow newSaleflow = saleflow.Clone() as t_rm_saleflow;
                                    newSaleflow.pro_id = item.group_no.ToString();
                                    //临时设置
                                    newSaleflow.sale_qnty = tempQty;
                                    tempQty = 0;
                                    if (newSaleflow.sale_price > t_Bd_Item_PG.sale_price)
                                    {
                                        newSaleflow.sale_price = t_Bd_Item_PG.sale_price;
                                    }
                                    newSaleflow.sale_money = newSaleflow.sale_qnty * newSaleflow.sale_price;
                                    newSaleflow.source_money = newSaleflow.source_price * newSaleflow.sale_qnty;
                                    newSaleflow.pref_amt = newSaleflow.sale_qnty * (newSaleflow.source_price - newSaleflow.sale_price);
                                    newSaleflow.CurPlan = new t_rm_plan_master_extend();
                                    newSaleflow.CurPlan.PlanModel = new t_rm_plan_master();
                                    newSaleflow.CurPlan.PlanModel.plan_no = curPlanNo;
                                    listSaleflow.Add(newSaleflow);
                                    if (saleflow.suit_flag == "Y")
                                    {
                                        // A suit head's clone gets a flow_id above every existing
                                        // one. Each component of the original (suit_flag "N", same
                                        // suit item, parent_flowid of the original) is rescaled to
                                        // the head's remaining quantity and cloned for the new
                                        // head. E.g. suit_item_qty 2 with 3 left and 2 split off
                                        // gives components of 6 and 4; each clone takes the next
                                        // flow_id and points parent_flowid at the new head.
                                        int maxFlowID = listSaleflow.Max(x => x.flow_id);
                                        maxFlowID++;
                                        newSaleflow.flow_id = maxFlowID;
                                        List<t_rm_saleflow> sonss = listSaleflow.FindAll(x => x.suit_flag == "N" && x.suit_item_no == saleflow.item_no && x.parent_flowid == saleflow.flow_id).OrderBy(x => x.suit_no).ToList();
                                        if (sonss != null && sonss.Count > 0)
                                        {
                                            foreach (var son in sonss)
                                            {
                                                son.sale_qnty = saleflow.sale_qnty * son.suit_item_qty;
                                                son.sale_money = (son.source_price + son.maf_add_price + son.add_price) * son.sale_qnty;
                                                t_rm_saleflow newSonSaleflow = (t_rm_saleflow)son.Clone();
                                                newSonSaleflow.sale_qnty = newSaleflow.sale_qnty * newSonSaleflow.suit_item_qty;
                                                newSonSaleflow.sale_money = (newSonSaleflow.source_price + newSonSaleflow.maf_add_price + newSonSaleflow.add_price) * newSonSaleflow.sale_qnty;
                                                maxFlowID++;
                                                newSonSaleflow.flow_id = maxFlowID;
                                                newSonSaleflow.parent_flowid = newSaleflow.flow_id;
                                                listSaleflow.Add(newSonSaleflow);
                                            }
                                        }

                                    }
                                    // A split always fills the entry, so the scan stops; the
                                    // appended lines already carry pro_id and are not matched
                                    // again.
                                    break;
                                }
                            }
                        }
                    }
                }

                //如果每个优惠都无法执行
                if (!isOk)
                {
                    break;
                }
            } while (true);



            return true;
        }

        /// <summary>
        /// 将T_BD_ITEM_PG解析出的数据转化为List<t_rm_promotion_pg>
        /// </summary>
        /// <param name="detaiDt"></param>
        /// <returns></returns>
        private static List<t_rm_promotion_pg> GetList(DataTable detaiDt)
        {
            List<t_rm_promotion_pg> listPG = new List<t_rm_promotion_pg>();
            string rule_para = string.Empty;
            string rule_val = string.Empty;
            t_rm_promotion_pg groupItemModel = null;

            #region G本组
            // Rows whose rule_para starts with "G" define entries. Each entry takes its row_id and
            // joins the group numbered by rule_val parsed as an integer, the group being created
            // on first sight. Groups keep the order in which their first row appears.
            DataRow[] rowsG = detaiDt.Select(" rule_para like 'G%'");
            foreach (var item in rowsG)
            {
                rule_para = PubPromotionFunc.Commen.SIString.TryStr(item["rule_para"]).Trim();
                rule_val = PubPromotionFunc.Commen.SIString.TryStr(item["rule_val"]).Trim();
                if (rule_para.Length == 0)
                {
                    continue;
                }
                t_bd_item_pg curItemOfPG = new t_bd_item_pg();
                curItemOfPG.row_id = PubPromotionFunc.Commen.SIString.TryInt(item["row_id"]);
                //检查组是否存在
                groupItemModel = GroupExist(listPG, PubPromotionFunc.Commen.SIString.TryInt(rule_val));
                //存在组
                if (groupItemModel != null)
                {
                    groupItemModel.listitem.Add(curItemOfPG);
                }
                //不存在组
                else
                {
                    groupItemModel = new t_rm_promotion_pg();
                    groupItemModel.group_no = PubPromotionFunc.Commen.SIString.TryInt(rule_val);
                    groupItemModel.listitem.Add(curItemOfPG);
                    listPG.Add(groupItemModel);
                }
            }
            #endregion

            #region I
            DataRow[] rowsI = null;
            foreach (var item in listPG)
            {
                //遍历组内的单品
                foreach (var t_Bd_Item_PG in item.listitem)
                {
                    // Other rows with the same row_id fill the entry: rule_para "ITEM", "T" or "R"
                    // followed by the row_id sets item_no, required quantity and plan price. For
                    // row_id 3 these are ITEM3, T3 and R3; a field without such a row keeps its
                    // default of empty or zero.
                    rowsI = detaiDt.Select(string.Format("row_id = {0}", t_Bd_Item_PG.row_id));
                    foreach (var item2 in rowsI)
                    {
                        rule_para = PubPromotionFunc.Commen.SIString.TryStr(item2["rule_para"]).Trim();
                        rule_val = PubPromotionFunc.Commen.SIString.TryStr(item2["rule_val"]).Trim();
                        if (rule_para == "ITEM" + t_Bd_Item_PG.row_id.ToString())
                        {
                            t_Bd_Item_PG.item_no = rule_val;
                        }
                        if (rule_para == "T" + t_Bd_Item_PG.row_id.ToString())
                        {
                            t_Bd_Item_PG.sale_qnty = PubPromotionFunc.Commen.SIString.TryDec(rule_val);
                        }
                        if (rule_para == "R" + t_Bd_Item_PG.row_id.ToString())
                        {
                            t_Bd_Item_PG.sale_price = PubPromotionFunc.Commen.SIString.TryDec(rule_val);
                        }
                    }
                }
            }
            #endregion
            return listPG;
        }


        /// <summary>
        /// 获取销售的每种单品的销售数量和金额
        /// </summary>
        /// <param name="listSaleflow"></param>
        /// <returns></returns>
        private static List<GroupModel> GetGroupModel(List<t_rm_saleflow> listSaleflow, t_rm_plan_master master = null)
        {
            //保存所有品的可用金额和数量
            List<GroupModel> simpleMangeModels = new List<GroupModel>();
            //遍历找出可以使活动价和赠送价的商品
            foreach (var item in listSaleflow)
            {
                // Only unclaimed lines count here: not sold by way "C", not priced zero, not gift
                // type "1", passing the year/season check, and with pro_id as an integer at most
                // 0.
                if (item.sell_way.ToString() != "C"
                    && item.sale_price != 0
                    && item.Gift_type != "1"
                    && PubAssistanceFunc.CheckProYearSeason(master, item)
                    && PubPromotionFunc.Commen.SIString.TryInt(item.pro_id) <= 0)
                {
                    bool isIgnoreA = false;
                    // IsPosYCTJ switches off the check that sale_price is at least source_price,
                    // so marked-down lines count too.
                    if (PubPromotionFunc.Commen.RetailGlobal.IsPosYCTJ)
                    {
                        isIgnoreA = true;
                    }
                    //检查商品售价是否低于原价
                    if (isIgnoreA || item.sale_price >= item.source_price)
                    {
                        //获取当前品对应的model
                        GroupModel groupModel = simpleMangeModels.Find(item1 => item1.GroupNo == item.item_no);
                        //不存在
                        if (groupModel == null)
                        {
                            groupModel = new GroupModel();
                            groupModel.GroupNo = item.item_no;
                            simpleMangeModels.Add(groupModel);
                        }
                        // Lines of one item add up, e.g. lines of 2 and 3 give Qty 5, which
                        // ExecResult compares with each entry's required quantity.
                        groupModel.Amt += item.sale_money;
                        groupModel.Qty += item.sale_qnty;
                    }

                }
            }
            return simpleMangeModels;

        }

        /// <summary>
        /// 查找指定组号的组
        /// </summary>
        /// <param name="listPG"></param>
        /// <param name="group_no"></param>
        /// <returns></returns>
        private static t_rm_promotion_pg GroupExist(List<t_rm_promotion_pg> listPG, int group_no)
        {
            // Linear scan returning the first group with the number, or null when none has it.
            foreach (var item in listPG)
            {
                if (item.group_no == group_no)
                {
                    return item;
                }
            }
            return null;
        }




        #region 类

        /// <summary>
        /// 单品(赠品)优惠执行结果model
        /// </summary>
        public class t_bd_item_pg
        {
            /// <summary>
            /// 行号
            /// </summary>
            public int row_id;

            /// <summary>
            /// 销售数量
            /// </summary>
            public decimal sale_qnty;

            /// <summary>
            /// 销售价格
            /// </summary>
            public decimal sale_price;

            /// <summary>
            /// 品号
            /// </summary>
            public string item_no = string.Empty;
        }

        /// <summary>
        /// 单品(赠品)优惠执行结果组model
        /// </summary>
        public class t_rm_promotion_pg
        {
            /// <summary>
            /// 组号
            /// </summary>
            public int group_no;

            /// <summary>
            /// 是否符合条件
            /// </summary>
            public bool is_valid;

            /// <summary>
            /// 单品(赠品)优惠执行结果集
            /// </summary>
            public List<t_bd_item_pg> listitem = new List<t_bd_item_pg>();
        }
        #endregion
    }
}
