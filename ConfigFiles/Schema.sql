-- Schema of the SQLite database that stands in for the application server's database.
-- Dates are stored as text: days as 'yyyy-MM-dd', moments as 'yyyy-MM-dd HH:mm:ss'.

-- Users: number, name, password and the channel the user is tied to ('' = none).
CREATE TABLE "Right" (UserNo TEXT PRIMARY KEY, UserName TEXT NOT NULL DEFAULT '', Password TEXT NOT NULL DEFAULT '', ChannelID TEXT NOT NULL DEFAULT '');
-- Module rights: RightID '' is access to the module itself.
CREATE TABLE UserModuleRight (UserNo TEXT NOT NULL, ModuleID TEXT NOT NULL, RightID TEXT NOT NULL DEFAULT '', PRIMARY KEY (UserNo, ModuleID, RightID));
-- Data rights on customers and warehouses (ObjectID = Customer_ID or Warehouse_No).
CREATE TABLE UserDataRight (UserNo TEXT NOT NULL, ObjectID TEXT NOT NULL, IsEditRight INTEGER NOT NULL DEFAULT 0, PRIMARY KEY (UserNo, ObjectID));
-- Options.
CREATE TABLE atuserpara (ParaName TEXT PRIMARY KEY, ParaValue TEXT NOT NULL DEFAULT '');
-- Operation log.
CREATE TABLE OperateLog (LogID INTEGER PRIMARY KEY AUTOINCREMENT, OperateType INTEGER NOT NULL, FileName TEXT NOT NULL DEFAULT '', ModuleName TEXT NOT NULL DEFAULT '', Operation TEXT NOT NULL DEFAULT '', BillText TEXT NOT NULL DEFAULT '', Remark TEXT NOT NULL DEFAULT '', UserNo TEXT NOT NULL DEFAULT '', OperateTime TEXT NOT NULL);

-- Master data.
CREATE TABLE Customer (Customer_ID TEXT PRIMARY KEY, Abbrev TEXT NOT NULL DEFAULT '', Customer_na TEXT NOT NULL DEFAULT '', Credit NUMERIC NOT NULL DEFAULT 0, Shutout INTEGER NOT NULL DEFAULT 0, IsAgent INTEGER NOT NULL DEFAULT 0, IsAccountCustomer INTEGER NOT NULL DEFAULT 1);
-- Temporary credit granted to a customer for a span of days.
CREATE TABLE CreditShort (CreditShortID INTEGER PRIMARY KEY AUTOINCREMENT, Customer_ID TEXT NOT NULL, Amount NUMERIC NOT NULL DEFAULT 0, BeginDate TEXT NOT NULL, EndDate TEXT NOT NULL);
CREATE TABLE dictRegion (Region TEXT PRIMARY KEY);
CREATE TABLE Warehouse (Warehouse_No TEXT PRIMARY KEY, Warehouse_Na TEXT NOT NULL DEFAULT '', Region TEXT NOT NULL DEFAULT '', Shutout INTEGER NOT NULL DEFAULT 0, IsAgent INTEGER NOT NULL DEFAULT 0);
CREATE TABLE Supply (Supply_No TEXT PRIMARY KEY, Supply_Abv TEXT NOT NULL DEFAULT '', Supply_Na TEXT NOT NULL DEFAULT '');
CREATE TABLE Goods (Goods_No TEXT PRIMARY KEY, Goods_Name TEXT NOT NULL DEFAULT '');
CREATE TABLE Color (ColorID TEXT PRIMARY KEY, Color TEXT NOT NULL DEFAULT '');

-- Bill kinds: BillName is the kind's name, Type the text the ledgers show for it, ModuleID its UI module.
CREATE TABLE BillKind (BillType TEXT PRIMARY KEY, BillName TEXT NOT NULL, Type TEXT NOT NULL DEFAULT '', ModuleID TEXT NOT NULL DEFAULT '');
INSERT INTO BillKind VALUES
 ('WareOut', '批发单', '批发', 'WareOut'),
 ('Delivery', '出货单', '出货', 'Delivery'),
 ('WareLoadOut', '仓库调出单', '仓库调出', 'WareLoadOut'),
 ('ShopTout', '店铺调出单', '调出', 'ShopTout'),
 ('WareReceiveReturn', '退货单', '退货', 'WareReceiveReturn'),
 ('Charges', '费用单', '费用', 'Charges'),
 ('Payment', '回款单', '回款', 'Payment'),
 ('Check', '核销单', '核销', 'Check'),
 ('Pureturn', '采购退货单', '采购退货', 'Pureturn'),
 ('Pureceipt', '厂家到货单', '厂家到货', 'Pureceipt'),
 ('ShopReceiveBySupply', '店铺厂家到货单', '店铺厂家到货', 'ShopReceiveBySupply'),
 ('ShopReturnBySupply', '店铺采购退货单', '店铺采购退货', 'ShopReturnBySupply'),
 ('Payments', '付款单', '付款', 'Payments'),
 ('PayCharge', '应付费用单', '应付费用', 'PayCharge'),
 ('Sale', '销售单', '销售', 'Sale'),
 ('ProfitLoss', '损益单', '损益', 'ProfitLoss'),
 ('ReNewOrder', '订货单', '订货', 'ReNewOrder'),
 ('Wsorting', '配货单', '配货', 'Wsorting'),
 ('Apply', '申请单', '申请', 'Apply'),
 ('ApplyOut', '调出通知单', '调出通知', 'ApplyOut'),
 ('ShopApplyOut', '店铺调出通知单', '店铺调出通知', 'ShopApplyOut'),
 ('Renotice', '店铺退货通知单', '店铺退货通知', 'Renotice'),
 ('CShopRtn', '店铺退货单', '店铺退货', 'CShopRtn'),
 ('CMoveOut', '店铺调出单', '店铺调出', 'CMoveOut'),
 ('Wout', '仓库出货单', '仓库出货', 'Wout'),
 ('WMoveOut', '仓库调出单', '仓库调出', 'WMoveOut'),
 ('wms_shelfupadvice', '上架建议单', '上架建议', 'wms_shelfupadvice'),
 ('wms_shelfdownadvice', '下架建议单', '下架建议', 'wms_shelfdownadvice'),
 ('prereceipt', '预收货', '预收货', 'WMS_PreReceipt'),
 ('purchase', '采购单', '采购', 'WPurchase'),
 ('PuRenotice', '采购退货通知单', '采购退货通知', 'WarePuRenotice'),
 ('Arrival', '厂家到货通知单', '厂家到货通知', 'Arrival');

