/*
 * Data class for one member message row, with one plain get-and-set property per column. Field
 * initializers give each new instance send_flag "0", change_amt 0 and an oper_date taken from the
 * clock when it is built. The other nullable amounts and the strings start null, and flow_id
 * starts at 0. A row saved with these defaults and oper_type "O" matches the filter VipStoredDAL
 * applies to mess_t_vip_message.
 */
using System;
namespace EVMETOR.AutoMess_SOLDABEX.Model
{
	public class mess_t_vip_message
	{
		public mess_t_vip_message()
		{}
		#region Model
		/// <summary>
		/// A decimal rather than a nullable one, so an unset id reads as 0. VipStoredDAL converts
		/// this column to nvarchar(20) text, and MessingModel carries flow ids as strings.
		/// </summary>
		private decimal _flow_id;
		private string _mess_type;
		private string _send_flag= "0";
		/// <summary>
		/// DateTime.Now is read when each instance is created, so a later save keeps the
		/// construction time unless oper_date is set again.
		/// </summary>
		private DateTime? _oper_date = DateTime.Now;
		private string _branch_no;
		private string _card_id;
		private string _card_type;
		private string _to_card_type;
		private string _father_card;
		private decimal? _giv_acc_num;
		private string _oper_type;
		private decimal? _change_amt = 0;
		private decimal? _savelist_amt;
		private string _flow_no;
		private string _item_no;
		private decimal? _acc_num;
		private decimal? _flow_amt;
		private string _send_year;
		private string _send_date;
		private string _card_little;
		private string _send_flag_wx;
		private string _mess;



		public decimal flow_id
		{
			set{ _flow_id=value;}
			get{return _flow_id;}
		}
		public string mess_type
		{
			set{ _mess_type=value;}
			get{return _mess_type;}
		}
		public string send_flag
		{
			set{ _send_flag=value;}
			get{return _send_flag;}
		}
		public DateTime? oper_date
		{
			set{ _oper_date=value;}
			get{return _oper_date;}
		}
		public string branch_no
		{
			set{ _branch_no=value;}
			get{return _branch_no;}
		}
		public string card_id
		{
			set{ _card_id=value;}
			get{return _card_id;}
		}
		public string card_type
		{
			set{ _card_type=value;}
			get{return _card_type;}
		}
		public string to_card_type
		{
			set{ _to_card_type=value;}
			get{return _to_card_type;}
		}
		public string father_card
		{
			set{ _father_card=value;}
			get{return _father_card;}
		}
		public decimal? giv_acc_num
		{
			set{ _giv_acc_num=value;}
			get{return _giv_acc_num;}
		}
		public string oper_type
		{
			set{ _oper_type=value;}
			get{return _oper_type;}
		}
		public decimal? change_amt
		{
			set{ _change_amt=value;}
			get{return _change_amt;}
		}
		public decimal? savelist_amt
		{
			set{ _savelist_amt=value;}
			get{return _savelist_amt;}
		}
		public string flow_no
		{
			set{ _flow_no=value;}
			get{return _flow_no;}
		}
		public string item_no
		{
			set{ _item_no=value;}
			get{return _item_no;}
		}
		public decimal? acc_num
		{
			set{ _acc_num=value;}
			get{return _acc_num;}
		}
		public decimal? flow_amt
		{
			set{ _flow_amt=value;}
			get{return _flow_amt;}
		}
		public string send_year
		{
			set{ _send_year=value;}
			get{return _send_year;}
		}
		public string send_date
		{
			set{ _send_date=value;}
			get{return _send_date;}
		}
		public string card_little
		{
			set{ _card_little=value;}
			get{return _card_little;}
		}
		public string send_flag_wx
		{
			set{ _send_flag_wx=value;}
			get{return _send_flag_wx;}
		}
		public string mess
		{
			set{ _mess=value;}
			get{return _mess;}
		}
		#endregion Model

	}
}
