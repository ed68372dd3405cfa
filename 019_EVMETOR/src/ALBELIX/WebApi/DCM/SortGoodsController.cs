/*
 * Exposes HTTP POST actions that look up request orders (要货单), their detail and split information,
 * and save or query split (分货) sheets. Each action pulls its inputs from the request body, rejects
 * a missing required field with a Chinese message, and otherwise hands the values to
 * SortGoodsAppService. The service's IResult is returned unchanged. Any exception becomes an
 * IResult with State false and the exception message.
 */
using Newtonsoft.Json.Linq;
using EVMETOR.ALBELIX.Application;
using EVMETOR.ALBELIX.Application.DCM;
using EVMETOR.ESHOP5.Entity;
using System;
using System.Collections.Generic;
using System.Web.Http;

namespace EVMETOR.ALBELIX.WebApi.DCM
{
    public class SortGoodsController : BaseController
    {
        /// <summary>
        /// All five actions call through this instance, not through the separate one handed to the
        /// base constructor.
        /// </summary>
        private SortGoodsAppService SortGoodsAppService = new SortGoodsAppService();


        public SortGoodsController()
            : base(new SortGoodsAppService())
        {

        }

        /// <summary>
        /// 查询要货单明细信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult GetPmDetailInfo([FromBody]JObject data)
        {
            // Only returned on a validation failure or an exception; on success the service's own
            // IResult goes back to the caller.
            IResult ir = new IResult();
            try
            {
                string sheet_no = string.Empty;

                // A missing key stops here with State false. A null body throws on the indexer
                // instead, and the catch reports that exception's message.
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
                // The sheet number is passed through as sent, so an empty string that is present
                // in the body is not rejected here.
                return SortGoodsAppService.GetPmDetailInfo(sheet_no);
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }

        /// <summary>
        /// 查询要货申请单
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult GetPmMaster([FromBody]JObject data)
        {
            IResult ir = new IResult();
            try
            {
                string beginTime = string.Empty;
                string endTime = string.Empty;
                // Both bounds are optional; an absent key reaches the service as an empty string.
                if (data["beginTime"] != null)
                {
                    beginTime = data["beginTime"].ToObject<string>();
                }
                if (data["endTime"] != null)
                {
                    endTime = data["endTime"].ToObject<string>();
                }

                return SortGoodsAppService.GetPmMaster(beginTime, endTime);
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }

        /// <summary>
        /// 查询要货单拆分信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult GetYhInfo([FromBody]JObject data)
        {
            IResult ir = new IResult();
            try
            {
                List<string> sheet_no = new List<string>(); ;
                if (data["sheet_no"] != null)
                {
                    // ToObject throws if the value cannot be read as a list of strings, and the
                    // catch reports that error.
                    sheet_no = data["sheet_no"].ToObject<List<string>>();
                }
                else
                {
                    ir.State = false;
                    ir.Msg = "请选择要货单";
                    return ir;
                }
                // Builds one comma-separated string of single-quoted values with embedded quotes
                // doubled, e.g. ["A1","B'2"] becomes 'A1','B''2'. Null entries become ''. An empty
                // array leaves the string empty, and it is still passed to the service.
                string sheet_no_str = string.Empty;
                for (int i = 0; i < sheet_no.Count; i++)
                {
                    string safeSheetNo = (sheet_no[i] ?? string.Empty).Replace("'", "''");
                    // Only the last element is written without a trailing comma.
                    if (i.Equals(sheet_no.Count - 1))
                    {
                        sheet_no_str += "'" + safeSheetNo + "'";
                    }
                    else
                    {
                        sheet_no_str += "'" + safeSheetNo + "',";
                    }
                }
                return SortGoodsAppService.GetYhInfo(sheet_no_str);
            }

            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message; ;
                return ir;
            }
        }

        /// <summary>
        /// 保存分货单
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult SaveFhSheet(List<t_bak_fenhuo> data)
        {
            IResult ir = new IResult();
            try
            {
                // The operator id comes from the base controller and is sent with the rows so the
                // service can record who appended them.
                string append_oper = CurrentOperId;

                return SortGoodsAppService.SaveFhSheet(data, append_oper);
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }
      

        /// <summary>
        /// 查询分货信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult GetFhInfo([FromBody]JObject data)
        {
            IResult ir = new IResult();
            try
            {
                string branch_no = string.Empty;
                // Unlike sheet_no elsewhere, a missing branch_no is not rejected; the service
                // receives an empty string.
                if (data["branch_no"] != null)
                {
                    branch_no = data["branch_no"].ToObject<string>();
                }
                return SortGoodsAppService.GetFhInfo(branch_no);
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
