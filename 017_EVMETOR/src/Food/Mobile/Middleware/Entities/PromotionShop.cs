/*
 * Holds one row of OM_PromotionShop and maps it. BranchNo (4 characters) and PromotionNo (16) are
 * both flagged as primary key, so each branch and promotion pair appears once, and Trans is a
 * required one-character column.
 */
using System;
using EVMETOR.Core.Data;
using EVMETOR.Core.Data.Mapping;

namespace EVMETOR.Food.Mobile.Middleware.Entities
{
    [Serializable]
    public class PromotionShop : BaseEntity
    {
        public virtual string Branchno { get; set; }
        public virtual string Promotionno { get; set; }
        public virtual string Trans { get; set; }

        public PromotionShop()
        { 
        }
    }
    
    public class PromotionShopMap : EntityMappingConfiguration<PromotionShop>
    {
        public PromotionShopMap()
        {
            //Table
            this.Table("OM_PromotionShop");
            //Column
            this.Property(entity => entity.Branchno).HasColumnName("BranchNo").HasMaxLength(4).HasPrimaryKey().AddToEntityMapping();
            this.Property(entity => entity.Promotionno).HasColumnName("PromotionNo").HasMaxLength(16).HasPrimaryKey().AddToEntityMapping();
            // Trans is the only non-key column and must be set on every row.
            this.Property(entity => entity.Trans).HasColumnName("Trans").HasRequired().HasMaxLength(1).AddToEntityMapping();

            this.AddToEntityMapping();
        }
    }
}
