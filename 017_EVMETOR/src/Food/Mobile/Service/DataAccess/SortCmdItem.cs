using System;
using System.Data.Common;
using EVMETOR.Core.Data.Flying;

namespace EVMETOR.Food.Mobile.Service.DataAccess
{
    /// <summary>
    /// 支付订单关联到其他的数据库的订单一起支付
    /// </summary>
    public class SortCmdItem
    {
        /// <summary>
        /// Defaults to 1 so a new item lands after its reference position unless set otherwise.
        /// </summary>
        public SortCmdItem()
        {
            AddRandom = 1;
        }
        /// <summary>
        /// 添加到的位置
        /// </summary>
        public float Index { get; set; }
        /// <summary>
        /// 执行的语句
        /// </summary>
        public string CmdText { get; set; }
        /// <summary>
        /// sql参数
        /// </summary>
        public DbParameter[] Params { get; set; }
        /// <summary>
        /// 当前位置相对的要添加多少，0.1（表受影响的sql执行后，此表排序后还在最后）0（第一条结果）14（第15条记录）
        /// </summary>
        public float AddRandom { get; set; }
    }
}
