-- Web API (017, 019, 020): the ALBELIX back-office tables the controllers' jobs read and write, and the
-- Food scan-to-order tables of a merchant's store database. Tables other parts define (t_bd_item_info,
-- t_bd_branch_info, t_sys_system, t_sys_operator, t_rm_vip_info ...) stand in their files.

-- ALBELIX ---------------------------------------------------------------------------------------

CREATE TABLE t_bd_branch_area (
    branch_clsno   varchar(6)  NOT NULL,
    branch_flag    varchar(1)  NOT NULL,
    branch_clsname varchar(30) NULL,
    PRIMARY KEY (branch_clsno, branch_flag)
)
GO

-- Sale lines of the tills (sell_way A sale, B return, C/D other sale/return); flow_no the sale and
-- card_id its member, which member messaging (023) reads for a stored-card payment's notice
CREATE TABLE t_rm_saleflow (
    flow_id    int IDENTITY(1,1) PRIMARY KEY,
    branch_no  varchar(8)    NULL,
    item_no    varchar(40)   NULL,
    sell_way   varchar(1)    NULL,
    sale_qnty  numeric(16,4) NULL,
    sale_money numeric(16,4) NULL,
    oper_date  datetime      NULL,
    flow_no    varchar(40)   NULL,
    card_id    varchar(40)   NULL
)
GO

CREATE TABLE t_sys_oper_grant (
    oper_id        varchar(20) NOT NULL,
    func_id        varchar(10) NOT NULL,
    edit_grant     varchar(1)  NULL,
    setting_grant  varchar(1)  NULL,
    print_grant    varchar(1)  NULL,
    export_grant   varchar(1)  NULL,
    approve_grant  varchar(1)  NULL,
    printset_grant varchar(1)  NULL,
    delete_grant   varchar(1)  NULL,
    PRIMARY KEY (oper_id, func_id)
)
GO

CREATE TABLE t_sys_menu_sub (
    sub_id   varchar(10) NOT NULL PRIMARY KEY,
    sub_name varchar(50) NULL
)
GO

CREATE TABLE t_quick_workbench (
    Id          bigint IDENTITY(1,1) PRIMARY KEY,
    menu_id     varchar(10) NULL,
    oper_id     varchar(20) NULL,
    fn_type     varchar(10) NULL,
    fn_desc     int         NULL,
    custom_name varchar(50) NULL
)
GO

CREATE TABLE t_wshop_operbind (
    oper_id         varchar(20)  NOT NULL PRIMARY KEY,
    wx_shopid       varchar(200) NULL,
    wx_logincode    varchar(200) NULL,
    wx_logincode_es varchar(50)  NULL,
    wx_loginpd      varchar(200) NULL,
    created         datetime     NULL,
    updated         datetime     NULL
)
GO

-- Pickup display board: its settings and the order numbers it shows (status 1 making, 2 ready, 3 done)
CREATE TABLE t_bsg_configure (
    Id        int IDENTITY(1,1) PRIMARY KEY,
    branch_no varchar(8)  NULL,
    wxpush    varchar(1)  NULL,
    creator   varchar(20) NULL,
    created   datetime    NULL,
    updator   varchar(20) NULL,
    updated   datetime    NULL
)
GO

CREATE TABLE t_bsg_master (
    Id            int IDENTITY(1,1) PRIMARY KEY,
    branch_no     varchar(8)   NULL,
    order_no      varchar(40)  NULL,
    source        varchar(10)  NULL,
    show_no       varchar(20)  NULL,
    updated       datetime     NULL,
    status        int          NOT NULL DEFAULT 1,
    sounded_times int          NOT NULL DEFAULT 0,
    oper          varchar(20)  NULL,
    memo          varchar(200) NULL,
    card_id       varchar(40)  NULL
)
GO

-- The member's WeChat notice that the board shows an order ready (wxpush 1): a WeChat-only row of the
-- member message queue (db/023_automess.sql; send_flag 2 no SMS, send_flag_wx 0 to push), which the
-- messaging service's pr_wxsf_write_push_msg hands to the push queue; flow_no is the pickup number.
CREATE PROCEDURE pr_vip_bsg_sendwxt @card_id varchar(40), @show_no varchar(20), @branchno varchar(20)
AS
BEGIN
    INSERT INTO mess_t_vip_message (mess_type, oper_type, send_flag, send_flag_wx, branch_no, card_id, flow_no, mess, oper_date)
    VALUES ('BSG', 'BSG', '2', '0', @branchno, @card_id, @show_no, N'您的取餐号 ' + @show_no + N' 已可取餐', getdate())
END
GO

CREATE TABLE wxsf_order_master (
    orderno  varchar(40) NOT NULL PRIMARY KEY,
    dealtime datetime    NULL
)
GO

-- Cake orders: the making / delivery flow of each ordered cake, its log, and the order's sale line
CREATE TABLE t_CustomMake_flow (
    sheet_no         varchar(30)   NOT NULL,
    flow_id          int           NOT NULL,
    branch_no        varchar(8)    NULL,
    deal_branch_no   varchar(8)    NULL,
    deal_type        varchar(1)    NULL,
    item_no          varchar(40)   NULL,
    real_qty         numeric(16,4) NOT NULL DEFAULT 0,
    oper_date        datetime      NULL,
    out_date         datetime      NULL,
    make_state       varchar(1)    NULL,
    delevery_state   varchar(1)    NULL,
    start_date       datetime      NULL,
    start_oper_id    varchar(20)   NULL,
    finish_date      datetime      NULL,
    finish_oper_id   varchar(20)   NULL,
    delevery_date    datetime      NULL,
    delevery_oper_id varchar(20)   NULL,
    arrive_date      datetime      NULL,
    arrive_oper_id   varchar(20)   NULL,
    PRIMARY KEY (sheet_no, flow_id)
)
GO

