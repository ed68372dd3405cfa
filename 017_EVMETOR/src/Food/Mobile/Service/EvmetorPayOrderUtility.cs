/*
 * Keeps an in-memory list of unpaid mobile pay orders for each database key and polls the payment
 * service to turn paid ones into shop orders. InitCache loads the list from every database,
 * AddCache appends new orders, and DoOrderCheck queries each recent order. For a paid order,
 * DoOrderCheck marks the row paid, rebuilds the order model from the order cache or the stored
 * JSON, and then either closes a pay-after-meal table bill or writes the order header, detail rows
 * and a stored procedure call in one transaction before notifying the shop. All three public
 * methods lock the same object, so a reload, an append and a poll never run at the same time. An
 * order leaves the list only once its query reports success and the order was handled or logged as
 * missing.
 */
using EVMETOR.Core.Data.Flying;
using EVMETOR.ESHOP5.Common;
using EVMETOR.Food.Middleware.Models.Pos;
using EVMETOR.Food.Mobile.Middleware;
using EVMETOR.Food.Mobile.Middleware.Entities;
using EVMETOR.Food.Mobile.Middleware.Models;
using EVMETOR.Food.Mobile.Service.DataAccess;
using EvmetorPayCore;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;

namespace EVMETOR.Food.Mobile.Service
{
    public static class EvmetorPayOrderUtility
    {
        /// <summary>
        /// Chooses the polling window in DoOrderCheck: while true, every cached order is queried,
        /// otherwise only orders created in the last 30 minutes.
        /// </summary>
        private static bool isFirst = true;
        /// <summary>
        /// The single lock shared by InitCache, DoOrderCheck and AddCache, guarding cacheList.
        /// </summary>
        private static object LOCK_ITEM = new object();
        /// <summary>
        /// Maps a database key, which is also the merchant number used by AddCache, to the unpaid
        /// orders still waiting for a successful payment query.
        /// </summary>
        private static Dictionary<string, List<EvmetorPayOrder>> cacheList = new Dictionary<string, List<EvmetorPayOrder>>();

        /// <summary>
        /// 从数据库重新初始化缓存
        /// </summary>
        public static void InitCache()
        {
            // Holding the lock for the whole reload keeps a running poll or AddCache from seeing a
            // half-filled dictionary.
            lock (LOCK_ITEM)
            {
                int days = 1;
                // Clearing first means orders added through AddCache before the reload are dropped
                // unless the database returns them again.
                cacheList.Clear();
                var dbinfos = DatabaseInfoMgr.Manager.GetAll();
                foreach (var dbinfo in dbinfos)
                {
                    var ctx = dbinfo.Context();
                    List<EvmetorPayOrder> orders = null;

                    try
                    {
                        // Loads only state "0" orders created within the last 24 * days hours, so
                        // with days = 1 an order created 25 hours ago is not cached.
                        orders = ctx.Query<EvmetorPayOrder>().Where(a => a.state == "0" && DateTime.Now < a.pay_create_date.Value.AddHours(24 * days)).ToList();
                    }
                    catch (Exception)
                    {
                        // A failing database is logged and skipped, and the others are still
                        // loaded.
                        Logger.Error("数据库操作异常！" + dbinfo.Key);
                    }
                    if (orders != null)
                    {
                        if (!cacheList.ContainsKey(dbinfo.Key))
                        {
                            cacheList.Add(dbinfo.Key, orders);
                        }
                        else
                        {
                            // When two database entries share a key, the first list is kept and
                            // the second is discarded.
                            Logger.Error("重复的商户号：" + dbinfo.Key);
                        }
                    }
                    // Each context is disposed after its query, including when the query threw,
                    // because the exception is caught above.
                    ctx.Dispose();
                }
            }
        }

