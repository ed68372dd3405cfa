using System;
using System.Windows.Forms;
using EVMETOR.MODEL;

namespace PubPromotionFunc.Implement
{
    /// <summary>
    /// 条码选择接口
    /// </summary>
    public interface IBarCodeSelect:IForm
    {
        /// <summary>
        /// 商品条码
        /// </summary>
        string ItemBarCode { get; }
        /// <summary>
        /// 生产日期
        /// </summary>
        DateTime ProduceDate { get; }
        /// <summary>
        /// 失效日期
        /// </summary>
        DateTime ValidDate { get; }
        /// <summary>
        /// 一批次，一个区间的计算
        /// </summary>
        /// <returns></returns>
        int GetBatchCount();
        /// <summary>
        /// Validates that the selection forms a single batch.
        /// </summary>
        bool OneBatchVerification();
    }
}
