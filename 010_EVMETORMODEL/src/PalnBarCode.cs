/*
 * Pairs an item_no with a BarCode, both null until set; t_rm_plan_master holds a list of these
 * through BarDcm and its public _barDcm field.
 */
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace EVMETOR.MODEL
{
    public class PalnBarCode
    {
        /// <summary>
        /// 处理码
        /// </summary>
        private string _item_no;
        /// <summary>
        /// 条码
        /// </summary>
        private string _barCode;

        public string item_no
        {
            get { return _item_no; }
            set { _item_no = value; }
        }

        public string BarCode
        {
            get { return _barCode; }
            set { _barCode = value; }
        }
    }
}
