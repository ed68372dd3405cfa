/*
 * Wraps a t_rm_plan_master together with a decimal has_spe_price and an our_no string, and exposes
 * the plan as PlanModel both directly and through It_rm_plan_master_extend.
 */
using System;
using EVMETOR.ESHOP5.Garnonix;

namespace EVMETOR.MODEL
{
    [Serializable]
    public class t_rm_plan_master_extend:It_rm_plan_master_extend,ICloneable
    {
        private t_rm_plan_master _master = new t_rm_plan_master();
        public t_rm_plan_master PlanModel
        {
            get { return _master; }
            set { _master = value; }
        }
        /// <summary>
        /// Explicit interface member that returns the same PlanModel instance typed as
        /// It_rm_plan_master; through the interface it has no setter.
        /// </summary>
        It_rm_plan_master It_rm_plan_master_extend.PlanModel
        {
            get { return PlanModel; } 
        }
        private decimal _has_pre_price;
        /// <summary>
        /// 当价格参数中价格指对应方案中价格的  
        /// </summary>
        public decimal has_spe_price
        {
            get { return _has_pre_price; }
            set { _has_pre_price = value; }
        }
        private string _our_no = string.Empty;
        public string our_no
        {
            set { _our_no = value; }
            get { return _our_no; }
        }
        /// <summary>
        /// Shallow copy: the clone's PlanModel is the same t_rm_plan_master object, so editing plan
        /// fields through either copy changes both.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
