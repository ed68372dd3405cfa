-- The back office of a cake-shop chain: head office 0000, shop 0001 with its decoration room
-- 000101 (trade type 5), shop 0002; a cake and two flours; operator 1001 works at shop 0001.
INSERT INTO t_bd_branch_info (branch_no, branch_name, trade_type, branch_man, address, branch_tel, branch_clsno) VALUES
 ('0000', '总部', '0', '王总', '总部路1号', '100', '01'),
 ('0001', '一号店', '3', '张店长', '一号路1号', '101', '01'),
 ('000101', '一号店裱花间', '5', '李师傅', '一号路1号', '102', '01'),
 ('0002', '二号店', '3', '赵店长', '二号路2号', '103', '01')
GO
INSERT INTO t_bd_branch_area (branch_clsno, branch_flag, branch_clsname) VALUES ('01', '1', '华东区')
GO
INSERT INTO t_bd_item_cls (item_clsno, item_clsname, cls_parent) VALUES ('01', '蛋糕', NULL), ('0101', '生日蛋糕', '01'), ('09', '原料', NULL)
GO
INSERT INTO t_bd_item_info (item_no, item_name, item_subno, item_rem, item_clsno, unit_no, item_size, price, sale_price, vip_price, combine_sta, status) VALUES
 ('1001', '水果蛋糕', '1001', 'SGDG', '0101', '个', '8寸', 50, 88, 80, '0', '1'),
 ('2001', '普通面粉', '2001', 'PTMF', '09', 'kg', '', 5, 6, 6, '9', '1'),
 ('2002', '高筋面粉', '2002', 'GJMF', '09', 'kg', '', 8, 9, 9, '9', '1')
GO
INSERT INTO t_sys_operator (oper_id, oper_name, oper_pw, branch_no) VALUES ('1001', '系统管理员', '123', '0001')
GO
INSERT INTO t_sys_system (sys_var_id, sys_var_value) VALUES ('cake_notice_interval', '30'), ('cake_notice_voice', '1'), ('wx_shopid', 'WS8001')
GO
INSERT INTO t_sys_oper_grant (oper_id, func_id, edit_grant, setting_grant, print_grant, export_grant, approve_grant, printset_grant, delete_grant)
 VALUES ('1001', 'M0101', '1', '0', '1', '0', '1', '0', '0')
GO
INSERT INTO t_rm_saleflow (branch_no, item_no, sell_way, sale_qnty, sale_money, oper_date) VALUES
 ('0001', '1001', 'A', 2, 176, '2026-12-01 14:20:00'), ('0001', '1001', 'B', 1, 88, '2026-12-01 15:10:00'), ('0001', '1001', 'A', 1, 88, '2026-12-01 09:30:00')
GO
INSERT INTO t_rm_vip_type (type_id, type_name) VALUES ('01', '金卡')
GO
INSERT INTO t_rm_vip_info (card_id, card_no, card_type, vip_name, mobile, vip_tel, branch_no) VALUES ('V001', 'C001', '01', '陈女士', '13800000001', '6001', '0001')
GO
INSERT INTO t_rm_vip_savelist (card_id, card_no, branch_no, consum_amt, remain_amt, oper_des, oper_type, ope_date, memo) VALUES
 ('V001', 'C001', '0001', 500, '500', '充值', '4', '2026-11-10 10:00:00', ''), ('V001', 'C001', '0001', 120, '380', '消费', '5', '2026-12-05 10:00:00', '')
GO
INSERT INTO t_CustomMake_flow (sheet_no, flow_id, branch_no, deal_branch_no, deal_type, item_no, real_qty, oper_date, out_date, make_state, delevery_state) VALUES
 ('YD0001', 1, '0001', '0001', '0', '1001', 2, '2026-12-01 10:00:00', '2026-12-02 10:00:00', '0', NULL)
GO
INSERT INTO t_rm_order_saleflow (flow_no, flow_id, item_no, g_branch_no, d_branch_no, sale_qnty, sale_price, sale_money, maf_price_memo) VALUES
 ('YD0001', 1, '1001', '0002', '0001', 2, 88, 176, '加水果')
