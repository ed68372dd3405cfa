/*
 * Lists the shop application's database tables as Entity Framework DbSet properties on a
 * repository class that derives from EvmetorDbContext, so one context instance reaches every
 * entity type named here. Most sets carry a DbTable attribute with three strings: a short name, an
 * alias that may be empty, and an upper-case group such as T_BD, T_RM, T_IM, T_FM or T_SYS. Sets
 * without the attribute carry no such metadata. Every property is public, virtual and has a
 * setter, so derived types can override it and the set can be replaced. The class holds no logic
 * or other state.
 */
using EVMETOR.ESHOP5.Entity;
using System.Data.Entity;

namespace EVMETOR.ESHOP5.Infrastructure.Repositories
{
    /// <summary>
    /// PG - 全部表实体
    /// </summary>
    public partial class EvmetorRepository : EvmetorDbContext
    {
        #region 库存
        /// <summary>
        /// 库存条码库存
        /// </summary>
        public virtual DbSet<t_im_barcode_stock> t_im_barcode_stock { get; set; }
        #endregion

        #region 基础资料
        /// <summary>
        /// The first DbTable argument here is app_item_info while the property is
        /// t_bd_appitem_info, so the attribute strings can't be rebuilt from the property name and
        /// must be kept exactly as written.
        /// </summary>
        [DbTable("app_item_info", "A", "T_BD")]
        public virtual DbSet<t_bd_appitem_info> t_bd_appitem_info { get; set; }
        /// <summary>
        /// Under T_BD the first argument usually drops both the t_ prefix and the bd segment of the
        /// property name, as base_code for t_bd_base_code. The second argument BASE is the alias.
        /// </summary>
        [DbTable("base_code", "BASE", "T_BD")]
        public virtual DbSet<t_bd_base_code> t_bd_base_code { get; set; }
        /// <summary>
        /// This entry is grouped under T_RM but its first argument vip_area_group drops the rm
        /// segment, while later T_RM entries such as rm_rebate_master keep it. Copy the form of a
        /// nearby entry of the same group instead of assuming one rule.
        /// </summary>
        [DbTable("vip_area_group", "AREAG", "T_RM")]
        public virtual DbSet<t_rm_vip_area_group> t_rm_vip_area_group { get; set; }
        /// <summary>
        /// t_bd_basecode_type has no DbTable attribute, so reflection over this property finds no
        /// alias or group for it. The same holds for every other set here written without the
        /// attribute.
        /// </summary>
        public virtual DbSet<t_bd_basecode_type> t_bd_basecode_type { get; set; }
        /// <summary>
        /// BRAREA is the branch area alias. Within each group every non-empty alias in this class
        /// is distinct, though the same alias can repeat in another group.
        /// </summary>
        [DbTable("branch_area", "BRAREA", "T_BD")]
        public virtual DbSet<t_bd_branch_area> t_bd_branch_area { get; set; }
        /// <summary>
        /// 营业区域信息表
        /// </summary>
        public virtual DbSet<t_bd_branch_info> t_bd_branch_info { get; set; }
        /// <summary>
        /// t_bd_travel_defaultset and t_bd_branch_info_his on the next line are reached only
        /// through their property names, since neither has an attribute.
        /// </summary>
        public virtual DbSet<t_bd_travel_defaultset> t_bd_travel_defaultset { get; set; }
        public virtual DbSet<t_bd_branch_info_his> t_bd_branch_info_his { get; set; }
        /// <summary>
        /// BCD is the alias for t_bd_item_barcode. The t_im_barcode_stock set at the top of the
        /// class is a separate entity type with no attribute.
        /// </summary>
        [DbTable("item_barcode", "BCD", "T_BD")]
        public virtual DbSet<t_bd_item_barcode> t_bd_item_barcode { get; set; }
        /// <summary>
        /// t_bd_item_brand sits among attributed T_BD sets but has none of its own.
        /// </summary>
        public virtual DbSet<t_bd_item_brand> t_bd_item_brand { get; set; }
        /// <summary>
        /// The guide, guide class, agency and agency class entries all use the T_BD group, with
        /// aliases GD, GMT, TA and ATT.
        /// </summary>
        [DbTable("travel_guide", "GD", "T_BD")]
        public virtual DbSet<t_bd_travel_guide> t_bd_travel_guide { get; set; }
        /// <summary>
        /// The entity is t_rm_guide_deductset, but the first argument guidededuct_set uses a
        /// different word order than the type name. The group is T_RM with alias GDDS.
        /// </summary>
        [DbTable("guidededuct_set", "GDDS", "T_RM")]
        public virtual DbSet<t_rm_guide_deductset> t_rm_guide_deductset { get; set; }
        /// <summary>
        /// The property is named t_rm_agency_deductset while its entity type is
        /// t_rm_travelagency_deductset, so callers reach this set through the shorter property
        /// name. Its attribute puts this rm entity in the T_BD group with alias TADS.
        /// </summary>
        [DbTable("travelagency_deductset", "TADS", "T_BD")]
        public virtual DbSet<t_rm_travelagency_deductset> t_rm_agency_deductset { get; set; }
        [DbTable("travel_guide_cls", "GMT", "T_BD")]
        public virtual DbSet<t_bd_travel_guide_cls> t_bd_travel_guide_cls { get; set; }
        /// <summary>
        /// The driver set passes travel_guideagency as its first argument. That same string is used
        /// by the narrator set below and by t_bd_travel_guideagency further down. The three are
        /// told apart in the attribute only by their aliases RD, RN and GA.
        /// </summary>
        [DbTable("travel_guideagency", "RD", "T_BD")]
        public virtual DbSet<t_bd_travel_driver> t_bd_travel_driver { get; set; }
        /// <summary>
        /// RN is the narrator alias. It shares both travel_guideagency and T_BD with the driver and
        /// guide agency entries.
        /// </summary>
        [DbTable("travel_guideagency", "RN", "T_BD")]
        public virtual DbSet<t_bd_travel_narrator> t_bd_travel_narrator { get; set; }
        /// <summary>
        /// TA and ATT pair the travel agency with its class. Both aliases are unique within T_BD.
        /// </summary>
        [DbTable("travel_agency", "TA", "T_BD")]
        public virtual DbSet<t_bd_travel_agency> t_bd_travel_agency { get; set; }
        [DbTable("travel_agency_cls", "ATT", "T_BD")]
        public virtual DbSet<t_bd_travel_agency_cls> t_bd_travel_agency_cls { get; set; }
        /// <summary>
        /// The record sheet, its sheet flow and its guide list form one T_RM family with aliases
        /// RS, RSF and RSG. The two longer aliases add a letter to RS.
        /// </summary>
        [DbTable("record_sheet", "RS", "T_RM")]
        public virtual DbSet<t_rm_record_sheet> t_rm_record_sheet { get; set; }
        [DbTable("record_sheetflow", "RSF", "T_RM")]
        public virtual DbSet<t_rm_record_sheetflow> t_rm_record_sheetflow { get; set; }
        [DbTable("record_sheet_guide", "RSG", "T_RM")]
        public virtual DbSet<t_rm_record_sheet_guide> t_rm_record_sheet_guide { get; set; }
        /// <summary>
        /// GA is the third entry using travel_guideagency. Changing the first argument here alone
        /// would make it differ from the driver and narrator entries that carry the same string.
        /// </summary>
        [DbTable("travel_guideagency", "GA", "T_BD")]
        public virtual DbSet<t_bd_travel_guideagency> t_bd_travel_guideagency { get; set; }
        /// <summary>
        /// t_rm_travel_reception, and the two t_rm_vip_stored sets below, are declared without
        /// attributes.
        /// </summary>
        public virtual DbSet<t_rm_travel_reception> t_rm_travel_reception { get; set; }
        /// <summary>
        /// PVCI is the alias for the province set in T_BD.
        /// </summary>
        [DbTable("province_info", "PVCI", "T_BD")]
        public virtual DbSet<t_bd_province_info> t_bd_province_info { get; set; }
        public virtual DbSet<t_rm_vip_storedinfo> t_rm_vip_storedinfo { get; set; }
        public virtual DbSet<t_rm_vip_stored> t_rm_vip_stored { get; set; }
        /// <summary>
        /// The item class uses the one-letter alias C and item info below uses I. One-letter
        /// aliases also appear in T_SYS (M, O, R, S), and each is unique inside its own group.
        /// </summary>
        [DbTable("item_cls", "C", "T_BD")]
        public virtual DbSet<t_bd_item_cls> t_bd_item_cls { get; set; }
        /// <summary>
        /// t_bd_item_combsplit has no attribute, while t_bd_item_combsplit_sup on the next line has
        /// one with alias COMSS.
        /// </summary>
        public virtual DbSet<t_bd_item_combsplit> t_bd_item_combsplit { get; set; }
        [DbTable("item_combsplit_sup", "COMSS", "T_BD")]
        public virtual DbSet<t_bd_item_combsplit_sup> t_bd_item_combsplit_sup { get; set; }
        [DbTable("item_info", "I", "T_BD")]
        public virtual DbSet<t_bd_item_info> t_bd_item_info { get; set; }
        /// <summary>
        /// PTM is the payment info alias in T_BD.
        /// </summary>
        [DbTable("payment_info", "PTM", "T_BD")]
        public virtual DbSet<t_bd_payment_info> t_bd_payment_info { get; set; }
        /// <summary>
        /// The supplier-customer class, info, report and item sets use aliases SCC, SC, SCR and
        /// SCT. All four share the SC stem and stay distinct within T_BD.
        /// </summary>
        [DbTable("supcust_cls", "SCC", "T_BD")]
        public virtual DbSet<t_bd_supcust_cls> t_bd_supcust_cls { get; set; }
        [DbTable("supcust_info", "SC", "T_BD")]
        public virtual DbSet<t_bd_supcust_info> t_bd_supcust_info { get; set; }
        [DbTable("supcust_report", "SCR", "T_BD")]
        public virtual DbSet<t_bd_supcust_report> t_bd_supcust_report { get; set; }
        [DbTable("supcust_item", "SCT", "T_BD")]
        public virtual DbSet<t_bd_supcust_item> t_bd_supcust_item { get; set; }

