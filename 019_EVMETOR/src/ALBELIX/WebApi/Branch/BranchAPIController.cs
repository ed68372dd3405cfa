/*
 * Web API endpoints for branch-side calls: a connection probe and an endpoint that saves, updates
 * the status of, or deletes an output-item record. SaveOutItemData checks the required fields,
 * then picks a BranchAPIAppService operation by status. The service object it uses is its own
 * field, separate from the one handed to the base class, which KZAS exposes. Failures are logged
 * with the serialized request and returned as IResult with State false.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using EVMETOR.ALBELIX.Application;
using EVMETOR.ALBELIX.Application.Branch;
using EVMETOR.ALBELIX.Application.BranchModel;
using EVMETOR.ESHOP5.Common;
using EVMETOR.ESHOP5.Domain.Admin.Implement;
using System;
using System.Web.Http;


namespace EVMETOR.ALBELIX.WebApi.Branch
{
    /// <summary>
    /// 供应链分店API控制器
    /// </summary>
    public class BranchAPIController : BaseController
    {
        /// <summary>
        /// Only the parameterless constructor sets this field; with the other constructor it stays
        /// null.
        /// </summary>
        private EVMETOR.ESHOP5.Domain.Admin.Contract.ISysSettingService _sysSetSRV;
        IResult ir = new IResult();
        /// <summary>
        /// This is a separate object from BaseAS. SaveOutItemData calls this instance, while KZAS
        /// and inherited actions use the one given to the base constructor.
        /// </summary>
        BranchAPIAppService _apiService = new BranchAPIAppService();
        /// <summary>
        /// 构造函数
        /// </summary>
        public BranchAPIController() : base(new BranchAPIAppService())
        {
            _sysSetSRV = new EVMETOR.ESHOP5.Domain.Admin.Implement.SysSettingService();
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="appSrv">扩展应用服务对象</param>
        public BranchAPIController(BranchAPIAppService appSrv) : base(appSrv)
        {
        }

        /// <summary>
        /// 扩展应用服务对象
        /// </summary>
        protected BranchAPIAppService KZAS
        {
            get
            {
                // The cast holds because both constructors pass a BranchAPIAppService to the base.
                return (BranchAPIAppService)BaseAS;
            }
        }

        /// <summary>
        /// 测试接口服务是否连接成功
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HttpGet]
        public IResult TestConnection()
        {
            IResult ir = new IResult();
            try
            {
                // Fixed reply with Code 200; nothing is checked beyond the request reaching this
                // action.
                ir.State = true;
                ir.Code = 200;
                ir.Msg = "操作成功";
                return ir;
            }
            catch (Exception ex)
            {
                ir.Code = 1;
                ir.Msg = ex.Message;
                return ir;
            }
        }

        /// <summary>
        /// 保存出品数据
        /// </summary>
        /// <param name="data">参数</param>
        /// <returns></returns>
        [HttpPost]
        public IResult SaveOutItemData([FromBody] CallItemModel data)
        {
            IResult ir = new IResult();
            try
            {
                // Checks run in this order: body, branch_no, order_no, show_no. The first missing
                // value decides the message, and empty strings count as missing.
                if (data == null)
                {
                    ir.State = false;
                    ir.Msg = "输入参数错误";
                    return ir;
                }
                if (string.IsNullOrEmpty(data.branch_no))
                {
                    ir.State = false;
                    ir.Msg = "传入参数异常：门店编码为空";
                    return ir;
                }
                if (string.IsNullOrEmpty(data.order_no))
                {
                    ir.State = false;
                    ir.Msg = "传入参数异常：订单号为空";
                    return ir;
                }
                if (string.IsNullOrEmpty(data.show_no))
                {
                    ir.State = false;
                    ir.Msg = "传入参数异常：取餐号为空";
                    return ir;
                }
                // status 1 saves and 2 updates the status. Any other value, including 0 or a
                // missing status, deletes the output item.
                if (data.status == 1)//出品
                {
                    ir = _apiService.SaveOutItemData(data);
                }
                else if (data.status == 2)//完结
                {
                    ir = _apiService.UpdateOutItemStatus(data);
                }
                else //撤单
                {
                    ir = _apiService.DeleteOutItem(data);
                }
                return ir;
            }
            catch (Exception ex)
            {

                // The full payload is serialized into the log next to the exception. data is
                // checked for null again here so that building the log line cannot itself throw.
                Logger.Error(string.Format("######保存出品数据异常：data:{0} \r\n error:{1}"
                    , data == null ? "空" : JsonConvert.SerializeObject(data),
                    ex.ToString()));
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }


    }
}
