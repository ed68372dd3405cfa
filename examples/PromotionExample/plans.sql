-- Goods, members and promotion plans for the example (and the tests): loaded after db/sqlite/item.sql.
-- Every plan runs all day, every day of the week, from 2000 to 2099.
INSERT INTO t_sys_system VALUES ('pos_amt_join_full', '1');

INSERT INTO t_bd_item_info (item_no, item_name, item_clsno, item_brand, unit_no, price, sale_price, vip_price, status, sale_flag, en_dis, change_price, en_gift, stock_type, item_stock) VALUES
 ('A01', 'Cola',    '01', 'B1', 'pcs',   5,  10,  10, '1', '0', '1', '0', '0', 'B', '0'),
 ('A02', 'Tea',     '01', 'B1', 'pcs',  10,  20,  20, '1', '0', '1', '0', '0', 'B', '0'),
 ('A03', 'Juice',   '01', 'B1', 'pcs',   6,  12,  12, '1', '0', '1', '0', '0', 'B', '0'),
 ('A04', 'Milk',    '01', 'B1', 'pcs',   5,  10,  10, '1', '0', '1', '0', '0', 'B', '0'),
 ('A05', 'Bread',   '01', 'B1', 'pcs',   2,   5,   5, '1', '0', '1', '0', '0', 'B', '0'),
 ('C01', 'Shirt',   '02', 'B2', 'pcs',  50, 100, 100, '1', '0', '1', '0', '0', 'B', '0'),
 ('C02', 'Jeans',   '03', 'B3', 'pcs', 100, 200, 200, '1', '0', '1', '0', '0', 'B', '0'),
 ('C03', 'Socks',   '04', 'B4', 'pcs',   4,  10,  10, '1', '0', '1', '0', '0', 'B', '0'),
 ('D01', 'Rice',    '10', 'B5', 'bag',  20,  30,  30, '1', '0', '1', '0', '0', 'B', '0'),
 ('D02', 'Oil',     '11', 'B5', 'btl',  40,  60,  60, '1', '0', '1', '0', '0', 'B', '0'),
 ('D03', 'Coat',    '12', 'B6', 'pcs',  60, 100, 100, '1', '0', '1', '0', '0', 'B', '0');

-- one rule row per rule and range: the condition the checkout judges, and the result (text only)
INSERT INTO t_rm_plan_rule (rule_no, range_flag, rule_describe, rule_condition, rule_result, plu_flag) VALUES
 ('PS', 'I', 'special price',              '',                 'ITEM=R1',       '1'),
 ('PE', 'I', 'buy two, one at a price',    '',                 'ITEM=R1',       '1'),
 ('PQ', 'I', 'price from a quantity',      'ITEM1>=T1',        'ITEM=R1',       '1'),
 ('DD', 'I', 'discount',                   '',                 'ITEM=ITEM*R1',  '1'),
 ('DQ', 'I', 'discount from a quantity',   'ITEM1>=T1',        'ITEM=ITEM*R1',  '1'),
 ('MQ', 'O', 'tiered discount by quantity','OBCLS>=T1',        'OBCLS=OBCLS*R1','1'),
 ('MD', 'O', 'discount by brand',          '',                 'OBCLS=OBCLS*R1','1'),
 ('DM', 'C', 'tiered discount by class',   'ALL>=T1',          'CLS=CLS*R1',    '1'),
 ('DA', 'C', 'class discount from amount', 'CLS1[AMT]>=T1',    'CLS=CLS*R1',    '1'),
 ('FR', 'C', 'money off from amount',      'CLS1[AMT]>=T1',    'CLS=CLS-R1',    '1'),
 ('MA', 'O', 'tiered discount by amount',  'OBCLS[AMT]>=T1',   'OBCLS=OBCLS*R1','1');

