namespace EVMETOR.ISHOP4.BLL.Dcm
{
    using EVMETOR.ISHOP4.DAL.Dcm;
    using System.Data;
    using EVMETOR.Common;

    /// <summary>
    /// POS打印BLL
    /// </summary>
    public class PosPrintSetBll
    {
        /// <summary>
        /// Each PosPrintSetBll creates and owns its own DAL instance.
        /// </summary>
        private PosPrintSetDal _dal = new PosPrintSetDal();

        /// <summary>
        /// 获取打印设置信息
        /// </summary>
        /// <param name="branch_no"></param>
        /// <returns></returns>
        public DataTable GetPrintSetInfo(string branch_no)
        {
            return _dal.GetPrintSetInfo(branch_no);
        }

        /// <summary>
        /// 保存打印设置信息
        /// </summary>
        /// <param name="branch_no"></param>
        /// <param name="printType"></param>
        /// <param name="comNo"></param>
        /// <param name="printerName"></param>
        /// <param name="cutPaperOrder"></param>
        public void SavePrintSetInfo( string branch_no, string printType, string comNo, string printerName, string cutPaperOrder)
        {
            // All five values pass through as strings; nothing here checks the format of comNo,
            // printerName or cutPaperOrder.
            _dal.SavePrintSetInfo( branch_no, printType, comNo, printerName, cutPaperOrder);
        }
    }
}
