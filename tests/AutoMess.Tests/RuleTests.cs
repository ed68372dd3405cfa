using System;
using System.Data;
using System.Linq;
using EVMETOR.AutoMess_SOLDABEX.BLL;
using EVMETOR.AutoMess_SOLDABEX.BLL.ProductBLL;
using Xunit;

namespace AutoMess.Tests
{
    /// <summary>
    /// The rules the notice jobs rest on.
    /// </summary>
    [Collection("automess")]
    public class RuleTests
    {
        private readonly AutoMessFixture db;

        public RuleTests(AutoMessFixture db)
        {
            this.db = db;
            db.Reset();
        }

        [Fact]
        public void OnlyUnsentSalesOverTheAmountInsideTheWindowAreDue()
        {
            JobTests.QueueSale(db, "DUE", 150);
            JobTests.QueueSale(db, "SMALL", 50);
            JobTests.QueueSale(db, "SENT", 150, 0, "1");
            JobTests.QueueSale(db, "LATE", 150, 20);

            DataTable due = new DataOfSqlServer().GetObjpoAllListiShop4(100, DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Now.AddHours(1).ToString("yyyy-MM-dd HH:mm:ss"), 12);

            Assert.Equal(new[] { "DUE" }, due.Rows.Cast<DataRow>().Select(r => r["flow_no"].ToString()).ToArray());
        }

        [Fact]
        public void TheDailySummaryCostsAConsignmentItemByItsSupplierRate()
        {
            db.Exec("delete from t_bd_item_info where item_no = 'C1'");
            db.Exec("insert into t_bd_item_info (item_no, item_name, item_sup_flag, sup_rate) values ('C1', 'consigned', 'B', 0.2)");
            db.Exec("insert into t_im_flow (branch_no, item_no, oper_date, trans_no, sale_way, real_qty, sheet_amt, cost_price, profit_amt) values ('0001', 'C1', getdate(), 'PT', 'A', 1, 100, 50, 50)");
            db.Exec("insert into t_im_flow (branch_no, item_no, oper_date, trans_no, sale_way, real_qty, sheet_amt, cost_price, profit_amt) values ('0002', 'C1', getdate(), 'PT', 'A', 1, 100, 50, 50)");

            DataRow today = new DataOfSqlServer().GetSaleData(new System.Collections.Generic.List<string> { "0001" }).Rows[0];

            Assert.Equal(new object[] { 100m, 80m, 20m }, new[] { today["so_amt"], today["avg_cost_amt"], today["avg_profit_amt"] });
        }

        [Fact]
        public void UnsetSendWindowsTakeTheProductsDefaults()
        {
            DataRow settings = new DataOfSqlServer().GetMessageInfoAuto().Rows[0];
            string[] sale = settings["saleSMS_sendTitem"].ToString().Split('/');

            Assert.Equal(new object[] { "09:00", "19:00" }, new[] { settings["time_Start"], settings["time_end"] });
            Assert.InRange(DateTime.Parse(sale[0]), DateTime.Now.AddHours(-25), DateTime.Now.AddHours(-23));
            Assert.Equal("2099-01-01 23:59", sale[1]);
        }

        [Fact]
        public void ATemplatesFieldsAreFilledFromTheMember()
        {
            Assert.Equal("张三先生，您的积分100.00", new DataOfSqlServer().SetParamtes("#cust#sex，您的积分#point_now", "13800000001", "", "V001", 0, ""));
        }

        [Fact]
        public void AGatewayErrorIsReportedAndTheOtherGatewayWorks()
        {
            string result;
            try
            {
                db.Exec("update t_sys_system set sys_var_value = 'wrong' where sys_var_id = 'link_net_pass'");
                Assert.False(new SendMessage().SendMessageByJxt("测试", "13800000001", out result));
                Assert.Equal("短信发送失败！当前密码错误", result);

                db.GatewayUrl("久宁短信", "/webservice.asmx/mdsmssend?");
                Assert.True(new SendMessage().SendMessageByJxt("测试", "13800000001", out result));
                Assert.Equal(new[] { "久宁短信", "13800000001", "测试【示例蛋糕店】" }, db.Messages().Last().Where((v, i) => i != 1).ToArray());
            }
            finally
            {
                db.GatewayUrl("吉信通", "/sys_port/gateway/?");
            }
        }

        [Fact]
        public void ANoticeIsNotSentTwice()
        {
            db.Setting("consumer_auto", "1/100/#cust，感谢惠顾");
            JobTests.QueueSale(db, "ONCE", 150);
            ProductEshop5 product = new ProductEshop5(JobTests.Product(db));

            product.vip_CheckConsumptionSend(null, null);
            product.vip_CheckConsumptionSend(null, null);

            Assert.Single(db.Messages());
        }

        [Fact]
        public void EachMemberIsToldOfTheirOwnCoupon()
        {
            Coupon("V002", "李四", "13800000002", "Q2");
            Coupon("V003", "王五", "13800000003", "Q3");
            bool failed = false;

            new BaseSendMessageService().GiftCouponSendMessage(1, "#cust您有#giftcert_num张券：#giftcert_no", "", 12, "", ref failed);

            Assert.Equal(new[] { "李四您有1张券：Q2【示例蛋糕店】", "王五您有1张券：Q3【示例蛋糕店】" }, db.Messages().Select(m => m[3]).ToArray());
        }