CREATE TABLE t_CustomMake_flow_log (
    Id          int IDENTITY(1,1) PRIMARY KEY,
    sheet_no    varchar(30)  NULL,
    flow_id     int          NOT NULL,
    operid      varchar(20)  NULL,
    updated     datetime     NOT NULL,
    title       varchar(50)  NULL,
    log_content varchar(500) NULL
)
GO

CREATE TABLE t_rm_order_saleflow (
    flow_no        varchar(30)   NOT NULL,
    flow_id        int           NOT NULL,
    item_no        varchar(40)   NULL,
    g_branch_no    varchar(8)    NULL,
    d_branch_no    varchar(8)    NULL,
    sale_qnty      numeric(16,4) NOT NULL DEFAULT 0,
    sale_price     numeric(16,4) NOT NULL DEFAULT 0,
    sale_money     numeric(16,4) NOT NULL DEFAULT 0,
    maf_price_memo varchar(200)  NULL,
    relation_mcid  varchar(30)   NULL,
    relation_doid  varchar(30)   NULL,
    relation_diid  varchar(30)   NULL,
    PRIMARY KEY (flow_no, flow_id)
)
GO

-- Stock sheets (trans_no MC decoration work, DO transfer out, DI transfer in) and branch stock
CREATE TABLE t_im_sheet_master (
    sheet_no     varchar(30)   NOT NULL PRIMARY KEY,
    trans_no     varchar(4)    NULL,
    branch_no    varchar(8)    NULL,
    d_branch_no  varchar(8)    NULL,
    sheet_amt    numeric(16,4) NOT NULL DEFAULT 0,
    order_man    varchar(20)   NULL,
    oper_id      varchar(20)   NULL,
    oper_date    datetime      NULL,
    approve_flag varchar(1)    NULL,
    confirm_man  varchar(20)   NULL,
    work_date    datetime      NULL,
    voucher_no   varchar(30)   NULL,
    memo         varchar(200)  NULL
)
GO

CREATE TABLE t_im_sheet_detail (
    sheet_no  varchar(30)   NOT NULL,
    flow_id   int           NOT NULL,
    item_no   varchar(40)   NULL,
    large_qty numeric(16,4) NOT NULL DEFAULT 0,
    real_qty  numeric(16,4) NOT NULL DEFAULT 0,
    price     numeric(16,4) NOT NULL DEFAULT 0,
    sub_amt   numeric(16,4) NOT NULL DEFAULT 0,
    tax       numeric(16,4) NOT NULL DEFAULT 0,
    memo      varchar(200)  NULL,
    PRIMARY KEY (sheet_no, flow_id)
)
GO

CREATE TABLE t_im_branch_stock (
    item_no   varchar(40)   NOT NULL,
    branch_no varchar(8)    NOT NULL,
    stock_qty numeric(16,4) NOT NULL DEFAULT 0,
    PRIMARY KEY (item_no, branch_no)
)
GO

-- Items sold in several specifications
CREATE TABLE t_bak_multiSpec (
    Id                 int IDENTITY(1,1) PRIMARY KEY,
    item_no            varchar(40) NULL,
    spec_item_no       varchar(40) NULL,
    spec_item_easyname varchar(40) NULL,
    updated            datetime    NULL,
    status             int         NULL,
    oper               varchar(20) NULL
)
GO

-- Cake-ordering tablet: its item classes, their items, item extras, and the orders taken on it
CREATE TABLE t_caketablet_cls (
    Id   bigint IDENTITY(1,1) PRIMARY KEY,
    name varchar(50)  NULL,
    info varchar(200) NULL,
    xh   int          NOT NULL DEFAULT 0
)
GO

CREATE TABLE t_caketablet_cls_items_map (
    Id      bigint IDENTITY(1,1) PRIMARY KEY,
    cls_id  bigint      NULL,
    item_no varchar(40) NULL,
    xh      varchar(10) NULL
)
GO

CREATE TABLE t_caketablet_items (
    item_no       varchar(40)  NOT NULL PRIMARY KEY,
    img_extend    varchar(200) NULL,
    info          varchar(500) NULL,
    item_subtitle varchar(100) NULL
)
GO

CREATE TABLE t_caketablet_orders (
    Id        bigint IDENTITY(1,1) PRIMARY KEY,
    card_no   varchar(20)   NULL,
    vip_name  varchar(30)   NULL,
    card_id   varchar(40)   NULL,
    vip_tel   varchar(20)   NULL,
    mobile    varchar(20)   NULL,
    vip_add   varchar(100)  NULL,
    com_no    varchar(20)   NULL,
    memo      varchar(200)  NULL,
    out_date  datetime      NULL,
    status    int           NULL,
    amount    numeric(16,4) NOT NULL DEFAULT 0,
    order_no  varchar(30)   NULL,
    branch_no varchar(8)    NULL,
    oper      varchar(20)   NULL,
    nav_oper  varchar(20)   NULL,
    created   datetime      NOT NULL
)
GO

