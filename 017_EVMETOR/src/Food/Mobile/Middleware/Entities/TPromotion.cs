/*
 * Holds one promotion header row and maps it onto the cybr_bt_promotion table. TPromotion has the
 * same properties, types and lengths as Promotion. Its map points at a different table and binds
 * four properties to differently named columns: Begindate and Enddate to DBegin and DEnd, and
 * Begintime and Endtime to SBegin and SEnd. The constructor keys the table on PromotionNo, marks
 * Remark, MemberTypeNo, Auditor and AuditDate as not required and every other non-key column as
 * required. Since the types match, code that copies between Promotion and TPromotion can assign
 * property by property without conversion.
 */
using System;
using EVMETOR.Core.Data;
using EVMETOR.Core.Data.Mapping;

namespace EVMETOR.Food.Mobile.Middleware.Entities
{
    [Serializable]
    public class TPromotion : BaseEntity
    {
        /// <summary>
        /// Key of the table, at most 16 characters, mapped to the PromotionNo column.
        /// </summary>
        public virtual string Promotionno { get; set; }
        public virtual string Salename { get; set; }
        public virtual string Remark { get; set; }
        public virtual string Type { get; set; }
        public virtual string Mflag { get; set; }
        /// <summary>
        /// Mapped to DBegin and DEnd rather than BeginDate and EndDate; not nullable, so unset
        /// values stay at DateTime.MinValue.
        /// </summary>
        public virtual DateTime Begindate { get; set; }
        public virtual DateTime Enddate { get; set; }
        /// <summary>
        /// Mapped to SBegin and SEnd; like the dates, these are required DateTime values with
        /// length 8.
        /// </summary>
        public virtual DateTime Begintime { get; set; }
        public virtual DateTime Endtime { get; set; }
        /// <summary>
        /// Seven required one-character weekday columns, the same as in Promotion.
        /// </summary>
        public virtual string Sun { get; set; }
        public virtual string Mon { get; set; }
        public virtual string Tue { get; set; }
        public virtual string Wed { get; set; }
        public virtual string Thu { get; set; }
        public virtual string Fri { get; set; }
        public virtual string Sat { get; set; }
        public virtual string Member { get; set; }
        /// <summary>
        /// Required int with length 4 in the map; it is 0 until set.
        /// </summary>
        public virtual int Day { get; set; }
        public virtual string Birthday { get; set; }
        public virtual string Stopflag { get; set; }
        /// <summary>
        /// Optional and up to 6 characters, so null is accepted.
        /// </summary>
        public virtual string Membertypeno { get; set; }
        public virtual string Fav { get; set; }
        public virtual string More { get; set; }
        public virtual string State { get; set; }
        public virtual string Operatorid { get; set; }
        public virtual DateTime Operatedate { get; set; }
        public virtual string Auditor { get; set; }
        /// <summary>
        /// Nullable to match the not-required AuditDate column.
        /// </summary>
        public virtual DateTime? Auditdate { get; set; }

        /// <summary>
        /// Empty constructor; no property is given a value, so required string columns stay null
        /// until set.
        /// </summary>
        public TPromotion()
        { 
        }
    }
    
    /// <summary>
    /// Column configuration for TPromotion; only the table name and the four date and time column
    /// names differ from PromotionMap.
    /// </summary>
    public class TPromotionMap : EntityMappingConfiguration<TPromotion>
    {
        public TPromotionMap()
        {
            //Table
            this.Table("cybr_bt_promotion");
            //Column
            this.Property(entity => entity.Promotionno).HasColumnName("PromotionNo").HasMaxLength(16).HasPrimaryKey().AddToEntityMapping();
            this.Property(entity => entity.Salename).HasColumnName("SaleName").HasRequired().HasMaxLength(50).AddToEntityMapping();
            this.Property(entity => entity.Remark).HasColumnName("Remark").HasRequired(isRequired: false).HasMaxLength(50).AddToEntityMapping();
            this.Property(entity => entity.Type).HasColumnName("Type").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.Mflag).HasColumnName("Mflag").HasRequired().HasMaxLength(1).AddToEntityMapping();
            // These four lines are where this map departs from PromotionMap: DBegin, DEnd, SBegin
            // and SEnd replace the names BeginDate, EndDate, BeginTime and EndTime.
            this.Property(entity => entity.Begindate).HasColumnName("DBegin").HasRequired().HasMaxLength(8).AddToEntityMapping();
            this.Property(entity => entity.Enddate).HasColumnName("DEnd").HasRequired().HasMaxLength(8).AddToEntityMapping();
            this.Property(entity => entity.Begintime).HasColumnName("SBegin").HasRequired().HasMaxLength(8).AddToEntityMapping();
            this.Property(entity => entity.Endtime).HasColumnName("SEnd").HasRequired().HasMaxLength(8).AddToEntityMapping();
            this.Property(entity => entity.Sun).HasColumnName("Sun").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.Mon).HasColumnName("Mon").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.Tue).HasColumnName("Tue").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.Wed).HasColumnName("Wed").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.Thu).HasColumnName("Thu").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.Fri).HasColumnName("Fri").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.Sat).HasColumnName("Sat").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.Member).HasColumnName("Member").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.Day).HasColumnName("Day").HasRequired().HasMaxLength(4).AddToEntityMapping();
            this.Property(entity => entity.Birthday).HasColumnName("Birthday").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.Stopflag).HasColumnName("StopFlag").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.Membertypeno).HasColumnName("MemberTypeNo").HasRequired(isRequired: false).HasMaxLength(6).AddToEntityMapping();
            this.Property(entity => entity.Fav).HasColumnName("Fav").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.More).HasColumnName("More").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.State).HasColumnName("State").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.Operatorid).HasColumnName("OperatorId").HasRequired().HasMaxLength(7).AddToEntityMapping();
            this.Property(entity => entity.Operatedate).HasColumnName("OperateDate").HasRequired().HasMaxLength(8).AddToEntityMapping();
            this.Property(entity => entity.Auditor).HasColumnName("Auditor").HasRequired(isRequired: false).HasMaxLength(7).AddToEntityMapping();
            this.Property(entity => entity.Auditdate).HasColumnName("AuditDate").HasRequired(isRequired: false).HasMaxLength(8).AddToEntityMapping();

            // Closing call on the whole map after all columns have been added.
            this.AddToEntityMapping();
        }
    }
}
