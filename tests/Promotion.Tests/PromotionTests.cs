using System.Collections.Generic;
using System.Linq;
using EVMETOR.MODEL;
using PromotionExample;
using PubPromotionFunc;
using PubPromotionFunc.Commen;
using PubPromotionFunc.Promotion;
using Xunit;

namespace Promotion.Tests
{
    /// <summary>item.db filled once from db/sqlite/item.sql, the example's plans.sql and rules.sql, beside the
    /// test host (where 014 reads it), and removed after the tests.</summary>
    public class ItemDbFixture : System.IDisposable
    {
        public ItemDbFixture()
        {
            Checkout.FillItemDb("item.sql", "plans.sql", "rules.sql");
            RetailGlobal.CashierNo = "1001";
        }

        public void Dispose() { System.IO.File.Delete(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "item.db")); }
    }

    [CollectionDefinition("item.db")]
    public class ItemDbCollection : ICollectionFixture<ItemDbFixture> { }

    [Collection("item.db")]
    public class PromotionTests
    {
        public PromotionTests() { RetailGlobal.BranchNo = "00"; }

        static List<t_rm_saleflow> Scan(string vipType, params object[] itemsAndQty)
        {
            List<t_rm_saleflow> basket = new List<t_rm_saleflow>();
            for (int i = 0; i < itemsAndQty.Length; i += 2)
                Checkout.Scan(basket, (string)itemsAndQty[i], System.Convert.ToDecimal(itemsAndQty[i + 1]), vipType);
            return basket;
        }

        static decimal Total(List<t_rm_saleflow> basket) { return basket.Sum(l => l.sale_money); }

        [Theory]
        [InlineData("PS", "A01", 3, 0, 26)]    // 2 x 8.00 + 1 x 10.00
        [InlineData("PE", "A02", 2, 0, 30)]    // 20.00 + 10.00
        [InlineData("PQ", "A03", 3, 0, 30)]    // 3 x 10.00
        [InlineData("DD", "A04", 1, 0, 9)]
        [InlineData("DQ", "A05", 2, 0, 8)]     // 2 x 4.00
        [InlineData("MQ", "C01", 1, 3, 240)]   // third shirt: all at the 3-piece rate 0.8
        [InlineData("MD", "C02", 1, 0, 140)]
        [InlineData("DM", "C03", 2, 2, 30)]    // 4 pieces: 0.75
        public void ItemPlansPriceLinesAsScanned(string rule, string item, int qty, int scans, decimal total)
        {
            List<t_rm_saleflow> basket = new List<t_rm_saleflow>();
            for (int i = 0; i < System.Math.Max(scans, 1); i++)
                Checkout.Scan(basket, item, qty);
            Assert.Equal(total, Total(basket));
            Assert.Contains(basket, l => l.CurPlan != null && l.CurPlan.PlanModel.rule_no == rule);
        }

        [Theory]
        [InlineData("DA", 54, "", "D01", 2)]
        [InlineData("FR", 100, "", "D02", 2)]
        [InlineData("MA", 320, "", "D03", 4)]              // 400.00 reaches the 300.00 tier: 0.8
        [InlineData("MP", 30, "", "E01", 1, "E02", 2)]     // the 10.00 pen is free
        [InlineData("FA", 45, "", "F01", 3)]
        [InlineData("FU", 40, "", "G01", 1, "G02", 1)]
        [InlineData("FM", 50, "", "H01", 1, "H02", 2)]
        [InlineData("FG", 50, "", "J01", 2)]               // + a comb at 0.00
        [InlineData("FN", 121, "", "I01", 1)]              // + a lamp at 1.00
        [InlineData("FT", 100, "Q50 x 1", "T01", 1)]
        [InlineData("FC", 36, "Q10 x 1", "U01", 3)]
        [InlineData("FK", 52, "", "K01", 1, "K02", 1)]     // + a mug at 1.00
        public void SubtotalPlansApplyOnTheSubtotal(string rule, decimal total, string certs, params object[] items)
        {
            List<t_rm_saleflow> basket = Scan("", items);
            Checkout.IssuedCerts.Clear();
            Checkout.Subtotal(basket);
            Assert.Equal(total, Total(basket));
            Assert.Equal(certs, string.Join("; ", Checkout.IssuedCerts));
            if (certs == "")
                Assert.Contains(basket, l => l.CurPlan != null && l.CurPlan.PlanModel.rule_no == rule);
        }

        [Fact]
        public void PartialReturnIsRefundedByWhatTheRestNoLongerEarns()
        {
            List<t_rm_saleflow> bill = Scan("", "A03", 3);                  // PQ: 3 juices at 10.00
            List<t_rm_saleflow> refund = Checkout.ReturnPart(bill, "A03", 1);
            Assert.Equal(6m, refund[0].sale_money);                          // 30.00 - 2 x 12.00
        }

        [Fact]
        public void MoreTeasOnALineGetTheirPairPriceWhenThePlanIsRerun()
        {
            List<t_rm_saleflow> basket = Scan("", "A02", 2, "A02", 2);      // PE: 2 teas at 10.00, 2 at 20.00
            t_rm_saleflow line = basket.Find(l => l.CurPlan == null);
            line.sale_qnty = 4;                                              // the cashier makes it 6 teas
            line.sale_money = 80m;
            PubPromotionMain.ExecResultOfReduce(basket, line, PubPromotionMain.GetPromoteMaster("00", "", "1", "01", "B1", "A02")[0]);
            Assert.Equal(90m, Total(basket));                                // 3 x 20.00 + 3 x 10.00
        }

        [Fact]
        public void PlanIsChosenByVipTypeAndDateAndTheNewestWins()
        {
            // no member: only the plan for everyone (the expired one is never read)
            Assert.Equal(new[] { "R-ALL" }, PubPromotionMain.GetPromoteMaster("00", "", "1", "01", "B1", "A06").Select(p => p.plan_no));
            Assert.Equal(9m, Total(Scan("", "A06", 1)));
            // member of type V1: both plans qualify, the newer member plan wins
            Assert.Equal(new[] { "R-ALL", "R-V1" }, PubPromotionMain.GetPromoteMaster("00", "V1", "1", "01", "B1", "A06").Select(p => p.plan_no).OrderBy(p => p));
            Assert.Equal(8m, Total(Scan("V1", "A06", 1)));
            Assert.Equal(9m, Total(Scan("V2", "A06", 1)));
        }

        [Fact]
        public void ExceptedGoodsDoNotCountTowardThePlan()
        {
            // P-DM takes 10% off from 2 socks; the tights are excepted, so one sock stays one piece
            Assert.Equal(22m, Total(Scan("", "C03", 1, "C04", 1)));
        }

        [Fact]
        public void BranchPriceIsWhatThePlanDiscounts()
        {
            RetailGlobal.BranchNo = "01";
            Assert.Equal(7.2m, Total(Scan("", "A06", 1)));                   // 8.00 x 0.9
        }

        [Fact]
        public void SpecialPriceIsLimitedPerBasket()
        {
            List<t_rm_saleflow> basket = Scan("", "A01", 2, "A01", 2);
            Assert.Equal(2m, basket.Where(l => l.sale_price == 8m).Sum(l => l.sale_qnty));
            Assert.Equal(2m, basket.Where(l => l.sale_price == 10m).Sum(l => l.sale_qnty));
        }

        static t_rm_saleflow Line(string item, decimal price, decimal qty)
        {
            return new t_rm_saleflow { item_no = item, source_price = price, sale_price = price, sale_qnty = qty, sale_money = price * qty, source_money = price * qty };
        }

        static t_rm_plan_master Plan(string rule, string range, params string[] parms)
        {
            t_rm_plan_master plan = new t_rm_plan_master { rule_no = rule, range_flag = range, DicParm = new Dictionary<string, string>() };
            for (int i = 0; i < parms.Length; i += 2)
                plan.DicParm[parms[i]] = parms[i + 1];
            return plan;
        }

        [Fact]
        public void TieredDiscountIsTakenBackWhenTheLineNoLongerReachesTheTier()
        {
            List<t_rm_plan_master> plans = new List<t_rm_plan_master> { Plan("DQ", "A", "T1", "2", "R1", "0.9") };
            List<t_rm_saleflow> basket = PubPromotionMain.ExecResultOfAddForJTDQ(new List<t_rm_saleflow> { Line("A05", 10m, 2) }, null, plans);
            Assert.Equal(19m, Total(basket));                                // the second bread reaches the tier: 9.00
            basket.RemoveAll(l => l.sale_price == 10m);                      // the cashier takes one bread off
            Assert.Equal(10m, Total(PubPromotionMain.ExecResultOfAddForJTDQ(basket, null, plans)));
        }

        [Fact]
        public void EachLineCountsOnceTowardTheAllGoodsTiers()
        {
            List<t_rm_plan_master> plans = new List<t_rm_plan_master> { Plan("DQ", "A", "T1", "2", "R1", "0.9"), Plan("DQ", "A", "T1", "3", "R1", "0.8") };
            List<t_rm_saleflow> basket = PubPromotionMain.ExecResultOfAddForJTDQ(new List<t_rm_saleflow> { Line("A05", 10m, 2) }, null, plans);
            Assert.Equal(19m, Total(basket));                                // two breads reach the 2-piece tier only: 10.00 + 9.00
        }

        static List<t_rm_saleflow> Card(params t_rm_saleflow[] lines)
        {
            foreach (t_rm_saleflow line in lines) line.card_id = "V001";
            return new List<t_rm_saleflow>(lines);
        }

        [Fact]
        public void PointsPlanAppliesToTheRowsThePointsCover()
        {
            // 8.00 for 30 points a cola; 50 points pay the first cola only
            t_rm_vip_info vip = new t_rm_vip_info { acc_num = 50 };
            List<t_rm_saleflow> basket = Card(Line("A01", 10m, 1), Line("A01", 10m, 1));
            Assert.True(PubPromotionMain.ExecResultOfAddForPV(basket, basket[0], Plan("PV", "I", "R1", "8", "T1", "30"), vip));
            Assert.Equal(18m, Total(basket));
            Assert.Equal(30m, vip.accCurKj);
        }

        [Fact]
        public void PointsOfARowTheBalanceCannotPayStayWithTheMember()
        {
            // 100 points: 4 colas (120 points) stay at 10.00, the cola after them still gets 8.00
            t_rm_vip_info vip = new t_rm_vip_info { acc_num = 100 };
            List<t_rm_saleflow> basket = Card(Line("A01", 10m, 4), Line("A01", 10m, 1));
            Assert.True(PubPromotionMain.ExecResultOfAddForPV(basket, basket[0], Plan("PV", "I", "R1", "8", "T1", "30"), vip));
            Assert.Equal(48m, Total(basket));
            Assert.Equal(30m, vip.accCurKj);
        }

        [Fact]
        public void SteppedMoneyOffWithAMustBuyAppliesOverSeveralClasses()
        {
            // scope O (class 15): 10.00 off each 50.00 once a cheese is bought; 100.00 gives 20.00 off
            t_rm_plan_master plan = Plan("FS", "O", "CLS1", "15", "T1", "50", "R1", "10", "MITEM1", "G02", "NIT1", "1");
            plan.rule_condition = "OBCLS[AMT]>=T1";
            List<t_rm_saleflow> basket = Scan("", "G01", 2, "G02", 2);
            Assert.True(FUPromotion.ExecResultOfAddForFU(basket, null, null, null, null, plan));
            Assert.Equal(80m, Total(basket));
        }

        [Fact]
        public void TieredDiscountWithoutARateLeavesTheLinesAsTheyAre()
        {
            // a DQ plan whose R1 is missing does nothing when the quantity is reduced: the breads stay at 10.00
            List<t_rm_saleflow> basket = new List<t_rm_saleflow> { Line("A05", 10m, 2) };
            basket[0].allowDiscount = "1";
            bool applied = DQPromotion.ExecResultOfReduceForDQ(basket, basket[0], Plan("DQ", "I", "T1", "1"));
            Assert.Equal(20m, Total(basket));
            Assert.False(applied);
        }

        [Fact]
        public void MustBuyItemsKeepTheirOwnCountWhenAnEarlierOneIsExcepted()
        {
            // FK class 20 from 50.00: the coffee (excepted) needs 3, the filter needs 1; one filter is enough
            t_rm_plan_master plan = Plan("FK", "C", "CLS1", "20", "T2", "50", "MITEM1", "K01", "NIT1", "3", "MITEM2", "K02", "NIT2", "1");
            plan.ExcludeItem = new List<t_rm_plan_exceptgoods> { new t_rm_plan_exceptgoods { Item_no = "K01" } };
            List<t_rm_saleflow> basket = Scan("", "K01", 1, "K02", 1);
            Assert.True(PubConditionJudge.JudgeConditionFK(basket, PubGetModel.GetALLModel(basket, true, true), PubGetModel.GetClsModel(basket, true, true),
                PubGetModel.GetBrandModel(basket, true, true), null, null, "CLS1[AMT]>=T2", plan, plan.DicParm));
        }

        [Fact]
        public void ChosenGiftsLimitTheTaggedLinesAsTheGiftDialogDoes()
        {
            // 2 shampoos per 2 combs (rounded up) or per mug: 3 combs and a mug tag 4 shampoos, as the dialog overload does
            t_rm_plan_master plan = Plan("FG", "C", "CLS1", "17", "T1", "2", "R1", "2", "BARCODE1", "J09", "R2", "1", "BARCODE2", "K09");
            plan.plan_no = "P-FG";
            plan.row_id = 1;
            System.Windows.Forms.DataGridView grid = new System.Windows.Forms.DataGridView { AllowUserToAddRows = false };
            grid.Columns.Add("item_no", "item_no");
            grid.Columns.Add("real_qty", "real_qty");
            grid.Rows.Add("J09", 3);
            grid.Rows.Add("K09", 1);
            System.Windows.Forms.DataGridViewRow[] rows = new System.Windows.Forms.DataGridViewRow[2];
            grid.Rows.CopyTo(rows, 0);
            List<t_rm_saleflow> basket = Scan("", "J01", 6);
            Assert.True(FGPromotion.ExecResultOfTOTForFG(basket, new List<t_rm_saleflow>(), plan, rows, null));
            Assert.Equal(4m, basket.Where(l => l.item_no == "J01" && l.CurPlan != null).Sum(l => l.sale_qnty));
        }
    }
}