        #region 供应商 --账户 
        /// <summary>
        /// 供应商付款账户--以门店做维度（一个供应商在一家门店只能设一个账户）
        /// </summary>
        public virtual DbSet<t_fm_recpay_ft_master> t_fm_recpay_ft_master { get; set; }

        /// <summary>
        /// 供应商收款账户--以门店做维度（一个供应商在一家门店只能设一个账户）
        /// </summary>
        public virtual DbSet<t_fm_recpay_ly_master> t_fm_recpay_ly_master { get; set; }
        /// <summary>
        /// 供应商收款账户-旅展模式扩展表--以门店做维度（一个供应商在一家门店只能设一个账户）
        /// </summary>
        public virtual DbSet<t_fm_recpay_ly_detail> t_fm_recpay_ly_detail { get; set; }
        #endregion

        #region 经销
        /// <summary>
        /// The day, month and week summary sets in T_DA keep the da_ segment in their first
        /// argument and pass an empty alias. Their attributes differ only in the first argument.
        /// t_rm_daysum on the line between them has no attribute.
        /// </summary>
        [DbTable("da_jxc_daysum", "", "T_DA")]
        public virtual DbSet<t_da_jxc_daysum> t_da_jxc_daysum { get; set; }
        public virtual DbSet<t_rm_daysum> t_rm_daysum { get; set; }

