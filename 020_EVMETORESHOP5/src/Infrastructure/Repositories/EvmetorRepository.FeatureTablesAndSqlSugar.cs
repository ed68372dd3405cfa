/*
 * Extends the partial EvmetorRepository Entity Framework 6 context with one virtual DbSet property
 * per feature table. It maps three SQL Server scalar functions onto C# stubs through the
 * CodeFirstStoreFunctions convention, and it holds process-wide static connection settings read
 * from the application configuration. Alongside it, SqlSugarRepository builds a new SqlSugar
 * client for SQL Server on each GetInstance call, so code can reach the database through either
 * framework. Both classes read the issESHOP5 connection string and Base64-decode it as ASCII in
 * their own static fields when each type is first touched, so they end up with the same connection
 * string. A missing or malformed entry therefore shows up as a type initialization failure, not at
 * query time.
 */
using EVMETOR.ESHOP5.Common;
using EVMETOR.ESHOP5.Entity;
using System;
using System.Linq.Expressions;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Data;
using System.Data.Entity.Core.Objects;
using CodeFirstStoreFunctions;
using EVMETOR.Common;
using System.Data.Entity.Infrastructure;
using System.Configuration;
using SqlSugar;
using PubPromotionFunc.Commen;

namespace EVMETOR.ESHOP5.Infrastructure.Repositories
{
    public partial class EvmetorRepository : EvmetorDbContext
    {
        #region ql

        /// <summary>
        /// EF6 discovers each public DbSet property on the context and maps its entity type to a
        /// table by convention. The properties are virtual, so a derived class or test double can
        /// override them. Adding a feature table means adding one property like these plus its
        /// entity class.
        /// </summary>
        public virtual DbSet<t_vip_bs_plan_cert> t_vip_bs_plan_cert { get; set; }
        public virtual DbSet<t_vip_certbags_set> t_vip_certbags_set { get; set; }
        public virtual DbSet<t_vip_certbags_set_detail> t_vip_certbags_set_detail { get; set; }
        public virtual DbSet<t_vip_certbags_usebranch> t_vip_certbags_usebranch { get; set; }
        public virtual DbSet<t_vip_certbags_flow> t_vip_certbags_flow { get; set; }
        public virtual DbSet<t_vip_init_member_type> t_vip_init_member_type { get; set; }
        public virtual DbSet<t_rm_vip_info_spec_mombaby> t_rm_vip_info_spec_mombaby { get; set; }
        public virtual DbSet<t_rm_gift_certificate> t_rm_gift_certificate { get; set; }
        public virtual DbSet<t_rm_certificate_detail> t_rm_certificate_detail { get; set; }
        public virtual DbSet<t_vip_normal_cert> t_vip_normal_cert { get; set; }
        public virtual DbSet<t_vip_mk_plan_cert> t_vip_mk_plan_cert { get; set; }
        public virtual DbSet<t_vip_baby_section_set> t_vip_baby_section_set { get; set; }
        public virtual DbSet<t_rm_vip_speprice_master> t_rm_vip_speprice_master { get; set; }
        public virtual DbSet<t_rm_vip_speprice_detail> t_rm_vip_speprice_detail { get; set; }
        public virtual DbSet<t_rm_vip_speprice_branch> t_rm_vip_speprice_branch { get; set; }
        public virtual DbSet<t_rm_vip_speprice_saleflow> t_rm_vip_speprice_saleflow { get; set; }

        //【线上预约】20210615
        public virtual DbSet<t_cus_info_ff> t_cus_info_ff { get; set; }

