-- EVMETOR.albeLix.DataTools (018) Excel import and EVMETOR.albeLix.Inspection (BaseDocCheck):
-- the base archives the import writes and the check reads, and the sheet number counter.
-- The *_error tables are created by the import itself (ImportDataDal.CreateTable). Branches, item
-- classes, items, member types and members are defined in 012_download.sql.

CREATE TABLE t_bd_item_brand (
    item_brand     varchar(6)  NOT NULL PRIMARY KEY,
    item_brandname varchar(20) NOT NULL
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
    remain_amt numeric(16,2) NULL,
    oper_des   varchar(60)   NULL,
    oper_type  varchar(2)    NULL,
    oper_id    varchar(6)    NULL,
    ope_date   datetime      NULL,
    memo       varchar(100)  NULL,
    real_amt   numeric(16,2) NULL,
    com_flag   varchar(1)    NULL,
    pay_num    varchar(30)   NULL,
    flow_no    varchar(40)   NULL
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