        /// <summary>
        /// The month and week summaries follow the day summary's pattern: a da_jxc_ first argument,
        /// an empty alias and the T_DA group.
        /// </summary>
        [DbTable("da_jxc_month", "", "T_DA")]
        public virtual DbSet<t_da_jxc_month> t_da_jxc_month { get; set; }
        [DbTable("da_jxc_week", "", "T_DA")]
        public virtual DbSet<t_da_jxc_week> t_da_jxc_week { get; set; }

        /// <summary>
        /// t_da_sell_aim closes this region without an attribute, unlike the three summary sets
        /// above it.
        /// </summary>
        public virtual DbSet<t_da_sell_aim> t_da_sell_aim { get; set; }
        #endregion
        /// <summary>
        /// The cash detail and master pair, with aliases CD and CM, opens the T_FM entries. Their
        /// first arguments keep the fm_ segment, unlike T_BD entries, which drop bd.
        /// </summary>
        [DbTable("fm_cash_detail", "CD", "T_FM")]
        public virtual DbSet<t_fm_cash_detail> t_fm_cash_detail { get; set; }
        [DbTable("fm_cash_master", "CM", "T_FM")]
        public virtual DbSet<t_fm_cash_master> t_fm_cash_master { get; set; }
        /// <summary>
        /// The charge detail and master sets, t_fm_internal_flow and
        /// t_rm_giftcert_preferentialflow, on this and the next three lines, have no attributes.
        /// </summary>
        public virtual DbSet<t_fm_charge_detail> t_fm_charge_detail { get; set; }
        public virtual DbSet<t_fm_charge_master> t_fm_charge_master { get; set; }
        public virtual DbSet<t_fm_internal_flow> t_fm_internal_flow { get; set; }
        public virtual DbSet<t_rm_giftcert_preferentialflow> t_rm_giftcert_preferentialflow { get; set; }
        /// <summary>
        /// RD is also the travel driver's alias. Here the group is T_FM rather than T_BD, so the
        /// pair of alias and group still differs.
        /// </summary>
        [DbTable("fm_recpay_detail", "RD", "T_FM")]
        public virtual DbSet<t_fm_recpay_detail> t_fm_recpay_detail { get; set; }

        /// <summary>
        /// This gift certificate share setting is a T_RM entry with an empty alias. It sits among
        /// the T_FM recpay sets.
        /// </summary>
        [DbTable("rm_giftcert_shareset", "", "T_RM")]
        public virtual DbSet<t_rm_giftcert_shareset> t_rm_giftcert_shareset { get; set; }
        /// <summary>
        /// The recpay entries use aliases RD, FD, FLOW, GXM and RM, all distinct within T_FM. The
        /// supplier account masters t_fm_recpay_ft_master and t_fm_recpay_ly_master declared
        /// earlier have no attribute.
        /// </summary>
        [DbTable("fm_recpay_ft_detail", "FD", "T_FM")]
        public virtual DbSet<t_fm_recpay_ft_detail> t_fm_recpay_ft_detail { get; set; }
        /// <summary>
        /// FLOW is also the alias of the im_flow entry further down. That entry is in T_IM, so the
        /// two differ by group.
        /// </summary>
        [DbTable("fm_recpay_flow", "FLOW", "T_FM")]
        public virtual DbSet<t_fm_recpay_flow> t_fm_recpay_flow { get; set; }
        [DbTable("fm_recpay_gx_master", "GXM", "T_FM")]
        public virtual DbSet<t_fm_recpay_gx_master> t_fm_recpay_gx_master { get; set; }
        [DbTable("fm_recpay_master", "RM", "T_FM")]
        public virtual DbSet<t_fm_recpay_master> t_fm_recpay_master { get; set; }

        /// <summary>
        /// The rebate master and branch use RBM and RBB. The rebate detail, declared later among
        /// the inventory sets, uses RBD in the same T_RM group.
        /// </summary>
        [DbTable("rm_rebate_master", "RBM", "T_RM")]
        public virtual DbSet<t_rm_rebate_master> t_rm_rebate_master { get; set; }
        [DbTable("rm_rebate_branch", "RBB", "T_RM")]
        public virtual DbSet<t_rm_rebate_branch> t_rm_rebate_branch { get; set; }

