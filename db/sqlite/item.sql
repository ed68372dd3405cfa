-- item.db: the POS's local SQLite file. EVMETOR.DownLoad (012) fills it from the head office;
-- PubPromotionFunc (014) reads it. Each table is defined once, here. SQLite dialect.

-- POS settings read through PosDal.GetSysParameter
CREATE TABLE IF NOT EXISTS t_sys_system (
    sys_var_id    TEXT PRIMARY KEY,
    sys_var_value TEXT
);

-- cashiers and their price-data grant (PosDal.OnValidateDataGrant / GetDataGrant)
CREATE TABLE IF NOT EXISTS t_sys_operator (
    oper_id    TEXT PRIMARY KEY,
    data_grant TEXT
);

CREATE TABLE IF NOT EXISTS t_sys_oper_data_grant (
    oper_id   TEXT,
    data_type TEXT,
    data_no   TEXT
);

-- goods
CREATE TABLE IF NOT EXISTS t_bd_item_info (
    item_no          TEXT PRIMARY KEY,
    item_subno       TEXT,
    item_name        TEXT,
    item_subname     TEXT,
    item_englishname TEXT,
    item_clsno       TEXT,
    item_brand       TEXT,
    unit_no          TEXT,
    item_size        TEXT,
    price            NUMERIC,
    sale_price       NUMERIC,
    vip_price        NUMERIC,
    vip_price2       NUMERIC,
    vip_price3       NUMERIC,
    vip_price4       NUMERIC,
    vip_price5       NUMERIC,
    measure_flag     TEXT,
    combine_sta      TEXT,
    status           TEXT,
    sale_flag        TEXT,
    item_stock       TEXT,
    en_dis           TEXT,
    change_price     TEXT,
    base_sn_flag     TEXT,
    en_gift          TEXT,
    stock_type       TEXT,
    pro_code8        TEXT,
    pro_code9        TEXT
);

CREATE TABLE IF NOT EXISTS t_bd_item_barcode (
    item_no      TEXT,
    item_barcode TEXT PRIMARY KEY
);

-- branch prices that override t_bd_item_info
CREATE TABLE IF NOT EXISTS t_pc_branch_price (
    branch_no  TEXT,
    item_no    TEXT,
    price      NUMERIC,
    sale_price NUMERIC,
    vip_price  NUMERIC,
    vip_price2 NUMERIC,
    vip_price3 NUMERIC,
    vip_price4 NUMERIC,
    vip_price5 NUMERIC,
    sale_flag  TEXT,
    PRIMARY KEY (branch_no, item_no)
);

-- promotion plans: a master row per plan, the rule it uses, and its parameters per row_id
CREATE TABLE IF NOT EXISTS t_rm_plan_master (
    plan_no      TEXT PRIMARY KEY,
    plan_name    TEXT,
    plan_memo    TEXT,
    vip_type     TEXT,
    rule_no      TEXT,
    range_flag   TEXT,
    approve_flag TEXT,
    confirm_date TEXT,
    begin_date   TEXT,
    end_date     TEXT,
    week         TEXT,
    other_para   TEXT,
    year_no      TEXT,
    season_id    TEXT
);

CREATE TABLE IF NOT EXISTS t_rm_plan_rule (
    rule_no        TEXT,
    range_flag     TEXT,
    rule_describe  TEXT,
    rule_condition TEXT,
    rule_result    TEXT,
    plu_flag       TEXT
);

CREATE TABLE IF NOT EXISTS t_rm_plan_detail (
    plan_no   TEXT,
    row_id    INTEGER,
    rule_para TEXT,
    rule_val  TEXT
);

CREATE TABLE IF NOT EXISTS t_rm_plan_exceptgoods (
    Plan_no TEXT,
    Item_no TEXT
);

-- members and member types
CREATE TABLE IF NOT EXISTS t_rm_vip_type (
    type_id  TEXT PRIMARY KEY,
    discount NUMERIC
);

CREATE TABLE IF NOT EXISTS t_rm_vip_info (
    card_no   TEXT PRIMARY KEY,
    card_type TEXT
);
