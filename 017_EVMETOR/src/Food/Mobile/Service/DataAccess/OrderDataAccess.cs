/*
 * Reads and writes scan-to-order data for one merchant, shop and table, all taken from the
 * ContextModel given to the constructor. Orders placed from the mobile page are first checked
 * against sold-out dishes and held in OrderCacheMgr under a generated order number. When paid they
 * are written as master and detail rows into wxsf_order_dish and wxsf_order_detail inside one
 * transaction, a stored procedure is run, and the store's assistant is notified over HTTP.
 * EvmetorPayOrder rows hold a JSON copy of each order so PayCallback and GetCacheOrder can rebuild
 * it once the cache entry is gone. Tables already open at the till are read from U_BarCodeOrderPay
 * and marked paid.
 */
using Newtonsoft.Json;
using EVMETOR.Core;
using EVMETOR.Core.Data.Flying;
using EVMETOR.ESHOP5.Common;
using EVMETOR.ESHOP5.Domain;
using EVMETOR.ESHOP5.Entity;
using EVMETOR.Food.Middleware.Models;
using EVMETOR.Food.Middleware.Models.Pos;
using EVMETOR.Food.Mobile.Middleware;
using EVMETOR.Food.Mobile.Middleware.Entities;
using EVMETOR.Food.Mobile.Middleware.Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace EVMETOR.Food.Mobile.Service.DataAccess
{
    /// <summary>
    /// 订单数据接口处理
    /// </summary>
    public class OrderDataAccess
    {
        /// <summary>
        /// Database settings looked up by merchant number; every query in the class opens its
        /// context through this object with the current request.
        /// </summary>
        private DatabaseInfo _dbInfo;
        /// <summary>
        /// Request context that supplies the merchant, shop and table numbers used to filter and
        /// stamp every row read or written here.
        /// </summary>
        private ContextModel _context;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="context"></param>
        public OrderDataAccess(ContextModel context)
        {
            _context = context;
            // The merchant number picks which database this instance talks to, so one instance
            // serves exactly one merchant.
            _dbInfo = DatabaseInfoMgr.Manager.Get(context.MerchantNo);
        }

        /// <summary>
        /// 查找断码但是未点单的数据
        /// 第二个参数用于确定时间范围，因为之前下单web成功的信息需要用于比较；
        /// 取个大于超时时间的数据，超时时间60，则取60*2= 6分钟
        /// 主要是为了避免断码未下单数据过多的情况
        /// </summary>
        /// <returns></returns>
        public object GetOrder(ref string errorMsg, int second = 60)
        {
            // Only rows for this table and shop that are unpaid (ch_payflag 'N'), in state '0' and
            // written within the last `second` seconds are read; with the default 60, rows older
            // than one minute are ignored.
            var db = _dbInfo.Context(_context.Request);
            var result = db.SqlQuery<ScanCodeOrderDetailModel>(@"SELECT 
              [ch_branchno] branch_no
              ,cast([int_id] as varchar(50)) itemid
              ,[ch_dishno] itemno
              ,[ch_dishname] item_name
              ,[vch_spec] item_spec
              ,[num_num] ordernum
              ,[num_amt] saleprice
              ,[orderno] orderno
              ,[ch_billno] billno
              ,[message] message
              ,[dt_operateDate] operdate
              ,isnull([int_person],1) person
              ,vch_billmemo billmemo
               FROM  [U_BarCodeOrderPay] where ch_tableno=@tableno and ch_branchno=@shopno and [ch_payflag]='N' and [ch_state]='0' and dt_operateDate>dateadd( second,-" + second.ToString() + @",getdate())", CommandType.Text, new FakeParameter("tableno", _context.TableNo), new FakeParameter("shopno", _context.ShopNo)).ToList();
            // The return value is a status code or an order: 0 means nothing found, 2 means a row
            // message reports the table is not opened, 1 means another message or a zero total,
            // and otherwise a ScanCodeOrderMasterModel is returned.
            if (result == null || result.Count() == 0)
            {
                errorMsg = "没有找到订单数据！";
                return 0;
            }
            //处理满减
            var manjian = result.FirstOrDefault(a => a.itemno.ToLower() == "dis0005");
            if (manjian != null)
            {
                manjian.item_name = "满减";
            }
            //有错误则提示
            if (result.Count(a => !string.IsNullOrEmpty(a.message)) > 0)
            {
                // Only the first non-empty message is reported, even when several rows carry one.
                errorMsg = result.FirstOrDefault(a => !string.IsNullOrEmpty(a.message)).message;
                if (errorMsg.Contains("未开台"))
                {
                    return 2;
                }
                else
                {
                    return 1;
                }
            }
            //如果支付金额为0则直接提示已完成
            if (result.Count(a => a.saleprice > 0) == 0)
            {
                // Checked only after the message test, so a row message takes priority over an
                // all-zero order.
                errorMsg = "找到的订单金额为0不需要支付！";
                return 1;
            }
            // The master is built from context values plus the first detail row, which is taken to
            // carry the bill-level fields shared by all rows.
            var order = new ScanCodeOrderMasterModel();
            order.tableno = _context.TableNo;
            order.shopid = _context.MerchantNo;
            order.branchno = _context.ShopNo;
            order.Details = result.ToList();
            var master = result.FirstOrDefault();
            order.billno = master.billno;
            // Both billno and orderno take the till's bill number, so later cache and payment
            // lookups use that bill number as the order key.
            order.orderno = master.billno;
            if (master.operdate.HasValue)
            {
                // The stored operate time is shifted back eight hours, e.g. 20:00 becomes 12:00 on
                // the same day; a missing time leaves operdate unset.
                order.operdate = master.operdate.Value.AddHours(-8);
            }
            order.memo = master.billmemo;
            order.personnum = master.person;

            return order;
        }

        /// <summary>
        /// 获取本地数据库的远程端口
        /// </summary>
        /// <returns></returns>
        public string GetRemotePort()
        {
            // Port of the store-side service that the HttpClientHelper calls in this class are
            // sent to.
            return _dbInfo.RemotePort;
        }

        /// <summary>
        /// 修改断码点餐订单为已支付状态并通知远程端口
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public bool SetOrderPay(string orderNo)
        {
            // The order must still be in the cache or recoverable from its payment record;
            // otherwise an exception stops the method before any row changes.
            var order = GetCacheOrder(orderNo);
            if (order == null)
            {
                throw new Exception("没有对应订单！");
            }
            var db = _dbInfo.Context(_context.Request);
            // Every U_BarCodeOrderPay row for this table and shop is marked paid, not only the
            // rows of the given order.
            db.Session.ExecuteNonQuery("update U_BarCodeOrderPay set ch_payflag='1' where ch_tableno=@tableno and ch_branchno=@shopno", CommandType.Text, new FakeParameter("tableno", _context.TableNo), new FakeParameter("shopno", _context.ShopNo));
            // The assistant address defaults to localhost and is replaced by the branch's
            // configured address only for merchant numbers with the prefix checked below and only
            // when the lookup returns a value.
            string remoteAssistant = "localhost";
            if (_context.MerchantNo.ToUpper().StartsWith("NORVANIX"))
            {
                //有数据
                object r = _dbInfo.Context(_context.Request).Session.ExecuteScalar(@"SELECT [saoMaAssistant_address] FROM  [t_hq_branch_info] where ch_branchno=@shopno", CommandType.Text, new FakeParameter("shopno", _context.ShopNo));
                if (r != null)
                {
                    remoteAssistant = r.ToString();
                }
            }
            // The payment mode sent is the fixed "ZU" and the amount is the sum of all detail sale
            // prices; null prices are skipped by the LINQ Sum over nullable decimals.
            HttpClientHelper.OrderFinish(_dbInfo.RemotePort, _context.ShopNo, _context.TableNo, order.billno, "ZU", order.Details.Sum(a => a.saleprice).ToString(), remoteAssistant);
            //移除缓存
            OrderCacheMgr.Manager.RemoveCacheOrder(orderNo);
            return true;
        }

        /// <summary>
        /// 呼叫服务员收钱
        /// </summary>
        public void CallPay()
        {
            // Uses the same assistant-address rule as SetOrderPay and sends only a
            // call-for-payment notice; no database row is changed.
            string remoteAssistant = "localhost";
            if (_context.MerchantNo.ToUpper().StartsWith("NORVANIX"))
            {
                //有数据
                object r = _dbInfo.Context(_context.Request).Session.ExecuteScalar(@"SELECT [saoMaAssistant_address] FROM  [t_hq_branch_info] where ch_branchno=@shopno", CommandType.Text, new FakeParameter("shopno", _context.ShopNo));
                if (r != null)
                {
                    remoteAssistant = r.ToString();
                }
            }
            HttpClientHelper.CallPay(_dbInfo.RemotePort, _context.ShopNo, _context.TableNo, remoteAssistant);
        }

        /// <summary>
        /// 缓存订单
        /// </summary>
        /// <param name="order"></param>
        /// <returns>缓存后的订单号</returns>
        public string CacheOrder(ScanCodeOrderMasterModel order)
        {
            // The sold-out check runs first and throws APIMessageException if any line matches, so
            // nothing is cached for an order with a sold-out dish.
            QueryOrderIncludeSellOutDish(order);
            //生成订单号
            if (string.IsNullOrEmpty(order.orderno))
            {
                // A number already set on the order is kept, so caching the same order again
                // overwrites its existing cache entry.
                order.orderno = GetNewOrderNo(order.fastmode);
            }
            order.shopid = _context.MerchantNo;
            order.branchno = _context.ShopNo;
            order.tableno = _context.TableNo;
            //遍历加入upload表
            //分配序号
            int index = 1;
            foreach (var item in order.Details)
            {
                // Details are renumbered 1, 2, 3 in list order, replacing any itemid sent by the
                // client.
                item.itemid = index.ToString();
                //补齐订单号
                item.orderno = order.orderno;
                item.branch_no = _context.ShopNo;
                item.shopid = _context.MerchantNo;
                // A missing or zero original price falls back to the sale price, e.g. saleprice
                // 12.5 with saleprice_org 0 gives saleprice_org 12.5.
                if (item.saleprice_org == null || item.saleprice_org == 0)
                {
                    item.saleprice_org = item.saleprice;
                }
                index++;
            }
            // The cache key is the order number returned to the caller; GetCacheOrder, SetOrderPay
            // and UploadCacheOrder find the order by this key.
            OrderCacheMgr.Manager.SetCacheOrder(order.orderno, order);
            return order.orderno;
        }

        /// <summary>
        /// 获取缓存的微信支付订单
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public ScanCodeOrderMasterModel GetCacheOrder(string orderNo)
        {
            // The in-memory cache is tried first; if it misses, the order is rebuilt from the JSON
            // saved with its payment record, and null is returned when neither exists or the JSON
            // is empty.
            var order = OrderCacheMgr.Manager.GetCacheOrder(orderNo);
            if (order == null)
            {
                //获取SissPay订单
                var payorder = FindEvmetorPayOrderByOrderNo(orderNo);
                if (payorder != null)
                {
                    var jsonString = payorder.order_json;
                    //解析出订单
                    if (!string.IsNullOrEmpty(jsonString))
                    {
                        order = jsonString.ConvertToObject<ScanCodeOrderMasterModel>();
                    }
                }
            }
            return order;
        }

        /// <summary>
        /// 上传缓存的订单
        /// </summary>
        /// <returns></returns>
        public bool UploadCacheOrder(string orderNo)
        {
            var order = GetCacheOrder(orderNo);
            if (order == null)
            {
                throw new Exception("没有对应订单！");
            }
            // Marking the order paid also turns on the full-reduction amount spread in the
            // list-based upload, which is read from the first master's payflag.
            order.payflag = "1";
            return UploadScanBarCodeOrders(order);
        }

        /// <summary>
        /// 上传订单到服务器
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public bool UploadScanBarCodeOrders(ScanCodeOrderMasterModel order)
        {
            // The sold-out check is repeated here because stock may have changed since the order
            // was cached.
            QueryOrderIncludeSellOutDish(order);
            return UploadScanBarCodeOrders(new List<ScanCodeOrderMasterModel>() { order }, order.Details);
        }


        /// <summary>
        /// 查询订单中包含售罄菜品
        /// </summary>
        public void QueryOrderIncludeSellOutDish(ScanCodeOrderMasterModel order)
        {
            //检查是否有可用的售罄菜品跟订单中的相同

            var db = _dbInfo.Context(_context.Request);
            // Active sold-out rows are those in state '1' whose end time is in the future or null;
            // the source table depends on the merchant-number prefix.
            List<DishWarn> warnList = new List<DishWarn>();
            if (_context.MerchantNo.ToUpper().StartsWith("NORVANIX"))
            {
                warnList = db.SqlQuery<DishWarn>(@"SELECT ch_dishno dishno,ISNULL(vch_spec,'') spec,num_warn numwarm FROM cyhq_u_dish_warn  WHERE ch_branchno=@ch_branchno  AND ch_state='1' " +
                                      @"AND (GETDATE() <dt_end OR dt_end IS NULL)", CommandType.Text, new FakeParameter("@ch_branchno", _context.ShopNo)).ToList();
            }
            else
            {
                warnList = db.SqlQuery<DishWarn>(@"SELECT ch_dishno dishno,ISNULL(vch_spec,'') spec,num_warn numwarm FROM U_dish_warn WHERE ch_branchno=@ch_branchno  AND ch_state='1' " +
                               @"AND (GETDATE() <dt_end OR dt_end IS NULL)", CommandType.Text, new FakeParameter("@ch_branchno", _context.ShopNo)).ToList();
            }
            warnList.ForEach(p => {
                // A line matches on dish number and spec; the query turns a null spec into an
                // empty string, so a detail with a null spec matches a sold-out row stored with no
                // spec.
                if (order.Details.Any(item => item.itemno == p.dishno && (item.item_spec == p.spec || (item.item_spec == null && p.spec == ""))))
                {
                    throw new APIMessageException("订单中包含已售罄菜品,请重新点餐！");
                }
            });
        }

        /// <summary>
        /// 上传订单到服务器，支持套餐
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public bool UploadScanBarCodeOrders(List<ScanCodeOrderMasterModel> listMaster, List<ScanCodeOrderDetailModel> listDetail)
        {
            // Divisor for the half-portion parity tests below; half portions are paired two to one
            // full portion.
            int max = 2;
            try
            {
                var db = _dbInfo.Context(_context.Request);
                // Commands are keyed by a float position so they run in ascending key order;
                // fractional keys let a half-portion row be slotted right after an earlier row for
                // the same dish.
                SortedList<float, SortCmdItem> hbs = new SortedList<float, SortCmdItem>();
                Dictionary<float, FakeParameter[]> cmdParams = new Dictionary<float, FakeParameter[]>();
                float index = 0;
                // Order numbers already queued for insert, and order numbers skipped because
                // wxsf_order_dish already holds them; details of skipped orders are dropped too.
                var hashtableMaster = new ArrayList();
                var failhashtableDish = new ArrayList();
                string strCmd = string.Empty;
                string orderNo = string.Empty;
                DishDataAccess da = new DishDataAccess(_context);
                // Dish prices keyed as "itemno_spec", used below to fill in original prices.
                Dictionary<string, PageDishModel> dishPriceCache = da.GetDishPriceCache();
                foreach (var item in listMaster)
                {
                    //订单号预先生成
                    orderNo = item.orderno;
                    // A master without a number gets a new one; orderNo keeps the number of the
                    // last master seen, and all details below are stamped with that value.
                    if (string.IsNullOrEmpty(orderNo))
                    {
                        orderNo = GetNewOrderNo(item.fastmode);
                    }
                    //插入master
                    if (!hashtableMaster.Contains(item.orderno) && !failhashtableDish.Contains(item.orderno))
                    {
                        item.orderno = orderNo;
                        //检查是否已经存在，若存在，则说明是加单出错，不加加单订单
                        var obj = db.Session.ExecuteScalar(@"select count(1) from wxsf_order_dish where orderno = @orderno", CommandType.Text, new FakeParameter("orderno", item.orderno));
                        // An order number already present in wxsf_order_dish is treated as a
                        // failed add-on order and skipped, so the same order is never inserted
                        // twice.
                        if ((obj != null && int.Parse(obj.ToString()) > 0) && !failhashtableDish.Contains(item.orderno))
                        {
                            failhashtableDish.Add(item.orderno);
                            continue;
                        }
                        // Amounts are written into the SQL text with defaults 0 for total_cost and
                        // card_remain and 1 for personnum; the remaining fields go in as
                        // parameters from MasterParams.
                        strCmd = string.Format(@"INSERT INTO dbo.wxsf_order_dish
        ( shopid ,branchno ,openid , orderno ,total_cost ,memo ,operdate ,tableorderno ,tableno ,state ,
          deliverdate ,payflag ,paymode ,wxpayno ,upflag ,is_proc ,card_id ,card_remain,personnum
)  VALUES  (@shopid,@branchno,@openid,@orderno,{0},@memo,@operdate,@tableorderno,@tableno,@state,
@deliverdate,@payflag,@paymode,@wxpayno,@upflag,'0',@card_id,{1},{2} ) ", item.total_cost ?? 0M, item.card_remain ?? 0M, item.personnum == null ? 1 : item.personnum
                       );
                        // The SQL text and its parameters are stored apart, in hbs and cmdParams,
                        // under the same float key and joined again when executed.
                        hbs.Add(index, new SortCmdItem { CmdText = strCmd, Params = null, Index = index });
                        cmdParams.Add(index, MasterParams(item));
                        index++;
                        if (!hashtableMaster.Contains(item.orderno))
                        {
                            hashtableMaster.Add(item.orderno);
                        }
                    }
                }
                //计算满减金额 平摊
                decimal dibao = 0;
                // The discount is read only when the first master is paid; its absolute value,
                // e.g. -10 becomes 10, is copied into num_disamt of every detail row. An empty
                // master list throws here and the outer handler returns false.
                if (listMaster[0].payflag == "1")
                {
                    var dibaoModel = listDetail.FirstOrDefault(a => a.itemno == "Dis0005");
                    if (dibaoModel != null)
                    {
                        dibao = Math.Abs(dibaoModel.saleprice.Value);
                    }
                }
                // For each "itemno_spec" key, the position of the last full-price half-portion
                // row, so a leftover half can be inserted right after it.
                Dictionary<string, float> lastIndex = new Dictionary<string, float>();
                //遍历加入detail表
                foreach (var item in listDetail)
                {
                    // Dish numbers are trimmed before use because they form the price-cache and
                    // half-portion keys below.
                    item.itemno = item.itemno.Trim();

                    //菜品标识
                    string key;
                    //将行为转化为辨识度较高的字符
                    if (!string.IsNullOrEmpty(item.behaviors))
                    {
                        // The behaviors JSON list is flattened to "No^Name^Count^AddPrice^QtyFlag"
                        // entries joined by "|"; if parsing fails, the error is logged and the
                        // original string is kept.
                        try
                        {
                            List<DishBehavior> sigle = item.behaviors.ConvertToObject<List<DishBehavior>>();
                            StringBuilder sb = new StringBuilder();
                            foreach (var behavior in sigle)
                            {
                                if (sb.Length > 0)
                                {
                                    sb.Append("|");
                                }
                                sb.AppendFormat("{0}^{1}^{2}^{3}^{4}", behavior.BehaviorNo, behavior.BehaviorName, behavior.Count, behavior.AddPrice, behavior.QtyFlag);
                            }
                            item.behaviors = sb.ToString();
                        }
                        catch (Exception ex)
                        {
                            Logger.Error($"BehaviorJSON转化失败：" + item.behaviors);
                        }
                    }
                    //防止若特别菜价加成为null的错误
                    if (string.IsNullOrEmpty(item.special))
                    {
                        // Special defaults to "N" so the special parameter is never empty.
                        item.special = "N";
                    }
                    if (!item.operdate.HasValue)
                    {
                        item.operdate = DateTime.Now;
                    }
                    // The full-reduction line is never written as a detail row; its value lives
                    // only in num_disamt.
                    if (item.itemno == "Dis0005")
                    {
                        //满减忽略，不下单
                        continue;
                    }
                    // Details of orders skipped as duplicates, or never queued as masters, are
                    // dropped after this stamp.
                    item.orderno = orderNo;
                    //针对失败的不再保存，原订单已删除
                    if (failhashtableDish.Contains(item.orderno))
                    {
                        continue;
                    }
                    if (!hashtableMaster.Contains(item.orderno))
                    {
                        continue;
                    }

                    //增加菜品原价
                    key = $"{item.itemno}_{item.item_spec}";
                    // The original price comes from the price cache when the key exists, using
                    // OldPrice if positive and otherwise Price; e.g. spec null gives key
                    // "itemno_".
                    if (dishPriceCache.ContainsKey(key))
                    {
                        item.saleprice_org = dishPriceCache[key].OldPrice > 0 ? dishPriceCache[key].OldPrice : dishPriceCache[key].Price;
                    }

                    //处理半份菜，半份按照全份计算
                    if (item.half.IsTrue())
                    {
                        // Half-portion lines are split into full-price rows and single half-price
                        // rows so that halves of the same dish pair up across earlier lines.
                        key = string.Format("{0}_{1}", item.itemno, item.item_spec);
                        decimal totalhalf = 0;
                        // Sums the quantities of earlier half-portion lines for the same dish and
                        // spec; the loop stops at the current line, so only lines before it count.
                        foreach (var singleitem in listDetail)
                        {
                            //已经出现的即为之前的全是菜品
                            if (singleitem == item)
                            {
                                break;
                            }
                            if (singleitem.itemno == item.itemno && singleitem.item_spec == item.item_spec && singleitem.half.IsTrue())
                            {
                                totalhalf += singleitem.ordernum.Value;
                            }
                        }
                        // Example: no earlier halves and ordernum 3 gives count1 2 and count2 1;
                        // one earlier half and ordernum 3 gives count1 1 and count2 2. An even
                        // ordernum always splits evenly.
                        decimal count1 = 0, count2 = 0;
                        //为双数
                        if (totalhalf % 2 == 0)
                        {
                            if (item.ordernum % max == 0)
                            {
                                count1 = count2 = item.ordernum.Value / 2;
                            }
                            else
                            {
                                count2 = (item.ordernum.Value - 1) / 2;
                                count1 = count2 + 1;
                            }
                        }
                        else
                        {
                            if (item.ordernum % max == 0)
                            {
                                count1 = count2 = item.ordernum.Value / 2;
                            }
                            else
                            {
                                count1 = (item.ordernum.Value - 1) / 2;
                                count2 = count1 + 1;
                            }
                        }
                        int addrandom = 0;
                        // Only the odd-earlier, odd-current case makes count2 exceed count1; one
                        // half row, at half the sale price rounded to two places away from zero,
                        // is then placed after the last full-price row for this dish.
                        if (count2 > count1)
                        {
                            decimal saleprice500 = 0;
                            if (item.saleprice != null)
                            {
                                saleprice500 = (decimal)item.saleprice / 2;
                                saleprice500 = Math.Round(saleprice500, 2, MidpointRounding.AwayFromZero);
                            }
                            strCmd = string.Format(@"INSERT INTO dbo.wxsf_order_detail
                        ( shopid ,openid ,orderno ,itemno ,item_name , ordernum ,item_unit ,item_spec , saleprice ,saleprice_org ,
	                        type ,add_suit ,suitflag , suitno ,special , operdate ,vch_chktext ,vch_dish_memo ,behaviors,num_disamt
                        ) VALUES   (@shopid,@openid,@orderno,@itemno,@item_name,{0},@item_unit,@item_spec,{1},{2},
                        @type,{3},@suitflag,@suitno,@special,@operdate,'',@behaviors,@behaviors,'{4}' ) ",
                        1, item.saleprice == null ? 0M : saleprice500, item.saleprice_org == null ? 0 : item.saleprice_org,
                        item.add_suit == null ? 0 : item.add_suit, dibao);
                            //写入数据库
                            if (lastIndex.ContainsKey(key))
                            {
                                float lastvalue = lastIndex[key];
                                if (hbs.ContainsKey(lastvalue))
                                {
                                    var val = hbs[lastvalue];
                                    val.AddRandom = val.AddRandom + 1;
                                    // Each extra insert after the same row bumps AddRandom, e.g.
                                    // row 5 gets 5.01, then 5.02. addrandom counts it so the loop
                                    // below writes one half row fewer.
                                    float newValue = val.Index + val.AddRandom / 100f;
                                    hbs.Add(newValue, new SortCmdItem { CmdText = strCmd, Params = null, Index = newValue });
                                    cmdParams.Add(newValue, DetailParams(item, "H"));
                                    addrandom++;
                                }
                            }
                        }
                        // count1 portions go in as one row at the full sale price with the line's
                        // own special flag, and this becomes the row later leftovers attach to.
                        if (count1 > 0)
                        {
                            strCmd = string.Format(@"INSERT INTO dbo.wxsf_order_detail
                        ( shopid ,openid ,orderno ,itemno ,item_name , ordernum ,item_unit ,item_spec , saleprice ,saleprice_org ,
	                        type ,add_suit ,suitflag , suitno ,special , operdate ,vch_chktext ,vch_dish_memo ,behaviors,num_disamt
                        ) VALUES   (@shopid,@openid,@orderno,@itemno,@item_name,{0},@item_unit,@item_spec,{1},{2},
                        @type,{3},@suitflag,@suitno,@special,@operdate,'',@behaviors,@behaviors,'{4}' ) ",
                        count1, (item.saleprice == null ? 0 : item.saleprice), (item.saleprice_org == null ? 0 : item.saleprice_org),
                        (item.add_suit == null ? 0 : item.add_suit), dibao);
                            //写入数据库
                            hbs.Add(index, new SortCmdItem { CmdText = strCmd, Params = null, Index = index });
                            cmdParams.Add(index, DetailParams(item, item.special));
                            // Records the latest full-price row for this dish so a later odd half
                            // line can attach to it.
                            if (lastIndex.ContainsKey(key))
                            {
                                lastIndex[key] = index;
                            }
                            else
                            {
                                lastIndex.Add(key, index);
                            }
                            index++;
                        }
                        if (count2 > 0)
                        {
                            // Writes the remaining half rows one unit each at half price with
                            // special "H"; with addrandom 1 and count2 2 only one more row is
                            // written, so count2 half rows exist in all.
                            for (int i = addrandom; i < count2; i++)
                            {
                                decimal saleprice500 = 0;
                                if (item.saleprice != null)
                                {
                                    saleprice500 = (decimal)item.saleprice / 2;
                                    saleprice500 = Math.Round(saleprice500, 2, MidpointRounding.AwayFromZero);
                                }
                                strCmd = string.Format(@"INSERT INTO dbo.wxsf_order_detail
                        ( shopid ,openid ,orderno ,itemno ,item_name , ordernum ,item_unit ,item_spec , saleprice ,saleprice_org ,
	                        type ,add_suit ,suitflag , suitno ,special , operdate ,vch_chktext ,vch_dish_memo ,behaviors,num_disamt
                        ) VALUES   (@shopid,@openid,@orderno,@itemno,@item_name,{0},@item_unit,@item_spec,{1},{2},
                        @type,{3},@suitflag,@suitno,@special,@operdate,'',@behaviors,@behaviors,'{4}' ) ",
                       1, item.saleprice == null ? 0M : saleprice500, item.saleprice_org == null ? 0 : item.saleprice_org,
                       item.add_suit == null ? 0 : item.add_suit, dibao);
                                //写入数据库
                                hbs.Add(index, new SortCmdItem { CmdText = strCmd, Params = null, Index = index });
                                cmdParams.Add(index, DetailParams(item, "H"));
                                index++;
                            }
                        }
                    }
                    else
                    {
                        // Ordinary lines become one row with quantity, sale price, original price
                        // and add_suit written into the SQL, null values written as 0.
                        strCmd = string.Format(@"INSERT INTO dbo.wxsf_order_detail
                        ( shopid ,openid ,orderno ,itemno ,item_name , ordernum ,item_unit ,item_spec , saleprice ,saleprice_org ,
	                        type ,add_suit ,suitflag , suitno ,special , operdate ,vch_chktext ,vch_dish_memo ,behaviors,num_disamt
                        ) VALUES   (@shopid,@openid,@orderno,@itemno,@item_name,{0},
                                    @item_unit,@item_spec,{1},{2},
                        @type,{3},@suitflag,@suitno,@special,@operdate,
                        '',@behaviors,@behaviors,'{4}' ) ",
                        (item.ordernum == null ? 0 : item.ordernum), (item.saleprice == null ? 0 : item.saleprice), (item.saleprice_org == null ? 0 : item.saleprice_org),
                        (item.add_suit == null ? 0 : item.add_suit), dibao);

                        //写入数据库
                        hbs.Add(index, new SortCmdItem { CmdText = strCmd, Params = null, Index = index });
                        cmdParams.Add(index, DetailParams(item, item.special));
                        index++;
                    }
                }
                if (hashtableMaster.Count > 0)
                {
                    foreach (var item in hashtableMaster)
                    {
                        // The stored procedure is queued last at the current index; which
                        // procedure runs depends on the merchant-number prefix.
                        if (_context.MerchantNo.ToUpper().StartsWith("NORVANIX"))
                        {
                            hbs.Add(index, new SortCmdItem { CmdText = " exec pr_smdc_order_dish_proc_mid @orderno", Params = null, Index = index });
                        }
                        else
                        {
                            hbs.Add(index, new SortCmdItem { CmdText = " exec pr_wxsf_order_dish_proc_mid @orderno", Params = null, Index = index });
                        }
                        cmdParams.Add(index, new[] { TextParam("orderno", item) });
                    }
                }
                if (hbs.Count > 0)
                {
                    // All queued commands run in one transaction in ascending key order, so
                    // masters precede their details and the procedure call comes last.
                    db.Session.BeginTransaction();
                    try
                    {
                        foreach (var item in hbs)
                        {
                            db.Session.ExecuteNonQuery(item.Value.CmdText, CommandType.Text, cmdParams[item.Key]);
                        }
                        string remoteAssistant = "localhost";
                        if (_context.MerchantNo.ToUpper().StartsWith("NORVANIX"))
                        {
                            //有数据
                            object r = _dbInfo.Context(_context.Request).Session.ExecuteScalar(@"SELECT [saoMaAssistant_address] FROM  [t_hq_branch_info] where ch_branchno=@shopno", CommandType.Text, new FakeParameter("shopno", _context.ShopNo));
                            if (r != null)
                            {
                                remoteAssistant = r.ToString();
                            }
                        }
                        // The store is notified before the commit, so a failed notice rolls back
                        // every insert and the method returns false.
                        HttpClientHelper.OrderConfirm(_dbInfo.RemotePort, _context.ShopNo, orderNo, remoteAssistant);
                        db.Session.CommitTransaction();
                        return true;
                    }
                    catch (Exception ex2)
                    {
                        // Execution or notification errors are swallowed here and reported only
                        // through the false return.
                        db.Session.RollbackTransaction();
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Errors while building commands, such as an empty master list, are logged and
                // reported as false.
                Logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// 生成文本参数
        /// </summary>
        private static FakeParameter TextParam(string name, object value)
        {
            // Every value is formatted as text, so null becomes an empty string and dates use the
            // current culture's format.
            return new FakeParameter(name, string.Format("{0}", value));
        }

        /// <summary>
        /// 订单主表参数
        /// </summary>
        private static FakeParameter[] MasterParams(ScanCodeOrderMasterModel item)
        {
            // Covers the master fields passed as parameters; total_cost, card_remain and personnum
            // are not here because they are written into the SQL text.
            return new[]
            {
                TextParam("shopid", item.shopid),
                TextParam("branchno", item.branchno),
                TextParam("openid", item.openid),
                TextParam("orderno", item.orderno),
                TextParam("memo", item.memo),
                TextParam("operdate", item.operdate),
                TextParam("tableorderno", item.tableorderno),
                TextParam("tableno", item.tableno),
                TextParam("state", item.state),
                TextParam("deliverdate", item.deliverdate),
                TextParam("payflag", item.payflag),
                TextParam("paymode", item.paymode),
                TextParam("wxpayno", item.wxpayno),
                TextParam("upflag", item.upflag),
                TextParam("card_id", item.card_id)
            };
        }

        /// <summary>
        /// 订单明细参数
        /// </summary>
        private static FakeParameter[] DetailParams(ScanCodeOrderDetailModel item, string special)
        {
            // The special flag is passed apart from item.special so half-portion rows can be sent
            // as "H"; behaviors fills both the memo and behaviors columns.
            return new[]
            {
                TextParam("shopid", item.shopid),
                TextParam("openid", item.openid),
                TextParam("orderno", item.orderno),
                TextParam("itemno", item.itemno),
                TextParam("item_name", item.item_name),
                TextParam("item_unit", item.item_unit),
                TextParam("item_spec", item.item_spec),
                TextParam("type", item.type),
                TextParam("suitflag", item.suitflag),
                TextParam("suitno", item.suitno),
                TextParam("special", special),
                TextParam("operdate", item.operdate),
                TextParam("behaviors", item.behaviors)
            };
        }

        /// <summary>
        /// 获取新的订单号
        /// </summary>
        /// <returns></returns>
        public string GetNewOrderNo(string fastMode)
        {
            // An empty mode becomes "_", so numbers from different ordering channels stay
            // distinct.
            if (string.IsNullOrEmpty(fastMode))
            {
                //微信和支付宝客户外卖隔离用标识
                fastMode = "_";
            }
            // The counter table name includes the date, so the four-digit sequence restarts each
            // day.
            var r = GetOrderNo("wxsf_order_dish_" + DateTime.Now.ToString("yyyyMMdd"), 4);
            // Result is "SMDC_" + yyyyMMdd + mode + sequence, e.g. mode "_" and sequence 0042 give
            // "SMDC_yyyyMMdd_0042".
            return string.Format("SMDC_{0}{2}{1}", DateTime.Now.ToString("yyyyMMdd"), r, fastMode);
        }

        /// <summary>
        /// 获取新的SissPay流水号
        /// </summary>
        /// <returns></returns>
        public string GetNewEvmetorPayFlowNo()
        {
            // Payment flow numbers use one counter table for all days with six digits, e.g.
            // "yyyyMMdd_000123".
            var r = GetOrderNo("U_EvmetorPayOrder", 6);
            return string.Format("{0}_{1}", DateTime.Now.ToString("yyyyMMdd"), r);
        }

        /// <summary>
        /// 获取新的订单号
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private string GetOrderNo(string tableName, int randomNumCount)
        {
            var db = _dbInfo.Context(_context.Request);
            // A fresh GUID identifies this request's counter row so its rank can be found after
            // the insert.
            string uuid = Guid.NewGuid().ToString();
            var r = @"insert into dbo.SYS_Identity (UUID,TableName) values(@uuid,@tablename)";
            db.Session.ExecuteNonQuery(r, CommandType.Text, new FakeParameter("uuid", uuid), new FakeParameter("tablename", tableName));
            //输出标识规则，与订单一制，累计25000也是4位数不足歇服重新计数导致单号重复，所以取隔离标示不固定的隔单据号后4位
            var sql = "select [no] from(select *, ROW_NUMBER() OVER (ORDER BY ID) as [no] from SYS_Identity where TableName=@tablename ) a where a.UUID=@uuid";
            // The sequence number is the row's rank by ID among all rows with the same table name,
            // so it counts every number issued under that name so far.
            string cs = db.Session.ExecuteScalar(sql, CommandType.Text, new FakeParameter("uuid", uuid), new FakeParameter("tablename", tableName)).ToString();
            // Short ranks are zero-padded and long ones keep their last digits; with 4 digits,
            // rank 7 gives "0007" and rank 123456 gives "3456".
            if (cs.Length <= randomNumCount)
            {
                return cs.PadLeft(randomNumCount, '0');
            }
            return cs.Substring(cs.Length - randomNumCount, randomNumCount);
        }

        /// <summary>
        /// 将订单保存到一张全局统计的订单表中
        /// </summary>
        /// <param name="payinfo"></param>
        /// <param name="result"></param>
        /// <param name="order"></param>
        public void SaveEvmetorPayOrder(EvmetorPayCore.EvmetorPayInfo payinfo, EvmetorPayCore.PayReturnToProduct result, ScanCodeOrderMasterModel order, string afterPay)
        {
            // Copies the payment request fields into a new EvmetorPayOrder row and stores a JSON
            // copy of the order so it can be rebuilt after payment.
            var info = new EvmetorPayOrder();
            info.interface_type = payinfo.interface_type;
            // is_web is set to 1 on both the saved row and the caller's payinfo object.
            info.is_web = payinfo.is_web = 1;
            info.app_name = payinfo.app_name;
            info.softdog_id = payinfo.softdog_id;
            info.branch_no = payinfo.branch_no;
            info.flow_no = payinfo.flow_no;
            info.server_ip = payinfo.server_ip;
            info.total_amount = payinfo.total_amount;
            info.evmetor_pay_id = payinfo.evmetor_pay_id;
            info.order_title = payinfo.order_title;
            info.branch_name = payinfo.branch_name;
            info.evmetor_posid = payinfo.evmetor_posid;
            info.evmetor_oper_id = payinfo.evmetor_oper_id;
            info.evmetor_oper_name = payinfo.evmetor_oper_name;
            info.pay_way = result.mobile_pay_way;
            info.merchant_no = _context.MerchantNo;
            info.shop_no = _context.ShopNo;
            info.table_no = _context.TableNo;
            info.order_json = order.ToJson();
            info.afterPay = afterPay;
            // The caller's request UUID is stored here so FindEvmetorPayOrder can leave out this
            // request's own records.
            info.pay_message = _context.UUID;
            // JSON longer than 65536 characters is dropped, and such an order cannot be rebuilt
            // from this record once its cache entry is gone.
            if (info.order_json.Length > 65536)
            {
                info.order_json = "";
            }
            info.order_no = order.orderno;
            info.out_trade_no = result.out_trade_no;
            info.pay_create_date = DateTime.Now;
            // State "0" marks the payment as pending; PayCallback sets it to "1".
            info.state = "0";
            // The row is inserted before EvmetorPayOrderUtility.AddCache is called, so the cache
            // add runs only if the insert did not throw.
            _dbInfo.Context(_context.Request).Insert<EvmetorPayOrder>(info);

            //增加缓存
            EvmetorPayOrderUtility.AddCache(info);
        }

        /// <summary>
        /// 获取已经轮询的订单信息
        /// </summary>
        /// <param name="out_trade_no"></param>
        /// <returns></returns>
        public EvmetorPayOrder FindEvmetorPayOrder(string tradeNo)
        {
            // Looks up by the payment provider's trade number and returns null if none matches.
            return _dbInfo.Context(_context.Request).Query<EvmetorPayOrder>().Where(a => a.out_trade_no == tradeNo).FirstOrDefault();
        }

        /// <summary>
        /// 获取没有完成的订单（查询第一个）
        /// </summary>
        /// <param name="tableNo"></param>
        /// <returns></returns>
        public EvmetorPayOrder FindEvmetorPayOrder(string merchantNo, string shopNo, string tableNo)
        {
            //只产品的订单
            //排除自己的订单，因为可能会调用返回json等，导致误判
            //1分钟必须在断码订单中查询到信息，否则认为该订单已经完成，url的获取和返回比较稳定，1分钟足够处理
            return _dbInfo.Context(_context.Request).Query<EvmetorPayOrder>().Where(a => a.merchant_no == merchantNo && a.shop_no == shopNo
            && a.table_no == tableNo && a.state == "0" && a.pay_message != _context.UUID && a.pay_create_date.Value.AddMinutes(1) >= DateTime.Now).FirstOrDefault();
        }

        /// <summary>
        /// 通过订单号获取单个支付订单
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public EvmetorPayOrder FindEvmetorPayOrderByOrderNo(string orderNo)
        {
            // Used by GetCacheOrder to recover an order from its saved JSON; returns the first
            // match or null.
            return _dbInfo.Context(_context.Request).Query<EvmetorPayOrder>().Where(a => a.order_no == orderNo).FirstOrDefault();
        }

        /// <summary>
        /// 设置SissPay订单支付状态
        /// </summary>
        /// <param name="outTradeNo"></param>
        /// <param name="state"></param>
        /// <param name="payway"></param>
        public void UpdateEvmetorPayState(string outTradeNo, string state, string payway)
        {
            if (string.IsNullOrEmpty(outTradeNo))
            {
                Logger.Error("更新SissPay订单状态失败 outTradeNo：" + outTradeNo);
                return;
            }
            // The state must be exactly one character, e.g. "1"; anything else is logged and
            // ignored.
            if (string.IsNullOrEmpty(state) || state.Length > 1)
            {
                Logger.Error("更新SissPay订单状态失败 state：" + state);
                return;
            }
            // Updates by trade number; no match changes nothing and raises no error.
            _dbInfo.Context(_context.Request).Session.ExecuteNonQuery("update [U_EvmetorPayOrder] set state=@state ,pay_way=@payway where out_trade_no=@no",
                CommandType.Text, new FakeParameter("state", state), new FakeParameter("no", outTradeNo), new FakeParameter("payway", payway));
        }

        /// <summary>
        /// 更新SissPay订单号到cyhq_u_tmp_orderdish_qu表
        /// </summary>
        /// <returns></returns>
        public void UpdateEvmetorPayOrderNo(string outTradeNo, string orderNo, string payway)
        {
            if (string.IsNullOrEmpty(outTradeNo))
            {
                Logger.Error("更新cyhq_u_tmp_orderdish_qu订单状态失败 outTradeNo：" + outTradeNo);
                return;
            }
            if (string.IsNullOrEmpty(orderNo))
            {
                Logger.Error("更新cyhq_u_tmp_orderdish_qu订单状态失败 orderNo：" + orderNo);
                return;
            }
            // The payment number is stored as payway + "-" + trade number, e.g. "WX-123".
            _dbInfo.Context(_context.Request).Session.ExecuteNonQuery("update [cyhq_u_tmp_orderdish_qu] set ch_wxpayno=@wxpayno where orderno=@orderno", CommandType.Text, new FakeParameter("wxpayno", payway + "-" + outTradeNo), new FakeParameter("orderno", orderNo));
        }

        /// <summary>
        /// EvmetorPay回调
        /// </summary>
        /// <param name="body"></param>
        public void PayCallback(notify_body body)
        {
            var db = _dbInfo.Context(_context.Request);
            // The payment record is found by the notice's trade number.
            var order = db.Query<EvmetorPayOrder>().Where(a => a.out_trade_no == body.out_trade_no).FirstOrDefault();
            // State "1" means this notice was already handled, so repeated notices do nothing.
            if (order.state == "1")
            {
                //如果已经处理过则不需要处理
                return;
            }
            var dbInfo = DatabaseInfoMgr.Manager.Get(order.merchant_no);
            Logger.Info("轮询交易成功:" + order.out_trade_no);
            // The record is marked paid before the order is written, so later failures are logged
            // but the notice is not handled again.
            db.Session.ExecuteNonQuery("update [U_EvmetorPayOrder] set state=@state where out_trade_no=@no",
                CommandType.Text, new FakeParameter("state", "1"), new FakeParameter("no", order.out_trade_no));

            // The cached order is preferred; otherwise it is rebuilt from the saved JSON, and it
            // stays null if that is empty.
            ScanCodeOrderMasterModel nordermodel = OrderCacheMgr.Manager.GetCacheOrder(order.order_no);
            //订单已经被清除则从数据库中获取
            if (nordermodel == null)
            {
                var jsonString = order.order_json;
                if (!string.IsNullOrEmpty(jsonString))
                {
                    nordermodel = jsonString.ConvertToObject<ScanCodeOrderMasterModel>();
                }
            }
            // afterPay "1" marks an order already open at the till: its U_BarCodeOrderPay rows are
            // marked paid and the store is told the bill is finished.
            if (order.afterPay == "1")
            {
                db.Session.ExecuteNonQuery("update U_BarCodeOrderPay set ch_payflag='1' where ch_tableno=@tableno and ch_branchno=@shopno", CommandType.Text, new FakeParameter("tableno", order.table_no), new FakeParameter("shopno", order.branch_no));
                string remoteAssistant = "localhost";
                if (dbInfo.Key.ToUpper().StartsWith("NORVANIX"))
                {
                    //有数据
                    object r = db.Session.ExecuteScalar(@"SELECT [saoMaAssistant_address] FROM  [t_hq_branch_info] where ch_branchno=@shopno", CommandType.Text, new FakeParameter("shopno", order.branch_no));
                    if (r != null)
                    {
                        remoteAssistant = r.ToString();
                    }
                }
                order.pay_way = body.pay_way;
                if (nordermodel == null)
                {
                    Logger.Error("EvmetorPay支付查询完成，订单已支付，但是无法获取对应订单信息:" + order.out_trade_no + "," + order.order_no);
                    return;
                }
                // The payment mode sent is pay_way + "-" + trade number and the amount is the sum
                // of the detail sale prices, nulls skipped.
                HttpClientHelper.OrderFinish(dbInfo.RemotePort, order.branch_no, order.table_no, nordermodel.billno, order.pay_way + "-" + order.out_trade_no, nordermodel.Details.Sum(a => a.saleprice).ToString(), remoteAssistant);
                //移除缓存
                OrderCacheMgr.Manager.RemoveCacheOrder(nordermodel.orderno);
            }
            else
            {
                //有数据
                if (nordermodel != null)
                {
                    // Otherwise the order was paid before being placed, so it is written now as a
                    // paid order with paymode "2".
                    nordermodel.payflag = "1";

                    //开始订单生成
                    try
                    {
                        // Commands are keyed by their SQL text, each detail text padded with a
                        // growing number of leading spaces so identical statements get distinct
                        // keys; e.g. the second detail gets one space.
                        IDictionary<string, FakeParameter[]> hbs = new Dictionary<string, FakeParameter[]>();
                        int addseconds = 0;
                        string id = string.Empty;
                        var item = nordermodel;
                        item.paymode = "2";
                        string orderNo = item.orderno;
                        var objCheck = db.Session.ExecuteScalar(@"select count(1) from wxsf_order_dish where orderno = @orderno", CommandType.Text, new FakeParameter("orderno", item.orderno));
                        string strCmd2 = "".PadLeft(addseconds, ' ');
                        strCmd2 = strCmd2 + string.Format(@"INSERT INTO dbo.wxsf_order_dish
        ( shopid ,branchno ,openid , orderno ,total_cost ,memo ,operdate ,tableorderno ,tableno ,state ,
          deliverdate ,payflag ,paymode ,wxpayno ,upflag ,is_proc ,card_id ,card_remain ,personnum
)  VALUES  (@shopid,@branchno,@openid,@orderno,{0},@memo,@operdate,@tableorderno,@tableno,@state,
@deliverdate,@payflag,@paymode,@wxpayno,@upflag,'0',@card_id,{1},{2} ) ", item.total_cost ?? 0M, item.card_remain ?? 0M, item.personnum == null ? 1 : item.personnum
                       );
                        id = strCmd2;
                        Logger.Info(id);
                        hbs.Add(id, MasterParams(item));
                        addseconds++;
                        // The count is reset after the master, so the first detail has no padding;
                        // its text differs from the master's, so keys stay distinct.
                        addseconds = 0;
                        //计算满减金额 平摊
                        decimal dibao = 0;
                        // payflag was just set to "1", so the discount amount is always read here
                        // when a discount line exists.
                        if (nordermodel.payflag == "1")
                        {
                            var dibaoModel = nordermodel.Details.FirstOrDefault(a => a.itemno == "Dis0005");
                            if (dibaoModel != null)
                            {
                                dibao = Math.Abs(dibaoModel.saleprice.Value);
                            }
                        }
                        foreach (var itemdetail in nordermodel.Details)
                        {
                            //将行为转化为辨识度较高的字符
                            if (!string.IsNullOrEmpty(itemdetail.behaviors))
                            {
                                try
                                {
                                    List<DishBehavior> sigle = itemdetail.behaviors.ConvertToObject<List<DishBehavior>>();
                                    StringBuilder sb = new StringBuilder();
                                    foreach (var behavior in sigle)
                                    {
                                        if (sb.Length > 0)
                                        {
                                            sb.Append("|");
                                        }
                                        sb.AppendFormat("{0}^{1}^{2}^{3}^{4}", behavior.BehaviorNo, behavior.BehaviorName, behavior.Count, behavior.AddPrice, behavior.QtyFlag);
                                    }
                                    itemdetail.behaviors = sb.ToString();
                                }
                                catch (Exception ex)
                                {
                                    Logger.Error($"BehaviorJSON转化失败：" + itemdetail.behaviors);
                                }
                            }
                            // Fills the master operate time only if missing, so MasterParams sends
                            // a value.
                            if (!item.operdate.HasValue)
                            {
                                item.operdate = DateTime.Now;
                            }
                            //防止若特别菜价加成为null的错误
                            if (string.IsNullOrEmpty(itemdetail.special))
                            {
                                itemdetail.special = "N";
                            }
                            if (itemdetail.itemno == "Dis0005")
                            {
                                //满减忽略，不下单
                                continue;
                            }
                            itemdetail.orderno = orderNo;

                            strCmd2 = "".PadLeft(addseconds, ' ');
                            strCmd2 = strCmd2 + string.Format(@"INSERT INTO dbo.wxsf_order_detail
                        ( shopid ,openid ,orderno ,itemno ,item_name , ordernum ,item_unit ,item_spec , saleprice ,saleprice_org ,
	                        type ,add_suit ,suitflag , suitno ,special , operdate ,vch_chktext ,vch_dish_memo,behaviors,num_disamt
                        ) VALUES   (@shopid,@openid,@orderno,@itemno,@item_name,{0},@item_unit,@item_spec,{1},{2},
                        @type,{3},@suitflag,@suitno,@special,@operdate,'',@behaviors,@behaviors,'{4}' ) ",
                           (itemdetail.ordernum == null ? 0 : itemdetail.ordernum), (itemdetail.saleprice == null ? 0 : itemdetail.saleprice), (itemdetail.saleprice_org == null ? 0 : itemdetail.saleprice_org),
                           (itemdetail.add_suit == null ? 0 : itemdetail.add_suit), dibao);

                            id = strCmd2;
                            hbs.Add(id, DetailParams(itemdetail, itemdetail.special));
                            addseconds++;
                        }
                        // The procedure name depends on whether the payment's merchant number has
                        // the checked prefix.
                        if (dbInfo.Key.ToUpper().StartsWith("NORVANIX"))
                        {
                            hbs.Add(" exec pr_smdc_order_dish_proc_mid @orderno", new[] { TextParam("orderno", item.orderno) });

                        }
                        else
                        {
                            hbs.Add(" exec pr_wxsf_order_dish_proc_mid @orderno", new[] { TextParam("orderno", item.orderno) });
                        }
                        if (hbs.Count > 0)
                        {
                            // Inserts, procedure and queue-table update run in one transaction;
                            // any error rolls it back and is logged.
                            db.Session.BeginTransaction();
                            try
                            {
                                foreach (var item2 in hbs)
                                {
                                    db.Session.ExecuteNonQuery(item2.Key, CommandType.Text, item2.Value);
                                }
                                //查询营业模式
                                object r = null;
                                if (dbInfo.Key.ToUpper().StartsWith("NORVANIX"))
                                {
                                    // The business mode is read from the branch table chosen by
                                    // the merchant-number prefix, with the stored branch number
                                    // right-trimmed before comparison.
                                    r = db.Session.ExecuteScalar(@"select vch_business_mode from t_hq_branch_info  where RTRIM([ch_branchno])=@shopno ", CommandType.Text, new FakeParameter("@shopno", order.branch_no));
                                }
                                else
                                {
                                    r = db.Session.ExecuteScalar(@"select vch_business_mode from BD_Shop where RTRIM([ch_branchno]) = @shopno", CommandType.Text, new FakeParameter("@shopno", order.branch_no));
                                }
                                order.pay_way = body.pay_way;
                                if (string.IsNullOrEmpty(order.pay_way))
                                {
                                    Logger.Error("EvmetorPay返回pay_way为空：" + body.ToJson());
                                }
                                if (r != null)
                                {
                                    if (r.ToString() == "0")
                                    {
                                        // In mode "0" the pickup number is the last four
                                        // characters of the order number, e.g.
                                        // "SMDC_yyyyMMdd_0042" gives "0042", the daily sequence
                                        // from GetNewOrderNo.
                                        db.Session.ExecuteNonQuery("update [cyhq_u_tmp_orderdish_qu] set ch_getfoodno=@getfoodno , ch_wxpayno=@wxpayno where orderno=@orderno", CommandType.Text, new FakeParameter("getfoodno", orderNo.Substring(orderNo.Length - 4, 4)), new FakeParameter("wxpayno", order.pay_way + "-" + order.out_trade_no), new FakeParameter("orderno", orderNo));
                                    }
                                    else
                                    {
                                        db.Session.ExecuteNonQuery("update [cyhq_u_tmp_orderdish_qu] set ch_wxpayno=@wxpayno where orderno=@orderno", CommandType.Text, new FakeParameter("wxpayno", order.pay_way + "-" + order.out_trade_no), new FakeParameter("orderno", orderNo));
                                    }
                                }
                                else
                                {
                                    //獲取不到營業模式按餐牌號
                                    Logger.Warn("未能获取对应订单的营业模式，直接修改qu表状态");
                                    db.Session.ExecuteNonQuery("update [cyhq_u_tmp_orderdish_qu] set ch_wxpayno=@wxpayno where orderno=@orderno", CommandType.Text, new FakeParameter("wxpayno", order.pay_way + "-" + order.out_trade_no), new FakeParameter("orderno", orderNo));
                                }
                                // The commit comes before the store is notified, so rows stay
                                // written even if the notice fails.
                                db.Session.CommitTransaction();
                                //此时订单完成
                                string remoteAssistant = "localhost";
                                if (dbInfo.Key.ToUpper().StartsWith("NORVANIX"))
                                {
                                    //有数据
                                    object rr = db.Session.ExecuteScalar(@"SELECT [saoMaAssistant_address] FROM  [t_hq_branch_info] where ch_branchno=@shopno", CommandType.Text, new FakeParameter("shopno", order.branch_no));
                                    if (rr != null)
                                    {
                                        remoteAssistant = rr.ToString();
                                    }
                                }
                                // The store's notice and cache removal happen only after a
                                // successful commit.
                                HttpClientHelper.OrderConfirm(dbInfo.RemotePort, order.shop_no, orderNo, remoteAssistant);
                                //移除缓存
                                OrderCacheMgr.Manager.RemoveCacheOrder(item.orderno);
                            }
                            catch (Exception ex2)
                            {
                                // Payment is already recorded as paid at this point, so a failed
                                // write is only logged for manual follow-up.
                                db.Session.RollbackTransaction();
                                Logger.Error("支付已完成，下单失败！" + order.out_trade_no + "," + orderNo, ex2);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches errors raised while building the commands, before the
                        // transaction starts.
                        Logger.Error("支付已完成，下单失败！", ex);
                    }
                }
                else
                {
                    // The payment succeeded but neither the cache nor saved JSON held the order,
                    // so only the trade and order numbers are logged.
                    Logger.Error("EvmetorPay支付查询完成，订单已支付，但是无法获取对应订单信息:" + order.out_trade_no + "," + order.order_no);
                }
            }
        }
    }
}