        /// <summary>
        /// The T_IM inventory entries start here. Each keeps the im_ segment in its first argument
        /// and has a non-empty alias.
        /// </summary>
        [DbTable("im_branch_stock", "BSK", "T_IM")]
        public virtual DbSet<t_im_branch_stock> t_im_branch_stock { get; set; }
        [DbTable("im_check_bak", "CBAK", "T_IM")]
        public virtual DbSet<t_im_check_bak> t_im_check_bak { get; set; }
        [DbTable("im_check_detail", "CKD", "T_IM")]
        public virtual DbSet<t_im_check_detail> t_im_check_detail { get; set; }
        /// <summary>
        /// CShT is the only alias in this class with lower-case letters. Keep its case exactly as
        /// written wherever it is copied.
        /// </summary>
        [DbTable("im_check_init", "CShT", "T_IM")]
        public virtual DbSet<t_im_check_init> t_im_check_init { get; set; }
        [DbTable("im_check_master", "CKM", "T_IM")]
        public virtual DbSet<t_im_check_master> t_im_check_master { get; set; }
        [DbTable("im_check_sum", "CKS", "T_IM")]
        public virtual DbSet<t_im_check_sum> t_im_check_sum { get; set; }
        /// <summary>
        /// The check record detail and master use CRD and CRM, next to the check detail and master
        /// aliases CKD and CKM.
        /// </summary>
        [DbTable("im_checkrecord_detail", "CRD", "T_IM")]
        public virtual DbSet<t_im_checkrecord_detail> t_im_checkrecord_detail { get; set; }
        [DbTable("im_checkrecord_master", "CRM", "T_IM")]
        public virtual DbSet<t_im_checkrecord_master> t_im_checkrecord_master { get; set; }

        /// <summary>
        /// The combine/split detail and master use CSD and CSM in T_IM.
        /// </summary>
        [DbTable("im_comb_split_detail", "CSD", "T_IM")]
        public virtual DbSet<t_im_comb_split_detail> t_im_comb_split_detail { get; set; }
        [DbTable("im_comb_split_master", "CSM", "T_IM")]
        public virtual DbSet<t_im_comb_split_master> t_im_comb_split_master { get; set; }

        [DbTable("im_flow", "FLOW", "T_IM")]
        public virtual DbSet<t_im_flow> t_im_flow { get; set; }

        /// <summary>
        /// t_rm_rebate_detail sits among the T_IM inventory sheet sets but belongs to T_RM, with
        /// alias RBD.
        /// </summary>
        [DbTable("rm_rebate_detail", "RBD", "T_RM")]
        public virtual DbSet<t_rm_rebate_detail> t_rm_rebate_detail { get; set; }
        [DbTable("im_sheet_detail", "SD", "T_IM")]
        public virtual DbSet<t_im_sheet_detail> t_im_sheet_detail { get; set; }
        [DbTable("im_sheet_master", "SM", "T_IM")]
        public virtual DbSet<t_im_sheet_master> t_im_sheet_master { get; set; }
        /// <summary>
        /// TGS is the stock target alias and the last T_IM entry in this block.
        /// </summary>
        [DbTable("im_stock_target", "TGS", "T_IM")]
        public virtual DbSet<t_im_stock_target> t_im_stock_target { get; set; }

        /// <summary>
        /// MSF under T_MS is the only entry in its group.
        /// </summary>
        [DbTable("ms_mess_flow", "MSF", "T_MS")]
        public virtual DbSet<t_ms_mess_flow> t_ms_mess_flow { get; set; }

        /// <summary>
        /// The branch price entry has an empty alias. The price flow master below has PRM, and its
        /// detail set t_pc_price_flow_detail has no attribute.
        /// </summary>
        [DbTable("pc_branch_price", "", "T_PC")]
        public virtual DbSet<t_pc_branch_price> t_pc_branch_price { get; set; }
        public virtual DbSet<t_pc_price_flow_detail> t_pc_price_flow_detail { get; set; }
        [DbTable("pc_price_flow_master", "PRM", "T_PC")]
        public virtual DbSet<t_pc_price_flow_master> t_pc_price_flow_master { get; set; }

        /// <summary>
        /// The T_PM sheet pair uses PD and PM, while the T_ZM pair below passes empty aliases.
        /// </summary>
        [DbTable("pm_sheet_detail", "PD", "T_PM")]
        public virtual DbSet<t_pm_sheet_detail> t_pm_sheet_detail { get; set; }
        [DbTable("pm_sheet_master", "PM", "T_PM")]
        public virtual DbSet<t_pm_sheet_master> t_pm_sheet_master { get; set; }

        [DbTable("zm_sheet_detail", "", "T_ZM")]
        public virtual DbSet<t_zm_sheet_detail> t_zm_sheet_detail { get; set; }
        [DbTable("zm_sheet_master", "", "T_ZM")]
        public virtual DbSet<t_zm_sheet_master> t_zm_sheet_master { get; set; }

