namespace EVMETOR.ESHOP5.Garnonix
{
    /// <summary>
    /// Marker interfaces of the shared POS models; the checkout program talks to the models through them.
    /// </summary>
    public interface It_rm_saleflow { }
    public interface It_rm_plan_master { }
    public interface It_rm_plan_master_extend { It_rm_plan_master PlanModel { get; } }
    public interface It_rm_vip_info { }
    public interface It_rm_vip_cls_discount { }
}
