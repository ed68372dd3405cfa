/*
 * Pairs a vip_type and cls_no with a cls_name and a decimal discount, all plain settable
 * properties without defaults.
 */
using System;
using EVMETOR.ESHOP5.Garnonix;

namespace EVMETOR.MODEL
{
	///<summary>会员级别品类折扣</summary>
	[Serializable]
	public class t_rm_vip_cls_discount:It_rm_vip_cls_discount
	{
		public string vip_type { get; set; }
		public string cls_no { get; set; }
        public string cls_name { get; set; }
		public decimal discount { get; set; }
	}
}
