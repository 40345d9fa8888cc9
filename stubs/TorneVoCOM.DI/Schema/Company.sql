-- Stand-in for the ERP's DI API server: schema of a new SQLite company database.
-- Only the client's tables and the columns that the add-on's SQL and the DI stand-in read.
-- Types are written the client's way (amounts as float so sums stay real numbers); text columns get COLLATE NOCASE when the file is loaded.
-- Dates are kept as text 'yyyyMMdd' (with ' HH:mm:ss' when a time is set).

CREATE TABLE OADM (CompnyName nvarchar(100), CompnyAddr nvarchar(254), Country nvarchar(3), MainCurncy nvarchar(3), SysCurrncy nvarchar(3),
  DirectRate char(1), TaxIdNum nvarchar(32), TaxIdNum2 nvarchar(32), AddtnlId nvarchar(32), Phone1 nvarchar(20), PrintHeadr nvarchar(100),
  DateFormat nvarchar(1), DateSep nvarchar(1), DecSep nvarchar(1), ThousSep nvarchar(1), TimeFormat nvarchar(1),
  SumDec smallint, PriceDec smallint, QtyDec smallint, PercentDec smallint, RateDec smallint, MeasureDec smallint,
  CurOnRight char(1), EnbSgmnAct char(1), SegmntSep nvarchar(1), ISOCurrCod nvarchar(3), E_Mail nvarchar(100), MltpBrnchs char(1));
INSERT INTO OADM VALUES ('CALLAZA Demo s.r.o.', 'Hlavná 1, 811 01 Bratislava', 'SK', 'EUR', 'EUR', 'Y', 'SK2020000001', '2020000001', '12345678',
  '+421 2 000 000', 'CALLAZA Demo s.r.o.', '1', '.', ',', ' ', '0', 2, 6, 3, 2, 6, 2, 'Y', 'N', '-', 'EUR', 'info@callaza-demo.example', 'N');

CREATE TABLE OUSR (USERID int PRIMARY KEY, USER_CODE nvarchar(25), U_NAME nvarchar(155), E_Mail nvarchar(100), PortNum nvarchar(50),
  SUPERUSER char(1), Branch smallint, Department smallint, Locked char(1), Groups smallint);
INSERT INTO OUSR VALUES (1, 'manager', 'manager', 'manager@callaza-demo.example', '', 'Y', -2, -2, 'N', 0);
CREATE TABLE OHEM (empID int PRIMARY KEY, firstName nvarchar(50), lastName nvarchar(50), userId int, email nvarchar(100), mobile nvarchar(50), officeTel nvarchar(20), dept int, branch int);

CREATE TABLE OCRY (Code nvarchar(3) PRIMARY KEY, Name nvarchar(100), IsEC char(1));
INSERT INTO OCRY VALUES ('SK', 'Slovakia', 'Y'), ('CZ', 'Czech Republic', 'Y'), ('DE', 'Germany', 'Y'), ('AT', 'Austria', 'Y'), ('HU', 'Hungary', 'Y'), ('PL', 'Poland', 'Y');
CREATE TABLE OCRN (CurrCode nvarchar(3) PRIMARY KEY, CurrName nvarchar(20), ISOCurrCod nvarchar(3), DocCurrCod nvarchar(3), Locked char(1));
INSERT INTO OCRN VALUES ('EUR', 'Euro', 'EUR', 'EUR', 'N'), ('CZK', 'Česká koruna', 'CZK', 'CZK', 'N'), ('USD', 'US Dollar', 'USD', 'USD', 'N');
CREATE TABLE ORTT (RateDate datetime, Currency nvarchar(3), Rate float, PRIMARY KEY (RateDate, Currency));

CREATE TABLE OBNK (BankCode nvarchar(30), BankName nvarchar(250), CountryCod nvarchar(3), SwiftNum nvarchar(50), AbsEntry int PRIMARY KEY);
CREATE TABLE ODSC (BankCode nvarchar(30), BankName nvarchar(250), CountryCod nvarchar(3), SwiftNum nvarchar(50), AbsEntry int PRIMARY KEY);
CREATE TABLE DSC1 (AbsEntry int PRIMARY KEY, BankCode nvarchar(30), Country nvarchar(3), Account nvarchar(50), Branch nvarchar(50), GLAccount nvarchar(15),
  IBAN nvarchar(50), AcctName nvarchar(250), BICSwiftCode nvarchar(50), NextChckNo int, Branch2 nvarchar(50));
