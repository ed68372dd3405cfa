using PubPromotionFunc.Commen;

namespace EVMETOR.ESHOP5.Common
{
    public static class SIConverter
    {
        /// <summary>null 及 DBNull 为空串</summary>
        public static string TryStr(object obj)
        {
            return SIString.TryStr(obj);
        }
    }
}
