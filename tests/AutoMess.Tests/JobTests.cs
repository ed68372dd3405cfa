using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EVMETOR.AutoMess_SOLDABEX;
using EVMETOR.AutoMess_SOLDABEX.BLL;
using EVMETOR.AutoMess_SOLDABEX.BLL.ProductBLL;
using EVMETOR.AutoMess_SOLDABEX.BusinessService.Shop5;
using EVMETOR.AutoMess_SOLDABEX.FRM;
using EVMETOR.AutoMess_SOLDABEX.Model;
using Xunit;

namespace AutoMess.Tests
{
    /// <summary>
    /// One test per job of the messaging window and the WxMessageSend service, each from the
    /// program's own classes on the stand-in shop database and SMS gateway.
    /// </summary>
    [Collection("automess")]
    public class JobTests
    {
        private readonly AutoMessFixture db;

        public JobTests(AutoMessFixture db)
        {
            this.db = db;
            db.Reset();
        }

        internal static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Single(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(target, args);
        }

        internal static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>
        /// A queued sale of 150 by member V001 and the rule "over 100 gets a notice".
        /// </summary>
        internal static void QueueSale(AutoMessFixture db, string flowNo, decimal amount, double hoursAgo = 0, string sendFlag = "0")
        {
            db.Exec("insert into mess_t_vip_message (mess_type, oper_type, send_flag, send_flag_wx, branch_no, card_id, flow_no, savelist_amt, oper_date) " +
                    "values ('0', '0', @v, '2', '0001', 'V001', @v1, @v2, @v3)", sendFlag, flowNo, amount, DateTime.Now.AddHours(-hoursAgo));
        }

        internal static ProductDataInfo Product(AutoMessFixture db)
        {
            return new ProductDataInfo { Product = "soldabex11", ProductName = GlobalVar.AppName, ExampleName = db.ServerName, DBName = "automess", Account = "sa", Password = "sa", SendType = "0" };
        }

        [Fact]
        public void Setup_SavesTheDatabaseChoiceAndBindsAProductDatabase()
        {
            string login = GlobalVar.DbLogin, password = GlobalVar.DbPassword;
            GlobalVar.DataConfigFile = "automess-test-" + Guid.NewGuid().ToString("N") + ".cfg";
            GlobalVar.key = "AutoMess";
            string config = Path.Combine(Application.StartupPath, GlobalVar.DataConfigFile);
            try
            {
                using (AutoSendMsg window = new AutoSendMsg())
                {
                    Call(window, "InitSelectList");
                    Field<TextBox>(window, "txtIpAdderss").Text = db.ServerName;
                    Field<TextBox>(window, "txtDbName").Text = "automess";
                    window.SaveConfig();
                    Assert.True((bool)Call(window, "InitSettings"));
                    Assert.Equal("soldabex11", GlobalVar.AppCode);
                    Assert.Equal(db.ServerName, GlobalVar.ServerName);
                    Assert.Equal("automess", GlobalVar.DataBase);
                }
                DataOfSqlServer data = new DataOfSqlServer();
                Assert.True(data.TestConnection(db.ServerName, "automess"));
                Assert.False(data.TestConnection("127.0.0.1,1", "automess"));

                using (ProductSettingMsg binding = new ProductSettingMsg(null))
                {
                    Field<TextBox>(binding, "textExampleName").Text = db.ServerName;
                    Field<TextBox>(binding, "textDbName").Text = "albelix01";
                    Field<TextBox>(binding, "textAccount").Text = "sa";
                    Field<TextBox>(binding, "textPassword").Text = "sa";
                    Assert.True((bool)Call(binding, "Checked_Product", ""));
                    Assert.True((bool)Call(binding, "Save_ServerData"));
                    Assert.False((bool)Call(binding, "Checked_Product", ""));
                }
                string saved = File.ReadAllText(config);
                Assert.Contains("albelix01", saved);
                Assert.Contains("soldabex11", saved);
            }
            finally
            {
                GlobalVar.DbLogin = login;
                GlobalVar.DbPassword = password;
                GlobalVar.ServerName = db.ServerName;
                GlobalVar.DataBase = "automess";
                File.Delete(config);
            }
        }

