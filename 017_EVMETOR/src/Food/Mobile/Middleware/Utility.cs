using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace EVMETOR.Food.Mobile.Middleware
{
    public static class Utility
    {
        public static string Base64Decode(string text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text.Trim()));
        }

        public static T ConvertToObject<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static string ToJson(this object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }

    /// <summary>
    /// 加锁的字典：多个 web socket 连接的线程共用
    /// </summary>
    public class LockDictionary<T> : IEnumerable<KeyValuePair<string, T>>
    {
        private readonly Dictionary<string, T> _dict = new Dictionary<string, T>();

        public T this[string key]
        {
            get { lock (_dict) return _dict[key]; }
            set { lock (_dict) _dict[key] = value; }
        }

        public bool ContainsKey(string key) { lock (_dict) return _dict.ContainsKey(key); }

        /// <summary>添加或替换</summary>
        public void Change(string key, T value) { this[key] = value; }

        public void Clear() { lock (_dict) _dict.Clear(); }

        public IEnumerator<KeyValuePair<string, T>> GetEnumerator()
        {
            lock (_dict) return new List<KeyValuePair<string, T>>(_dict).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>
    /// 门店在线助手的 HTTP 接口（http://{门店地址}:{remotePort}/...）：门店是否在线、新订单、结账、呼叫付款
    /// </summary>
    public static class HttpClientHelper
    {
        public static bool CheckShop(string port, string shopNo, string ip)
        {
            return Get(ip, port, "CheckShop", "shopno", shopNo) == "1";
        }

        public static void OrderConfirm(string port, string shopNo, string orderNo, string ip)
        {
            Get(ip, port, "OrderConfirm", "shopno", shopNo, "orderno", orderNo);
        }

        public static void OrderFinish(string port, string shopNo, string tableNo, string billNo, string payWay, string amount, string ip)
        {
            Get(ip, port, "OrderFinish", "shopno", shopNo, "tableno", tableNo, "billno", billNo, "payway", payWay, "amount", amount);
        }

        public static void CallPay(string port, string shopNo, string tableNo, string ip)
        {
            Get(ip, port, "CallPay", "shopno", shopNo, "tableno", tableNo);
        }

        /// <summary>助手不在线或出错时返回空串</summary>
        private static string Get(string ip, string port, string action, params string[] query)
        {
            StringBuilder url = new StringBuilder(string.Format("http://{0}:{1}/{2}?", ip, port, action));
            for (int i = 0; i + 1 < query.Length; i += 2)
                url.Append(query[i]).Append('=').Append(Uri.EscapeDataString(query[i + 1] ?? "")).Append('&');
            try
            {
                using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                    return client.DownloadString(url.ToString().TrimEnd('&'));
            }
            catch (WebException ex)
            {
                ESHOP5.Common.Logger.Error("门店助手请求失败：" + url + " " + ex.Message);
                return string.Empty;
            }
        }
    }

    /// <summary>
    /// 支付平台的支付结果通知
    /// </summary>
    public class notify_main
    {
        public string body { get; set; }
    }

    public class notify_body
    {
        public string pay_result { get; set; }
        public string out_trade_no { get; set; }
        public string pay_way { get; set; }
    }
}