        /// <summary>
        /// The #region lines and dated comments around these entries only group text. They have no
        /// effect on how EF maps or queries the sets.
        /// </summary>
        public virtual DbSet<t_vip_ls_plan_master> t_vip_ls_plan_master { get; set; }
        public virtual DbSet<t_vip_ls_statistics_cert> t_vip_ls_statistics_cert { get; set; }
        public virtual DbSet<t_vip_ls_plan_branch> t_vip_ls_plan_branch { get; set; }
        public virtual DbSet<t_vip_ls_send_cert> t_vip_ls_send_cert { get; set; }
        public virtual DbSet<t_vip_yx_model> t_vip_yx_model { get; set; }
        //【提成训助】2020/11/17
        public virtual DbSet<t_vip_saleman_deduct_detail> t_vip_saleman_deduct_detail { get; set; }
        public virtual DbSet<t_vip_saleman_deduct_set> t_vip_saleman_deduct_set { get; set; }
        public virtual DbSet<t_vip_saleman_deduct_type> t_vip_saleman_deduct_type { get; set; }

        //【保修管理】2020/12/3
        public virtual DbSet<t_vip_item_useday> t_vip_item_useday { get; set; }

        #region 【4.0会员营销】【目标计划】2021/09/06

        /// <summary>
        /// The regions nest. The outer ql region stays open through the integral-coupon plan
        /// entries and is closed by the second of the two consecutive #endregion lines after them.
        /// </summary>
        public virtual DbSet<t_vip_mk_plan_master> t_vip_mk_plan_master { get; set; }

        #endregion
        /// <summary>
        /// t_sys_branch_option sits between regions but behaves like every other DbSet. Any code
        /// holding this context can query or add rows through it.
        /// </summary>
        public virtual DbSet<t_sys_branch_option> t_sys_branch_option { get; set; }

        #region ///【vue 4.0 收银开发】 20211121
        public virtual DbSet<t_sys_pos_status> t_sys_pos_status { get; set; }
        #endregion

        #region 【4.0系统参数】【分货规则】 2022/1/3

        public virtual DbSet<t_im_divisionofgoods_master> t_im_divisionofgoods_master { get; set; }
        public virtual DbSet<t_im_divisionofgoods_detail> t_im_divisionofgoods_detail { get; set; }

        #endregion

        #region 【系统参数】【自动生成计划设置】2022/1/5
        public virtual DbSet<t_im_autoplan_set> t_im_autoplan_set { get; set; }
        #endregion

        #region 【系统设置模块】【系统灰度】 2022/1/13

        public virtual DbSet<t_sys_customize_grant> t_sys_customize_grant { get; set; }

        #endregion

        #region ///【伙伴打款2.0】 2022/1/11
        public virtual DbSet<t_fm_recpay_dz_detail> t_fm_recpay_dz_detail { get; set; }

        #endregion

        #region 【批量调价】2022/01/19
        public virtual DbSet<t_im_batch_suspend> t_im_batch_suspend { get; set; }
        public virtual DbSet<t_im_batch_out> t_im_batch_out { get; set; }
        public virtual DbSet<t_im_batch> t_im_batch { get; set; }
        public virtual DbSet<t_sys_batch_breakpoint> t_sys_batch_breakpoint { get; set; }

        #endregion

        #region 【4.0会员营销】【赠送计划】2022/1/25

        public virtual DbSet<t_vip_gt_model> t_vip_gt_model { get; set; }
        public virtual DbSet<t_vip_gt_plan_master> t_vip_gt_plan_master { get; set; }
        public virtual DbSet<t_vip_gt_plan_detail> t_vip_gt_plan_detail { get; set; }

        #endregion

        #region 【4.0会员营销】《会员积分转出》 2022/1/24

        public virtual DbSet<t_vip_ta_flow_master> t_vip_ta_flow_master { get; set; }
        public virtual DbSet<t_vip_ta_flow_detail> t_vip_ta_flow_detail { get; set; }

        #endregion

        #region 【手柜】【分课小票定制】2022/02/14
        public virtual DbSet<t_vip_allocation_flow> t_vip_allocation_flow { get; set; }
        public virtual DbSet<t_sys_branch_cashierstyle> t_sys_branch_cashierstyle { get; set; }
        public virtual DbSet<t_sys_branch_formatsupport> t_sys_branch_formatsupport { get; set; }
        #endregion

