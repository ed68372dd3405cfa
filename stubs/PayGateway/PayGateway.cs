// Stand-in for the barcode payment gateway (a billing service) that dorredex (004) calls: it listens
// on 127.0.0.1 and keeps its orders in memory. A new order stays unpaid (status A) until a test's own
// call, SetPaid, marks it paid; a query reports the status, a reversal closes an unpaid order (C), a
// refund takes money back from a paid one. Nothing here checks or makes a payment.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace PayGateway
{
    public class Gateway
    {
        public class Order
        {
            public string OrderNo;
            public string TransNo;
            public decimal Amount;
            public decimal Refunded;
            public string Status = "A";
        }

        readonly HttpListener _listener = new HttpListener();
        readonly Dictionary<string, Order> _orders = new Dictionary<string, Order>();
        int _lastTransNo;

        public Gateway(int port)
        {
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = _listener.GetContext(); }
                    catch (HttpListenerException) { return; }
                    catch (ObjectDisposedException) { return; }
                    Answer(ctx);
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        /// <summary>The orders placed so far (order number → order).</summary>
        public Order Find(string orderNo)
        {
            lock (_orders) return _orders.ContainsKey(orderNo) ? _orders[orderNo] : null;
        }

        public List<Order> Orders()
        {
            lock (_orders) return new List<Order>(_orders.Values);
        }

        /// <summary>Only for a test: the customer has paid this order.</summary>
        public void SetPaid(string orderNo)
        {
            lock (_orders) _orders[orderNo].Status = "B";
        }

        void Answer(HttpListenerContext ctx)
        {
            string body;
            using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
            System.Collections.Specialized.NameValueCollection form = HttpUtility.ParseQueryString(body);
            string reply;
            lock (_orders)
            {
                switch (ctx.Request.Url.AbsolutePath)
                {
                    case "/barcode/placeOrder": reply = PlaceOrder(form); break;
                    case "/query/queryOrder": reply = Query(form["orderNo"]); break;
                    case "/reverse/reverse": reply = Reverse(form["oldOrderNo"]); break;
                    case "/refund/commonRefund": reply = Refund(form["oldOrderNo"], Cents(form["transAmt"])); break;
                    default: ctx.Response.StatusCode = 404; reply = Reply(false, "unknown service", null); break;
                }
            }
            byte[] data = Encoding.UTF8.GetBytes(reply);
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.Close();
        }

        string PlaceOrder(System.Collections.Specialized.NameValueCollection form)
        {
            string orderNo = form["orderNo"];
            if (string.IsNullOrEmpty(orderNo) || string.IsNullOrEmpty(form["barcode"]))
                return Reply(false, "orderNo and barcode are required", null);
            if (_orders.ContainsKey(orderNo))
                return Reply(false, "order exists: " + orderNo, null);
            Order order = new Order { OrderNo = orderNo, Amount = Cents(form["orderAmt"]), TransNo = "T" + (++_lastTransNo).ToString("D8") };
            _orders.Add(orderNo, order);
            return Reply(true, "", order);
        }

        string Query(string orderNo)
        {
            Order order = Find(orderNo);
            return order == null ? Reply(false, "no such order: " + orderNo, null) : Reply(true, "", order);
        }

        string Reverse(string orderNo)
        {
            Order order = Find(orderNo);
            if (order == null) return Reply(false, "no such order: " + orderNo, null);
            if (order.Status != "A") return Reply(false, "order is " + order.Status + ", not open", order);
            order.Status = "C";
            return Reply(true, "", order);
        }

        string Refund(string orderNo, decimal amount)
        {
            Order order = Find(orderNo);
            if (order == null) return Reply(false, "no such order: " + orderNo, null);
            if (order.Status != "B") return Reply(false, "order is not paid", order);
            if (amount <= 0 || order.Refunded + amount > order.Amount) return Reply(false, "refund exceeds the paid amount", order);
            order.Refunded += amount;
            return Reply(true, "", order);
        }

        static decimal Cents(string value)
        {
            decimal cents;
            return decimal.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out cents) ? cents / 100m : 0m;
        }

        static string Reply(bool success, string error, Order order)
        {
            string result = order == null ? "null"
                : "{\"transStatus\":\"" + order.Status + "\",\"ourTransNo\":\"" + order.TransNo + "\"}";
            return "{\"success\":" + (success ? "true" : "false") + ",\"errorMsg\":\"" + HttpUtility.JavaScriptStringEncode(error) + "\",\"result\":" + result + "}";
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8089;
            Gateway gateway = new Gateway(port);
            gateway.Start();
            Console.WriteLine("payment gateway stand-in on http://127.0.0.1:{0}/ (orders stay unpaid); Enter stops it", port);
            if (Console.ReadLine() == null) Thread.Sleep(Timeout.Infinite);
        }
    }
}
