/*
 * Fetches promotion plan masters through RetailGlobal.Bll and sends each plan to a per-rule
 * handler class chosen by its rule_no. There are three routes: plans applied as lines are added to
 * the basket, plans applied when a line is reduced, and TOT plans run over the whole line list.
 * The file also reprices lines that point back to earlier promotion plans. It rebuilds the earlier
 * bill from cloned lines twice, once at full quantity and once with the current 'B' quantities
 * taken out, runs both copies through PromotionCal, and spreads the difference in promoted totals
 * over the current 'B' lines. PromotionCal replays recorded plans in place on a line list,
 * splitting lines into unit quantities first where a rule needs it, and ListObjSplit does that
 * splitting. Every method is static, and the only shared state is what RetailGlobal holds: the
 * Bll, the decimal-place settings and the promotion flags.
 */
using PubPromotionFunc.Commen;
using PubPromotionFunc.Implement;
using PubPromotionFunc.Promotion;
using EVMETOR.MODEL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PubPromotionFunc
{
    /// <summary>
    /// A stateless static class. Every setting it uses (the Bll, PosSaleAmtPointF,
    /// PosSalePrcPointF, IsPromotionBySource, IsSpePriceJoinFull) is read from RetailGlobal inside
    /// each call, so a change there applies from the next call on.
    /// </summary>
    public static class PubPromotionMain
    {
        /// <summary>
        /// 获取促销方案
        /// </summary>
        /// <param name="branchNo">机构号</param>
        /// <param name="vipType">卡类型</param>
        /// <param name="pluFlag">1,3:商品 4，2:商品类</param>
        /// <param name="clsNo">销售流水类别号</param>
        /// <param name="brandNo">品牌号</param>
        /// <param name="itemNo">商品</param>
        /// <returns></returns>
        public static List<t_rm_plan_master> GetPromoteMaster(string branchNo, string vipType, string pluFlag, string clsNo, string brandNo, string itemNo)
        {
            // Passes the six filter values straight to RetailGlobal.Bll and returns its list
            // unchanged. This method and the three below add no filtering or checks of their own.
            List<t_rm_plan_master> listPlan = RetailGlobal.Bll.GetPromoteMaster(branchNo, vipType, pluFlag, clsNo, brandNo, itemNo);
            return listPlan;
        }

        /// <summary>
        /// Works like the first overload, but also forwards the class, brand and item code lists to
        /// the Bll overload with the same name.
        /// </summary>
        public static List<t_rm_plan_master> GetPromoteMaster(string branchNo, string vipType, string pluFlag, string clsNo, string brandNo, string itemNo, List<string> listCls, List<string> listBrand, List<string> listItem)
        {
            List<t_rm_plan_master> listPlan = RetailGlobal.Bll.GetPromoteMaster(branchNo, vipType, pluFlag, clsNo, brandNo, itemNo, listCls, listBrand, listItem);
            return listPlan;
        }

        /// <summary>
        /// Takes only the code lists, with no single class, brand or item value, and forwards them
        /// to the Bll's MS query.
        /// </summary>
        public static List<t_rm_plan_master> GetPromoteMasterMS(string branchNo, string vipType, string pluFlag, List<string> listCls, List<string> listBrand, List<string> listItem)
        {
            List<t_rm_plan_master> listPlan = RetailGlobal.Bll.GetPromoteMasterMS(branchNo, vipType, pluFlag, listCls, listBrand, listItem);
            return listPlan;
        }

        /// <summary>
        /// Has the same parameters as GetPromoteMasterMS but calls the Bll's TOT query.
        /// </summary>
        public static List<t_rm_plan_master> GetPromoteMasterTOT(string branchNo, string vipType, string pluFlag, List<string> listCls, List<string> listBrand, List<string> listItem)
        {
            List<t_rm_plan_master> listPlan = RetailGlobal.Bll.GetPromoteMasterTOT(branchNo, vipType, pluFlag, listCls, listBrand, listItem);
            return listPlan;
        }
        /// <summary>
        /// 执行促销方案
        /// </summary>
        /// <param name="curSale"></param>
        /// <param name="planModel"></param>
        public static void ExecResultOfAdd(List<t_rm_saleflow> listSaleFlow, GroupModel allModel, List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel itemModel, t_rm_saleflow curSale, t_rm_plan_master planModel, List<t_rm_saleflow> alllistSaleFlow, t_rm_vip_info vipInfo = null, List<t_rm_vip_cls_discount> vipTypeClsDiscount = null)
        {
            // Applies one per-line plan to curSale within listSaleFlow. A null plan, an empty
            // rule_result or a null DicParm makes the call return at once, before any handler sees
            // the lines.
            if (planModel == null || string.IsNullOrEmpty(planModel.rule_result) || planModel.DicParm == null)
            {
                return;
            }
            // Routing matches rule_no exactly, and a code with no case here, such as a TOT code
            // like FR, is ignored without any message. Only PS also gets alllistSaleFlow. MQ, MD
            // and DM get no group models. The VIP arguments reach only DD, DQ, MQ, MD, DM and
            // DE/DF.
            switch (planModel.rule_no)
            {
                case "PS":
                    PSPromotion.ExecResultOfAddForPS(listSaleFlow, allModel, listCls, listBrand, itemModel, curSale, planModel, alllistSaleFlow);
                    break;
                case "PE":
                    PEPromotion.ExecResultOfAddForPE(listSaleFlow, allModel, listCls, listBrand, itemModel, curSale, planModel);
                    break;
                case "PQ":
                    PQPromotion.ExecResultOfAddForPQ(listSaleFlow, allModel, listCls, listBrand, itemModel, curSale, planModel);
                    break;
                case "DD":
                    DDPromotion.ExecResultOfAddForDD(listSaleFlow, allModel, listCls, listBrand, itemModel, curSale, planModel, vipInfo, vipTypeClsDiscount);
                    break;
                case "DQ":
                    DQPromotion.ExecResultOfAddForDQ(listSaleFlow, allModel, listCls, listBrand, itemModel, curSale, planModel, vipInfo, vipTypeClsDiscount);
                    break;
                case "MQ":
                    MQPromotion.ExecResultOfAddForMQ(listSaleFlow, curSale, planModel, vipInfo, vipTypeClsDiscount);
                    break;
                case "MD":
                    MDPromotion.ExecResultOfAddForMD(listSaleFlow, curSale, planModel, vipInfo, vipTypeClsDiscount);
                    break;
                case "DM":
                    DMPromotion.ExecResultOfAddForDM(listSaleFlow, curSale, planModel, vipInfo, vipTypeClsDiscount);
                    break;
                case "DE":
                case "DF":
                    DEPromotion.ExecResultOfAddForDE(listSaleFlow, allModel, listCls, listBrand, itemModel, curSale, planModel, vipInfo, vipTypeClsDiscount);
                    break;
            }
        }
        public static void ExecResultOfReduce(List<t_rm_saleflow> listSaleFlow, t_rm_saleflow curSale, t_rm_plan_master master, t_rm_vip_info vipInfo = null, List<t_rm_vip_cls_discount> vipTypeClsDiscount = null)
        {
            // Zero-price lines and lines with Gift_type "1" never reach a handler. curSale is read
            // before master is tested for null, so curSale must not be null. Unlike
            // ExecResultOfAdd, this method does not check rule_result or DicParm.
            if (curSale.sale_price == 0 || curSale.Gift_type == "1" || master == null)
            {
                return;
            }
            // PS, PE, PQ, DQ and DD each have a dedicated reduce handler. For the remaining codes
            // the add handlers are called again, now with the list as it stands after the
            // reduction.
            switch (master.rule_no)
            {
                case "PS":
                    PSPromotion.ExecResultOfReduceForPS(listSaleFlow, curSale, master);
                    break;
                case "PE":
                    PEPromotion.ExecResultOfReduceForPE(listSaleFlow, curSale, master);
                    break;
                case "PQ":
                    PQPromotion.ExecResultOfReduceForPQ(listSaleFlow, curSale, master);
                    break;
                case "DQ":
                    DQPromotion.ExecResultOfReduceForDQ(listSaleFlow, curSale, master, vipInfo, vipTypeClsDiscount);
                    break;
                case "DD":
                    DDPromotion.ExecResultOfReduceForDD(listSaleFlow, curSale, master, vipInfo, vipTypeClsDiscount);
                    break;
                // MQ, MD and DM get exactly the same arguments here as on the add path.
                case "MQ":
                    MQPromotion.ExecResultOfAddForMQ(listSaleFlow, curSale, master, vipInfo, vipTypeClsDiscount);
                    break;
                case "MD":
                    MDPromotion.ExecResultOfAddForMD(listSaleFlow, curSale, master, vipInfo, vipTypeClsDiscount);
                    break;
                case "DM":
                    DMPromotion.ExecResultOfAddForDM(listSaleFlow, curSale, master, vipInfo, vipTypeClsDiscount);
                    break;
                case "DE":
                case "DF":
                    // DE/DF get null for all four group models on this path, so that handler has
                    // to work without precomputed groups. The add path passes the caller's groups
                    // instead.
                    DEPromotion.ExecResultOfAddForDE(listSaleFlow, null, null, null, null, curSale, master, vipInfo, vipTypeClsDiscount);
                    break;
            }
        }

        /// <summary>
        /// 多买折促销在商品累加过程中允许的操作
        /// </summary>
        /// <param name="listSaleFlow"></param> 
        /// <param name="curSale"></param>
        /// <param name="listPlanModel"></param>
        public static List<t_rm_saleflow> ExecResultOfAddForJTDQ(List<t_rm_saleflow> listSaleFlow, t_rm_saleflow curSale, List<t_rm_plan_master> listPlanModel, t_rm_vip_info vipInfo = null, List<t_rm_vip_cls_discount> vipTypeClsDiscount = null)
        {
            // Unlike ExecResultOfAdd, this hands DQPromotion every candidate plan at once and
            // returns the line list that handler produces.
            return DQPromotion.ExecResultOfAddForJTDQ(listSaleFlow, curSale, listPlanModel, vipInfo, vipTypeClsDiscount);
        }

        public static bool ExecResultOfAddForPV(List<t_rm_saleflow> listSaleFlow, t_rm_saleflow curSale, t_rm_plan_master planModel, t_rm_vip_info vipInfo)
        {
            // Returns PVPromotion's result unchanged. No null checks are made on the plan or the
            // line.
            return PVPromotion.ExecResultOfAddForPV(listSaleFlow, curSale, planModel, vipInfo);
        }

        /// <summary>
        /// 处理买送促销、换购之前的促销（PS、PE、DE、DD、DQ）的促销调价
        /// </summary>
        /// <param name="planModel"></param>
        public static bool ExecMSAmtBeforeTOT(List<t_rm_saleflow> listSaleFlow, GroupModel allModel, List<GroupModel> listCls, List<GroupModel> listBrand, t_rm_plan_master planModel)
        {
            // PromotionCal also reaches this method for MT and MS plans, once for each line that
            // passes their condition.
            return MSPromotion.ExecMSAmtBeforeTOT(listSaleFlow, allModel, listCls, listBrand, planModel);
        }

        /// <summary>
        /// 执行结转参数大于零方案
        /// </summary>
        /// <param name="planModel"></param>
        public static void ExecResultOfTOT(List<t_rm_saleflow> listSaleFlow, GroupModel allModel, List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel listItem, t_rm_plan_master planModel, t_rm_vip_info vipInfo, Func<string, string, t_rm_vip_info, bool> execGiftCert = null, Func<t_rm_plan_master, GroupModel, List<t_rm_saleflow>, ISend> createSend = null, Func<t_rm_saleflow, PosSaleWay, List<t_rm_saleflow>, IBarCodeSelect> createBarCodeSelect = null)
        {
            // Runs one TOT plan over the whole line list. Only a null plan or a null DicParm stops
            // the call; an empty rule_result does not, which differs from ExecResultOfAdd.
            if (planModel == null)
            {
                return;
            }
            if (planModel.DicParm == null)
            {
                return;
            }
            // The three delegates come from the caller and may be null, in which case the handlers
            // receive null. execGiftCert goes only to FT/FH and FC/FD, and createSend and
            // createBarCodeSelect go only to FG/FF, FI/FN/FO and FK. Codes with no case leave the
            // lines unchanged.
            switch (planModel.rule_no)
            {
                case "DA":
                    DAPromotion.ExecResultOfTOTForDA(listSaleFlow, allModel, listCls, listBrand, listItem, planModel);
                    break;
                // FR, FV and FS all end in the same FRPromotion method; FS is written as its own
                // case but makes an identical call.
                case "FR":
                case "FV":
                    FRPromotion.ExecResultOfTOTForFR(listSaleFlow, allModel, listCls, listBrand, listItem, planModel);
                    break;
                case "FS":
                    FRPromotion.ExecResultOfTOTForFR(listSaleFlow, allModel, listCls, listBrand, listItem, planModel);
                    break;
                case "MA":
                    MAPromotion.ExecResultOfTOTForMA(listSaleFlow, allModel, listCls, listBrand, listItem, planModel);
                    break;
                case "MP":
                    MPPromotion.ExecResultOfTOTForMP(listSaleFlow, allModel, listCls, listBrand, listItem, planModel);
                    break;
                case "FA":
                case "FB":
                    FAPromotion.ExecResultOfTOTForFA(listSaleFlow, allModel, listCls, listBrand, listItem, planModel);
                    break;
                // FU goes to an add-named method even on this TOT path, and PromotionCal routes it
                // the same way.
                case "FU":
                    FUPromotion.ExecResultOfAddForFU(listSaleFlow, allModel, listCls, listBrand, listItem, planModel);
                    break;
                case "FM":
                    FMPromotion.ExecResultOfTOTForFM(listSaleFlow, allModel, listCls, listBrand, listItem, planModel);
                    break;
                // FG and FF share FGPromotion, and FI, FN and FO below all share FNPromotion's FI
                // method. Each of these also gets the two factory delegates.
                case "FG":
                case "FF":
                    FGPromotion.ExecResultOfTOTForFG(listSaleFlow, allModel, listCls, listBrand, listItem, planModel, createSend, createBarCodeSelect);
                    break;
                case "FI":
                case "FN":
                case "FO":
                    FNPromotion.ExecResultOfTOTForFI(listSaleFlow, allModel, listCls, listBrand, listItem, planModel, createSend, createBarCodeSelect);
                    break;
                // FT/FH and FC/FD are the only TOT rules here that get vipInfo and the
                // gift-certificate callback.
                case "FT":
                case "FH":
                    FTPromotion.ExecResultOfTOTForFT(listSaleFlow, allModel, listCls, listBrand, listItem, planModel, vipInfo, execGiftCert);
                    break;
                case "FC":
                case "FD":
                    FCPromotion.ExecResultOfTOTForFC(listSaleFlow, allModel, listCls, listBrand, listItem, planModel, vipInfo, execGiftCert);
                    break;
                case "FK":
                    FKPromotion.ExecResultOfTOTForFK(listSaleFlow, allModel, listCls, listBrand, listItem, planModel, createSend, createBarCodeSelect);
                    break;
            }
        }

        /// <summary>
        /// Forwards to PGPromotion. PromotionCal calls that same routine directly when it meets a
        /// PG master.
        /// </summary>
        public static bool PGAmtBeforeTOT(List<t_rm_saleflow> listSaleFLow, string cardType)
        {
            return PGPromotion.PGAmtBeforeTOT(listSaleFLow, cardType);
        }
        
        /// <summary>
        /// 计算退货单的价格
        /// </summary>
        /// <param name="lstReturnFlow">退货单</param>
        /// <param name="isVip">是否是会员</param>
        public static void PromotionReturnCal(List<t_rm_saleflow> listSaleFlow, List<t_rm_saleflow> lstReturnFlow, bool isVip, string cardType, t_rm_vip_info vipInfo = null, List<t_rm_vip_cls_discount> vipTypeClsDiscount = null)
        {
            // Reprices the current transaction's 'B' lines so that together they equal what the
            // earlier lines lose under their original promotions. If either list is null or
            // listSaleFlow is empty, the method returns without changing anything.
            if (lstReturnFlow == null || listSaleFlow == null)
            {
                return;
            }
            if (listSaleFlow.Count <= 0)
            {
                return;
            }
            // Collects the distinct trimmed spec_sheet_no values of the earlier lines.
            // PromotionCal later looks each one up with GetPromoteByPlanNo. Blank values add no
            // plan, but their lines are still cloned and repriced below.
            List<string> lstPSFormer = new List<string>();
            foreach (t_rm_saleflow p in lstReturnFlow)
            {
                string psNo = p.spec_sheet_no.Trim();
                if (psNo != "" && !lstPSFormer.Contains(psNo))
                {
                    lstPSFormer.Add(psNo);
                }
            }
            // With no recorded plan there is nothing to replay, so the current prices stand.
            if (lstPSFormer.Count <= 0)
            {
                return;
            }
            {
                //以前的单据计算价格，取得的退货单
                List<t_rm_saleflow> lstSaleFormer = new List<t_rm_saleflow>();
                //用作参考计算的即为退货单
                List<t_rm_saleflow> lstSaleCalFormer = new List<t_rm_saleflow>();
                {
                    {
                        {
                            {
                                {
                                    //取得本机交易的商品
                                    List<t_rm_saleflow> lstCurrSaleFormer = listSaleFlow.FindAll(p => p.sell_way == 'B');
                                    // Only lines whose sell_way is 'B' receive the redistributed
                                    // amount. If there are none, the method stops before anything
                                    // is cloned.
                                    if (lstCurrSaleFormer.Count <= 0)
                                    {
                                        return;
                                    }
                                    //此时备份退货单
                                    foreach (t_rm_saleflow saleItem in lstReturnFlow)
                                    {
                                        // Each earlier line is cloned twice so the repricing below
                                        // acts on the clones. lstSaleCalFormer keeps full
                                        // quantities for the reference total, and lstSaleFormer
                                        // has its quantities cut by the current 'B' lines.
                                        lstSaleFormer.Add((t_rm_saleflow)saleItem.Clone());
                                        lstSaleCalFormer.Add((t_rm_saleflow)saleItem.Clone());
                                    }
                                    // Resets each clone to its base price before plans are
                                    // replayed. Lines with sell_way 'C' or spec_flag pc/pd keep
                                    // the price they already carry.
                                    foreach (t_rm_saleflow saleItem in lstSaleCalFormer)
                                    {
                                        if ((saleItem.sell_way != 'C') && 
                                            (saleItem.spec_flag != "pc") && (saleItem.spec_flag != "pd"))
                                        {
                                            // VIP customers get their price from GetVipPriceInfo;
                                            // everyone else gets source_price. In both cases
                                            // sale_money becomes sale_qnty × sale_price,
                                            // source_qnty is copied from sale_qnty and
                                            // source_money is rebuilt. Example for a non-VIP line:
                                            // qty 2 and source_price 10 give sale_price 10,
                                            // sale_money 20 and source_money 20.
                                            if (isVip)
                                            {
                                                saleItem.sale_price = PubAssistanceFunc.GetVipPriceInfo(vipInfo, saleItem, vipTypeClsDiscount);
                                                saleItem.sale_money = saleItem.sale_qnty * saleItem.sale_price;
                                                saleItem.source_qnty = saleItem.sale_qnty;
                                                saleItem.source_money = saleItem.source_price * saleItem.source_qnty;
                                            }
                                            else
                                            {
                                                saleItem.sale_price = saleItem.source_price;
                                                saleItem.sale_money = saleItem.sale_qnty * saleItem.source_price;
                                                saleItem.source_qnty = saleItem.sale_qnty;
                                                saleItem.source_money = saleItem.source_price * saleItem.source_qnty;
                                            }
                                        }
                                    }
                                    // Replays the recorded plans on the full former bill. false
                                    // means some plan's first master has a rule in PromotionCal's
                                    // excluded list, and in that case the current 'B' lines keep
                                    // their prices.
                                    bool result = PromotionCal(lstPSFormer, lstSaleCalFormer, cardType, vipInfo, vipTypeClsDiscount);
                                    if (!result)
                                    {
                                        return;
                                    }
                                    //计算以前的单据金额
                                    decimal orginalMoney = 0;
                                    // orginalMoney is the promoted total of the former bill at
                                    // full quantities, including any lines that no handler
                                    // changed.
                                    foreach (t_rm_saleflow sale in lstSaleCalFormer)
                                    {
                                        orginalMoney += sale.sale_money;
                                    }
                                    {
                                        decimal allTotal;
                                        //计算实际减去后的单据金额
                                        decimal realTotal = 0;
                                        {
                                            decimal saleQnty;
                                            //去除退货单中的数量
                                            foreach (t_rm_saleflow t in lstCurrSaleFormer)
                                            {
                                                // Each 'B' line's quantity is taken from former
                                                // lines with the same item_no, in list order, and
                                                // spills over to the next match when one line is too
                                                // small. Example: qty 3 against former lines of 2
                                                // and 2 empties the first line, leaving 1 to take,
                                                // and cuts the second to 1 at its own sale_price.
                                                // Any quantity still left once the matches run out
                                                // is not taken from anything.
                                                saleQnty = t.sale_qnty;
                                                //减去退货的数量
                                                foreach (t_rm_saleflow tq in lstSaleFormer)
                                                {
                                                    if (tq.item_no == t.item_no && saleQnty > 0)
                                                    {
                                                        // This line has enough quantity, so it absorbs the
                                                        // rest and the inner loop ends for the current 'B'
                                                        // line.
                                                        if (tq.sale_qnty >= saleQnty)
                                                        {
                                                            tq.sale_qnty -= saleQnty;
                                                            tq.sale_money = tq.sale_qnty * tq.sale_price;
                                                            saleQnty = 0;
                                                            break;//正好退货数量<=之前单据数量
                                                        }
                                                        else
                                                        {
                                                            // This line has too little, so all of it is used up
                                                            // and the remainder carries on to the next matching
                                                            // line.
                                                            saleQnty -= tq.sale_qnty;
                                                            tq.sale_qnty = 0;
                                                            tq.sale_money = 0;
                                                        }
                                                    }
                                                }
                                            }
                                            //去除数量小于等于0的项
                                            lstSaleFormer = lstSaleFormer.FindAll(delegate (t_rm_saleflow ts)
                                            {
                                                // Lines that were used up completely are dropped, so
                                                // the second replay sees only lines with a quantity
                                                // left.
                                                return ts.sale_qnty > 0;
                                            });
                                            // Applies the same base-price reset as for the full
                                            // copy, now to the reduced quantities. realTotal adds
                                            // up these amounts before any promotion is applied.
                                            foreach (t_rm_saleflow saleItem in lstSaleFormer)
                                            {
                                                if ((saleItem.sell_way != 'C') && 
                                                    (saleItem.spec_flag != "pc") && (saleItem.spec_flag != "pd"))
                                                {
                                                    if (isVip)
                                                    {
                                                        saleItem.sale_price = PubAssistanceFunc.GetVipPriceInfo(vipInfo, saleItem, vipTypeClsDiscount);
                                                        saleItem.sale_money = saleItem.sale_qnty * saleItem.sale_price;
                                                        saleItem.source_qnty = saleItem.sale_qnty;
                                                        saleItem.source_money = saleItem.source_price * saleItem.source_qnty;
                                                    }
                                                    else
                                                    {
                                                        saleItem.sale_price = saleItem.source_price;
                                                        saleItem.sale_money = saleItem.sale_qnty * saleItem.source_price;
                                                        saleItem.source_qnty = saleItem.sale_qnty;
                                                        saleItem.source_money = saleItem.source_price * saleItem.source_qnty;
                                                    }
                                                    realTotal += saleItem.sale_money;
                                                }
                                            }
                                            // Replays the same plan numbers on what remains of the
                                            // former bill. Its result is not checked here, and the
                                            // promoted total of the remainder becomes allTotal.
                                            PromotionCal(lstPSFormer, lstSaleFormer, cardType, vipInfo, vipTypeClsDiscount);
                                            //计算以前的单据金额
                                            allTotal = 0;
                                            foreach (t_rm_saleflow sale in lstSaleFormer)
                                            {
                                                allTotal += sale.sale_money;
                                            }
                                        }
                                        {
                                            //当前交易单据的价格直接体现为该次交易部分退货的金额。
                                            //按比例分配实际金额
                                            decimal total = orginalMoney - allTotal;
                                            {
                                                // g is what the current 'B' lines add up to now.
                                                // total, computed just above, is orginalMoney minus
                                                // allTotal, which is what the removed quantities
                                                // were worth under the promotions.
                                                decimal g = 0;
                                                foreach (t_rm_saleflow s in lstCurrSaleFormer)
                                                {
                                                    g += s.sale_money;
                                                }
                                                // When the 'B' lines already add up to exactly
                                                // total, no line is rewritten.
                                                if (total == g)
                                                {
                                                    //此时不用改变
                                                    return;
                                                }
                                                {
                                                    // i holds the rounded shares handed out so far, so
                                                    // the last line can take whatever is left.
                                                    decimal i = 0;
                                                    {
                                                        {
                                                            {
                                                                decimal localTotal;
                                                                // Example: total 90 with two lines of sale_money 60
                                                                // and 40 (g 100). The first line gets round(90 × 60
                                                                // / 100) = 54 and the last gets 90 − 54 = 36, so the
                                                                // sum matches total apart from the last line's own
                                                                // rounding.
                                                                for (int k = 0; k < lstCurrSaleFormer.Count; k++)
                                                                {
                                                                    t_rm_saleflow saleItem = lstCurrSaleFormer[k];
                                                                    localTotal = 0;
                                                                    //最后一项取差额，保证分摊的汇总和实际金额一致
                                                                    if (k == lstCurrSaleFormer.Count - 1)
                                                                    {
                                                                        // The number of decimal places comes from the second
                                                                        // character of RetailGlobal.PosSaleAmtPointF,
                                                                        // converted to an int. PosSalePrcPointF plays the
                                                                        // same part for prices.
                                                                        localTotal = Math.Round(total - i, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                                                                        saleItem.sale_money = Math.Round(localTotal, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                                                                        // The new sale_price is the line's new sale_money
                                                                        // divided by its own sale_qnty, rounded to the price
                                                                        // decimals. source_money is rebuilt from
                                                                        // source_price and the unchanged sale_qnty.
                                                                        saleItem.sale_price = Math.Round(saleItem.sale_money / saleItem.sale_qnty, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                                                                        saleItem.source_money = Math.Round(saleItem.source_price * saleItem.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                                                                    }
                                                                    else
                                                                    {
                                                                        // This line's share of total is in proportion to its
                                                                        // current sale_money over g. A list with a single
                                                                        // line never enters this branch and gets all of
                                                                        // total through the last-line rule.
                                                                        localTotal = Math.Round(total * (saleItem.sale_money / g), Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                                                                        saleItem.sale_money = Math.Round(localTotal, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                                                                        saleItem.sale_price = Math.Round(saleItem.sale_money / saleItem.sale_qnty, Convert.ToInt32(RetailGlobal.PosSalePrcPointF.Substring(1, 1)));
                                                                        saleItem.source_money = Math.Round(saleItem.source_price * saleItem.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                                                                        i += localTotal;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 计算打折，促销等
        /// </summary>
        /// <param name="listSourcePS"></param>
        /// <returns></returns>
        private static bool PromotionCal(List<string> listSourcePS, List<t_rm_saleflow> listSourceNow, string cardType, t_rm_vip_info vipInfo = null, List<t_rm_vip_cls_discount> vipTypeClsDiscount = null)
        {
            // Replays each plan number in listSourcePS against listSourceNow and changes those
            // lines in place. The list object itself is kept, and PromotionReturnCal relies on
            // this when it sums its own reference afterwards. A plan number with no master is
            // skipped.
            bool islimit = true;
            //如果与以前的单据没有使用单张促销，所有的单张都进行促销计算
            foreach (string ps in listSourcePS)
            {
                // The branch is chosen from the first master's rule_no alone; the loops further
                // down then check each master's own rule_no.
                List<t_rm_plan_master> listMaster = RetailGlobal.Bll.GetPromoteByPlanNo(ps);
                if (listMaster.Count > 0)
                {
                    //非单张促销品不能用买满赠
                    if ("DD/FC/FD/FG/FH/FI/FT/MD/PV/FK".Contains(listMaster[0].rule_no))
                    {
                        // Membership is tested with Contains on a slash-joined string, here and in
                        // the TOT and DE/DF/PE checks below. A plan that matches is not applied
                        // and makes the method return false, but the other plans are still
                        // processed.
                        islimit = false;
                    }
                    else
                    {
                        // The whole-list, class and brand groups are built once per plan from the
                        // lines as they stand before any split below. They are then reused by
                        // every condition check and handler for that plan.
                        GroupModel allModel = PubGetModel.GetALLModel(listSourceNow, true, true);
                        List<GroupModel> listCls = PubGetModel.GetClsModel(listSourceNow, true, true);
                        List<GroupModel> listBrand = PubGetModel.GetBrandModel(listSourceNow, true, true);
                        //如果为TOT
                        string strTOT = "DA/FR/FS/MA/MP/FA/FB/FU/FM";
                        // For TOT rules, only the masters whose conditions the lines meet are
                        // kept, and of those just one is applied.
                        if (strTOT.Contains(listMaster[0].rule_no))
                        {
                            List<t_rm_plan_master_extend> planExtList = new List<t_rm_plan_master_extend>();
                            foreach (t_rm_plan_master pm in listMaster)
                            {
                                //判断商品的条件
                                if (pm.range_flag == "I")
                                {
                                    // Item-range MP and FB use their own condition test over the
                                    // lines. Other item-range masters are tested against a group
                                    // of the item codes from GetConditionNo, built with the global
                                    // source-price and special-price flags.
                                    if (pm.rule_no == "MP" || pm.rule_no == "FB")
                                    {
                                        if (PubConditionJudge.JudgeConditionMP(listSourceNow, pm.rule_condition, pm, pm.DicParm))
                                        {
                                            PubAssistanceFunc.AddMaster(planExtList, pm);
                                        }
                                    }
                                    else
                                    {
                                        GroupModel itemModel = PubGetModel.GetItemModel(listSourceNow, PubAssistanceFunc.GetConditionNo(pm), RetailGlobal.IsPromotionBySource, RetailGlobal.IsSpePriceJoinFull);
                                        if (PubConditionJudge.JudgeCondition(listSourceNow, allModel, listCls, listBrand, itemModel, null, pm.rule_condition, pm.DicParm, pm))
                                        {
                                            PubAssistanceFunc.AddMaster(planExtList, pm);
                                        }
                                    }
                                }
                                else
                                {
                                    // FI and FG masters with range W or O are tested with
                                    // JudgeConditionWO and then skip the tests below through
                                    // continue. With any other range they fall through to those
                                    // tests.
                                    if (pm.rule_no == "FI" || pm.rule_no == "FG")
                                    {
                                        if (pm.range_flag == "W" || pm.range_flag == "O")
                                        {
                                            if (PubConditionJudge.JudgeConditionWO(listSourceNow, allModel, listCls, listBrand, null, null, pm.rule_condition, pm, pm.DicParm))
                                            {
                                                PubAssistanceFunc.AddMaster(planExtList, pm);
                                            }
                                            continue;
                                        }
                                    }
                                    // FU and FM are both tested with JudgeConditionFU. Every other
                                    // non-item master uses the general JudgeCondition with no item
                                    // group and no line.
                                    if (pm.rule_no == "FU")
                                    {
                                        if (PubConditionJudge.JudgeConditionFU(listSourceNow, allModel, listCls, listBrand, null, null, pm.rule_condition, pm, pm.DicParm))
                                        {
                                            PubAssistanceFunc.AddMaster(planExtList, pm);
                                        }
                                    }
                                    else if (pm.rule_no == "FM")
                                    {
                                        if (PubConditionJudge.JudgeConditionFU(listSourceNow, allModel, listCls, listBrand, null, null, pm.rule_condition, pm, pm.DicParm))
                                        {
                                            PubAssistanceFunc.AddMaster(planExtList, pm);
                                        }
                                    }
                                    else
                                    {
                                        if (PubConditionJudge.JudgeCondition(listSourceNow, allModel, listCls, listBrand, null, null, pm.rule_condition, pm.DicParm, pm))
                                        {
                                            PubAssistanceFunc.AddMaster(planExtList, pm);
                                        }
                                    }
                                }
                            }
                            //为空说明条件不能符合
                            if (planExtList.Count <= 0)
                            {
                                // No master met its condition, so this plan changes nothing and
                                // the loop moves on to the next plan number.
                                continue;
                            }
                            // The callback passed to GetBestPromotion shows the text it is given
                            // and returns true.
                            Func<string, bool> Func = (msg) =>
                            {
                                PubAssistanceFunc.ShowMessage(msg);
                                return true;
                            };
                            List<t_rm_plan_master_extend> masterSortExtLsit = PubAssistanceFunc.GetBestPromotion(planExtList, Func);
                            // Only the first entry returned by GetBestPromotion is kept, so from
                            // here on a TOT plan applies exactly one master.
                            listMaster = new List<t_rm_plan_master> { masterSortExtLsit[0].PlanModel };
                        }
                        foreach (t_rm_plan_master master in listMaster)
                        {
                            // If any master is PS, every line of more than one unit is split into
                            // unit lines before the masters run. The loop stops at the first PS,
                            // so the split happens at most once per plan.
                            if ("PS".Contains(master.rule_no))
                            {
                                List<t_rm_saleflow> listTmp = ListObjSplit(listSourceNow);
                                // The split lines are copied back into the existing listSourceNow
                                // rather than assigned to a new list, so every holder of that list
                                // sees the split lines.
                                listSourceNow.Clear();
                                foreach (t_rm_saleflow tmp in listTmp)
                                {
                                    listSourceNow.Add(tmp);
                                }
                                break;
                            }
                        }
                        foreach (t_rm_plan_master master in listMaster)
                        {
                            // The master loop stops once listSourceNow is empty.
                            if (listSourceNow.Count <= 0)
                            {
                                break;
                            }
                            if (strTOT.Contains(master.rule_no))
                            {
                                // Each TOT master builds its item group from the lines as they are
                                // now, using the same global flags as the condition check. The
                                // group models built before any split are reused as they are.
                                GroupModel listItem = PubGetModel.GetItemModel(listSourceNow, PubAssistanceFunc.GetConditionNo(master), RetailGlobal.IsPromotionBySource, RetailGlobal.IsSpePriceJoinFull);
                                switch (master.rule_no)
                                {
                                    case "DA":
                                        DAPromotion.ExecResultOfTOTForDA(listSourceNow, allModel, listCls, listBrand, listItem, master);
                                        break;
                                    case "FR":
                                        FRPromotion.ExecResultOfTOTForFR(listSourceNow, allModel, listCls, listBrand, listItem, master);
                                        break;
                                    case "FS":
                                        FRPromotion.ExecResultOfTOTForFR(listSourceNow, allModel, listCls, listBrand, listItem, master);
                                        break;
                                    case "MA":
                                        MAPromotion.ExecResultOfTOTForMA(listSourceNow, allModel, listCls, listBrand, listItem, master);
                                        break;
                                    case "MP":
                                        MPPromotion.ExecResultOfTOTForMP(listSourceNow, allModel, listCls, listBrand, listItem, master);
                                        break;
                                    case "FA":
                                    case "FB":
                                        FAPromotion.ExecResultOfTOTForFA(listSourceNow, allModel, listCls, listBrand, listItem, master);
                                        break;
                                    case "FU":
                                        FUPromotion.ExecResultOfAddForFU(listSourceNow, allModel, listCls, listBrand, listItem, master);
                                        break;
                                    case "FM":
                                        FMPromotion.ExecResultOfTOTForFM(listSourceNow, allModel, listCls, listBrand, listItem, master);
                                        break;
                                }
                            }
                            else
                            {
                                // PG runs over the whole list with the card type and skips the
                                // per-line loop completely.
                                if (master.rule_no == "PG")  //必须在单张之前
                                {
                                    PGPromotion.PGAmtBeforeTOT(listSourceNow, cardType);
                                    continue;
                                }
                                // DE, DF and PE work on single units, so each line with a quantity
                                // above 1 is split into lines of quantity 1, with any fraction left
                                // as one last line. For example, quantity
                                // 3 becomes three lines of 1. Exchange lines at zero price, gift
                                // lines, lines that fail the year and season check, and lines of
                                // quantity 1 or less stay as they are.
                                if ("DE/DF/PE".Contains(master.rule_no))
                                {
                                    // Unit lines are collected in listTmp first and merged only
                                    // after the scan, so listSourceNow is not changed while it is
                                    // being indexed.
                                    List<t_rm_saleflow> listTmp = new List<t_rm_saleflow>();
                                    for (int s = 0; s < listSourceNow.Count; s++)
                                    {
                                        t_rm_saleflow sale = listSourceNow[s];
                                        // A line counts as an exchange only when its price is 0
                                        // and its sell_way is 'C'; either condition on its own
                                        // still allows a split.
                                        if (sale.sale_price == 0 && sale.sell_way == 'C')
                                        {
                                            continue;//非促销品的换购不拆分
                                        }
                                        if (sale.Gift_type == "1")
                                        {
                                            continue;//赠品不拆分
                                        }
                                        // Lines that fail CheckProYearSeason for this master are
                                        // left whole. The removal below repeats this same test so
                                        // that such lines stay in the list.
                                        if (!PubAssistanceFunc.CheckProYearSeason(master, sale))
                                        {
                                            continue;
                                        }
                                        if (sale.sale_qnty <= 1)
                                        {
                                            continue;
                                        }
                                        // The loop counts down from the quantity. 2.5 gives lines
                                        // of 1, 1 and 0.5, because the last pass has i = 0.5.
                                        for (decimal i = sale.sale_qnty; i > 0; i--)
                                        {
                                            t_rm_saleflow objSale = sale.Clone() as t_rm_saleflow;
                                            // Each unit line gets sale_money and source_money
                                            // recomputed from its own quantity and rounded to the
                                            // amount decimals.
                                            objSale.sale_qnty = i > 1 ? 1 : i;
                                            objSale.sale_money = Math.Round(objSale.sale_qnty * objSale.sale_price, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                                            objSale.source_money = Math.Round(objSale.source_price * objSale.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                                            listTmp.Add(objSale);
                                        }
                                    }
                                    if (listTmp.Count > 0)
                                    {
                                        // The split originals are removed using the same quantity,
                                        // exchange, gift and year/season tests that were used when
                                        // splitting, and the unit lines are appended at the end.
                                        listSourceNow.RemoveAll(delegate (t_rm_saleflow t)
                                        {
                                            return t.sale_qnty > 1 && (t.sale_price != 0 || t.sell_way != 'C') && t.Gift_type != "1" && PubAssistanceFunc.CheckProYearSeason(master, t);
                                        });
                                        listSourceNow.AddRange(listTmp);
                                    }
                                }
                                //由于对上面的单子进行了分解，所有再此重新计算
                                foreach (t_rm_saleflow sale in listSourceNow)
                                {
                                    // The per-line loop runs over the list after any split, so a
                                    // split line is judged and priced one unit at a time. Its item
                                    // group is rebuilt for every line, with both flags fixed to
                                    // true instead of the global settings.
                                    GroupModel model = PubGetModel.GetItemModel(listSourceNow, sale.item_no, true, true);
                                    // DM is judged on every line by JudgeConditionOthers over the
                                    // whole list, with no item group and no line.
                                    if (master.rule_no == "DM")
                                    {
                                        if (!PubConditionJudge.JudgeConditionOthers(listSourceNow, allModel, listCls, listBrand, null, null, master.rule_condition, master.DicParm, master.rule_no, master))
                                        {
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        // DQ skips the condition check and goes straight to its
                                        // handler. MP and FB are in the TOT list and never reach
                                        // this loop.
                                        if (master.rule_no != "MP" && master.rule_no != "FB" && master.rule_no != "DQ" && !PubConditionJudge.JudgeCondition(listSourceNow, allModel, listCls, listBrand, model, sale, master.rule_condition, master.DicParm, master))
                                        {
                                            continue;
                                        }
                                    }
                                    // DQ, PQ and PS use the same reduce handlers as
                                    // ExecResultOfReduce, while MQ, DE/DF and DM use their add
                                    // handlers. Codes with no case here leave the line unchanged.
                                    switch (master.rule_no)
                                    {
                                        case "MQ":
                                            MQPromotion.ExecResultOfAddForMQ(listSourceNow, sale, master, vipInfo, vipTypeClsDiscount);
                                            break;
                                        case "DQ":
                                            DQPromotion.ExecResultOfReduceForDQ(listSourceNow, sale, master, vipInfo, vipTypeClsDiscount);
                                            break;
                                        case "DE":
                                        case "DF":
                                            DEPromotion.ExecResultOfAddForDE(listSourceNow, null, null, null, null, sale, master, vipInfo, vipTypeClsDiscount);
                                            break;
                                        case "DM":
                                            DMPromotion.ExecResultOfAddForDM(listSourceNow, sale, master, vipInfo, vipTypeClsDiscount);
                                            break;
                                        case "PE":
                                            // For PE, a non-item range uses the add handler with
                                            // the line's item group, and the item range uses the
                                            // reduce handler.
                                            if (master.range_flag != "I")
                                            {
                                                PEPromotion.ExecResultOfAddForPE(listSourceNow, allModel, listCls, listBrand, model, sale, master);
                                            }
                                            else
                                            {
                                                PEPromotion.ExecResultOfReduceForPE(listSourceNow, sale, master);
                                            }
                                            break;
                                        // MT and MS act on the whole list but sit inside the
                                        // per-line loop, so they run once for every line that
                                        // passes JudgeCondition.
                                        case "MT":
                                        case "MS":
                                            ExecMSAmtBeforeTOT(listSourceNow, allModel, listCls, listBrand, master);
                                            break;
                                        case "PQ":
                                            PQPromotion.ExecResultOfReduceForPQ(listSourceNow, sale, master);
                                            break;
                                        case "PS":
                                            PSPromotion.ExecResultOfReduceForPS(listSourceNow, sale, master);
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // true unless some plan's first master had an excluded rule. Plans whose conditions
            // failed do not make this false.
            return islimit;
        }

        /// <summary>
        /// 把有累加单张的商品进行散开运算，因为有的促销是对商品进行比较的,
        /// 比如A促销买2送2，在进行计算的时候，同样的商品5件，有的用了促销，有的没有，
        /// 同样的商品应该被促销处理为买2送2
        /// </summary>
        /// <param name="listSaleFlow"></param>
        /// <returns></returns>
        public static List<t_rm_saleflow> ListObjSplit(List<t_rm_saleflow> listSaleFlow)
        {
            // Builds and returns a new list and leaves the input list itself unchanged. Lines of
            // one unit or less are added as the same objects, and larger lines are added as
            // clones.
            List<t_rm_saleflow> listSale2 = new List<t_rm_saleflow>();
            foreach (t_rm_saleflow sale in listSaleFlow)
            {
                // Zero and negative quantities also take this branch, so such lines pass through
                // unsplit.
                if (sale.sale_qnty <= 1)
                {
                    listSale2.Add(sale);
                    continue;
                }
                // Takes off one-unit clones while more than one unit remains, then adds the
                // remainder as a final clone. Example: 3 gives 1, 1 and a final 1, and 2.5 gives
                // 1, 1 and a final 0.5.
                decimal i = sale.sale_qnty;
                t_rm_saleflow saleTmp;
                while (i > 1)
                {
                    saleTmp = sale.Clone() as t_rm_saleflow;
                    i--;
                    saleTmp.sale_qnty = 1;
                    // The amounts on each piece are recomputed from that piece's quantity and
                    // rounded to the amount decimals, so the pieces' combined sale_money can
                    // differ from the original line's by rounding.
                    saleTmp.sale_money = Math.Round(saleTmp.sale_price * saleTmp.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                    saleTmp.source_money = Math.Round(saleTmp.source_price * saleTmp.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                    listSale2.Add(saleTmp);
                }
                // The remainder here is always above 0 and at most 1, because i started above 1
                // and the loop ends as soon as it is 1 or less.
                saleTmp = sale.Clone() as t_rm_saleflow;
                saleTmp.sale_qnty = i;
                saleTmp.sale_money = Math.Round(saleTmp.sale_price * saleTmp.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                saleTmp.source_money = Math.Round(saleTmp.source_price * saleTmp.sale_qnty, Convert.ToInt32(RetailGlobal.PosSaleAmtPointF.Substring(1, 1)));
                listSale2.Add(saleTmp);
            }
            // The output keeps the input order, with each original line's pieces next to each
            // other.
            return listSale2;
        }
    }
}
