-- Member messaging (parts 001 and 023): the tables its jobs read and write in a shop
-- database, the marketing and WeChat queue procedures it calls, and the gateway settings.
-- Queue rows: the shop system writes a row into mess_t_vip_message for each event to notify
-- (oper_type '0' sale, 'D' low balance, '7' birthday, 'M' marketing, 'P' mobile payment, 'Y'
-- appointment ...) with send_flag '0'; the sender sets send_flag '1' once the SMS is out and
-- send_flag_wx '0' for a WeChat message still to push ('1' pushed, '2' none wanted).
-- The settings (t_sys_system, mess_t_sys_system), members, points list, branches and items are
-- defined with the other parts (012, 003, 018); this file comes after them.

CREATE TABLE mess_t_sys_breakpoint (
    breakpoint_id varchar(60) NOT NULL,
    breakpoint_val varchar(60) NULL,
    Type_describe nvarchar(100) NULL,
    Oper_date datetime NULL,
    Breakpoint_type varchar(10) NOT NULL
);

CREATE TABLE mess_t_vip_message (
    flow_id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    mess_type varchar(10) NULL,
    send_flag varchar(2) NULL,
    oper_date datetime NULL DEFAULT (getdate()),
    branch_no varchar(20) NULL,
    card_id varchar(40) NULL,
    card_type varchar(10) NULL,
    to_card_type varchar(10) NULL,
    father_card varchar(40) NULL,
    giv_acc_num decimal(16,4) NULL,
    oper_type varchar(10) NULL,
    change_amt decimal(16,4) NULL,
    savelist_amt decimal(16,4) NULL,
    flow_no varchar(40) NULL,
    item_no varchar(40) NULL,
    acc_num decimal(16,4) NULL,
    flow_amt decimal(16,4) NULL,
    send_year varchar(10) NULL,
    send_date varchar(20) NULL,
    card_little varchar(10) NULL,
    send_flag_wx varchar(2) NULL,
    mess nvarchar(1000) NULL,
    plan_no varchar(40) NULL
);

-- the send log (one row per SMS or WeChat message handed on); a row that the back office writes
-- with region NULL or '0' is an SMS still to send (SpecialInfo), '1' once sent
CREATE TABLE t_ms_mess_flow (
    flow_id numeric(18,0) IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cust_no varchar(40) NULL,
    group_no varchar(40) NULL,
    mobile varchar(400) NULL,
    oper_id varchar(20) NULL,
    oper_date datetime NULL,
    send_date datetime NULL,
    mess nvarchar(1000) NULL,
    region varchar(10) NULL,
    mess_id varchar(40) NULL,
    memo nvarchar(100) NULL,
    cust_name nvarchar(100) NULL,
    card_id varchar(40) NULL,
    wx_flag char(1) NULL
);

CREATE TABLE t_rm_payflow (
    flow_id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    flow_no varchar(40) NULL,
    card_id varchar(40) NULL,
    pay_way varchar(10) NULL,
    pay_amount decimal(16,4) NULL,
    rdm_no varchar(40) NULL,
    oper_date datetime NULL,
    com_flag varchar(1) NULL
);

-- Plus memberships bought (sell_way 'A'), com_flag '1' once notified, and the Plus kinds
CREATE TABLE t_rm_vip_plusflow (
    flow_id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    flow_no varchar(40) NULL,
    card_id varchar(40) NULL,
    plus_no varchar(20) NULL,
    sell_way char(1) NULL,
    oper_date datetime NULL,
    com_flag char(1) NULL
);

CREATE TABLE t_rm_vip_plus (
    plus_no varchar(20) NOT NULL PRIMARY KEY,
    plus_name nvarchar(60) NULL
);

-- the sales flow the daily summary adds up (trans_no 'PT' sales; sale_way 'B' a return)
CREATE TABLE t_im_flow (
    flow_id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    branch_no varchar(20) NULL,
    oper_date datetime NULL,
    trans_no varchar(10) NULL,
    sale_way char(1) NULL,
    item_no varchar(40) NULL,
    real_qty decimal(16,4) NULL,
    sheet_amt decimal(16,4) NULL,
    cost_price decimal(16,4) NULL,
    profit_amt decimal(16,4) NULL
);

-- who gets the daily sales summary: role_type 总部 (every branch), 区域 (the branches of
-- area_no) or any other (branch_no alone); mobile for SMS, card_id for WeChat
CREATE TABLE mess_t_decision_maker (
    role_type nvarchar(10) NOT NULL,
    mobile varchar(20) NULL,
    area_no varchar(20) NULL,
    branch_no varchar(20) NULL,
    card_id varchar(40) NULL
);

