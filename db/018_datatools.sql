-- EVMETOR.albeLix.DataTools (018) Excel import and EVMETOR.albeLix.Inspection (BaseDocCheck):
-- the base archives the import writes and the check reads, and the sheet number counter.
-- The *_error tables are created by the import itself (ImportDataDal.CreateTable).

CREATE TABLE t_bd_branch_info (
    branch_no    varchar(8)  NOT NULL PRIMARY KEY,
    branch_name  varchar(30) NOT NULL,
    trade_type   varchar(1)  NULL,
    price_option varchar(1)  NULL,
    branch_man   varchar(16) NULL,
    address      varchar(254) NULL,
    zip          varchar(10) NULL,
    branch_email varchar(40) NULL,
    branch_tel   varchar(50) NULL,
    branch_fax   varchar(18) NULL,
    branch_clsno varchar(6)  NULL,
    display_flag varchar(1)  NULL,
    area_no      varchar(20) NULL
)
GO

CREATE TABLE t_bd_item_brand (
    item_brand     varchar(6)  NOT NULL PRIMARY KEY,
    item_brandname varchar(20) NOT NULL
)
GO

CREATE TABLE t_bd_item_cls (
    item_clsno   varchar(12) NOT NULL PRIMARY KEY,
    item_clsname varchar(20) NOT NULL,
    cls_parent   varchar(12) NULL
)
GO

CREATE TABLE t_bd_supcust_info (
    supcust_no    varchar(8)   NOT NULL,
    sup_name      varchar(60)  NOT NULL,
    supcust_clsno varchar(6)   NULL,
    sup_man       varchar(18)  NULL,
    sup_tel       varchar(18)  NULL,
    sup_fax       varchar(18)  NULL,
    mobile        varchar(20)  NULL,
    zip           varchar(10)  NULL,
    sup_addr      varchar(80)  NULL,
    sup_acct_back varchar(30)  NULL,
    sup_acct_no   varchar(30)  NULL,
    sup_tax_no    varchar(30)  NULL,
    shopcard      varchar(30)  NULL,
    supcust_flag  char(1)      NOT NULL,
    discount      decimal(8,4) NULL,
    acc_level     varchar(10)  NULL,
    PRIMARY KEY (supcust_no, supcust_flag)
)
GO

CREATE TABLE t_bd_item_info (
    item_no       varchar(40)   NOT NULL PRIMARY KEY,
    item_subno    varchar(30)   NULL,
    item_name     varchar(60)   NULL,
    item_clsno    varchar(12)   NULL,
    main_supcust  varchar(8)    NULL,
    item_brand    varchar(6)    NULL,
    price         numeric(16,4) NULL,
    sale_price    numeric(16,4) NULL,
    base_price    numeric(16,4) NULL,
    vip_price     numeric(16,4) NULL,
    scheme_price  numeric(16,4) NULL,
    measure_flag  char(1)       NULL,
    item_size     varchar(40)   NULL,
    unit_no       varchar(4)    NULL,
    purchase_spec numeric(8,2)  NULL,
    product_area  varchar(18)   NULL,
    pro_code5     varchar(6)    NULL,
    pro_code6     varchar(6)    NULL,
    en_dis        char(1)       NULL,
    change_price  char(1)       NULL,
    en_gift       char(1)       NULL,
    vip_acc_flag  char(1)       NULL,
    branch_price  char(1)       NULL,
    item_stock    char(1)       NULL,
    item_sup_flag char(1)       NULL,
    combine_sta   char(1)       NULL,
    item_subname  varchar(60)   NULL,
    status        char(1)       NULL,
    sup_rate      decimal(8,4)  NULL
)
GO

CREATE TABLE t_rm_vip_type (
    type_id   varchar(8)  NOT NULL PRIMARY KEY,
    type_name varchar(30) NULL
)
GO