        #region 【4.0会员营销】【积分券计划】2022/02/25
        public virtual DbSet<t_vip_jd_plan_master> t_vip_jd_plan_master { get; set; }
        public virtual DbSet<t_vip_jd_plan_cert> t_vip_jd_plan_cert { get; set; }
        #endregion
        #endregion
        #region 商品说明书--【手柜】Mar 02 2022
        public virtual DbSet<t_bd_item_instructions> t_bd_item_instructions { get; set; }
        #endregion
        #region 【4.0会员营销】【定向协同】 2022/2/26

        public virtual DbSet<t_vip_ws_plan_master> t_vip_ws_plan_master { get; set; }
        public virtual DbSet<t_vip_ws_plan_project> t_vip_ws_plan_project { get; set; }
        public virtual DbSet<t_vip_ws_plan_cert> t_vip_ws_plan_cert { get; set; }
        public virtual DbSet<t_vip_ws_plan_stored> t_vip_ws_plan_stored { get; set; }
        public virtual DbSet<t_vip_ws_plan_vip> t_vip_ws_plan_vip { get; set; }
        public virtual DbSet<t_vip_ws_plan_items> t_vip_ws_plan_items { get; set; }

        #endregion

        #region 《【6.0】web收银开发》 2022/03/02
        public virtual DbSet<t_sys_webuser> t_sys_webuser { get; set; }
        public virtual DbSet<t_sys_oper_web> t_sys_oper_web { get; set; }
        #endregion

        #region 【6.0退货】【订单溯源】 2022/2/26
        public virtual DbSet<t_wm_sheet_detail_origin> t_wm_sheet_detail_origin { get; set; }

        #endregion

        #region 【6.0品类图片】【订单溯源】 2022/3/1
        public virtual DbSet<t_bd_phone_pitures> t_bd_phone_pitures { get; set; }

        #endregion

        #region 【6.0面部识别】【订单溯源】 2022/22/24
        public virtual DbSet<t_sys_face_rec> t_sys_face_rec { get; set; }
        #endregion

        #region 【6.0验光】【订单溯源】 2022/22/24
        /// <summary>
        /// This region holds five sets. Each entity class gets its own property because a
        /// DbSet&lt;T&gt; reaches only the table mapped for T.
        /// </summary>
        public virtual DbSet<t_vip_repurchase_plan_cert> t_vip_repurchase_plan_cert { get; set; }
        public virtual DbSet<t_vip_repurchase_plan_jc> t_vip_repurchase_plan_jc { get; set; }
        public virtual DbSet<t_vip_repurchase_plan_master> t_vip_repurchase_plan_master { get; set; }
        public virtual DbSet<t_rm_gzcustomer> t_rm_gzcustomer { get; set; }
        /// <summary>
        /// The _temp entity needs its own DbSet. Querying t_rm_gzcustomer would only return rows
        /// from the table mapped for that class, never from the temp table.
        /// </summary>
        public virtual DbSet<t_rm_gzcustomer_temp> t_rm_gzcustomer_temp { get; set; }

        #endregion 
        #region 渠道线上满免 2022-03-07
        public virtual DbSet<t_rm_vipmmzs_detail> t_rm_vipmmzs_detail { get; set; }
        public virtual DbSet<t_rm_vipmmzs_master> t_rm_vipmmzs_master { get; set; }
        #endregion

        #region 【渠道专柜会员3.0】《日常的两款活动-满送-累计满赠-3.0》 2022/01/18

        public virtual DbSet<t_rm_vipcumalativefullgift_master> t_rm_vipcumalativefullgift_master { get; set; }

        #endregion

        #region 【4.0会员营销】【会员服装体验券】 2022/3/14

        public virtual DbSet<t_rm_vip_fq> t_rm_vip_fq { get; set; }

        #endregion

        #region 【渠道专柜会员3.0】 《营销积分券计划》 2022/1/19