CREATE TABLE t_caketablet_orders_details (
    Id       bigint IDENTITY(1,1) PRIMARY KEY,
    order_no varchar(30)   NULL,
    item_no  varchar(40)   NULL,
    qty      numeric(16,4) NOT NULL DEFAULT 0,
    price    numeric(16,4) NOT NULL DEFAULT 0,
    amount   numeric(16,4) NOT NULL DEFAULT 0
)
GO

-- Practices (做法) and their types; state 1 in use, 0 stopped
CREATE TABLE t_bd_item_practice_type (
    ch_typeno    varchar(10) NOT NULL PRIMARY KEY,
    vch_typename varchar(50) NULL,
    state        varchar(1)  NULL
)
GO

CREATE TABLE t_bd_item_practice (
    ch_no          varchar(10)   NOT NULL PRIMARY KEY,
    vch_print_memo varchar(50)   NULL,
    state          varchar(1)    NULL,
    num_price      numeric(16,4) NULL,
    ch_typeno      varchar(10)   NULL
)
GO

-- Bills of materials and the ingredient replacement sheets that change them
CREATE TABLE t_bd_item_bom_master (
    bom_no       varchar(20)   NOT NULL,
    comb_item_no varchar(40)   NOT NULL,
    cost_price   numeric(18,8) NOT NULL DEFAULT 0,
    Batch_output numeric(16,4) NOT NULL DEFAULT 1,
    PRIMARY KEY (bom_no, comb_item_no)
)
GO

CREATE TABLE t_bd_item_bom_detail (
    comb_item_no varchar(40)   NOT NULL,
    bom_no       varchar(20)   NOT NULL,
    item_no      varchar(40)   NOT NULL,
    item_qty     numeric(16,8) NOT NULL DEFAULT 0,
    Unit_qty     numeric(16,8) NOT NULL DEFAULT 0,
    cost_price   numeric(18,4) NOT NULL DEFAULT 0,
    PRIMARY KEY (comb_item_no, bom_no, item_no)
)
GO

CREATE TABLE t_bd_item_replace_master (
    sheet_no     varchar(30)  NOT NULL PRIMARY KEY,
    oper_id      varchar(20)  NULL,
    oper_date    datetime     NULL,
    approve_flag varchar(1)   NULL,
    confirm_man  varchar(20)  NULL,
    work_date    datetime     NULL,
    memo         varchar(200) NULL
)
GO

CREATE TABLE t_bd_item_replace_detail (
    sheet_no    varchar(30) NOT NULL PRIMARY KEY,
    old_item_no varchar(40) NULL,
    item_no     varchar(40) NULL
)
GO

-- Branch requisitions (trans_no YH), the goods sorted out to the branches, and which warehouse serves a branch
CREATE TABLE t_pm_sheet_master (
    sheet_no     varchar(30)   NOT NULL PRIMARY KEY,
    trans_no     varchar(4)    NULL,
    branch_no    varchar(8)    NULL,
    d_branch_no  varchar(8)    NULL,
    sheet_amt    numeric(16,4) NULL,
    oper_id      varchar(20)   NULL,
    oper_date    datetime      NULL,
    approve_flag varchar(1)    NULL,
    memo         varchar(200)  NULL
)
GO

CREATE TABLE t_pm_sheet_detail (
    sheet_no varchar(30)   NOT NULL,
    flow_id  int           NOT NULL,
    item_no  varchar(40)   NULL,
    real_qty numeric(16,4) NULL,
    price    numeric(16,4) NULL,
    PRIMARY KEY (sheet_no, flow_id)
)
GO

CREATE TABLE t_bak_fenhuo (
    Id          int IDENTITY(1,1) PRIMARY KEY,
    yh_sheet_no varchar(30)   NULL,
    branch_no   varchar(8)    NULL,
    item_no     varchar(40)   NULL,
    yh_qty      numeric(16,4) NOT NULL DEFAULT 0,
    fh_qty      numeric(16,4) NOT NULL DEFAULT 0,
    append_oper varchar(20)   NULL,
    append_date datetime      NULL
)
GO

CREATE TABLE t_bak_goodsrule_master (
    rule_no   varchar(20) NOT NULL PRIMARY KEY,
    rule_name varchar(50) NULL,
    oper_id   varchar(20) NULL,
    oper_date datetime    NULL
)
GO

CREATE TABLE t_bak_goodsrule_detail (
    rule_no   varchar(20) NOT NULL,
    branch_no varchar(8)  NOT NULL,
    canku_no  varchar(8)  NULL,
    PRIMARY KEY (rule_no, branch_no)
)
GO

-- Stored-value card sales (sale_way A) and returns (B), and failed mobile payments
CREATE TABLE t_rm_giftcert_saleflow (
    flow_id     int IDENTITY(1,1) PRIMARY KEY,
    giftcert_no varchar(40)   NULL,
    sale_way    varchar(1)    NULL,
    branch_no   varchar(8)    NULL,
    customer_no varchar(8)    NULL,
    pay_way     varchar(10)   NULL,
    sale_money  numeric(16,4) NULL,
    oper_id     varchar(20)   NULL,
    oper_date   datetime      NULL,
    memo        varchar(200)  NULL
)
GO

