-- Head-office tables that the POS data download (012) takes, read by stubs/PosWebService.
-- time_stamp: the row's rowversion (the download break point): every INSERT and UPDATE gives it the
-- database's next value; modify_date: same for the data sets taken by date (now, by default). The POS
-- keeps its columns of them in item.db (db/sqlite/item.sql). The shared tables also hold the columns
-- the other parts write and read: branches,
-- item classes, items and members those of the item import (018 FrmImportData), the Web API (017/020)
-- and member messaging (001/023); operators the Web API's login and the messaging's WeChat binding; branch prices and items the monitor
-- service's branch-price repair (002); t_sys_system the settings the installer and upgrade tool
-- (007, 005) write: sys_var_name .. branch_no.
CREATE TABLE t_sys_system (sys_var_id varchar(50) NOT NULL PRIMARY KEY, sys_var_value varchar(500), time_stamp timestamp NOT NULL,
    sys_var_name varchar(100), is_changed varchar(10), sys_var_desc varchar(200), sys_ver_flag varchar(10), sys_inited varchar(10), memo varchar(200), branch_no varchar(20));
CREATE TABLE t_sys_pos_status (branch_no varchar(20) NOT NULL, pos_id varchar(20) NOT NULL, pos_name varchar(50), time_stamp timestamp NOT NULL, PRIMARY KEY (branch_no, pos_id));
CREATE TABLE t_sys_operator (oper_id varchar(20) NOT NULL PRIMARY KEY, oper_name varchar(50), oper_status varchar(1), data_grant varchar(1), oper_pw varchar(40), branch_no varchar(20),
    decision_flag varchar(1), openid varchar(100), time_stamp timestamp NOT NULL);
CREATE TABLE t_sys_oper_data_grant (oper_id varchar(20) NOT NULL, data_type varchar(1) NOT NULL, data_no varchar(20) NOT NULL, time_stamp timestamp NOT NULL, PRIMARY KEY (oper_id, data_type, data_no));
CREATE TABLE t_bd_branch_info (branch_no varchar(20) NOT NULL PRIMARY KEY, branch_name varchar(100), trade_type varchar(1), price_option varchar(1), branch_man varchar(16),
    address varchar(254), zip varchar(10), branch_email varchar(40), branch_tel varchar(50), branch_fax varchar(18), branch_clsno varchar(6), display_flag varchar(1),
    apply_branch_no varchar(20), IsClose varchar(1), area_no varchar(20), time_stamp timestamp NOT NULL);
CREATE TABLE t_bd_base_code (type_no varchar(10) NOT NULL, code_id varchar(20) NOT NULL, code_name varchar(100), time_stamp timestamp NOT NULL, PRIMARY KEY (type_no, code_id));
CREATE TABLE t_bd_payment_info (pay_way varchar(10) NOT NULL PRIMARY KEY, pay_name varchar(50), pay_flag varchar(1), time_stamp timestamp NOT NULL);
CREATE TABLE t_bd_item_cls (item_clsno varchar(20) NOT NULL PRIMARY KEY, item_clsname varchar(100), cls_parent varchar(20), time_stamp timestamp NOT NULL);
CREATE TABLE t_bd_item_info (item_no varchar(40) NOT NULL PRIMARY KEY, item_subno varchar(40), item_name varchar(100), item_subname varchar(100),
    item_englishname varchar(100), item_clsno varchar(20), unit_no varchar(10), item_size varchar(40), price numeric(16,4), sale_price numeric(16,4),
    vip_price numeric(16,4), vip_price2 numeric(16,4), vip_price3 numeric(16,4), vip_price4 numeric(16,4), vip_price5 numeric(16,4),
    measure_flag varchar(1), item_brand varchar(20), combine_sta varchar(1), status varchar(1), sale_flag varchar(1), item_stock varchar(1), en_dis varchar(1),
    change_price varchar(1), base_sn_flag varchar(1), en_gift varchar(1), stock_type varchar(1), pro_code8 varchar(40), pro_code9 varchar(40), main_supcust varchar(8), base_price numeric(16,4), scheme_price numeric(16,4), purchase_spec numeric(8,2),
    product_area varchar(18), pro_code5 varchar(6), pro_code6 varchar(6), vip_acc_flag varchar(1), branch_price varchar(1), item_sup_flag varchar(1), item_rem varchar(20),
    base_price1 numeric(16,4), base_price2 numeric(16,4), base_price3 numeric(16,4), base_price4 numeric(16,4), base_price5 numeric(16,4), base_price6 numeric(16,4),
    base_price7 numeric(16,4), base_price8 numeric(16,4), sup_rate numeric(8,4), time_stamp timestamp NOT NULL);
CREATE TABLE t_pc_branch_price (branch_no varchar(20) NOT NULL, item_no varchar(40) NOT NULL, price numeric(16,4), sale_price numeric(16,4),
    vip_price numeric(16,4), vip_price2 numeric(16,4), vip_price3 numeric(16,4), vip_price4 numeric(16,4), vip_price5 numeric(16,4), sale_flag varchar(1),
    base_price numeric(16,4), scheme_price numeric(16,4), price_list varchar(10), base_price1 numeric(16,4), base_price2 numeric(16,4), base_price3 numeric(16,4),
    base_price4 numeric(16,4), base_price5 numeric(16,4), base_price6 numeric(16,4), base_price7 numeric(16,4), base_price8 numeric(16,4),
    modify_date datetime NOT NULL DEFAULT GETDATE(), PRIMARY KEY (branch_no, item_no));
