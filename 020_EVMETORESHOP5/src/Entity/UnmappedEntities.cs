using System.ComponentModel.DataAnnotations.Schema;

namespace EVMETOR.ESHOP5.Entity
{
    // Entity types of the repository's DbSets that no live code reads or writes. They stand here
    // only so that the DbSets and OnModelCreating compile (with the columns OnModelCreating names);
    // [NotMapped] keeps them out of the EF model (EvmetorDbContext ignores them).
    [NotMapped] public class mess_t_sys_system : BaseEntity { }
    [NotMapped] public class t_au_project_detail : BaseEntity { public string sheet_id { get; set; } public string au_id { get; set; } }
    [NotMapped] public class t_au_project_master : BaseEntity { }
    [NotMapped] public class t_au_project_operlist : BaseEntity { public string sheet_id { get; set; } public string au_id { get; set; } public string oper_id { get; set; } }
    [NotMapped] public class t_au_sheet_auditflow : BaseEntity { }
    [NotMapped] public class t_au_sheet_master : BaseEntity { }
    [NotMapped] public class t_bd_appitem_info : BaseEntity { }
    [NotMapped] public class t_bd_appointment_service : BaseEntity { }
    [NotMapped] public class t_bd_appointment_set : BaseEntity { }
    [NotMapped] public class t_bd_appointment_time : BaseEntity { }
    [NotMapped] public class t_bd_appointment_week : BaseEntity { }
    [NotMapped] public class t_bd_base_classes : BaseEntity { public string flow_id { get; set; } }
    [NotMapped] public class t_bd_base_code : BaseEntity { public string type_no { get; set; } public string code_id { get; set; } }
    [NotMapped] public class t_bd_basecode_type : BaseEntity { }
    [NotMapped] public class t_bd_branch_info_his : BaseEntity { }
    [NotMapped] public class t_bd_branch_mainsup : BaseEntity { public string branch_no { get; set; } public string item_no { get; set; } }
    [NotMapped] public class t_bd_branchcls_sku : BaseEntity { public string branch_no { get; set; } public string item_clsno { get; set; } }
    [NotMapped] public class t_bd_class_time : BaseEntity { public string flow_no { get; set; } }
    [NotMapped] public class t_bd_delivery_staff_area : BaseEntity { }
    [NotMapped] public class t_bd_item_barcode : BaseEntity { }
    [NotMapped] public class t_bd_item_brand : BaseEntity { }
    [NotMapped] public class t_bd_item_combsplit : BaseEntity { public string item_no { get; set; } public string comb_item_no { get; set; } }
    [NotMapped] public class t_bd_item_combsplit_sup : BaseEntity { public string item_no_sub { get; set; } public string item_no { get; set; } public string comb_item_no { get; set; } }
    [NotMapped] public class t_bd_item_instructions : BaseEntity { }
    [NotMapped] public class t_bd_item_match : BaseEntity { public string item_no { get; set; } public string match_item_no { get; set; } }
    [NotMapped] public class t_bd_item_place : BaseEntity { }
    [NotMapped] public class t_bd_item_self : BaseEntity { public string branch_no { get; set; } public string item_no { get; set; } }
    [NotMapped] public class t_bd_licence_info : BaseEntity { }
    [NotMapped] public class t_bd_licence_type : BaseEntity { }
    [NotMapped] public class t_bd_parameter_setting : BaseEntity { }
    [NotMapped] public class t_bd_parampro_detail : BaseEntity { }
    [NotMapped] public class t_bd_paramset_master : BaseEntity { }
    [NotMapped] public class t_bd_payment_info : BaseEntity { public string pay_flag { get; set; } public string pay_way { get; set; } }
    [NotMapped] public class t_bd_phone_pitures : BaseEntity { }
    [NotMapped] public class t_bd_province_info : BaseEntity { }
    [NotMapped] public class t_bd_scale_info : BaseEntity { }
    [NotMapped] public class t_bd_scale_transfer_flow : BaseEntity { }
    [NotMapped] public class t_bd_selfpurchase_detail : BaseEntity { public string sp_no { get; set; } public string item_no { get; set; } }
    [NotMapped] public class t_bd_selfpurchase_master : BaseEntity { }
    [NotMapped] public class t_bd_service_branch : BaseEntity { public string service_id { get; set; } public string branch_no { get; set; } }
    [NotMapped] public class t_bd_service_group : BaseEntity { public string group_id { get; set; } }
    [NotMapped] public class t_bd_service_info : BaseEntity { public string service_id { get; set; } }
    [NotMapped] public class t_bd_service_item : BaseEntity { public string item_no { get; set; } }
    [NotMapped] public class t_bd_supcust_cls : BaseEntity { public string supcust_clsno { get; set; } public string supcust_flag { get; set; } }
    [NotMapped] public class t_bd_supcust_info : BaseEntity { public string supcust_no { get; set; } public string supcust_flag { get; set; } }
    [NotMapped] public class t_bd_supcust_item : BaseEntity { public string item_no { get; set; } public string supcust_no { get; set; } public string supcust_flag { get; set; } }
    [NotMapped] public class t_bd_supcust_report : BaseEntity { }
    [NotMapped] public class t_bd_tax_ticket_set : BaseEntity { }
    [NotMapped] public class t_bd_technician_cla : BaseEntity { }
    [NotMapped] public class t_bd_technician_classes : BaseEntity { public string flow_id { get; set; } }
    [NotMapped] public class t_bd_technician_grade : BaseEntity { public string grade_no { get; set; } }
    [NotMapped] public class t_bd_technician_info : BaseEntity { public string technician_no { get; set; } }
    [NotMapped] public class t_bd_technician_service : BaseEntity { public string flow_id { get; set; } }
    [NotMapped] public class t_bd_travel_agency : BaseEntity { }
    [NotMapped] public class t_bd_travel_agency_cls : BaseEntity { }
    [NotMapped] public class t_bd_travel_defaultset : BaseEntity { public string info_type { get; set; } public string default_type { get; set; } }
    [NotMapped] public class t_bd_travel_driver : BaseEntity { }
    [NotMapped] public class t_bd_travel_guide : BaseEntity { }
    [NotMapped] public class t_bd_travel_guide_cls : BaseEntity { }
    [NotMapped] public class t_bd_travel_guideagency : BaseEntity { public string agency_no { get; set; } public string guide_no { get; set; } }
    [NotMapped] public class t_bd_travel_narrator : BaseEntity { }
    [NotMapped] public class t_bd_tv_show_group : BaseEntity { }
    [NotMapped] public class t_bd_tv_show_item : BaseEntity { }
    [NotMapped] public class t_bd_vip_tag : BaseEntity { }
    [NotMapped] public class t_cl_beautician_info : BaseEntity { }
    [NotMapped] public class t_cl_beautician_type : BaseEntity { }
    [NotMapped] public class t_cl_service_info : BaseEntity { }
    [NotMapped] public class t_cl_service_type : BaseEntity { }
    [NotMapped] public class t_cus_info_ff : BaseEntity { }
    [NotMapped] public class t_cust_func_list : BaseEntity { public string Product_id { get; set; } public string Func_id { get; set; } }
    [NotMapped] public class t_da_jxc_daysum : BaseEntity { public string item_no { get; set; } public string oper_date { get; set; } public string branch_no { get; set; } }
    [NotMapped] public class t_da_jxc_month : BaseEntity { public string item_no { get; set; } public string oper_date { get; set; } public string branch_no { get; set; } }
    [NotMapped] public class t_da_jxc_week : BaseEntity { public string item_no { get; set; } public string oper_date { get; set; } public string branch_no { get; set; } }
    [NotMapped] public class t_da_sell_aim : BaseEntity { public string year_month { get; set; } public string branch_no { get; set; } }
    [NotMapped] public class t_dm_sheet_branch : BaseEntity { public string sheet_no { get; set; } public string branch_no { get; set; } }
    [NotMapped] public class t_dm_sheet_detail : BaseEntity { }
    [NotMapped] public class t_dm_sheet_master : BaseEntity { }
    [NotMapped] public class t_fm_cash_detail : BaseEntity { }
    [NotMapped] public class t_fm_cash_master : BaseEntity { }
    [NotMapped] public class t_fm_charge_detail : BaseEntity { }
    [NotMapped] public class t_fm_charge_master : BaseEntity { }
    [NotMapped] public class t_fm_internal_flow : BaseEntity { }
    [NotMapped] public class t_fm_rebate_detail : BaseEntity { }
    [NotMapped] public class t_fm_rebate_master : BaseEntity { }
    [NotMapped] public class t_fm_recpay_detail : BaseEntity { }
    [NotMapped] public class t_fm_recpay_dz_detail : BaseEntity { }
    [NotMapped] public class t_fm_recpay_flow : BaseEntity { }
    [NotMapped] public class t_fm_recpay_ft_detail : BaseEntity { }
    [NotMapped] public class t_fm_recpay_ft_master : BaseEntity { }
    [NotMapped] public class t_fm_recpay_gx_master : BaseEntity { }
    [NotMapped] public class t_fm_recpay_ly_detail : BaseEntity { }
    [NotMapped] public class t_fm_recpay_ly_master : BaseEntity { }
    [NotMapped] public class t_fm_recpay_master : BaseEntity { }
    [NotMapped] public class t_im_autoplan_set : BaseEntity { public string branch_no { get; set; } public string item_clsno { get; set; } }
    [NotMapped] public class t_im_barcode_stock : BaseEntity { public string item_no { get; set; } public string branch_no { get; set; } public string item_barcode { get; set; } }
    [NotMapped] public class t_im_batch : BaseEntity { }
    [NotMapped] public class t_im_batch_out : BaseEntity { }
    [NotMapped] public class t_im_batch_suspend : BaseEntity { }
    [NotMapped] public class t_im_check_bak : BaseEntity { public string sheet_no { get; set; } public string branch_no { get; set; } public string item_no { get; set; } public string item_barcode { get; set; } }
    [NotMapped] public class t_im_check_detail : BaseEntity { }
    [NotMapped] public class t_im_check_init : BaseEntity { }
    [NotMapped] public class t_im_check_master : BaseEntity { }
    [NotMapped] public class t_im_check_sum : BaseEntity { }
    [NotMapped] public class t_im_checkrecord_detail : BaseEntity { }
    [NotMapped] public class t_im_checkrecord_master : BaseEntity { }
    [NotMapped] public class t_im_comb_split_detail : BaseEntity { }
    [NotMapped] public class t_im_comb_split_master : BaseEntity { public string confirmFlag { get; set; } }
    [NotMapped] public class t_im_divisionofgoods_detail : BaseEntity { }
    [NotMapped] public class t_im_divisionofgoods_master : BaseEntity { public string barcode_no { get; set; } public string item_no { get; set; } }
    [NotMapped] public class t_im_flow : BaseEntity { }
    [NotMapped] public class t_im_item_sn : BaseEntity { }
    [NotMapped] public class t_im_stock_target : BaseEntity { public string item_no { get; set; } public string place_no { get; set; } }
    [NotMapped] public class t_is_lend_flow : BaseEntity { }
    [NotMapped] public class t_is_lend_info : BaseEntity { }
    [NotMapped] public class t_is_payment_detail : BaseEntity { }
    [NotMapped] public class t_jh_sheet_detail : BaseEntity { }
    [NotMapped] public class t_jh_sheet_master : BaseEntity { }
    [NotMapped] public class t_kb_sheet_detail : BaseEntity { }
    [NotMapped] public class t_kb_sheet_master : BaseEntity { }
    [NotMapped] public class t_ms_comm_used : BaseEntity { }
    [NotMapped] public class t_ms_mess_flow : BaseEntity { }
    [NotMapped] public class t_ms_sheet_detail : BaseEntity { public string flow_id { get; set; } public string sheet_no { get; set; } public string item_no { get; set; } }
    [NotMapped] public class t_ms_sheet_master : BaseEntity { public string sheet_no { get; set; } }
    [NotMapped] public class t_order_bill_weixin : BaseEntity { }
    [NotMapped] public class t_pc_branch_price : BaseEntity { public string branch_no { get; set; } public string item_no { get; set; } }
    [NotMapped] public class t_pc_price_auto_branch : BaseEntity { public string sheet_no { get; set; } public string branch_no { get; set; } }
    [NotMapped] public class t_pc_price_auto_detail : BaseEntity { }
    [NotMapped] public class t_pc_price_auto_master : BaseEntity { }
    [NotMapped] public class t_pc_price_flow_detail : BaseEntity { }
    [NotMapped] public class t_pc_price_flow_master : BaseEntity { }
    [NotMapped] public class t_pd_sheet_detail : BaseEntity { }
    [NotMapped] public class t_pd_sheet_master : BaseEntity { }
    [NotMapped] public class t_pf_sheet_detail : BaseEntity { }
    [NotMapped] public class t_pf_sheet_master : BaseEntity { }
    [NotMapped] public class t_pm_sheet_detail : BaseEntity { }
    [NotMapped] public class t_pm_sheet_master : BaseEntity { public decimal sheet_amt { get; set; } }
    [NotMapped] public class t_rm_balance_info : BaseEntity { }
    [NotMapped] public class t_rm_certificate_detail : BaseEntity { }
    [NotMapped] public class t_rm_daysum : BaseEntity { public string item_no { get; set; } public string oper_date { get; set; } public string branch_no { get; set; } }
    [NotMapped] public class t_rm_delivery_staff : BaseEntity { }
    [NotMapped] public class t_rm_gift_certificate : BaseEntity { }
    [NotMapped] public class t_rm_giftcert_baseinfo : BaseEntity { }
    [NotMapped] public class t_rm_giftcert_genset : BaseEntity { }
    [NotMapped] public class t_rm_giftcert_preferentialflow : BaseEntity { }
    [NotMapped] public class t_rm_giftcert_sendbranch : BaseEntity { public string cert_code { get; set; } public string branch_no { get; set; } }
    [NotMapped] public class t_rm_giftcert_shareset : BaseEntity { public string cert_code { get; set; } public string supcust_no { get; set; } }
    [NotMapped] public class t_rm_giftcert_usebranch : BaseEntity { public string cert_code { get; set; } public string branch_no { get; set; } }
    [NotMapped] public class t_rm_guide_deductset : BaseEntity { public string guide_no { get; set; } public string branch_no { get; set; } public string item_clsno { get; set; } }
    [NotMapped] public class t_rm_gzcustomer : BaseEntity { }
    [NotMapped] public class t_rm_gzcustomer_temp : BaseEntity { }
    [NotMapped] public class t_rm_payflow : BaseEntity { }
    [NotMapped] public class t_rm_payflow_is : BaseEntity { }
    [NotMapped] public class t_rm_payin_detail : BaseEntity { }
    [NotMapped] public class t_rm_payin_master : BaseEntity { }
    [NotMapped] public class t_rm_plan_branch : BaseEntity { public string branch_no { get; set; } public string plan_no { get; set; } }
    [NotMapped] public class t_rm_plan_detail : BaseEntity { public string plan_no { get; set; } public string rule_para { get; set; } public string row_id { get; set; } }
    [NotMapped] public class t_rm_plan_master : BaseEntity { }
    [NotMapped] public class t_rm_plan_rule : BaseEntity { public string rule_no { get; set; } public string range_flag { get; set; } }
    [NotMapped] public class t_rm_pos_account : BaseEntity { }
    [NotMapped] public class t_rm_rebate_branch : BaseEntity { }
    [NotMapped] public class t_rm_rebate_detail : BaseEntity { }
    [NotMapped] public class t_rm_rebate_master : BaseEntity { }
    [NotMapped] public class t_rm_record_sheet : BaseEntity { }
    [NotMapped] public class t_rm_record_sheet_guide : BaseEntity { public string record_no { get; set; } public string guide_no { get; set; } }
    [NotMapped] public class t_rm_record_sheetflow : BaseEntity { }
    [NotMapped] public class t_rm_saleflow : BaseEntity { }
    [NotMapped] public class t_rm_saleman : BaseEntity { }
    [NotMapped] public class t_rm_tax_ticket : BaseEntity { }
    [NotMapped] public class t_rm_tend_vip_conver_detail : BaseEntity { }
    [NotMapped] public class t_rm_tend_vip_conver_master : BaseEntity { }
    [NotMapped] public class t_rm_tend_vip_info : BaseEntity { public string card_id { get; set; } public string item_no { get; set; } }
    [NotMapped] public class t_rm_tend_vip_item_info : BaseEntity { public string card_type { get; set; } public string item_no { get; set; } }
    [NotMapped] public class t_rm_travel_reception : BaseEntity { }
    [NotMapped] public class t_rm_travelagency_deductset : BaseEntity { public string agency_no { get; set; } public string branch_no { get; set; } public string item_clsno { get; set; } }
    [NotMapped] public class t_rm_vip_acclist : BaseEntity { }
    [NotMapped] public class t_rm_vip_appointment : BaseEntity { public string v_guid { get; set; } }
    [NotMapped] public class t_rm_vip_area : BaseEntity { }
    [NotMapped] public class t_rm_vip_area_group : BaseEntity { public string code_id { get; set; } public string branch_no { get; set; } }
    [NotMapped] public class t_rm_vip_delivery_time : BaseEntity { }
    [NotMapped] public class t_rm_vip_fq : BaseEntity { public string plan_no { get; set; } public string card_id { get; set; } }
    [NotMapped] public class t_rm_vip_info_spec_mombaby : BaseEntity { }
    [NotMapped] public class t_rm_vip_info_tag : BaseEntity { public string card_id { get; set; } public string tag_id { get; set; } }
    [NotMapped] public class t_rm_vip_notdelivery_week : BaseEntity { }
    [NotMapped] public class t_rm_vip_packageinfo : BaseEntity { public string package_no { get; set; } }
    [NotMapped] public class t_rm_vip_packageinfo_detail : BaseEntity { }
    [NotMapped] public class t_rm_vip_plus : BaseEntity { }
    [NotMapped] public class t_rm_vip_plus_gift_set : BaseEntity { }
    [NotMapped] public class t_rm_vip_plusdetail : BaseEntity { }
    [NotMapped] public class t_rm_vip_plusmaster : BaseEntity { }
    [NotMapped] public class t_rm_vip_reserve_milk_plan : BaseEntity { }
    [NotMapped] public class t_rm_vip_savelist : BaseEntity { }
    [NotMapped] public class t_rm_vip_saveset : BaseEntity { }
    [NotMapped] public class t_rm_vip_speprice_branch : BaseEntity { }
    [NotMapped] public class t_rm_vip_speprice_detail : BaseEntity { public string sheet_no { get; set; } public string item_no { get; set; } }
    [NotMapped] public class t_rm_vip_speprice_master : BaseEntity { }
    [NotMapped] public class t_rm_vip_speprice_saleflow : BaseEntity { }
    [NotMapped] public class t_rm_vip_stored : BaseEntity { public string sheet_no { get; set; } public string flow_id { get; set; } }
    [NotMapped] public class t_rm_vip_stored_item : BaseEntity { }
    [NotMapped] public class t_rm_vip_stored_iteminfo : BaseEntity { public string item_no { get; set; } public string server_no { get; set; } }
    [NotMapped] public class t_rm_vip_stored_package : BaseEntity { }
    [NotMapped] public class t_rm_vip_storedinfo : BaseEntity { public string server_no { get; set; } public string branch_no { get; set; } }
    [NotMapped] public class t_rm_vip_type : BaseEntity { }
    [NotMapped] public class t_rm_vip_visit_master : BaseEntity { public string visit_subjectno { get; set; } public string visit_typeno { get; set; } }
    [NotMapped] public class t_rm_vipcumalativefullgift_master : BaseEntity { }
    [NotMapped] public class t_rm_vipmmzs_detail : BaseEntity { }
    [NotMapped] public class t_rm_vipmmzs_master : BaseEntity { }
    [NotMapped] public class t_rm_vipsave_branch : BaseEntity { public string plan_no { get; set; } public string branch_no { get; set; } }
    [NotMapped] public class t_rm_vipsave_plan : BaseEntity { }
    [NotMapped] public class t_rm_vipsave_sendamt : BaseEntity { public string plan_no { get; set; } public string save_amt { get; set; } }
    [NotMapped] public class t_rm_vipstoragecard_master : BaseEntity { }
    [NotMapped] public class t_sys_batch_breakpoint : BaseEntity { }
    [NotMapped] public class t_sys_branch_cashierstyle : BaseEntity { }
    [NotMapped] public class t_sys_branch_formatsupport : BaseEntity { }
    [NotMapped] public class t_sys_branch_option : BaseEntity { public string branch_no { get; set; } public string var_id { get; set; } }
    [NotMapped] public class t_sys_columns : BaseEntity { public string frm_id { get; set; } public string table_id { get; set; } public string oper_id { get; set; } }
    [NotMapped] public class t_sys_connection : BaseEntity { public string ConnId { get; set; } public string ConnFlag { get; set; } public string OperId { get; set; } public string BranchNo { get; set; } }
    [NotMapped] public class t_sys_customer : BaseEntity { }
    [NotMapped] public class t_sys_customize_grant : BaseEntity { public string role_id { get; set; } public string menu_id { get; set; } }
    [NotMapped] public class t_sys_face_rec : BaseEntity { }
    [NotMapped] public class t_sys_grid_column_setting : BaseEntity { public string field { get; set; } public string flag { get; set; } public string operId { get; set; } }
    [NotMapped] public class t_sys_mac : BaseEntity { }
    [NotMapped] public class t_sys_mailmsg_info : BaseEntity { }
    [NotMapped] public class t_sys_menu : BaseEntity { }
    [NotMapped] public class t_sys_menu_personal : BaseEntity { }
    [NotMapped] public class t_sys_menu_sub : BaseEntity { }
    [NotMapped] public class t_sys_menu_usual : BaseEntity { public string menu_id { get; set; } public string oper_id { get; set; } }
    [NotMapped] public class t_sys_oper_branch_data_grant : BaseEntity { }
    [NotMapped] public class t_sys_oper_desktop : BaseEntity { public string oper_id { get; set; } public string menu_id { get; set; } }
    [NotMapped] public class t_sys_oper_roles : BaseEntity { public string oper_id { get; set; } public string role_id { get; set; } }
    [NotMapped] public class t_sys_oper_supcust : BaseEntity { }
    [NotMapped] public class t_sys_oper_web : BaseEntity { }
    [NotMapped] public class t_sys_operator_log : BaseEntity { }
    [NotMapped] public class t_sys_operator_mac : BaseEntity { public string mac_addr { get; set; } public string oper_id { get; set; } }
    [NotMapped] public class t_sys_parameters : BaseEntity { }
    [NotMapped] public class t_sys_pos_status : BaseEntity { }
    [NotMapped] public class t_sys_posprint_info : BaseEntity { }
    [NotMapped] public class t_sys_print_column_setting : BaseEntity { public string temp_no { get; set; } public string field { get; set; } public string page_id { get; set; } }
    [NotMapped] public class t_sys_print_paper : BaseEntity { }
    [NotMapped] public class t_sys_print_template : BaseEntity { }
    [NotMapped] public class t_sys_role : BaseEntity { }
    [NotMapped] public class t_sys_role_grant : BaseEntity { public string role_id { get; set; } public string menu_id { get; set; } }
    [NotMapped] public class t_sys_saving_grant : BaseEntity { }
    [NotMapped] public class t_sys_sheet_master_info : BaseEntity { public string main_name { get; set; } public string template_name { get; set; } public string title_desc { get; set; } public string headfooter_flag { get; set; } public string type_flag { get; set; } public string oper_id { get; set; } }
    [NotMapped] public class t_sys_sheet_no : BaseEntity { }
    [NotMapped] public class t_sys_sheet_referinfolist : BaseEntity { }
    [NotMapped] public class t_sys_sheet_referinfomenuset : BaseEntity { public string menu_id { get; set; } public string refer_no { get; set; } }
    [NotMapped] public class t_sys_sheet_referinfooperset : BaseEntity { public string menu_id { get; set; } public string refer_no { get; set; } public string oper_id { get; set; } }
    [NotMapped] public class t_sys_webuser : BaseEntity { }
    [NotMapped] public class t_ts_plan_info : BaseEntity { }
    [NotMapped] public class t_ts_plan_template : BaseEntity { }
    [NotMapped] public class t_ts_setup : BaseEntity { }
    [NotMapped] public class t_vf_sheet_detail : BaseEntity { }
    [NotMapped] public class t_vf_sheet_master : BaseEntity { }
    [NotMapped] public class t_vip_allocation_flow : BaseEntity { }
    [NotMapped] public class t_vip_baby_section_set : BaseEntity { }
    [NotMapped] public class t_vip_bd_plan_cert : BaseEntity { public string plan_no { get; set; } public string cert_code { get; set; } }
    [NotMapped] public class t_vip_bd_plan_master : BaseEntity { }
    [NotMapped] public class t_vip_birthday_plan_branch : BaseEntity { }
    [NotMapped] public class t_vip_birthday_plan_detail : BaseEntity { }
    [NotMapped] public class t_vip_birthday_plan_flow : BaseEntity { }
    [NotMapped] public class t_vip_birthday_plan_master : BaseEntity { }
    [NotMapped] public class t_vip_bs_plan_cert : BaseEntity { }
    [NotMapped] public class t_vip_bs_plan_master : BaseEntity { }
    [NotMapped] public class t_vip_bs_plan_time : BaseEntity { }
    [NotMapped] public class t_vip_certbags_flow : BaseEntity { }
    [NotMapped] public class t_vip_certbags_set : BaseEntity { }
    [NotMapped] public class t_vip_certbags_set_detail : BaseEntity { public string certbags_id { get; set; } public string cert_code { get; set; } }
    [NotMapped] public class t_vip_certbags_usebranch : BaseEntity { public string certbags_id { get; set; } public string use_branch_no { get; set; } }
    [NotMapped] public class t_vip_fa_plan_detail : BaseEntity { public string plan_no { get; set; } public string code_no { get; set; } }
    [NotMapped] public class t_vip_fa_plan_master : BaseEntity { }
    [NotMapped] public class t_vip_fa_plan_result : BaseEntity { }
    [NotMapped] public class t_vip_gt_model : BaseEntity { }
    [NotMapped] public class t_vip_gt_plan_detail : BaseEntity { }
    [NotMapped] public class t_vip_gt_plan_master : BaseEntity { }
    [NotMapped] public class t_vip_init_member_type : BaseEntity { }
    [NotMapped] public class t_vip_item_useday : BaseEntity { public string card_id { get; set; } public string item_no { get; set; } }
    [NotMapped] public class t_vip_jd_plan_cert : BaseEntity { }
    [NotMapped] public class t_vip_jd_plan_master : BaseEntity { }
    [NotMapped] public class t_vip_ls_plan_branch : BaseEntity { public string plan_no { get; set; } public string branch_no { get; set; } }
    [NotMapped] public class t_vip_ls_plan_master : BaseEntity { }
    [NotMapped] public class t_vip_ls_send_cert : BaseEntity { public string plan_no { get; set; } public string cert_code { get; set; } }
    [NotMapped] public class t_vip_ls_statistics_cert : BaseEntity { public string plan_no { get; set; } public string cert_code { get; set; } }
    [NotMapped] public class t_vip_marketing_group_detail : BaseEntity { }
    [NotMapped] public class t_vip_marketing_group_items : BaseEntity { }
    [NotMapped] public class t_vip_marketing_group_master : BaseEntity { }
    [NotMapped] public class t_vip_marketing_group_vip : BaseEntity { }
    [NotMapped] public class t_vip_mk_plan_cert : BaseEntity { public string plan_no { get; set; } public string cert_code { get; set; } }
    [NotMapped] public class t_vip_mk_plan_master : BaseEntity { }
    [NotMapped] public class t_vip_normal_cert : BaseEntity { public string card_type { get; set; } public string send_type { get; set; } public string cert_code { get; set; } }
    [NotMapped] public class t_vip_normal_marketingset : BaseEntity { }
    [NotMapped] public class t_vip_pj_plan_cert : BaseEntity { }
    [NotMapped] public class t_vip_pj_plan_master : BaseEntity { }
    [NotMapped] public class t_vip_repurchase_plan_cert : BaseEntity { public string plan_no { get; set; } public string cert_code { get; set; } }
    [NotMapped] public class t_vip_repurchase_plan_jc : BaseEntity { public string plan_no { get; set; } public string jc_plan_no { get; set; } }
    [NotMapped] public class t_vip_repurchase_plan_master : BaseEntity { }
    [NotMapped] public class t_vip_saleman_deduct_detail : BaseEntity { }
    [NotMapped] public class t_vip_saleman_deduct_set : BaseEntity { }
    [NotMapped] public class t_vip_saleman_deduct_type : BaseEntity { }
    [NotMapped] public class t_vip_saleman_plan : BaseEntity { public string sale_id { get; set; } public string flag { get; set; } }
    [NotMapped] public class t_vip_saleman_plan_result : BaseEntity { public string sale_id { get; set; } public string plan_year { get; set; } public string plan_month { get; set; } }
    [NotMapped] public class t_vip_saleman_target : BaseEntity { }
    [NotMapped] public class t_vip_special_sv_branch : BaseEntity { }
    [NotMapped] public class t_vip_special_sv_detail : BaseEntity { }
    [NotMapped] public class t_vip_special_sv_master : BaseEntity { }
    [NotMapped] public class t_vip_ta_flow_detail : BaseEntity { }
    [NotMapped] public class t_vip_ta_flow_master : BaseEntity { }
    [NotMapped] public class t_vip_ws_plan_cert : BaseEntity { public string plan_no { get; set; } public string cert_code { get; set; } }
    [NotMapped] public class t_vip_ws_plan_items : BaseEntity { public string project_no { get; set; } public string project_name { get; set; } }
    [NotMapped] public class t_vip_ws_plan_master : BaseEntity { }
    [NotMapped] public class t_vip_ws_plan_project : BaseEntity { public string plan_no { get; set; } public string project_no { get; set; } }
    [NotMapped] public class t_vip_ws_plan_stored : BaseEntity { public string plan_no { get; set; } public string server_no { get; set; } public string branch_no { get; set; } }
    [NotMapped] public class t_vip_ws_plan_vip : BaseEntity { public string plan_no { get; set; } public string card_id { get; set; } }
    [NotMapped] public class t_vip_yx_model : BaseEntity { }
    [NotMapped] public class t_wm_express : BaseEntity { }
    [NotMapped] public class t_wm_sheet_detail : BaseEntity { }
    [NotMapped] public class t_wm_sheet_detail_extension : BaseEntity { }
    [NotMapped] public class t_wm_sheet_detail_origin : BaseEntity { }
    [NotMapped] public class t_wm_sheet_master : BaseEntity { public decimal sheet_amt { get; set; } }
    [NotMapped] public class t_wx_alipay_set : BaseEntity { public string branch_no { get; set; } public string sys_var_id { get; set; } }
    [NotMapped] public class t_wx_lottery_draw_info : BaseEntity { }
    [NotMapped] public class t_wx_lottery_draw_info_temp : BaseEntity { }
    [NotMapped] public class t_wx_relevance_info : BaseEntity { }
    [NotMapped] public class t_zm_sheet_detail : BaseEntity { }
    [NotMapped] public class t_zm_sheet_master : BaseEntity { public decimal sheet_amt { get; set; } }
    [NotMapped] public class wxsf_vip_sale_evaluate : BaseEntity { }
    [NotMapped] public class wxsf_vip_sale_evaluate_item : BaseEntity { }
}