        /// <summary>
        /// The trailing comments label these four sets as the master, store relation, item
        /// condition and member condition parts of one plan. Any keys linking them come from the
        /// entity classes or model configuration, not from these declarations.
        /// </summary>
        public virtual DbSet<t_vip_marketing_group_master> t_vip_marketing_group_master { get; set; } //积分券主单
        public virtual DbSet<t_vip_marketing_group_detail> t_vip_marketing_group_detail { get; set; } //积分券门店关系单
        public virtual DbSet<t_vip_marketing_group_items> t_vip_marketing_group_items { get; set; } //积分券商品条件单
        public virtual DbSet<t_vip_marketing_group_vip> t_vip_marketing_group_vip { get; set; } //积分券会员条件单

        #endregion

        #region 【渠道专柜会员3.0】 《【孕妈专享赠送购买礼券】》 2022/01/20
        public virtual DbSet<t_ms_comm_used> t_ms_comm_used { get; set; }
        #endregion

        #region 【转体计划】20220710
        public virtual DbSet<t_bd_scale_info> t_bd_scale_info { get; set; }
        #endregion

        #region 【指标下载】 2022/08/15

        public virtual DbSet<t_vip_saleman_target> t_vip_saleman_target { get; set; }

        #endregion

        #region 【营销微信抽奖优惠券联动】20220803

        public virtual DbSet<t_wx_lottery_draw_info> t_wx_lottery_draw_info { get; set; }
        public virtual DbSet<t_wx_relevance_info> t_wx_relevance_info { get; set; }

        /// <summary>
        /// A separate set again for the _temp type, so the draw info and its temp copy are read and
        /// saved independently.
        /// </summary>
        public virtual DbSet<t_wx_lottery_draw_info_temp> t_wx_lottery_draw_info_temp { get; set; }

        #endregion

        #region 体量计算 202208
        public virtual DbSet<t_bd_scale_transfer_flow> t_bd_scale_transfer_flow { get; set; }
        #endregion

        #region 【4.0卡项】【门店销售单】【会员服装体验券】2023/10/23

        public virtual DbSet<t_bd_parameter_setting> t_bd_parameter_setting { get; set; }
        public virtual DbSet<t_bd_paramset_master> t_bd_paramset_master { get; set; }
        public virtual DbSet<t_bd_parampro_detail> t_bd_parampro_detail { get; set; }
        #endregion

        #region 【云建调-4.0】出借任务 2024.5.20

        public virtual DbSet<t_is_payment_detail> t_is_payment_detail { get; set; }
        public virtual DbSet<t_is_lend_flow> t_is_lend_flow { get; set; }
        public virtual DbSet<t_is_lend_info> t_is_lend_info { get; set; }
        public virtual DbSet<t_rm_payflow_is> t_rm_payflow_is { get; set; }

        #endregion

        #region 【4.0菜单】常用菜单 2024.6.18
        public virtual DbSet<t_sys_menu_personal> t_sys_menu_personal { get; set; }

        #endregion
        #region 【4.0大屏托育任务】2024.6.28

        public virtual DbSet<t_bd_tv_show_item> t_bd_tv_show_item { get; set; }
        public virtual DbSet<t_bd_tv_show_group> t_bd_tv_show_group { get; set; }

        #endregion

        #region 【4.0托育记录】 2024.7.12
        public virtual DbSet<t_ts_setup> t_ts_setup { get; set; }
        public virtual DbSet<t_ts_plan_info> t_ts_plan_info { get; set; }
        public virtual DbSet<t_ts_plan_template> t_ts_plan_template { get; set; }
        #endregion

        #region 【4.0独立核算】拆单返利表；20240620
        public virtual DbSet<t_fm_rebate_detail> t_fm_rebate_detail { get; set; }
        public virtual DbSet<t_fm_rebate_master> t_fm_rebate_master { get; set; }
        #endregion