        /// <summary>
        /// From the gift certificate sets through rm_saleflow, every T_RM entry passes an empty
        /// alias. Many entries therefore share the same empty-alias, T_RM pair, so distinctness
        /// holds only for non-empty aliases.
        /// </summary>
        [DbTable("rm_giftcert_baseinfo", "", "T_RM")]
        public virtual DbSet<t_rm_giftcert_baseinfo> t_rm_giftcert_baseinfo { get; set; }
        [DbTable("rm_giftcert_genset", "", "T_RM")]
        public virtual DbSet<t_rm_giftcert_genset> t_rm_giftcert_genset { get; set; }
        [DbTable("rm_giftcert_usebranch", "", "T_RM")]
        public virtual DbSet<t_rm_giftcert_usebranch> t_rm_giftcert_usebranch { get; set; }
        [DbTable("rm_giftcert_sendbranch", "", "T_RM")]
        public virtual DbSet<t_rm_giftcert_sendbranch> t_rm_giftcert_sendbranch { get; set; }

        /// <summary>
        /// The pay flow and pay-in detail and master sets follow the same empty-alias form in T_RM.
        /// </summary>
        [DbTable("rm_payflow", "", "T_RM")]
        public virtual DbSet<t_rm_payflow> t_rm_payflow { get; set; }
        [DbTable("rm_payin_detail", "", "T_RM")]
        public virtual DbSet<t_rm_payin_detail> t_rm_payin_detail { get; set; }
        [DbTable("rm_payin_master", "", "T_RM")]
        public virtual DbSet<t_rm_payin_master> t_rm_payin_master { get; set; }

        /// <summary>
        /// The plan branch, master, detail and rule sets also pass empty aliases. Only their first
        /// arguments set them apart.
        /// </summary>
        [DbTable("rm_plan_branch", "", "T_RM")]
        public virtual DbSet<t_rm_plan_branch> t_rm_plan_branch { get; set; }
        [DbTable("rm_plan_master", "", "T_RM")]
        public virtual DbSet<t_rm_plan_master> t_rm_plan_master { get; set; }
        [DbTable("rm_plan_detail", "", "T_RM")]
        public virtual DbSet<t_rm_plan_detail> t_rm_plan_detail { get; set; }
        [DbTable("rm_plan_rule", "", "T_RM")]
        public virtual DbSet<t_rm_plan_rule> t_rm_plan_rule { get; set; }

        [DbTable("rm_saleflow", "", "T_RM")]
        public virtual DbSet<t_rm_saleflow> t_rm_saleflow { get; set; }

        /// <summary>
        /// The VIP plus sets use SV, SVG, SVM and SVD. SVM and SVD recur later for the special sv
        /// master and detail, but under the separate T_VIP group.
        /// </summary>
        [DbTable("rm_vip_plus", "SV", "T_RM")]
        public virtual DbSet<t_rm_vip_plus> t_rm_vip_plus { get; set; }
        [DbTable("rm_vip_plus_gift_set", "SVG", "T_RM")]
        public virtual DbSet<t_rm_vip_plus_gift_set> t_rm_vip_plus_gift_set { get; set; }
        [DbTable("rm_vip_plusmaster", "SVM", "T_RM")]
        public virtual DbSet<t_rm_vip_plusmaster> t_rm_vip_plusmaster { get; set; }
        [DbTable("rm_vip_plusdetail", "SVD", "T_RM")]
        public virtual DbSet<t_rm_vip_plusdetail> t_rm_vip_plusdetail { get; set; }

        /// <summary>
        /// BAL is the balance info alias in T_RM.
        /// </summary>
        [DbTable("rm_balance_info", "BAL", "T_RM")]
        public virtual DbSet<t_rm_balance_info> t_rm_balance_info { get; set; }

        /// <summary>
        /// The POS account and tax ticket entries pass empty aliases, while t_rm_saleman below uses
        /// SLM.
        /// </summary>
        [DbTable("rm_pos_account", "", "T_RM")]
        public virtual DbSet<t_rm_pos_account> t_rm_pos_account { get; set; }
        [DbTable("rm_tax_ticket", "", "T_RM")]
        public virtual DbSet<t_rm_tax_ticket> t_rm_tax_ticket { get; set; }
        [DbTable("rm_saleman", "SLM", "T_RM")]
        public virtual DbSet<t_rm_saleman> t_rm_saleman { get; set; }

        /// <summary>
        /// In this group the master alias is the detail alias plus M (VL and VLM). Pairs such as
        /// CKD and CKM instead end in D and M.
        /// </summary>
        [DbTable("rm_tend_vip_conver_detail", "VL", "T_RM")]
        public virtual DbSet<t_rm_tend_vip_conver_detail> t_rm_tend_vip_conver_detail { get; set; }
        [DbTable("rm_tend_vip_conver_master", "VLM", "T_RM")]
        public virtual DbSet<t_rm_tend_vip_conver_master> t_rm_tend_vip_conver_master { get; set; }
        [DbTable("rm_tend_vip_info", "VT", "T_RM")]
        public virtual DbSet<t_rm_tend_vip_info> t_rm_tend_vip_info { get; set; }
        [DbTable("rm_tend_vip_item_info", "VD", "T_RM")]
        public virtual DbSet<t_rm_tend_vip_item_info> t_rm_tend_vip_item_info { get; set; }

