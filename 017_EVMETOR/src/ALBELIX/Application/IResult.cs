using EVMETOR.ESHOP5.Entity;

namespace EVMETOR.ALBELIX.Application
{
    /// <summary>
    /// 接口结果：State 默认成功，失败时 Msg 说明原因
    /// </summary>
    public class IResult
    {
        public bool State { get; set; } = true;
        public string Msg { get; set; }
        public int Code { get; set; }
        public object Data { get; set; }
    }

    public class IResult<T> : IResult
    {
        public IResult(T data)
        {
            Data = data;
        }
    }

    public class IRData<T>
    {
        public IRData(T data)
        {
            Data = data;
        }

        public T Data { get; set; }
    }

    /// <summary>
    /// 接口结果：StateCode 为 true 时成功
    /// </summary>
    public class ResponseModel
    {
        public bool StateCode { get; set; }
        public string Msg { get; set; }
        public object Data { get; set; }
    }

    /// <summary>
    /// 取餐大屏出品单及其订单的成交时间
    /// </summary>
    public class tBsgMaster : t_bsg_master
    {
        public System.DateTime? dealtime { get; set; }
    }

    /// <summary>
    /// 事务中的一条语句（DBHelper.ExecuteSqlTran）
    /// </summary>
    public class SqlTranParm
    {
        public string CommandText { get; set; }
        public object Parameters { get; set; }
        public EffentNextType EffentNextType { get; set; }
    }
}