CREATE TABLE t_rm_mobilepay_error (
    flow_id    int IDENTITY(1,1) PRIMARY KEY,
    branch_no  varchar(8)    NULL,
    billtype   varchar(10)   NULL,
    paymodeno  varchar(10)   NULL,
    sheetno    varchar(40)   NULL,
    outtradeno varchar(50)   NULL,
    payamount  numeric(16,4) NULL,
    operdate   datetime      NULL,
    memo       varchar(200)  NULL,
    ch_state   varchar(1)    NULL
)
GO

-- Food scan-to-order: the tables of a merchant's store database (MST product) ---------------------

CREATE TABLE BD_Shop (
    ch_branchno       varchar(10) NOT NULL PRIMARY KEY,
    vch_company       varchar(50) NULL,
    vch_business_mode varchar(1)  NULL
)
GO

-- Wct.State = 1: scan-to-order is switched on for the database (of either product)
CREATE TABLE t_sys_boss (
    Pkey   varchar(50)  NOT NULL PRIMARY KEY,
    PValue varchar(200) NULL
)
GO

CREATE TABLE SYS_Parameter (
    vch_parameter varchar(50)  NOT NULL PRIMARY KEY,
    vch_value     varchar(200) NULL
)
GO

CREATE TABLE BD_DishType (
    ch_typeno    varchar(4)  NOT NULL PRIMARY KEY,
    vch_typename varchar(30) NULL
)
GO

CREATE TABLE BD_DishSeries (
    ch_seriesno    varchar(4)  NOT NULL PRIMARY KEY,
    vch_seriesname varchar(30) NULL
)
GO

CREATE TABLE BD_Dish (
    ch_dishno     varchar(10) NOT NULL PRIMARY KEY,
    vch_dishname  varchar(50) NULL,
    ch_typeno     varchar(4)  NULL,
    ch_seriesno   varchar(4)  NULL,
    ch_halfflag   varchar(1)  NULL,
    ch_suitflag   varchar(1)  NULL,
    ch_stopflag   varchar(1)  NULL,
    ch_curflag    varchar(1)  NULL,
    ch_electscale varchar(1)  NULL
)
GO

CREATE TABLE BD_DishPrice (
    ch_branchno varchar(10)   NOT NULL,
    ch_dishno   varchar(10)   NOT NULL,
    vch_spec    varchar(20)   NOT NULL,
    num_price1  numeric(16,2) NOT NULL DEFAULT 0,
    PRIMARY KEY (ch_branchno, ch_dishno, vch_spec)
)
GO

-- Dishes a shop offers for scan-to-order
CREATE TABLE OM_DishDownloadScope (
    ch_branchno varchar(10) NOT NULL,
    ch_dishno   varchar(10) NOT NULL,
    vch_spec    varchar(20) NOT NULL,
    PRIMARY KEY (ch_branchno, ch_dishno, vch_spec)
)
GO

CREATE TABLE BD_DishPicture (
    ch_dishno   varchar(10)    NOT NULL PRIMARY KEY,
    vch_memo    varchar(200)   NULL,
    img_picture varbinary(max) NULL
)
GO

-- Sold-out dishes (ch_state 1) until dt_end
CREATE TABLE U_dish_warn (
    ch_branchno varchar(10)   NOT NULL,
    ch_dishno   varchar(10)   NOT NULL,
    vch_spec    varchar(20)   NULL,
    num_warn    numeric(16,2) NOT NULL DEFAULT 0,
    ch_state    varchar(1)    NULL,
    dt_end      datetime      NULL
)
GO

CREATE TABLE BD_MakeBehaviorType (
    ch_typeno      varchar(4)  NOT NULL PRIMARY KEY,
    vch_typename   varchar(30) NULL,
    ch_multiselect varchar(1)  NULL
)
GO

CREATE TABLE BD_MakeBehavior (
    ch_no          varchar(10)   NOT NULL PRIMARY KEY,
    vch_print_memo varchar(50)   NULL,
    ch_typeno      varchar(4)    NULL,
    ch_qtyflag     varchar(1)    NULL,
    num_price      numeric(16,2) NOT NULL DEFAULT 0
)
GO

CREATE TABLE BD_DishBehavior (
    ch_dishno varchar(10) NOT NULL,
    ch_memono varchar(10) NOT NULL,
    PRIMARY KEY (ch_dishno, ch_memono)
)
GO

-- Set meals: each item (int_suititem) of a set takes num_num of its dish options
CREATE TABLE OM_DishSuitItem (
    ch_suitno    varchar(10)   NOT NULL,
    int_suititem int           NOT NULL,
    num_num      numeric(16,2) NOT NULL DEFAULT 1,
    PRIMARY KEY (ch_suitno, int_suititem)
)
GO

CREATE TABLE OM_DishSuit (
    int_flowID    int IDENTITY(1,1) PRIMARY KEY,
    ch_suitno     varchar(10)   NOT NULL,
    int_suititem  int           NOT NULL,
    ch_dishno     varchar(10)   NOT NULL,
    vch_spec      varchar(20)   NULL,
    num_price_add numeric(16,2) NOT NULL DEFAULT 0,
    ch_default    varchar(1)    NULL
)
GO

CREATE TABLE OM_SpecialPrice (
    int_flowID   int IDENTITY(1,1) PRIMARY KEY,
    ch_dishno    varchar(10)   NOT NULL,
    vch_spec     varchar(20)   NULL,
    num_price1   numeric(16,2) NOT NULL DEFAULT 0,
    dt_begin     datetime      NULL,
    dt_end       datetime      NULL,
    dt_starttime datetime      NULL,
    dt_endtime   datetime      NULL,
    ch_sun varchar(1) NULL, ch_mon varchar(1) NULL, ch_tues varchar(1) NULL, ch_wed varchar(1) NULL,
    ch_thurs varchar(1) NULL, ch_friday varchar(1) NULL, ch_sat varchar(1) NULL,
    ch_state     varchar(1)    NULL,
    ch_m_typeno  varchar(1)    NULL,
    dt_operdate  datetime      NULL
)
GO

