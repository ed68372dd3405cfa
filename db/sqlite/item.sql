-- item.db: the POS's local item database (SQLite); each of its tables is defined once, here. Filled by EVMETOR.DownLoad (012) from the head
-- office's zipped extracts, read by PubPromotionFunc (014). Each table takes the POS's columns of the
-- same-named head-office table (db/012_download.sql, where other parts add more; the import copies the
-- columns both have) except time_stamp / modify_date, which only move the download break points
-- (t_sys_breakpoint).
CREATE TABLE IF NOT EXISTS t_sys_system (sys_var_id TEXT PRIMARY KEY, sys_var_value TEXT);
CREATE TABLE IF NOT EXISTS t_sys_pos_status (branch_no TEXT, pos_id TEXT, pos_name TEXT, PRIMARY KEY (branch_no, pos_id));
CREATE TABLE IF NOT EXISTS t_sys_operator (oper_id TEXT PRIMARY KEY, oper_name TEXT, oper_status TEXT, data_grant TEXT);
CREATE TABLE IF NOT EXISTS t_sys_oper_data_grant (oper_id TEXT, data_type TEXT, data_no TEXT, PRIMARY KEY (oper_id, data_type, data_no));
CREATE TABLE IF NOT EXISTS t_bd_branch_info (branch_no TEXT PRIMARY KEY, branch_name TEXT);
CREATE TABLE IF NOT EXISTS t_bd_base_code (type_no TEXT, code_id TEXT, code_name TEXT, PRIMARY KEY (type_no, code_id));
CREATE TABLE IF NOT EXISTS t_bd_payment_info (pay_way TEXT PRIMARY KEY, pay_name TEXT, pay_flag TEXT);
CREATE TABLE IF NOT EXISTS t_bd_item_cls (item_clsno TEXT PRIMARY KEY, item_clsname TEXT);
CREATE TABLE IF NOT EXISTS t_bd_item_info (item_no TEXT PRIMARY KEY, item_subno TEXT, item_name TEXT, item_subname TEXT,
    item_englishname TEXT, item_clsno TEXT, unit_no TEXT, item_size TEXT, price NUMERIC, sale_price NUMERIC,
    vip_price NUMERIC, vip_price2 NUMERIC, vip_price3 NUMERIC, vip_price4 NUMERIC, vip_price5 NUMERIC,
    measure_flag TEXT, item_brand TEXT, combine_sta TEXT, status TEXT, sale_flag TEXT, item_stock TEXT, en_dis TEXT,
    change_price TEXT, base_sn_flag TEXT, en_gift TEXT, stock_type TEXT, pro_code8 TEXT, pro_code9 TEXT);
CREATE TABLE IF NOT EXISTS t_pc_branch_price (branch_no TEXT, item_no TEXT, price NUMERIC, sale_price NUMERIC,
    vip_price NUMERIC, vip_price2 NUMERIC, vip_price3 NUMERIC, vip_price4 NUMERIC, vip_price5 NUMERIC, sale_flag TEXT,
    PRIMARY KEY (branch_no, item_no));
CREATE TABLE IF NOT EXISTS t_bd_item_barcode (item_barcode TEXT PRIMARY KEY, item_no TEXT);
CREATE TABLE IF NOT EXISTS t_rm_plan_master (plan_no TEXT PRIMARY KEY, plan_name TEXT, plan_memo TEXT, vip_type TEXT,
    rule_no TEXT, range_flag TEXT, approve_flag TEXT, week TEXT, begin_date TEXT, end_date TEXT, confirm_date TEXT,
    other_para TEXT, year_no TEXT, season_id TEXT);
CREATE TABLE IF NOT EXISTS t_rm_plan_rule (rule_no TEXT, range_flag TEXT, rule_describe TEXT, rule_condition TEXT,
    rule_result TEXT, plu_flag TEXT, PRIMARY KEY (rule_no, range_flag));
CREATE TABLE IF NOT EXISTS t_rm_plan_detail (plan_no TEXT, row_id INTEGER, rule_para TEXT, rule_val TEXT,
    PRIMARY KEY (plan_no, row_id, rule_para, rule_val));
CREATE TABLE IF NOT EXISTS t_rm_plan_exceptgoods (Plan_no TEXT, Item_no TEXT, PRIMARY KEY (Plan_no, Item_no));
CREATE TABLE IF NOT EXISTS t_bd_item_element (item_no TEXT, element_item_no TEXT, element_qty NUMERIC, PRIMARY KEY (item_no, element_item_no));
CREATE TABLE IF NOT EXISTS t_bd_item_print_setup (item_no TEXT PRIMARY KEY, printer_no TEXT);
CREATE TABLE IF NOT EXISTS t_bd_item_combsplit (comb_item_no TEXT, item_no TEXT, item_qty NUMERIC, PRIMARY KEY (comb_item_no, item_no));
CREATE TABLE IF NOT EXISTS t_rm_vip_type (type_id TEXT PRIMARY KEY, type_name TEXT, discount NUMERIC);
CREATE TABLE IF NOT EXISTS t_vip_birthday_plan_master (plan_no TEXT PRIMARY KEY, plan_name TEXT, vip_type TEXT,
    begin_date TEXT, end_date TEXT, discount NUMERIC);
CREATE TABLE IF NOT EXISTS t_rm_vip_speprice_master (sheet_no TEXT, item_no TEXT, spe_price NUMERIC, limit_qty NUMERIC,
    begin_date TEXT, end_date TEXT, PRIMARY KEY (sheet_no, item_no));
CREATE TABLE IF NOT EXISTS t_rm_vip_info (card_no TEXT PRIMARY KEY, card_id TEXT, vip_name TEXT, card_type TEXT,
    mobile TEXT, card_status TEXT);
CREATE TABLE IF NOT EXISTS t_rm_vip_plusinfo (card_no TEXT PRIMARY KEY, plus_type TEXT, begin_date TEXT, end_date TEXT);
CREATE TABLE IF NOT EXISTS t_rm_vip_plus_iteminfo (item_no TEXT PRIMARY KEY, plus_price NUMERIC);
CREATE TABLE IF NOT EXISTS t_sys_branch_cashierstyle (branch_no TEXT PRIMARY KEY, style_id TEXT, style_value TEXT);
CREATE TABLE IF NOT EXISTS t_sys_branch_formatsupport (branch_no TEXT, format_id TEXT, support_flag TEXT, PRIMARY KEY (branch_no, format_id));
-- Download break points per head-office table: highest time_stamp (or modify_date) imported.
CREATE TABLE IF NOT EXISTS t_sys_breakpoint (table_name TEXT, branch_no TEXT, pos_id TEXT, max_ts INTEGER, max_date TEXT,
    PRIMARY KEY (table_name, branch_no, pos_id));
