using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PubWShopForm;
using Xunit;

namespace Promotion.Tests
{
    /// <summary>FrmVipLotteryLoss (015) opened by its example over the POS's table of lottery chances.</summary>
    public class LotteryLossTests
    {
        readonly DataTable _records = LotteryLossExample.Program.Records();
        readonly List<string> _messages = new List<string>();
        readonly FrmVipLotteryLoss _form;

        public LotteryLossTests()
        {
            _form = LotteryLossExample.Program.Open(_records, _messages.Add);
            _form.Show();
        }

        void Call(string handler)
        {
            typeof(FrmVipLotteryLoss).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_form, new object[] { null, null });
        }

        DataGridView View()
        {
            return (DataGridView)typeof(FrmVipLotteryLoss).GetField("dgvPrize", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form);
        }

        DataTable Grid() { return (DataTable)View().DataSource; }

        /// <summary>A click on the row's check box, then focus leaves the grid (Mono stores "True").</summary>
        void Tick(int row)
        {
            DataGridViewCell cell = View().Rows[row].Cells["chk_no"];
            View().CurrentCell = cell;
            typeof(DataGridViewCell).GetMethod("OnContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cell, new object[] { new DataGridViewCellEventArgs(cell.ColumnIndex, row) });
            View().EndEdit();
        }

        [Fact]
        public void TickedChancesAreUploadedAndMarked()
        {
            Call("btnQuery_Click");                                         // filter: not uploaded
            DataTable grid = Grid();
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("Bo***", grid.Rows[1]["vip_name"]);              // member names masked
            grid.Rows[0]["chk_no"] = "1";                                   // a tick as .NET stores it
            Tick(1);                                                        // a tick in the grid
            Call("buttonEx1_Click");
            Assert.Equal(new[] { "已上传2笔抽奖。" }, _messages);
            Assert.Equal(new[] { "1", "1", "1" }, _records.Rows.Cast<DataRow>().Select(r => (string)r["upload_flag"]));
            Assert.Equal("已上传", _records.Rows[1]["upload_status"]);
            Assert.Empty(Grid().Rows);                                      // queried again: none left
            _form.Close();
        }

        [Fact]
        public void AnUploadedChanceAmongTheTickedStopsTheUpload()
        {
            RadioButton all = (RadioButton)typeof(FrmVipLotteryLoss).GetField("rdoAll", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form);
            all.Checked = true;
            typeof(FrmVipLotteryLoss).GetMethod("rdo_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_form, new object[] { all, null });
            Call("btnQuery_Click");
            Assert.Equal(3, Grid().Rows.Count);
            Grid().Rows[0]["chk_no"] = "1";
            Grid().Rows[2]["chk_no"] = "1";                                 // already uploaded
            Call("buttonEx1_Click");
            Assert.Equal(new[] { "单号0001000103抽奖已上传。" }, _messages);
            Assert.Equal("0", _records.Rows[0]["upload_flag"]);
            _form.Close();
        }
    }
}