        [Fact]
        public void Setup_TheDatabaseAccountSetInTheConfigFileIsUsed()
        {
            string login = GlobalVar.DbLogin, password = GlobalVar.DbPassword;
            GlobalVar.DataConfigFile = "automess-test-" + Guid.NewGuid().ToString("N") + ".cfg";
            GlobalVar.key = "AutoMess";
            string config = Path.Combine(Application.StartupPath, GlobalVar.DataConfigFile);
            File.WriteAllText(config, "<Config><AutoMess><add key=\"Product\" value=\"soldabex11\" /><add key=\"ExampleName\" value=\"" + db.ServerName +
                "\" /><add key=\"DBName\" value=\"automess\" /><add key=\"DbLogin\" value=\"mess_login\" /><add key=\"DbPassword\" value=\"mess_pw\" /></AutoMess></Config>");
            try
            {
                using (AutoSendMsg window = new AutoSendMsg())
                {
                    Call(window, "InitSelectList");
                    Assert.True((bool)Call(window, "InitSettings"));
                }
                Assert.Equal(new[] { "mess_login", "mess_pw" }, new[] { GlobalVar.DbLogin, GlobalVar.DbPassword });
            }
            finally
            {
                GlobalVar.DbLogin = login;
                GlobalVar.DbPassword = password;
                GlobalVar.ServerName = db.ServerName;
                GlobalVar.DataBase = "automess";
                File.Delete(config);
            }
        }

        [Fact]
        public void Rules_AreShownWithTheDefaultTextsAndSaved()
        {
            using (SendSetting screen = new SendSetting())
            {
                Assert.Equal(Settingdefault.txtMsg1, Field<TextBox>(screen, "txtMsg1").Text);
                Field<CheckBox>(screen, "cbx1").Checked = true;
                Field<TextBox>(screen, "txt1").Text = "100";
                Call(screen, "SaveSetting");
            }
            Assert.Equal("1/100/" + Settingdefault.txtMsg1, db.Scalar("select sys_var_value from mess_t_sys_system where sys_var_id = 'consumer_auto'"));

            using (frmSelectMsg picker = new frmSelectMsg())
            {
                string picked = null;
                picker.DataArrivalEvent += msg => picked = msg;
                Field<ListBox>(picker, "lstMsg").SelectedIndex = 1;
                Call(picker, "btnOK_Click", picker, EventArgs.Empty);
                Assert.Equal(Settingdefault.txtMsg2, picked);
            }
        }