-- Bill headers of every kind. OutItemID ships, InItemID receives (warehouse or customer codes);
-- ReceiveDate is the day the goods were received ('' = not yet). AccountingType: +1 raises the
-- party's account, -1 lowers it, 0 leaves it. ReceiveType marks deposits ('订金') and prepayments ('预付').
CREATE TABLE Bill (BillID TEXT PRIMARY KEY, BillType TEXT NOT NULL, BillDate TEXT NOT NULL, Manual_ID TEXT NOT NULL DEFAULT '', Remark TEXT NOT NULL DEFAULT '', InputDate TEXT NOT NULL DEFAULT '', OutItemID TEXT NOT NULL DEFAULT '', InItemID TEXT NOT NULL DEFAULT '', ReceiveDate TEXT NOT NULL DEFAULT '', Customer_ID TEXT NOT NULL DEFAULT '', Supply_No TEXT NOT NULL DEFAULT '', Quantity NUMERIC NOT NULL DEFAULT 0, Amount NUMERIC NOT NULL DEFAULT 0, DpAmount NUMERIC NOT NULL DEFAULT 0, AccountingType INTEGER NOT NULL DEFAULT 0, ReceiveType TEXT NOT NULL DEFAULT '', PriceType TEXT NOT NULL DEFAULT '', Posted INTEGER NOT NULL DEFAULT 0, JiZhang INTEGER NOT NULL DEFAULT 0, Flag INTEGER NOT NULL DEFAULT 0);
-- Bill lines: Quantity shipped, InQuantity received.
CREATE TABLE BillDetail (DetailID INTEGER PRIMARY KEY AUTOINCREMENT, BillID TEXT NOT NULL, Goods_No TEXT NOT NULL, ColorID TEXT NOT NULL DEFAULT '', Long TEXT NOT NULL DEFAULT '', Size TEXT NOT NULL DEFAULT '', Quantity NUMERIC NOT NULL DEFAULT 0, InQuantity NUMERIC NOT NULL DEFAULT 0);
CREATE INDEX BillDetail_BillID ON BillDetail (BillID);

-- Stored snapshots.
CREATE TABLE HReceivable (Customer_ID TEXT NOT NULL, JieCunDate TEXT NOT NULL, YsAmount NUMERIC NOT NULL DEFAULT 0, DjAmount NUMERIC NOT NULL DEFAULT 0, PRIMARY KEY (Customer_ID, JieCunDate));
CREATE TABLE HPayable (Supply_No TEXT NOT NULL, JieCunDate TEXT NOT NULL, YFAmount NUMERIC NOT NULL DEFAULT 0, PRIMARY KEY (Supply_No, JieCunDate));
-- History stock of a warehouse at a date; ForWay 1 = in-transit stock, 0 = stock on hand.
CREATE TABLE HStock (Warehouse_No TEXT NOT NULL COLLATE NOCASE, StockDate TEXT NOT NULL, ForWay INTEGER NOT NULL DEFAULT 0, Goods_No TEXT NOT NULL, ColorID TEXT NOT NULL DEFAULT '', Long TEXT NOT NULL DEFAULT '', Size TEXT NOT NULL DEFAULT '', Quantity NUMERIC NOT NULL DEFAULT 0);
CREATE INDEX HStock_Warehouse ON HStock (Warehouse_No, ForWay, StockDate);
-- Current stock per party (warehouse or shop) and SKU.
CREATE TABLE Stock (ItemID TEXT NOT NULL, Goods_No TEXT NOT NULL, ColorID TEXT NOT NULL DEFAULT '', Long TEXT NOT NULL DEFAULT '', Size TEXT NOT NULL DEFAULT '', Quantity NUMERIC NOT NULL DEFAULT 0, PRIMARY KEY (ItemID, Goods_No, ColorID, Long, Size));
-- Handling state of transfer-difference lines (one row per handled BillDetail line).
CREATE TABLE CompareProcess (DetailID INTEGER PRIMARY KEY, ProcessMode TEXT NOT NULL DEFAULT '', SaleObject TEXT NOT NULL DEFAULT '', Remark TEXT NOT NULL DEFAULT '', IsProcessed INTEGER NOT NULL DEFAULT 0, ProcessUser TEXT NOT NULL DEFAULT '', ProcessTime TEXT NOT NULL DEFAULT '', ProcessBillID TEXT NOT NULL DEFAULT '');
-- Un-post applications; Done 1 once the bill was set back.
CREATE TABLE UnPostApply (UnPostApplyID TEXT PRIMARY KEY, UnPostApplyUser TEXT NOT NULL, UnPostApplyDate TEXT NOT NULL, BillID TEXT NOT NULL, Remark TEXT NOT NULL DEFAULT '', Done INTEGER NOT NULL DEFAULT 0);