        /// <summary>
        /// The account list uses ACL, and t_rm_vip_info uses VIP.
        /// </summary>
        [DbTable("rm_vip_acclist", "ACL", "T_RM")]
        public virtual DbSet<t_rm_vip_acclist> t_rm_vip_acclist { get; set; }
        [DbTable("rm_vip_info", "VIP", "T_RM")]
        public virtual DbSet<t_rm_vip_info> t_rm_vip_info { get; set; }
        /// <summary>
        /// The save list, save set and VIP type sets on this and the next two lines have no
        /// attribute.
        /// </summary>
        public virtual DbSet<t_rm_vip_savelist> t_rm_vip_savelist { get; set; }
        public virtual DbSet<t_rm_vip_saveset> t_rm_vip_saveset { get; set; }
        public virtual DbSet<t_rm_vip_type> t_rm_vip_type { get; set; }
        /// <summary>
        /// t_bd_vip_tag is a T_BD entry with alias TG. It sits among the T_RM VIP sets.
        /// </summary>
        [DbTable("vip_tag", "TG", "T_BD")]
        public virtual DbSet<t_bd_vip_tag> t_bd_vip_tag { get; set; }
        /// <summary>
        /// The T_VIP group contains only these three special sv sets. Their aliases SVM, SVB and
        /// SVD partly match T_RM aliases, and the group keeps them apart.
        /// </summary>
        [DbTable("vip_special_sv_master", "SVM", "T_VIP")]
        public virtual DbSet<t_vip_special_sv_master> t_vip_special_sv_master { get; set; }
        [DbTable("vip_special_sv_branch", "SVB", "T_VIP")]
        public virtual DbSet<t_vip_special_sv_branch> t_vip_special_sv_branch { get; set; }
        [DbTable("vip_special_sv_detail", "SVD", "T_VIP")]
        public virtual DbSet<t_vip_special_sv_detail> t_vip_special_sv_detail { get; set; }

        /// <summary>
        /// VISM is the visit master alias in T_RM.
        /// </summary>
        [DbTable("rm_vip_visit_master", "VISM", "T_RM")]
        public virtual DbSet<t_rm_vip_visit_master> t_rm_vip_visit_master { get; set; }

        /// <summary>
        /// The T_SYS entries start here. Their first arguments mostly keep the sys_ segment.
        /// </summary>
        [DbTable("sys_columns", "COL", "T_SYS")]
        public virtual DbSet<t_sys_columns> t_sys_columns { get; set; }
        [DbTable("sys_connection", "CONN", "T_SYS")]
        public virtual DbSet<t_sys_connection> t_sys_connection { get; set; }

        /// <summary>
        /// t_sys_customer has no attribute, and sys_mac on the next line has an empty alias.
        /// </summary>
        public virtual DbSet<t_sys_customer> t_sys_customer { get; set; }
        [DbTable("sys_mac", "", "T_SYS")]
        public virtual DbSet<t_sys_mac> t_sys_mac { get; set; }
        [DbTable("sys_mailmsg_info", "MG", "T_SYS")]
        public virtual DbSet<t_sys_mailmsg_info> t_sys_mailmsg_info { get; set; }
        [DbTable("sys_menu", "M", "T_SYS")]
        public virtual DbSet<t_sys_menu> t_sys_menu { get; set; }
        [DbTable("sys_menu_usual", "UM", "T_SYS")]
        public virtual DbSet<t_sys_menu_usual> t_sys_menu_usual { get; set; }
        /// <summary>
        /// sys_menu_sub passes an empty alias, unlike the menu and usual-menu entries with M and
        /// UM.
        /// </summary>
        [DbTable("sys_menu_sub", "", "T_SYS")]
        public virtual DbSet<t_sys_menu_sub> t_sys_menu_sub { get; set; }
        /// <summary>
        /// The operator data grant, roles, operator and operator-mac entries use OODG, OR, O and
        /// OM.
        /// </summary>
        [DbTable("sys_oper_data_grant", "OODG", "T_SYS")]
        public virtual DbSet<t_sys_oper_data_grant> t_sys_oper_data_grant { get; set; }
        [DbTable("sys_oper_roles", "OR", "T_SYS")]
        public virtual DbSet<t_sys_oper_roles> t_sys_oper_roles { get; set; }
        [DbTable("sys_operator", "O", "T_SYS")]
        public virtual DbSet<t_sys_operator> t_sys_operator { get; set; }
        [DbTable("sys_operator_mac", "OM", "T_SYS")]
        public virtual DbSet<t_sys_operator_mac> t_sys_operator_mac { get; set; }
        /// <summary>
        /// t_sys_posprint_info is declared without an attribute.
        /// </summary>
        public virtual DbSet<t_sys_posprint_info> t_sys_posprint_info { get; set; }
        [DbTable("sys_role", "R", "T_SYS")]
        public virtual DbSet<t_sys_role> t_sys_role { get; set; }
        [DbTable("sys_role_grant", "RG", "T_SYS")]
        public virtual DbSet<t_sys_role_grant> t_sys_role_grant { get; set; }
        [DbTable("sys_saving_grant", "SG", "T_SYS")]
        public virtual DbSet<t_sys_saving_grant> t_sys_saving_grant { get; set; }
        /// <summary>
        /// The sheet master info, sheet number and sheet number flow aliases are longer strings.
        /// Keep them exactly as written if they are referenced elsewhere.
        /// </summary>
        [DbTable("sys_sheet_master_info", "SHEMTINFF", "T_SYS")]
        public virtual DbSet<t_sys_sheet_master_info> t_sys_sheet_master_info { get; set; }
        [DbTable("sys_sheet_no", "SHEET", "T_SYS")]
        public virtual DbSet<t_sys_sheet_no> t_sys_sheet_no { get; set; }
        [DbTable("sys_sheetno_flow", "SNOFLEOW", "T_SYS")]
        public virtual DbSet<t_sys_sheetno_flow> t_sys_sheetno_flow { get; set; }
        /// <summary>
        /// S is the alias for t_sys_system.
        /// </summary>
        [DbTable("sys_system", "S", "T_SYS")]
        public virtual DbSet<t_sys_system> t_sys_system { get; set; }
        /// <summary>
        /// The entity is t_wx_alipay_set but its first argument is wx_reward_set, under T_WX with
        /// alias WXRDS. The attribute strings can't be derived from the type name here.
        /// </summary>
        [DbTable("wx_reward_set", "WXRDS", "T_WX")]
        public virtual DbSet<t_wx_alipay_set> t_wx_alipay_set { get; set; }
        /// <summary>
        /// The first argument grid_column_setting has no sys_ segment, unlike most other T_SYS
        /// entries.
        /// </summary>
        [DbTable("grid_column_setting", "GCS", "T_SYS")]
        public virtual DbSet<t_sys_grid_column_setting> t_sys_grid_column_setting { get; set; }
        /// <summary>
        /// The warehouse sheet detail and master use WD and WM. t_wm_express below passes an empty
        /// alias.
        /// </summary>
        [DbTable("wm_sheet_detail", "WD", "T_WM")]
        public virtual DbSet<t_wm_sheet_detail> t_wm_sheet_detail { get; set; }
        [DbTable("wm_sheet_master", "WM", "T_WM")]
        public virtual DbSet<t_wm_sheet_master> t_wm_sheet_master { get; set; }
        [DbTable("wm_express", "", "T_WM")]
        public virtual DbSet<t_wm_express> t_wm_express { get; set; }

