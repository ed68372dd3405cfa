/*
 * Serves message-flow records and turns a send supplier's result code into display text. The
 * ICommBll members, the three paging queries, DeleteMess and UpdateSendStatus each pass their
 * arguments unchanged to one MSMessFlowDal and return what it gives back. The two getErrMsg
 * overloads use no data at all: they choose a code table by the supplier string, one overload for
 * string codes and one for integer codes. They return an empty string when no text is mapped,
 * including for any supplier string that matches none of the branches.
 */
using System.Data;
using System.Collections.Generic;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// MS_MESS_FLOW数据访问。
    /// </summary>
    public class MSMessFlowBll : ICommBll
    {
        /// <summary>
        /// One DAL instance is created per BLL instance and used by every data call below, so the
        /// BLL holds no state of its own beyond it.
        /// </summary>
        MSMessFlowDal _dal = new MSMessFlowDal();

        #region ICommBll 成员

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        public bool Exists(decimal flow_id)
        {
            return _dal.Exists(flow_id);
        }

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        /// <summary>
        /// 添加一条新记录
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 修改一条数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="flow_id"></param>
        /// <returns></returns>
        public int Delete(decimal flow_id)
        {
            return _dal.Delete(flow_id);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        /// <summary>
        /// 查询表数据
        /// </summary>
        /// <returns></returns>
        public DataTable Select()
        {
            return _dal.Select();
        }

        #endregion

        /// <summary>
        /// The three paging queries have identical signatures and differ only in which DAL query
        /// they call; the filters, the paging model and the dictionary are passed through
        /// untouched, and the DAL's PagingBase is returned as is.
        /// </summary>
        public PagingBase GetAllMess(string beignTime, string endTime, string phoneNum, string status, string branch_no, PagingBase pageModel, Dictionary<string, string> dict)
        {
            return _dal.GetAllMess(beignTime, endTime, phoneNum, status, branch_no, pageModel, dict);
        }
        public PagingBase GetAllMessNew(string beignTime, string endTime, string phoneNum, string status, string branch_no, PagingBase pageModel, Dictionary<string, string> dict)
        {
            return _dal.GetAllMessNew(beignTime, endTime, phoneNum, status, branch_no, pageModel, dict);
        }
        public PagingBase GetAllMess1(string beignTime, string endTime, string phoneNum, string status, string branch_no, PagingBase pageModel, Dictionary<string, string> dict)
        {
            return _dal.GetAllMess1(beignTime, endTime, phoneNum, status, branch_no, pageModel, dict);
        }

        /// <summary>
        /// 根据id删除对应的 短信记录
        /// </summary>
        /// <param name="str1">字符串</param>
        public bool DeleteMess(string[] str1)
        {
            // The array of ids goes to the DAL as given; this layer does not check it for null,
            // empty or duplicate entries.
            return _dal.DeleteMess(str1);
        }

        public void UpdateSendStatus(string flow_id)
        {
            // flow_id is passed here as a string, while Exists and Delete in this class take it as
            // a decimal.
            _dal.UpdateSendStatus(flow_id);
        }

        /// <summary>
        /// Maps a string result code to text for two suppliers only; the supplier string must match
        /// exactly, with no trimming or case folding.
        /// </summary>
        public string getErrMsg(string result, string sup)
        {
            // Starts empty, so a supplier string that matches neither branch returns "".
            string errorMessage = "";
            // For the first supplier the codes are named tokens such as "eBalance"; an exact,
            // case-sensitive match is needed, so "ebalance" falls to the default.
            if (sup == "三三得玖")
            {
                switch (result)
                {
                    case "eUser":
                        errorMessage = "因为用户名称有误";
                        break;

                    case "eDate":
                        errorMessage = "预发送时间格式不对ID错误";
                        break;

                    case "eIllegalPhone":
                        errorMessage = "发送号码错误";
                        break;

                    case "ePassword":
                        errorMessage = "密码错误";
                        break;

                    case "eStop":
                        errorMessage = "用户已经停用";
                        break;

                    case "eDenyDate":
                        errorMessage = "账户过期";
                        break;

                    case "eBalance":
                        errorMessage = "余额不足";
                        break;

                    case "eFrequent":
                        errorMessage = "请求频繁";
                        break;

                    case "eContentLen":
                        errorMessage = "短信内容超长..";
                        break;

                    case "nContent":
                        errorMessage = "短信内容为空";
                        break;

                    // An unknown code for this supplier still yields a generic "unknown error"
                    // text, never an empty string.
                    default:
                        errorMessage = "不明错误";
                        break;
                }
            }
            else if (sup == "久宁短信")
            {
                // For the second supplier the codes are negative numbers held as strings, e.g.
                // "-4" gives the insufficient-balance text.
                switch (result)
                {
                    case "-2"://	账号/密码不正确
                        errorMessage = "账号/密码不正确";
                        break;

                    case "-4"://	余额不足支持本次发送
                        errorMessage = "余额不足支持本次发送";
                        break;

                    case "-5"://	数据格式错误
                        errorMessage = "数据格式错误";
                        break;

                    case "-6"://	参数有误
                        errorMessage = "参数有误";
                        break;

                    case "-7"://	权限受限
                        errorMessage = "权限受限";
                        break;

                    case "-8"://	流量控制错误
                        errorMessage = "流量控制错误";
                        break;

                    case "-9"://	扩展码权限错误
                        errorMessage = "扩展码权限错误";
                        break;

                    case "-10"://	内容长度长
                        errorMessage = "内容长度长";
                        break;

                    case "-11"://	内部数据库错误
                        errorMessage = "内部数据库错误";
                        break;

                    case "-12"://	序列号状态错误
                        errorMessage = "序列号状态错误";
                        break;

                    case "-14"://	服务器写文件失败
                        errorMessage = "服务器写文件失败";
                        break;

                    case "-17"://	没有权限
                        errorMessage = "没有权限";
                        break;

                    case "-19"://	禁止同时使用多个接口地址
                        errorMessage = "禁止同时使用多个接口地址";
                        break;

                    case "-20"://	相同手机号，相同内容重复提交
                        errorMessage = "相同手机号，相同内容重复提交";
                        break;

                    case "-22"://	Ip鉴权失败
                        errorMessage = "Ip鉴权失败";
                        break;

                    case "-23"://	缓存无此序列号信息
                        errorMessage = "缓存无此序列号信息";
                        break;

                    case "-601"://	序列号为空，参数错误
                        errorMessage = "序列号为空，参数错误";
                        break;

                    case "-602"://	序列号格式错误，参数错误
                        errorMessage = "序列号格式错误，参数错误";
                        break;

                    case "-603"://	密码为空，参数错误
                        errorMessage = "密码为空，参数错误";
                        break;

                    case "-604"://	手机号码为空，参数错误
                        errorMessage = "手机号码为空，参数错误";
                        break;

                    case "-605"://	内容为空，参数错误
                        errorMessage = "内容为空，参数错误";
                        break;

                    case "-606"://	ext长度大于9，参数错误
                        errorMessage = "ext长度大于9，参数错误";
                        break;

                    case "-607"://	参数错误 扩展码非数字
                        errorMessage = "参数错误 扩展码非数字";
                        break;

                    case "-608"://	参数错误 定时时间非日期格式
                        errorMessage = "参数错误 定时时间非日期格式";
                        break;

                    case "-609"://	rrid长度大于18,参数错误
                        errorMessage = "rrid长度大于18,参数错误";
                        break;

                    case "-610"://	参数错误 rrid非数字
                        errorMessage = "参数错误 rrid非数字";
                        break;

                    case "-611"://	参数错误 内容编码不符合规范
                        errorMessage = "参数错误 内容编码不符合规范";
                        break;

                    case "-623"://	手机个数与内容个数不匹配
                        errorMessage = "手机个数与内容个数不匹配";
                        break;

                    case "-624"://	扩展个数与手机个数数
                        errorMessage = "扩展个数与手机个数数";
                        break;

                    case "-625"://	定时时间个数与手机个数数不匹配
                        errorMessage = "定时时间个数与手机个数数不匹配";
                        break;

                    case "-626"://	rrid个数与手机个数数不匹配
                        errorMessage = "rrid个数与手机个数数不匹配";
                        break;

                    // Unlike the first supplier, an unmapped code here gives "", which looks the
                    // same as a supplier with no mapping at all.
                    default:
                        errorMessage = "";
                        break;
                }
            }
            // The result is either the mapped text or "", never null.
            return errorMessage;
        }

        /// <summary>
        /// Integer-code overload, covering four suppliers; each supplier uses its own success value
        /// (200, 1 or 0), and the second supplier always maps to "".
        /// </summary>
        public string getErrMsg(int result, string sup)
        {
            string errorMessage = "";
            if (sup == "三三得玖")
            {
                // 如果是200 则不用查看对应的状态码
                if (result != 200)
                {
                    // For the first supplier any value other than 200 gives this one message, e.g.
                    // 500 and 401 both map here.
                    errorMessage = "网络问题或用户名及密码不正确";
                }
            }
            else if (sup == "久宁短信")
            {
                // Whatever the code, the second supplier always yields "" in this overload.
                errorMessage = "";
            }
            else if (sup == "快易通")
            {
                // For the third supplier, 1 gives "", and -1 and any unlisted value give the same
                // network-problem text.
                switch (result)
                {
                    case 1:
                        errorMessage = "";
                        break;

                    case -1:
                        // The += appends to an empty string, so it has the same effect as a plain
                        // assignment.
                        errorMessage += "可能是网络问题";
                        break;

                    case -2:
                        errorMessage += "连接网址参数错误";
                        break;

                    case -3:
                        errorMessage += "连接网址的用户名及密码不对";
                        break;

                    default:
                        errorMessage += "可能是网络问题";
                        break;
                }
            }
            else if (sup == "吉信通")
            {
                // For the fourth supplier, 0 gives "" and -1 to -12 each have their own text, e.g.
                // -5 gives the phone-number-format message.
                switch (result)
                {
                    case 0:
                        errorMessage = "";
                        break;

                    case -1:
                        errorMessage = "当前账号余额不足";
                        break;

                    case -2:
                        errorMessage = "当前用户ID错误";
                        break;

                    case -3:
                        errorMessage = "当前密码错误";
                        break;

                    case -4:
                        errorMessage = "参数不够或参数内容的类型错误";
                        break;

                    case -5:
                        errorMessage = "手机号码格式不对";
                        break;

                    case -6:
                        errorMessage = "短信内容编码不对";
                        break;

                    case -7:
                        errorMessage = "短信内容含有敏感字符";
                        break;

                    case -8:
                        errorMessage = "无接收数据";
                        break;

                    case -9:
                        errorMessage = "系统维护中..";
                        break;

                    case -10:
                        errorMessage = "手机号码数量超长（100个/次 超100个请自行做循环）";
                        break;

                    case -11:
                        errorMessage = "短信内容超长（70个字符）";
                        break;

                    case -12:
                        errorMessage = "其它错误";
                        break;

                    // Any value outside 0 and -1 to -12, such as 1 or -13, gives the
                    // network-problem text.
                    default:
                        errorMessage = "可能是网络问题";
                        break;
                }
            }
            // A supplier string that matches none of the four branches returns "".
            return errorMessage;
        }
    }
}
