/*
 * Handles practice types and the practices filed under them: list and single queries, save,
 * delete, enable and stop toggles, and a tree of types filtered by state. Every endpoint follows
 * one pattern. It reads optional or required fields from the JSON body into locals with defaults
 * and returns StateCode false with a message when a required field is missing. It then passes the
 * values to ItemPracticeAppService and returns that ResponseModel unchanged. Any exception is
 * logged through Logger with the key input and reported as StateCode false with the exception
 * message.
 */
using Newtonsoft.Json.Linq;
using EVMETOR.ALBELIX.Application;
using EVMETOR.ALBELIX.Application.Bas;
using EVMETOR.ESHOP5.Common;
using System;
using System.Net.Http;
using System.Web.Http;

namespace EVMETOR.ALBELIX.WebApi.Bas
{
    /// <summary>
    /// 品项做法
    /// </summary>
    public class ItemPracticeController : BaseController
    {
        /// <summary>
        /// Every endpoint uses this public field; the instance given to the base constructor is a
        /// separate object.
        /// </summary>
        public ItemPracticeAppService _itemPracticeService = new ItemPracticeAppService();

        public ItemPracticeController() : base(new ItemPracticeAppService())
        {
        }

        /// <summary>
        /// 做法类别列表 系统查询
        /// </summary>
        /// <param name="obj">查询主索引</param>
        /// <returns></returns>
        [HttpPost]
        public ResponseModel QueryPracticeType([FromBody] JObject obj)
        {
            ResponseModel result = new ResponseModel();
            string filter = string.Empty;//查询主索引
            try
            {
                // A field counts as given only when it is present and its text is non-empty. A
                // JSON null becomes empty text and is treated as absent, so filter stays empty.
                if (obj["filter"] != null && !string.IsNullOrEmpty(obj["filter"].ToString()))
                {
                    filter = obj["filter"].ToObject<string>();
                }
                result = _itemPracticeService.QueryPracticeType(filter);
                return result;
            }
            catch (Exception e)
            {
                // Logs the filter together with the full exception text, including the stack
                // trace; the caller sees only the message.
                Logger.LogError("查询做法类别出错：" + filter + "\r\n" + e.ToString());
                result.StateCode = false;
                result.Msg = e.Message;
                return result;
            }
        }

        /// <summary>
        /// 做法类别列表 单体查询
        /// </summary>
        /// <param name="obj">编码</param>
        /// <returns></returns>
        [HttpPost]
        public ResponseModel QuerySinglePracticeType([FromBody] JObject obj)
        {
            ResponseModel result = new ResponseModel();
            string no = string.Empty;//类别编码
            try
            {
                // Unlike the list query, a missing code returns an error here instead of running a
                // query with an empty value.
                if (obj["no"] != null && !string.IsNullOrEmpty(obj["no"].ToString()))
                {
                    no = obj["no"].ToObject<string>();
                }
                else
                {
                    result.StateCode = false;
                    result.Msg = "类别编码为空，查询失败！";
                    return result;
                }
                // The code goes through the same QueryPracticeType call as the list endpoint, as
                // its filter argument.
                result = _itemPracticeService.QueryPracticeType(no);
                return result;
            }
            catch (Exception e)
            {
                Logger.LogError("查询做法类别出错：" + no + "\r\n" + e.ToString());
                result.StateCode = false;
                result.Msg = e.Message;
                return result;
            }
        }

