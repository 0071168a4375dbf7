-- Sample data for trying the screens (not the product's data): stands in for a filled application-server database.
-- Load it into a fresh database made from ConfigFiles/Schema.sql. Users: admin / admin (every right the screens ask for),
-- user1 / 1111 (fewer rights). All dates are in 2026; the temporary credit of C001 runs through December 2026.

INSERT INTO "Right" (UserNo, UserName, Password, ChannelID) VALUES
 ('admin', '管理员', 'admin', ''),
 ('user1', '张三', '1111', '');

INSERT INTO UserModuleRight (UserNo, ModuleID, RightID) VALUES
 ('admin', 'Ysk', ''), ('admin', 'Ysk', 'DeleteRec'), ('admin', 'SRptOptions', ''),
 ('admin', 'WStockCalc', ''), ('admin', 'CS', ''),
 ('admin', 'ReNewOrder', ''), ('admin', 'Wsorting', ''), ('admin', 'Apply', ''), ('admin', 'ApplyOut', ''),
 ('admin', 'ShopApplyOut', ''), ('admin', 'ShopReturnBySupply', ''), ('admin', 'Renotice', ''), ('admin', 'CShopRtn', ''),
 ('admin', 'CMoveOut', ''), ('admin', 'Wout', ''), ('admin', 'WMoveOut', ''), ('admin', 'wms_shelfupadvice', ''),
 ('admin', 'wms_shelfdownadvice', ''), ('admin', 'WMS_PreReceipt', ''), ('admin', 'WPurchase', ''),
 ('admin', 'WarePuRenotice', ''), ('admin', 'Arrival', ''),
 ('user1', 'Ysk', ''), ('user1', 'ReNewOrder', ''), ('user1', 'Wout', '');

INSERT INTO atuserpara (ParaName, ParaValue) VALUES
 ('BalancePriceDigit', '2'), ('PurchasePriceDigit', '2'), ('FindPostedDays', '0'),
 ('BusinessBillCalcMode', '1'), ('MultiLevelAccount', '0'), ('ShowDpPrice', '1');

INSERT INTO dictRegion (Region) VALUES ('华东'), ('华南');

INSERT INTO Warehouse (Warehouse_No, Warehouse_Na, Region, Shutout, IsAgent) VALUES
 ('W01', '总仓', '华东', 0, 0),
 ('W02', '上海仓', '华东', 0, 0),
 ('W03', '广州仓', '华南', 0, 0),
 ('W04', '旧仓(停用)', '华南', 1, 0),
 ('W05', '渠道仓', '华南', 0, 1);

INSERT INTO Customer (Customer_ID, Abbrev, Customer_na, Credit, Shutout, IsAgent, IsAccountCustomer) VALUES
 ('C001', '南京路店', '上海南京路旗舰店', 50000, 0, 0, 1),
 ('C002', '天河店', '广州天河城店', 30000, 0, 0, 1),
 ('C003', '徐家汇店', '上海徐家汇店(已关闭)', 20000, 1, 0, 1),
 ('C004', '杭州代理', '杭州渠道代理商', 100000, 0, 1, 1);

INSERT INTO CreditShort (Customer_ID, Amount, BeginDate, EndDate) VALUES
 ('C001', 5000, '2026-12-01', '2026-12-31'),
 ('C001', 2000, '2026-03-01', '2026-03-31'),
 ('C002', 3000, '2026-11-01', '2026-11-30');

INSERT INTO UserDataRight (UserNo, ObjectID, IsEditRight) VALUES
 ('admin', 'C001', 1), ('admin', 'C002', 1), ('admin', 'C003', 1), ('admin', 'C004', 0),
 ('admin', 'W01', 1), ('admin', 'W02', 1), ('admin', 'W03', 1), ('admin', 'W04', 1), ('admin', 'W05', 1),
 ('user1', 'C001', 1), ('user1', 'C002', 0), ('user1', 'W01', 1), ('user1', 'W03', 0);

INSERT INTO Supply (Supply_No, Supply_Abv, Supply_Na) VALUES
 ('S001', '华纺', '上海华纺服饰有限公司'),
 ('S002', '南织', '广州南织制衣厂'),
 ('S003', '东丽', '东丽面料贸易公司');

INSERT INTO Goods (Goods_No, Goods_Name) VALUES ('G1001', '圆领T恤'), ('G1002', '直筒牛仔裤'), ('G1003', '休闲夹克');
INSERT INTO Color (ColorID, Color) VALUES ('01', '黑色'), ('02', '白色'), ('03', '蓝色');

-- Bills. Tag prices: G1001 199, G1002 399, G1003 599.
INSERT INTO Bill (BillID, BillType, BillDate, Manual_ID, Remark, InputDate, OutItemID, InItemID, ReceiveDate, Customer_ID, Supply_No,
 Quantity, Amount, DpAmount, AccountingType, ReceiveType, PriceType, Posted, JiZhang, Flag) VALUES
 -- payables: receipts, returns, payments (one a prepayment), a charge, a write-off; one receipt not posted
 ('PR2601001', 'Pureceipt', '2026-01-08', 'SG-001', '春季首批到货', '2026-01-08 09:30:00', '', 'W01', '2026-01-08', '', 'S001', 100, 8700, 25900, 1, '', '进价', 1, 1, 0),
 ('PM2601001', 'Payments', '2026-01-28', '', '一月货款', '2026-01-28 14:00:00', '', '', '', '', 'S001', 0, 5000, 0, -1, '', '', 1, 1, 0),
 ('PM2602001', 'Payments', '2026-02-01', '', '预付春装货款', '2026-02-01 10:00:00', '', '', '', '', 'S002', 0, 2000, 0, -1, '预付', '', 1, 1, 0),
 ('SR2602001', 'ShopReceiveBySupply', '2026-02-10', 'SG-002', '', '2026-02-10 11:00:00', '', 'C001', '2026-02-10', '', 'S001', 30, 7500, 17970, 1, '', '进价', 1, 1, 0),
 ('PT2602001', 'Pureturn', '2026-02-15', '', '质量问题退厂', '2026-02-15 15:00:00', 'W01', '', '', '', 'S001', 5, 300, 995, -1, '', '进价', 1, 1, 0),
 ('SB2602001', 'ShopReturnBySupply', '2026-02-20', '', '', '2026-02-20 16:00:00', 'C001', '', '', '', 'S001', 3, 750, 1797, -1, '', '进价', 1, 1, 0),
 ('PC2603001', 'PayCharge', '2026-03-01', '', '运费', '2026-03-01 09:00:00', '', '', '', '', 'S001', 0, 200, 0, 1, '', '', 1, 1, 0),
 ('PR2603001', 'Pureceipt', '2026-03-05', 'SG-003', '', '2026-03-05 10:00:00', '', 'W03', '2026-03-05', '', 'S002', 40, 10000, 23960, 1, '', '进价', 1, 1, 0),
 ('CK2603002', 'Check', '2026-03-20', '', '尾差核销', '2026-03-20 17:00:00', '', '', '', '', 'S002', 0, 100, 0, -1, '', '', 1, 1, 0),
 ('PR2604001', 'Pureceipt', '2026-04-02', 'SG-004', '未审核', '2026-04-02 09:00:00', '', 'W02', '2026-04-02', '', 'S002', 10, 2500, 5990, 1, '', '进价', 0, 0, 0),
 -- receivables: sales, a deposit, payments, transfers to shops, a return, a charge, a write-off
 ('WO2601001', 'WareOut', '2026-01-10', 'PF-001', '', '2026-01-10 10:00:00', 'W01', 'C001', '2026-01-12', 'C001', '', 20, 2000, 3980, 1, '', '批发价', 1, 1, 0),
 ('PY2601001', 'Payment', '2026-01-20', '', '订金', '2026-01-20 11:00:00', '', '', '', 'C001', '', 0, 1000, 0, -1, '订金', '', 1, 1, 0),
 ('PY2601002', 'Payment', '2026-01-25', '', '', '2026-01-25 11:00:00', '', '', '', 'C001', '', 0, 800, 0, -1, '', '', 1, 1, 0),
 ('DL2602001', 'Delivery', '2026-02-05', 'CH-001', '', '2026-02-05 10:00:00', 'W01', 'C001', '2026-02-06', 'C001', '', 15, 1500, 2985, 1, '', '批发价', 1, 1, 0),
 ('WL2602002', 'WareLoadOut', '2026-02-18', '', '', '2026-02-18 10:00:00', 'W02', 'C002', '2026-02-19', 'C002', '', 2, 400, 798, 1, '', '批发价', 1, 1, 0),
 ('ST2602001', 'ShopTout', '2026-02-25', '', '店间调货', '2026-02-25 10:00:00', 'C002', 'C001', '2026-02-26', 'C001', '', 1, 200, 399, 1, '', '批发价', 1, 1, 0),
 ('RR2602001', 'WareReceiveReturn', '2026-02-27', '', '', '2026-02-27 10:00:00', 'C001', 'W01', '2026-02-28', 'C001', '', 3, 300, 597, -1, '', '批发价', 1, 1, 0),
 ('CH2603001', 'Charges', '2026-03-02', '', '陈列费', '2026-03-02 10:00:00', '', '', '', 'C001', '', 0, 150, 0, 1, '', '', 1, 1, 0),
 ('PY2603001', 'Payment', '2026-03-10', '', '', '2026-03-10 11:00:00', '', '', '', 'C001', '', 0, 1500, 0, -1, '', '', 1, 1, 0),
 ('CK2603001', 'Check', '2026-03-12', '', '尾差核销', '2026-03-12 17:00:00', '', '', '', 'C001', '', 0, 50, 0, -1, '', '', 1, 1, 0),
 ('DL2603002', 'Delivery', '2026-03-15', 'CH-002', '未记账', '2026-03-15 10:00:00', 'W02', 'C002', '2026-03-16', 'C002', '', 2, 400, 798, 1, '', '批发价', 1, 0, 0),
 ('PY2603002', 'Payment', '2026-03-18', '', '', '2026-03-18 11:00:00', '', '', '', 'C002', '', 0, 400, 0, -1, '', '', 1, 1, 0),
 ('WO2603001', 'WareOut', '2026-03-20', 'PF-002', '未审核', '2026-03-20 10:00:00', 'W01', 'C001', '', 'C001', '', 5, 500, 995, 1, '', '批发价', 0, 0, 0),
 -- transfers between warehouses: two received (the lines of the first differ; the second's difference is handled),
 -- one shipped and not yet received (in transit)
 ('WL2602001', 'WareLoadOut', '2026-02-12', 'DB-001', '', '2026-02-12 10:00:00', 'W01', 'W02', '2026-02-14', '', '', 20, 0, 0, 0, '', '', 1, 1, 0),
 ('WL2602003', 'WareLoadOut', '2026-02-20', 'DB-002', '', '2026-02-20 10:00:00', 'W02', 'W03', '2026-02-22', '', '', 6, 0, 0, 0, '', '', 1, 1, 0),
 ('WL2603001', 'WareLoadOut', '2026-03-10', 'DB-003', '在途', '2026-03-10 10:00:00', 'W01', 'W03', '', '', '', 12, 0, 0, 0, '', '', 1, 1, 0),
 -- order-like bills of the completed-bills screen (no lines; Flag 1 = completed)
 ('RO2603001', 'ReNewOrder', '2026-03-03', 'DH-001', '', '2026-03-03 09:00:00', 'W01', 'C001', '', 'C001', '', 50, 5000, 9950, 0, '', '批发价', 1, 1, 0),
 ('RO2603002', 'ReNewOrder', '2026-03-06', 'DH-002', '', '2026-03-06 09:00:00', 'W01', 'C002', '', 'C002', '', 30, 3000, 5970, 0, '', '批发价', 1, 1, 1),
 ('WT2603001', 'Wout', '2026-03-08', '', '', '2026-03-08 09:00:00', 'W01', 'C002', '', 'C002', '', 20, 2000, 3980, 0, '', '批发价', 1, 1, 0),
 ('WM2603001', 'WMoveOut', '2026-03-09', '', '', '2026-03-09 09:00:00', 'W01', 'W02', '', '', '', 15, 0, 0, 0, '', '', 1, 1, 1),
 ('AR2603001', 'Arrival', '2026-03-11', '', '', '2026-03-11 09:00:00', '', 'W01', '', '', 'S001', 80, 4800, 15920, 0, '', '进价', 1, 1, 0),
 ('PO2602001', 'purchase', '2026-02-28', 'CG-001', '', '2026-02-28 09:00:00', '', 'W01', '', '', 'S002', 100, 25000, 59900, 0, '', '进价', 1, 1, 1);

INSERT INTO BillDetail (DetailID, BillID, Goods_No, ColorID, Long, Size, Quantity, InQuantity) VALUES
 (1, 'PR2601001', 'G1001', '01', '', 'M', 40, 40),
 (2, 'PR2601001', 'G1001', '02', '', 'L', 30, 30),
 (3, 'PR2601001', 'G1002', '03', '32', 'M', 30, 30),
 (4, 'SR2602001', 'G1003', '01', '', 'M', 30, 30),
 (5, 'PT2602001', 'G1001', '02', '', 'L', 5, 0),
 (6, 'SB2602001', 'G1003', '01', '', 'M', 3, 0),
 (7, 'PR2603001', 'G1003', '02', '', 'L', 40, 40),
 (8, 'PR2604001', 'G1003', '02', '', 'L', 10, 10),
 (9, 'WO2601001', 'G1001', '01', '', 'M', 20, 20),
 (10, 'DL2602001', 'G1001', '02', '', 'L', 15, 15),
 (11, 'WL2602002', 'G1002', '03', '32', 'M', 2, 2),
 (12, 'ST2602001', 'G1002', '03', '32', 'M', 1, 1),
 (13, 'RR2602001', 'G1001', '01', '', 'M', 3, 3),
 (14, 'DL2603002', 'G1002', '03', '32', 'M', 2, 2),
 (15, 'WO2603001', 'G1001', '02', '', 'L', 5, 0),
 (16, 'WL2602001', 'G1001', '01', '', 'M', 10, 8),
 (17, 'WL2602001', 'G1002', '03', '32', 'M', 10, 10),
 (18, 'WL2602003', 'G1001', '01', '', 'M', 6, 5),
 (19, 'WL2603001', 'G1002', '03', '32', 'M', 12, 0);

-- Closings: C001's receivable and S001's payable at 2026-01-31; W01's stock at 2026-01-31, W03's in-transit stock at 2026-03-31.
INSERT INTO HReceivable (Customer_ID, JieCunDate, YsAmount, DjAmount) VALUES ('C001', '2026-01-31', 200, 1000);
INSERT INTO HPayable (Supply_No, JieCunDate, YFAmount) VALUES ('S001', '2026-01-31', 3700);
INSERT INTO HStock (Warehouse_No, StockDate, ForWay, Goods_No, ColorID, Long, Size, Quantity) VALUES
 ('W01', '2026-01-31', 0, 'G1001', '01', '', 'M', 20),
 ('W01', '2026-01-31', 0, 'G1001', '02', '', 'L', 30),
 ('W01', '2026-01-31', 0, 'G1002', '03', '32', 'M', 30),
 ('W03', '2026-03-31', 1, 'G1002', '03', '32', 'M', 12);

-- Current stock of every party, from all posted lines (received lines in at their shipped quantity, shipped lines out).
INSERT INTO Stock (ItemID, Goods_No, ColorID, Long, Size, Quantity)
SELECT ItemID, Goods_No, ColorID, Long, Size, SUM(Q) FROM (
 SELECT b.InItemID AS ItemID, d.Goods_No, d.ColorID, d.Long, d.Size, d.Quantity AS Q FROM Bill b JOIN BillDetail d ON d.BillID = b.BillID
 WHERE b.Posted = 1 AND b.InItemID <> '' AND b.ReceiveDate <> ''
 UNION ALL
 SELECT b.OutItemID, d.Goods_No, d.ColorID, d.Long, d.Size, -d.Quantity FROM Bill b JOIN BillDetail d ON d.BillID = b.BillID
 WHERE b.Posted = 1 AND b.OutItemID <> '')
GROUP BY ItemID, Goods_No, ColorID, Long, Size;

-- The difference of transfer line 18 was handled offline.
INSERT INTO CompareProcess (DetailID, ProcessMode, SaleObject, Remark, IsProcessed, ProcessUser, ProcessTime, ProcessBillID) VALUES
 (18, '线下实物调整', '', '少到一件,已与仓库核对', 1, 'admin', '2026-02-23 10:00:00', '');

INSERT INTO UnPostApply (UnPostApplyID, UnPostApplyUser, UnPostApplyDate, BillID, Remark, Done) VALUES
 ('UP2603001', 'admin', '2026-03-25', 'DL2602001', '出货数量有误,申请反审核', 0),
 ('UP2603002', 'user1', '2026-03-28', 'CH2603001', '费用金额有误', 0);

INSERT INTO OperateLog (OperateType, FileName, ModuleName, Operation, BillText, Remark, UserNo, OperateTime) VALUES
 (0, 'DorvitecFgsForms.dll', '应收款', '应收结存', 'C001/南京路店', '', 'admin', '2026-02-01 09:00:00'),
 (0, 'GaltaRia.dll', '应付款', '生成', 'S001', '', 'admin', '2026-02-01 09:05:00');
