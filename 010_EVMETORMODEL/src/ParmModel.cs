/*
 * Describes one operand of a LogicalExpression: a type number, a code number, the raw source text
 * and the flags IsQty, IsAmt and IsN. All strings start empty and all flags false, so an unset
 * operand is blank rather than null.
 */
namespace EVMETOR.MODEL
{
    public class ParmModel
    {
        #region
        private string _typeNo = string.Empty;
        private string _codeNo = string.Empty;
        private string _sourceStr = string.Empty;
        /// <summary>
        /// Nothing here keeps the three flags exclusive; a caller can set more than one at once,
        /// and the class never checks them.
        /// </summary>
        private bool _isQty = false;
        private bool _isAmt = false;
        private bool _isN = false;

        /// <summary>
        /// 参数大项
        /// </summary>
        public string TypeNo
        {
            get { return _typeNo; }
            set { _typeNo = value; }
        }
        public string CodeNo
        {
            get { return _codeNo; }
            set { _codeNo = value; }
        }
        /// <summary>
        /// 累计数量
        /// </summary>
        public bool IsQty
        {
            get { return _isQty; }
            set { _isQty = value; }
        }
        /// <summary>
        /// 累计金额
        /// </summary>
        public bool IsAmt
        {
            get { return _isAmt; }
            set { _isAmt = value; }
        }
        /// <summary>
        /// 数值
        /// </summary>
        public bool IsN
        {
            get { return _isN; }
            set { _isN = value; }
        }

        public string SourceStr
        {
            get { return _sourceStr; }
            set { _sourceStr = value; }
        }
        #endregion
    }
}
