/*
 * Holds one promotion header row and maps it onto the OM_Promotion table. Promotion carries a name
 * and remark and one-character codes such as Type, Mflag, State and StopFlag. It also has a date
 * range, a time range, a one-character column for each weekday, member and birthday settings, and
 * operator and audit details. The constructor of PromotionMap names the table and keys it on
 * PromotionNo. It marks Remark, MemberTypeNo, Auditor and AuditDate as not required and every
 * other non-key column as required, and gives each column a maximum length. OM_PromotionPro,
 * OM_PromotionShop and OM_PromotionType all carry the same PromotionNo column with the same length
 * of 16.
 */
using System;
using EVMETOR.Core.Data;
using EVMETOR.Core.Data.Mapping;

namespace EVMETOR.Food.Mobile.Middleware.Entities
{
    [Serializable]
    public class Promotion : BaseEntity
    {
        /// <summary>
        /// Property names differ in case from their columns here (Promotionno maps to PromotionNo);
        /// the map decides the column, not the name. The key is at most 16 characters.
        /// </summary>
        public virtual string Promotionno { get; set; }
        public virtual string Salename { get; set; }
        public virtual string Remark { get; set; }
        public virtual string Type { get; set; }
        public virtual string Mflag { get; set; }
        /// <summary>
        /// Four required DateTime values (Begindate, Enddate, Begintime, Endtime) mapped to
        /// BeginDate, EndDate, BeginTime and EndTime; they are not nullable, so any that are not
        /// set keep DateTime.MinValue.
        /// </summary>
        public virtual DateTime Begindate { get; set; }
        public virtual DateTime Enddate { get; set; }
        public virtual DateTime Begintime { get; set; }
        public virtual DateTime Endtime { get; set; }
        /// <summary>
        /// Seven required one-character columns, Sun through Sat; the map stores one character per
        /// weekday and leaves the meaning of the value to callers.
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
        /// Day is a required int mapped with a max length of 4, so it defaults to 0 when not set.
        /// </summary>
        public virtual int Day { get; set; }
        public virtual string Birthday { get; set; }
        public virtual string Stopflag { get; set; }
        /// <summary>
        /// One of the four optional columns, up to 6 characters; null is allowed here, whereas
        /// Member and Birthday are required.
        /// </summary>
        public virtual string Membertypeno { get; set; }
        public virtual string Fav { get; set; }
        public virtual string More { get; set; }
        public virtual string State { get; set; }
        /// <summary>
        /// Operatorid and Auditor both allow 7 characters; Operatorid and Operatedate are required,
        /// while the audit pair may stay empty.
        /// </summary>
        public virtual string Operatorid { get; set; }
        public virtual DateTime Operatedate { get; set; }
        public virtual string Auditor { get; set; }
        /// <summary>
        /// The only nullable value type in the class, matching the not-required AuditDate column;
        /// Operatedate, by contrast, is a plain DateTime.
        /// </summary>
        public virtual DateTime? Auditdate { get; set; }

        /// <summary>
        /// Empty constructor: strings start as null and DateTime values as DateTime.MinValue, even
        /// for required columns, until a caller sets them.
        /// </summary>
        public Promotion()
        { 
        }
    }
    
    /// <summary>
    /// Column configuration for Promotion, built entirely in its constructor like the other maps in
    /// these entities.
    /// </summary>
    public class PromotionMap : EntityMappingConfiguration<Promotion>
    {
        public PromotionMap()
        {
            //Table
            this.Table("OM_Promotion");
            //Column
            this.Property(entity => entity.Promotionno).HasColumnName("PromotionNo").HasMaxLength(16).HasPrimaryKey().AddToEntityMapping();
            // Required columns use HasRequired() with no argument; only four columns pass
            // isRequired: false.
            this.Property(entity => entity.Salename).HasColumnName("SaleName").HasRequired().HasMaxLength(50).AddToEntityMapping();
            this.Property(entity => entity.Remark).HasColumnName("Remark").HasRequired(isRequired: false).HasMaxLength(50).AddToEntityMapping();
            this.Property(entity => entity.Type).HasColumnName("Type").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.Mflag).HasColumnName("Mflag").HasRequired().HasMaxLength(1).AddToEntityMapping();
            // DateTime columns are given a max length of 8, as are OperateDate and AuditDate
            // below.
            this.Property(entity => entity.Begindate).HasColumnName("BeginDate").HasRequired().HasMaxLength(8).AddToEntityMapping();
            this.Property(entity => entity.Enddate).HasColumnName("EndDate").HasRequired().HasMaxLength(8).AddToEntityMapping();
            this.Property(entity => entity.Begintime).HasColumnName("BeginTime").HasRequired().HasMaxLength(8).AddToEntityMapping();
            this.Property(entity => entity.Endtime).HasColumnName("EndTime").HasRequired().HasMaxLength(8).AddToEntityMapping();
            this.Property(entity => entity.Sun).HasColumnName("Sun").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.Mon).HasColumnName("Mon").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.Tue).HasColumnName("Tue").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.Wed).HasColumnName("Wed").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.Thu).HasColumnName("Thu").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.Fri).HasColumnName("Fri").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.Sat).HasColumnName("Sat").HasRequired().HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.Member).HasColumnName("Member").HasRequired().HasMaxLength(1).AddToEntityMapping();
            // Day is an int column with length 4, the same figure used for the int key Id in the
            // pro tables.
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

            // Closing call on the whole map after each column has been added.
            this.AddToEntityMapping();
        }
    }
}