GO
INSERT INTO t_bd_item_bom_master (bom_no, comb_item_no, cost_price, Batch_output) VALUES ('B01', '1001', 10, 2)
GO
INSERT INTO t_bd_item_bom_detail (comb_item_no, bom_no, item_no, item_qty, Unit_qty, cost_price) VALUES ('1001', 'B01', '2001', 4, 1, 5)
GO
INSERT INTO t_pm_sheet_master (sheet_no, trans_no, branch_no, d_branch_no, oper_date, approve_flag) VALUES ('YH0001', 'YH', '0002', '000101', '2026-12-01 08:00:00', '1')
GO
INSERT INTO t_pm_sheet_detail (sheet_no, flow_id, item_no, real_qty, price) VALUES ('YH0001', 1, '2001', 10, 5)
GO
INSERT INTO t_bd_supcust_info (supcust_no, sup_name, supcust_flag) VALUES ('C01', '甲公司', 'C')
GO
INSERT INTO t_bd_payment_info (pay_way, pay_name, pay_flag) VALUES ('RMB', '现金', '1')
GO
INSERT INTO t_bd_base_code (type_no, code_id, code_name) VALUES ('GT', '100', '百元卡')
GO
INSERT INTO t_rm_gift_certificate (giftcert_no, gift_type, gift_money, status, oper_date) VALUES ('G0001', '100', 100, '4', '2026-11-01'), ('G0002', '100', 100, '4', '2026-11-01')
GO
INSERT INTO t_rm_mobilepay_error (branch_no, billtype, paymodeno, sheetno, outtradeno, payamount, operdate, memo, ch_state) VALUES ('0001', 'SALE', 'RMB', 'S01', 'T01', 12, '2026-12-01 10:00:00', '超时', '1')
GO
-- FOOD
-- Merchant M01's store database: shop 0001 with scan-to-order on, a dish in two specs, a set meal,
-- and an unpaid bill on table T1.
INSERT INTO BD_Shop (ch_branchno, vch_company, vch_business_mode) VALUES ('0001', '美食一号店', '1')
GO
INSERT INTO t_sys_boss (Pkey, PValue) VALUES ('Wct.State', '1')
GO
INSERT INTO SYS_Parameter (vch_parameter, vch_value) VALUES ('system_database_version', '1.0'), ('ScanCodePayWay_0001', '2'), ('EvmetorPayMerchantCode_0001', 'PAY001')
GO
INSERT INTO BD_DishType (ch_typeno, vch_typename) VALUES ('01', '热菜')
GO
INSERT INTO BD_DishSeries (ch_seriesno, vch_seriesname) VALUES ('01', '川菜')
GO
INSERT INTO BD_Dish (ch_dishno, vch_dishname, ch_typeno, ch_seriesno, ch_halfflag, ch_suitflag, ch_stopflag, ch_curflag, ch_electscale) VALUES
 ('D01', '宫保鸡丁', '01', '01', 'N', 'N', 'N', 'N', 'N'), ('S01', '双人套餐', '01', '01', 'N', 'Y', 'N', 'N', 'N')
GO
INSERT INTO BD_DishPrice (ch_branchno, ch_dishno, vch_spec, num_price1) VALUES ('0001', 'D01', '小份', 28), ('0001', 'D01', '大份', 38), ('0001', 'S01', '', 88)
GO
INSERT INTO OM_DishDownloadScope (ch_branchno, ch_dishno, vch_spec) VALUES ('0001', 'D01', '小份'), ('0001', 'D01', '大份'), ('0001', 'S01', '')
GO
INSERT INTO OM_DishSuitItem (ch_suitno, int_suititem, num_num) VALUES ('S01', 1, 1)
GO
INSERT INTO OM_DishSuit (ch_suitno, int_suititem, ch_dishno, vch_spec, num_price_add, ch_default) VALUES ('S01', 1, 'D01', '小份', 0, 'Y'), ('S01', 1, 'D01', '大份', 10, 'N')
GO
INSERT INTO U_BarCodeOrderPay (ch_branchno, ch_tableno, ch_billno, orderno, ch_dishno, ch_dishname, vch_spec, num_num, num_amt, dt_operateDate, int_person, ch_payflag, ch_state) VALUES
 ('0001', 'T1', 'B001', 'B001', 'D01', '宫保鸡丁', '小份', 1, 28, getdate(), 2, 'N', '0')
GO
-- NORVANIX
-- Merchant NORVANIX01's database (the second product): shop 0002, whose assistant is on this machine,
-- with scan-to-order on and one dish.
INSERT INTO t_hq_branch_info (ch_branchno, vch_company, vch_business_mode, evmetor_pay_id, saoMaAssistant_address) VALUES ('0002', '美食二号店', '1', 'PAY002', '127.0.0.1')
GO
INSERT INTO t_sys_boss (Pkey, PValue) VALUES ('Wct.State', '1')
GO
INSERT INTO cybr_sys_parameter (vch_parameter, vch_value) VALUES ('DataBase_Version', '1.0')
GO
INSERT INTO cybr_bt_dish_type (ch_typeno, vch_typename) VALUES ('01', '凉菜')
GO
INSERT INTO cybr_bt_dish_series (ch_seriesno, vch_seriesname) VALUES ('01', '家常')
GO
INSERT INTO cybr_bt_dish_unit (ch_unitno, vch_unitname) VALUES ('01', '份')
GO
INSERT INTO cybr_bt_dish (ch_dishno, vch_dishname, ch_typeno, ch_seriesno, ch_unitno, ch_halfflag, ch_suitflag, ch_stopflag, ch_curflag, ch_electscale) VALUES
 ('N01', '拍黄瓜', '01', '01', '01', 'N', 'N', 'N', 'N', 'N')
GO
INSERT INTO t_hq_dish_price (ch_branchno, ch_dishno, vch_spec, num_price1) VALUES ('0002', 'N01', '', 12)
GO
INSERT INTO t_hq_dish_download (ch_branchno, ch_dishno, vch_spec) VALUES ('0002', 'N01', '')
GO
