-- The schema and seed rows of the program's database (SQLite). The program runs this script
-- when its database file is missing.
CREATE TABLE [Account] (
  [Code] TEXT,
  [Name] TEXT,
  [ParentCode] TEXT,
  [AccountLevel] INTEGER,
  [IsLeaf] INTEGER,
  [IsBalanceDebit] INTEGER,
  [IsCashAccount] INTEGER,
  [IsUseCostCenter] INTEGER,
  [IsUseForeignCurrency] INTEGER,
  [IsUseExchangeRate] INTEGER,
  [IsLocalCurrencyLocked] INTEGER,
  [IsExchangeRate] INTEGER,
  [IsSupervisorUnlock] INTEGER,
  [IsUseBudget] INTEGER,
  [Balance] NUMERIC,
  PRIMARY KEY ([Code])
);
CREATE TABLE [AccountBook] (
  [AccountCode] TEXT,
  [LedgerName] TEXT,
  PRIMARY KEY ([AccountCode])
);
CREATE TABLE [AccountDetermination] (
  [Name] TEXT,
  [AccountCode] TEXT,
  PRIMARY KEY ([Name])
);
CREATE TABLE [AccumuBalance] (
  [AccountCode] TEXT,
  [Year] INTEGER,
  [Month] INTEGER,
  [MonthlyBalance] NUMERIC,
  [Days] TEXT,
  PRIMARY KEY ([AccountCode], [Year], [Month])
);
CREATE TABLE [BP] (
  [Code] TEXT,
  [Name] TEXT,
  [Discriminator] INTEGER,
  [AccountCode] TEXT,
  [IsActive] INTEGER,
  [Balance] NUMERIC,
  PRIMARY KEY ([Code])
);
CREATE TABLE [BPAddress] (
  [BPCode] TEXT,
  [AddressID] INTEGER,
  [AddressTypeID] INTEGER,
  PRIMARY KEY ([BPCode], [AddressID])
);
CREATE TABLE [BPContact] (
  [CustomerID] TEXT,
  [ContactID] INTEGER,
  [ContactTypeID] INTEGER,
  [ModifiedDate] DATETIME,
  PRIMARY KEY ([CustomerID], [ContactID])
);
CREATE TABLE [CashFlowItem] (
  [ID] INTEGER,
  [Name] TEXT,
  [Parent] INTEGER,
  [DisplayLevel] INTEGER,
  [IsLeaf] INTEGER,
  [Amount] NUMERIC,
  PRIMARY KEY ([ID])
);
CREATE TABLE [CashFlowTransaction] (
  [CashFlowItemID] INTEGER,
  [JEID] INTEGER,
  [JELineID] INTEGER,
  [AccountCode] TEXT,
  [Amount] NUMERIC,
  [DocumentDate] DATETIME,
  PRIMARY KEY ([CashFlowItemID], [JEID], [JELineID])
);
CREATE TABLE [CommonSetting] (
  [SettingKey] TEXT,
  [Description] TEXT,
  [Value] TEXT,
  [Inheritable] INTEGER,
  PRIMARY KEY ([SettingKey])
);
CREATE TABLE [CompanyDB] (
  [DBName] TEXT,
  [CompanyName] TEXT,
  [Description] TEXT,
  PRIMARY KEY ([DBName])
);
CREATE TABLE [SystemSetting] (
  [SettingKey] TEXT,
  [Value] TEXT,
  PRIMARY KEY ([SettingKey])
);
CREATE TABLE [IncomingPayment] (
  [IncomingPaymentID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [CustomerID] INTEGER,
  [ContactID] INTEGER,
  [EmployeeID] INTEGER,
  [PaymentMethodID] INTEGER,
  [TotalPaymentDue] NUMERIC,
  [JournalEnryID] INTEGER,
  [Memo] TEXT,
  [CreatedDate] DATETIME,
  [ModifiedDate] DATETIME
);
CREATE TABLE [IncomingPaymentDetail] (
  [IncomingPaymentID] INTEGER,
  [IncomingPaymentDetailID] INTEGER,
  [BizDocType] INTEGER,
  [BizDocID] INTEGER,
  [BizDocDate] DATETIME,
  [BalanceDue] NUMERIC,
  [PaymentAmount] NUMERIC,
  [ModifiedDate] DATETIME,
  PRIMARY KEY ([IncomingPaymentID], [IncomingPaymentDetailID])
);
CREATE TABLE [Inventory] (
  [ProductID] TEXT,
  [LocationID] INTEGER,
  [Shelf] TEXT,
  [Bin] INTEGER,
  [StockQuantity] NUMERIC,
  [OrderedQuantity] NUMERIC,
  [ComittedQuantity] NUMERIC,
  [AverageCost] NUMERIC,
  [rowguid] TEXT,
  [ModifiedDate] DATETIME,
  PRIMARY KEY ([ProductID], [LocationID])
);
CREATE TABLE [JE] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Status] INTEGER,
  [DocumentDate] DATETIME,
  [TransactionType] INTEGER,
  [OriginDocType] INTEGER,
  [OriginDocID] INTEGER,
  [Amount] NUMERIC,
  [Memo] TEXT
);
CREATE TABLE [JELine] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [JEID] INTEGER,
  [AccountCode] TEXT,
  [DebitAmt] NUMERIC,
  [CreditAmt] NUMERIC,
  [ForeignCurrency] TEXT,
  [Rate] NUMERIC,
  [DebitAmtFC] NUMERIC,
  [CreditAmtFC] NUMERIC,
  [InstitutionCode] TEXT,
  [DepartmentCode] TEXT,
  [EmployeeCode] TEXT,
  [ProjectCode] TEXT,
  [BPCode] TEXT,
  [ItemCode] TEXT,
  [Quantity] NUMERIC,
  [UnitOfQty] TEXT,
  [Memo] TEXT
);
CREATE TABLE [Location] (
  [LocationID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT,
  [CostRate] NUMERIC,
  [Availability] NUMERIC,
  [ModifiedDate] DATETIME
);
CREATE TABLE [PaymentMethod] (
  [PaymentMethodID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT,
  [Description] TEXT,
  [ModifiedDate] DATETIME
);
CREATE TABLE [PostingPeriod] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Year] INTEGER,
  [Month] INTEGER,
  [Description] TEXT,
  [Status] INTEGER
);
CREATE TABLE [TaxCode] (
  [TaxCodeID] TEXT,
  [Name] TEXT,
  [TaxRate] NUMERIC,
  [IsIncoming] INTEGER,
  [ModifiedDate] DATETIME,
  PRIMARY KEY ([TaxCodeID])
);
CREATE TABLE [WarehouseJournal] (
  [WarehouseJournalID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [WarehouseID] INTEGER,
  [ProductID] INTEGER,
  [Price] NUMERIC,
  [InQuantity] NUMERIC,
  [OutQuantity] NUMERIC,
  [RemainingQuantity] NUMERIC,
  [TargetDocumentType] INTEGER,
  [TargetDocumentID] INTEGER,
  [CreatedDate] DATETIME,
  [ModifiedDate] DATETIME
);
CREATE TABLE [Doc] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Code] INTEGER,
  [Discriminator] INTEGER,
  [Status] INTEGER,
  [BPCode] TEXT,
  [ContactID] INTEGER,
  [BillingAddress] TEXT,
  [ShippingAddress] TEXT,
  [CustomerAddress] TEXT,
  [ShipMethodID] INTEGER,
  [EmployeeID] INTEGER,
  [SubTotal] NUMERIC,
  [TaxAmt] NUMERIC,
  [Freight] NUMERIC,
  [TotalDue] NUMERIC,
  [JEID] INTEGER,
  [CreatedDate] DATETIME,
  [DueDate] DATETIME,
  [DeliveryDate] DATETIME,
  [Memo] TEXT,
  [Ref] TEXT
);
CREATE TABLE [DocLine] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DocID] INTEGER,
  [ItemCode] TEXT,
  [Quantity] NUMERIC,
  [UnitPrice] NUMERIC,
  [DiscountPercent] NUMERIC,
  [DiscountAmt] NUMERIC,
  [TaxCode] TEXT,
  [TaxAmt] NUMERIC,
  [LineTotal] NUMERIC
);
CREATE TABLE [Employee] (
  [EmployeeID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [NationalIDNumber] TEXT,
  [ContactID] INTEGER,
  [LoginID] TEXT,
  [ManagerID] INTEGER,
  [Title] TEXT,
  [BirthDate] DATETIME,
  [MaritalStatus] TEXT,
  [Gender] TEXT,
  [HireDate] DATETIME,
  [SalariedFlag] INTEGER,
  [VacationHours] INTEGER,
  [SickLeaveHours] INTEGER,
  [CurrentFlag] INTEGER,
  [rowguid] TEXT,
  [ModifiedDate] DATETIME
);
CREATE TABLE [EmployeeAddress] (
  [EmployeeID] INTEGER,
  [AddressID] INTEGER,
  [rowguid] TEXT,
  [ModifiedDate] DATETIME,
  PRIMARY KEY ([EmployeeID], [AddressID])
);
CREATE VIEW [JournalEntry] AS SELECT [ID] AS [RecID], [DocumentDate] FROM [JE];

-- Users and roles of the user manager (the membership and role providers in stubs/Membership).
CREATE TABLE [Users] (
  [UserName] TEXT,
  [Email] TEXT,
  [Comment] TEXT,
  [PasswordSalt] TEXT,
  [PasswordHash] TEXT,
  [IsApproved] INTEGER,
  [IsLockedOut] INTEGER,
  [CreationDate] DATETIME,
  [LastLoginDate] DATETIME,
  [LastLockoutDate] DATETIME,
  PRIMARY KEY ([UserName])
);
CREATE TABLE [Roles] (
  [RoleName] TEXT,
  PRIMARY KEY ([RoleName])
);
CREATE TABLE [UsersInRoles] (
  [UserName] TEXT,
  [RoleName] TEXT,
  PRIMARY KEY ([UserName], [RoleName])
);

-- No valid licence value is shipped: DBProviderName holds none, so the licence check answers false.
INSERT INTO [CommonSetting] ([SettingKey], [Description], [Value], [Inheritable]) VALUES
  ('CommonDBVersion', 'Common database version', '1.0', 0),
  ('DBProviderName', 'Licensed connection', '', 0),
  ('DefaultCompanyDB', 'Default company database', 'DefaultDB', 0),
  ('ConnectionTimeOut', 'Connection time-out', '0', 0),
  ('LoginPwdRequired', 'Login password required', 'False', 0),
  ('LockUsedSalesClaimPeriod', 'Lock used sales claim periods', 'False', 0);
INSERT INTO [CompanyDB] ([DBName], [CompanyName], [Description]) VALUES ('DefaultDB', '示例公司', 'Company database');
INSERT INTO [SystemSetting] ([SettingKey], [Value]) VALUES
  ('CompanyDBVersion', '1.0'),
  ('CompanyName', '示例公司'),
  ('CompanyWebSite', ''),
  ('JournalMemos', '提现;存现;报销差旅费;支付办公费'),
  ('SalesClaimPeriod', '30'),
  ('AdvanceStockInRemind', '7');
INSERT INTO [Account] ([Code], [Name], [ParentCode], [AccountLevel], [IsLeaf], [IsBalanceDebit], [IsCashAccount], [IsUseCostCenter], [IsUseForeignCurrency], [IsUseExchangeRate], [IsLocalCurrencyLocked], [IsExchangeRate], [IsSupervisorUnlock], [IsUseBudget], [Balance]) VALUES
  ('1001', '库存现金', NULL, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0),
  ('1002', '银行存款', NULL, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0),
  ('1122', '应收账款', NULL, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0),
  ('2202', '应付账款', NULL, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0),
  ('4001', '实收资本', NULL, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0),
  ('6001', '主营业务收入', NULL, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0),
  ('6602', '管理费用', NULL, 1, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0),
  ('6602.01', '办公费', '6602', 2, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0),
  ('6602.02', '差旅费', '6602', 2, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO [AccountDetermination] ([Name], [AccountCode]) VALUES ('CashOnHands', '1001');
INSERT INTO [AccountBook] ([AccountCode], [LedgerName]) VALUES ('1001', '现金日记账');