        [Fact]
        public void Notices_PointsStoredCardPlusAndQueuedSmsReachTheGatewayWithTheirOwnFigures()
        {
            db.Exec("insert into t_bd_branch_info (branch_no, branch_name) values ('0001', '一店')");
            db.Exec("insert into t_rm_vip_type (type_id, type_name, acc_flag) values ('01', '金卡', '1')");
            db.Exec("update t_rm_vip_info set vip_start_date = dateadd(dd, -1, getdate()) where card_id = 'V001'");
            db.Exec("insert into mess_t_vip_message (mess_type, oper_type, send_flag, card_id) values ('0', 'J', '0', 'V001')");
            foreach (object[] f in new[] { new object[] { "P1", "5", 36.5m }, new object[] { "R1", "4", 200m } })
            {
                db.Exec("insert into t_rm_vip_savelist (card_id, branch_no, consum_amt, oper_des, oper_type, ope_date, com_flag, flow_no) values ('V001', '000101', @v, '储值卡', @v1, getdate(), '0', @v2)", f[2], f[1], f[0]);
                db.Exec("insert into mess_t_vip_message (mess_type, oper_type, send_flag, card_id, flow_no, oper_date) values ('0', @v, '0', 'V001', @v1, getdate())", f[1], f[0]);
            }
            db.Exec("insert into t_rm_saleflow (flow_no, card_id, oper_date) values ('P1', 'V001', getdate())");
            db.Exec("insert into t_rm_payflow (flow_no, card_id, oper_date) values ('R1', 'V001', getdate())");
            db.Exec("insert into t_rm_vip_plus (plus_no, plus_name) values ('L1', '年卡')");
            db.Exec("insert into t_rm_vip_plusinfo (card_no, card_id) values ('V001', 'V001')");
            db.Exec("insert into t_rm_vip_plusflow (flow_no, card_id, plus_no, sell_way, oper_date, com_flag) values ('L1', 'V001', 'L1', 'A', getdate(), '0')");
            foreach (string mess in new[] { "蛋糕已到店", "面包已到店", "月饼已到店" })
                db.Exec("insert into t_ms_mess_flow (mobile, mess) values ('13800000001', @v)", mess);
            db.Setting("careSMS_sendTitem", "00:00/23:59:59");
            db.Setting("acc_num", "1/100/#cust积分#point_now");
            db.Setting("savecard_pay", "1/#cust储值卡消费#save_this元");
            db.Setting("card_save", "1/#cust充值#save_amt元，#branch_name");
            db.Setting("plusvip_save", "1/#cust开通#plus_name");
            ProductEshop5 product = new ProductEshop5(Product(db));

            // one round as the service runs it: the queued SMS go before the points and stored-card notices
            foreach (TimeDel notice in product.GetNoticeTimeDels())
                notice.methodDel(null, null);

            Assert.Equal(new[] { "张三开通年卡【示例蛋糕店】", "蛋糕已到店", "面包已到店", "月饼已到店", "张三储值卡消费36.50元【示例蛋糕店】", "张三积分100.00【示例蛋糕店】", "张三充值200.00元，一店【示例蛋糕店】" },
                db.Messages().Select(m => m[3]).ToArray());
            Assert.False(product.IsStart);
        }

