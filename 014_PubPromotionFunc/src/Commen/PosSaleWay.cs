/*
 * Enumerates the two sale directions, sale and return, as fixed integer values.
 */
namespace PubPromotionFunc.Commen
{
    /// <summary>
    /// 销售方式
    /// </summary>
    public enum PosSaleWay : int
    {
        Sale = 65,
        Return = 66,
    }
}