CREATE TABLE t_bd_item_barcode (item_barcode varchar(40) NOT NULL PRIMARY KEY, item_no varchar(40), time_stamp timestamp NOT NULL);
CREATE TABLE t_rm_plan_master (plan_no varchar(20) NOT NULL PRIMARY KEY, plan_name varchar(100), plan_memo varchar(200), vip_type varchar(100),
    rule_no varchar(10), range_flag varchar(1), approve_flag varchar(1), week varchar(7), begin_date datetime, end_date datetime, confirm_date datetime,
    other_para varchar(200), year_no varchar(10), season_id varchar(10), time_stamp timestamp NOT NULL);
CREATE TABLE t_rm_plan_rule (rule_no varchar(10) NOT NULL, range_flag varchar(1) NOT NULL, rule_describe varchar(200), rule_condition varchar(200),
    rule_result varchar(200), plu_flag varchar(1), PRIMARY KEY (rule_no, range_flag));
CREATE TABLE t_rm_plan_detail (plan_no varchar(20) NOT NULL, row_id int NOT NULL, rule_para varchar(20) NOT NULL, rule_val varchar(100) NOT NULL,
    PRIMARY KEY (plan_no, row_id, rule_para, rule_val));
CREATE TABLE t_rm_plan_exceptgoods (plan_no varchar(20) NOT NULL, item_no varchar(40) NOT NULL, PRIMARY KEY (plan_no, item_no));
CREATE TABLE t_bd_item_element (item_no varchar(40) NOT NULL, element_item_no varchar(40) NOT NULL, element_qty numeric(16,4), time_stamp timestamp NOT NULL, PRIMARY KEY (item_no, element_item_no));
CREATE TABLE t_bd_item_print_setup (item_no varchar(40) NOT NULL PRIMARY KEY, printer_no varchar(20), time_stamp timestamp NOT NULL);
CREATE TABLE t_bd_item_combsplit (comb_item_no varchar(40) NOT NULL, item_no varchar(40) NOT NULL, item_qty numeric(16,4), time_stamp timestamp NOT NULL, PRIMARY KEY (comb_item_no, item_no));
CREATE TABLE t_rm_vip_type (type_id varchar(10) NOT NULL PRIMARY KEY, type_name varchar(50), discount numeric(8,4), acc_flag varchar(1), time_stamp timestamp NOT NULL);
CREATE TABLE t_vip_birthday_plan_master (plan_no varchar(20) NOT NULL PRIMARY KEY, plan_name varchar(100), vip_type varchar(100), begin_date datetime,
    end_date datetime, discount numeric(8,4), modify_date datetime NOT NULL);
CREATE TABLE t_rm_vip_speprice_master (sheet_no varchar(20) NOT NULL, item_no varchar(40) NOT NULL, spe_price numeric(16,4), limit_qty numeric(16,4),
    begin_date datetime, end_date datetime, modify_date datetime NOT NULL, PRIMARY KEY (sheet_no, item_no));
CREATE TABLE t_rm_vip_info (card_no varchar(40) NOT NULL PRIMARY KEY, card_id varchar(40), vip_name varchar(50), card_type varchar(10), mobile varchar(20),
    card_status varchar(1) DEFAULT '0', vip_tel varchar(20), now_acc_num numeric(10,2), residual_amt varchar(40), vip_sex varchar(4), social_id varchar(40), birthday datetime, vip_add varchar(200),
    acc_num numeric(16,4), vip_end_date datetime, sav_end_date datetime, branch_no varchar(20), vip_start_date datetime, sav_start_date datetime, oper_id varchar(20),
    oper_date datetime, use_num int, dec_num numeric(16,4), live_place varchar(200), openid varchar(100), time_stamp timestamp NOT NULL);
CREATE TABLE t_rm_vip_plusinfo (card_no varchar(40) NOT NULL PRIMARY KEY, card_id varchar(40), plus_type varchar(10), begin_date datetime, end_date datetime, stop_flag varchar(1), time_stamp timestamp NOT NULL);
CREATE TABLE t_rm_vip_plus_iteminfo (item_no varchar(40) NOT NULL PRIMARY KEY, plus_price numeric(16,4), time_stamp timestamp NOT NULL);
CREATE TABLE t_sys_branch_cashierstyle (branch_no varchar(20) NOT NULL PRIMARY KEY, style_id varchar(10), style_value varchar(200), modify_date datetime NOT NULL);
CREATE TABLE t_sys_branch_formatsupport (branch_no varchar(20) NOT NULL, format_id varchar(10) NOT NULL, support_flag varchar(1), modify_date datetime NOT NULL,
    PRIMARY KEY (branch_no, format_id));
-- Rows deleted at head office, for the POS to delete too (key_name = key_value in table_name).
CREATE TABLE t_sys_cm_data_new (flow_id int NOT NULL PRIMARY KEY, table_name varchar(50) NOT NULL, key_name varchar(50) NOT NULL, key_value varchar(100) NOT NULL,
    time_stamp timestamp NOT NULL);
-- Head office's requests that a POS take a table again (DownloadService.IsCmData); served requests are removed.
CREATE TABLE t_sys_pos_cm_data (branch_no varchar(20) NOT NULL, pos_id varchar(20) NOT NULL, table_name varchar(50) NOT NULL, PRIMARY KEY (branch_no, pos_id, table_name));
