/*
 * Lists the products; the Description attribute holds each one's display name.
 */
using System.ComponentModel;

namespace EVMETOR.AutoMess_SOLDABEX.Model
{
    public enum EProducts
    {
        [Description("示例蛋糕店管理系统")]
        soldabex11
    }
}
