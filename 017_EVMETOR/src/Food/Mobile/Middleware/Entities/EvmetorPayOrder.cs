/*
 * Holds one payment order row and maps it onto the U_EvmetorPayOrder table. EvmetorPayOrder has no
 * logic and only holds string or nullable values. The constructor of EvmetorPayOrderMap binds each
 * of the class's twenty-five properties to a column. It names the table, then for every property
 * sets the column name and a maximum length, marks flow_no as primary key and every other column
 * as not required, and ends each chain with AddToEntityMapping. It then calls AddToEntityMapping
 * once more for the map as a whole. Amounts and most identifiers are kept as strings, so any
 * parsing or formatting is done by the code that fills or reads these objects.
 */
using System;
using EVMETOR.Core.Data;
using EVMETOR.Core.Data.Mapping;

namespace EVMETOR.Food.Mobile.Middleware.Entities
{
    /// <summary>
    /// One payment order in U_EvmetorPayOrder, keyed by flow_no. The property names are the column
    /// names exactly as written.
    /// </summary>
    [Serializable]
    public class EvmetorPayOrder : BaseEntity
    {
        /// <summary>
        /// Set in the map only through HasPrimaryKey with a length of 20, with no HasRequired call,
        /// unlike every other column.
        /// </summary>
        public virtual string flow_no { get; set; }
        /// <summary>
        /// Nullable int given a max length of 4 in the map, like is_web; because the column is not
        /// required, null stands for no value.
        /// </summary>
        public virtual int? interface_type { get; set; }
        public virtual int? is_web { get; set; }
        public virtual string pay_way { get; set; }
        public virtual string app_name { get; set; }
        public virtual string softdog_id { get; set; }
        public virtual string branch_no { get; set; }
        public virtual string server_ip { get; set; }
        /// <summary>
        /// Held as text of at most 20 characters, not as a number, so a value such as "12.50" stays
        /// the string it was given and callers must convert it themselves.
        /// </summary>
        public virtual string total_amount { get; set; }
        public virtual string evmetor_pay_id { get; set; }
        public virtual string order_title { get; set; }
        public virtual string branch_name { get; set; }
        public virtual string evmetor_posid { get; set; }
        public virtual string evmetor_oper_id { get; set; }
        public virtual string evmetor_oper_name { get; set; }
        public virtual string order_no { get; set; }
        /// <summary>
        /// Mapped as a one-character column, like state; the property keeps the column's mixed-case
        /// name.
        /// </summary>
        public virtual string afterPay { get; set; }
        public virtual string out_trade_no { get; set; }
        public virtual string merchant_no { get; set; }
        public virtual string shop_no { get; set; }
        public virtual string table_no { get; set; }
        public virtual string order_json { get; set; }
        /// <summary>
        /// Nullable to match the not-required pay_create_date column, so an unset value stays null
        /// rather than DateTime.MinValue.
        /// </summary>
        public virtual DateTime? pay_create_date { get; set; }
        public virtual string state { get; set; }
        public virtual string pay_message { get; set; }

        /// <summary>
        /// Empty constructor, so all twenty-five properties start as null, since each is a string
        /// or a nullable type.
        /// </summary>
        public EvmetorPayOrder()
        { 
        }
    }
    
