/*
 * Holds one promotion plan's settings: its range, rule and execution flags, its rule condition and
 * result expressions, a parameter dictionary, barcode and excluded-item lists, and year and
 * season. Every member is a plain stored value; nothing here parses the rule strings or checks the
 * flags against the codes in the summaries. Clone returns a shallow MemberwiseClone, so a copy
 * shares DicParm, BarDcm and ExcludeItem with the original. t_rm_plan_master_extend wraps one
 * instance of this class.
 */
using System;
using System.Collections.Generic;
using EVMETOR.ESHOP5.Garnonix;

namespace EVMETOR.MODEL
{
    [Serializable]
    public class t_rm_plan_master : It_rm_plan_master
    {
        #region Model
        private string _plan_no = string.Empty;
        private string _plan_name = string.Empty;
        private string _vip_type = string.Empty;
        /// <summary>
        /// A DateTime, so it reads DateTime.MinValue until assigned and is never null.
        /// </summary>
        private DateTime _confirm_date;
        
        private string _range_flag = string.Empty;
        private string _rule_flag = string.Empty;
        private string _rule_no = string.Empty;
        private string _rule_condition = string.Empty;
        private string _rule_result = string.Empty;
        /// <summary>
        /// Starts at "0" while the other flag and rule strings start empty, so a new plan already
        /// carries a plu_flag value.
        /// </summary>
        private string _plu_flag = "0";
       
        #endregion Model

        /// <summary>
        /// Starts at -1, so an instance that was never given a row reads a value that no zero-based
        /// row index takes.
        /// </summary>
        private int _row_id = -1;
        /// <summary>
        /// Created with the object, so DicParm is not null unless a caller assigns null; a repeated
        /// key passed to Add throws, while the indexer overwrites the old value.
        /// </summary>
        private Dictionary<string, string> _dicParm = new Dictionary<string, string>();
        private String _rule_para = String.Empty; //规则参数定义
        private String _other_para = String.Empty; //规则促销条件
        /// <summary>
        /// Public field behind BarDcm; reading or writing either one touches the same list, which
        /// starts null, unlike DicParm.
        /// </summary>
        public List<PalnBarCode> _barDcm;          //存的是当前规则下适合促销的条码（条码的处理单元货号的条码）
        /// <summary>
        /// 方案编号
        /// </summary>
        public string plan_no
        {
            set { _plan_no = value; }
            get { return _plan_no; }
        }
        /// <summary>
        /// 方案名称
        /// </summary>
        public string plan_name
        {
            set { _plan_name = value; }
            get { return _plan_name; }
        }

        public string vip_type
        {
            set { _vip_type = value; }
            get { return _vip_type; }
        }
        /// <summary>
        /// 确认时间
        /// </summary>
        public DateTime confirm_date
        {
            set { _confirm_date = value; }
            get { return _confirm_date; }
        }
       
        /// <summary>
        /// range_flag 范围标志 0:全场 1:商品(相关参数: item_no,sale_price,vip_price)
        /// 2:品类(cls_flag,cls_no) 3:彩码(color_no) 4:尺码(size_no) 
        /// 5:组合(cmbn_no)
        /// </summary>
        public string range_flag
        {
            set { _range_flag = value; }
            get { return _range_flag; }
        }
        /// <summary>
        /// 规则标志 0:无规则 1:有规则或规则表达式    ---看看有没有根据规则执行的方案
        /// </summary>           
        public string rule_flag
        {
            // This property reads and writes _rule_flag, its own field, separate from the
            // _rule_no field behind rule_no.
            set { _rule_flag = value; }
            get { return _rule_flag; }
        }
        /// <summary>
        /// 规则编号
        /// </summary>
        public string rule_no
        {
            set { _rule_no = value; }
            get { return _rule_no; }
        }
        /// <summary>
        /// 规则条件表达式
        /// </summary>
        public string rule_condition
        {
            set { _rule_condition = value; }
            get { return _rule_condition; }
        }
        /// <summary>
        /// 规则结果表达式
        /// </summary>
        public string rule_result
        {
            set { _rule_result = value; }
            get { return _rule_result; }
        }

        /// <summary>
        /// 方案执行标志 0:马上执行 1:PLU执行
        /// </summary>
        public string plu_flag
        {
            set { _plu_flag = value; }
            get { return _plu_flag; }
        }

        /// <summary>
        /// 方案行数
        /// </summary>
        public int row_id
        {
            set { _row_id = value; }
            get { return _row_id; }
        }

        /// <summary>
        /// 规则变量以及对应的值	
        /// </summary>
        public Dictionary<string, string> DicParm
        {
            set { _dicParm = value; }
            get { return _dicParm; }
        }


        public String rule_para
        {
            set { _rule_para = value; }
            get { return _rule_para; }
        }


        public String other_para
        {
            set { _other_para = value; }
            get { return _other_para; }
        }

        //执行时所用到的彩码总数。
        public List<PalnBarCode> BarDcm
        {
            set { _barDcm = value; }
            get { return _barDcm; }
        }

        private string _year_no = string.Empty;
        private string _season_id = string.Empty;
        public string year_no
        {
            get { return _year_no; }
            set { _year_no = value; }
        }
        public string season_id
        {
            get { return _season_id; }
            set { _season_id = value; }
        }
        /// <summary>
        /// Starts null, so code that iterates ExcludeItem has to check it or assign a list first.
        /// </summary>
        private List<t_rm_plan_exceptgoods> _excludeItem;
        public List<t_rm_plan_exceptgoods> ExcludeItem    //方案排除货号
        {
            get { return _excludeItem; }
            set { _excludeItem = value; }
        }
        /// <summary>
        /// MemberwiseClone copies value and string fields but keeps the same Dictionary and List
        /// references, so DicParm.Add or BarDcm.Clear on the clone also changes the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