        #region 【4.0供应链预收】 品牌供应商专店单据
        public virtual DbSet<t_vf_sheet_master> t_vf_sheet_master { get; set; }
        public virtual DbSet<t_vf_sheet_detail> t_vf_sheet_detail { get; set; }
        public virtual DbSet<t_bd_branch_mainsup> t_bd_branch_mainsup { get; set; }

        #endregion

        #region 【4.0供应链预收】
        public virtual DbSet<t_jh_sheet_master> t_jh_sheet_master { get; set; }
        public virtual DbSet<t_jh_sheet_detail> t_jh_sheet_detail { get; set; }
        #endregion

        #region 【4.0线上商城】
        /// <summary>
        /// mess_t_sys_system follows the same DbSet pattern even though its name does not start
        /// with t_. EF maps it by its own entity class, not by this property name.
        /// </summary>
        public virtual DbSet<mess_t_sys_system> mess_t_sys_system { get; set; }
        #endregion

        #region 【4.0参考信息功能】
        public virtual DbSet<t_sys_sheet_referinfolist> t_sys_sheet_referinfolist { get; set; }
        public virtual DbSet<t_sys_sheet_referinfomenuset> t_sys_sheet_referinfomenuset { get;set;}
        public virtual DbSet<t_sys_sheet_referinfooperset> t_sys_sheet_referinfooperset { get;set;}

        #endregion

        #region 【4.0】 连锁优化 处理思路：通过映射方法映射，启用后，表结构与设计表一直，表名如下
        /// <summary>
        /// Adds the CodeFirstStoreFunctions convention to the DbModelBuilder. The convention
        /// registers this context's DbFunction-marked methods as store functions in the dbo schema.
        /// It has to be added while the model is being built, since EF6 builds the model once per
        /// context type and reuses it, or the three function stubs below cannot be translated in
        /// queries.
        /// </summary>
        protected void RegisterAsFunction(DbModelBuilder modelBuilder)
        {
            // Passing this.GetType() means the runtime type is scanned. A class derived from
            // EvmetorRepository has its own DbFunction methods registered as well as these.
            modelBuilder.Conventions.Add(new FunctionsConvention("dbo", this.GetType()));
        }

        /// <summary>
        /// 【服务器】
        /// </summary>
        /// <param name="item_no"></param>
        /// <param name="branch_no"></param>
        /// <param name="date"></param>
        /// <param name="tax_type"></param>
        /// <param name="purchase_tax"></param>
        /// <param name="sale_tax"></param>
        /// <returns></returns>
        [DbFunction("CodeFirstDatabaseSchema", "fn_get_item_tax")]
        public virtual decimal fn_get_item_tax(string item_no, string branch_no, string date, string tax_type, decimal? purchase_tax, decimal? sale_tax)
        {
            // The body runs only if the method is called directly in C#. Inside a LINQ to Entities
            // query, EF replaces the call with the fn_get_item_tax SQL function and passes the six
            // arguments in this order: item_no, branch_no, date as a string, tax_type, then the
            // two nullable tax rates.
            throw new NotImplementedException();
        }

