/*
 * Backs a cake pre-order workflow: it reads the reminder interval and voice settings, moves one
 * custom-make flow record through its making and delivery states with a log row per step, and
 * builds query filters for listing flow records. UpdateCakeFlowsState is the centre: it loads the
 * flow record and its matching sale-flow row, commits the state change and a new log row in one
 * transaction, then on some states creates a linked sheet through MCDomain or DODomain. It then
 * stores that sheet's number on the sale flow and rewrites the log text in a separate save. Every
 * public method returns the shared ir object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using EVMETOR.ESHOP5.Entity;
using EVMETOR.ESHOP5.Application.Core;
using EVMETOR.ESHOP5.AutoMapper;
using Newtonsoft.Json.Linq;
using System.Data;
using EVMETOR.ESHOP5.Domain.Mft.Implement;

using EVMETOR.Common;
using System.Data.Entity;
using EVMETOR.ESHOP5.Common;
using PubPromotionFunc.Commen;

namespace EVMETOR.ALBELIX.Application.Bas
{
    public partial class CakeOrderAppService : BaseAppService
    {
        #region Variable
        /// <summary>
        /// One IResult instance is returned by every public method, so Data, State and Msg written
        /// by one call remain on it for later calls on the same service instance.
        /// </summary>
        private IResult ir = new IResult();
        /// <summary>
        /// Domain helpers that build sheets after a state change: mc_Domin for decoration sheets,
        /// do_Domin for branch transfer out and in sheets.
        /// </summary>
        private MCDomain mc_Domin = new MCDomain();
        private DODomain do_Domin = new DODomain();
        #endregion

        #region Members
        ///<summary>
        /// 获取预约蛋糕预警
        /// <para>name:GetCakeNoticeInterval</para>
        ///</summary>
        public IResult GetCakeNoticeInterval()
        {
            // Both settings are read in one query and then picked apart in memory by sys_var_id.
            string sql = @"SELECT sys_var_id,sys_var_value  FROM t_sys_system WHERE sys_var_id = 'cake_notice_interval' OR sys_var_id='cake_notice_voice' ";
            try
            {
                DataTable dtsys = DBHelper.GetData(sql);
                // DataTable.Select filters the already loaded rows. FirstOrDefault yields null
                // when a setting row is missing, which the next lines turn into 0 for the interval
                // and "0" for the voice.
                var item1 = dtsys.Select("sys_var_id = 'cake_notice_interval'").FirstOrDefault();
                var item2 = dtsys.Select("sys_var_id = 'cake_notice_voice'").FirstOrDefault();
                // Index 1 is the second selected column, sys_var_value, and it is trimmed before
                // conversion.
                this.ir.Data = new
                {
                    Interval = item1 == null ? 0 : SIString.TryDec(item1[1].ToString().Trim()),
                    Voice = item2 == null ? "0" : SIString.TryStr(item2[1].ToString().Trim())

                };
                return this.ir;


            }
            catch (Exception ex)
            {
                // Any failure from the query or conversion is logged, and the same shared result
                // is returned with State false and the exception message.
                Logger.Error(ex.Message, ex);
                this.ir.State = false;
                this.ir.Msg = ex.Message;
                return this.ir;
            }
        }


        ///<summary>
        /// 更新当前订单状态
        /// <para>name:UpdateCakeFlowsState</para>
        ///</summary>
        public IResult UpdateCakeFlowsState(Dictionary<string, JToken> conditions, string currentBranchNo, string CurrentOperId, string operName, string branchName, string CurrentStockNo, string CurrentStockName)
        {
            int totalRecord = 0;
            try
            {
                // The keys sheet_no, flow_id and state must all be present. A missing key or a
                // non-numeric state throws, and the catch at the end turns that into a failed
                // result.
                string sheet_no = conditions["sheet_no"].ToObject<string>();
                int flow_id = conditions["flow_id"].ToObject<int>();
                int state = int.Parse(conditions["state"].ToObject<string>());

                List<Expression<Func<t_CustomMake_flow, bool>>> flowWhere = new List<Expression<Func<t_CustomMake_flow, bool>>>();
                // The flow record is identified by the pair of sheet number and flow id.
                // FirstOrDefault leaves t_cmf null when no row matches, which leads to the "not
                // found" branch below.
                flowWhere.Add(s => s.sheet_no == sheet_no && s.flow_id == flow_id);
                t_CustomMake_flow t_cmf = Repository.Query<t_CustomMake_flow, string>(flowWhere, null, true, null, null, out totalRecord).FirstOrDefault();

                List<Expression<Func<t_rm_order_saleflow, bool>>> saleWhere = new List<Expression<Func<t_rm_order_saleflow, bool>>>();
                // The matching sale-flow row is keyed by flow_no equal to the same sheet number
                // plus the same flow_id.
                saleWhere.Add(s => s.flow_no == sheet_no && flow_id == s.flow_id);
                var t_rosale = Repository.Query<t_rm_order_saleflow, string>(saleWhere, null, true, null, null, out totalRecord).FirstOrDefault();

                // Only the making states, 0 to 2, check permission, by prefix. For example,
                // deal_branch_no "0102" passes for current branch "01" but not for "02". States 3
                // and above skip the check.
                if (state < 3 && t_cmf != null && !t_cmf.deal_branch_no.StartsWith(currentBranchNo))
                {
                    ir.State = false;
                    ir.Msg = "当前门店无操作权限，只能审阅流程";
                    return ir;
                }

                if (t_cmf != null)
                {
                    // Builds the sheet label used in log text. For example, flow_id 1 gives "S001"
                    // and flow_id 2 gives "S001-2".
                    var sheetNo = flow_id > 1 ? sheet_no + "-" + flow_id.ToString() : sheet_no;
                    // The log row is built before the state branches. Each branch fills its title
                    // and content; a state with no branch keeps them unset.
                    t_CustomMake_flow_log t_cmflog = new t_CustomMake_flow_log()
                    {
                        updated = DateTime.Now,
                        operid = CurrentOperId,
                        flow_id = flow_id,
                        sheet_no = sheet_no
                    };
                    if (state == 1)
                    {
                        t_cmf.start_date = DateTime.Now;
                        t_cmf.start_oper_id = CurrentOperId;
                        t_cmflog.title = "待制作-提交";
                        t_cmflog.log_content = string.Format("提交单据{0}到制作中状态", sheetNo);
                    }
                    if (state == 2)
                    {
                        t_cmf.finish_date = DateTime.Now;
                        t_cmf.finish_oper_id = CurrentOperId;
                        // Delivery is needed when the goods branch and the delivery branch of the
                        // sale flow differ, or when deal_type is "1". In that case delevery_state
                        // starts at "0". Otherwise the flow finishes without delivery and
                        // delevery_state is left as it was.
                        if (t_rosale.g_branch_no != t_rosale.d_branch_no || t_cmf.deal_type == "1")
                        {
                            t_cmf.delevery_state = "0";

                            if (t_cmf.deal_type == "1")
                            {
                                t_cmflog.title = "制作中-提交";
                                t_cmflog.log_content = string.Format("提交单据{0}到制作完成状态，用户地址待配送", sheetNo);
                            }
                            else
                            {
                                t_cmflog.title = "制作中-提交";
                                t_cmflog.log_content = string.Format("提交单据{0}到制作完成状态，店间调拨待配送", sheetNo);
                            }
                        }
                        else
                        {
                            t_cmflog.title = "制作中-提交";
                            t_cmflog.log_content = string.Format("提交单据{0}到制作完成状态，不需配送", sheetNo);
                        }

                    }

                    // Making states 0 to 2 are stored directly as make_state text. State 3 changes
                    // neither make_state nor delevery_state.
                    if (state < 3) t_cmf.make_state = state.ToString();


                    if (state == 4)
                    {
                        t_cmf.delevery_date = DateTime.Now;
                        t_cmf.delevery_oper_id = CurrentOperId;
                        t_cmflog.title = "待配送-提交";
                        t_cmflog.log_content = string.Format("提交单据{0}到配送中状态", sheetNo);
                    }

                    if (state == 5)
                    {
                        t_cmf.arrive_date = DateTime.Now;
                        t_cmf.arrive_oper_id = CurrentOperId;
                        t_cmflog.title = "配送中-提交";
                        t_cmflog.log_content = string.Format("提交单据{0}到配送完成状态", sheetNo);
                    }
                    // Delivery states map down by 3. State 4 stores delevery_state "1" and state 5
                    // stores "2", following the "0" set at state 2.
                    if (state > 3) t_cmf.delevery_state = (state - 3).ToString();


                    // The flow update and the new log row are saved and committed together. The
                    // follow-up sheet creation below runs after this commit, so if it throws, the
                    // state change is already stored.
                    using (var tran = Repository.Database.BeginTransaction())
                    {
                        Repository.Update<t_CustomMake_flow>(t_cmf);
                        Repository.Add<t_CustomMake_flow_log>(t_cmflog);
                        Repository.Save();
                        tran.Commit();
                    }

                    //此处需要自动生成对应裱花单
                    if (state == 1)
                    {
                        var rinfo = "ok";
                        var m = ProduceBiaoHuaOrder(CurrentOperId, t_cmf.deal_branch_no, operName, branchName, t_cmf, ref rinfo, t_rosale);
                        if (m == null)
                        {
                            t_cmflog.title = "待制作-提交";
                            t_cmflog.log_content = string.Format("提交单据{0}到制作中状态，未自动生成裱花单:{1}", sheetNo, rinfo);
                        }
                        else
                        {
                            t_cmflog.title = "待制作-提交";
                            t_cmflog.log_content = $"提交单据{sheetNo}到制作中状态，自动生成裱花单：{m.sheet_no}";
                            ///更新销售订单
                            t_rosale.relation_mcid = m.sheet_no;
                            Repository.Update<t_rm_order_saleflow>(t_rosale);

                        }

                        Repository.Update<t_CustomMake_flow_log>(t_cmflog);
                        Repository.Save();
                    }


                    // A transfer-out sheet is created only when goods and delivery branches
                    // differ. Its source is the trimmed delivery branch.
                    if (state == 4 && t_rosale.g_branch_no != t_rosale.d_branch_no)
                    {
                        var m = ProduceDOOrder(CurrentOperId, t_rosale.d_branch_no.Trim(), operName, branchName, t_cmf, t_rosale);
                        if (m == null)
                        {
                            t_cmflog.title = "待配送-提交";
                            t_cmflog.log_content = string.Format("提交单据{0}到配送中状态，自动生成店间直调出库单失败", sheetNo);
                        }
                        else
                        {
                            t_cmflog.title = "待配送-提交";
                            t_cmflog.log_content = $"提交单据{sheetNo}到配送中状态，自动生成店间直调出库单成功：{m.sheet_no}";

                            // Storing relation_doid here is what later lets state 5 find the out
                            // sheet and create the matching inbound sheet.
                            t_rosale.relation_doid = m.sheet_no;
                            Repository.Update<t_rm_order_saleflow>(t_rosale);
                        }

                        Repository.Update<t_CustomMake_flow_log>(t_cmflog);
                        Repository.Save();
                    }


                    // Arrival creates an inbound sheet only if a transfer-out sheet number was
                    // recorded at state 4. The out sheet's master and all its detail rows are
                    // loaded by that number.
                    if (state == 5 && !string.IsNullOrEmpty(t_rosale.relation_doid))
                    {
                        var no = "";
                        List<Expression<Func<t_im_sheet_master, bool>>> masterWhere = new List<Expression<Func<t_im_sheet_master, bool>>>();
                        masterWhere.Add(s => s.sheet_no == t_rosale.relation_doid);
                        var order = Repository.Query<t_im_sheet_master, string>(masterWhere, null, true, null, null, out totalRecord).FirstOrDefault();
                        List<Expression<Func<t_im_sheet_detail, bool>>> detailWhere = new List<Expression<Func<t_im_sheet_detail, bool>>>();
                        detailWhere.Add(s => s.sheet_no == t_rosale.relation_doid);
                        var orderdetail = Repository.Query<t_im_sheet_detail, string>(detailWhere, null, true, null, null, out totalRecord).ToList();
                        // DealQuickDI reports the new inbound sheet number through no by ref; an
                        // empty string after the call is treated as failure.
                        do_Domin.DealQuickDI(order, orderdetail, CurrentOperId, ref no);

                        if (string.IsNullOrEmpty(no))
                        {
                            t_cmflog.title = "配送完成-提交";
                            t_cmflog.log_content = string.Format("提交单据{0}到制作完成状态，自动生成店间直调入库单失败", sheetNo);
                        }
                        else
                        {
                            t_cmflog.title = "配送完成-提交";
                            t_cmflog.log_content = string.Format("提交单据{0}到制作完成状态，自动生成店间直调入库单成功：{1}", sheetNo, no);
                            ///更新销售订单
                            t_rosale.relation_diid = no;
                            Repository.Update<t_rm_order_saleflow>(t_rosale);
                        }

                        Repository.Update<t_CustomMake_flow_log>(t_cmflog);
                        Repository.Save();
                    }


                    // On success only Data and Msg are written. State keeps whatever value the
                    // shared result already holds.
                    ir.Data = new { };
                    ir.Msg = "状态更新完成";
                }
                else
                {
                    ir.State = false;
                    ir.Msg = "未找到更新单据";
                }

                return ir;
            }
            catch (Exception ex)
            {
                Logger.Error("更新预订状态" + ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }

        #endregion


        #region 制作
        /// <summary>
        /// 制作裱花单
        /// </summary>
        private MCMasterDominDTO ProduceBiaoHuaOrder(string operId, string branchNo, string operName, string branchName, t_CustomMake_flow t_cmf, ref string rinfo, t_rm_order_saleflow orderSaleflow)
        {
            // Looks up the product being made, by the flow record's item_no, to get its price and
            // name.
            List<Expression<Func<t_bd_item_info, bool>>> where = new List<Expression<Func<t_bd_item_info, bool>>>();
            where.Add(s => s.item_no == t_cmf.item_no);
            var totalRecord = 0;
            var item = Repository.Query<t_bd_item_info, string>(where, null, true, null, null, out totalRecord).FirstOrDefault();

            List<Expression<Func<t_bd_branch_info, bool>>> w2 = new List<Expression<Func<t_bd_branch_info, bool>>>(); 
            // The branch query has no conditions, so all branches are fetched and then filtered to
            // the first whose number starts with the sale flow's delivery branch and whose
            // trade_type is "5". If none matches, reading branch_no throws into
            // UpdateCakeFlowsState's catch.
            var d_branch_no = Repository.Query<t_bd_branch_info, string>(w2, null, true, null, null, out totalRecord).Where(a => a.branch_no.StartsWith(orderSaleflow.d_branch_no) && a.trade_type == "5").FirstOrDefault().branch_no;//裱花间

            MCMasterDominDTO rd = new MCMasterDominDTO();
            rd.oper_date = DateTime.Now;
            rd.oper_id = operId;
            rd.oper_name = operName;            
            // The found branch is used both as the sheet branch and as the BOM branch.
            rd.branch_no = d_branch_no;
            rd.bom_branch_no = d_branch_no;
            rd.branch_name = branchName;
            rd.order_man = operId;
            rd.order_manName = operName;
            rd.memo = "蛋糕预订开始制作自动生成裱花单,预订单号：" + t_cmf.sheet_no;

            rd.price = item.price;
            rd.Com_item_qty = t_cmf.real_qty;
            rd.bom_item_no = t_cmf.item_no;
            rd.bom_item_name = item.item_name;
            // The sheet amount is unit price times the made quantity. For example, price 50 and
            // real_qty 2 give 100.
            rd.sheet_amt = (item.price * t_cmf.real_qty);
            rd.price = item.price;
            List<MCDetailDominDTO> rdlist = new List<MCDetailDominDTO>();
            // The sheet is saved with an empty detail list, so the whole content is carried by the
            // BOM item fields on the master. A null return means it was not created, and rinfo
            // holds the reason.
            return mc_Domin.SaveSheet(rd, rdlist, operId, branchNo.Trim(), operName, branchName, ref rinfo);

        }

        /// <summary>
        /// 制作店间直调单
        /// </summary>
        private DOMasterDominDTO ProduceDOOrder(string operId, string branchNo, string operName, string branchName, t_CustomMake_flow t_cmf, t_rm_order_saleflow orderSaleflow)
        {
            // i is both the single detail row number and that row's large_qty.
            int i = 1;
            List<Expression<Func<t_bd_item_info, bool>>> where = new List<Expression<Func<t_bd_item_info, bool>>>();
            where.Add(s => s.item_no == t_cmf.item_no);
            var totalRecord = 0;
            var item = Repository.Query<t_bd_item_info, string>(where, null, true, null, null, out totalRecord).FirstOrDefault();

            List<Expression<Func<t_bd_branch_info, bool>>> where1 = new List<Expression<Func<t_bd_branch_info, bool>>>();

            // The query has no conditions. Each Where below runs a separate lookup over all
            // branches, four in total.
            IQueryable<t_bd_branch_info> dwQuery1 = Repository.Query<t_bd_branch_info, string>(where1, null, true, null, null, out totalRecord);

            DOMasterDominDTO udm = new DOMasterDominDTO();
            udm.oper_date = DateTime.Now;
            udm.oper_id = operId;
            udm.oper_name = operName;

            // The source side is the first branch under the delivery branch prefix with trade_type
            // "5". Number and name come from two separate identical lookups.
            udm.branch_no = dwQuery1.Where(a => a.branch_no.StartsWith(orderSaleflow.d_branch_no) && a.trade_type == "5").FirstOrDefault().branch_no;//裱花间
            udm.branch_name = dwQuery1.Where(a => a.branch_no.StartsWith(orderSaleflow.d_branch_no) && a.trade_type == "5").FirstOrDefault().branch_name; //裱花间

            // The destination side is the first branch under the goods branch prefix whose
            // trade_type is not "5".
            udm.d_branch_no = dwQuery1.Where(a => a.branch_no.StartsWith(orderSaleflow.g_branch_no) && a.trade_type != "5").FirstOrDefault().branch_no; //零售店
            udm.d_branch_name = dwQuery1.Where(a => a.branch_no.StartsWith(orderSaleflow.g_branch_no) && a.trade_type != "5").FirstOrDefault().branch_name; //零售店

            udm.order_man = operId;
            // The master amount is the sale flow's money, not a price-times-quantity figure.
            udm.sheet_amt = orderSaleflow.sale_money; ;
            udm.order_manName = operName;
            udm.memo = "蛋糕预订开始配送自动生成调拨出库单,预订单号：" + t_cmf.sheet_no;

            List<DODetailDominDTO> rdlist = new List<DODetailDominDTO>();

            var bm = new DODetailDominDTO();
            // Item fields are copied onto the detail first. The lines after it then override
            // quantity, amount, tax, price and memo with values from the sale flow.
            AutoMapperHelper.MapTo(item, bm);

            bm.flow_id = 1;
            bm.row_id = i;
            bm.large_qty = i;
            bm.real_qty = orderSaleflow.sale_qnty;
            bm.sub_amt = orderSaleflow.sale_money;
            bm.tax = 0;
            bm.memo = "做法：" + orderSaleflow.maf_price_memo;
            bm.price = orderSaleflow.sale_price;
            rdlist.Add(bm);

            // The transfer sheet is saved and then approved in the same call. Only an approved
            // sheet is returned; a failed save returns null without an approval attempt.
            var m = do_Domin.SaveSheet(udm, rdlist, operId, branchNo, operName, branchName);

            if (m != null)
            {
                return do_Domin.ApproveSheet(m, rdlist, operId, operName, branchNo, branchName);
            }

            return null;

        }
        #endregion


        #region private

        /// <summary>
        /// Builds the list of filter expressions for querying flow records. It returns an empty
        /// list when conditions is null or holds no usable keys. The branch, trade-type and
        /// operator arguments do not affect the result.
        /// </summary>
        protected virtual List<Expression<Func<t_CustomMake_flow, bool>>> CreateQueryDTOWhereExpression(Dictionary<string, JToken> conditions, string currentBranchNo, string CurrentBranchTradeType, string currentOperId)
        {
            List<Expression<Func<t_CustomMake_flow, bool>>> where = new List<Expression<Func<t_CustomMake_flow, bool>>>();

            if (conditions != null)
            {
                if (conditions.ContainsKey("sheet_no"))
                {
                    // A blank sheet number after trimming adds no filter. Otherwise any sheet
                    // number containing the text matches.
                    var sheet_no = conditions["sheet_no"].ToObject<string>().Trim();
                    if (!string.IsNullOrEmpty(sheet_no))
                    {
                        where.Add(t => t.sheet_no.Contains(sheet_no));
                    }
                }

                if (conditions.ContainsKey("orderStateIndex"))
                {
                    // orderStateIndex selects one stage. 0 adds no filter. 1 to 3 match make_state
                    // "0" to "2", so 2 matches "1". 4 to 6 match delevery_state "0" to "2", so 5
                    // matches "1". 7 and above add nothing.
                    var orderStateIndex = conditions["orderStateIndex"].ToObject<int>();
                    if (orderStateIndex != 0)
                    {
                        if (orderStateIndex < 4)
                        {
                            where.Add(t => t.make_state == (orderStateIndex - 1).ToString());
                        }

                        if (orderStateIndex >= 4 && orderStateIndex < 7)
                        {
                            where.Add(t => t.delevery_state == (orderStateIndex - 4).ToString());
                        }

                    }


                }

            }

            return where;
        }


        #endregion

    }
}