CREATE TABLE OACT (AcctCode nvarchar(15) PRIMARY KEY, AcctName nvarchar(100), FormatCode nvarchar(210), Segment_0 nvarchar(15), Postable char(1),
  ActCurr nvarchar(3), CurrTotal float, Finanse char(1), LocManTran char(1), GroupMask smallint, FatherNum nvarchar(15), Levels smallint, Frozen char(1), ActType char(1));
CREATE TABLE OPRJ (PrjCode nvarchar(20) PRIMARY KEY, PrjName nvarchar(100), Locked char(1), Active char(1));
CREATE TABLE OPRC (PrcCode nvarchar(8) PRIMARY KEY, PrcName nvarchar(30), DimCode smallint, Active char(1));
CREATE TABLE OBPL (BPLId int PRIMARY KEY, BPLName nvarchar(100), Disabled char(1), MainBPL char(1));
CREATE TABLE OFPR (AbsEntry int PRIMARY KEY, Code nvarchar(20), Name nvarchar(20), F_RefDate datetime, T_RefDate datetime, PeriodStat char(1));
INSERT INTO OFPR VALUES (1, '2025', '2025', '20250101', '20251231', 'N'), (2, '2026', '2026', '20260101', '20261231', 'N'), (3, '2027', '2027', '20270101', '20271231', 'N');
CREATE TABLE OSLP (SlpCode int PRIMARY KEY, SlpName nvarchar(155));
CREATE TABLE OCTG (GroupNum int PRIMARY KEY, PymntGroup nvarchar(100), ExtraDays int);
CREATE TABLE OCRG (GroupCode int PRIMARY KEY, GroupName nvarchar(20), GroupType char(1));
INSERT INTO OCRG VALUES (100, 'Odberatelia', 'C'), (101, 'Dodavatelia', 'S');
CREATE TABLE OVTG (Code nvarchar(8) PRIMARY KEY, Name nvarchar(100), Rate float, Category char(1), Account nvarchar(15));

CREATE TABLE OCRD (CardCode nvarchar(15) PRIMARY KEY, CardName nvarchar(100), CardType char(1), GroupCode smallint, LicTradNum nvarchar(32), AddID nvarchar(64),
  VatIdUnCmp nvarchar(32), Currency nvarchar(3), Balance float, Address nvarchar(100), ZipCode nvarchar(20), City nvarchar(100), Country nvarchar(3),
  Phone1 nvarchar(20), E_Mail nvarchar(100), BankCode nvarchar(30), DflAccount nvarchar(50), DflIBAN nvarchar(50), DflSwift nvarchar(50), BankCountr nvarchar(3),
  HouseBank nvarchar(30), HousBnkAct nvarchar(50), DebPayAcct nvarchar(15), GroupNum smallint, validFor char(1), frozenFor char(1), CreateDate datetime, UpdateDate datetime);
CREATE TABLE OCRB (CardCode nvarchar(15), Country nvarchar(3), BankCode nvarchar(30), Account nvarchar(50), Branch nvarchar(50), IBAN nvarchar(50),
  BIC nvarchar(50), SwiftNum nvarchar(50), AcctName nvarchar(250), Street nvarchar(100), City nvarchar(100), ZipCode nvarchar(20), AbsEntry int PRIMARY KEY, LogInstanc int);
CREATE TABLE CRD1 (CardCode nvarchar(15), Address nvarchar(50), AdresType char(1), Street nvarchar(100), City nvarchar(100), ZipCode nvarchar(20), Country nvarchar(3), LineNum int);

CREATE TABLE OITM (ItemCode nvarchar(50) PRIMARY KEY, ItemName nvarchar(200), ItmsGrpCod smallint, InvntItem char(1), SellItem char(1), PrchseItem char(1),
  validFor char(1), frozenFor char(1), BuyUnitMsr nvarchar(100), SalUnitMsr nvarchar(100), VatGourpSa nvarchar(8), CodeBars nvarchar(254), OnHand float, AvgPrice float);
