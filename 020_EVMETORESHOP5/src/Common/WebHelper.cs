using EVMETOR.ESHOP5.PublicComponent;

namespace EVMETOR.ESHOP5.Common
{
    /// <summary>
    /// 连接类型：普通或险资
    /// </summary>
    public enum EnumConType
    {
        Normal,
        Insurance
    }

    public static class WebHelper
    {
        /// <summary>
        /// 当前登录会话的连接类型，未登录时为普通
        /// </summary>
        public static EnumConType GetConType()
        {
            GlobalVar gvar = GlobalContext.Gvar;
            return gvar == null ? EnumConType.Normal : gvar.ConType;
        }
    }
}