        /// <summary>
        /// 【服务器】按照门店和调价规则， 取得商品最新售价【线上用(分店上传)】
        /// </summary>
        /// <param name="item_no"></param>
        /// <param name="branch_no"></param>
        /// <returns></returns>
        [DbFunction("CodeFirstDatabaseSchema", "fn_get_sale_price")]
        public virtual decimal fn_get_sale_price(string item_no, string branch_no)
        {
            // Same stub pattern. The method is usable only inside a query, where each row's
            // item_no and branch_no are sent to the server-side fn_get_sale_price and its decimal
            // result is read back.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Maps to fn_get_spec_price, a separate store function with the same two string parameters
        /// and the same decimal result as fn_get_sale_price. Swapping the two method names in a
        /// query changes which server function computes the price.
        /// </summary>
        [DbFunction("CodeFirstDatabaseSchema", "fn_get_spec_price")]
        public virtual decimal fn_get_spec_price(string item_no, string branch_no)
        {
            throw new NotImplementedException();
        }
        #region 《特殊品折扣》 2022/5/31

        /// <summary>
        /// 特殊折扣数据
        /// </summary>
        public virtual DbSet<t_dm_sheet_master> t_dm_sheet_master { get; set; }
        /// <summary>
        /// 特殊折扣数据
        /// </summary>
        public virtual DbSet<t_dm_sheet_detail> t_dm_sheet_detail { get; set; }
        /// <summary>
        /// 特殊折扣数据
        /// </summary>
        public virtual DbSet<t_dm_sheet_branch> t_dm_sheet_branch { get; set; }
        #endregion

        #region 【4.0会员营销】【孕妈存送】 2022/6/22

        /// <summary>
        /// This and every DbSet down to t_wshop_operbind lie inside the region opened before
        /// RegisterAsFunction, which closes only at the final #endregion of the class body. That
        /// region only groups text.
        /// </summary>
        public virtual DbSet<t_rm_vipsave_plan> t_rm_vipsave_plan { get; set; }
        public virtual DbSet<t_rm_vipsave_sendamt> t_rm_vipsave_sendamt { get; set; }
        public virtual DbSet<t_rm_vipsave_branch> t_rm_vipsave_branch { get; set; }

        #endregion

        #region 【通码优化】2022/7/4
        /// <summary>
        /// These general-purpose tables, such as system parameters and the operator log, are
        /// declared under a feature region but are ordinary sets open to any caller of the context.
        /// </summary>
        public virtual DbSet<t_sys_parameters> t_sys_parameters { get; set; }
        public virtual DbSet<t_bd_branchcls_sku> t_bd_branchcls_sku { get; set; }
        public virtual DbSet<t_cust_func_list> t_cust_func_list { get; set; }
        public virtual DbSet<t_sys_operator_log> t_sys_operator_log { get; set; }
        #endregion
        #region 【通码优化】2022/7/8
        public virtual DbSet<t_rm_vipstoragecard_master> t_rm_vipstoragecard_master { get; set; }
        #endregion
        #region 【自动调价2.0】 20220712
        public virtual DbSet<t_pc_price_auto_master> t_pc_price_auto_master { get; set; }
        public virtual DbSet<t_pc_price_auto_detail> t_pc_price_auto_detail { get; set; }
        public virtual DbSet<t_pc_price_auto_branch> t_pc_price_auto_branch { get; set; }
        #endregion
        #region 【4.0系统】2022/7/7
        public virtual DbSet<t_sys_oper_branch_data_grant> t_sys_oper_branch_data_grant { get; set; }

        #endregion
        #region 《【治理虚假】全场查单虚假数据》 2022/8/4
        public virtual DbSet<t_pd_sheet_master> t_pd_sheet_master { get; set; }
        public virtual DbSet<t_pd_sheet_detail> t_pd_sheet_detail { get; set; }
        #endregion
        #region 《秒计划》 2022/7/26
        public virtual DbSet<t_vip_fa_plan_result> t_vip_fa_plan_result { get; set; }
        #endregion
        #region 《【虚假数据】》 2022/8/4
        public virtual DbSet<t_rm_vip_stored_iteminfo> t_rm_vip_stored_iteminfo { get; set; }
        public virtual DbSet<t_rm_vip_stored_package> t_rm_vip_stored_package { get; set; }
        public virtual DbSet<t_rm_vip_packageinfo_detail> t_rm_vip_packageinfo_detail { get; set; }
        public virtual DbSet<t_rm_vip_packageinfo> t_rm_vip_packageinfo { get; set; }
        public virtual DbSet<t_rm_vip_stored_item> t_rm_vip_stored_item { get; set; }
        #endregion
        #region 【服务优化】通码优化 2022/8/15
        /// <summary>
        /// Sixteen sets are declared in this region, one per entity class. Queries that join them
        /// combine the separate properties in LINQ, and EF turns the join into SQL.
        /// </summary>
        public virtual DbSet<t_bd_service_info> t_bd_service_info { get; set; }
        public virtual DbSet<t_bd_service_branch> t_bd_service_branch { get; set; }
        public virtual DbSet<t_bd_service_group> t_bd_service_group { get; set; }
        public virtual DbSet<t_bd_service_item> t_bd_service_item { get; set; }
        public virtual DbSet<t_bd_technician_info> t_bd_technician_info { get; set; }
        public virtual DbSet<t_bd_technician_service> t_bd_technician_service { get; set; }
        public virtual DbSet<t_bd_class_time> t_bd_class_time { get; set; }
        public virtual DbSet<t_bd_base_classes> t_bd_base_classes { get; set; }
        public virtual DbSet<t_bd_technician_classes> t_bd_technician_classes { get; set; }
        public virtual DbSet<t_rm_vip_appointment> t_rm_vip_appointment { get; set; }
        public virtual DbSet<t_bd_appointment_set> t_bd_appointment_set { get; set; }
        public virtual DbSet<t_bd_appointment_time> t_bd_appointment_time { get; set; }
        public virtual DbSet<t_bd_appointment_week> t_bd_appointment_week { get; set; }
        public virtual DbSet<t_bd_appointment_service> t_bd_appointment_service { get; set; }
        public virtual DbSet<t_bd_technician_cla> t_bd_technician_cla { get; set; }
        public virtual DbSet<t_bd_technician_grade> t_bd_technician_grade { get; set; }
        #endregion

        #region 《【虚假数据3.0】》 2022/8/9
        public virtual DbSet<t_bd_item_bom_master> t_bd_item_bom_master { get; set; }
        public virtual DbSet<t_bd_item_bom_detail> t_bd_item_bom_detail { get; set; }
        public virtual DbSet<t_bd_item_match> t_bd_item_match { get; set; }

        #endregion
        #region 《【专柜选配比例统计】》 2022/8/9
        public virtual DbSet<t_ms_sheet_master> t_ms_sheet_master { get; set; }
        public virtual DbSet<t_ms_sheet_detail> t_ms_sheet_detail { get; set; }
        #endregion
        #region 《【虚假数据3.0】》 2022/8/9
        public virtual DbSet<t_bd_item_replace_master> t_bd_item_replace_master { get; set; }
        public virtual DbSet<t_bd_item_replace_detail> t_bd_item_replace_detail { get; set; }
        #endregion
        #region 【定制工艺】 2022/8/15
        public virtual DbSet<t_CustomMake_flow> t_CustomMake_flow { get; set; }
        public virtual DbSet<t_rm_order_saleflow> t_rm_order_saleflow { get; set; }
        public virtual DbSet<t_CustomMake_flow_log> t_CustomMake_flow_log { get; set; }
        public virtual DbSet<t_sys_oper_supcust> t_sys_oper_supcust { get; set; }
        #endregion
        #region  20220828 拆分出单表，增加新的处理方式
        /// <summary>
        /// Both backup entities get their own DbSet, so each can be queried or written without
        /// touching the other.
        /// </summary>
        public virtual DbSet<t_bak_fenhuo> t_bak_fenhuo { get; set; }
        public virtual DbSet<t_bak_multiSpec> t_bak_multiSpec { get; set; }
        #endregion

        #region 【派工】 2022/10/29
        public virtual DbSet<t_bsg_configure> t_bsg_configure { get; set; }
        public virtual DbSet<t_bsg_master> t_bsg_master { get; set; }
        #endregion

        #region 【4.0小程序通知】

        /// <summary>
        /// The last DbSet of the class. The #endregion lines after it close its own region and then
        /// the enclosing one.
        /// </summary>
        public virtual DbSet<t_wshop_operbind> t_wshop_operbind { get; set; }

        #endregion

        #endregion

        /// <summary>
        /// This initializer runs once, when the type is first used. The configured value must hold
        /// the Base64 form: an invalid string throws FormatException, and any decoded byte above
        /// 127 becomes '?' under ASCII. A missing issESHOP5 entry makes the indexer return null, so
        /// the member access throws and the whole type fails to initialize.
        /// </summary>
        static string _defaultConnectString = System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(System.Configuration.ConfigurationManager.ConnectionStrings["issESHOP5"].ConnectionString));
        static string _abConnectString = string.Empty;
        /// <summary>
        /// The setting is captured once during type initialization through the TryStr extension and
        /// is not re-read afterwards, so edits made after that do not reach this field.
        /// </summary>
        static string _defaultConnetTimeout = System.Configuration.ConfigurationManager.AppSettings["ConnectTimeOut"].TryStr();
        /// <summary>
        /// Reports whether a filter expression was supplied. Null gives false, and any expression,
        /// even x =&gt; true, gives true. The BaseEntity constraint limits TEntity to the
        /// repository's entity types.
        /// </summary>
        private static bool HasCondition<TEntity>(Expression<Func<TEntity, bool>> w) where TEntity : BaseEntity
        {
            return !(w == null);
        }

