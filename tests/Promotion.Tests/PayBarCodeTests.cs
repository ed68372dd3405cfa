using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using daldevan;
using dorredex;
using PayGateway;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Promotion.Tests
{
    /// <summary>
    /// dorredex (004) as the POS starts it: Daldevan.ini beside the exe, the arguments, InitSystem, the
    /// form; the gateway is the stand-in on 127.0.0.1, and the cashier's answers come from a script.
    /// </summary>
    public class PayBarCodeTests : IDisposable
    {
        readonly Gateway _gateway;
        readonly int _port;

        public PayBarCodeTests()
        {
            _port = TestShared.SqlServerStub.FreePort();
            _gateway = new Gateway(_port);
            _gateway.Start();
        }

        public void Dispose() { _gateway.Stop(); File.Delete(Path.Combine(Application.StartupPath, "Daldevan.ini")); }

        FrmPayBarCode Start(string opState, string payAmt, string oldOrder = "")
        {
            File.WriteAllText(Path.Combine(Application.StartupPath, "Daldevan.ini"),
                "[Daldevan]\nAppName=POS\nCusName=Shop\nBranchNo=01\nPosOpState=" + opState + "\nFlowNo=0001\nyzfFlowNo=" + oldOrder +
                "\nPayAmt=" + payAmt + "\nGatewayUrl=http://127.0.0.1:" + _port + "\n");
            GParam.InArgs = new[] { "dorredex.exe", "123456789", "KEY", "0", "", "PWD" };
            Assert.Equal(1, GInit.InitSystem());
            return new FrmPayBarCode(GParam.PayAmt, GParam.FlowNo);
        }

        static string Ini(string key) { return GInit.GetLocalSysParam("Daldevan", key, "?", GParam.IniFile); }

        static object Field(Form form, string name)
        {
            return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Call(Form form, Type type, string handler)
        {
            type.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>Answers each MsgBox the form opens with the cashier's reply for its text.</summary>
        static Timer Cashier(Func<string, DialogResult> reply)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                MsgBox box = Application.OpenForms.OfType<MsgBox>().FirstOrDefault(b => b.Visible && b.DialogResult == DialogResult.None);
                if (box != null) box.DialogResult = reply(box.Controls.OfType<Label>().First().Text);
            };
            timer.Start();
            return timer;
        }

        void PlacePaidOrder(string orderNo, decimal amount)
        {
            using (WebClient web = new WebClient())
                web.UploadString("http://127.0.0.1:" + _port + "/barcode/placeOrder", "orderNo=" + orderNo + "&barcode=28000&orderAmt=" + (int)(amount * 100));
            _gateway.SetPaid(orderNo);
        }

        [Fact]
        public void PayWaitsUntilTheCustomerHasPaidAndHandsTheOrderBack()
        {
            FrmPayBarCode form = Start("1", "12.50");
            ((TextBox)Field(form, "txtBarCode")).Text = "2880001";
            int asked = 0;
            using (Cashier(text =>
            {
                // first "yes" while the order is still unpaid: asked again; then the customer pays
                if (++asked == 2) _gateway.SetPaid(_gateway.Orders().Single().OrderNo);
                return DialogResult.Yes;
            }))
            {
                form.Show();
                Call(form, typeof(FrmPayBarCode), "btnOk_Click");
            }
            Gateway.Order order = _gateway.Orders().Single();
            Assert.Equal(2, asked);
            Assert.StartsWith("123456010001", order.OrderNo);
            Assert.Equal(12.5m, order.Amount);
            Assert.True(form.IsDisposed);
            Assert.Equal("1", Ini("PayFlag"));
            Assert.Equal(order.OrderNo + "/" + order.TransNo, Ini("ReturnMemo"));
            Assert.Equal("12.50", Ini("ReturnMoney"));
        }

        [Fact]
        public void CancelledPaymentIsReversedAndHandsBackNothing()
        {
            FrmPayBarCode form = Start("1", "12.50");
            ((TextBox)Field(form, "txtBarCode")).Text = "2880001";
            using (Cashier(text => DialogResult.No))
            {
                form.Show();
                Call(form, typeof(FrmPayBarCode), "btnOk_Click");
            }
            Assert.Equal("C", _gateway.Orders().Single().Status);
            Assert.Equal("交易撤销成功", ((Label)Field(form, "lblMessage")).Text);
            Call(form, typeof(FrmChild), "btnEsc_Click");
            Assert.Equal("0", Ini("PayFlag"));
            Assert.Equal("", Ini("ReturnMemo"));
            Assert.Equal("0.00", Ini("ReturnMoney"));
        }

        [Fact]
        public void RefundRunsOnOpeningAndHandsBackTheAmount()
        {
            PlacePaidOrder("123456010009", 20m);
            FrmPayBarCode form = Start("0", "5.00", "123456010009/" + _gateway.Find("123456010009").TransNo);
            form.Show();                                    // Load submits the refund
            Assert.True(form.IsDisposed);
            Assert.Equal(5m, _gateway.Find("123456010009").Refunded);
            Assert.Equal("1", Ini("PayFlag"));
            Assert.Equal("5.00", Ini("ReturnMoney"));
        }

        [Fact]
        public void RefundAboveWhatWasPaidIsRefused()
        {
            PlacePaidOrder("123456010010", 20m);
            FrmPayBarCode form = Start("0", "25.00", "123456010010/" + _gateway.Find("123456010010").TransNo);
            form.Show();
            Assert.False(form.IsDisposed);
            Assert.StartsWith("退款失败", ((Label)Field(form, "lblMessage")).Text);
            Assert.Equal(0m, _gateway.Find("123456010010").Refunded);
            form.Close();
            Assert.Equal("0", Ini("PayFlag"));
        }
    }
}
