/*
 * Holds one row of OM_PromotionPro, which shares the PromotionNo column of OM_Promotion, and maps
 * its five columns. PromotionNo and Id are both flagged as primary key, so a row is identified by
 * the pair. Amount and Minus are required decimals, and ProjectNo is optional with at most 3
 * characters.
 */
using System;
using EVMETOR.Core.Data;
using EVMETOR.Core.Data.Mapping;

namespace EVMETOR.Food.Mobile.Middleware.Entities
{
    [Serializable]
    public class PromotionPro : BaseEntity
    {
        public virtual string Promotionno { get; set; }
        public virtual int Id { get; set; }
        public virtual decimal Amount { get; set; }
        public virtual decimal Minus { get; set; }
        public virtual string Projectno { get; set; }

        public PromotionPro()
        { 
        }
    }
    
    public class PromotionProMap : EntityMappingConfiguration<PromotionPro>
    {
        public PromotionProMap()
        {
            //Table
            this.Table("OM_PromotionPro");
            //Column
            this.Property(entity => entity.Promotionno).HasColumnName("PromotionNo").HasMaxLength(16).HasPrimaryKey().AddToEntityMapping();
            // Second key column: together with PromotionNo it lets one promotion have several
            // rows, told apart by Id.
            this.Property(entity => entity.Id).HasColumnName("Id").HasMaxLength(4).HasPrimaryKey().AddToEntityMapping();
            this.Property(entity => entity.Amount).HasColumnName("Amount").HasRequired().HasMaxLength(9).AddToEntityMapping();
            this.Property(entity => entity.Minus).HasColumnName("Minus").HasRequired().HasMaxLength(9).AddToEntityMapping();
            this.Property(entity => entity.Projectno).HasColumnName("ProjectNo").HasRequired(isRequired: false).HasMaxLength(3).AddToEntityMapping();

            this.AddToEntityMapping();
        }
    }
}