CREATE TABLE OM_SpecialPriceShop (
    int_flowid  int         NOT NULL,
    ch_branchno varchar(10) NOT NULL,
    PRIMARY KEY (int_flowid, ch_branchno)
)
GO

CREATE TABLE OM_DishPromotionMaster (
    ch_sheetno    varchar(20)   NOT NULL PRIMARY KEY,
    ch_dishno     varchar(10)   NOT NULL,
    vch_spec      varchar(20)   NULL,
    num_amt       numeric(16,2) NOT NULL DEFAULT 0,
    PromotionType int           NOT NULL DEFAULT 1,
    dt_begin      datetime      NULL,
    dt_end        datetime      NULL,
    dt_begintime  datetime      NULL,
    dt_endtime    datetime      NULL,
    ch_sun varchar(1) NULL, ch_mon varchar(1) NULL, ch_tues varchar(1) NULL, ch_wed varchar(1) NULL,
    ch_thurs varchar(1) NULL, ch_friday varchar(1) NULL, ch_sat varchar(1) NULL,
    ch_state      varchar(1)    NULL,
    ch_stop       varchar(1)    NULL
)
GO

CREATE TABLE OM_DishPromotionDetail (
    ch_sheetno varchar(20)   NOT NULL,
    ch_dishno  varchar(10)   NOT NULL,
    vch_spec   varchar(20)   NULL,
    num_num    numeric(16,2) NOT NULL DEFAULT 1
)
GO

CREATE TABLE OM_DishPromotionShop (
    ch_sheetno  varchar(20) NOT NULL,
    ch_branchno varchar(10) NOT NULL,
    PRIMARY KEY (ch_sheetno, ch_branchno)
)
GO

-- Whole-bill promotions (mapped by Promotion, PromotionShop, PromotionType, PromotionPro)
CREATE TABLE OM_Promotion (
    PromotionNo varchar(16) NOT NULL PRIMARY KEY,
    SaleName varchar(50) NULL, Remark varchar(50) NULL, Type varchar(1) NULL, Mflag varchar(1) NULL,
    BeginDate datetime NOT NULL, EndDate datetime NOT NULL, BeginTime datetime NOT NULL, EndTime datetime NOT NULL,
    Sun varchar(1) NULL, Mon varchar(1) NULL, Tue varchar(1) NULL, Wed varchar(1) NULL, Thu varchar(1) NULL, Fri varchar(1) NULL, Sat varchar(1) NULL,
    Member varchar(1) NULL, Day int NOT NULL DEFAULT 0, Birthday varchar(1) NULL, StopFlag varchar(1) NULL, MemberTypeNo varchar(6) NULL,
    Fav varchar(1) NULL, More varchar(1) NULL, State varchar(1) NULL, OperatorId varchar(7) NULL, OperateDate datetime NOT NULL,
    Auditor varchar(7) NULL, AuditDate datetime NULL
)
GO

CREATE TABLE OM_PromotionShop (
    BranchNo    varchar(4)  NOT NULL,
    PromotionNo varchar(16) NOT NULL,
    Trans       varchar(1)  NULL,
    PRIMARY KEY (BranchNo, PromotionNo)
)
GO

CREATE TABLE OM_PromotionType (
    PromotionNo varchar(16) NOT NULL,
    TypeNo      varchar(4)  NOT NULL,
    PRIMARY KEY (PromotionNo, TypeNo)
)
GO

CREATE TABLE OM_PromotionPro (
    PromotionNo varchar(16)  NOT NULL,
    Id          int          NOT NULL,
    Amount      numeric(9,2) NOT NULL,
    Minus       numeric(9,2) NOT NULL,
    ProjectNo   varchar(3)   NULL,
    PRIMARY KEY (PromotionNo, Id)
)
GO

-- Bills of a table that the till opened for paying by scan (ch_payflag N unpaid)
CREATE TABLE U_BarCodeOrderPay (
    int_id         int IDENTITY(1,1) PRIMARY KEY,
    ch_branchno    varchar(10)   NOT NULL,
    ch_tableno     varchar(10)   NOT NULL,
    ch_billno      varchar(20)   NULL,
    orderno        varchar(40)   NULL,
    ch_dishno      varchar(10)   NULL,
    ch_dishname    varchar(50)   NULL,
    vch_spec       varchar(20)   NULL,
    num_num        numeric(16,2) NULL,
    num_amt        numeric(16,2) NULL,
    message        varchar(200)  NULL,
    dt_operateDate datetime      NULL,
    int_person     int           NULL,
    vch_billmemo   varchar(200)  NULL,
    ch_payflag     varchar(1)    NULL,
    ch_state       varchar(1)    NULL
)
GO