    /// <summary>
    /// Column configuration for EvmetorPayOrder; its constructor makes every Table, Property and
    /// AddToEntityMapping call, so all of the mapping happens when an instance is created.
    /// </summary>
    public class EvmetorPayOrderMap : EntityMappingConfiguration<EvmetorPayOrder>
    {
        public EvmetorPayOrderMap()
        {
            //Table
            this.Table("U_EvmetorPayOrder");
            //Column
            this.Property(entity => entity.flow_no).HasColumnName("flow_no").HasMaxLength(20).HasPrimaryKey().AddToEntityMapping();
            // Every column after the key is explicitly not required; this int column gets a max
            // length of 4, the same as is_web below.
            this.Property(entity => entity.interface_type).HasColumnName("interface_type").HasRequired(isRequired: false).HasMaxLength(4).AddToEntityMapping();
            this.Property(entity => entity.is_web).HasColumnName("is_web").HasRequired(isRequired: false).HasMaxLength(4).AddToEntityMapping();
            this.Property(entity => entity.pay_way).HasColumnName("pay_way").HasRequired(isRequired: false).HasMaxLength(10).AddToEntityMapping();
            this.Property(entity => entity.app_name).HasColumnName("app_name").HasRequired(isRequired: false).HasMaxLength(50).AddToEntityMapping();
            this.Property(entity => entity.softdog_id).HasColumnName("softdog_id").HasRequired(isRequired: false).HasMaxLength(20).AddToEntityMapping();
            this.Property(entity => entity.branch_no).HasColumnName("branch_no").HasRequired(isRequired: false).HasMaxLength(20).AddToEntityMapping();
            this.Property(entity => entity.server_ip).HasColumnName("server_ip").HasRequired(isRequired: false).HasMaxLength(100).AddToEntityMapping();
            this.Property(entity => entity.total_amount).HasColumnName("total_amount").HasRequired(isRequired: false).HasMaxLength(20).AddToEntityMapping();
            this.Property(entity => entity.evmetor_pay_id).HasColumnName("evmetor_pay_id").HasRequired(isRequired: false).HasMaxLength(50).AddToEntityMapping();
            this.Property(entity => entity.order_title).HasColumnName("order_title").HasRequired(isRequired: false).HasMaxLength(50).AddToEntityMapping();
            this.Property(entity => entity.branch_name).HasColumnName("branch_name").HasRequired(isRequired: false).HasMaxLength(50).AddToEntityMapping();
            this.Property(entity => entity.evmetor_posid).HasColumnName("evmetor_posid").HasRequired(isRequired: false).HasMaxLength(20).AddToEntityMapping();
            this.Property(entity => entity.evmetor_oper_id).HasColumnName("evmetor_oper_id").HasRequired(isRequired: false).HasMaxLength(20).AddToEntityMapping();
            this.Property(entity => entity.evmetor_oper_name).HasColumnName("evmetor_oper_name").HasRequired(isRequired: false).HasMaxLength(20).AddToEntityMapping();
            this.Property(entity => entity.order_no).HasColumnName("order_no").HasRequired(isRequired: false).HasMaxLength(20).AddToEntityMapping();
            this.Property(entity => entity.afterPay).HasColumnName("afterPay").HasRequired(isRequired: false).HasMaxLength(1).AddToEntityMapping();
            this.Property(entity => entity.out_trade_no).HasColumnName("out_trade_no").HasRequired(isRequired: false).HasMaxLength(50).AddToEntityMapping();
            this.Property(entity => entity.merchant_no).HasColumnName("merchant_no").HasRequired(isRequired: false).HasMaxLength(20).AddToEntityMapping();
            this.Property(entity => entity.shop_no).HasColumnName("shop_no").HasRequired(isRequired: false).HasMaxLength(20).AddToEntityMapping();
            this.Property(entity => entity.table_no).HasColumnName("table_no").HasRequired(isRequired: false).HasMaxLength(20).AddToEntityMapping();
            // order_json gets 65535 as its maximum length, far above the 200 for pay_message and
            // the 100 for server_ip.
            this.Property(entity => entity.order_json).HasColumnName("order_json").HasRequired(isRequired: false).HasMaxLength(65535).AddToEntityMapping();
            // This DateTime column is given a max length of 8, the same figure the promotion maps
            // use for their date columns.
            this.Property(entity => entity.pay_create_date).HasColumnName("pay_create_date").HasRequired(isRequired: false).HasMaxLength(8).AddToEntityMapping();
            this.Property(entity => entity.state).HasColumnName("state").HasRequired(isRequired: false).HasMaxLength(1).AddToEntityMapping();
            // Last column; pay_message allows up to 200 characters.
            this.Property(entity => entity.pay_message).HasColumnName("pay_message").HasRequired(isRequired: false).HasMaxLength(200).AddToEntityMapping();

            // Called once after all the per-property AddToEntityMapping calls, on the map itself
            // rather than on a single property.
            this.AddToEntityMapping();
        }
    }
}