CREATE TABLE ITM1 (ItemCode nvarchar(50), PriceList smallint, Price float, Currency nvarchar(3), PRIMARY KEY (ItemCode, PriceList));
CREATE TABLE OPLN (ListNum smallint PRIMARY KEY, ListName nvarchar(32), BASE_NUM smallint, Factor float, RoundSys char(1), PrimCurr nvarchar(3), ValidFor char(1));
INSERT INTO OPLN VALUES (1, 'Zakladny cennik', 1, 1, 'N', 'EUR', 'Y');
CREATE TABLE OSCN (ItemCode nvarchar(50), CardCode nvarchar(15), Substitute nvarchar(50), Descr nvarchar(100), PRIMARY KEY (ItemCode, CardCode));
CREATE TABLE OITB (ItmsGrpCod smallint PRIMARY KEY, ItmsGrpNam nvarchar(20));
CREATE TABLE OWHS (WhsCode nvarchar(8) PRIMARY KEY, WhsName nvarchar(100));

-- Journal entries
CREATE TABLE OJDT (TransId int PRIMARY KEY, BatchNum int, Number int, Series int, RefDate datetime, DueDate datetime, TaxDate datetime, VatDate datetime,
  Memo nvarchar(254), Ref1 nvarchar(100), Ref2 nvarchar(100), Ref3 nvarchar(27), Project nvarchar(20), TransType nvarchar(20), BaseRef nvarchar(11), CreatedBy int,
  LocTotal float, FcTotal float, SysTotal float, TransCurr nvarchar(3), StornoToTr int, AutoStorno char(1), StornoDate datetime,
  UserSign int, CreateDate datetime, Indicator nvarchar(2), BPLId int);
CREATE TABLE JDT1 (TransId int, Line_ID int, Account nvarchar(15), ShortName nvarchar(15), ContraAct nvarchar(15), Debit float, Credit float,
  SYSDeb float, SYSCred float, FCDebit float, FCCredit float, FCCurrency nvarchar(3), LineMemo nvarchar(100),
  Ref1 nvarchar(100), Ref2 nvarchar(100), Ref3Line nvarchar(27), RefDate datetime, DueDate datetime, TaxDate datetime, VatDate datetime, Project nvarchar(20),
  ProfitCode nvarchar(8), OcrCode2 nvarchar(8), OcrCode3 nvarchar(8), OcrCode4 nvarchar(8), OcrCode5 nvarchar(8), BPLId int, TransType nvarchar(20),
  BalDueDeb float, BalDueCred float, BalFcDeb float, BalFcCred float, IntrnMatch int, ExtrMatch int, MthDate datetime,
  PRIMARY KEY (TransId, Line_ID));

-- Incoming and outgoing payments (ORCT/RCT1..3, OVPM/VPM1..3)
CREATE TABLE ORCT (DocEntry int PRIMARY KEY, DocNum int, Series int, DocType char(1), DocDate datetime, DocDueDate datetime, TaxDate datetime, VatDate datetime,
  CardCode nvarchar(15), CardName nvarchar(100), DocCurr nvarchar(3), DocRate float, CashAcct nvarchar(15), CashSum float, CashSumFC float,
  CheckAcct nvarchar(15), CheckSum float, TrsfrAcct nvarchar(15), TrsfrSum float, TrsfrSumFC float, TrsfrDate datetime, CreditSum float,
  DocTotal float, DocTotalFC float, Comments nvarchar(254), JrnlMemo nvarchar(254), TransId int, Canceled char(1), Ref1 nvarchar(11), Ref2 nvarchar(11),
  CounterRef nvarchar(8), PrjCode nvarchar(20), BPLId int, UserSign int, CreateDate datetime, ObjType nvarchar(20) DEFAULT '24');
CREATE TABLE RCT1 (DocNum int, LineID int, DueDate datetime, CheckNum int, BankCode nvarchar(30), Branch nvarchar(50), AcctNum nvarchar(50), CheckSum float,
  Currency nvarchar(3), CountryCod nvarchar(3), CheckAct nvarchar(15), PRIMARY KEY (DocNum, LineID));
