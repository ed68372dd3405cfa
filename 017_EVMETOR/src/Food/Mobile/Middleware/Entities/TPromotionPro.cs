/*
 * Holds one row of cybr_bt_promotion_pro and maps it like PromotionPro. PromotionNo and Id are
 * both flagged as primary key, and Amount and Minus are required decimals.
 */
using System;
using EVMETOR.Core.Data;
using EVMETOR.Core.Data.Mapping;

namespace EVMETOR.Food.Mobile.Middleware.Entities
{
    [Serializable]
    public class TPromotionPro : BaseEntity
    {
        public virtual string Promotionno { get; set; }
        /// <summary>
        /// Id together with PromotionNo forms the key, so one promotion may have many rows.
        /// </summary>
        public virtual int Id { get; set; }
        public virtual decimal Amount { get; set; }
        public virtual decimal Minus { get; set; }
        public virtual string Projectno { get; set; }

        public TPromotionPro()
        { 
        }
    }
    
    public class TPromotionProMap : EntityMappingConfiguration<TPromotionPro>
    {
        public TPromotionProMap()
        {
            //Table
            this.Table("cybr_bt_promotion_pro");
            //Column
            this.Property(entity => entity.Promotionno).HasColumnName("PromotionNo").HasMaxLength(16).HasPrimaryKey().AddToEntityMapping();
            this.Property(entity => entity.Id).HasColumnName("Id").HasMaxLength(4).HasPrimaryKey().AddToEntityMapping();
            this.Property(entity => entity.Amount).HasColumnName("Amount").HasRequired().HasMaxLength(9).AddToEntityMapping();
            this.Property(entity => entity.Minus).HasColumnName("Minus").HasRequired().HasMaxLength(9).AddToEntityMapping();
            // ProjectNo allows up to 16 characters here, against 3 in PromotionProMap; check
            // lengths when moving values between the two.
            this.Property(entity => entity.Projectno).HasColumnName("ProjectNo").HasRequired(isRequired: false).HasMaxLength(16).AddToEntityMapping();

            this.AddToEntityMapping();
        }
    }
}
