// Example of the promotion library PubPromotionFunc (014): fills item.db with goods and plans
// (db/sqlite/item.sql + plans.sql), builds baskets and prints their lines before and after the
// promotions, then reprices a partial return.
// Run: MONO_IOMAP=all xvfb-run -a mono bin/PromotionExample.exe
using System;
using System.Collections.Generic;
using EVMETOR.MODEL;
using PubPromotionFunc;
using PubPromotionFunc.Commen;

namespace PromotionExample
{
    static class Program
    {
        static void Main()
        {
            Checkout.FillItemDb("item.sql", "plans.sql");
            RetailGlobal.BranchNo = "00";
            RetailGlobal.CashierNo = "1001";

            // item-level plans: they run as each line is scanned
            Basket("PS special price 8.00, at most 2 per basket", false, "A01", 3);
            Basket("PE buy two, the second at 10.00", false, "A02", 2);
            List<t_rm_saleflow> juice = Basket("PQ 10.00 each from 3 bought", false, "A03", 3);
            Basket("DD 10% off", false, "A04", 1);
            Basket("DQ 20% off from 2 bought", false, "A05", 2);
            Basket("MQ class 02: 2 pieces 10% off, 3 pieces 20% off", false, "C01", 1, "C01", 1, "C01", 1);
            Basket("MD class 03 / brand B3 30% off", false, "C02", 1);
            Basket("DM class 04: 2 pieces 10% off, 4 pieces 25% off", false, "C03", 2, "C03", 2);
            // subtotal plans: they run on the subtotal key
            Basket("DA class 10 from 50.00: 10% off", true, "D01", 2);
            Basket("FR class 11 from 100.00: 20.00 off", true, "D02", 2);
            Basket("MA class 12 from 100.00 10% off, from 300.00 20% off", true, "D03", 4);
            Basket("MP class 13: from 3 pieces the cheapest is free", true, "E01", 1, "E02", 2);
            Basket("FA class 14: from 3 pieces 15.00 off", true, "F01", 3);
            Basket("FU class 15 from 50.00 with a cheese: 10.00 off", true, "G01", 1, "G02", 1);
            Basket("FM class 16 from 50.00 with two glasses: 10.00 off", true, "H01", 1, "H02", 2);
            Basket("FG class 17: 2 pieces get a comb", true, "J01", 2);
            Basket("FN class 21 from 100.00: a lamp for 1.00", true, "I01", 1);
            Basket("FT class 18 from 100.00: a Q50 certificate", true, "T01", 1);
            Basket("FC class 19: 3 pieces get a Q10 certificate", true, "U01", 3);
            Basket("FK class 20 from 50.00 with a filter: a mug for 1.00", true, "K01", 1, "K02", 1);
            // partial return: one juice of the PQ bill; the two kept no longer reach 3, so they cost 12.00 each
            Console.WriteLine("== return 1 of the 3 juices bought at 10.00 (PQ)");
            Print("refund", Checkout.ReturnPart(juice, "A03", 1));
        }

        static List<t_rm_saleflow> Basket(string title, bool subtotal, params object[] itemsAndQty)
        {
            List<t_rm_saleflow> basket = new List<t_rm_saleflow>();
            for (int i = 0; i < itemsAndQty.Length; i += 2)
                Checkout.Scan(basket, (string)itemsAndQty[i], Convert.ToDecimal(itemsAndQty[i + 1]));
            Console.WriteLine("== " + title);
            if (subtotal)
            {
                Print("before", basket);
                Checkout.Subtotal(basket);
                if (Checkout.IssuedCerts.Count > 0)
                    Console.WriteLine("  certificates: " + string.Join("; ", Checkout.IssuedCerts));
                Checkout.IssuedCerts.Clear();
            }
            Print(subtotal ? "after" : "scanned", basket);
            return basket;
        }

        static void Print(string when, List<t_rm_saleflow> basket)
        {
            decimal total = 0;
            foreach (t_rm_saleflow l in basket)
            {
                Console.WriteLine("  {0,-8} {1,-6} {2,-10} qty {3,5:0.##}  price {4,8:0.00} -> {5,8:0.00}  money {6,8:0.00}  {7}", when, l.item_no, l.item_name,
                    l.sale_qnty, l.source_price, l.sale_price, l.sale_money, l.CurPlan == null ? "" : l.CurPlan.PlanModel.plan_no + " " + l.CurPlan.PlanModel.rule_no);
                total += l.sale_money;
            }
            Console.WriteLine("  {0,-8} total {1:0.00}", when, total);
        }
    }
}