        /// <summary>
        /// 做法类别--新增/修改
        /// </summary>
        /// <param name="obj">编码\名称\停用得情况\是否是编辑类型</param>
        /// <returns></returns>
        [HttpPost]
        public ResponseModel SavePracticeType([FromBody] JObject obj)
        {
            ResponseModel result = new ResponseModel();
            string no = string.Empty;
            string name = string.Empty;
            bool stopflag=false;
            bool isEdit = false;//是否为编辑计息
            try
            {
                // Code and name are both required and are checked in that order, so a body missing
                // both reports only the missing code.
                if (obj["no"] != null && !string.IsNullOrEmpty(obj["no"].ToString()))
                {
                    no = obj["no"].ToObject<string>();
                }
                else
                {
                    result.StateCode = false;
                    result.Msg = "类别编码为空，不允许保存！";
                    return result;
                }
                if (obj["name"] != null && !string.IsNullOrEmpty(obj["name"].ToString()))
                {
                    name = obj["name"].ToObject<string>();
                }
                else
                {
                    result.StateCode = false;
                    result.Msg = "类别名称为空，不允许保存！";
                    return result;
                }
                // stopflag and isedit are optional and default to false, so a body without isedit
                // reaches the service with isEdit false. A value that cannot convert to bool
                // throws and ends in the catch block.
                if (obj["stopflag"] != null && !string.IsNullOrEmpty(obj["stopflag"].ToString()))
                {
                    stopflag = obj["stopflag"].ToObject<bool>();
                }
                if (obj["isedit"] != null && !string.IsNullOrEmpty(obj["isedit"].ToString()))
                {
                    isEdit = obj["isedit"].ToObject<bool>();
                }
               

                result = _itemPracticeService.SavePracticeType(no, name,stopflag,isEdit);
                return result;
            }
            catch (Exception e)
            {
                // Logs the whole request body with the exception, not just one field.
                Logger.LogError("保存做法类别出错：" + obj.ToString() + "\r\n" + e.ToString());
                result.StateCode = false;
                result.Msg = e.Message;
                return result;
            }
        }

        /// <summary>
        /// 做法类别--删除
        /// </summary>
        /// <param name="obj">编码</param>
        /// <returns></returns>
        [HttpPost]
        public ResponseModel DeletePracticeType([FromBody] JObject obj)
        {
            ResponseModel result = new ResponseModel();
            string no = string.Empty;
            try
            {
                if (obj["no"] != null && !string.IsNullOrEmpty(obj["no"].ToString()))
                {
                    no = obj["no"].ToObject<string>();
                }
                else
                {
                    result.StateCode = false;
                    result.Msg = "类别编码为空，删除失败！";
                    return result;
                }

                // The exact code "WD", the default type, is refused before the service is called.
                if (no== "WD")
                {
                    result.StateCode = false;
                    result.Msg = "默认类别不允许删除！";
                    return result;
                }

                result = _itemPracticeService.DeletePracticeType(no);
                return result;
            }
            catch (Exception e)
            {
                Logger.LogError("删除做法类别出错：" + no + "\r\n" + e.ToString());
                result.StateCode = false;
                result.Msg = e.Message;
                return result;
            }
        }

        /// <summary>
        /// 做法类别--启用/停用
        /// </summary>
        /// <param name="obj">编码</param>
        /// <returns></returns>
        [HttpPost]
        public ResponseModel StopPracticeType([FromBody] JObject obj)
        {
            ResponseModel result = new ResponseModel();
            string no = string.Empty;
            string state = string.Empty;//0表示启用，其余的都表示停用，以1为标准，后续操作相对固定

            try
            {
                if (obj["no"] != null && !string.IsNullOrEmpty(obj["no"].ToString()))
                {
                    no = obj["no"].ToObject<string>();
                }
                else
                {
                    result.StateCode = false;
                    result.Msg = "类别编码为空，处理失败！";
                    return result;
                }

                // Reduces state to two values: "0" stays, and anything else becomes "1", including
                // a missing or empty state. For example, "2" gives "1", and an absent state gives
                // "" and then "1", so a body without state stops the type.
                if (obj["state"] != null && !string.IsNullOrEmpty(obj["state"].ToString()))
                {
                    state = obj["state"].ToObject<string>();
                }
                if (state != "0")
                {
                    state = "1";//处理为同一个数据，前端只会传0或者1过来，暂不处理编译型操作
                }
                result = _itemPracticeService.ChangePracticeTypeStatus(no,state);
                return result;
            }
            catch (Exception e)
            {
                Logger.LogError("启用/停用做法类别出错：" + obj.ToString() + "\r\n" + e.ToString());
                result.StateCode = false;
                result.Msg = e.Message;
                return result;
            }
        }