CREATE TABLE RCT2 (DocNum int, InvoiceId int, DocEntry int, InvType nvarchar(20), SumApplied float, AppliedFC float, DocLine int, PRIMARY KEY (DocNum, InvoiceId));
CREATE TABLE RCT3 (DocNum int, LineID int, CreditCard smallint, CreditAcct nvarchar(15), CrCardNum nvarchar(64), CardValid datetime, VoucherNum nvarchar(20),
  CreditSum float, CreditCur nvarchar(3), PRIMARY KEY (DocNum, LineID));
CREATE TABLE OVPM (DocEntry int PRIMARY KEY, DocNum int, Series int, DocType char(1), DocDate datetime, DocDueDate datetime, TaxDate datetime, VatDate datetime,
  CardCode nvarchar(15), CardName nvarchar(100), DocCurr nvarchar(3), DocRate float, CashAcct nvarchar(15), CashSum float, CashSumFC float,
  CheckAcct nvarchar(15), CheckSum float, TrsfrAcct nvarchar(15), TrsfrSum float, TrsfrSumFC float, TrsfrDate datetime, CreditSum float,
  DocTotal float, DocTotalFC float, Comments nvarchar(254), JrnlMemo nvarchar(254), TransId int, Canceled char(1), Ref1 nvarchar(11), Ref2 nvarchar(11),
  CounterRef nvarchar(8), PrjCode nvarchar(20), BPLId int, UserSign int, CreateDate datetime, ObjType nvarchar(20) DEFAULT '46', PayMth nvarchar(15), BankCode nvarchar(30), BankAcct nvarchar(50));
CREATE TABLE VPM1 (DocNum int, LineID int, DueDate datetime, CheckNum int, BankCode nvarchar(30), Branch nvarchar(50), AcctNum nvarchar(50), CheckSum float,
  Currency nvarchar(3), CountryCod nvarchar(3), CheckAct nvarchar(15), PRIMARY KEY (DocNum, LineID));
CREATE TABLE VPM2 (DocNum int, InvoiceId int, DocEntry int, InvType nvarchar(20), SumApplied float, AppliedFC float, DocLine int, PRIMARY KEY (DocNum, InvoiceId));
CREATE TABLE VPM3 (DocNum int, LineID int, CreditCard smallint, CreditAcct nvarchar(15), CrCardNum nvarchar(64), CardValid datetime, VoucherNum nvarchar(20),
  CreditSum float, CreditCur nvarchar(3), PRIMARY KEY (DocNum, LineID));
CREATE TABLE OCRC (CreditCard smallint PRIMARY KEY, CardName nvarchar(30), AcctCode nvarchar(15));
CREATE TABLE OPYM (PayMethCod nvarchar(15) PRIMARY KEY, Descript nvarchar(100), Type char(1), BnkDflt nvarchar(30), DflAccount nvarchar(50), GLAccount nvarchar(15), Active char(1));