        [Fact]
        public void Notices_TheLowBalanceNoticeShowsTheBalanceTheShopToolsStored()
        {
            // the balance in the form the monitor service (002) and the import (018) store it
            db.Exec("update t_rm_vip_info set residual_amt = @v where card_id = 'V001'", PubPromotionFunc.Commen.SIString.SaveEncrypt("30.5"));
            db.Exec("delete from t_rm_vip_type");
            db.Exec("insert into t_rm_vip_type (type_id, type_name) values ('01', '普通会员')");
            db.Exec("insert into mess_t_vip_message (mess_type, oper_type, send_flag, send_flag_wx, branch_no, card_id, oper_date) values ('0', 'D', '0', '2', '0001', 'V001', getdate())");
            db.Setting("card_little", "1/50/#cust您好，您的储值余额为#save元");

            new ProductEshop5(Product(db)).vip_CardLowerAmountSend(null, null);

            Assert.Equal("张三您好，您的储值余额为30.50元【示例蛋糕店】", db.Messages().Single()[3]);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Notices_TheIshopfsRoundSendsEverySaleToTheGatewayItNames(bool fromTheWindow)
        {
            db.Exec("insert into t_rm_vip_info (card_id, card_no, card_type, card_status, branch_no, vip_name, mobile) values ('V002', 'V002', '01', '0', '0001', '李四', '13800000002')");
            foreach (object[] s in new[] { new object[] { "S1", "V001", 150m }, new object[] { "S2", "V002", 230.5m }, new object[] { "S3", "V001", 320m } })
            {
                db.Exec("insert into mess_t_vip_message (mess_type, oper_type, send_flag, card_id, flow_no, savelist_amt, oper_date) values ('0', '0', '0', @v, @v1, @v2, getdate())", s[1], s[0], s[2]);
                db.Exec("insert into t_rm_payflow (flow_no, card_id, pay_amount) values (@v, @v1, @v2)", s[0], s[1], s[2]);
            }
            db.Setting("consumer_auto", "1/100/#cust消费#pay_amt元");
            if (fromTheWindow)
                WindowRound("ishopfs", "吉信通");
            else
                db.ThroughTheGateway(() => new ProductIshopfs(Product(db)).vip_CheckConsumptionSend(null, null));

            Assert.Equal(new[] { "张三消费150.00元【示例蛋糕店】", "李四消费230.50元【示例蛋糕店】", "张三消费320.00元【示例蛋糕店】" },
                db.Messages().Select(m => m[3]).ToArray());
        }

        [Fact]
        public void Notices_TheWindowsTimerSendsTheConsumptionNotice()
        {
            db.Setting("consumer_auto", "1/100/#cust您好，消费满100元");
            db.Setting("saleSMS_sendTitem", DateTime.Today.ToString("yyyy-MM-dd 00:00") + "/" + DateTime.Today.ToString("yyyy-MM-dd 23:59"));
            QueueSale(db, "S002", 200);

            using (AutoSendMsg window = new AutoSendMsg())
            {
                Call(window, "SendMessageToCustomer", null, null);
                Field<System.Timers.Timer>(window, "_myTimer").Enabled = false;
            }

            Assert.Equal("张三您好，消费满100元【示例蛋糕店】", db.Messages().Single()[3]);
            Assert.Equal("1", db.Scalar("select send_flag from mess_t_vip_message where flow_no = 'S002'"));
        }

        /// <summary>
        /// One run of the window's timer for the given product and supplier, the gateway settings
        /// put back afterwards (the ishopfs sections post to the gateway's own name, which reaches
        /// the stand-in as a proxy).
        /// </summary>
        private void WindowRound(string appCode, string supplier)
        {
            string app = GlobalVar.AppCode;
            db.Setting("saleSMS_sendTitem", DateTime.Today.ToString("yyyy-MM-dd 00:00") + "/" + DateTime.Today.ToString("yyyy-MM-dd 23:59"));
            db.GatewayUrl(supplier, "/sys_port/gateway/?");
            db.Exec("update t_sys_system set sys_var_value = 'D01' where sys_var_id = 'link_net_id'");
            GlobalVar.AppCode = appCode;
            try
            {
                using (AutoSendMsg window = new AutoSendMsg())
                    db.ThroughTheGateway(() =>
                    {
                        Call(window, "SendMessageToCustomer", null, null);
                        Field<System.Timers.Timer>(window, "_myTimer").Enabled = false;
                    });
            }
            finally
            {
                GlobalVar.AppCode = app;
                db.GatewayUrl("吉信通", "/sys_port/gateway/?");
                db.Exec("update t_sys_system set sys_var_value = '' where sys_var_id = 'link_net_id'");
            }
        }

        [Fact]
        public void Notices_TheWindowsIshopfsLowBalanceNoticeGoesOutForTheDeviceCodeSupplier()
        {
            db.Exec("insert into t_rm_vip_type (type_id, type_name) values ('01', '普通会员')");
            db.Exec("insert into mess_t_vip_message (mess_type, oper_type, send_flag, branch_no, card_id, oper_date) values ('0', 'D', '0', '0001', 'V001', getdate())");
            db.Setting("card_little", "1/50/#cust您好，您的储值余额不足");

            WindowRound("ishopfs", "三三得玖");

            Assert.Equal(new[] { "13800000001", "张三您好，您的储值余额不足【示例蛋糕店】" }, db.Messages().Single().Skip(2).ToArray());
        }

        [Fact]
        public void Notices_TheWindowsQueueIsSentForTheDeviceCodeSupplier()
        {
            db.Exec("insert into t_ms_mess_flow (mobile, mess) values ('13800000001', '蛋糕已到店')");

            WindowRound("soldabex11", "三三得玖");

            Assert.Equal(new[] { "13800000001", "蛋糕已到店" }, db.Messages().Single().Skip(2).ToArray());
        }

        [Fact]
        public void Notices_TheWindowsQueueSendsEveryQueuedMessageInOneRound()
        {
            foreach (string mess in new[] { "蛋糕已到店", "面包已到店", "月饼已到店" })
                db.Exec("insert into t_ms_mess_flow (mobile, mess) values ('13800000001', @v)", mess);

            WindowRound("soldabex11", "吉信通");

            Assert.Equal(new[] { "蛋糕已到店", "面包已到店", "月饼已到店" }, db.Messages().Select(m => m[3]).ToArray());
        }

        [Fact]
        public void Notices_TheServiceStartedByMonoServiceSendsTheQueuedNotices()
        {
            db.Setting("auto_time", "1");
            db.Setting("consumer_auto", "1/100/#cust，感谢惠顾");
            QueueSale(db, "S003", 120);
            string lockFile = Path.Combine(db.WorkDir, "svc.lock");
            string param = "ProductName=" + GlobalVar.AppName + ";ProductId=0;ExampleName=" + db.ServerName + ";DBPort=;DBName=automess;Account=sa;Password=sa;Product=soldabex11";
            ProcessStartInfo psi = new ProcessStartInfo("mono-service", "-l:\"" + lockFile + "\" -d:\"" + Path.Combine(db.Root, "bin") + "\" \"" +
                Path.Combine(db.Root, "bin", "WxMessageSend.exe") + "\" soldabex11-automess \"" + param + "\"") { UseShellExecute = false };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process.Start(psi).WaitForExit();
            try
            {
                for (int i = 0; i < 100 && db.Messages().Length == 0; i++)
                    Thread.Sleep(1000);
                Assert.Equal("张三，感谢惠顾【示例蛋糕店】", db.Messages().Single()[3]);
            }
            finally
            {
                Process.Start("kill", File.ReadAllText(lockFile).Trim()).WaitForExit();
            }
        }

        [Fact]
        public void DailySummary_GoesToTheDecisionMakersAtTheSetTime()
        {
            db.Exec("insert into t_bd_branch_info (branch_no, branch_name, area_no) values ('0001', '一店', 'A1')");
            db.Exec("insert into t_bd_branch_info (branch_no, branch_name, area_no) values ('0002', '二店', 'A1')");
            db.Exec("insert into t_im_flow (branch_no, oper_date, trans_no, sale_way, real_qty, sheet_amt, cost_price, profit_amt) values ('0001', getdate(), 'PT', 'A', 2, 100, 30, 40)");
            db.Exec("insert into t_im_flow (branch_no, oper_date, trans_no, sale_way, real_qty, sheet_amt, cost_price, profit_amt) values ('0002', getdate(), 'PT', 'A', 1, 50, 20, 30)");
            db.Exec("insert into mess_t_decision_maker (role_type, mobile, area_no, branch_no, card_id) values ('总部', '13900000008', '', '', 'V001')");
            db.Setting("daysum", "1/" + DateTime.Now.ToString("HH:mm") + "/13900000009/1");

            new Shop5SendMessageService().ToDecisionMakerSendMessage();

            string[][] sms = db.Messages();
            Assert.Equal(new[] { "13900000008", "13900000009" }, sms.Select(m => m[2]).OrderBy(m => m).ToArray());
            Assert.All(sms, m => Assert.StartsWith("总销售金额为：150.00，总销售成本为：80.00，总销售毛利为：70.00", m[3]));
        }

        [Fact]
        public void DailySummary_EachMobilePaymentNoticeCarriesItsOwnTextAndTheTimerRunsOn()
        {
            db.Exec("insert into mess_t_decision_maker (role_type, mobile, area_no, branch_no, card_id) values ('总部', '13900000001', '', '', 'V001')");
            db.Exec("insert into mess_t_decision_maker (role_type, mobile, area_no, branch_no, card_id) values ('总部', '13900000002', '', '', 'V002')");
            db.Exec("insert into mess_t_vip_message (mess_type, oper_type, send_flag, card_id, mess, oper_date) values ('0', 'P', '0', 'V001', '一店已开通微信支付', getdate())");
            db.Exec("insert into mess_t_vip_message (mess_type, oper_type, send_flag, card_id, mess, oper_date) values ('0', 'P', '0', 'V002', '二店已开通支付宝', getdate())");

            new Shop5SendMessageService().ToDecisionMakerSendMessage();

            Assert.Equal(new[] { "13900000001 一店已开通微信支付【示例蛋糕店】", "13900000002 二店已开通支付宝【示例蛋糕店】" },
                db.Messages().Select(m => m[2] + " " + m[3]).OrderBy(m => m).ToArray());

            // the daily report switched off: the window's timer still comes back for the next day
            db.Setting("daysum", "0/23:55/13900000009/1");
            using (AutoSendMsg window = new AutoSendMsg())
            using (System.Timers.Timer timer = new System.Timers.Timer(60000))
            {
                Call(window, "SendMessageToDecisionMakerForEbeauty", timer, null);
                Assert.True(timer.Enabled);
                timer.Stop();
            }
        }

        [Fact]
        public void Settings_ATemplateWithASlashIsShownAndSavedWhole()
        {
            db.Setting("vip_useday", "1/3/#cust您好，您购买的商品快用完了，详见 shop.example/item");
            using (AutoSendMsg window = new AutoSendMsg())
            {
                window.SetUiByDataBasePart();
                Assert.Equal("#cust您好，您购买的商品快用完了，详见 shop.example/item", Field<TextBox>(window, "txtEditVipUseDay").Text);
                window.SaveParamPart();
            }
            Assert.Equal("1/3/#cust您好，您购买的商品快用完了，详见 shop.example/item", db.Scalar("select sys_var_value from mess_t_sys_system where sys_var_id = 'vip_useday'"));
        }

        [Fact]
        public void Marketing_TheProceduresQueueThePlansAndTheSenderSendsThem()
        {
            db.Exec("insert into mess_t_mark_plan (plan_no, plan_name, plan_type, card_type, mess, begin_date, end_date) values ('P1', '周年庆', 'N', '', '周年庆全场八折', @v, @v1)",
                DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1));
            db.Exec("insert into mess_t_mark_plan (plan_no, plan_name, plan_type, cert_code, mess, begin_date, end_date) values ('P2', '用券', 'L', 'C1', '感谢用券', @v, @v1)",
                DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1));
            db.Exec("insert into t_rm_gift_certificate (giftcert_no, cert_code, card_id, status, use_date) values ('G1', 'C1', 'V001', '2', getdate())");
            DataOfSqlServer data = new DataOfSqlServer();

