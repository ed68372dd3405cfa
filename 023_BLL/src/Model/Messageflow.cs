/*
 * Carries one message-flow record as a serializable object: member number, card group and mobile,
 * then the message text, operator and send date. Every property passes straight through to its
 * private field, with no checks or conversions.
 */
using System;

namespace EVMETOR.AutoMess_SOLDABEX.Model
{
    /// <summary>
    /// Runtime serialization of this type copies the private backing fields declared below, so
    /// renaming those fields changes the serialized form.
    /// </summary>
    [Serializable]
    public class Messageflow
    {
        /// <summary>
        /// The empty public constructor keeps a parameterless way to create the type for code that
        /// builds it without arguments.
        /// </summary>
        public Messageflow()
        { }
        #region Model
        /// <summary>
        /// flow_id is a non-nullable decimal, so a record that has not been given one reads as 0.
        /// </summary>
        private decimal _flow_id;
        private string _cust_no;
        private string _group_no;
        private string _mobile;
        private string _oper_id;
        /// <summary>
        /// The two dates are nullable, so a missing date stays null instead of turning into
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _oper_date;
        private DateTime? _send_date;
        private string _mess;
        private string _region;
        /// <summary>
        /// card_id is the only string that starts as an empty string; the other strings start as
        /// null. Assigning null through the setter still replaces the empty default.
        /// </summary>
        private string _card_id = "";
        /// <summary>
        /// mess_id is nullable, unlike flow_id, so a record may leave it null.
        /// </summary>
        private decimal? _mess_id;
        private string _memo;
        private string _cust_name;
        public string card_id
        {
            set { _card_id = value; }
            get { return _card_id; }
        }
        /// <summary>
        /// 自动编号
        /// </summary>
        public decimal flow_id
        {
            set { _flow_id = value; }
            get { return _flow_id; }
        }
        /// <summary>
        /// 会员号
        /// </summary>
        public string cust_no
        {
            set { _cust_no = value; }
            get { return _cust_no; }
        }
        /// <summary>
        /// 卡群号
        /// </summary>
        public string group_no
        {
            set { _group_no = value; }
            get { return _group_no; }
        }
        /// <summary>
        /// 手机
        /// </summary>
        public string mobile
        {
            set { _mobile = value; }
            get { return _mobile; }
        }
        /// <summary>
        /// 操作人号
        /// </summary>
        public string oper_id
        {
            set { _oper_id = value; }
            get { return _oper_id; }
        }
        /// <summary>
        /// 操作日期
        /// </summary>
        public DateTime? oper_date
        {
            set { _oper_date = value; }
            get { return _oper_date; }
        }
        /// <summary>
        /// 开始发送日
        /// </summary>
        public DateTime? send_date
        {
            set { _send_date = value; }
            get { return _send_date; }
        }
        /// <summary>
        /// 短信内容
        /// </summary>
        public string mess
        {
            set { _mess = value; }
            get { return _mess; }
        }
        /// <summary>
        /// 发送地区
        /// </summary>
        public string region
        {
            set { _region = value; }
            get { return _region; }
        }
        /// <summary>
        /// 回馈方案号
        /// </summary>
        public decimal? mess_id
        {
            set { _mess_id = value; }
            get { return _mess_id; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string memo
        {
            set { _memo = value; }
            get { return _memo; }
        }
        /// <summary>
        /// 客户姓名
        /// </summary>
        public string cust_name
        {
            set { _cust_name = value; }
            get { return _cust_name; }
        }
        #endregion Model

    }
}
