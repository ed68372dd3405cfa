/*
 * Keeps per-type error staging tables for a data import, and hands out document numbers.
 * CreateTable takes a data-type keyword, makes sure the matching *_error table exists in SQL
 * Server, and clears its old rows. getErrorCount and getErrorData then count or read those same
 * tables, so CreateTable must first create a type's table before the other two can query it. All
 * three lower-case the keyword and run no SQL when it matches no branch. GetSheetValue builds
 * numbers from a per-sheet, per-branch counter row in t_sys_sheetno_flow, reads one setting
 * through GetSystemValue, and runs under a process-wide lock; EscapeSqlValue doubles quotes in the
 * values spliced into its SQL.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using EVMETOR.Common;
using SIString = PubPromotionFunc.Commen.SIString;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace EVMETOR.albeLix.DataTools
{
/// <summary>
/// Instances hold no state of their own. The only shared state is the static lock used by
/// GetSheetValue, so separate instances still take turns when numbering sheets within one process.
/// </summary>
public class ImportDataDal
{
    /// <summary>
    /// Builds one T-SQL batch for the given type and runs it in a single ExecuteSql call. Each
    /// batch checks sysobjects and creates the error table only when it is absent, so an existing
    /// table keeps the layout it was first created with; the batch then deletes old error rows.
    /// Several types share a table: supcust, customer, fssupcust and fscustomer use
    /// t_bd_supcust_info_error; item and fsitem use t_bd_item_info_error; vip and fsvip use
    /// t_rm_vip_info_error; sizegroup, color and size use t_bd_base_code_error.
    /// </summary>
    public void CreateTable(string dataType)
    {
        
        // Matching ignores case, so "Branch" and "BRANCH" pick the same script; a null argument
        // throws NullReferenceException here, before any SQL runs.
        dataType = dataType.ToLower();
        // Stays empty when no branch matches, and the check at the end then skips the database
        // call entirely.
        string sql = "";
        // The supcust and customer scripts delete only rows whose supcust_flag is 'S' or 'C', so
        // clearing one keeps the other's errors in the shared table; the fssupcust/fscustomer
        // script picks the flag with a ternary the same way. The sizegroup/color/size script
        // deletes every row of t_bd_base_code_error, so preparing any one of the three also clears
        // the other two, which getErrorCount tells apart by type_no CZ, CO and SI. rowid is
        // varchar everywhere, so the later order by rowid sorts as text.
        if (dataType == "branch")
            sql = @"if not exists(select 1 from sysobjects  where id=object_id('t_bd_branch_info_error'))
                                    begin
                                        CREATE TABLE t_bd_branch_info_error(
                                        [rowid] [varchar](16)  NOT NULL,
	                                    branch_no varchar(8) NOT NULL,
	                                    branch_name varchar(30) NOT NULL,
                                        trade_type varchar(1) NULL DEFAULT ('3'),
                                        price_option varchar(1) NULL,
	                                    branch_man varchar(16) NULL,
	                                    address varchar(40) NULL,
	                                    zip varchar(10) NULL,
	                                    branch_email varchar(40) NULL,
	                                    branch_tel varchar(50) NULL,
	                                    branch_fax varchar(18) NULL,
                                        branch_clsno varchar(6) NULL,
                                        display_flag varchar(1) NOT NULL DEFAULT ('1')
                                        )
                                    end
                                    delete from t_bd_branch_info_error;
                                    ";
        else if (dataType == "brand")
            sql = @"if not exists(select 1 from sysobjects  where id=object_id('t_bd_item_brand_error'))
                                    begin
                                        CREATE TABLE t_bd_item_brand_error(
                                        [rowid] [varchar](16)  NOT NULL,
	                                    item_brand varchar(6) NOT NULL,
	                                    item_brandname varchar(20) NOT NULL
                                        )
                                    end
                                    delete from t_bd_item_brand_error;
                                    ";
        else if (dataType == "class")
            sql = @"if not exists(select 1 from sysobjects  where id=object_id('t_bd_item_cls_error'))
                                    begin
                                        CREATE TABLE t_bd_item_cls_error(
                                        [rowid] [varchar](16)  NOT NULL,
	                                    item_clsno varchar(12) NOT NULL,
	                                    item_clsname varchar(20) NOT NULL,
                                        cls_parent varchar(12) NULL
                                        )
                                    end
                                    delete from t_bd_item_cls_error;
                                    ";
        else if (dataType == "supcust")
            sql = @"if not exists(select 1 from sysobjects  where id=object_id('t_bd_supcust_info_error'))
                                    begin
                                        CREATE TABLE t_bd_supcust_info_error(
                                        [rowid] [varchar](16)  NOT NULL,
	                                    [supcust_no] [varchar](8) NOT NULL,
	                                    [sup_name] [varchar](60) NOT NULL,
	                                    [supcust_clsno] [char](6) NULL,
	                                    [sup_man] [varchar](18) NULL,
	                                    [sup_tel] [varchar](18) NULL,
	                                    [sup_fax] [varchar](18) NULL,
	                                    [mobile] [varchar](20) NULL,
	                                    [zip] [char](10) NULL,
	                                    [sup_addr] [varchar](80) NULL,
	                                    [sup_acct_back] [varchar](30) NULL,
	                                    [sup_acct_no] [varchar](30) NULL,
	                                    [sup_tax_no] [varchar](30) NULL,
	                                    [shopcard] [char](30) NULL,
	                                    [supcust_flag] [char](1) NOT NULL,
	                                    [discount] [decimal](8, 4) NOT NULL
                                        )
                                    end
                                    delete from t_bd_supcust_info_error where supcust_flag='S';
                                    ";
        else if (dataType == "item")
            sql = @"if not exists(select 1 from sysobjects  where id=object_id('t_bd_item_info_error'))
                                    begin
                                        CREATE TABLE t_bd_item_info_error(
                                        [rowid] [varchar](16)  NOT NULL,
                                        [memo] [varchar](500) NULL,
                                        [item_no] [varchar](40) NULL,
	                                    [item_subno] [varchar](30) NULL,
	                                    [item_name] [varchar](60) NULL,
	                                    [item_clsno] [varchar](12) NULL,
	                                    [main_supcust] [varchar](8) NULL,
	                                    [item_brand] [varchar](6) NULL,
	                                    [price] [numeric](16, 4) NULL,
                                        [sale_price] [numeric](16, 4) NULL,
	                                    [base_price] [numeric](16, 4) NULL,
	                                    [vip_price] [numeric](16, 4) NULL,
	                                    [scheme_price] [numeric](16, 4) NULL,
	                                    [measure_flag] [char](1) NULL,
	                                    [item_size] [varchar](40) NULL,
	                                    [unit_no] [varchar](4) NULL,
	                                    [purchase_spec] [numeric](8, 2) NULL,
	                                    [product_area] [varchar](18) NULL,
	                                    [combine_sta] [char](1) NULL,
	                                    [item_subname] [varchar](60) NULL,
	                                    [item_stock] [char](1) NULL,
	                                    [status] [char](1) NOT NULL,
	                                    [en_dis] [char](1) NULL,
	                                    [change_price] [char](1) NULL,
	                                    [en_gift] [char](1) NULL,
	                                    [vip_acc_flag] [char](1) NULL,
	                                    [branch_price] [char](1) NULL,
                                        [item_sup_flag] [char](1) NULL,
	                                    [pro_code1] [varchar](6) NULL,
	                                    [pro_code2] [varchar](6) NULL,
	                                    [pro_code3] [varchar](6) NULL,
	                                    [pro_code4] [varchar](6) NULL,
	                                    [pro_code5] [varchar](6) NULL,
	                                    [pro_code6] [varchar](6) NULL
                                        )
                                    end
                                    delete from t_bd_item_info_error;

                                    if not exists(select 1 from syscolumns where id = OBJECT_ID('t_bd_item_info_error') and name = 'pro_code1')
	                                    alter table t_bd_item_info_error add pro_code1 varchar(6) null 

                                    if not exists(select 1 from syscolumns where id = OBJECT_ID('t_bd_item_info_error') and name = 'pro_code2')
	                                    alter table t_bd_item_info_error add pro_code2 varchar(6) null 

                                    if not exists(select 1 from syscolumns where id = OBJECT_ID('t_bd_item_info_error') and name = 'pro_code3')
	                                    alter table t_bd_item_info_error add pro_code3 varchar(6) null 

                                    if not exists(select 1 from syscolumns where id = OBJECT_ID('t_bd_item_info_error') and name = 'pro_code4')
	                                    alter table t_bd_item_info_error add pro_code4 varchar(6) null 

                                    if not exists(select 1 from syscolumns where id = OBJECT_ID('t_bd_item_info_error') and name = 'pro_code5')
	                                    alter table t_bd_item_info_error add pro_code5 varchar(6) null 

                                    if not exists(select 1 from syscolumns where id = OBJECT_ID('t_bd_item_info_error') and name = 'pro_code6')
	                                    alter table t_bd_item_info_error add pro_code6 varchar(6) null ";
        else if (dataType == "customer")
            sql = @"if not exists(select 1 from sysobjects  where id=object_id('t_bd_supcust_info_error'))
                                    begin
                                        CREATE TABLE t_bd_supcust_info_error(
                                        [rowid] [varchar](16)  NOT NULL,
	                                    [supcust_no] [varchar](8) NOT NULL,
	                                    [sup_name] [varchar](60) NOT NULL,
	                                    [supcust_clsno] [char](6) NULL,
	                                    [sup_man] [varchar](18) NULL,
	                                    [sup_tel] [varchar](18) NULL,
	                                    [sup_fax] [varchar](18) NULL,
	                                    [mobile] [varchar](20) NULL,
	                                    [zip] [char](10) NULL,
	                                    [sup_addr] [varchar](80) NULL,
	                                    [sup_acct_back] [varchar](30) NULL,
	                                    [sup_acct_no] [varchar](30) NULL,
	                                    [sup_tax_no] [varchar](30) NULL,
	                                    [shopcard] [char](30) NULL,
	                                    [supcust_flag] [char](1) NOT NULL,
	                                    [discount] [decimal](8, 4) NOT NULL
                                        )
                                    end
                                    delete from t_bd_supcust_info_error where supcust_flag='C';
                                    ";
        else if (dataType == "vip")
            sql = @"if not exists(select 1 from sysobjects  where id=object_id('t_rm_vip_info_error'))
                                    begin
                                        CREATE TABLE t_rm_vip_info_error(
                                        [rowid] [varchar](16)  NOT NULL,
                                        [residual_amt1] [numeric](10, 2) NULL,
                                        [card_type] [varchar](2) NULL,
	                                    [card_id] [varchar](20)  NULL,
	                                    [card_no] [varchar](20)  NULL,
                                        [now_acc_num] [numeric](10, 2) NULL,
                                        [residual_amt] [varchar](40) NULL,
	                                    [vip_name] [varchar](8) NULL,
	                                    [vip_sex] [varchar](2) NULL,
	                                    [mobile] [varchar](20) NULL,
                                        [social_id] [varchar](18) NULL,
	                                    [birthday] [datetime] NULL,
	                                    [vip_add] [varchar](80) NULL,
                                        [acc_num] [numeric](10, 2) NULL,
	                                    [vip_end_date] [datetime] NULL,
	                                    [sav_end_date] [datetime] NULL,
                                        [branch_no] [varchar](8) NULL,
                                        [vip_start_date] [datetime] NULL,
                                        [sav_start_date] [datetime] NULL,
	                                    [oper_date] [datetime] NOT NULL,
	                                    [oper_id] [varchar](6) NOT NULL,
                                        use_num [int] NULL,
                                        [dec_num] [numeric](10, 2) NULL
                                        )
                                    end
                                    delete from t_rm_vip_info_error;
                                    ";
        else if (dataType == "fsitem")
            sql = @"if not exists(select 1 from sysobjects  where id=object_id('t_bd_item_info_error'))
                                    begin
                                        CREATE TABLE t_bd_item_info_error(
                                        [rowid] [varchar](16)  NOT NULL,
                                        [memo] [varchar](500) NULL,
                                        [item_no] [char](30) NOT NULL,
                                        [item_subno] [varchar](15) NOT NULL,
                                        [item_name] [varchar](80) NULL,
                                        [item_clsno] [char](12)  NULL,
                                        [item_brand] [char](6)  NULL,
                                        [unit_no] [char](4) NULL,
                                        [item_size] [varchar](60) NULL,
                                        [product_area] [varchar](18) NULL,
                                        [price] [numeric](16, 4)  NULL,
                                        [base_price] [numeric](16, 4)  NULL,
                                        [sale_price] [numeric](16, 4)  NULL,
                                        [combine_sta] [char](1)  NULL,
                                        [en_dis] [char](1) NULL,
                                        [change_price] [char](1) NULL,
                                        [branch_price] [char](1) NULL,
                                        [purchase_tax] [numeric](4, 2) NULL,
                                        [sale_tax] [numeric](4, 2) NULL,
                                        [main_supcust] [char](8) NULL,
                                        [item_counter] [char](20) NULL,
                                        [item_rem] [varchar](10) NULL,
                                        [vip_price] [numeric](16, 4) NULL,
                                        [item_level] [varchar](8) NULL,
                                        [year_no] [varchar](10) NULL,
                                        [season_no] [char](4) NULL,
                                        [code_order] [char](1) NULL,
                                        [trans_price] [numeric](16, 4) NULL,
                                        [vip_acc_flag] [char](1) NULL,
                                        [vip_acc_num] [numeric](16, 4) NULL,
                                        [base_price1] [numeric](16, 4) NULL,
                                        [base_price2] [numeric](16, 4) NULL,
                                        [base_price3] [numeric](16, 4) NULL,
                                        [base_price4] [numeric](16, 4) NULL,
                                        [base_price5] [numeric](16, 4) NULL,
                                        [base_price6] [numeric](16, 4) NULL,
                                        [base_price7] [numeric](16, 4) NULL,
                                        [base_price8] [numeric](16, 4) NULL,
                                        [model] [varchar](20) NULL,
                                        [safe_standard] [varchar](20) NULL,
                                        [price_property] [varchar](6) NULL,
                                        [exec_standard] [varchar](20) NULL,
                                        [inside_metrial] [varchar](20) NULL,
                                        [metrial_no] [char](4) NULL,
                                        [dpfm_type] [char](1) NULL,
                                        [other1] [varchar](20) NULL
                                        )
                                    end
                                    delete from t_bd_item_info_error;";
        else if (dataType == "colorgroup")
            sql = @"if not exists(select 1 from sysobjects  where id=object_id('t_bd_color_group_error'))
                                    begin
                                        CREATE TABLE t_bd_color_group_error(
                                        [rowid] [varchar](16)  NOT NULL,
	                                    color_group_id varchar(2) NOT NULL,
	                                    color_group_name varchar(50) NOT NULL
                                        )
                                    end
                                    delete from t_bd_color_group_error;
                                    ";
        else if (dataType == "sizegroup" || dataType=="color"||dataType=="size")
            sql = @"if not exists(select 1 from sysobjects  where id=object_id('t_bd_base_code_error'))
                                    begin
                                        CREATE TABLE t_bd_base_code_error(
                                        [rowid] [varchar](16)  NOT NULL,
	                                    code_id varchar(8) NOT NULL,
	                                    code_name varchar(50) NOT NULL,
	                                    type_no varchar(2) NOT NULL,
	                                    size_group_id varchar(4) NULL
                                        )
                                    end
                                    delete from t_bd_base_code_error;
                                    ";
        else if (dataType == "itembarcode")
            sql = @"if not exists(select 1 from sysobjects  where id=object_id('t_bd_item_barcode_error'))
                                    begin
                                        CREATE TABLE t_bd_item_barcode_error(
                                        [rowid] [varchar](16)  NOT NULL,
	                                    item_no varchar(30) NOT NULL,
	                                    color_code varchar(8) NOT NULL,
	                                    size_code varchar(8) NOT NULL,
	                                    item_barcode varchar(38) NOT NULL
                                        )
                                    end
                                    delete from t_bd_item_barcode_error;
                                    ";
        else if (dataType == "fssupcust" || dataType== "fscustomer")
            sql = @"if not exists(select 1 from sysobjects  where id=object_id('t_bd_supcust_info_error'))
                                    begin
                                        CREATE TABLE t_bd_supcust_info_error(
                                        [rowid] [varchar](16)  NOT NULL,
	                                    [supcust_no] [varchar](8) NOT NULL,
	                                    [sup_name] [varchar](60) NOT NULL,
	                                    [supcust_clsno] [char](6) NULL,
	                                    [sup_man] [varchar](18) NULL,
	                                    [sup_tel] [varchar](18) NULL,
	                                    [sup_fax] [varchar](18) NULL,
	                                    [other1] [varchar](20) NULL,
	                                    [zip] [char](10) NULL,
	                                    [sup_addr] [varchar](80) NULL,
	                                    [sup_acct_back] [varchar](30) NULL,
	                                    [sup_acct_no] [varchar](30) NULL,
	                                    [sup_tax_no] [varchar](30) NULL,
	                                    [shopcard] [char](30) NULL,
	                                    [supcust_flag] [char](1) NOT NULL
                                        )
                                    end
                                    delete from t_bd_supcust_info_error where supcust_flag='"+(dataType=="fssupcust"?"S":"C")+@"';
                                    ";
        else if (dataType == "fsvip")
            sql = @"if not exists(select 1 from sysobjects  where id=object_id('t_rm_vip_info_error'))
                                    begin
                                        CREATE TABLE t_rm_vip_info_error(
                                        [rowid] [varchar](16)  NOT NULL,
                                        [card_type] [varchar](2) NULL,
	                                    [card_id] [varchar](20)  NULL,
	                                    [card_no] [varchar](20)  NULL,
                                        [now_acc_num] [numeric](10, 2) NULL,
                                        [residual_amt] [varchar](40) NULL,
                                        [acc_num] [numeric](10, 2) NULL,
                                        [dec_num] [numeric](10, 2) NULL,
	                                    [vip_name] [varchar](8) NULL,
	                                    [vip_tel] [varchar](20) NULL,
	                                    [mobile] [varchar](20) NULL,
                                        [marriage] [varchar](20) NULL,
                                        [social_id] [varchar](18) NULL,
	                                    [vip_sex] [varchar](2) NULL,
                                        [vip_email] [varchar](30) NULL,
	                                    [vip_add] [varchar](80) NULL,
                                        [branch_no] [varchar](8) NULL,
	                                    [birthday] [datetime] NULL,
                                        [vip_start_date] [datetime] NULL,
	                                    [vip_end_date] [datetime] NULL,
                                        [sav_start_date] [datetime] NULL,
	                                    [sav_end_date] [datetime] NULL,
	                                    [oper_date] [datetime] NOT NULL,
	                                    [oper_id] [varchar](6) NOT NULL,
                                        [use_num] [int] NULL
                                        )
                                    end
                                    delete from t_rm_vip_info_error;
                                    ";
        else if (dataType == "stored")
        {
            // The stored type needs two tables, a master and a detail that share sheet_no; the
            // batch creates each if absent and empties both. The master's time_stamp is a SQL
            // Server timestamp (rowversion) column and the detail's flow_id is an IDENTITY, so the
            // server fills both and inserts leave them out; rowid here is varchar(20) rather than
            // the 16 used by the other tables.
            sql = @"if not exists(select 1 from sysobjects  where id=object_id('t_rm_tend_vip_conver_master_error'))
                                    begin
                                        CREATE TABLE [dbo].[t_rm_tend_vip_conver_master_error](
                                        [rowid] [varchar](20) NOT NULL,
	                                    [sheet_no] [varchar](20) NOT NULL,
	                                    [card_id] [varchar](20) NOT NULL,
	                                    [card_no] [varchar](20) NULL,
	                                    [oper_date] [datetime] NULL,
	                                    [work_date] [datetime] NULL,
	                                    [oper_id] [varchar](6) NULL,
	                                    [confirm_man] [varchar](6) NULL,
	                                    [ori_item_no] [varchar](40) NULL,
	                                    [ori_qty] [numeric](16, 4) NULL,
	                                    [remain_qty] [numeric](16, 4) NULL,
	                                    [sale_price] [numeric](16, 4) NULL,
	                                    [sheet_amt] [numeric](16, 4) NULL,
	                                    [approve_flag] [char](1) NOT NULL,
	                                    [com_flag] [char](1) NULL,
	                                    [comments] [varchar](60) NULL,
	                                    [branch_no] [varchar](8) NULL,
	                                    [sale_man_id] [varchar](6) NULL,
	                                    [print_num] [int] NULL,
	                                    [pay_way] [varchar](10) NULL,
	                                    [time_stamp] [timestamp] NOT NULL,
	                                    [branch_flag] [varchar](8) NULL,
	                                    [memo] [varchar](100) NULL,
	                                    [trans_no] [char](2) NULL
                                        )
                                    end
                                    delete from t_rm_tend_vip_conver_master_error;
                                    if not exists(select 1 from sysobjects  where id=object_id('t_rm_tend_vip_conver_detail_error'))
                                    begin
                                        CREATE TABLE [dbo].[t_rm_tend_vip_conver_detail_error](
                                        [rowid] [varchar](20) NOT NULL,
	                                    [flow_id] [numeric](16, 0) IDENTITY(1,1) NOT NULL,
	                                    [sheet_no] [varchar](20) NOT NULL,
	                                    [item_no] [varchar](40) NOT NULL,
	                                    [real_qty] [numeric](16, 4) NULL,
	                                    [sale_price] [numeric](16, 4) NULL,
	                                    [remain_qty] [numeric](16, 4) NULL,
	                                    [remain_amt] [numeric](16, 4) NULL,
	                                    [num1] [numeric](16, 4) NULL,
	                                    [comments] [varchar](60) NULL,
	                                    [old_qty] [numeric](16, 4) NULL,
	                                    [old_amt] [numeric](16, 4) NULL,
	                                    [other_amt] [numeric](16, 4) NULL,
	                                    [row_id] [numeric](16, 4) NULL,
	                                    [begin_date] [datetime] NOT NULL,
	                                    [end_date] [datetime] NOT NULL
	                                    )
                                    end
                                    delete from t_rm_tend_vip_conver_detail_error;";
        }
        // Runs only when a branch matched. For item, the batch also adds pro_code1 to pro_code6
        // when an existing table lacks them, as a table first built with the fsitem layout does;
        // only those six columns are added, so the table keeps the first layout's other columns.
        if(sql!="")
            EVMETOR.Common.DBCommon.db.ExecuteSql (sql.ToString());
    }


    /// <summary>
    /// Returns how many error rows a type has, or 0 when the type is unknown or the query gives
    /// null. count(column) skips NULLs, so in the item layout, where item_no is nullable, rows
    /// without an item_no are not counted. fssupcust, fscustomer and fsvip have no branch here and
    /// so give 0, although CreateTable and getErrorData handle them.
    /// </summary>
    public int getErrorCount(string dataType)
    {
        // Same case folding as CreateTable, so the same keywords work in both.
        dataType = dataType.ToLower();
        // Result for unknown types and for a null scalar.
        int cnt = 0;
        string sql = "";
        // noexpitem has no table of its own: it counts rows of the item error table whose memo
        // contains a fixed Chinese phrase, so it is a subset of the item count. supcust and
        // customer read the same table, split by supcust_flag.
        if (dataType == "branch")
            sql = "select count(branch_no) from t_bd_branch_info_error ";
        else if (dataType == "brand")
            sql = "select count(item_brand) from t_bd_item_brand_error ";
        else if (dataType == "class")
            sql = "select count(item_clsno) from t_bd_item_cls_error ";
        else if (dataType == "supcust")
            sql = "select count(supcust_no) from t_bd_supcust_info_error where supcust_flag='S'";
        else if (dataType == "item")
            sql = "select count(item_no) from t_bd_item_info_error ";
        else if (dataType == "noexpitem")
            sql = "select count(item_no) from t_bd_item_info_error where [memo] like '%自动替换掉%' ";
        else if (dataType == "customer")
            sql = "select count(supcust_no) from t_bd_supcust_info_error where supcust_flag='C'";
        else if (dataType == "vip")
            sql = "select count(card_id) from t_rm_vip_info_error ";
        else if (dataType == "fsitem")
            sql = "select count(item_no) from t_bd_item_info_error ";
        else if (dataType == "colorgroup")
            sql = "select count(color_group_id) from t_bd_color_group_error ";
        else if (dataType == "sizegroup")
            sql = "select count(code_id) from t_bd_base_code_error where type_no='CZ' ";
        else if (dataType == "color")
            sql = "select count(code_id) from t_bd_base_code_error where type_no='CO' ";
        else if (dataType == "size")
            sql = "select count(code_id) from t_bd_base_code_error where type_no='SI' ";
        else if (dataType == "itembarcode")
            sql = "select count(item_barcode) from t_bd_item_barcode_error ";
        else if (dataType == "stored")
            sql = "select count(sheet_no) from t_rm_tend_vip_conver_master_error ";
        // No query is sent for an unmatched type.
        if (sql != "")
        {
            // The count comes back as one object; a null leaves cnt at 0, otherwise
            // SIString.TryInt converts it.
            object obj=EVMETOR.Common.DBCommon.db.GetSingle(sql);
            if (obj != null)
                cnt = SIString.TryInt(obj) ;
        }
        // 0 unless a non-null scalar came back.
        return cnt;
    }

    /// <summary>
    /// Returns the error rows for a type, with columns renamed to Chinese display headers and
    /// sorted by rowid, which is the first column. An unknown type, or a null from GetData, gives
    /// the new DataTable created below, which has no columns or rows, so the result is never null.
    /// </summary>
    public DataTable getErrorData(string dataType)
    {
        dataType = dataType.ToLower();
        // Created up front so that every path returns a table object.
        DataTable dt=new DataTable();
        string sql = "";
        // Each query expects the layout its own CreateTable branch builds. The vip query reads
        // residual_amt1 while fsvip reads residual_amt, and the fsitem query reads columns such as
        // trans_price, vip_acc_num and base_price1 to base_price8 that only the fsitem layout
        // defines. noexpitem has no branch here and gets the empty table.
        if (dataType == "branch")
            sql = @"select rowid as '原行号',branch_no as '机构编码',branch_name as '机构名称',
                                  trade_type as '机构类型',price_option as '配送价',branch_man as '联系人',[address] as '地址',zip as '邮编'
                                  ,branch_email as '电子邮件',branch_tel as '电话',branch_fax as '传真'
                           from t_bd_branch_info_error 
                           order by rowid ";
        else if (dataType == "brand")
            sql = @"select rowid as '原行号',item_brand as '品牌编码',item_brandname as '品牌名称'
                           from t_bd_item_brand_error 
                           order by rowid ";
        else if (dataType == "class")
            sql = @"select rowid as '原行号',item_clsno as '类别编码',item_clsname as '类别名称'
                           from t_bd_item_cls_error 
                           order by rowid ";
        else if (dataType == "supcust")
            sql = @"select rowid as '原行号',supcust_no as '供应商编码',sup_name as '供应商名称',
                                  sup_man as '联系人',sup_tel as '电话',sup_fax as '传真',mobile as '手机',zip as '邮编',
                                  sup_addr as '地址',sup_acct_back as '开户行',sup_acct_no as '账号',sup_tax_no as '税务登记证号',shopcard as '营业执照号'
                           from t_bd_supcust_info_error where supcust_flag='S'
                           order by rowid ";
        else if (dataType == "item")
            sql = @"select rowid as '原行号',[memo] as '异常原因',item_no as '货号',item_subno as '自编码',
                                  item_name as '名称',item_clsno as '类别编码',main_supcust as '主供应商编码',item_brand as '品牌编码',
                                  price as '进价',sale_price as '零售价',base_price as '批发价',vip_price as '会员价',scheme_price as '配送价',
                                  measure_flag as '计价方式',item_size as '规格',unit_no as '单位',purchase_spec as '进货规格',product_area as '产地'
                           from t_bd_item_info_error
                           order by rowid ";
        else if (dataType == "customer")
            sql = @"select rowid as '原行号',supcust_no as '客户编码',sup_name as '客户名称',
                                  sup_man as '联系人',sup_tel as '电话',sup_fax as '传真',mobile as '手机',zip as '邮编',
                                  sup_addr as '地址',sup_acct_back as '开户行',sup_acct_no as '账号',sup_tax_no as '税务登记证号',shopcard as '营业执照号'
                           from t_bd_supcust_info_error where supcust_flag='C'
                           order by rowid ";
        else if (dataType == "vip")
            sql = @"select rowid as '原行号',card_type as '会员类型',card_id as '卡ID',card_no as '卡号',
                                  now_acc_num as '剩余积分',residual_amt1 as '储值余额',vip_name as '客户姓名',vip_sex as '性别',mobile as '电话',social_id as '身份证',
                                  birthday as '生日',vip_add as '地址',acc_num as '累计积分',vip_end_date as '会员结束有效期',sav_end_date as '储值结束有效期',branch_no as '发卡门店编码'
                           from t_rm_vip_info_error
                           order by rowid ";
        else if (dataType == "fsitem")
            sql = @"select rowid as '原行号',[memo] as '异常原因',item_no as '货号',item_subno as '自编码',
                                  item_name as '名称',item_clsno as '类别编码',main_supcust as '主供应商编码',item_brand as '品牌编码',
                                  price as '进价',sale_price as '零售价',[trans_price] as '配送价',[base_price] as '批发价',[vip_price] as '会员价',
                                [item_size] as '规格',[unit_no] as '单位',[product_area] as '产地',[vip_acc_flag] as '是否积分',[change_price] as '前台议价',[en_dis] as '前台折扣',[branch_price] as '门店变价',
                                [item_rem] as '助记码',[vip_acc_num] as '积分值',[safe_standard] as '安全标准',[exec_standard] as '执行标准',[inside_metrial] as '里料',
                                [item_level] as '等级',[model] as '号型',[year_no] as '年份',[base_price1] as '批发价1',[base_price2] as '批发价2',[base_price3] as '批发价3',[base_price4] as '批发价4',
                                [base_price5] as '批发价5',[base_price6] as '批发价6',[base_price7] as '批发价7',[base_price8] as '批发价8',[season_no] as '季节'
                           from t_bd_item_info_error
                           order by rowid ";
        else if (dataType == "colorgroup")
            sql = @"select rowid as '原行号',color_group_id as '花色组编码',color_group_name as '花色组名称'
                           from t_bd_color_group_error 
                           order by rowid ";
        else if (dataType == "sizegroup")
            sql = @"select rowid as '原行号',code_id as '尺码组编码',code_name as '尺码组名称'
                           from t_bd_base_code_error 
                           where type_no='CZ'
                           order by rowid ";
        else if (dataType == "color")
            sql = @"select rowid as '原行号',code_id as '花色编码',code_name as '花色名称'
                           from t_bd_base_code_error 
                           where type_no='CO'
                           order by rowid ";
        else if (dataType == "size")
            sql = @"select rowid as '原行号',code_id as '尺码编码',code_name as '尺码名称'
                           from t_bd_base_code_error 
                           where type_no='SI'
                           order by rowid ";
        else if (dataType == "itembarcode")
            sql = @"select rowid as '原行号',item_no as '商品款号',color_code as '颜色编码',size_code as '尺码编码',item_barcode as '子码'
                           from t_bd_item_barcode_error 
                           order by rowid ";
        else if (dataType == "fssupcust")
            sql = @"select rowid as '原行号',supcust_no as '供应商编码',sup_name as '供应商名称',
                                  sup_man as '联系人',sup_tel as '电话',sup_fax as '传真',other1 as '手机',zip as '邮编',
                                  sup_addr as '地址',sup_acct_back as '开户行',sup_acct_no as '账号',sup_tax_no as '税务登记证号',shopcard as '营业执照号'
                           from t_bd_supcust_info_error where supcust_flag='S'
                           order by rowid ";
        else if (dataType == "fscustomer")
            sql = @"select rowid as '原行号',supcust_no as '客户编码',sup_name as '客户名称',
                                  sup_man as '联系人',sup_tel as '电话',sup_fax as '传真',other1 as '手机',zip as '邮编',
                                  sup_addr as '地址',sup_acct_back as '开户行',sup_acct_no as '账号',sup_tax_no as '税务登记证号',shopcard as '营业执照号'
                           from t_bd_supcust_info_error where supcust_flag='C'
                           order by rowid ";
        else if (dataType == "fsvip")
            sql = @"select rowid as '原行号',card_type as '会员类别编码',card_id as '会员卡号',card_no as '卡面卡号',
                                  now_acc_num as '剩余积分',residual_amt as '储值余额',vip_name as '客户姓名',vip_tel as '联系电话',mobile as '手机号码',social_id as '身份证号',vip_sex as '性别',[marriage] as '婚姻状况',
                                  birthday as '生日',vip_email as 'e-mail',vip_add as '地址',branch_no as '开卡门店',acc_num as '累计积分',dec_num as '已用积分',[vip_start_date] as '会员开始有效期',[vip_end_date] as '会员结束有效期',[sav_start_date]  as '储值开始有效期',[sav_end_date] as '储值结束有效期',[oper_date]  as '开卡日期'
                           from t_rm_vip_info_error
                           order by rowid ";
        else if (dataType == "stored")
            sql = @"select a.sheet_no as '单号',card_id as '会员ID',card_no as '会员卡号',b.item_no as 消费项目编号,b.real_qty as '限定数量',b.sale_price as '消费价' from t_rm_tend_vip_conver_master_error a 
                    inner join t_rm_tend_vip_conver_detail_error b on a.sheet_no=b.sheet_no order by a.sheet_no";
        // The stored query joins master to detail, so it gives one row per detail line, leaves out
        // master sheets with no detail, and orders by sheet_no rather than rowid. getErrorCount
        // counts master sheet_no values instead, so a sheet with three detail lines counts as 1
        // there but shows as 3 rows here.
        if (sql != "")
        {
            // GetData's result replaces the empty table only when it is not null.
            DataTable tmpdt= EVMETOR.Common.DBCommon.db.GetData(sql);
            if (tmpdt != null)
                dt = tmpdt;
        }
        return dt;
    }

    /// <summary>
    /// Issues the next document number for a sheet type and branch, shaped as sheetId + branchID +
    /// yyMMdd + a four-digit counter. t_sys_sheetno_flow holds one row per sheet_id and branch_no;
    /// sheet_value is the last counter issued and last_time is when it was issued. An empty sheetId
    /// returns an empty string without touching the database. Example: sheetId "PO", branchID "01",
    /// stored value 5 issued earlier today gives "PO01" + today's yyMMdd + "0006", and the row now
    /// holds 6.
    /// </summary>
    public string GetSheetValue(string sheetId,string branchID)
    {
        // The lock object is static, so it spans every instance in this process; the read of
        // sheet_value and the update that follows it run as one step for each caller.
        lock (LOCKSHEETNO)
        {
            // Stays empty when sheetId is empty.
            string strReturn = string.Empty;
            // Counter read from the table; starts at 1.
            int intValue = 1;
            var strSql = new StringBuilder();//编号编码生成规则
            if (sheetId != "")
            {
                // Quotes are doubled only in the copies used inside SQL; the returned number is
                // built from the raw sheetId and branchID.
                string sqlSheetId = EscapeSqlValue(sheetId);
                string sqlBranchId = EscapeSqlValue(branchID);
                strSql.Append(" SELECT sheet_value ");
                strSql.Append(" FROM t_sys_sheetno_flow    ");
                strSql.Append(" WHERE sheet_id ='" + sqlSheetId + "' ");
                strSql.Append(" and branch_no='"+sqlBranchId+"' ");
                // No row means this sheet type has never been numbered for this branch.
                if (EVMETOR.Common.DBCommon.db.GetSingle(strSql.ToString()) == null)
                {
                    // The new row records 1 as the last value issued, so the next call on the same
                    // day continues at 2.
                    string sql = "insert into t_sys_sheetno_flow(sheet_id,branch_no,sheet_value,temp_value,last_time)";
                    sql += "values('" + sqlSheetId + "','"+sqlBranchId+"','1','0',getdate())";
                    // GetSingle runs the insert here and its return value is ignored.
                    EVMETOR.Common.DBCommon.db.GetSingle(sql.ToString());
                    // A brand-new counter always starts at 0001 with today's date.
                    strReturn = sheetId + branchID + System.DateTime.Now.ToString("yyMMdd") + "0001";
                }
                else
                {
                    // Repeats the lookup to read the last value issued for this sheet and branch.
                    string strNum = EVMETOR.Common.DBCommon.db.GetSingle(strSql.ToString()).ToString();
                    // Filled by one of the three paths below and run once at the end.
                    string strUpdate = string.Empty;
                    // Formatted yyyy-MM-dd so it matches the ten-character date read next.
                    string strDetail = System.DateTime.Now.ToString("yyyy-MM-dd");//当前日期
                    // convert(char(10), last_time, 121) cuts the stored datetime to its yyyy-mm-dd
                    // part, so the two strings are equal on the same calendar day. The current
                    // date comes from this machine's clock while last_time comes from the server's
                    // getdate(), so the day test relies on both clocks giving the same date.
                    string strTime = EVMETOR.Common.DBCommon.db.GetSingle("SELECT convert(char(10),last_time,121) FROM t_sys_sheetno_flow " +
                                                             " WHERE sheet_id ='" + sqlSheetId + "'"+
                                                             " and branch_no='"+sqlBranchId+"'").ToString();//上一次日期
                    // If sheet_no_goon in t_sys_system is "1", the counter runs on across days;
                    // with no row the default "0" applies and the counter restarts each new day.
                    bool blsheet_no_goon = GetSystemValue("sheet_no_goon", "0").Equals("1");
                    // Same day, or continuous numbering on: advance the counter; otherwise restart
                    // at 0001. With continuous numbering the date part still shows today, so a
                    // number can carry today's date with a counter carried over from an earlier
                    // day.
                    if (strDetail == strTime || blsheet_no_goon)//当前日期是否等于上次生成单据的日期 或者 单据编号连续编号
                    {
                        // int.Parse throws FormatException if sheet_value does not hold an
                        // integer.
                        intValue = int.Parse(strNum);
                        // A stored 0 is treated as 1, so the number issued next is 0002.
                        if (intValue == 0) intValue = 1;
                        // Below 9999 the counter advances by one; at 9999 or more it wraps. Stored
                        // 9998 issues 9999, and stored 9999 issues 0001.
                        if (intValue < 9999)
                        {

                            // Stores the value being issued, not the old one, so sheet_value stays
                            // the last number handed out; last_time moves to now so the next day's
                            // call sees the date change.
                            strUpdate = "Update t_sys_sheetno_flow set sheet_value = " + (intValue + 1) +
                                    ",last_time=getdate()  WHERE sheet_id ='" + sqlSheetId + "'"+
                                    "and branch_no='"+sqlBranchId+"'";
                            // Keeps the string in step with the value written, for the padded
                            // result below.
                            strNum = (intValue + 1).ToString();
                        }
                        else
                        {
                            // Wrapping to 1 keeps the counter at four digits.
                            strUpdate = "Update t_sys_sheetno_flow set sheet_value = 1,last_time=getdate() WHERE sheet_id ='" + sqlSheetId + "'"+
                                    "and branch_no='"+sqlBranchId+"'";
                            // Matches the reset value written above.
                            strNum = "1";
                        }
                        // PadLeft widens short counters to four digits, e.g. 6 becomes 0006.
                        strReturn = sheetId + branchID + System.DateTime.Now.ToString("yyMMdd") + strNum.PadLeft(4, '0');
                    }
                    else
                    {
                        // A new day with continuous numbering off restarts the counter and stores
                        // 1 as the last value issued.
                        strReturn = sheetId + branchID + System.DateTime.Now.ToString("yyMMdd") + "0001";
                        strUpdate = "Update t_sys_sheetno_flow set sheet_value = 1,last_time=getdate() WHERE sheet_id ='" + sqlSheetId + "'" +
                                    "and branch_no='" + sqlBranchId + "'";
                    }
                    // One UPDATE serves all three paths and runs while the lock is still held.
                    EVMETOR.Common.DBCommon.db.ExecuteSql(strUpdate);
                }
            }
            // Empty when sheetId was empty; otherwise the number just recorded.
            return strReturn;
        }
    }

    /// <summary>
    /// Reads one setting from t_sys_system by sys_var_id and falls back to the given default when
    /// the query returns null. An empty systemId skips the query and returns an empty string, and a
    /// null or empty default gives an empty string when no value is found. GetSheetValue calls it
    /// with sheet_no_goon and a default of "0".
    /// </summary>
    public static string GetSystemValue(string systemId, string strSystemValue)//根据提供的系统参数项和指定默认值来获取返回值
    {
        string strValue = "";
        var strSql = new StringBuilder();
        // Only an empty string is skipped; a null systemId still reaches the query, where
        // EscapeSqlValue passes null through and string concatenation turns it into an empty
        // literal.
        if (systemId != "")
        {
            strSql.Append(" SELECT sys_var_value ");
            strSql.Append(" FROM t_sys_system    ");
            // The id is quote-escaped before it is spliced into the literal.
            strSql.Append(" WHERE sys_var_id ='" + EscapeSqlValue(systemId) + "' ");
            object objReturn = EVMETOR.Common.DBCommon.db.GetSingle(strSql.ToString());
            // Any non-null result, including an empty string, takes precedence over the default.
            if (objReturn != null)
                strValue = objReturn.ToString();
            else
            {
                if (!string.IsNullOrEmpty(strSystemValue))
                {
                    strValue = strSystemValue;
                }
                else
                {
                    strValue = "";
                }
            }
        }
        // The stored value, the default, or an empty string.
        return strValue;
    }

    /// <summary>
    /// Doubles each single quote so a value stays inside its '...' literal, e.g. ab'c becomes
    /// ab''c; null comes back as null, and the text is otherwise unchanged.
    /// </summary>
    private static string EscapeSqlValue(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Static, so every ImportDataDal instance in the process shares this one lock; only
    /// GetSheetValue uses it.
    /// </summary>
    private static object LOCKSHEETNO = new object();
}
}
