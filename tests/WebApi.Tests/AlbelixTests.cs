using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EVMETOR.ALBELIX.Application;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WebApi.Tests
{
    /// <summary>One job per ALBELIX controller, through HTTP, on the seeded back office.</summary>
    [Collection("site")]
    public class AlbelixTests
    {
        private readonly WebApiSite _site;
        public AlbelixTests(WebApiSite site) { _site = site; }

        private object Scalar(string sql, params object[] values) { return WebApiSite.Sql(_site.Eshop, sql, values); }

        [Fact]
        public void SalesByHourSumsSalesAndReturnsPerSlot_ASpanOf0IsAnError()
        {
            JObject r = _site.Post("api/AlbelixRptSale/GetRptItemAnalysisByTime",
                new { branch_no = new[] { "0001" }, bengin_time = "2026-12-01 00:00:00", end_time = "2026-12-01 23:59:59", time_span = 3 });
            Assert.True((bool)r["State"], (string)r["Msg"]);
            var rows = r["Data"]["Rows"].Select(x => (string)x["time_span"] + "=" + (decimal)x["sum_qty"]).ToList();
            Assert.Equal(new[] { "09:00:00=1", "12:00:00=2" }, rows.OrderBy(x => x));

            r = _site.Post("api/AlbelixRptSale/GetRptItemAnalysisByTime",
                new { branch_no = new[] { "0001" }, bengin_time = "2026-12-01 00:00:00", end_time = "2026-12-01 23:59:59", time_span = 0 });
            Assert.False((bool)r["State"]);
            Assert.StartsWith("Divide by zero error encountered.", (string)r["Msg"]);
        }

        [Fact]
        public void VipBalanceCarriesLastMonthAndThisMonthsCost()
        {
            JObject r = _site.Post("api/AlbelixRptVip/GetRptVipBalanceQuery",
                new { branch_no = new string[0], vipLevel = "-1", serachWhere = "陈", bengin_time = "2026-12-01", pageIndex = "1", pageSize = "10" });
            JToken row = r["Data"]["data"].Single();
            Assert.Equal("V001", (string)row["card_id"]);
            Assert.Equal(500m, (decimal)row["last_month_balance"]);
            Assert.Equal(120m, (decimal)row["cureent_month_cost"]);
        }

        [Fact]
        public void CommonLooksUpBranchesClassesItemsAndSavesTheShopAccount()
        {
            JObject branches = _site.Post("api/BakCommon/GetBranchInfo", new { });
            Assert.Equal(new[] { "0001" }, branches["Data"]["storeData"].Select(b => (string)b["branch_no"]));
            JObject classes = _site.Post("api/BakCommon/LoadItemClasses", new { pid = "" });
            Assert.Equal(new[] { "01", "09" }, classes["Data"].Select(c => (string)c["id"]));
            JObject items = _site.Post("api/BakCommon/LoadSelectItems", new { id = "09", pagesize = 1, pageindex = 2 });
            Assert.Equal(2, (int)items["Data"]["total"]);
            Assert.Equal("2002", (string)items["Data"]["rows"].Single()["item_no"]);
            _site.Post("api/BakCommon/SaveWebShopAccount", new { binddata = new { wx_logincode_es = "shop1", wx_loginpd = "pw" } });
            JObject account = _site.Post("api/BakCommon/GetWebShopUrl", new { });
            Assert.Equal(2, (int)account["Data"]["state"]);
            Assert.Equal("shop1", (string)account["Data"]["update_data"]["wx_logincode_es"]);
        }

        [Fact]
        public void SystemSettingsCarryTheMenuGrantsAndLicenceRefusal()
        {
            JObject s = _site.Post("api/Bsp/LoadSystemSetting", new { menuId = "M0101" });
            Assert.True((bool)s["edit"]);
            Assert.False((bool)s["delete"]);
            Assert.False((bool)s["isMarking"]);
            _site.Post("api/Bsp/updateBussinessSystem", new { bsg_title = "取餐" });
            Assert.Equal("取餐", (string)_site.Post("api/Bsp/loadBussinessSystem", new { bsg_title = "" })["Data"]["bsg_title"]);
        }

        [Fact]
        public void DisplayBoardShowsOrdersTheBarPostsAndTheirStateChanges()
        {
            Assert.Equal(200, (int)_site.Get("api/BranchAPI/TestConnection", "1001|0001")["Code"]);
            _site.Post("api/Bsp/SaveScreenConfig", new { update_data = new { wxpush = "1" } });
            Assert.Equal("1", (string)_site.Post("api/Bsp/GetScreenConfig", new { })["Data"]["configEntity"]["wxpush"]);
            JObject saved = _site.Post("api/BranchAPI/SaveOutItemData", new { branch_no = "0001", order_no = "O100", show_no = "A01", status = 1, card_id = "V001" });
            Assert.True((bool)saved["State"], (string)saved["Msg"]);
            JToken order = _site.Post("api/Bsp/GetScreenGoods", new { })["Data"]["Data"].Single(o => (string)o["order_no"] == "O100");
            JObject upd = _site.Post("api/Bsp/UpdateScreenGoods", new { update_data = new { Id = (int)order["Id"], branch_no = "0001", order_no = "O100", show_no = "A01", status = 2, card_id = "V001" } });
            Assert.True((bool)upd["State"], (string)upd["Msg"]);
            Assert.Equal(2, Convert.ToInt32(Scalar("select status from t_bsg_master where order_no = 'O100'")));
            // The member's WeChat notice of the ready order waits in the message queue.
            Assert.Equal("A01", (string)Scalar("select flow_no from mess_t_vip_message where card_id = 'V001' and send_flag_wx = '0'"));
            _site.Post("api/BranchAPI/SaveOutItemData", new { branch_no = "0001", order_no = "O100", show_no = "A01", status = 3 });
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(1) from t_bsg_master where order_no = 'O100'")));
        }

        [Fact]
        public void CakeOrderRunsFromMakingToDeliveryWithItsStockSheets()
        {
            Assert.Equal(30m, (decimal)_site.Post("api/CakeOrder/GetCakeNoticeInterval", new { })["Data"]["Interval"]);
            Assert.Equal("YD0001", (string)_site.Post("api/CakeOrder/GetCakeFlowsForNotices", new { })["Data"].Single()["sheet_no"]);
            foreach (string state in new[] { "1", "2", "4", "5" })
            {
                JObject r = _site.Post("api/CakeOrder/UpdateCakeFlowsState", new { sheet_no = "YD0001", flow_id = 1, state = state });
                Assert.True((bool)r["State"], state + ": " + r["Msg"]);
            }
            JObject order = _site.Post("api/CakeOrder/GetCakeOrder", new { loadAll = true, orderStateIndex = 6 });
            Assert.Equal("YD0001", (string)order["Data"]["rows"].Single()["sheet_no"]);
            Assert.Equal(4, _site.Post("api/CakeOrder/GetCakeFlows", new { sheet_no = "YD0001", flow_id = 1, loadAll = true })["Data"]["rows"].Count());
            Assert.Equal("MC", ((string)Scalar("select relation_mcid from t_rm_order_saleflow where flow_no = 'YD0001'")).Substring(0, 2));
            string doNo = (string)Scalar("select relation_doid from t_rm_order_saleflow where flow_no = 'YD0001'");
            Assert.Equal("DI", ((string)Scalar("select relation_diid from t_rm_order_saleflow where flow_no = 'YD0001'")).Substring(0, 2));
            Assert.Equal("1", (string)Scalar("select approve_flag from t_im_sheet_master where sheet_no = @p0", doNo));
            Assert.Equal(2m, (decimal)Scalar("select stock_qty from t_im_branch_stock where item_no = '1001' and branch_no = '0002'"));
        }

        [Fact]
        public void CakeTabletLoginIsRefusedByTheLicenceAndItsCatalogueAndOrdersWork()
        {
            JObject login = _site.Post("api/CakeTablet/Login", new { id = "1001", password = "123" }, null);
            Assert.False((bool)login["State"]);
            Assert.Contains("许可服务", (string)login["Msg"]);
            _site.Post("api/CakeTablet/ClsSave", new { clsdata = new { Id = 0, name = "生日", xh = 1 } });
            long cls = Convert.ToInt64(Scalar("select Id from t_caketablet_cls where name = N'生日'"));
            _site.Post("api/CakeTablet/BindItems", new { cls_id = cls, clsdata = new[] { new { cls_id = cls, item_no = "1001" } } });
            Assert.Equal("1001", (string)_site.Post("api/CakeTablet/GetItems", new { cls_id = cls })["Data"]["Items"].Single()["item_no"]);
            JObject saved = _site.Post("api/CakeTablet/orderSave", new { master = new { mobile = "13800000001", branch_no = "0001" }, detail = new[] { new { item_no = "1001", qty = 1, price = 88, amount = 88 } } });
            Assert.True((bool)saved["State"], (string)saved["Msg"]);
            JToken order = _site.Post("api/CakeTablet/getOrder", new { branch_no = "0001" })["Data"]["orderData"].Single();
            Assert.Equal("V001", (string)order["card_id"]);
            Assert.Equal(88m, (decimal)order["amount"]);
            Assert.Equal(701, (int)_site.Post("api/CakeTablet/ClsGet", new { })["Code"]);
        }

        [Fact]
        public void MultiSpecSavedRowsAreListedAndDeleted()
        {
            JObject r = _site.Post("api/ItemMultiSpec/AddSpec", new { add_data = new[] { new { bakSaveMode = "add", item_no = "1001", spec_item_no = "2001", spec_item_easyname = "小", status = 1 } } });
            Assert.Equal(1, (int)r["Data"]["addCount"]);
            Assert.Equal("水果蛋糕", (string)_site.Post("api/ItemMultiSpec/GetSpec", new { searchStr = "1001" })["Data"].Single()["item_name"]);
            JToken detail = _site.Post("api/ItemMultiSpec/GetSpecDetail", new { item_no = "1001", searchStr = "" })["Data"].Single();
            Assert.Equal("普通面粉", (string)detail["item_name"]);
            _site.Post("api/ItemMultiSpec/Delete", new { id = (int)detail["Id"] });
            Assert.Empty(_site.Post("api/ItemMultiSpec/GetSpecDetail", new { item_no = "1001", searchStr = "" })["Data"]);
        }

        [Fact]
        public void PracticeTypesAndPracticesAreSavedQueriedAndGuarded()
        {
            Assert.False((bool)_site.Post("api/ItemPractice/SavePracticeType", new { name = "口味" })["StateCode"]);
            Assert.True((bool)_site.Post("api/ItemPractice/SavePracticeType", new { no = "T1", name = "口味" })["StateCode"]);
            Assert.True((bool)_site.Post("api/ItemPractice/SavePractice", new { no = "P1", name = "少糖", typeno = "T1", addprice = 1.5 })["StateCode"]);
            JToken p = _site.Post("api/ItemPractice/QueryPractice", new { filter = "少", typeno = "T1" })["Data"].Single();
            Assert.Equal("口味", (string)p["vch_typename"]);
            Assert.False((bool)_site.Post("api/ItemPractice/DeletePracticeType", new { no = "T1" })["StateCode"]);
            Assert.True((bool)_site.Post("api/ItemPractice/StopPractice", new { no = "P1", state = "1" })["StateCode"]);
            Assert.Equal("1", (string)_site.Post("api/ItemPractice/QuerySinglePractice", new { no = "P1" })["Data"].Single()["state"]);
        }

        [Fact]
        public void WorkbenchItemsAreSavedRenamedAndDeleted()
        {
            _site.Post("api/QuickWork/SaveWorkbenchItem", new { qfn_list = new[] { new { Id = 0, menu_id = "M0101" } } });
            JToken item = _site.Post("api/QuickWork/GetWorkbenchItem", new { })["Data"]["Data"].Single();
            _site.Post("api/QuickWork/UpdateWorkbenchItemName", new { qfn_id = (long)item["Id"], qfn_cname = "常用" });
            Assert.Equal("常用", (string)_site.Post("api/QuickWork/GetWorkbenchItem", new { })["Data"]["Data"].Single()["custom_name"]);
            _site.Post("api/QuickWork/DelWorkbenchItem", new { qfn_id = (long)item["Id"] });
            Assert.Empty(_site.Post("api/QuickWork/GetWorkbenchItem", new { })["Data"]["Data"]);
        }

        [Fact]
        public void IngredientReplacementSheetChangesTheBomAndItsCost()
        {
            JObject saved = _site.Post("api/YuanLiaoChange/Save", new { item_no = "2001", item_no_new = "2002", memo = "换粉" });
            string sheet = (string)saved["Data"]["sheet_no"];
            Assert.StartsWith("RL0001", sheet);
            Assert.Equal(1, (int)_site.Post("api/YuanLiaoChange/GetBomReplaceMasterInfo", new { sheet_no = "RL", beginDate = "", endDate = "", beginDate_sh = "", endDate_sh = "", pagesize = "10", pageindex = "1" })["Data"]["countnum"]);
            Assert.Equal("高筋面粉", (string)_site.Post("api/YuanLiaoChange/GetBomReplaceDetailInfo", new { sheet_no = sheet })["Data"].Single()["item_name"]);
            Assert.True((bool)_site.Post("api/YuanLiaoChange/Confirm", new { sheet_no = sheet })["State"]);
            Assert.Equal("2002", (string)Scalar("select item_no from t_bd_item_bom_detail where comb_item_no = '1001'"));
            _site.Post("api/YuanLiaoChange/UpdateItemPrice", new { sheet_no = sheet });
            Assert.Equal(16m, (decimal)Scalar("select price from t_bd_item_info where item_no = '1001'"));
            Assert.Contains("已审核", (string)_site.Post("api/YuanLiaoChange/Delete", new { sheet_no = sheet })["Msg"]);
        }

        [Fact]
        public void GiftCardsAreSoldReturnedAndReported()
        {
            Assert.Equal(2, _site.Post("api/GiftCertficateSale/QuerySaleGiftCerficate", new { })["Data"].Count());
            Assert.Equal("现金", (string)_site.Post("api/GiftCertficateSale/QueryPaymode", new { })["Data"].Single()["pay_name"]);
            Assert.Equal("百元卡", (string)_site.Post("api/GiftCertficateSale/Querygifttype", new { })["Data"].Single()["type_name"]);
            Assert.Equal("甲公司", (string)_site.Post("api/GiftCertficateSale/QueryCustomer", new { searchStr = "C" })["Data"].Single()["sup_name"]);
            Assert.Equal("超时", (string)_site.Post("api/GiftCertficateSale/QueryMobliePayError", new { })["Data"].Single()["memo"]);
            JObject sale = _site.Post("api/GiftCertficateSale/SaveGiftCertSale", new { giftcert_nos = new[] { "G0001" }, customer_no = "C01", pay_way = "RMB" });
            Assert.True((bool)sale["StateCode"], (string)sale["Msg"]);
            Assert.False((bool)_site.Post("api/GiftCertficateSale/SaveGiftCertSale", new { giftcert_nos = new[] { "G0001" } })["StateCode"]);
            Assert.Equal("G0001", (string)_site.Post("api/GiftCertficateBack/QuerySaleGiftCerficate", new { })["Data"].Single()["giftcert_no"]);
            Assert.True((bool)_site.Post("api/GiftCertficateBack/SaveGiftCertBack", new { giftcert_nos = new[] { "G0001" } })["StateCode"]);
            JToken sold = _site.Post("api/RptGiftCertficateSale/QuerySaleGiftCerficateSummary", new { })["Data"].Single();
            Assert.Equal(1, (int)sold["cert_count"]);
            Assert.Equal(100m, (decimal)_site.Post("api/RptGiftCertficateSale/QueryGiftBackSummary", new { })["Data"].Single()["sale_money"]);
            Assert.Equal(2, _site.Post("api/RptGiftCertficateSale/QuerySaleGiftCerficateDetail", new { })["Data"].Count());
        }

        [Fact]
        public void GoodsRulesAndSortingFollowTheRequisitions()
        {
            _site.Post("api/GetGoodsApplyRule/DoActionDetial", new { rule_no = "R1", rule_name = "默认", details = new[] { new { branch_no = "0002", canku_no = "000101" } } });
            Assert.Equal("一号店裱花间", (string)_site.Post("api/GetGoodsApplyRule/GetGoodsRuleDetail", new { rule_no = "R1" })["Data"].Single()["canku_name"]);
            Assert.Equal("000101", (string)_site.Post("api/GetGoodsApplyRule/GetGoodsRuleCanKu", new { searchStr = "" })["Data"].Single()["branch_no"]);
            _site.Post("api/GetGoodsApplyRule/DeleteMaster", new { rule_no = "R1" });
            Assert.Empty(_site.Post("api/GetGoodsApplyRule/GetGoodsRuleDetail", new { rule_no = "R1" })["Data"]);

            Assert.Equal("YH0001", (string)_site.Post("api/SortGoods/GetPmMaster", new { beginTime = "2026-12-01", endTime = "2026-12-01" })["Data"].Single()["sheet_no"]);
            Assert.Equal(10m, (decimal)_site.Post("api/SortGoods/GetPmDetailInfo", new { sheet_no = "YH0001" })["Data"].Single()["real_qty"]);
            _site.Post("api/SortGoods/SaveFhSheet", "[{\"yh_sheet_no\":\"YH0001\",\"branch_no\":\"0002\",\"item_no\":\"2001\",\"yh_qty\":10,\"fh_qty\":8}]");
            Assert.Equal(8m, (decimal)_site.Post("api/SortGoods/GetYhInfo", new { sheet_no = new[] { "YH0001" } })["Data"].Single()["fh_qty"]);
            Assert.Equal(8m, (decimal)_site.Post("api/SortGoods/GetFhInfo", new { branch_no = "0002" })["Data"].Single()["fh_qty"]);
        }

        [Fact]
        public void SortSheetRecordsTheOperatorWhoSavedIt()
        {
            _site.Post("api/SortGoods/SaveFhSheet", "[{\"yh_sheet_no\":\"YH0009\",\"branch_no\":\"0003\",\"item_no\":\"2001\",\"yh_qty\":5,\"fh_qty\":5}]");
            Assert.Equal("1001", (string)Scalar("select append_oper from t_bak_fenhuo where yh_sheet_no = 'YH0009'"));
        }

        [Fact]
        public void IdentityOfAnInsertReachesTheStatementAfterIt()
        {
            DBHelper.ConnectString = _site.Eshop;
            var sqls = new OrderedDictionary();
            sqls.Add("insert into t_caketablet_cls (name, xh) values (N'婚庆', 2); set @id = SCOPE_IDENTITY()",
                new[] { new SqlParameter("@id", SqlDbType.Int) { Direction = ParameterDirection.Output } });
            sqls.Add("insert into t_caketablet_cls_items_map (cls_id, item_no) values (@cls_id, '2001')",
                new[] { new SqlParameter("@cls_id", SqlDbType.Int) { Direction = ParameterDirection.InputOutput } });
            DBHelper.ExecuteSqlTranWithIndentity(sqls);
            Assert.Equal(Scalar("select Id from t_caketablet_cls where name = N'婚庆'"), Scalar("select cls_id from t_caketablet_cls_items_map where item_no = '2001'"));
        }

        [Fact]
        public void IdentityOfAnInsertReachesTheStatementAfterItInTheCallersTransaction()
        {
            DBHelper.ConnectString = _site.Eshop;
            var sqls = new OrderedDictionary();
            sqls.Add("insert into t_caketablet_cls (name, xh) values (N'周岁', 4); set @id = SCOPE_IDENTITY()",
                new[] { new SqlParameter("@id", SqlDbType.Int) { Direction = ParameterDirection.Output } });
            sqls.Add("insert into t_caketablet_cls_items_map (cls_id, item_no) values (@cls_id, '2002')",
                new[] { new SqlParameter("@cls_id", SqlDbType.Int) { Direction = ParameterDirection.InputOutput } });
            SqlTransaction trans = DBHelper.BeginSQLTrans();
            using (SqlConnection conn = trans.Connection)
            {
                DBHelper.ExecuteSqlTran(sqls, trans);
                trans.Commit();
            }
            Assert.Equal(Scalar("select Id from t_caketablet_cls where name = N'周岁'"), Scalar("select cls_id from t_caketablet_cls_items_map where item_no = '2002'"));
        }

        [Fact]
        public void DisplayBoardKeepsTheOrdersOfTwoBranchesWithTheSameNumber()
        {
            Assert.True((bool)_site.Post("api/BranchAPI/SaveOutItemData", new { branch_no = "0001", order_no = "O300", show_no = "A03", status = 1 })["State"]);
            Assert.True((bool)_site.Post("api/BranchAPI/SaveOutItemData", new { branch_no = "0002", order_no = "O300", show_no = "B03", status = 1 })["State"]);
            Assert.Equal(2, Convert.ToInt32(Scalar("select count(1) from t_bsg_master where order_no = 'O300'")));
        }

        [Fact]
        public void ReplacementSheetSearchFiltersBeforeCountingAndPaging()
        {
            Scalar("insert into t_bd_item_replace_master (sheet_no, oper_date, approve_flag) values ('ZZ0001', '2026-11-01', '0'), ('ZZ0002', '2026-12-01', '0')");
            JToken found = _site.Post("api/YuanLiaoChange/GetBomReplaceMasterInfo", new { sheet_no = "ZZ", beginDate = "2026-11-15", endDate = "", beginDate_sh = "", endDate_sh = "", pagesize = "1", pageindex = "1" })["Data"];
            Assert.Equal(1, (int)found["countnum"]);
            Assert.Equal("ZZ0002", (string)found["data"].Single()["sheet_no"]);
        }
    }
}
