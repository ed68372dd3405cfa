-- Plans for the rule tests, loaded after the example's plans.sql: one yogurt (A06) with a plan for
-- everyone, a newer one for members of type V1, and an expired one; branch 01 sells it at 8.00.
-- Tights (C04) are socks excepted from the example's sock plan P-DM.
INSERT INTO t_bd_item_info (item_no, item_name, item_clsno, item_brand, unit_no, price, sale_price, vip_price, status, sale_flag, en_dis, change_price, en_gift, stock_type, item_stock) VALUES
 ('A06', 'Yogurt', '01', 'B1', 'pcs', 5, 10, 10, '1', '0', '1', '0', '0', 'B', '0'),
 ('C04', 'Tights', '04', 'B4', 'pcs', 6, 12, 12, '1', '0', '1', '0', '0', 'B', '0');
INSERT INTO t_rm_plan_exceptgoods (Plan_no, Item_no) VALUES ('P-DM', 'C04');
INSERT INTO t_pc_branch_price (branch_no, item_no, price, sale_price, sale_flag) VALUES ('01', 'A06', 5, 8, '0');
INSERT INTO t_rm_plan_master (plan_no, plan_name, vip_type, rule_no, range_flag, approve_flag, confirm_date, begin_date, end_date, week, other_para) VALUES
 ('R-ALL', 'Yogurt 10%',         'ALL', 'DD', 'I', '1', '2024-01-01 08:00:00', '2000-01-01 00:00:00', '2099-12-31 00:00:00', '1111111', ''),
 ('R-V1',  'Yogurt 20% members', 'V1',  'DD', 'I', '1', '2024-06-01 08:00:00', '2000-01-01 00:00:00', '2099-12-31 00:00:00', '1111111', ''),
 ('R-OLD', 'Yogurt 50% (over)',  'ALL', 'DD', 'I', '1', '2025-01-01 08:00:00', '2000-01-01 00:00:00', '2001-12-31 00:00:00', '1111111', '');
INSERT INTO t_rm_plan_detail (plan_no, row_id, rule_para, rule_val) VALUES
 ('R-ALL', 1, 'ITEM1', 'A06'), ('R-ALL', 1, 'R1', '0.9'), ('R-ALL', 1, 'T1', '0'),
 ('R-V1',  1, 'ITEM1', 'A06'), ('R-V1',  1, 'R1', '0.8'), ('R-V1',  1, 'T1', '0'),
 ('R-OLD', 1, 'ITEM1', 'A06'), ('R-OLD', 1, 'R1', '0.5'), ('R-OLD', 1, 'T1', '0');
