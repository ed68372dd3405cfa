using System;
using System.Net.Http;

namespace EVMETOR.Food.Mobile.Middleware.Models
{
    /// <summary>
    /// 请求上下文：商户、门店、桌台与客户端标识（来自查询串 evmetor_mno/sno/tno/uuid）
    /// </summary>
    public class ContextModel
    {
        public string MerchantNo { get; set; }
        public string ShopNo { get; set; }
        public string TableNo { get; set; }
        public string UUID { get; set; }
        public string NavigatorUrl { get; set; }
        public HttpRequestMessage Request { get; set; }
    }

    public class APIResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public object Data { get; set; }
    }

    /// <summary>
    /// 门店扫码点餐配置
    /// </summary>
    public class ConfigModel
    {
        public string Port { get; set; }
        public string ScanCodeShowType { get; set; } = "0";
        public string ScanCodePayWay { get; set; } = "0";
        public string ScanCodeFastFoodMode { get; set; } = "0";
        public string EvmetorPayMerchantCode { get; set; } = "";
        public string EvmetorPayMerchantSecret { get; set; } = "";
        public bool EnableEvmetorPay { get; set; } = true;
        public string ShopMode { get; set; }
        public bool VersionCheck { get; set; }
        public string VersionMessage { get; set; }
        public string UUID { get; set; }
    }

    /// <summary>
    /// 点菜页面上各桌台成员之间经 web socket 同步的消息
    /// </summary>
    public class WebSocketMessage
    {
        public string TableSessionId { get; set; }
        public string UserIdentity { get; set; }
        public string OtherUi { get; set; }
        public string DishNo { get; set; }
        public bool FirstLink { get; set; }
        public bool Clear { get; set; }
        public bool SubmitOrder { get; set; }
    }

    /// <summary>
    /// 接口可以直接告诉客户的错误
    /// </summary>
    public class APIMessageException : Exception
    {
        public APIMessageException(string message) : base(message) { }
    }

    /// <summary>
    /// 商户的扫码点餐已停用
    /// </summary>
    public class MerchantStopException : APIMessageException
    {
        public MerchantStopException(string message) : base(message) { }
    }
}
