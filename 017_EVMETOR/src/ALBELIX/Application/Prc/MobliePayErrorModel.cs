using EVMETOR.ESHOP5.Application.Core;
using System.Data.SqlClient;

namespace EVMETOR.ALBELIX.Application.Prc
{
    /// <summary>
    /// Row describing one failed mobile payment. Property names are lowercase and underscored as
    /// they stand, so they match the column names a query maps by name. The state is text, not a
    /// number: "0" means finished and "1" means waiting.
    /// </summary>
    public class MobliePayErrorModel
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int index { get; set; }
        /// <summary>
        /// 支付类型
        /// </summary>
        public string billtype { get; set; }

        /// <summary>
        /// 支付方式代码
        /// </summary>
        public string paymodeno { get; set; }
        /// <summary>
        /// 支付方式名称
        /// </summary>
        public string pay_name { get; set; }
        /// <summary>
        /// 单据号
        /// </summary>
        public string sheetno { get; set; }
        /// <summary>
        /// 外部交易号
        /// </summary>
        public string outtradeno { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal payamount { get; set; }
        /// <summary>
        /// 错误时间
        /// </summary>
        public string operdate { get; set; }
        /// <summary>
        /// 错误说明
        /// </summary>
        public string memo { get; set; }
        /// <summary>
        /// 0完成 1等待
        /// </summary>
        public string ch_state { get; set; }
    }
}