INSERT INTO t_rm_plan_master (plan_no, plan_name, vip_type, rule_no, range_flag, approve_flag, confirm_date, begin_date, end_date, week, other_para) VALUES
 ('P-PS', 'Cola special', 'ALL', 'PS', 'I', '1', '2024-01-01 08:00:00', '2000-01-01 00:00:00', '2099-12-31 00:00:00', '1111111', ''),
 ('P-PE', 'Tea pair',     'ALL', 'PE', 'I', '1', '2024-01-01 08:00:00', '2000-01-01 00:00:00', '2099-12-31 00:00:00', '1111111', ''),
 ('P-PQ', 'Juice x3',     'ALL', 'PQ', 'I', '1', '2024-01-01 08:00:00', '2000-01-01 00:00:00', '2099-12-31 00:00:00', '1111111', ''),
 ('P-DD', 'Milk 10%',     'ALL', 'DD', 'I', '1', '2024-01-01 08:00:00', '2000-01-01 00:00:00', '2099-12-31 00:00:00', '1111111', ''),
 ('P-DQ', 'Bread x2',     'ALL', 'DQ', 'I', '1', '2024-01-01 08:00:00', '2000-01-01 00:00:00', '2099-12-31 00:00:00', '1111111', ''),
 ('P-MQ', 'Shirts',       'ALL', 'MQ', 'O', '1', '2024-01-01 08:00:00', '2000-01-01 00:00:00', '2099-12-31 00:00:00', '1111111', ''),
 ('P-MD', 'Jeans',        'ALL', 'MD', 'O', '1', '2024-01-01 08:00:00', '2000-01-01 00:00:00', '2099-12-31 00:00:00', '1111111', ''),
 ('P-DM', 'Socks',        'ALL', 'DM', 'C', '1', '2024-01-01 08:00:00', '2000-01-01 00:00:00', '2099-12-31 00:00:00', '1111111', ''),
 ('P-DA', 'Rice 10%',     'ALL', 'DA', 'C', '1', '2024-01-01 08:00:00', '2000-01-01 00:00:00', '2099-12-31 00:00:00', '1111111', ''),
 ('P-FR', 'Oil 20 off',   'ALL', 'FR', 'C', '1', '2024-01-01 08:00:00', '2000-01-01 00:00:00', '2099-12-31 00:00:00', '1111111', ''),
 ('P-MA', 'Coats',        'ALL', 'MA', 'O', '1', '2024-01-01 08:00:00', '2000-01-01 00:00:00', '2099-12-31 00:00:00', '1111111', '');

INSERT INTO t_rm_plan_detail (plan_no, row_id, rule_para, rule_val) VALUES
 ('P-PS', 1, 'ITEM1', 'A01'), ('P-PS', 1, 'R1', '8'),   ('P-PS', 1, 'T1', '8'),   ('P-PS', 1, 'T2', '2'),
 ('P-PE', 1, 'ITEM1', 'A02'), ('P-PE', 1, 'R1', '10'),  ('P-PE', 1, 'T1', '10'),
 ('P-PQ', 1, 'ITEM1', 'A03'), ('P-PQ', 1, 'T1', '3'),   ('P-PQ', 1, 'R1', '10'),
 ('P-DD', 1, 'ITEM1', 'A04'), ('P-DD', 1, 'R1', '0.9'), ('P-DD', 1, 'T1', '0'),
 ('P-DQ', 1, 'ITEM1', 'A05'), ('P-DQ', 1, 'T1', '2'),   ('P-DQ', 1, 'R1', '0.8'),
 ('P-MQ', 1, 'CLS1', '02'),   ('P-MQ', 1, 'T1', '2'),   ('P-MQ', 1, 'R1', '0.9'), ('P-MQ', 1, 'T2', '3'), ('P-MQ', 1, 'R2', '0.8'),
 ('P-MD', 1, 'CLS1', '03'),   ('P-MD', 1, 'BRAND1', 'B3'), ('P-MD', 1, 'R1', '0.7'), ('P-MD', 1, 'T1', '0'),
 ('P-DM', 1, 'CLS1', '04'),   ('P-DM', 1, 'T1', '2'),   ('P-DM', 1, 'R1', '0.9'), ('P-DM', 1, 'T2', '4'), ('P-DM', 1, 'R2', '0.75'),
 ('P-DA', 1, 'CLS1', '10'),   ('P-DA', 1, 'T1', '50'),  ('P-DA', 1, 'R1', '0.9'),
 ('P-FR', 1, 'CLS1', '11'),   ('P-FR', 1, 'T1', '100'), ('P-FR', 1, 'R1', '20'),
 ('P-MA', 1, 'CLS1', '12'),   ('P-MA', 1, 'T1', '100'), ('P-MA', 1, 'R1', '0.9'), ('P-MA', 1, 'T2', '300'), ('P-MA', 1, 'R2', '0.8');
