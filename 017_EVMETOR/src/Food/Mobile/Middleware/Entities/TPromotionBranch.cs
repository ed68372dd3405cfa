/*
 * Holds one row of cybr_bt_promotion_branch and maps it with the same shape as PromotionShop.
 * BranchNo (4 characters) and PromotionNo (16) are both flagged as primary key, and Trans is a
 * required one-character column.
 */
using System;
using EVMETOR.Core.Data;
using EVMETOR.Core.Data.Mapping;

namespace EVMETOR.Food.Mobile.Middleware.Entities
{
    [Serializable]
    public class TPromotionBranch : BaseEntity
    {
        public virtual string Branchno { get; set; }
        public virtual string Promotionno { get; set; }
        public virtual string Trans { get; set; }

        public TPromotionBranch()
        { 
        }
    }
    
    public class TPromotionBranchMap : EntityMappingConfiguration<TPromotionBranch>
    {
        public TPromotionBranchMap()
        {
            //Table
            this.Table("cybr_bt_promotion_branch");
            //Column
            this.Property(entity => entity.Branchno).HasColumnName("BranchNo").HasMaxLength(4).HasPrimaryKey().AddToEntityMapping();
            this.Property(entity => entity.Promotionno).HasColumnName("PromotionNo").HasMaxLength(16).HasPrimaryKey().AddToEntityMapping();
            // The only non-key column; it is required, so every row must carry a value.
            this.Property(entity => entity.Trans).HasColumnName("Trans").HasRequired().HasMaxLength(1).AddToEntityMapping();

            this.AddToEntityMapping();
        }
    }
}
