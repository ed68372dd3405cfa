using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WebApi.Tests
{
    /// <summary>The scan-to-order jobs of the Food controllers, on merchant M01's store database.</summary>
    [Collection("site")]
    public class FoodTests
    {
        private const string Table = "?evmetor_mno=M01&evmetor_sno=0001&evmetor_tno=T1&evmetor_uuid=u1";
        private static readonly string Order = "{\"memo\":\"少辣\",\"personnum\":2,\"total_cost\":28,\"Details\":[{\"itemno\":\"D01\",\"item_name\":\"宫保鸡丁\",\"item_spec\":\"小份\",\"ordernum\":1,\"saleprice\":28}]}";
        private readonly WebApiSite _site;
        public FoodTests(WebApiSite site) { _site = site; }

        private object Food(string sql, params object[] values) { return WebApiSite.Sql(_site.Food, sql, values); }

        private JObject Api(string method, string path, string json = null)
        {
            string answer = _site.Send(method, path, json ?? (method == "POST" ? "{}" : null));
            Assert.StartsWith("200 ", answer);
            return JObject.Parse(answer.Substring(4));
        }

        [Fact]
        public void ShopConfigMenuAndSetMealsAreServed()
        {
            Assert.Equal("PAY001", (string)Api("GET", "Config/PayConfig" + Table)["Data"]["EvmetorPayMerchantCode"]);
            Assert.Equal("3", (string)Api("POST", "Shop/ShopCheck" + Table)["Data"]);
            Assert.Equal("美食一号店", (string)Api("GET", "Shop/Name/0001" + Table)["Data"]);
            JToken dish = Api("POST", "Dish/ShopDishes" + Table)["Data"].Single(d => (string)d["ID"] == "D01");
            Assert.Equal(new[] { "小份", "大份" }, dish["Spec"].Select(s => (string)s["Name"]));
            JToken option = Api("GET", "Dish/Suit/S01" + Table)["Data"].Single();
            Assert.True((bool)option["SuitItems"].Single(i => (string)i["Spec"] == "小份")["Choosed"]);
            Assert.True((bool)Api("GET", "Dish/ClearCache/M01/0001")["Success"]);
        }

        [Fact]
        public void ConfirmedOrderGoesToTheStoreQueueAndTheAssistant()
        {
            JObject r = Api("POST", "Order/Confirm" + Table, Order);
            Assert.True((bool)r["Success"], (string)r["Message"]);
            Assert.Equal(28m, Convert.ToDecimal(Food("select num_amount from cyhq_u_tmp_orderdish_qu")));
            string told = _site.Output.ToString();
            Assert.Contains("/CheckShop?shopno=0001", told);
            Assert.Contains("/OrderConfirm?shopno=0001", told);
        }

        [Fact]
        public void PaymentStaysUnpaidUntilTheGatewaySaysPaidThenTheOrderIsPlaced()
        {
            string orderNo = (string)Api("POST", "Order/CachePayOrder" + Table, Order)["Data"];
            string qr = (string)Api("GET", "Order/CallEvmetorPay/" + orderNo + "/0" + Table)["Data"];
            Assert.StartsWith("evmetorpay:", qr);
            // The return link, made from the request's address as the notify address is, names the site's port.
            Assert.Contains("&suri=" + _site.BaseUrl + "View/EvmetorPayFinish.html", System.Web.HttpUtility.UrlDecode(qr));
            string trade = (string)Food("select out_trade_no from U_EvmetorPayOrder where order_no = @p0", orderNo);
            Assert.Equal(0, (int)Api("GET", "Order/EvmetorPayState/" + trade + Table)["Data"]);
            Assert.Equal("0", (string)Api("GET", "Order/OrderState/" + trade + Table)["Data"]);
            File.WriteAllText(_site.PaidFile, trade);
            Assert.Equal(1, (int)Api("GET", "Order/EvmetorPayState/" + trade + Table)["Data"]);
            string notify = new JObject { ["body"] = new JObject { ["pay_result"] = "TRADE_SUCCESS", ["out_trade_no"] = trade, ["pay_way"] = "WX" }.ToString() }.ToString();
            Assert.Equal("200 \"success\"", _site.Send("POST", "Order/PayCallback" + Table, notify));
            Assert.Equal("1", (string)Api("GET", "Order/OrderStateByOrderNo/" + orderNo + Table)["Data"]);
            Assert.Equal("WX-" + trade, (string)Food("select ch_wxpayno from cyhq_u_tmp_orderdish_qu where orderno = @p0", orderNo));
        }

        [Fact]
        public void NorvanixMerchantServesItsShopAndDishesAndItsOrderGoesToTheAssistant()
        {
            const string table = "?evmetor_mno=NORVANIX01&evmetor_sno=0002&evmetor_tno=T2&evmetor_uuid=u2";
            Assert.Equal("PAY002", (string)Api("GET", "Config/PayConfig" + table)["Data"]["EvmetorPayMerchantCode"]);
            Assert.Equal("3", (string)Api("POST", "Shop/ShopCheck" + table)["Data"]);
            Assert.Equal("美食二号店", (string)Api("GET", "Shop/Name/0002" + table)["Data"]);
            JToken dish = Api("POST", "Dish/ShopDishes" + table)["Data"].Single(d => (string)d["ID"] == "N01");
            Assert.Equal("份", (string)dish["Unit"]);
            JObject r = Api("POST", "Order/Confirm" + table, "{\"personnum\":1,\"total_cost\":12,\"Details\":[{\"itemno\":\"N01\",\"item_name\":\"拍黄瓜\",\"item_spec\":\"\",\"ordernum\":1,\"saleprice\":12}]}");
            Assert.True((bool)r["Success"], (string)r["Message"]);
            Assert.Equal(12m, Convert.ToDecimal(WebApiSite.Sql(_site.Norvanix, "select num_amount from cyhq_u_tmp_orderdish_qu")));
            string told = _site.Output.ToString();
            Assert.Contains("/CheckShop?shopno=0002", told);
            Assert.Contains("/OrderConfirm?shopno=0002", told);
        }

        [Fact]
        public void TableBillIsFoundPaidAndTheWaiterCalled()
        {
            Food("update U_BarCodeOrderPay set dt_operateDate = getdate()");
            JObject bill = (JObject)Api("GET", "Order/GetOrder" + Table)["Data"];
            Assert.Equal("B001", (string)bill["billno"]);
            Api("GET", "Order/CallPay" + Table);
            string orderNo = (string)Api("POST", "Order/CachePayOrder" + Table, bill.ToString())["Data"];
            Api("GET", "Order/SetOrderPay/" + orderNo + Table);
            Assert.Equal("1", (string)Food("select ch_payflag from U_BarCodeOrderPay where ch_billno = 'B001'"));
            string told = _site.Output.ToString();
            Assert.Contains("/CallPay?shopno=0001&tableno=T1", told);
            Assert.Contains("/OrderFinish?shopno=0001&tableno=T1&billno=B001", told);
        }

        [Fact]
        public void DishPictureIsCutToThumbnailsAndServed()
        {
            byte[] png;
            using (Bitmap bmp = new Bitmap(400, 300))
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                png = ms.ToArray();
            }
            using (var conn = new System.Data.SqlClient.SqlConnection(_site.Food))
            using (var cmd = new System.Data.SqlClient.SqlCommand("insert into BD_DishPicture (ch_dishno, vch_memo, img_picture) values ('D01', '招牌', @p)", conn))
            {
                conn.Open();
                cmd.Parameters.AddWithValue("@p", png);
                cmd.ExecuteNonQuery();
            }
            Assert.Equal("200 \"1\"", _site.Send("GET", "Pictrue/Modified/M01/D01"));
            using (WebClient wc = new WebClient())
            using (Image thumb = Image.FromStream(new MemoryStream(wc.DownloadData(_site.BaseUrl + "DishImages/M01/D01x256.jpg"))))
                Assert.Equal(256, thumb.Width);
            Assert.Equal("200 \"1\"", _site.Send("GET", "Pictrue/Remove/M01/D01"));
            Assert.False(File.Exists(Path.Combine(_site.SiteDir, "DishImages", "M01", "D01x256.jpg")));
        }
    }
}
