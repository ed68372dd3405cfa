/*
 * Manages material replacement sheets over POST: paged listing of sheet masters, creating a sheet
 * that swaps one item number for another, confirming, reading details, updating item prices and
 * deleting. Unlike the dictionary-based controllers, each action reads single keys from the JSON
 * body, checks the required ones and passes plain values to the replacement service. Session
 * values such as the operator id and branch are added where needed. Any exception, including one
 * raised by reading an absent key, is caught and returned as a result with State false and the
 * exception message.
 */
using EVMETOR.ALBELIX.Application.Bas;
using System;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Results;
using EVMETOR.ALBELIX.Application;
using Newtonsoft.Json.Linq;

namespace EVMETOR.ALBELIX.WebApi.Bas
{
    public class YuanLiaoChangeController : BaseController
    {

        /// <summary>
        /// All actions call this field; the constructor gives the base class a separate instance.
        /// </summary>
        YuanLiaoChangeAppService yuanLiaoChangeAppService = new YuanLiaoChangeAppService();

        public YuanLiaoChangeController() : base(new YuanLiaoChangeAppService())
        {

        }

        [HttpPost]
        public IResult GetBomReplaceMasterInfo([FromBody]JObject data)
        {
            IResult ir = new IResult();

            try
            {
                // Filters default to empty strings and paging to size 10, page 1, so an empty
                // value in the body keeps its default.
                string sheet_no = string.Empty;
                string beginDate = string.Empty;
                string endDate = string.Empty;
                string beginDate_sh = string.Empty;
                string endDate_sh = string.Empty;

                int pagesize = 10;
                int pageindex = 1;


                // All seven keys must be present. For an absent key the indexer returns null and
                // ToString throws, which sends the request to the catch. Example:
                // {"sheet_no":"","beginDate":"","endDate":"","beginDate_sh":"","endDate_sh":"","pagesize":"","pageindex":3}
                // lists page 3 with 10 rows and no filters.
                if (!string.IsNullOrEmpty(data["sheet_no"].ToString()))
                {
                    sheet_no = data["sheet_no"].ToObject<string>();
                }
                if (!string.IsNullOrEmpty(data["beginDate"].ToString()))
                {
                    beginDate = data["beginDate"].ToObject<string>();
                }
                if (!string.IsNullOrEmpty(data["endDate"].ToString()))
                {
                    endDate = data["endDate"].ToObject<string>();
                }
                if (!string.IsNullOrEmpty(data["beginDate_sh"].ToString()))
                {
                    beginDate_sh = data["beginDate_sh"].ToObject<string>();
                }
                if (!string.IsNullOrEmpty(data["endDate_sh"].ToString()))
                {
                    endDate_sh = data["endDate_sh"].ToObject<string>();
                }
                if (!string.IsNullOrEmpty(data["pagesize"].ToString()))
                {
                    pagesize = data["pagesize"].ToObject<int>();
                }
                if (!string.IsNullOrEmpty(data["pageindex"].ToString()))
                {
                    pageindex = data["pageindex"].ToObject<int>();
                }
                // Page size is passed before page index here, the reverse of the cake order calls.
                return yuanLiaoChangeAppService.GetBomReplaceMasterInfo(sheet_no, beginDate, endDate,beginDate_sh, endDate_sh, pagesize, pageindex);
            }
            catch (Exception e)
            {
                ir.State = false;
                ir.Msg = e.Message;
                return ir;
            }
        }


        [HttpPost]
        public IResult Save([FromBody] JObject data)
        {

            IResult ir = new IResult();

            try
            {
                string item_no = string.Empty;
                string item_no_new = string.Empty;
                string memo = string.Empty;
                // The operator and branch come from the session, not from the body.
                string oper_id = this.CurrentOperId;
                string branchno = this.CurrentBranchNo;

                // Only the presence of each key is checked; a present key with an empty or null
                // value is passed to the service. The messages say the old item number, and then
                // the new one, must not be empty.
                if(data["item_no"] != null)
                {
                    item_no = data["item_no"].ToObject<string>();
                }
                else
                {
                    ir.State = false;
                    ir.Msg = "旧物料编号不能为空";
                    return ir;
                }
                if (data["item_no_new"] != null)
                {
                    item_no_new = data["item_no_new"].ToObject<string>();
                }
                else
                {
                    ir.State = false;
                    ir.Msg = "新物料编号不能为空";
                    return ir;
                }
                // memo is optional and stays an empty string when absent.
                if (data["memo"] != null)
                {
                    memo = data["memo"].ToObject<string>();
                }
                return yuanLiaoChangeAppService.Save(item_no, item_no_new, oper_id, memo, branchno);
            }
            catch (Exception ex)
            {

                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }


        [HttpPost]
        public IResult Confirm([FromBody] JObject data)
        {

            IResult ir = new IResult();

            try
            {
                string sheet_no = string.Empty;
                // The current operator is recorded as the inputer who confirms the sheet.
                string inputer = this.CurrentOperId;
                // sheet_no is required; if it is absent the result fails with a message saying the
                // sheet number must not be empty.
                if (data["sheet_no"] != null)
                {
                    sheet_no = data["sheet_no"].ToObject<string>();
                }
                else
                {
                    ir.State = false;
                    ir.Msg = "单据编号不能为空";
                    return ir;
                }
                return yuanLiaoChangeAppService.Confirm(sheet_no, inputer);
            }
            catch (Exception ex)
            {

                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }


        [HttpPost]
        public IResult GetBomReplaceDetailInfo([FromBody] JObject data)
        {
            IResult ir = new IResult();

            try
            {
                string sheet_no = string.Empty;
                string oper_id = this.CurrentOperId;

                if (data["sheet_no"] != null)
                {
                    sheet_no = data["sheet_no"].ToObject<string>();
                }
                else
                {
                    ir.State = false;
                    ir.Msg = "单据编号不能为空";
                    return ir;
                }

                // The details are looked up by sheet number alone.
                return yuanLiaoChangeAppService.GetBomReplaceDetailInfo(sheet_no);
            }
            catch (Exception ex)
            {

                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }


        [HttpPost]
        public IResult UpdateItemPrice([FromBody] JObject data)
        {

            IResult ir = new IResult();

            try
            {
                string sheet_no = string.Empty;

                if (data["sheet_no"] != null)
                {
                    sheet_no = data["sheet_no"].ToObject<string>();
                }
                else
                {
                    ir.State = false;
                    ir.Msg = "单据编号不能为空";
                    return ir;
                }
                // Prices are updated for the given sheet only; nothing else from the body or
                // session is passed.
                return yuanLiaoChangeAppService.UpdateItemPrice(sheet_no);
            }
            catch (Exception ex)
            {

                ir.State = false;
                ir.Msg = ex.Message;

                return ir;
            }
        }

        [HttpPost]
        public IResult Delete([FromBody] JObject data)
        {

            IResult ir = new IResult();

            try
            {
                string sheet_no = string.Empty;

                if (data["sheet_no"] != null)
                {
                    sheet_no = data["sheet_no"].ToObject<string>();
                }
                else
                {
                    ir.State = false;
                    ir.Msg = "单据编号不能为空";
                    return ir;
                }
                // Delete calls the service's DeleteSheet and sends only the sheet number.
                return yuanLiaoChangeAppService.DeleteSheet(sheet_no);
            }
            catch (Exception ex)
            {

                ir.State = false;
                ir.Msg = ex.Message;

                return ir;
            }



        }


    }
}
