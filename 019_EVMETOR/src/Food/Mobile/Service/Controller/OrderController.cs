/*
 * Handles ordering and payment for a table. Confirm submits an order once the shop is reachable,
 * and CachePayOrder stores an order that is to be paid first. CallEvmetorPay turns that cached
 * order into a payment request, and its stored record later drives EvmetorPayState, OrderState and
 * the pay callback. CanSubmit keeps a per-table cache entry holding the client UUID that currently
 * owns submission; Confirm and HasMemberPaying share it. CallEvmetorPay embeds the query-string
 * context in the notify URL, so PayCallback can rebuild it.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using EvmetorPayCore;
using EVMETOR.ESHOP5.Common;
using EVMETOR.Food.Middleware.Models.Pos;
using EVMETOR.Food.Mobile.Middleware;
using EVMETOR.Food.Mobile.Middleware.Entities;
using EVMETOR.Food.Mobile.Middleware.Models;
using EVMETOR.Food.Mobile.Service.DataAccess; 

namespace EVMETOR.Food.Mobile.Service.Controller
{
    public class OrderController : BaseBusiController
    {

        /// <summary>
        /// 下单
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public APIResult Confirm(ScanCodeOrderMasterModel order)
        {
            // With no verb attribute and a name that starts with no HTTP verb, Web API's
            // convention exposes this action for POST.
            ContextModel context = this.GetHeaderContext(Request);

            // Refuses when another client UUID holds this table; a passing check also claims or
            // renews the table for this UUID.
            if (!CanSubmit(context.TableNo, context.UUID)) {
                return new APIResult() { Success = false, Message = "当前桌台已有数据提交中！" };
            }

            OrderDataAccess dataReader = new OrderDataAccess(context);

            // Merchant, shop and table values from the context overwrite whatever the client sent.
            order.shopid = context.MerchantNo;
            order.branchno = context.ShopNo;
            order.tableno = context.TableNo;
            order.operdate = DateTime.Now;
            // Memos are cut to at most 128 characters, and a null memo is left as is.
            if (order.memo != null && order.memo.Length > 128)
            {
                order.memo = order.memo.Substring(0, 128);
            }
            // Detail lines are renumbered from "1" in list order and stamped with the master's
            // time, so the client's itemid values are discarded.
            int count = 1;
            foreach (var item in order.Details)
            {
                item.itemid = count.ToString();
                item.shopid = context.MerchantNo;
                item.branch_no = context.ShopNo;
                item.operdate = order.operdate;
                // A missing or zero original price falls back to the sale price: saleprice 12 with
                // no saleprice_org stores 12 for both.
                if (item.saleprice_org == null || item.saleprice_org == 0)
                    item.saleprice_org = item.saleprice;
                count++;
            }
            // The shop check targets localhost unless the merchant number starts with a particular
            // prefix. In that case the address stored for the branch is read from the head-office
            // branch table, and a null result keeps localhost.
            string ip = "localhost";
            if (context.MerchantNo.ToUpper().StartsWith("NORVANIX"))
            {
                // 查询通讯地址               

                object oip = DatabaseInfoMgr.Manager.Get(context.MerchantNo).Context(context.Request).Session.
                    ExecuteScalar("SELECT [saoMaAssistant_address] FROM  [t_hq_branch_info] where ch_branchno=@shopno",
                         System.Data.CommandType.Text, new EVMETOR.Core.Data.Flying.FakeParameter("shopno", context.ShopNo));
                if (oip != null) { ip = oip.ToString(); }
            }
            // The order is uploaded only if the shop answers at the remote port and address;
            // otherwise the client is told the shop is offline.
            if (HttpClientHelper.CheckShop(dataReader.GetRemotePort(), context.ShopNo, ip))
            {

                bool result = dataReader.UploadScanBarCodeOrders(order);
                APIResult apiResult = new APIResult() { Success = result };
                // A false upload result becomes a failure reply with a generic message.
                if (!result)
                {
                    apiResult.Message = "下单失败！";
                }
                return apiResult;
            }
            else
            {
                return new APIResult() { Success = false, Message = "下单失败：门店不在线，请稍候重试！" };
            }


        }

        /// <summary>
        /// 保存立马支付订单
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public APIResult CachePayOrder(ScanCodeOrderMasterModel order)
        {
            // Only the time, pay mode and memo are set here. The returned number is the key that
            // SaveCacheOrder and CallEvmetorPay later pass to the data layer.
            OrderDataAccess dataReader = new OrderDataAccess(this.GetHeaderContext(Request));
            order.operdate = DateTime.Now;
            order.paymode = "2";
            if (order.memo != null && order.memo.Length > 128)
            {
                order.memo = order.memo.Substring(0, 128);
            }
            string no = dataReader.CacheOrder(order);
            return new APIResult() { Success = true, Data = no };
        }

        /// <summary>
        /// 查询当前餐桌是否可以提交
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public APIResult HasMemberPaying()
        {
            // Calling this also claims or renews the table for the caller's UUID when the table is
            // free or already theirs, exactly as Confirm does.
            ContextModel context = this.GetHeaderContext(Request);
            bool result = CanSubmit(context.TableNo, context.UUID);
            return new APIResult() { Success = true, Data = result };
        }

        /// <summary>
        /// 下单与支付
        /// </summary>
        /// <param name="tableno"></param>
        /// <param name="currentUUID"></param>
        /// <returns></returns>
        public bool CanSubmit(string tableno, string currentUUID)
        {
            // The cache maps a table number to the UUID that last claimed it. An empty entry lets
            // the caller claim it and get true. The same UUID renews the entry with the same 30
            // passed to WebCache and gets true. A different UUID gets false and leaves the entry
            // untouched until it expires.
            object obj = WebCache.GetCache(tableno);
            if (obj != null)
            {
                string uuid = obj.ToString();
                if (uuid == currentUUID)
                {
                    // 刷新当前任务的验证周期
                    WebCache.SetCache(tableno, uuid, 30);
                    return true;
                }
                return false;
            }
            WebCache.SetCache(tableno, currentUUID, 30);
            return true;
        }

        /// <summary>
        /// 保存缓存中的订单
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("Order/SaveCacheOrder/{orderNo}")]
        public APIResult SaveCacheOrder(string orderNo)
        {
            // Uploads the order cached earlier under orderNo; the reply carries only the data
            // layer's success flag.
            OrderDataAccess orderDataAccess = new OrderDataAccess(GetHeaderContext(Request));

            bool result = orderDataAccess.UploadCacheOrder(orderNo);
            return new APIResult() { Success = result };
        }

        /// <summary>
        /// 召唤付款
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("Order/CallPay")]
        public APIResult CallPay()
        {
            ContextModel context = GetHeaderContext(Request);
            OrderDataAccess orderDataAccess = new OrderDataAccess(context);
            orderDataAccess.CallPay();
            return new APIResult() { Success = true };
        }

        /// <summary>
        /// 获取当前订单信息
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("Order/GetOrder")]
        public APIResult GetOrder()
        {
            ContextModel context = GetHeaderContext(Request);
            OrderDataAccess orderDataAccess = new OrderDataAccess(context);
            // Data starts as 0, so if the lookup throws, the error is logged and the reply still
            // reports success. It carries Data 0 and whatever message was set so far.
            object o = 0;
            string outMsg = "";
            try
            {
                o = orderDataAccess.GetOrder(ref outMsg, 60);
                Logger.Info(o.ToString());
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            return new APIResult() { Success = true, Message = outMsg, Data = o };
        }

        /// <summary>
        /// 注销订单
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("Order/SetOrderPay/{orderNo}")]
        public APIResult SetOrderPay(string orderNo)
        {
            ContextModel context = GetHeaderContext(Request);
            OrderDataAccess orderDataAccess = new OrderDataAccess(context);
            orderDataAccess.SetOrderPay(orderNo);
            return new APIResult() { Success = true };
        }

        /// <summary>
        /// 查看历史订单
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("Order/HistoryOrder")]
        public APIResult HistoryOrder()
        {
            ContextModel context = GetHeaderContext(Request);
            OrderDataAccess orderDataAccess = new OrderDataAccess(context);
            object o = 0;
            string outMsg = "";
            try
            {
                // Makes the same GetOrder call with the same arguments as the GetOrder action, so
                // both return the same data.
                o = orderDataAccess.GetOrder(ref outMsg, 60);
                Logger.Info(o.ToString());
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            return new APIResult() { Success = true, Message = outMsg, Data = o };
        }

        /// <summary>
        /// 调用聚合Pay支付
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("Order/CallEvmetorPay/{orderNo}/{afterPay}")]
        public APIResult CallEvmetorPay(string orderNo, string afterPay)
        {
            // Checks run in this order: merchant code configured, no open pay order for the table
            // in immediate-pay shops, cached order present, amount computable. Each failure
            // returns before any payment request is made.
            APIResult result = new APIResult();
            ContextModel context = GetHeaderContext(Request);
            ShopDataAccess shopDataAccess = new ShopDataAccess(context);
            ConfigModel config = shopDataAccess.GetConfig();
            if (string.IsNullOrEmpty(config.EvmetorPayMerchantCode))
            {
                result.Success = false;
                result.Message = "当前门店没有配置聚合Pay商户号，无法进行支付！";
                return result;
            }
            OrderDataAccess orderDataAccess = new OrderDataAccess(context);
            //扫码点餐模式且支付模式为立刻支付的门店需要考虑重复订单的问题.
            if (config.ShopMode=="1" && config.ScanCodePayWay == "2" && orderDataAccess.FindEvmetorPayOrder(context.MerchantNo, context.ShopNo, context.TableNo)!=null)
            {
                result.Success = false;
                result.Message = "当前桌台有正在支付的订单，无法重复支付！";
                return result;
            }

            // The order comes from the cache written by CachePayOrder, not from the client.
            ScanCodeOrderMasterModel order = orderDataAccess.GetCacheOrder(orderNo);
            if (order == null)
            {
                result.Success = false;
                result.Message = "没有找到需要支付的订单，无法进行支付！";
                return result;
            }
            // A new flow number is drawn for each payment attempt.
            string flowState = orderDataAccess.GetNewEvmetorPayFlowNo();

            EvmetorPayCore.EvmetorPayInfo requestEvmetorInfo = new EvmetorPayInfo();
            requestEvmetorInfo.interface_type = 10;
            requestEvmetorInfo.is_web = 1;
            requestEvmetorInfo.app_name = "美食家 美食通+";
            requestEvmetorInfo.softdog_id = "00000000";
            requestEvmetorInfo.branch_no = context.ShopNo;
            requestEvmetorInfo.flow_no = flowState;
            requestEvmetorInfo.server_ip = "pay-gateway.example";
            // The total is a nullable sum. With afterPay "0" each line adds (saleprice + add_suit)
            // × ordernum, so a price of 10 plus 2 for 3 items gives 36. A null price or quantity
            // on any line makes the whole total null.
            decimal? total_amount = 0;
            if (afterPay == "0")
            {
                foreach (var item in order.Details)
                {
                    decimal add_suit = item.add_suit ?? 0;
                    total_amount += (item.saleprice + add_suit) * item.ordernum;
                }
            }
            else
            {
                // For any other afterPay value only the sale prices are summed, ignoring
                // quantities; LINQ's Sum skips nulls, so this branch never yields null.
                total_amount = order.Details.Sum(a => a.saleprice);
            }
            
            if (!total_amount.HasValue)
            {
                result.Success = false;
                result.Message = "订单金额计算失败！";
                return result;
            }

            // The amount goes to the gateway as the decimal's default string form.
            requestEvmetorInfo.total_amount = total_amount.Value.ToString();
            requestEvmetorInfo.evmetor_pay_id = config.EvmetorPayMerchantCode;
            requestEvmetorInfo.order_title = string.Format("支付订单:{0}", orderNo);
            string b_name = shopDataAccess.GetName(context.ShopNo);
            if (b_name == null)
            {
                b_name = "";
            }
            requestEvmetorInfo.branch_name = b_name;
            requestEvmetorInfo.evmetor_posid = "0000";
            requestEvmetorInfo.evmetor_oper_id = "0000";
            requestEvmetorInfo.evmetor_oper_name = "扫码支付";

            // Splitting the lowercased request URL on the route text leaves the base URL in
            // tmpStr[0]. For a request ending in order/callevmetorpay/A1/0 it is everything before
            // order/. Both URLs built below reuse that lowercased base.
            string[] tmpStr = context.NavigatorUrl.ToLower().Split(new string[] { "order/callevmetorpay/" }, StringSplitOptions.RemoveEmptyEntries);
            // The notify URL carries the merchant, shop, table and UUID as the same query
            // parameters that GetHeaderContext reads, so PayCallback sees the original context.
            requestEvmetorInfo.notify_url = tmpStr[0] + string.Format("order/PayCallback?evmetor_mno={0}&evmetor_sno={1}&evmetor_tno={2}&evmetor_uuid={3}", context.MerchantNo, context.ShopNo, context.TableNo, context.UUID);
            EvmetorPayCore.PayMain main = new PayMain();
            EvmetorPayCore.PayReturnToProduct rtp = main.Main(requestEvmetorInfo);
            // Only a tradeflag of 1 saves the pay order and returns the QR code; any other value
            // returns a failure without saving anything.
            if (rtp.tradeflag == 1)
            {

                string payFinishPath = tmpStr[0] + "View/EvmetorPayFinish.html?v=3_5_10_1"
                    + "&after=" + afterPay + "&tradeno=" + rtp.out_trade_no + "&orderno=" + orderNo
                    + "&mno=" + context.MerchantNo + "&sno=" + context.ShopNo + "&tno=" + context.TableNo
                    + "&shopmode=" + config.ShopMode + "&fastmode=" + config.ScanCodeFastFoodMode;

                Logger.Info("tradeno:" + rtp.out_trade_no + ",orderno:" + orderNo);
                // The stored record keeps the request fields that EvmetorPayState copies back when
                // it queries the trade later.
                orderDataAccess.SaveEvmetorPayOrder(requestEvmetorInfo, rtp, order, afterPay);
                result.Success = true;

                // The reply is the gateway's QR code text with the encoded finish-page URL
                // appended as suri.
                string resData = rtp.qr_code;
                resData += "&suri=" + HttpUtility.UrlEncode(payFinishPath);
                result.Data =resData;
                result.Success = true;
            }
            else
            {
                result.Success = false;
                result.Message = "聚合Pay请求失败！";
            }
            return result;
        }

        [HttpGet]
        [Route("Order/EvmetorPayState/{tradeNo}")]
        public APIResult EvmetorPayState(string tradeNo)
        {
            APIResult result = new APIResult();
            if (string.IsNullOrEmpty(tradeNo))
            {
                result.Success = false;
                result.Message = "传入的交易号为空！";
                return result;
            };
            ContextModel context = GetHeaderContext(Request);
            OrderDataAccess orderDataAccess = new OrderDataAccess(context);

            // The stored pay order supplies every field of the status query except the interface
            // type, web flag, pay way and trade number, which are set here. The original creation
            // time is sent in yyyyMMdd HH:mm:ss form.
            EvmetorPayOrder order = orderDataAccess.FindEvmetorPayOrder(tradeNo);
            EvmetorPayCore.EvmetorPayInfo requestEvmetorInfo = new EvmetorPayInfo();

            requestEvmetorInfo.interface_type = 3;
            requestEvmetorInfo.is_web = 1;
            requestEvmetorInfo.pay_way = "ALI";
            requestEvmetorInfo.out_trade_no = tradeNo;
            requestEvmetorInfo.OrgTradeTime = order.pay_create_date.Value.ToString("yyyyMMdd HH:mm:ss");


            requestEvmetorInfo.app_name = order.app_name;
            requestEvmetorInfo.softdog_id = order.softdog_id;
            requestEvmetorInfo.branch_no = order.branch_no;
            requestEvmetorInfo.flow_no = order.flow_no;
            requestEvmetorInfo.server_ip = order.server_ip;

            requestEvmetorInfo.total_amount = order.total_amount;
            requestEvmetorInfo.evmetor_pay_id = order.evmetor_pay_id;
            requestEvmetorInfo.order_title = order.order_title;
            requestEvmetorInfo.branch_name = order.branch_name;
            requestEvmetorInfo.evmetor_posid = order.evmetor_posid;
            requestEvmetorInfo.evmetor_oper_id = order.evmetor_oper_id;
            requestEvmetorInfo.evmetor_oper_name = order.evmetor_oper_name;


            EvmetorPayCore.PayMain main = new PayMain();
            EvmetorPayCore.PayReturnToProduct rtp = main.Main(requestEvmetorInfo);
            // A tradeflag of 1 returns Data 1 and 0 returns Data 0, both as success; any other
            // flag is a failure with no data.
            if (rtp.tradeflag == 1)
            {
                result.Success = true;
                Logger.Info("交易成功:" + tradeNo);
                result.Data = 1;
            }else if (rtp.tradeflag == 0)
            {
                result.Success = true;
                result.Data = 0;
            }
            else
            {
                result.Success = false;
            }
            return result;
        }

        [HttpGet]
        [Route("Order/OrderState/{tradeNo}")]
        public APIResult OrderState(string tradeNo)
        {
            APIResult result = new APIResult();
            result.Success = true;
            ContextModel context = GetHeaderContext(Request);
            OrderDataAccess orderDataAccess = new OrderDataAccess(context);
            EvmetorPayOrder order = orderDataAccess.FindEvmetorPayOrder(tradeNo);
            // Only a stored state of "1" reports "1"; every other state reports "0".
            if (order.state == "1")
            {
                result.Data = "1";
            }
            else
            {
                result.Data = "0";
            }
            return result;
        }


        [HttpGet]
        [Route("Order/OrderStateByOrderNo/{orderNo}")]
        public APIResult OrderStateByOrderNo(string orderNo)
        {
            APIResult result = new APIResult();
            result.Success = true;
            ContextModel context = GetHeaderContext(Request);
            OrderDataAccess orderDataAccess = new OrderDataAccess(context);
            // Uses the same mapping as OrderState, but the pay order is looked up by order number
            // instead of trade number.
            EvmetorPayOrder order = orderDataAccess.FindEvmetorPayOrderByOrderNo(orderNo);
            if (order.state == "1")
            {
                result.Data = "1";
            }
            else
            {
                result.Data = "0";
            }
            return result;
        }

        [HttpGet]
        [Route("Order/ClearTableSocketCache/{tableSessionId}")]
        public APIResult ClearTableSocketCache(string tableSessionId)
        {
            // Delegates to the web socket host's per-table cache, keyed by the session id from the
            // route.
            OrderWebSocketHost.ClearTableCache(tableSessionId);            
            return new APIResult() { Success = true };
        }
        
        /// <summary>
        /// 回调接口
        /// </summary>
        /// <param name="notify"></param>
        /// <returns></returns>
        [Route("Order/PayCallback")]
        public string PayCallback(EVMETOR.Food.Mobile.Middleware.notify_main notify)
        {
            // The notification body is a JSON string inside the posted model and is deserialized
            // separately.
            EVMETOR.Food.Mobile.Middleware.notify_body notifyinfo = Newtonsoft.Json.JsonConvert.DeserializeObject<EVMETOR.Food.Mobile.Middleware.notify_body>(notify.body);

            // Only TRADE_SUCCESS results reach the data layer, with a context rebuilt from the
            // query string set in the notify URL. Every notification, handled or not, is answered
            // with "success".
            if (notifyinfo.pay_result == "TRADE_SUCCESS")
            {
                OrderDataAccess orderDataAccess = new OrderDataAccess(GetHeaderContext(Request));
                orderDataAccess.PayCallback(notifyinfo);
            }
            return "success";
        }
    }
}