-- Orders placed by scan, their dishes, and the store's queue they go to (pr_wxsf_order_dish_proc_mid)
CREATE TABLE wxsf_order_dish (
    orderno      varchar(40)   NOT NULL PRIMARY KEY,
    shopid       varchar(20)   NULL,
    branchno     varchar(10)   NULL,
    openid       varchar(100)  NULL,
    total_cost   numeric(16,2) NULL,
    memo         varchar(200)  NULL,
    operdate     datetime      NULL,
    tableorderno varchar(40)   NULL,
    tableno      varchar(10)   NULL,
    state        varchar(10)   NULL,
    deliverdate  varchar(30)   NULL,
    payflag      varchar(1)    NULL,
    paymode      varchar(1)    NULL,
    wxpayno      varchar(100)  NULL,
    upflag       varchar(1)    NULL,
    is_proc      varchar(1)    NULL,
    card_id      varchar(40)   NULL,
    card_remain  numeric(16,2) NULL,
    personnum    int           NULL
)
GO

CREATE TABLE wxsf_order_detail (
    id            int IDENTITY(1,1) PRIMARY KEY,
    orderno       varchar(40)   NOT NULL,
    shopid        varchar(20)   NULL,
    openid        varchar(100)  NULL,
    itemno        varchar(10)   NULL,
    item_name     varchar(50)   NULL,
    ordernum      numeric(16,2) NULL,
    item_unit     varchar(10)   NULL,
    item_spec     varchar(20)   NULL,
    saleprice     numeric(16,2) NULL,
    saleprice_org numeric(16,2) NULL,
    type          varchar(10)   NULL,
    add_suit      numeric(16,2) NULL,
    suitflag      varchar(1)    NULL,
    suitno        varchar(10)   NULL,
    special       varchar(1)    NULL,
    operdate      datetime      NULL,
    vch_chktext   varchar(200)  NULL,
    vch_dish_memo varchar(500)  NULL,
    behaviors     varchar(500)  NULL,
    num_disamt    numeric(16,2) NULL
)
GO

CREATE TABLE cyhq_u_tmp_orderdish_qu (
    orderno      varchar(40)   NOT NULL PRIMARY KEY,
    ch_branchno  varchar(10)   NULL,
    ch_tableno   varchar(10)   NULL,
    num_amount   numeric(16,2) NULL,
    ch_getfoodno varchar(10)   NULL,
    ch_wxpayno   varchar(100)  NULL
)
GO

CREATE PROCEDURE pr_wxsf_order_dish_proc_mid @orderno varchar(40)
AS
BEGIN
    INSERT INTO cyhq_u_tmp_orderdish_qu (orderno, ch_branchno, ch_tableno, num_amount)
    SELECT o.orderno, o.branchno, o.tableno, (SELECT ISNULL(SUM(d.ordernum * d.saleprice), 0) FROM wxsf_order_detail d WHERE d.orderno = o.orderno)
    FROM wxsf_order_dish o WHERE o.orderno = @orderno
    UPDATE wxsf_order_dish SET is_proc = '1' WHERE orderno = @orderno
END
GO

-- Running numbers per table name (order numbers, payment flow numbers)
CREATE TABLE SYS_Identity (
    ID        int IDENTITY(1,1) PRIMARY KEY,
    UUID      varchar(40) NOT NULL,
    TableName varchar(50) NOT NULL
)
GO

CREATE TABLE U_EvmetorPayOrder (
    flow_no           varchar(20)   NOT NULL PRIMARY KEY,
    interface_type    int           NULL,
    is_web            int           NULL,
    pay_way           varchar(10)   NULL,
    app_name          varchar(50)   NULL,
    softdog_id        varchar(20)   NULL,
    branch_no         varchar(20)   NULL,
    server_ip         varchar(100)  NULL,
    total_amount      varchar(20)   NULL,
    evmetor_pay_id    varchar(50)   NULL,
    order_title       varchar(50)   NULL,
    branch_name       varchar(50)   NULL,
    evmetor_posid     varchar(20)   NULL,
    evmetor_oper_id   varchar(20)   NULL,
    evmetor_oper_name varchar(20)   NULL,
    order_no          varchar(20)   NULL,
    afterPay          varchar(1)    NULL,
    out_trade_no      varchar(50)   NULL,
    merchant_no       varchar(20)   NULL,
    shop_no           varchar(20)   NULL,
    table_no          varchar(20)   NULL,
    order_json        varchar(max)  NULL,
    pay_create_date   datetime      NULL,
    state             varchar(1)    NULL,
    pay_message       varchar(200)  NULL
)
GO

-- Food scan-to-order: the tables of a NORVANIX merchant's database (the second product, merchant numbers
-- starting with NORVANIX). Its orders go to the same wxsf_order_dish / wxsf_order_detail tables and
-- queue (cyhq_u_tmp_orderdish_qu), its switch is t_sys_boss Wct.State, its payments U_EvmetorPayOrder.