        /// <summary>
        /// t_im_item_sn and the print template, desktop, print column and print paper sets that
        /// follow have no attribute.
        /// </summary>
        public virtual DbSet<t_im_item_sn> t_im_item_sn { get; set; }
        public virtual DbSet<t_sys_print_template> t_sys_print_template { get; set; }
        public virtual DbSet<t_sys_oper_desktop> t_sys_oper_desktop { get; set; }

        public virtual DbSet<t_sys_print_column_setting> t_sys_print_column_setting { get; set; }

        public virtual DbSet<t_sys_print_paper> t_sys_print_paper { get; set; }

        #region 服务
        /// <summary>
        /// 技师类型
        /// </summary>
        public virtual DbSet<t_cl_beautician_type> t_cl_beautician_type { get; set; }
        /// <summary>
        /// 技师信息
        /// </summary>
        public virtual DbSet<t_cl_beautician_info> t_cl_beautician_info { get; set; }
        /// <summary>
        /// 服务项目类型
        /// </summary>
        public virtual DbSet<t_cl_service_type> t_cl_service_type { get; set; }
        /// <summary>
        /// 服务信息
        /// </summary>
        public virtual DbSet<t_cl_service_info> t_cl_service_info { get; set; }
        #endregion

        #region 稽查
        /// <summary>
        /// 稽查项目
        /// </summary>
        public virtual DbSet<t_au_project_master> t_au_project_master { get; set; }
        /// <summary>
        /// 稽查项目详情
        /// </summary>
        public virtual DbSet<t_au_project_detail> t_au_project_detail { get; set; }
        /// <summary>
        /// 稽查项目会话
        /// </summary>
        public virtual DbSet<t_au_project_operlist> t_au_project_operlist { get; set; }
        /// <summary>
        /// 稽查表审核流程
        /// </summary>
        public virtual DbSet<t_au_sheet_auditflow> t_au_sheet_auditflow { get; set; }
        /// <summary>
        /// 稽查表
        /// </summary>
        public virtual DbSet<t_au_sheet_master> t_au_sheet_master { get; set; }
        #endregion