CREATE TABLE t_rm_vip_info (
    card_id        varchar(20)   NOT NULL PRIMARY KEY,
    card_no        varchar(20)   NULL,
    card_type      varchar(2)    NULL,
    now_acc_num    numeric(10,2) NULL,
    residual_amt   varchar(40)   NULL,
    vip_name       varchar(8)    NULL,
    vip_sex        varchar(2)    NULL,
    mobile         varchar(20)   NULL,
    social_id      varchar(18)   NULL,
    birthday       datetime      NULL,
    vip_add        varchar(80)   NULL,
    acc_num        numeric(10,2) NULL,
    vip_end_date   datetime      NULL,
    sav_end_date   datetime      NULL,
    branch_no      varchar(8)    NULL,
    vip_start_date datetime      NULL,
    sav_start_date datetime      NULL,
    oper_id        varchar(6)    NULL,
    oper_date      datetime      NULL,
    use_num        int           NULL,
    dec_num        numeric(10,2) NULL,
    card_status    varchar(1)    NULL,
    vip_tel        varchar(40)   NULL,
    live_place     varchar(80)   NULL,
    openid         varchar(100)  NULL
)
GO

CREATE TABLE t_rm_vip_acclist (
    flow_id    int IDENTITY(1,1) PRIMARY KEY,
    card_id    varchar(20)   NULL,
    card_no    varchar(20)   NULL,
    card_type  varchar(2)    NULL,
    branch_no  varchar(8)    NULL,
    db_flag    varchar(1)    NULL,
    acc_num    numeric(10,2) NULL,
    remain_acc numeric(10,2) NULL,
    oper_des   varchar(60)   NULL,
    oper_type  varchar(2)    NULL,
    oper_id    varchar(6)    NULL,
    ope_date   datetime      NULL,
    memo       varchar(100)  NULL,
    vip_acc    numeric(10,2) NULL,
    flow_no    varchar(40)   NULL
)
GO

CREATE TABLE t_rm_vip_savelist (
    flow_id    int IDENTITY(1,1) PRIMARY KEY,
    card_id    varchar(20)   NULL,
    card_no    varchar(20)   NULL,
    card_type  varchar(2)    NULL,
    branch_no  varchar(8)    NULL,
    db_flag    varchar(1)    NULL,
    consum_amt numeric(16,2) NULL,
    remain_amt varchar(40)   NULL,
    oper_des   varchar(60)   NULL,
    oper_type  varchar(2)    NULL,
    oper_id    varchar(6)    NULL,
    ope_date   datetime      NULL,
    memo       varchar(100)  NULL,
    real_amt   numeric(16,2) NULL,
    com_flag   varchar(1)    NULL,
    pay_num    varchar(30)   NULL
)
GO

CREATE TABLE t_rm_tend_vip_conver_master (
    sheet_no     varchar(20)   NOT NULL PRIMARY KEY,
    card_id      varchar(20)   NULL,
    card_no      varchar(20)   NULL,
    oper_date    datetime      NULL,
    work_date    datetime      NULL,
    oper_id      varchar(6)    NULL,
    confirm_man  varchar(6)    NULL,
    ori_item_no  varchar(40)   NULL,
    ori_qty      numeric(16,4) NULL,
    remain_qty   numeric(16,4) NULL,
    sale_price   numeric(16,4) NULL,
    sheet_amt    numeric(16,4) NULL,
    approve_flag varchar(1)    NULL,
    com_flag     varchar(1)    NULL,
    comments     varchar(100)  NULL,
    branch_no    varchar(8)    NULL,
    sale_man_id  varchar(10)   NULL,
    print_num    int           NULL,
    pay_way      varchar(10)   NULL
)
GO

CREATE TABLE t_rm_tend_vip_conver_detail (
    sheet_no   varchar(20)   NOT NULL,
    item_no    varchar(40)   NOT NULL,
    real_qty   numeric(16,4) NULL,
    sale_price numeric(16,4) NULL,
    remain_qty numeric(16,4) NULL,
    remain_amt numeric(16,4) NULL,
    num1       numeric(16,4) NULL,
    comments   varchar(100)  NULL,
    old_qty    numeric(16,4) NULL,
    old_amt    numeric(16,4) NULL,
    other_amt  numeric(16,4) NULL,
    begin_date datetime      NULL,
    end_date   datetime      NULL
)
GO

CREATE TABLE t_sys_sheetno_flow (
    sheet_id    varchar(4)  NOT NULL,
    branch_no   varchar(8)  NOT NULL,
    sheet_value varchar(10) NULL,
    temp_value  varchar(10) NULL,
    last_time   datetime    NULL,
    PRIMARY KEY (sheet_id, branch_no)
)
GO
