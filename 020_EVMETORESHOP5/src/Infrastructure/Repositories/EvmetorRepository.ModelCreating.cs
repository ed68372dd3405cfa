/*
 * Configures the Entity Framework 6 code-first model for the repository context. OnModelCreating
 * declares primary keys, mostly composite, whose property names EF's Id-based naming convention
 * would not pick up. It also fixes decimal precision and scale for several amount, quantity and
 * price columns, and leaves one property out of the mapping. After its own settings it passes the
 * same builder to the shared Precision helper, then to the parent context's OnModelCreating, and
 * last to RegisterAsFunction. All calls collect settings on one DbModelBuilder before the model is
 * built, so their order matters only where two of them configure the same property.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using EVMETOR.Common;
using System.Web;
using CodeFirstStoreFunctions;
using System.Data.SqlClient;
using System.Data.Entity.Infrastructure.Interception;
using System.Data.Entity.Core.Objects;

using EVMETOR.ESHOP5.Entity;
using System.Data.Entity.Core;
using EVMETOR.ESHOP5.Common;

namespace EVMETOR.ESHOP5.Infrastructure.Repositories
{
    public partial class EvmetorRepository : EvmetorDbContext
    {
     
      

        /// <summary>
        /// EF6 runs this once per context type in an app domain and caches the resulting model, so
        /// edits take effect only after a restart, and nothing here may depend on per-request
        /// state. An anonymous-type key becomes a composite key whose column order follows the
        /// listed properties, and DbSet.Find takes its values in that order, so reordering a list
        /// changes every Find call on that entity.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            #region 系统相关的表



            // A composite key makes each listed combination unique: two t_bd_supcust_info rows may
            // share supcust_no when supcust_flag differs, but saving a second row with the same
            // pair fails.
            modelBuilder.Entity<t_bd_travel_defaultset>().HasKey(e => new { e.info_type, e.default_type });
            modelBuilder.Entity<t_bd_supcust_info>().HasKey(e => new { e.supcust_no, e.supcust_flag });
            modelBuilder.Entity<t_bd_supcust_cls>().HasKey(e => new { e.supcust_clsno, e.supcust_flag });
            modelBuilder.Entity<t_bd_item_combsplit>().HasKey(e => new { e.item_no, e.comb_item_no });
            modelBuilder.Entity<t_bd_item_combsplit_sup>().HasKey(e => new { e.item_no_sub, e.item_no, e.comb_item_no });
            modelBuilder.Entity<t_bd_base_code>().HasKey(e => new { e.type_no, e.code_id });
            modelBuilder.Entity<t_rm_vip_area_group>().HasKey(e => new { e.code_id, e.branch_no });
            modelBuilder.Entity<t_rm_guide_deductset>().HasKey(e => new { e.guide_no, e.branch_no, e.item_clsno });
            modelBuilder.Entity<t_rm_travelagency_deductset>().HasKey(e => new { e.agency_no, e.branch_no, e.item_clsno });
            modelBuilder.Entity<t_rm_record_sheet_guide>().HasKey(e => new { e.record_no, e.guide_no });
            modelBuilder.Entity<t_bd_travel_guideagency>().HasKey(e => new { e.agency_no, e.guide_no });
            modelBuilder.Entity<t_pc_branch_price>().HasKey(e => new { e.branch_no, e.item_no });
            modelBuilder.Entity<t_sys_grid_column_setting>().HasKey(e => new { e.field, e.flag, e.operId });
            modelBuilder.Entity<t_sys_sheetno_flow>().HasKey(e => new { e.sheet_id, e.branch_no });

            modelBuilder.Entity<t_sys_menu_usual>().HasKey(e => new { e.menu_id, e.oper_id });
            
            // These grant tables are identified only by their pair or triple of ids, so an
            // operator holds a given role at most once, and inserting a grant that already exists
            // fails on save rather than being ignored.
            modelBuilder.Entity<t_sys_oper_roles>().HasKey(e => new {e.oper_id, e.role_id  });
            modelBuilder.Entity<t_sys_role_grant>().HasKey(e => new { e.role_id ,e.menu_id });
            modelBuilder.Entity<t_sys_oper_grant>().HasKey(e => new { e.oper_id,e.func_id });
            modelBuilder.Entity<t_sys_oper_data_grant>().HasKey(e => new { e.data_no, e.data_type,e.oper_id });
            #endregion


            #region  采购模块

            // HasPrecision(16, 4) maps sheet_amt to decimal(16,4), which allows 16 digits in all
            // with 4 after the point, so the largest storable amount is 999999999999.9999.
            modelBuilder.Entity<t_pm_sheet_master>().Property(e => e.sheet_amt).HasPrecision(16, 4);

            #endregion

            #region 综合批发单据
            // This uses the same (16,4) as the purchase sheet amount, so an amount that fits one
            // sheet type fits the other.
            modelBuilder.Entity<t_zm_sheet_master>().Property(e => e.sheet_amt).HasPrecision(16, 4);
            #endregion

            #region 商品模块
            #region BOM单
            // Quantities keep 8 decimals but only 8 integer digits, so the maximum is
            // 99999999.99999999 and fractions as small as 0.00000001 per unit survive. cost_price
            // on the next line uses (18,4), which leaves 14 integer digits.
            modelBuilder.Entity<t_bd_item_bom_detail>().Property(e => e.item_qty).HasPrecision(16, 8);
            modelBuilder.Entity<t_bd_item_bom_detail>().Property(e => e.cost_price).HasPrecision(18,4);
            modelBuilder.Entity<t_bd_item_bom_detail>().Property(e => e.Unit_qty).HasPrecision(16,8);

            // The master cost keeps 8 decimals and 10 integer digits, unlike the detail's (18,4).
            // The master's key is declared further down, and EF merges the separate fluent calls
            // for one entity before building.
            modelBuilder.Entity<t_bd_item_bom_master>().Property(e => e.cost_price).HasPrecision(18, 8);
            #endregion
            #endregion

            #region  进销存模块

            // Branch stock has one row per item per branch. t_im_barcode_stock below adds
            // item_barcode to its key, so there one item can have several rows in a branch, one
            // per barcode.
            modelBuilder.Entity<t_im_branch_stock>().HasKey(e => new { e.item_no, e.branch_no});
            modelBuilder.Entity<t_im_check_bak>().HasKey(e => new { e.sheet_no, e.branch_no, e.item_no,e.item_barcode});
            modelBuilder.Entity<t_bd_branch_area>().HasKey(e => new { e.branch_clsno, e.branch_flag });
            modelBuilder.Entity<t_bd_supcust_item>().HasKey(e => new { e.item_no, e.supcust_no, e.supcust_flag });
            // The weekly, monthly and day summary tables share the key (item_no, oper_date,
            // branch_no), so each item, branch and oper_date value has one row. A second write for
            // the same triple must update that row instead of inserting.
            modelBuilder.Entity<t_da_jxc_week>().HasKey(e => new { e.item_no,e.oper_date,e.branch_no});
            modelBuilder.Entity<t_da_jxc_month>().HasKey(e => new { e.item_no, e.oper_date, e.branch_no });
            modelBuilder.Entity<t_im_sheet_master>().Property(e => e.sheet_amt).HasPrecision(16, 4);
            modelBuilder.Entity<t_im_stock_target>().HasKey(e => new { e.item_no, e.place_no });
            modelBuilder.Entity<t_rm_plan_detail>().HasKey(e => new { e.plan_no, e.rule_para, e.row_id });
            modelBuilder.Entity<t_rm_plan_branch>().HasKey(e => new { e.branch_no, e.plan_no  });
            modelBuilder.Entity<t_wm_sheet_master>().Property(e => e.sheet_amt).HasPrecision(16, 4);
            modelBuilder.Entity<t_rm_giftcert_shareset>().HasKey(e => new { e.cert_code, e.supcust_no });
            modelBuilder.Entity<t_da_jxc_daysum>().HasKey(e => new { e.item_no, e.oper_date, e.branch_no });
            modelBuilder.Entity<t_rm_daysum>().HasKey(e => new { e.item_no, e.oper_date, e.branch_no });
            modelBuilder.Entity<t_da_sell_aim>().HasKey(e => new { e.year_month, e.branch_no });
            // With this four-part key, the same ConnId may appear again under another ConnFlag,
            // OperId or BranchNo.
            modelBuilder.Entity<t_sys_connection>().HasKey(e => new { e.ConnId, e.ConnFlag, e.OperId, e.BranchNo });
            modelBuilder.Entity<t_im_barcode_stock>().HasKey(e => new { e.item_no, e.branch_no ,e.item_barcode});
            modelBuilder.Entity<t_bd_payment_info>().HasKey(e => new { e.pay_flag, e.pay_way });
            modelBuilder.Entity<t_sys_oper_desktop>().HasKey(e => new { e.oper_id, e.menu_id });
            
            #endregion
            // Ignore leaves confirmFlag out of the mapping, so it gets no column and is never
            // loaded or saved. Using it inside a LINQ to Entities query fails because it cannot be
            // translated to SQL.
            modelBuilder.Entity<t_im_comb_split_master>().Ignore(e => e.confirmFlag);
            #region 新web的表
            modelBuilder.Entity<t_sys_print_column_setting>().HasKey(e => new { e.temp_no, e.field, e.page_id});
            modelBuilder.Entity<t_sys_operator_mac>().HasKey(e => new { e.mac_addr, e.oper_id });
            modelBuilder.Entity<t_rm_tend_vip_info>().HasKey(e => new { e.card_id, e.item_no });
            modelBuilder.Entity<t_rm_tend_vip_item_info>().HasKey(e => new { e.card_type, e.item_no });
            modelBuilder.Entity<t_wx_alipay_set>().HasKey(e => new { e.branch_no,e.sys_var_id, });
            modelBuilder.Entity<t_rm_plan_rule >().HasKey(e => new { e.rule_no,e.range_flag });
            modelBuilder.Entity<t_rm_vip_visit_master >().HasKey(e => new { e.visit_subjectno,e.visit_typeno });
            
            modelBuilder.Entity<t_au_project_detail>().HasKey(e => new { e.sheet_id,e.au_id });
            modelBuilder.Entity<t_au_project_operlist>().HasKey(e => new { e.sheet_id, e.au_id ,e.oper_id});
            modelBuilder.Entity<t_sys_columns>().HasKey(e => new { e.frm_id, e.table_id, e.oper_id });
            // This six-part key includes title_desc, so rows that differ only in their description
            // text are distinct. All six values must be present, because key columns cannot be
            // null.
            modelBuilder.Entity<t_sys_sheet_master_info>().HasKey(e => new { e.main_name, e.template_name, e.title_desc, e.headfooter_flag,e.type_flag, e.oper_id });
            #endregion
            // This runs after the explicit HasPrecision calls above. In EF6 a later precision
            // setting for the same property replaces an earlier one, so if this helper configures
            // any of those properties, its values win.
            EVMETOR.ESHOP5.Common.Attributes.Precision.ConfigureModelBuilder(modelBuilder);

            #region 2023/07/30新表

            modelBuilder.Entity<t_rm_vip_stored_iteminfo>().HasKey(t => new { t.item_no, t.server_no});
            // A single-property key may be given directly, as here, or as a one-member anonymous
            // type, as for t_ms_sheet_master below; both produce the same key.
            modelBuilder.Entity<t_rm_vip_packageinfo>().HasKey(t => t.package_no);
            modelBuilder.Entity<t_rm_vip_storedinfo>().HasKey(t => new { t.server_no,t.branch_no  });
            modelBuilder.Entity<t_rm_vip_stored>().HasKey(t => new { t.sheet_no,t.flow_id });
            modelBuilder.Entity<t_rm_giftcert_sendbranch>().HasKey(t => new { t.cert_code,t.branch_no });
            modelBuilder.Entity<t_rm_giftcert_usebranch>().HasKey(t => new { t.cert_code, t.branch_no });
            modelBuilder.Entity<t_vip_saleman_plan>().HasKey(t => new { t.sale_id,t.flag });
            modelBuilder.Entity<t_vip_saleman_plan_result>().HasKey(t => new { t.sale_id, t.plan_year, t.plan_month });
            modelBuilder.Entity<t_rm_vip_info_tag>().HasKey(t => new { t.card_id,t.tag_id });
            modelBuilder.Entity<t_vip_fa_plan_detail>().HasKey(t => new { t.plan_no,t.code_no });
            modelBuilder.Entity<t_rm_vip_speprice_detail>().HasKey(t => new { t.sheet_no,t.item_no });
            modelBuilder.Entity<t_bd_selfpurchase_detail>().HasKey(t => new { t.sp_no,t.item_no });
            modelBuilder.Entity<t_bd_item_self>().HasKey(t => new { t.branch_no, t.item_no});
            modelBuilder.Entity<t_vip_bd_plan_cert>().HasKey(t => new { t.plan_no,t.cert_code });
            modelBuilder.Entity<t_vip_certbags_set_detail>().HasKey(t => new { t.certbags_id,t.cert_code });
            modelBuilder.Entity<t_vip_certbags_usebranch>().HasKey(t => new { t.certbags_id,t.use_branch_no });
            modelBuilder.Entity<t_bd_selfpurchase_detail>().HasKey(t => new { t.sp_no,t.item_no });
            modelBuilder.Entity<t_bd_item_self>().HasKey(t => new { t.branch_no, t.item_no });
            modelBuilder.Entity<t_vip_normal_cert>().HasKey(t => new { t.card_type,t.send_type,t.cert_code });
            modelBuilder.Entity<t_vip_mk_plan_cert>().HasKey(t => new { t.plan_no,t.cert_code });
            modelBuilder.Entity<t_sys_branch_option>().HasKey(t => new { t.branch_no,t.var_id });
            modelBuilder.Entity<t_vip_ls_statistics_cert>().HasKey(t => new { t.plan_no,t.cert_code });
            modelBuilder.Entity<t_vip_ls_send_cert>().HasKey(t => new { t.plan_no,t.cert_code });
            modelBuilder.Entity<t_vip_ls_plan_branch>().HasKey(t => new { t.plan_no,t.branch_no });
            modelBuilder.Entity<t_vip_item_useday>().HasKey(t => new { t.card_id,t.item_no });
            modelBuilder.Entity<t_im_divisionofgoods_master>().HasKey(t => new { t.barcode_no, t.item_no });
            modelBuilder.Entity<t_im_autoplan_set>().HasKey(t => new { t.branch_no,t.item_clsno });
            modelBuilder.Entity<t_sys_customize_grant>().HasKey(t => new { t.role_id,t.menu_id });
            modelBuilder.Entity<t_vip_ws_plan_project>().HasKey(t => new { t.plan_no,t.project_no });
            modelBuilder.Entity<t_vip_ws_plan_cert>().HasKey(t => new { t.plan_no, t.cert_code });
            modelBuilder.Entity<t_vip_ws_plan_stored>().HasKey(t => new { t.plan_no,t.server_no,t.branch_no });
            modelBuilder.Entity<t_vip_ws_plan_vip>().HasKey(t => new { t.plan_no , t.card_id });
            modelBuilder.Entity<t_vip_ws_plan_items>().HasKey(t => new { t.project_no,t.project_name});
            modelBuilder.Entity<t_rm_vip_fq>().HasKey(t => new { t.plan_no , t.card_id });
            modelBuilder.Entity<t_vip_repurchase_plan_cert>().HasKey(t => new { t.plan_no,t.cert_code });
            modelBuilder.Entity<t_vip_repurchase_plan_jc>().HasKey(t => new { t.plan_no,t.jc_plan_no});
            modelBuilder.Entity<t_bd_branch_mainsup>().HasKey(t => new { t.branch_no , t.item_no});
            modelBuilder.Entity<t_dm_sheet_branch>().HasKey(t => new { t.sheet_no, t.branch_no});
            // save_amt is part of the key, so a plan can list each amount only once. For plan P,
            // amounts 100 and 200 give two rows, but a second 100 for P collides.
            modelBuilder.Entity<t_rm_vipsave_sendamt>().HasKey(t => new { t.plan_no, t.save_amt});
            modelBuilder.Entity<t_rm_vipsave_branch>().HasKey(t => new { t.plan_no, t.branch_no});
            modelBuilder.Entity<t_bd_branchcls_sku>().HasKey(t => new { t.branch_no, t.item_clsno});
            modelBuilder.Entity<t_cust_func_list>().HasKey(t => new { t.Product_id, t.Func_id});
            modelBuilder.Entity<t_pc_price_auto_branch>().HasKey(t => new { t.sheet_no, t.branch_no});
            // Key order here is (bom_no, comb_item_no), while the detail's is (comb_item_no,
            // bom_no, item_no). Find on the two sets therefore takes bom_no and comb_item_no in
            // opposite positions.
            modelBuilder.Entity<t_bd_item_bom_master>().HasKey(t => new { t.bom_no, t.comb_item_no});
            modelBuilder.Entity<t_bd_item_bom_detail>().HasKey(t => new { t.comb_item_no, t.bom_no , t.item_no});
            modelBuilder.Entity<t_bd_item_match>().HasKey(t => new { t.item_no, t.match_item_no});
            modelBuilder.Entity<t_ms_sheet_master>().HasKey(t => new { t.sheet_no});
            modelBuilder.Entity<t_ms_sheet_detail>().HasKey(t => new { t.flow_id,t.sheet_no,t.item_no});
            modelBuilder.Entity<t_bd_service_info>().HasKey(t => t.service_id);
            modelBuilder.Entity<t_bd_service_branch>().HasKey(t => new { t.service_id,t.branch_no });
            modelBuilder.Entity<t_bd_service_group>().HasKey(t => t.group_id);
            modelBuilder.Entity<t_bd_service_item>().HasKey(t => t.item_no);
            modelBuilder.Entity<t_bd_technician_info>().HasKey(t => t.technician_no);
            modelBuilder.Entity<t_bd_technician_service>().HasKey(t => t.flow_id);
            modelBuilder.Entity<t_bd_base_classes>().HasKey(t => t.flow_id);
            modelBuilder.Entity<t_bd_class_time>().HasKey(t => t.flow_no);
            modelBuilder.Entity<t_bd_technician_classes>().HasKey(t => t.flow_id);
            modelBuilder.Entity<t_rm_vip_appointment>().HasKey(t => t.v_guid);
            modelBuilder.Entity<t_bd_technician_grade>().HasKey(t => t.grade_no);
            modelBuilder.Entity<t_sys_sheet_referinfomenuset>().HasKey(t => new { t.menu_id,t.refer_no});
            modelBuilder.Entity<t_sys_sheet_referinfooperset>().HasKey(t => new { t.menu_id,t.refer_no,t.oper_id});
            #endregion
            // This hands the builder to the parent context only after this class's settings. Any
            // setting it makes for the same property replaces the one made above.
            base.OnModelCreating(modelBuilder);

            //这里是使用modelbuilder进行自己的设置
            RegisterAsFunction(modelBuilder);
        }

    }
}
