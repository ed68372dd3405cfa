// The caller's side of PubPromotionFunc (014), as a POS checkout plays it: the checkout itself is not
// part of this code base, so this small host stands in for it (fills item.db, scans lines, runs the
// item and subtotal promotions, hands in the gift and gift-certificate callbacks).
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using EVMETOR.MODEL;
using PubPromotionFunc;
using PubPromotionFunc.Commen;
using PubPromotionFunc.Implement;

namespace PromotionExample
{
    public static class Checkout
    {
        const string ItemRules = "PS/PE/PQ/DD/DQ/MQ/MD/DM/DE/DF";
        const string TotRules = "DA/FR/FV/FS/MA/MP/FA/FB/FU/FM/FG/FF/FI/FN/FO/FT/FH/FC/FD/FK";

        /// <summary>Gift certificates handed out by FT/FC plans (codes, counts), as the callback saw them.</summary>
        public static readonly List<string> IssuedCerts = new List<string>();

        /// <summary>A new item.db beside the exe (where the library reads it), from the given SQL files in the application folder (schema first).</summary>
        public static void FillItemDb(params string[] sqlFiles)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string db = Path.Combine(Application.StartupPath, "item.db");
            if (File.Exists(db)) File.Delete(db);
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + db))
            {
                conn.Open();
                foreach (string file in sqlFiles)
                    using (SQLiteCommand cmd = new SQLiteCommand(File.ReadAllText(Path.Combine(dir, file)), conn))
                        cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Scans an item: looks it up in item.db, adds the line and runs its item-level plans.</summary>
        public static t_rm_saleflow Scan(List<t_rm_saleflow> basket, string itemNo, decimal qty, string vipType = "")
        {
            t_rm_saleflow line = RetailGlobal.Bll.GetItemInfo(RetailGlobal.BranchNo, itemNo, qty, false, RetailGlobal.VipPriceType);
            line.flow_id = basket.Count + 1;
            line.sale_money = line.sale_price * qty;
            line.source_money = line.source_price * qty;
            basket.Add(line);

            List<t_rm_plan_master> plans = PubPromotionMain.GetPromoteMaster(RetailGlobal.BranchNo, vipType, "1", line.item_clsno, line.item_brand, line.item_no)
                .FindAll(p => ItemRules.Contains(p.rule_no));
            foreach (t_rm_plan_master plan in Best(plans))
            {
                GroupModel all = PubGetModel.GetALLModel(basket, true, true);
                List<GroupModel> cls = PubGetModel.GetClsModel(basket, true, true);
                List<GroupModel> brand = PubGetModel.GetBrandModel(basket, true, true);
                GroupModel item = PubGetModel.GetItemModel(basket, line.item_no, true, true);
                bool met = plan.rule_no == "DM"
                    ? PubConditionJudge.JudgeConditionOthers(basket, all, cls, brand, null, null, plan.rule_condition, plan.DicParm, plan.rule_no, plan)
                    : PubConditionJudge.JudgeCondition(basket, all, cls, brand, item, line, plan.rule_condition, plan.DicParm, plan);
                if (met)
                    PubPromotionMain.ExecResultOfAdd(basket, all, cls, brand, item, line, plan, basket);
            }
            return line;
        }

        /// <summary>Subtotal key: the basket's subtotal plans whose conditions it meets, the best of each range.</summary>
        public static void Subtotal(List<t_rm_saleflow> basket, string vipType = "", t_rm_vip_info vip = null)
        {
            GroupModel all = PubGetModel.GetALLModel(basket, true, true);
            List<GroupModel> cls = PubGetModel.GetClsModel(basket, true, true);
            List<GroupModel> brand = PubGetModel.GetBrandModel(basket, true, true);
            List<string> items = PubGetModel.ChangeToString(PubGetModel.GetItemModel(basket, true, true));
            List<t_rm_plan_master> plans = PubPromotionMain.GetPromoteMasterTOT(RetailGlobal.BranchNo, vipType, "1",
                    PubGetModel.ChangeToString(cls), PubGetModel.ChangeToString(brand), items)
                .FindAll(p => TotRules.Contains(p.rule_no));

            List<t_rm_plan_master> met = plans.FindAll(pm =>
            {
                GroupModel item = PubGetModel.GetItemModel(basket, PubAssistanceFunc.GetConditionNo(pm), true, true);
                if (pm.range_flag == "I" && (pm.rule_no == "MP" || pm.rule_no == "FB"))
                    return PubConditionJudge.JudgeConditionMP(basket, pm.rule_condition, pm, pm.DicParm);
                if ((pm.rule_no == "FI" || pm.rule_no == "FG") && (pm.range_flag == "W" || pm.range_flag == "O"))
                    return PubConditionJudge.JudgeConditionWO(basket, all, cls, brand, null, null, pm.rule_condition, pm, pm.DicParm);
                if (pm.rule_no == "FU" || pm.rule_no == "FM")
                    return PubConditionJudge.JudgeConditionFU(basket, all, cls, brand, item, null, pm.rule_condition, pm, pm.DicParm);
                if (pm.rule_no == "FK")
                    return PubConditionJudge.JudgeConditionFK(basket, all, cls, brand, item, null, pm.rule_condition, pm, pm.DicParm);
                return PubConditionJudge.JudgeCondition(basket, all, cls, brand, item, null, pm.rule_condition, pm.DicParm, pm);
            });
            foreach (t_rm_plan_master plan in Best(met))
            {
                GroupModel item = PubGetModel.GetItemModel(basket, PubAssistanceFunc.GetConditionNo(plan), RetailGlobal.IsPromotionBySource, RetailGlobal.IsSpePriceJoinFull);
                PubPromotionMain.ExecResultOfTOT(basket, all, cls, brand, item, plan, vip, GiftCert, (p, g, l) => new GiftPick(p), null);
            }
        }

        /// <summary>
        /// Return of part of a paid bill: the bill keeps each line's plan in spec_sheet_no (as the POS
        /// saves it); the returned lines are repriced by what the rest of the bill no longer earns.
        /// </summary>
        public static List<t_rm_saleflow> ReturnPart(List<t_rm_saleflow> bill, string itemNo, decimal qty, string cardType = "")
        {
            foreach (t_rm_saleflow line in bill)
                line.spec_sheet_no = line.CurPlan == null ? "" : line.CurPlan.PlanModel.plan_no;
            t_rm_saleflow ret = (t_rm_saleflow)bill.Find(l => l.item_no == itemNo).Clone();
            ret.sell_way = 'B';
            ret.sale_qnty = qty;
            ret.sale_money = ret.sale_price * qty;
            List<t_rm_saleflow> returned = new List<t_rm_saleflow> { ret };
            PubPromotionMain.PromotionReturnCal(returned, bill, false, cardType);
            return returned;
        }

        static List<t_rm_plan_master> Best(List<t_rm_plan_master> plans)
        {
            List<t_rm_plan_master_extend> ext = new List<t_rm_plan_master_extend>();
            foreach (t_rm_plan_master plan in plans) PubAssistanceFunc.AddMaster(ext, plan);
            List<t_rm_plan_master> best = new List<t_rm_plan_master>();
            foreach (t_rm_plan_master_extend b in PubAssistanceFunc.GetBestPromotion(ext, msg => { Console.WriteLine(msg); return true; }))
                if (b != null) best.Add(b.PlanModel);
            return best;
        }

        /// <summary>The gift-certificate callback: the POS would print them; here they are listed.</summary>
        static bool GiftCert(string certCodes, string counts, t_rm_vip_info vip)
        {
            IssuedCerts.Add(certCodes + " x " + counts);
            return true;
        }

        /// <summary>The gift-pick dialog the POS shows; this one takes every gift of the plan, one of each.</summary>
        class GiftPick : ISend
        {
            readonly DataGridView _grid = new DataGridView();

            public GiftPick(t_rm_plan_master plan)
            {
                foreach (string col in new[] { "item_no", "real_qty", "item_barcode", "produce_date", "valid_date" })
                    _grid.Columns.Add(col, col);
                _grid.AllowUserToAddRows = false;
                foreach (KeyValuePair<string, string> kv in plan.DicParm)
                    if (kv.Key.StartsWith("BARCODE"))
                        _grid.Rows.Add(kv.Value, 1, "", DateTime.Today, DateTime.Today);
            }

            public DialogResult ShowDialog() { return DialogResult.OK; }

            public DataGridViewRow[] ArrSelectedRow
            {
                get
                {
                    DataGridViewRow[] rows = new DataGridViewRow[_grid.Rows.Count];
                    _grid.Rows.CopyTo(rows, 0);
                    return rows;
                }
            }
        }
    }
}