-- The shops: name, business mode (0 self-service), payment merchant code and the address of the shop's
-- in-store assistant (reached at the merchant's remotePort)
CREATE TABLE t_hq_branch_info (
    ch_branchno            varchar(10)  NOT NULL PRIMARY KEY,
    vch_company            varchar(50)  NULL,
    vch_business_mode      varchar(1)   NULL,
    evmetor_pay_id         varchar(50)  NULL,
    saoMaAssistant_address varchar(100) NULL
)
GO

-- DataBase_Version, and per shop ScanCodeShowType_, ScanCodePayWay_, IsOpenSaoMa_ (0 off) ...
CREATE TABLE cybr_sys_parameter (
    vch_parameter varchar(50)  NOT NULL PRIMARY KEY,
    vch_value     varchar(200) NULL
)
GO

CREATE TABLE cybr_bt_dish_type (
    ch_typeno    varchar(4)  NOT NULL PRIMARY KEY,
    vch_typename varchar(30) NULL
)
GO

CREATE TABLE cybr_bt_dish_series (
    ch_seriesno    varchar(4)  NOT NULL PRIMARY KEY,
    vch_seriesname varchar(30) NULL
)
GO

CREATE TABLE cybr_bt_dish_unit (
    ch_unitno    varchar(4)  NOT NULL PRIMARY KEY,
    vch_unitname varchar(10) NULL
)
GO

CREATE TABLE cybr_bt_dish (
    ch_dishno     varchar(10) NOT NULL PRIMARY KEY,
    vch_dishname  varchar(50) NULL,
    ch_typeno     varchar(4)  NULL,
    ch_seriesno   varchar(4)  NULL,
    ch_unitno     varchar(4)  NULL,
    ch_halfflag   varchar(1)  NULL,
    ch_suitflag   varchar(1)  NULL,
    ch_stopflag   varchar(1)  NULL,
    ch_curflag    varchar(1)  NULL,
    ch_electscale varchar(1)  NULL
)
GO

CREATE TABLE t_hq_dish_price (
    ch_branchno varchar(10)   NOT NULL,
    ch_dishno   varchar(10)   NOT NULL,
    vch_spec    varchar(20)   NOT NULL,
    num_price1  numeric(16,2) NOT NULL DEFAULT 0,
    PRIMARY KEY (ch_branchno, ch_dishno, vch_spec)
)
GO

-- Dishes a shop offers for scan-to-order
CREATE TABLE t_hq_dish_download (
    ch_branchno varchar(10) NOT NULL,
    ch_dishno   varchar(10) NOT NULL,
    vch_spec    varchar(20) NOT NULL,
    PRIMARY KEY (ch_branchno, ch_dishno, vch_spec)
)
GO

-- A dish a shop took off the shelf (ch_status 0); no row or 1 leaves it on the menu
CREATE TABLE cybr_bt_offshelvesManagement (
    ch_branchno varchar(10) NOT NULL,
    ch_dishno   varchar(10) NOT NULL,
    vch_spec    varchar(20) NOT NULL,
    ch_status   varchar(1)  NULL,
    PRIMARY KEY (ch_branchno, ch_dishno, vch_spec)
)
GO

-- Sold-out dishes (ch_state 1) until dt_end
CREATE TABLE cyhq_u_dish_warn (
    ch_branchno varchar(10)   NOT NULL,
    ch_dishno   varchar(10)   NOT NULL,
    vch_spec    varchar(20)   NULL,
    num_warn    numeric(16,2) NOT NULL DEFAULT 0,
    ch_state    varchar(1)    NULL,
    dt_end      datetime      NULL
)
GO

-- Cooking requests (memo) by type, and the dishes they go with
CREATE TABLE cybr_cp_memo_type (
    ch_typeno      varchar(4)  NOT NULL PRIMARY KEY,
    vch_typename   varchar(30) NULL,
    ch_multiselect varchar(1)  NULL
)
GO

CREATE TABLE cybr_cp_memo (
    ch_no          varchar(10)   NOT NULL PRIMARY KEY,
    vch_print_memo varchar(50)   NULL,
    ch_typeno      varchar(4)    NULL,
    ch_qtyflag     varchar(1)    NULL,
    num_price      numeric(16,2) NOT NULL DEFAULT 0
)
GO

CREATE TABLE cybr_cp_dish_memo (
    ch_dishno varchar(10) NOT NULL,
    ch_memono varchar(10) NOT NULL,
    PRIMARY KEY (ch_dishno, ch_memono)
)
GO

-- Set meals: each item (int_suititem) of a set takes num_num of its dish options
CREATE TABLE cybr_bt_dish_suititem (
    ch_suitno    varchar(10)   NOT NULL,
    int_suititem int           NOT NULL,
    num_num      numeric(16,2) NOT NULL DEFAULT 1,
    PRIMARY KEY (ch_suitno, int_suititem)
)
GO

CREATE TABLE cybr_bt_dish_suit (
    int_flowID    int IDENTITY(1,1) PRIMARY KEY,
    ch_suitno     varchar(10)   NOT NULL,
    int_suititem  int           NOT NULL,
    ch_dishno     varchar(10)   NOT NULL,
    vch_spec      varchar(20)   NULL,
    num_price_add numeric(16,2) NOT NULL DEFAULT 0,
    ch_default    varchar(1)    NULL
)
GO

-- Special prices (ch_state N running) and the shops they hold in
CREATE TABLE cyhq_bt_dish_special (
    int_flowID   int IDENTITY(1,1) PRIMARY KEY,
    ch_dishno    varchar(10)   NOT NULL,
    vch_spec     varchar(20)   NULL,
    num_price1   numeric(16,2) NOT NULL DEFAULT 0,
    dt_begin     datetime      NULL,
    dt_end       datetime      NULL,
    dt_starttime datetime      NULL,
    dt_endtime   datetime      NULL,
    ch_sun varchar(1) NULL, ch_mon varchar(1) NULL, ch_tues varchar(1) NULL, ch_wed varchar(1) NULL,
    ch_thurs varchar(1) NULL, ch_friday varchar(1) NULL, ch_sat varchar(1) NULL,
    ch_state     varchar(1)    NULL,
    ch_m_typeno  varchar(1)    NULL,
    dt_operdate  datetime      NULL
)
GO

CREATE TABLE cyhq_bt_dish_special_branch (
    int_flowid  int         NOT NULL,
    ch_branchno varchar(10) NOT NULL,
    PRIMARY KEY (int_flowid, ch_branchno)
)
GO

-- Gifts with a dish (ch_state N running): num_num of ch_presentno / vch_pre_spec
CREATE TABLE cyhq_bt_dish_present (
    int_flowID   int IDENTITY(1,1) PRIMARY KEY,
    ch_dishno    varchar(10)   NOT NULL,
    vch_spec     varchar(20)   NULL,
    ch_presentno varchar(10)   NOT NULL,
    vch_pre_spec varchar(20)   NULL,
    num_num      numeric(16,2) NOT NULL DEFAULT 1,
    dt_begin     datetime      NULL,
    dt_end       datetime      NULL,
    dt_begintime datetime      NULL,
    dt_endtime   datetime      NULL,
    ch_sun varchar(1) NULL, ch_mon varchar(1) NULL, ch_tues varchar(1) NULL, ch_wed varchar(1) NULL,
    ch_thurs varchar(1) NULL, ch_friday varchar(1) NULL, ch_sat varchar(1) NULL,
    ch_state     varchar(1)    NULL
)
GO

CREATE TABLE cyhq_bt_dish_present_branch (
    int_flowID  int         NOT NULL,
    ch_branchno varchar(10) NOT NULL,
    PRIMARY KEY (int_flowID, ch_branchno)
)
GO

-- Trade-up offers (ch_state Y approved, ch_stop N): the dishes to be had for num_amt more
CREATE TABLE t_bt_dish_promotion_master (
    ch_sheetno   varchar(20)   NOT NULL PRIMARY KEY,
    ch_dishno    varchar(10)   NOT NULL,
    vch_spec     varchar(20)   NULL,
    num_amt      numeric(16,2) NOT NULL DEFAULT 0,
    dt_begin     datetime      NULL,
    dt_end       datetime      NULL,
    dt_begintime datetime      NULL,
    dt_endtime   datetime      NULL,
    ch_sun varchar(1) NULL, ch_mon varchar(1) NULL, ch_tues varchar(1) NULL, ch_wed varchar(1) NULL,
    ch_thurs varchar(1) NULL, ch_friday varchar(1) NULL, ch_sat varchar(1) NULL,
    ch_state     varchar(1)    NULL,
    ch_stop      varchar(1)    NULL
)
GO

CREATE TABLE t_bt_dish_promotion_detail (
    ch_sheetno varchar(20)   NOT NULL,
    ch_dishno  varchar(10)   NOT NULL,
    vch_spec   varchar(20)   NULL,
    num_num    numeric(16,2) NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_bt_dish_promotion_branch (
    ch_sheetno  varchar(20) NOT NULL,
    ch_branchno varchar(10) NOT NULL,
    PRIMARY KEY (ch_sheetno, ch_branchno)
)
GO

-- Whole-bill promotions (mapped by TPromotion, TPromotionBranch, TPromotionPro)
CREATE TABLE cybr_bt_promotion (
    PromotionNo varchar(16) NOT NULL PRIMARY KEY,
    SaleName varchar(50) NULL, Remark varchar(50) NULL, Type varchar(1) NULL, Mflag varchar(1) NULL,
    DBegin datetime NOT NULL, DEnd datetime NOT NULL, SBegin datetime NOT NULL, SEnd datetime NOT NULL,
    Sun varchar(1) NULL, Mon varchar(1) NULL, Tue varchar(1) NULL, Wed varchar(1) NULL, Thu varchar(1) NULL, Fri varchar(1) NULL, Sat varchar(1) NULL,
    Member varchar(1) NULL, Day int NOT NULL DEFAULT 0, Birthday varchar(1) NULL, StopFlag varchar(1) NULL, MemberTypeNo varchar(6) NULL,
    Fav varchar(1) NULL, More varchar(1) NULL, State varchar(1) NULL, OperatorId varchar(7) NULL, OperateDate datetime NOT NULL,
    Auditor varchar(7) NULL, AuditDate datetime NULL
)
GO

CREATE TABLE cybr_bt_promotion_branch (
    BranchNo    varchar(4)  NOT NULL,
    PromotionNo varchar(16) NOT NULL,
    Trans       varchar(1)  NULL,
    PRIMARY KEY (BranchNo, PromotionNo)
)
GO

-- The types a whole-bill promotion leaves out: the entity TPromotionType has no mapping, so it is read
-- under its class and property names
CREATE TABLE TPromotionType (
    Promotionno varchar(16) NOT NULL,
    Typeno      varchar(4)  NOT NULL,
    PRIMARY KEY (Promotionno, Typeno)
)
GO

CREATE TABLE cybr_bt_promotion_pro (
    PromotionNo varchar(16)  NOT NULL,
    Id          int          NOT NULL,
    Amount      numeric(9,2) NOT NULL,
    Minus       numeric(9,2) NOT NULL,
    ProjectNo   varchar(16)  NULL,
    PRIMARY KEY (PromotionNo, Id)
)
GO

-- A NORVANIX order goes to the store's queue as an MST order does
CREATE PROCEDURE pr_smdc_order_dish_proc_mid @orderno varchar(40)
AS
BEGIN
    EXEC pr_wxsf_order_dish_proc_mid @orderno
END
GO