        /// <summary>
        /// 做法类别--树形菜单，根据条件查询对应数据
        /// </summary>
        /// <param name="obj">停用状态</param>
        /// <returns></returns>
        [HttpPost]
        public ResponseModel GetTypeTreeData([FromBody] JObject obj)
        {
            ResponseModel result = new ResponseModel();
            string state = string.Empty;//查询条件  传空或0表示查询启用得树，传1表示查询停用的树形数据，以0为标准，其余的状态都不满足筛选条件
            try
            {
                // state is passed to the service as given, with no mapping to "0" or "1". It stays
                // empty when the field is absent or null.
                if (obj["state"] != null && !string.IsNullOrEmpty(obj["state"].ToString()))
                {
                    state = obj["state"].ToObject<string>();
                }

                result = _itemPracticeService.GetTypeTreeData(state);
                return result;
            }
            catch (Exception e)
            {
                Logger.LogError("查询做法类别出错：" + state + "\r\n" + e.ToString());
                result.StateCode = false;
                result.Msg = e.Message;
                return result;
            }
        }

        /// <summary>
        /// 做法列表  系统查询
        /// </summary>
        /// <param name="obj">查询条件</param>
        /// <returns></returns>
        [HttpPost]
        public ResponseModel QueryPractice([FromBody] JObject obj)
        {
            ResponseModel result = new ResponseModel();
            string filter = string.Empty;//条件
            string typeNo = string.Empty;//做法类别编码
            try
            {
                // Both filter and typeno are optional and default to empty strings, so the query
                // runs even when neither is given.
                if (obj["filter"] != null && !string.IsNullOrEmpty(obj["filter"].ToString()))
                {
                    filter = obj["filter"].ToObject<string>();
                }
                if (obj["typeno"] != null && !string.IsNullOrEmpty(obj["typeno"].ToString()))
                {
                    typeNo = obj["typeno"].ToObject<string>();
                }
                result = _itemPracticeService.QueryPractice(filter,typeNo);
                return result;
            }
            catch (Exception e)
            {
                // Only filter is written to the log; typeNo is not.
                Logger.LogError("查询做法出错：" + filter + "\r\n" + e.ToString());
                result.StateCode = false;
                result.Msg = e.Message;
                return result;
            }
        }

        /// <summary>
        /// 做法列表  单体查询
        /// </summary>
        /// <param name="obj">编码</param>
        /// <returns></returns>
        [HttpPost]
        public ResponseModel QuerySinglePractice([FromBody] JObject obj)
        {
            ResponseModel result = new ResponseModel();
            string no = string.Empty;//做法主编码
            try
            {
                // A missing code returns an error before any query runs.
                if (obj["no"] != null && !string.IsNullOrEmpty(obj["no"].ToString()))
                {
                    no = obj["no"].ToObject<string>();
                }
                else
                {
                    result.StateCode = false;
                    result.Msg = "编码为空，查询失败！";
                    return result;
                }
                result = _itemPracticeService.QuerySinglePractice(no);
                return result;
            }
            catch (Exception e)
            {
                Logger.LogError("查询做法出错：" + no + "\r\n" + e.ToString());
                result.StateCode = false;
                result.Msg = e.Message;
                return result;
            }
        }