        /// <summary>
        /// Performs the same null test as HasCondition. TProperty appears only in the type
        /// parameter list, not in the argument, so the compiler cannot infer it and callers must
        /// name both type arguments explicitly.
        /// </summary>
        private static bool HasPropertyCondition<TEntity, TProperty>(Expression<Func<TEntity, bool>> w) where TEntity : BaseEntity
        {
            return !(w == null);
        }
        /// <summary>
        /// Empty until HisDbStrConnection is assigned. Because it is static, one value is shared by
        /// every EvmetorRepository instance and thread in the process, and the last writer wins.
        /// </summary>
        static string _hisConnectString = string.Empty;

        /// <summary>
        /// A plain pass-through to _hisConnectString with no checks, so null or an empty string can
        /// be stored and is read back unchanged.
        /// </summary>
        public static string HisDbStrConnection
        {
            set
            {
                _hisConnectString = value;
            }
            get { return _hisConnectString; }
        }

        /// <summary>
        /// A static auto-property. It defaults to false, and a single assignment applies to every
        /// instance in the process.
        /// </summary>
        public static bool Vafunc28 { set; get; }
    }
    #region 【SqlSugar框架操作sqlserver】
    /// <summary>
    /// Independent of the EF context and holds no instance state. Every use goes through
    /// GetInstance, which reads this class's own copy of the decoded connection string rather than
    /// EvmetorRepository's field.
    /// </summary>
    public class SqlSugarRepository
    {
        /// <summary>
        /// 【SqlSugar调用】
        /// </summary>
        /// <returns></returns>
        public static SqlSugarClient GetInstance()
        {
            // A new client is created on every call, so two callers never share one.
            // IsAutoCloseConnection = true makes SqlSugar open the connection for each operation
            // and close it afterwards, so ordinary queries leave no connection open between calls.
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = _defaultConnectString,
                DbType = SqlSugar.DbType.SqlServer,
                IsAutoCloseConnection = true
            });

            // The caller owns the returned client. Keeping it for several operations reuses its
            // settings, while calling GetInstance again builds another from the same connection
            // string.
            return db;
        }
        /// <summary>
        /// 聚合：用户获取总和 
        /// sqlsugar不支持join后的Sum，执行报错，函数扩展使用
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        public static TResult AggregateSum<TResult>(TResult col)
        {
            // Returns SqlFunc.AggregateSum of the argument and keeps the type TResult, so a
            // decimal column gives a decimal sum. The method adds no logic of its own beyond this
            // single call.
            return SqlFunc.AggregateSum(col);
        }
        //加载主连接字符串[记得进行base64解密解密哦]
        static string _defaultConnectString = System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(System.Configuration.ConfigurationManager.ConnectionStrings["issESHOP5"].ConnectionString));
    }
    #endregion
}