            data.ExecVipNormalMarkRun();
            data.ExecVipLsMarkRun();
            data.ExecVipNormalMarkRun();
            Assert.Equal(2, Convert.ToInt32(db.Scalar("select count(*) from mess_t_vip_message where oper_type = 'M' and card_id = 'V001'")));
            Assert.Equal("G1", db.Scalar("select flow_no from mess_t_vip_message where plan_no = 'P2'"));

            BaseSendMessageService service = new BaseSendMessageService();
            service.write_push_msg();
            Assert.Equal(2, Convert.ToInt32(db.Scalar("select count(*) from wxsf_t_push_msg where openid = 'o-v001'")));

            new ProductEshop5(Product(db)).vip_AccurateMarking(null, null);
            Assert.Equal(new[] { "周年庆全场八折【示例蛋糕店】", "感谢用券【示例蛋糕店】" }, db.Messages().Select(m => m[3]).OrderBy(m => m.Length).Reverse().ToArray());
        }

        [Fact]
        public void ManualSms_IsSentThroughTheGatewaySetUp()
        {
            string result;
            Assert.True(new SendMessage().SendMessageByJxt("门店今晚九点打烊", "13800000002", out result));
            Assert.Equal("短信发送成功！", result);
            Assert.Equal(new[] { "吉信通", "000", "13800000002", "门店今晚九点打烊【示例蛋糕店】" }, db.Messages().Single());
        }

        [Fact]
        public void CleanUp_RemovesOldSentAndStaleMessages()
        {
            QueueSale(db, "OLD-SENT", 10, 24 * 20, "1");
            QueueSale(db, "NEW-SENT", 10, 24, "1");
            QueueSale(db, "OLD-UNSENT", 10, 24 * 16, "0");
            QueueSale(db, "NEW-UNSENT", 10, 24 * 3, "0");

            new DataOfSqlServer().DeleteVipMsgAllList(7);

            DataTable left = db.Query("select flow_no from mess_t_vip_message order by flow_no");
            Assert.Equal(new[] { "NEW-SENT", "NEW-UNSENT" }, left.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
        }
    }
}