-- marketing plans: plan_type 'N' normal (every active member of card_type, or all when empty),
-- 'L' coupon use (members who used a coupon of cert_code in the plan's days)
CREATE TABLE mess_t_mark_plan (
    plan_no varchar(40) NOT NULL PRIMARY KEY,
    plan_name nvarchar(60) NULL,
    plan_type char(1) NOT NULL,
    card_type varchar(10) NULL,
    cert_code varchar(20) NULL,
    mess nvarchar(500) NOT NULL,
    begin_date datetime NOT NULL,
    end_date datetime NOT NULL
);

-- coupons; status '1' issued, '2' used (use_date). The Web API's stored-value card sales (017) keep
-- their cards here too, with the branch and customer they went to (send_branch, currentcustmer).
CREATE TABLE t_rm_gift_certificate (
    flow_id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    giftcert_no varchar(40) NOT NULL UNIQUE,
    cert_code varchar(20) NULL,
    card_id varchar(40) NULL,
    gift_type varchar(10) NULL,
    gift_money decimal(16,4) NULL,
    begin_date datetime NULL,
    end_date datetime NULL,
    status char(1) NULL,
    flow_no varchar(40) NULL,
    oper_date datetime NULL,
    use_date datetime NULL,
    memo nvarchar(200) NULL,
    oper_id varchar(20) NULL,
    send_branch varchar(20) NULL,
    currentcustmer varchar(20) NULL,
    usecard_id varchar(40) NULL,
    used_type varchar(10) NULL
);

-- coupon kinds (cert_code): type '0' cash, '1' pick-up, '2' discount; the weekdays it is good for
-- (week, Monday first) and the spending it needs (consume_amt), read by the coupon notices
CREATE TABLE t_rm_giftcert_baseinfo (
    cert_code varchar(20) NOT NULL PRIMARY KEY,
    cert_type char(1) NULL,
    week varchar(7) NULL,
    consume_amt decimal(16,4) NULL,
    memo nvarchar(200) NULL
);

-- WeChat messages handed to the shop's WeChat account (the push queue its cloud reads)
CREATE TABLE wxsf_t_push_msg (
    push_id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    msg_flow_id int NOT NULL,
    openid varchar(100) NOT NULL,
    card_id varchar(40) NULL,
    oper_type varchar(10) NULL,
    mess nvarchar(1000) NULL,
    push_flag char(1) NOT NULL,
    oper_date datetime NULL
);
GO

-- the name of a branch, by the first four characters of a branch number (as the notice queries join
-- branches)
CREATE FUNCTION dbo.fn_get_branch_name (@branch_no varchar(20))
RETURNS varchar(100)
AS
BEGIN
    RETURN (SELECT branch_name FROM t_bd_branch_info WHERE branch_no = left(@branch_no, 4))
END
GO

-- 会员普通营销: queues the text of every running normal plan once for each active member it
-- reaches (oper_type 'M', picked up by the marketing sender).
CREATE PROCEDURE pr_vip_normal_mark_run
AS
BEGIN
    INSERT INTO mess_t_vip_message (mess_type, oper_type, send_flag, send_flag_wx, branch_no, card_id, mess, plan_no, oper_date)
    SELECT '2', 'M', '0', '0', v.branch_no, v.card_id, p.mess, p.plan_no, getdate()
    FROM mess_t_mark_plan p
    INNER JOIN t_rm_vip_info v ON v.card_status = '0' AND (isnull(p.card_type, '') = '' OR v.card_type = p.card_type)
    WHERE p.plan_type = 'N' AND p.begin_date <= getdate() AND p.end_date >= getdate()
      AND NOT EXISTS (SELECT 1 FROM mess_t_vip_message m WHERE m.oper_type = 'M' AND m.plan_no = p.plan_no AND m.card_id = v.card_id)
END
GO

-- 券使用营销: queues a plan's text for each coupon of its cert_code used while it runs, once per
-- coupon (flow_no = coupon number); @message tells how many were queued.
CREATE PROCEDURE pr_vip_ls_plan_mark_run
    @message varchar(2000) OUTPUT
AS
BEGIN
    INSERT INTO mess_t_vip_message (mess_type, oper_type, send_flag, send_flag_wx, branch_no, card_id, flow_no, mess, plan_no, oper_date)
    SELECT '2', 'M', '0', '0', v.branch_no, g.card_id, g.giftcert_no, p.mess, p.plan_no, getdate()
    FROM mess_t_mark_plan p
    INNER JOIN t_rm_gift_certificate g ON g.cert_code = p.cert_code AND g.status = '2'
        AND g.use_date >= p.begin_date AND g.use_date <= p.end_date
    INNER JOIN t_rm_vip_info v ON v.card_id = g.card_id AND v.card_status = '0'
    WHERE p.plan_type = 'L' AND p.begin_date <= getdate() AND p.end_date >= getdate()
      AND NOT EXISTS (SELECT 1 FROM mess_t_vip_message m WHERE m.oper_type = 'M' AND m.plan_no = p.plan_no AND m.flow_no = g.giftcert_no)
    SET @message = '券使用营销已生成消息' + CONVERT(varchar(20), @@ROWCOUNT) + '条'
END
GO

-- 微信推送: hands every queued WeChat message (send_flag_wx '0') of a member who follows the
-- account to the push queue, and marks it pushed.
CREATE PROCEDURE pr_wxsf_write_push_msg
AS
BEGIN
    INSERT INTO wxsf_t_push_msg (msg_flow_id, openid, card_id, oper_type, mess, push_flag, oper_date)
    SELECT m.flow_id, v.openid, m.card_id, m.oper_type, m.mess, '0', getdate()
    FROM mess_t_vip_message m
    INNER JOIN t_rm_vip_info v ON v.card_id = m.card_id
    WHERE m.send_flag_wx = '0' AND isnull(v.openid, '') <> '' AND isnull(m.mess, '') <> '' AND m.oper_type <> '0'
      AND NOT EXISTS (SELECT 1 FROM wxsf_t_push_msg w WHERE w.msg_flow_id = m.flow_id)
    UPDATE mess_t_vip_message SET send_flag_wx = '1'
    WHERE flow_id IN (SELECT msg_flow_id FROM wxsf_t_push_msg)
      AND send_flag_wx = '0'
      AND oper_type <> '0'
END
GO

-- 消费微信推送: the same for the sale notices (oper_type '0').
CREATE PROCEDURE pr_wxsf_write_consume_push_msg
AS
BEGIN
    INSERT INTO wxsf_t_push_msg (msg_flow_id, openid, card_id, oper_type, mess, push_flag, oper_date)
    SELECT m.flow_id, v.openid, m.card_id, m.oper_type, m.mess, '0', getdate()
    FROM mess_t_vip_message m
    INNER JOIN t_rm_vip_info v ON v.card_id = m.card_id
    WHERE m.send_flag_wx = '0' AND isnull(v.openid, '') <> '' AND isnull(m.mess, '') <> '' AND m.oper_type = '0'
      AND NOT EXISTS (SELECT 1 FROM wxsf_t_push_msg w WHERE w.msg_flow_id = m.flow_id)
    UPDATE mess_t_vip_message SET send_flag_wx = '1'
    WHERE flow_id IN (SELECT msg_flow_id FROM wxsf_t_push_msg)
      AND send_flag_wx = '0'
      AND oper_type = '0'
END
GO

-- the SMS gateway (stubs/SmsGateway on 127.0.0.1:18701) and the sending settings
INSERT INTO t_sys_system (sys_var_id, sys_var_name, sys_var_value) VALUES ('mess_supplier', 'mess_supplier', '吉信通');
INSERT INTO t_sys_system (sys_var_id, sys_var_name, sys_var_value) VALUES ('link_net_ref', 'link_net_ref', 'http://127.0.0.1:18701/sys_port/gateway/?');
INSERT INTO t_sys_system (sys_var_id, sys_var_name, sys_var_value) VALUES ('link_net_user', 'link_net_user', 'shop');
INSERT INTO t_sys_system (sys_var_id, sys_var_name, sys_var_value) VALUES ('link_net_pass', 'link_net_pass', 'shop123');
INSERT INTO t_sys_system (sys_var_id, sys_var_name, sys_var_value) VALUES ('link_net_messname', 'link_net_messname', '示例蛋糕店');
INSERT INTO t_sys_system (sys_var_id, sys_var_name, sys_var_value) VALUES ('link_net_id', 'link_net_id', '');
INSERT INTO t_sys_system (sys_var_id, sys_var_name, sys_var_value) VALUES ('send_type', 'send_type', '0');
INSERT INTO t_sys_system (sys_var_id, sys_var_name, sys_var_value) VALUES ('onlySendWx', 'onlySendWx', '0');
INSERT INTO mess_t_sys_system (sys_var_id, sys_var_name, sys_var_value) VALUES ('auto_time', 'auto_time', '1');
INSERT INTO mess_t_sys_system (sys_var_id, sys_var_name, sys_var_value) VALUES ('allsalehh', 'allsalehh', '12');
GO
-- The login the messaging window signs in with (AutoSendMsg.InitSettings: app_db_login), which the
-- product's install makes on the server.
IF NOT EXISTS (SELECT 1 FROM master.dbo.syslogins WHERE name = 'app_db_login')
    EXEC sp_addlogin 'app_db_login', '<DB_PASSWORD>';
