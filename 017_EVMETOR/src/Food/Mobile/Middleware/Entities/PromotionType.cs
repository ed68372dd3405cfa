/*
 * Holds one row of OM_PromotionType, which pairs a PromotionNo with a TypeNo and has no other
 * columns; both are flagged as primary key, so a given pair can occur only once.
 */
using System;
using EVMETOR.Core.Data;
using EVMETOR.Core.Data.Mapping;

namespace EVMETOR.Food.Mobile.Middleware.Entities
{
    [Serializable]
    public class PromotionType : BaseEntity
    {
        public virtual string Promotionno { get; set; }
        public virtual string Typeno { get; set; }

        public PromotionType()
        { 
        }
    }
    
    public class PromotionTypeMap : EntityMappingConfiguration<PromotionType>
    {
        public PromotionTypeMap()
        {
            //Table
            this.Table("OM_PromotionType");
            //Column
            this.Property(entity => entity.Promotionno).HasColumnName("PromotionNo").HasMaxLength(16).HasPrimaryKey().AddToEntityMapping();
            // TypeNo allows up to 4 characters, against 16 for PromotionNo.
            this.Property(entity => entity.Typeno).HasColumnName("TypeNo").HasMaxLength(4).HasPrimaryKey().AddToEntityMapping();

            this.AddToEntityMapping();
        }
    }
}