        /// <summary>
        /// 商品产地
        /// </summary>
        public virtual DbSet<t_bd_item_place> t_bd_item_place { get; set; }
        /// <summary>
        /// 资格证件类型
        /// </summary>
        public virtual DbSet<t_bd_licence_type> t_bd_licence_type { get; set; }
        /// <summary>
        /// 资格证件信息
        /// </summary>
        public virtual DbSet<t_bd_licence_info> t_bd_licence_info { get; set; }
        /// <summary>
        /// 订单账单关系表
        /// </summary>
        public virtual DbSet<t_order_bill_weixin> t_order_bill_weixin { get; set; }
        /// <summary>
        /// 会员-奶品预约计划
        /// </summary>
        public virtual DbSet<t_rm_vip_reserve_milk_plan> t_rm_vip_reserve_milk_plan { get; set; }
        /// <summary>
        /// 停止送奶周
        /// </summary>
        public virtual DbSet<t_rm_vip_notdelivery_week> t_rm_vip_notdelivery_week { get; set; }
        /// <summary>
        /// 送奶时间
        /// </summary>
        public virtual DbSet<t_rm_vip_delivery_time> t_rm_vip_delivery_time { get; set; }
        /// <summary>
        /// 送货员
        /// </summary>
        public virtual DbSet<t_rm_delivery_staff> t_rm_delivery_staff { get; set; }
        /// <summary>
        /// 送货员配送范围
        /// </summary>
        public virtual DbSet<t_bd_delivery_staff_area> t_bd_delivery_staff_area { get; set; }
        /// <summary>
        /// 发票设置
        /// </summary>
        public virtual DbSet<t_bd_tax_ticket_set> t_bd_tax_ticket_set { get; set; }
        /// <summary>
        /// 送货单扩展
        /// </summary>
        public virtual DbSet<t_wm_sheet_detail_extension> t_wm_sheet_detail_extension { get; set; }
        /// <summary>
        /// 配送片区
        /// </summary>
        public virtual DbSet<t_rm_vip_area> t_rm_vip_area { get; set; }
        /// <summary>
        /// 业务员销售计划
        /// </summary>
        public virtual DbSet<t_vip_saleman_plan> t_vip_saleman_plan { get; set; }
        /// <summary>
        /// 业务员销售计划达成
        /// </summary>
        public virtual DbSet<t_vip_saleman_plan_result> t_vip_saleman_plan_result { get; set; }
        /// <summary>
        /// 业务员销售时间
        /// </summary>
        public virtual DbSet<t_vip_normal_marketingset> t_vip_normal_marketingset { get; set; }
        /// <summary>
        /// 生日计划主表
        /// </summary>
        public virtual DbSet<t_vip_birthday_plan_master> t_vip_birthday_plan_master { get; set; }
        /// <summary>
        /// 生日计划会员明细
        /// </summary>
        public virtual DbSet<t_vip_birthday_plan_detail> t_vip_birthday_plan_detail { get; set; }
        /// <summary>
        /// 生日计划适用门店
        /// </summary>
        public virtual DbSet<t_vip_birthday_plan_branch> t_vip_birthday_plan_branch { get; set; }
        /// <summary>
        /// 生日计划生成流向
        /// </summary>
        public virtual DbSet<t_vip_birthday_plan_flow> t_vip_birthday_plan_flow { get; set; }
        /// <summary>
        /// 会员标签表
        /// </summary>
        public virtual DbSet<t_rm_vip_info_tag> t_rm_vip_info_tag { get; set; }
        /// <summary>
        /// PJ计划表
        /// </summary>
        public virtual DbSet<t_vip_pj_plan_master> t_vip_pj_plan_master { get; set; }
        /// <summary>
        /// PJ计划送券表
        /// </summary>
        public virtual DbSet<t_vip_pj_plan_cert> t_vip_pj_plan_cert { get; set; }
        /// <summary>
        /// 会员满意度调查
        /// </summary>
        public virtual DbSet<wxsf_vip_sale_evaluate> wxsf_vip_sale_evaluate { get; set; }
        /// <summary>
        /// 会员满意度调查详细
        /// </summary>
        public virtual DbSet<wxsf_vip_sale_evaluate_item> wxsf_vip_sale_evaluate_item { get; set; }
        /// <summary>
        /// The pf, kb and selfpurchase master and detail pairs on this and the next five lines are
        /// declared without DbTable attributes.
        /// </summary>
        public virtual DbSet<t_pf_sheet_master> t_pf_sheet_master { get; set; }
        public virtual DbSet<t_pf_sheet_detail> t_pf_sheet_detail { get; set; }
        public virtual DbSet<t_kb_sheet_master> t_kb_sheet_master { get; set; }
        public virtual DbSet<t_kb_sheet_detail> t_kb_sheet_detail { get; set; }
        public virtual DbSet<t_bd_selfpurchase_master> t_bd_selfpurchase_master { get; set; }
        public virtual DbSet<t_bd_selfpurchase_detail> t_bd_selfpurchase_detail { get; set; }

        /// <summary>
        /// t_bd_item_self, like the plan sets after it, has no DbTable attribute.
        /// </summary>
        public virtual DbSet<t_bd_item_self> t_bd_item_self { get; set; }
        #region 初乳出生计划
        /// <summary>
        /// 出生计划主表
        /// </summary>
        public virtual DbSet<t_vip_fa_plan_master> t_vip_fa_plan_master { get; set; }

        /// <summary>
        /// 出生计划从表
        /// </summary>
        public virtual DbSet<t_vip_fa_plan_detail> t_vip_fa_plan_detail { get; set; }
        #endregion

        #region 生日计划
        /// <summary>
        /// 出生计划主表
        /// </summary>
        public virtual DbSet<t_vip_bd_plan_master> t_vip_bd_plan_master { get; set; }

        /// <summary>
        /// 出生计划从表
        /// </summary>
        public virtual DbSet<t_vip_bd_plan_cert> t_vip_bd_plan_cert { get; set; }
        #endregion

        #region 育婴会计划预约
        /// <summary>  
        /// 计划预约主表
        /// </summary>   
        public virtual DbSet<t_vip_bs_plan_master> t_vip_bs_plan_master { get; set; }

        /// <summary>  
        /// 计划预约从表
        /// </summary>   
        public virtual DbSet<t_vip_bs_plan_time> t_vip_bs_plan_time { get; set; }
        #endregion

    }
    #endregion
}
