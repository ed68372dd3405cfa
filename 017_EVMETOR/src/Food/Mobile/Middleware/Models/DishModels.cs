using System;
using System.Collections.Generic;
using EVMETOR.Core.Data;
using EVMETOR.Core.Data.Mapping;

namespace EVMETOR.Food.Mobile.Middleware.Models
{
    /// <summary>
    /// 菜单上的一行：类别标题或菜品（多规格时 Spec 列出各规格）
    /// </summary>
    public class PageDishModel
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string TypeNo { get; set; }
        public string HalfFlag { get; set; }
        public string IsSuit { get; set; }
        public string DishSpec { get; set; }
        public decimal Price { get; set; }
        public decimal OldPrice { get; set; }
        public string Pic { get; set; }
        public string Desc { get; set; }
        public string Elect { get; set; }
        public string Unit { get; set; }
        public string IsWaterFee { get; set; }
        public string DiscountInfo { get; set; }
        public List<SpecModel> Spec { get; set; }
        public List<DishBehavior> Behaviors { get; set; }
        public List<DishPromotionModel> Promotions { get; set; }
    }

    public class SpecModel
    {
        public string Name { get; set; }
        public decimal Price { get; set; }
        public decimal OldPrice { get; set; }
        public string IsWaterFee { get; set; }
    }

    /// <summary>
    /// 菜品做法
    /// </summary>
    public class DishBehavior
    {
        public string DishNo { get; set; }
        public string BehaviorNo { get; set; }
        public string BehaviorName { get; set; }
        public string BehaviorTypeNo { get; set; }
        public string BehaviorTypeName { get; set; }
        public string MultiSelect { get; set; }
        public string QtyFlag { get; set; }
        public decimal AddPrice { get; set; }
        public decimal Count { get; set; }
    }

    /// <summary>
    /// 售罄菜品
    /// </summary>
    public class DishWarn
    {
        public string dishno { get; set; }
        public string spec { get; set; }
        public decimal numwarm { get; set; }
    }

    /// <summary>
    /// 茶位费菜品
    /// </summary>
    public class WaterTeeFee
    {
        public string BranchNo { get; set; }
        public string DishNo { get; set; }
        public string Spec { get; set; }
    }

    /// <summary>
    /// 套餐的一个可选菜品
    /// </summary>
    public class DishSuitItemModel
    {
        public string SuitNo { get; set; }
        public string SuitItem { get; set; }
        public string SuitItemName { get; set; }
        public decimal Num { get; set; }
        public int FlowId { get; set; }
        public string DishNo { get; set; }
        public string Spec { get; set; }
        public decimal PriceAdd { get; set; }
        public string Default { get; set; }
        public bool Choosed { get; set; }
        public int ChooseCount { get; set; }
    }

    /// <summary>
    /// 套餐的一个组合项：可选菜品与可选份数
    /// </summary>
    public class DishSuitOption
    {
        public string Index { get; set; }
        public decimal Count { get; set; }
        public List<DishSuitItemModel> SuitItems { get; set; } = new List<DishSuitItemModel>();
    }

    /// <summary>
    /// 门店一个菜品规格的特价或促销：每天的生效时段与生效的星期，Available 为此刻是否生效
    /// </summary>
    public abstract class DishTimedModel
    {
        public string ShopNo { get; set; }
        public string DishNo { get; set; }
        public string Spec { get; set; }
        public DateTime BeginTime { get; set; }
        public DateTime EndTime { get; set; }
        public string Sun { get; set; }
        public string Mon { get; set; }
        public string Tue { get; set; }
        public string Wed { get; set; }
        public string Thu { get; set; }
        public string Fri { get; set; }
        public string Sat { get; set; }
        public bool Available { get; set; }
    }

    public class SpecialPriceModel : DishTimedModel
    {
        public decimal Price { get; set; }
    }

    /// <summary>
    /// 菜品促销（买赠、换购）
    /// </summary>
    public class DishPromotionModel : DishTimedModel
    {
        public string SheetNo { get; set; }
        public decimal PriceAdd { get; set; }
        public string PromotionType { get; set; }
        public string SubDishNo { get; set; }
        public string SubDishSpec { get; set; }
        public string SubDishName { get; set; }
        public decimal SubDishNum { get; set; }
    }

    /// <summary>
    /// 整单促销方案，及其不参与的类别与满减明细
    /// </summary>
    public class PromotionModel
    {
        public string Promotionno { get; set; }
        public string Salename { get; set; }
        public string Remark { get; set; }
        public string Type { get; set; }
        public string Mflag { get; set; }
        public DateTime Begindate { get; set; }
        public DateTime Enddate { get; set; }
        public DateTime Begintime { get; set; }
        public DateTime Endtime { get; set; }
        public string Sun { get; set; }
        public string Mon { get; set; }
        public string Tue { get; set; }
        public string Wed { get; set; }
        public string Thu { get; set; }
        public string Fri { get; set; }
        public string Sat { get; set; }
        public string Member { get; set; }
        public string Membertypeno { get; set; }
        public List<string> ExcludeTypes { get; set; }
        public List<PromotionProModel> Details { get; set; }
    }

    public class PromotionProModel
    {
        public string Promotionno { get; set; }
        public int Id { get; set; }
        public decimal Amount { get; set; }
        public decimal Minus { get; set; }
        public string Projectno { get; set; }
    }

    public class PromotionTypeModel
    {
        public string Promotionno { get; set; }
        public string Typeno { get; set; }
    }

    /// <summary>
    /// 菜品图片（BD_DishPicture）
    /// </summary>
    public class DishPicture : BaseEntity
    {
        public virtual string Dishno { get; set; }
        public virtual byte[] Picture { get; set; }
    }

    public class DishPictureMap : EntityMappingConfiguration<DishPicture>
    {
        public DishPictureMap()
        {
            this.Table("BD_DishPicture");
            this.Property(entity => entity.Dishno).HasColumnName("ch_dishno").HasMaxLength(10).HasPrimaryKey().AddToEntityMapping();
            this.Property(entity => entity.Picture).HasColumnName("img_picture").HasRequired(isRequired: false).AddToEntityMapping();
            this.AddToEntityMapping();
        }
    }
}