-- Marketing documents: one header table and one line table per object (see the DI stand-in's document table list)
CREATE TABLE OINV (DocEntry int PRIMARY KEY, DocNum int, Series int, ObjType nvarchar(20), DocType char(1) DEFAULT 'I', CANCELED char(1) DEFAULT 'N', DocStatus char(1) DEFAULT 'O',
  DocDate datetime, DocDueDate datetime, TaxDate datetime, VatDate datetime, CardCode nvarchar(15), CardName nvarchar(100), NumAtCard nvarchar(100), DocCur nvarchar(3), DocRate float,
  DocTotal float, DocTotalFC float, VatSum float, PaidToDate float, PaidFC float, Comments nvarchar(254), JrnlMemo nvarchar(50), Ref1 nvarchar(11), Ref2 nvarchar(11),
  Project nvarchar(20), TransId int, ManualNum nvarchar(20), Handwrtten char(1), PeyMethod nvarchar(15), BPLId int, UserSign int, CreateDate datetime);
CREATE TABLE INV1 (DocEntry int, LineNum int, ItemCode nvarchar(50), Dscription nvarchar(200), Quantity float, Price float, PriceBefDi float, Currency nvarchar(3),
  LineTotal float, TotalFrgn float, AcctCode nvarchar(15), OcrCode nvarchar(8), Project nvarchar(20), VatGroup nvarchar(8), BaseType int, BaseEntry int, BaseLine int, PRIMARY KEY (DocEntry, LineNum));
-- ORIN/RIN1, OPCH/PCH1, ORPC/RPC1, ODPI/DPI1, ODPO/DPO1, ODLN/DLN1, ORDN/RDN1, OIGE/IGE1, ODRF/DRF1, ORDR/RDR1, OPOR/POR1, OPDN/PDN1, OQUT/QUT1 are
-- made by the stand-in as copies of OINV/INV1 right after this file runs (SqlEngine.DocumentTables).
CREATE TABLE OITR (ReconNum int PRIMARY KEY, ReconDate datetime, ReconType char(1), Total float, IsCard char(1), CardOrAcct nvarchar(15), Canceled char(1));
CREATE TABLE ITR1 (ReconNum int, LineSeq int, TransId int, TransRowId int, SrcObjTyp nvarchar(20), SrcObjAbs int, ReconSum float, ReconSumFC float, IsCredit char(1), PRIMARY KEY (ReconNum, LineSeq));

-- Numbering series
CREATE TABLE ONNM (ObjectCode nvarchar(20) PRIMARY KEY, AutoKey int, DfltSeries int, DocSubType nvarchar(2));
CREATE TABLE NNM1 (ObjectCode nvarchar(20), Series int PRIMARY KEY, SeriesName nvarchar(8), InitialNum int, NextNumber int, LastNum int, BeginStr nvarchar(20), EndStr nvarchar(20),
  Remark nvarchar(100), Locked char(1), GroupCode char(1), Indicator nvarchar(10), DocSubType nvarchar(2), IsManual char(1) DEFAULT 'N', BPLId int);
CREATE TABLE NNM2 (ObjectCode nvarchar(20), DocSubType nvarchar(2), UserSign int, Series int, PRIMARY KEY (ObjectCode, DocSubType, UserSign));
INSERT INTO ONNM VALUES ('13',1,1,'--'),('14',1,2,'--'),('18',1,3,'--'),('19',1,4,'--'),('203',1,5,'--'),('204',1,6,'--'),('24',1,7,'--'),('46',1,8,'--'),('30',1,9,'--'),('112',1,10,'--'),('15',1,11,'--'),('16',1,12,'--'),('60',1,13,'--'),('17',1,14,'--'),('22',1,15,'--');
INSERT INTO NNM1 (ObjectCode, Series, SeriesName, InitialNum, NextNumber, LastNum, Locked, GroupCode, Indicator, DocSubType) VALUES
  ('13',1,'Primary',1,1,NULL,'N','1','Default','--'),('14',2,'Primary',1,1,NULL,'N','1','Default','--'),('18',3,'Primary',1,1,NULL,'N','1','Default','--'),
  ('19',4,'Primary',1,1,NULL,'N','1','Default','--'),('203',5,'Primary',1,1,NULL,'N','1','Default','--'),('204',6,'Primary',1,1,NULL,'N','1','Default','--'),
  ('24',7,'Primary',1,1,NULL,'N','1','Default','--'),('46',8,'Primary',1,1,NULL,'N','1','Default','--'),('30',9,'Primary',1,1,NULL,'N','1','Default','--'),
  ('112',10,'Primary',1,1,NULL,'N','1','Default','--'),('15',11,'Primary',1,1,NULL,'N','1','Default','--'),('16',12,'Primary',1,1,NULL,'N','1','Default','--'),
  ('60',13,'Primary',1,1,NULL,'N','1','Default','--'),('17',14,'Primary',1,1,NULL,'N','1','Default','--'),('22',15,'Primary',1,1,NULL,'N','1','Default','--');

-- User-defined tables, fields, objects, queries, formatted searches, layouts, menus
CREATE TABLE OUTB (TableName nvarchar(20) PRIMARY KEY, Descr nvarchar(30), TblNum int, ObjectType int, UsedInObj nvarchar(20), LogTable nvarchar(20), Archivable char(1));
CREATE TABLE CUFD (TableID nvarchar(20), FieldID int, AliasID nvarchar(50), Descr nvarchar(80), TypeID nvarchar(1), EditType nvarchar(1), SizeID int, EditSize int,
  Dflt nvarchar(254), "NotNull" char(1), IndexID int, RTable nvarchar(20), RelUDO nvarchar(20), PRIMARY KEY (TableID, FieldID));
CREATE TABLE UFD1 (TableID nvarchar(20), FieldID int, IndexID int, FldValue nvarchar(254), Descr nvarchar(254), PRIMARY KEY (TableID, FieldID, IndexID));
CREATE TABLE OUDO (Code nvarchar(20) PRIMARY KEY, Name nvarchar(100), TableName nvarchar(20), LogTable nvarchar(20), TYPE int, MngSeries char(1), CanDelete char(1), CanClose char(1),
  CanCancel char(1), CanFind char(1), CanYrTrnsf char(1), CanDefForm char(1), CanLog char(1), CanArchive char(1), OvrWrtDll char(1), UseUniqueF char(1), ExtName nvarchar(100),
  MenuItem char(1), MenuCapt nvarchar(254), FatherMenu int, Position int, MenuUID nvarchar(50), EnhancedFr char(1), RebuildEnF char(1), NewFormSrf ntext);
CREATE TABLE UDO1 (Code nvarchar(20), SonNum int, TableName nvarchar(20), LogName nvarchar(20), PRIMARY KEY (Code, SonNum));
CREATE TABLE UDO2 (Code nvarchar(20), ColumnNum int, ColAlias nvarchar(50), ColumnDesc nvarchar(50), PRIMARY KEY (Code, ColumnNum));
CREATE TABLE UDO3 (Code nvarchar(20), ColumnNum int, ColAlias nvarchar(50), ColumnDesc nvarchar(50), SonNum int, Editable char(1), PRIMARY KEY (Code, ColumnNum));
CREATE TABLE UDO4 (Code nvarchar(20), ColumnNum int, SonNum int, ColAlias nvarchar(50), ColumnDesc nvarchar(50), ColIsUsed char(1), Editable char(1), PRIMARY KEY (Code, SonNum, ColumnNum));
CREATE TABLE OQCN (CategoryId int PRIMARY KEY, CatName nvarchar(100), PermMask nvarchar(255), DataSource char(1), UserSign int);
CREATE TABLE OUQR (IntrnalKey int, QCategory int, QName nvarchar(100), QString ntext, QType nvarchar(1) DEFAULT 'W', UserSign int, PRIMARY KEY (IntrnalKey, QCategory));
CREATE TABLE CSHS (IndexID int PRIMARY KEY, FormID nvarchar(20), ItemID nvarchar(50), ColID nvarchar(50), ActionT int, QueryId int, Refresh char(1), FieldID nvarchar(50),
  FrceRfrsh char(1), ByField char(1));
CREATE TABLE CUVV (IndexID int, ValueID int, Value nvarchar(254), PRIMARY KEY (IndexID, ValueID));
CREATE TABLE RTYP (CODE nvarchar(20) PRIMARY KEY, NAME nvarchar(254), DEFLT_REP nvarchar(20), ADD_NAME nvarchar(100), MNU_ID nvarchar(50));
CREATE TABLE RDOC (DocCode nvarchar(20) PRIMARY KEY, DocName nvarchar(254), TypeCode nvarchar(20), Author nvarchar(50), Category char(1), Remarks nvarchar(254), Language int,
  Template ntext, CreateDate datetime, UpdateDate datetime);
CREATE TABLE OCMN (Code nvarchar(36) PRIMARY KEY, Name nvarchar(254), Type char(1), Father nvarchar(36), MenuUID nvarchar(50), ObjectKey nvarchar(50), OrdNum int);
CREATE TABLE OALR (Code int PRIMARY KEY, Subject nvarchar(100), UserText ntext, Priority char(1), Type char(1), UserSign int, CreateDate datetime);
CREATE TABLE CINF (EnbSgmnAct char(1), LawsSet nvarchar(2), Version int);
INSERT INTO CINF VALUES ('N', 'SK', 1000110);
CREATE TABLE OCFL (ObjectName nvarchar(20) PRIMARY KEY);
CREATE TABLE CFL1 (ObjectName nvarchar(20), LineNum int, FieldNo nvarchar(50), DispName nvarchar(100), ShowType char(1), VisIndex int, PRIMARY KEY (ObjectName, LineNum));

-- Cash desk: payment-on-account lines of incoming/outgoing payments, dimensions, distribution rules, period indicator
CREATE TABLE RCT4 (DocNum int, LineId int, AcctCode nvarchar(15), AcctName nvarchar(100), Descrip nvarchar(254), SumApplied float, AppliedFC float,
  VatGroup nvarchar(8), GrossAmnt float, OcrCode nvarchar(8), OcrCode2 nvarchar(8), OcrCode3 nvarchar(8), OcrCode4 nvarchar(8), OcrCode5 nvarchar(8), Project nvarchar(20),
  PRIMARY KEY (DocNum, LineId));
CREATE TABLE VPM4 (DocNum int, LineId int, AcctCode nvarchar(15), AcctName nvarchar(100), Descrip nvarchar(254), SumApplied float, AppliedFC float,
  VatGroup nvarchar(8), GrossAmnt float, OcrCode nvarchar(8), OcrCode2 nvarchar(8), OcrCode3 nvarchar(8), OcrCode4 nvarchar(8), OcrCode5 nvarchar(8), Project nvarchar(20),
  PRIMARY KEY (DocNum, LineId));
CREATE TABLE ODIM (DimCode smallint PRIMARY KEY, DimName nvarchar(15), DimDesc nvarchar(30), DimActive char(1));
INSERT INTO ODIM VALUES (1, 'Dimension 1', 'Dimension 1', 'Y'), (2, 'Dimension 2', 'Dimension 2', 'N'), (3, 'Dimension 3', 'Dimension 3', 'N'), (4, 'Dimension 4', 'Dimension 4', 'N'), (5, 'Dimension 5', 'Dimension 5', 'N');
CREATE TABLE OOCR (OcrCode nvarchar(8) PRIMARY KEY, OcrName nvarchar(30), DimCode smallint, Active char(1));
ALTER TABLE OFPR ADD COLUMN Indicator nvarchar(10) DEFAULT 'Default';
ALTER TABLE OCRD ADD COLUMN Block nvarchar(100);
ALTER TABLE OITM ADD COLUMN CardCode nvarchar(15);
ALTER TABLE OITM ADD COLUMN FrgnName nvarchar(100);
-- Payment proposal: the installment tables and the documents whose payment-order fields the finished batch marks
CREATE TABLE PCH6 (DocEntry int, InstlmntID int, DueDate datetime, InsTotal float, InsTotalFC float, PaidToDate float, PaidFC float, PRIMARY KEY (DocEntry, InstlmntID));
CREATE TABLE DRF6 (DocEntry int, InstlmntID int, DueDate datetime, InsTotal float, InsTotalFC float, PaidToDate float, PaidFC float, PRIMARY KEY (DocEntry, InstlmntID));
CREATE TABLE OCPI (DocEntry int PRIMARY KEY, DocNum int, CardCode nvarchar(15), DocCur nvarchar(3), DocTotal float, PaidToDate float, DocStatus char(1));
CREATE TABLE CPI6 (DocEntry int, InstlmntID int, DueDate datetime, InsTotal float, InsTotalFC float, PaidToDate float, PaidFC float, PRIMARY KEY (DocEntry, InstlmntID));
CREATE TABLE OCSI (DocEntry int PRIMARY KEY, DocNum int, CardCode nvarchar(15), DocCur nvarchar(3), DocTotal float, PaidToDate float, DocStatus char(1));
ALTER TABLE OINV ADD COLUMN CtlAccount nvarchar(15);
CREATE TABLE OPDT (TextCode nvarchar(20) PRIMARY KEY, Text ntext);

-- Payment batches: the draft key of the marketing documents (OINV and its copies), read by the payment-order history of a document
ALTER TABLE OINV ADD COLUMN draftKey int;
-- Journal-entry import (multi-dimension settings of the company, dimensions) and reversal of a cash invoice (its payment)
ALTER TABLE OADM ADD COLUMN UseMltDims char(1);
ALTER TABLE OADM ADD COLUMN MDStyle char(1);
ALTER TABLE OINV ADD COLUMN ReceiptNum int;
ALTER TABLE OINV ADD COLUMN LastPmnTyp char(1);
-- Authorizations of the users for the DI objects (a user refused an object gets no business object of it)
CREATE TABLE USR3 (UserLink int, PermId nvarchar(50), Permission char(1), PRIMARY KEY (UserLink, PermId));