        /// <summary>
        /// 做法列表--新增/修改
        /// </summary>
        /// <param name="obj">编码\名称\加价金额\主做法编码\停用得情况\是否是编辑类型</param>
        /// <returns></returns>
        [HttpPost]
        public ResponseModel SavePractice([FromBody] JObject obj)
        {
            ResponseModel result = new ResponseModel();
            string no = string.Empty;//做法主编码
            string name = string.Empty;//做法名称
            bool stopflag = false;//是否停用
            bool isEdit = false;//是否为编辑计息
            decimal addPrice = 0;//加价金额
            string typeNo = string.Empty;//主做法编码
            try
            {
                // Code and name are required and are checked in that order. stopflag, isedit,
                // addprice and typeno are optional.
                if (obj["no"] != null && !string.IsNullOrEmpty(obj["no"].ToString()))
                {
                    no = obj["no"].ToObject<string>();
                }
                else
                {
                    result.StateCode = false;
                    result.Msg = "做法编码为空，不允许保存！";
                    return result;
                }
                if (obj["name"] != null && !string.IsNullOrEmpty(obj["name"].ToString()))
                {
                    name = obj["name"].ToObject<string>();
                }
                else
                {
                    result.StateCode = false;
                    result.Msg = "做法名称为空，不允许保存！";
                    return result;
                }
                if (obj["stopflag"] != null && !string.IsNullOrEmpty(obj["stopflag"].ToString()))
                {
                    stopflag = obj["stopflag"].ToObject<bool>();
                }
                if (obj["isedit"] != null && !string.IsNullOrEmpty(obj["isedit"].ToString()))
                {
                    isEdit = obj["isedit"].ToObject<bool>();
                }

                // addprice is read as a decimal and stays 0 when absent. A value that cannot
                // convert, such as "abc", throws and is reported through the catch block.
                if (obj["addprice"] != null && !string.IsNullOrEmpty(obj["addprice"].ToString()))
                {
                    addPrice = obj["addprice"].ToObject<decimal>();
                }
                // typeno stays empty when absent; the service decides whether an empty type code
                // is accepted.
                if (obj["typeno"] != null && !string.IsNullOrEmpty(obj["typeno"].ToString()))
                {
                    typeNo = obj["typeno"].ToObject<string>();
                }

                // Arguments are passed in the order no, name, stopflag, isEdit, addPrice, typeNo.
                result = _itemPracticeService.SavePractice(no, name, stopflag, isEdit, addPrice, typeNo);
                return result;
            }
            catch (Exception e)
            {
                Logger.LogError("保存做法出错：" + obj.ToString() + "\r\n" + e.ToString());
                result.StateCode = false;
                result.Msg = e.Message;
                return result;
            }
        }


        /// <summary>
        /// 做法列表--删除
        /// </summary>
        /// <param name="obj">编码</param>
        /// <returns></returns>
        [HttpPost]
        public ResponseModel DeletePractice([FromBody] JObject obj)
        {
            ResponseModel result = new ResponseModel();
            string no = string.Empty;//做法编码
            try
            {
                // Only the presence of the code is checked before the delete.
                if (obj["no"] != null && !string.IsNullOrEmpty(obj["no"].ToString()))
                {
                    no = obj["no"].ToObject<string>();
                }
                else
                {
                    result.StateCode = false;
                    result.Msg = "做法编码为空，删除失败！";
                    return result;
                }

                result = _itemPracticeService.DeletePractice(no);
                return result;
            }
            catch (Exception e)
            {
                Logger.LogError("删除做法出错：" + no + "\r\n" + e.ToString());
                result.StateCode = false;
                result.Msg = e.Message;
                return result;
            }
        }

        /// <summary>
        /// 做法列表--启用/停用
        /// </summary>
        /// <param name="obj">编码，停用状态</param>
        /// <returns></returns>
        [HttpPost]
        public ResponseModel StopPractice([FromBody] JObject obj)
        {
            ResponseModel result = new ResponseModel();
            string no = string.Empty;
            string state = string.Empty;//0表示启用，其余的都表示停用，以1为标准，后续操作相对固定

            try
            {
                if (obj["no"] != null && !string.IsNullOrEmpty(obj["no"].ToString()))
                {
                    no = obj["no"].ToObject<string>();
                }
                else
                {
                    result.StateCode = false;
                    result.Msg = "做法编码为空，处理失败！";
                    return result;
                }

                if (obj["state"] != null && !string.IsNullOrEmpty(obj["state"].ToString()))
                {
                    state = obj["state"].ToObject<string>();
                }
                // Uses the same reduction as StopPracticeType: only "0" is kept, and an absent,
                // empty or other value becomes "1".
                if (state != "0")
                {
                    state = "1";//只能传0或1过来
                }
                result = _itemPracticeService.ChangePracticeStatus(no, state);
                return result;
            }
            catch (Exception e)
            {
                Logger.LogError("启用/停用做法出错：" + obj.ToString() + "\r\n" + e.ToString());
                result.StateCode = false;
                result.Msg = e.Message;
                return result;
            }
        }
    }
}