        [Fact]
        public void ACouponNoticeTheGatewayRefusedIsStillDueNextRun()
        {
            Coupon("V002", "李四", "13800000002", "Q2");
            Coupon("V003", "王五", "555", "Q3");
            bool failed = false;

            new BaseSendMessageService().GiftCouponSendMessage(1, "#cust的券#giftcert_no", "", 12, "", ref failed);

            DataTable due = new DataOfSqlServer().GetGiftBrantDataList(12);
            Assert.Equal(new[] { "Q3" }, due.Rows.Cast<DataRow>().Select(r => r["giftcert_no"].ToString()).ToArray());
        }

        [Fact]
        public void AMobileCountsAsBoundOnlyByItsOwnMember()
        {
            db.Exec("insert into t_sys_operator (oper_id, oper_name, decision_flag, openid) values ('T31', '店长', '1', 'o-boss')");
            try
            {
                Assert.True(EVMETOR.AutoMess_SOLDABEX.SIGfunc.IsBindMobile("13800000001"));
                Assert.False(EVMETOR.AutoMess_SOLDABEX.SIGfunc.IsBindMobile("13800000009"));
            }
            finally
            {
                db.Exec("delete from t_sys_operator where oper_id = 'T31'");
            }
        }

        [Fact]
        public void ACleanUpOfAnotherServerDoesNotTouchTheDefaultDatabase()
        {
            db.Exec("insert into t_ms_mess_flow (mobile, mess, send_date) values ('13800000001', '旧短信', dateadd(dd, -20, getdate()))");
            try
            {
                EVMETOR.AutoMess_SOLDABEX.Model.ProductDataInfo other = JobTests.Product(db);
                other.ExampleName = "127.0.0.1,1";

                Assert.False(new DataOfSqlMultipleServer("soldabex11", other).DeleteFlowMsgAllList());
                Assert.Equal(1, Convert.ToInt32(db.Scalar("select count(*) from t_ms_mess_flow")));
            }
            finally
            {
                db.Exec("delete from t_ms_mess_flow");
            }
        }

        [Fact]
        public void TheIshopfsStoredCardPaymentNoticeIsSentInsideTheSendWindow()
        {
            db.Exec("insert into t_rm_vip_savelist (card_id, branch_no, consum_amt, oper_des, oper_type, ope_date, com_flag, flow_no) values ('V001', '0001', 20, '储值卡', '5', getdate(), '0', 'C31')");
            db.Exec("insert into mess_t_vip_message (mess_type, oper_type, send_flag, card_id, flow_no, oper_date) values ('0', '5', '0', 'V001', 'C31', getdate())");
            db.Exec("insert into t_rm_saleflow (flow_no, card_id, oper_date) values ('C31', 'V001', getdate())");
            db.Setting("savecard_pay", "1/#cust储值卡付款");
            db.ThroughTheGateway(() => new ProductIshopfs(JobTests.Product(db)).vip_CardConsumptionSend(null, null));

            Assert.Equal("张三储值卡付款【示例蛋糕店】", db.Messages().Single()[3]);
        }

        [Fact]
        public void TheIshopfsStoredCardNoticeOfTheTopUpHandlerIsSentInsideTheSendWindow()
        {
            db.Exec("insert into t_rm_vip_savelist (card_id, branch_no, consum_amt, oper_des, oper_type, ope_date, com_flag, flow_no) values ('V001', '0001', 30, '储值卡', '4', getdate(), '0', 'C33')");
            db.Exec("insert into mess_t_vip_message (mess_type, oper_type, send_flag, card_id, flow_no, oper_date) values ('0', '4', '0', 'V001', 'C33', getdate())");
            db.Exec("insert into t_rm_payflow (flow_no, card_id, pay_amount) values ('C33', 'V001', 30)");
            db.Setting("card_save", "1/#cust储值卡消费");
            db.ThroughTheGateway(() => new ProductIshopfs(JobTests.Product(db)).vip_RechargeSend(null, null));

            Assert.Equal("张三储值卡消费【示例蛋糕店】", db.Messages().Single()[3]);
        }

        private void Coupon(string cardId, string name, string mobile, string certNo)
        {
            db.Exec("delete from t_rm_giftcert_baseinfo where cert_code = 'C1'");
            db.Exec("insert into t_rm_giftcert_baseinfo (cert_code, cert_type, week, consume_amt) values ('C1', '0', '1111111', 0)");
            db.Exec("insert into t_rm_vip_info (card_id, card_no, card_type, card_status, branch_no, vip_name, mobile) values (@v, @v, '01', '0', '0001', @v1, @v2)", cardId, name, mobile);
            db.Exec("insert into t_rm_gift_certificate (giftcert_no, cert_code, card_id, gift_money, status, oper_date) values (@v, 'C1', @v1, 10, '1', getdate())", certNo, cardId);
        }
    }
}