        /// <summary>
        /// Polls the payment service for cached orders, grouped by database key. For each order
        /// reported paid, it updates the database, places or finishes the shop order, and removes
        /// the order from the cache.
        /// </summary>
        public static void DoOrderCheck()
        {
            lock (LOCK_ITEM)
            foreach (var kvp in cacheList)
            {
                List<EvmetorPayOrder> orders = null;
                if (isFirst) //第一次轮询考虑服务重启，将之前的已经支付成功的但是未未下单成功的订单重新下单。
                {
                    // ToList copies the cached list, so the removal further down changes kvp.Value
                    // and not the snapshot being walked.
                    orders = kvp.Value.ToList();
                }
                else
                {
                    orders = kvp.Value.Where(a => a.pay_create_date.Value.AddMinutes(30) >= DateTime.Now).ToList();
                }
                // A key is processed only when at least one of its cached orders was created in
                // the last 2 minutes, so orders created 5 and 10 minutes ago are not queried until
                // a newer order arrives for that key.
                if (kvp.Value.Count(a => a.pay_create_date.Value.AddMinutes(2) >= DateTime.Now) > 0)
                {
                    try
                    {
                        var dbinfo = DatabaseInfoMgr.Manager.Get(kvp.Key);
                        var ctx = dbinfo.Context();
                        // Walks the snapshot from its last entry to its first.
                        for (int index = orders.Count - 1; index >= 0; index--)
                        {
                            EvmetorPayOrder order = orders[index];
                            // Copies the stored order fields into a query request, with the web
                            // flag and the "ALI" pay way fixed.
                            EvmetorPayInfo info = new EvmetorPayInfo();
                            //接口类型 1自助吧台 2餐厅 3外摆 4自然流
                            info.interface_type = 3;
                            info.is_web = 1;
                            info.pay_way = "ALI";
                            info.out_trade_no = order.out_trade_no;
                            // Formats the original trade time as, for example, "20200101
                            // 08:05:09".
                            info.OrgTradeTime = order.pay_create_date.Value.ToString("yyyyMMdd HH:mm:ss");
                            info.app_name = order.app_name;
                            info.softdog_id = order.softdog_id;
                            info.branch_no = order.branch_no;
                            info.flow_no = order.flow_no;
                            info.server_ip = order.server_ip;
                            info.total_amount = order.total_amount;
                            info.evmetor_pay_id = order.evmetor_pay_id;
                            info.order_title = order.order_title;
                            info.branch_name = order.branch_name;
                            info.evmetor_posid = order.evmetor_posid;
                            info.evmetor_oper_id = order.evmetor_oper_id;
                            info.evmetor_oper_name = order.evmetor_oper_name;
                            //查询订单
                            PayMain p = new PayMain();
                            // Any tradeflag other than 1 leaves the order in the cache to be
                            // queried on the next poll.
                            PayReturnToProduct ptp = p.Main(info);

                            if (ptp.tradeflag == 1)
                            {
                                Logger.Info("轮询交易成功:" + order.out_trade_no);
                                //修改支付订单状态
                                ctx.Session.ExecuteNonQuery("update [U_EvmetorPayOrder] set state=@state ,pay_way=@payway where out_trade_no=@no", CommandType.Text, new FakeParameter("state", "1"), new FakeParameter("no", order.out_trade_no), new FakeParameter("payway", ptp.mobile_pay_way));
                                //获取order对象
                                ScanCodeOrderMasterModel masterModel = OrderCacheMgr.Manager.GetCacheOrder(order.order_no);
                                // A model missing from the order cache is rebuilt from the
                                // order_json saved with the pay order. If that JSON is empty, the
                                // model stays null and only an error is logged further down.
                                if (masterModel == null)
                                {
                                    var json = order.order_json;
                                    if (!string.IsNullOrEmpty(json))
                                    {
                                        masterModel = Utility.ConvertToObject<ScanCodeOrderMasterModel>(json);
                                    }
                                }
                                // Pay-after-meal orders only mark the table's bar-code pay row
                                // paid and close the existing bill, and no new order rows are
                                // written.
                                if (order.afterPay == "1")
                                {
                                    ctx.Session.ExecuteNonQuery("update U_BarCodeOrderPay set ch_payflag='1' where ch_tableno=@tableno and ch_branchno=@shopno", CommandType.Text, new FakeParameter("tableno", order.table_no), new FakeParameter("shopno", order.branch_no));
                                    // The address passed to the shop defaults to "localhost". For
                                    // keys starting with NORVANIX (in any case), it is read from
                                    // the branch info table when that query returns a value.
                                    string soa = "localhost";
                                    if (dbinfo.Key.ToUpper().StartsWith("NORVANIX"))
                                    {
                                        var s = ctx.Session.ExecuteScalar("SELECT [saoMaAssistant_address] FROM  [t_hq_branch_info] where ch_branchno=@shopno", CommandType.Text, new FakeParameter("shopno", order.branch_no));
                                        if (s != null)
                                        {
                                            soa = s.ToString();
                                        }
                                    }
                                    if (masterModel != null)
                                    {
                                        // The amount sent is the sum of the detail sale prices,
                                        // with null prices skipped by Sum, and the pay number is
                                        // the mobile pay way joined to the trade number by a dash.
                                        HttpClientHelper.OrderFinish(dbinfo.RemotePort, order.branch_no, order.table_no, masterModel.billno, ptp.mobile_pay_way + "-" + order.out_trade_no, masterModel.Details.Sum(a => a.saleprice).ToString(), soa);
                                        OrderCacheMgr.Manager.RemoveCacheOrder(masterModel.orderno);
                                    }
                                    else
                                    {
                                        Logger.Error("EvmetorPay支付查询完成，订单已支付，但是无法获取对应订单信息:" + order.out_trade_no + "," + order.order_no);
                                    }
                                }
                                else
                                {
                                    if (masterModel != null)
                                    {
                                        // Because payflag is set to "1" here, the discount lookup
                                        // further down always runs on this path.
                                        masterModel.payflag = "1";
                                        try
                                        {
                                            // SQL text is the dictionary key and parameters are
                                            // always null, because every value is formatted into
                                            // the statement.
                                            IDictionary<string, DbParameter[]> insertSqls = new Dictionary<string, DbParameter[]>();
                                            int i = 0;
                                            string sql = string.Empty;
                                            ScanCodeOrderMasterModel orderMaster = masterModel;
                                            orderMaster.paymode = "2";
                                            string orderno = orderMaster.orderno;
                                            ctx.Session.ExecuteScalar("select count(1) from wxsf_order_dish where orderno = @orderno", CommandType.Text, new FakeParameter("orderno", orderMaster.orderno ?? string.Empty));
                                            string prefix = "".PadLeft(i, ' ');
                                            string insert_vip = @"INSERT INTO dbo.wxsf_order_dish
        ( shopid ,branchno ,openid , orderno ,total_cost ,memo ,operdate ,tableorderno ,tableno ,state ,
          deliverdate ,payflag ,paymode ,wxpayno ,upflag ,is_proc ,card_id ,card_remain ,personnum
)  VALUES  ('{0}','{1}','{2}','{3}',{4},'{5}','{6}','{7}','{8}','{9}',
'{10}','{11}','{12}','{13}','{14}','{15}','{16}',{17},{18} ) ";
                                            // String arguments have their single quotes doubled by
                                            // EscapeSqlArgs. Null total_cost and card_remain are
                                            // written as 0, a null personnum as 1, and is_proc
                                            // always as "0".
                                            sql = prefix + string.Format(insert_vip, EscapeSqlArgs(orderMaster.shopid, orderMaster.branchno, orderMaster.openid, orderMaster.orderno
                                                    , orderMaster.total_cost == null ? 0 : orderMaster.total_cost
                                                    , orderMaster.memo, orderMaster.operdate, orderMaster.tableorderno, orderMaster.tableno, orderMaster.state
                                                    , orderMaster.deliverdate, orderMaster.payflag, orderMaster.paymode, orderMaster.wxpayno, orderMaster.upflag, "0"
                                                    , orderMaster.card_id, orderMaster.card_remain == null ? 0 : orderMaster.card_remain, orderMaster.personnum == null ? 1 : orderMaster.personnum
                                                ));
                                            Logger.Info(sql);
                                            insertSqls.Add(sql, null);
                                            i++;
                                            i = 0;
                                            decimal disPrice = 0;
                                            if (masterModel.payflag == "1")
                                            {
                                                // The line with item number "Dis0005" is not
                                                // inserted as a detail row. The absolute value of
                                                // its sale price goes into every other row's
                                                // num_disamt, so a sale price of -5 gives 5 on each
                                                // row.
                                                var disModel = masterModel.Details.FirstOrDefault(a => a.itemno == "Dis0005");
                                                if (disModel != null)
                                                {
                                                    disPrice = Math.Abs(disModel.saleprice.Value);
                                                }
                                            }
                                            foreach (var orderDetail in masterModel.Details)
                                            {
                                                // Turns the behaviors JSON array into records joined
                                                // by "|", each made of number, name, count, added
                                                // price and quantity flag joined by "^". If parsing
                                                // fails, the original string is logged and kept.
                                                if (!string.IsNullOrEmpty(orderDetail.behaviors))
                                                {
                                                    try
                                                    {
                                                        var behaviors = Utility.ConvertToObject<List<DishBehavior>>(orderDetail.behaviors);
                                                        StringBuilder sbBehaviors = new StringBuilder();
                                                        foreach (var item in behaviors)
                                                        {
                                                            if (sbBehaviors.Length > 0)
                                                            {
                                                                sbBehaviors.Append("|");
                                                            }
                                                            sbBehaviors.AppendFormat("{0}^{1}^{2}^{3}^{4}", item.BehaviorNo, item.BehaviorName, item.Count, item.AddPrice, item.QtyFlag);
                                                        }
                                                        orderDetail.behaviors = sbBehaviors.ToString();
                                                    }
                                                    catch (Exception)
                                                    {
                                                        Logger.Error("BehaviorJSON转化失败：" + orderDetail.behaviors);
                                                    }
                                                }
                                                if (!orderMaster.operdate.HasValue)
                                                {
                                                    orderMaster.operdate = DateTime.Now;
                                                }
                                                // An empty special flag is stored as "N".
                                                if (string.IsNullOrEmpty(orderDetail.special))
                                                {
                                                    orderDetail.special = "N";
                                                }
                                                if (orderDetail.itemno != "Dis0005")
                                                {
                                                    // Every detail row is written under the master's
                                                    // order number, whatever number the detail carried.
                                                    orderDetail.orderno = orderno;
                                                    // The i leading spaces make each detail statement's
                                                    // text unique, so two identical detail rows do not
                                                    // make insertSqls.Add throw on a duplicate key. The
                                                    // first row gets no space, the second gets one, and
                                                    // so on.
                                                    sql = "".PadLeft(i, ' ') + string.Format(@"INSERT INTO dbo.wxsf_order_detail
                        ( shopid ,openid ,orderno ,itemno ,item_name , ordernum ,item_unit ,item_spec , saleprice ,saleprice_org ,
	                        type ,add_suit ,suitflag , suitno ,special , operdate ,vch_chktext ,vch_dish_memo,behaviors,num_disamt
                        ) VALUES   ('{0}','{1}','{2}','{3}','{4}',{5},'{6}','{7}',{8},{9},
                        '{10}',{11},'{12}','{13}','{14}','{15}','{16}','{17}','{18}','{19}' ) "
                                                        , EscapeSqlArgs(orderDetail.shopid, orderDetail.openid, orderDetail.orderno, orderDetail.itemno, orderDetail.item_name, orderDetail.ordernum == null ? 0 : orderDetail.ordernum, orderDetail.item_unit, orderDetail.item_spec, orderDetail.saleprice == null ? 0 : orderDetail.saleprice, orderDetail.saleprice_org == null ? 0 : orderDetail.saleprice_org, orderDetail.type, orderDetail.add_suit == null ? 0 : orderDetail.add_suit, orderDetail.suitflag, orderDetail.suitno, orderDetail.special, orderDetail.operdate, "", orderDetail.behaviors, orderDetail.behaviors, disPrice)); //没有备注需要保存
                                                    insertSqls.Add(sql, null);
                                                    i++;
                                                }
                                            }
                                            // Keys starting with NORVANIX call
                                            // pr_smdc_order_dish_proc_mid, and all other keys call
                                            // pr_wxsf_order_dish_proc_mid, with the escaped order
                                            // number.
                                            if (kvp.Key.ToUpper().StartsWith("NORVANIX"))
                                            {
                                                insertSqls.Add(string.Format(" exec pr_smdc_order_dish_proc_mid '{0}'", EscapeSqlArgs(orderMaster.orderno)), null);
                                            }
                                            else
                                            {
                                                insertSqls.Add(string.Format(" exec pr_wxsf_order_dish_proc_mid '{0}'", EscapeSqlArgs(orderMaster.orderno)), null);
                                            }
                                            if (insertSqls.Count > 0)
                                            {
                                                // The inserts, the procedure call and the pay-number
                                                // update run in one transaction. The state update
                                                // made earlier is outside it and stays "1" even if
                                                // this part rolls back.
                                                ctx.Session.BeginTransaction();
                                                try
                                                {
                                                    foreach (var eachSql in insertSqls)
                                                    {
                                                        ctx.Session.ExecuteNonQuery(eachSql.Key, CommandType.Text, null);
                                                    }
                                                    object ch_vip_type = null;
                                                    if (kvp.Key.ToUpper().StartsWith("NORVANIX"))
                                                    {
                                                        // The business mode is read from the branch info
                                                        // table for NORVANIX keys and from BD_Shop
                                                        // otherwise, matching on the right-trimmed branch
                                                        // number.
                                                        ch_vip_type = ctx.Session.ExecuteScalar("select vch_business_mode from t_hq_branch_info  where RTRIM([ch_branchno])=@shopno ", CommandType.Text, new FakeParameter("@shopno", order.branch_no)); 
                                                    }
                                                    else
                                                    {
                                                        ch_vip_type = ctx.Session.ExecuteScalar("select vch_business_mode from BD_Shop where RTRIM([ch_branchno]) = @shopno", CommandType.Text, new FakeParameter("@shopno", order.branch_no));
                                                    }
                                                    if (ch_vip_type != null)
                                                    {
                                                        // Mode "0" also stores the last four characters of
                                                        // the order number as the pickup number, so
                                                        // "A100987" gives "0987". An order number shorter
                                                        // than four characters throws here and the
                                                        // transaction is rolled back.
                                                        if (ch_vip_type.ToString() == "0")
                                                        {
                                                            ctx.Session.ExecuteNonQuery("update [cyhq_u_tmp_orderdish_qu] set ch_getfoodno=@getfoodno , ch_wxpayno=@wxpayno where orderno=@orderno", CommandType.Text, new FakeParameter("getfoodno", orderno.Substring(orderno.Length - 4, 4)), new FakeParameter("wxpayno", ptp.mobile_pay_way + "-" + order.out_trade_no), new FakeParameter("orderno", orderno));
                                                        }
                                                        else
                                                        {
                                                            ctx.Session.ExecuteNonQuery("update [cyhq_u_tmp_orderdish_qu] set ch_wxpayno=@wxpayno where orderno=@orderno", CommandType.Text, new FakeParameter("wxpayno", ptp.mobile_pay_way + "-" + order.out_trade_no), new FakeParameter("orderno", orderno ?? string.Empty));
                                                        }
                                                    }
                                                    ctx.Session.CommitTransaction();
                                                    string soa = "localhost";
                                                    if (dbinfo.Key.ToUpper().StartsWith("NORVANIX"))
                                                    {
                                                        var s = ctx.Session.ExecuteScalar("SELECT [saoMaAssistant_address] FROM  [t_hq_branch_info] where ch_branchno=@shopno", CommandType.Text, new FakeParameter("shopno", order.branch_no));
                                                        if (s != null)
                                                        {
                                                            soa = s.ToString();
                                                        }
                                                    }
                                                    // The shop is notified only after the commit, and
                                                    // the cached order model is removed only after that
                                                    // notification returns.
                                                    HttpClientHelper.OrderConfirm(dbinfo.RemotePort, order.shop_no, orderno, soa); //通知店铺摇台增加一个账单
                                                    OrderCacheMgr.Manager.RemoveCacheOrder(masterModel.orderno);
                                                }
                                                catch (Exception)
                                                {
                                                    // Rolling back and rethrowing sends control to the
                                                    // outer catch, which logs the error.
                                                    ctx.Session.RollbackTransaction(); //回滚事务
                                                    throw;
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Logger.Error("支付已完成，下单失败！", ex);
                                            // Skipping the removal below keeps a paid but unplaced
                                            // order in the cache, so later polls query and try to
                                            // place it again.
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        Logger.Error("EvmetorPay支付查询完成，订单已支付，但是无法获取对应订单信息:" + order.out_trade_no + "," + order.order_no);
                                    }
                                }
                                // Reached for every paid order that was placed, finished or logged
                                // as missing its order model, so these orders are not queried
                                // again.
                                kvp.Value.Remove(order);
                            }
                        }
                        ctx.Dispose();
                    }
                    catch (Exception ex)
                    {
                        // An exception here stops the remaining orders of this key for this poll
                        // and skips the context disposal, while the next key is still processed.
                        Logger.Error("轮询线程异常：" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a new unpaid order under its merchant_no. DoOrderCheck resolves that key through
        /// DatabaseInfoMgr.Manager.Get, so the key must be one that lookup knows.
        /// </summary>
        public static void AddCache(EvmetorPayOrder order)
        {
            lock (LOCK_ITEM)
            {
                if (cacheList.ContainsKey(order.merchant_no))
                {
                    cacheList[order.merchant_no].Add(order);
                }
                else
                {
                    cacheList.Add(order.merchant_no, new List<EvmetorPayOrder>() { order });
                }
            }
        }

        /// <summary>
        /// Doubles every single quote in the string arguments, in place in the same array, so
        /// "it's" becomes "it''s". Arguments that are not strings, including null, are left
        /// unchanged.
        /// </summary>
        private static object[] EscapeSqlArgs(params object[] args)
        {
            for (int k = 0; k < args.Length; k++)
            {
                var text = args[k] as string;
                if (text != null)
                {
                    args[k] = text.Replace("'", "''");
                }
            }
            return args;
        }
    }
}
