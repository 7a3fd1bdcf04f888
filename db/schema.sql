-- AccountSystem database schema (T-SQL, SQL Server dialect, as the program's SQL expects).
-- Inferred from the SQL in src/*.cs: every table and column that code names, nothing more.
-- Ids are identities where the code inserts rows without them (and reads them back through
-- SELECT @@IDENTITY or the grids); master tables the code only reads use identities too,
-- except where a fixed or user-chosen id is meant (tblFeeType, tblCategory, per-company rows).
-- Money is int for fees and pay (GenrateFee compares the arrears text with "0") and
-- decimal(18,2) for sales, purchases and vouchers. Every Repli (replication flag) is bit.
-- Seed: only fee type 9 (arrears), which the code treats as always present.

-- School: classes, sections, students

CREATE TABLE tblClass (Class_ID int IDENTITY(1,1) PRIMARY KEY, Class_Name nvarchar(50) NOT NULL);

-- Section_ID is text: it is unioned with '%' and matched with LIKE (GenrateFee.cs:69/77).
CREATE TABLE tblSections (Section_ID nvarchar(20) NOT NULL PRIMARY KEY);

CREATE TABLE tblClassDetail (Class_det_ID int IDENTITY(1,1) PRIMARY KEY, Class_ID int NOT NULL, Section_ID nvarchar(20) NULL, Session_ID int NOT NULL);

-- Only joined on (FeeRptDefaulter.cs:66): a student's payments count only if his Category_ID exists here.
CREATE TABLE tblCategory (Category_ID int NOT NULL PRIMARY KEY);

-- Adm_No is numeric: compared unquoted (FeeRec.cs:1183).
CREATE TABLE tblStudentRecord (Std_ID int IDENTITY(1,1) PRIMARY KEY, Adm_No int NULL, Std_Name nvarchar(100) NOT NULL, Father_Name nvarchar(100) NULL, Std_Sex nvarchar(10) NULL, Tel_Cell nvarchar(50) NULL, S_Status nvarchar(20) NULL, Category_ID int NULL, Boarder bit NOT NULL DEFAULT 0, Food bit NOT NULL DEFAULT 0, Transport bit NOT NULL DEFAULT 0);

CREATE TABLE tblClassStudent (Std_ID int NOT NULL, Class_det_ID int NOT NULL, Session_ID int NOT NULL);

-- Fees

-- Feetype_ID is not an identity: 9 is fixed (arrears), the others are chosen by the user.
CREATE TABLE tblFeeType (Feetype_ID int NOT NULL PRIMARY KEY, FeeName nvarchar(50) NOT NULL, Fee int NULL);

CREATE TABLE tblStudent_Fee (Stud_ID int NOT NULL, FeetypeID int NOT NULL, Fee int NOT NULL);

-- Class_ID holds tblClassDetail.Class_det_ID. FeeRecNo is text (compared with '...', read as
-- MAX(CONVERT(int, FeeRecNo))). Payment defaults to 0 so arrears count unpaid slips; DOP
-- (date paid) stays NULL until paid. id is never written; COUNT(id) numbers new slips
-- (FeeRec.cs:878), so it is NOT NULL DEFAULT 0 and counts every row.
CREATE TABLE tblFee (Fee_ID int IDENTITY(1,1) PRIMARY KEY, FeeRecNo nvarchar(50) NOT NULL, Std_ID int NOT NULL, Class_ID int NULL, Fee_Month datetime NULL, Due_Date datetime NULL, Payment int NOT NULL DEFAULT 0, DOP datetime NULL, Remarks nvarchar(255) NULL, Repli bit NOT NULL DEFAULT 0, id int NOT NULL DEFAULT 0);

CREATE TABLE tblFee_DTL (ID int IDENTITY(1,1) PRIMARY KEY, Fee_ID int NOT NULL, Feetype_ID int NOT NULL, Fee int NOT NULL DEFAULT 0, Repli bit NOT NULL DEFAULT 0);

-- Pay slips

CREATE TABLE tbl_Employees (Emp_ID int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(100) NOT NULL, Father_name nvarchar(100) NULL, Gender nvarchar(10) NULL);

CREATE TABLE tblSalaryType (Salarytype_ID int IDENTITY(1,1) PRIMARY KEY, SalaryName nvarchar(50) NOT NULL, Amount int NULL);

-- Same shape as tblFee; id as in tblFee (COUNT(id), PayRec.cs:201).
CREATE TABLE tblPay (Pay_ID int IDENTITY(1,1) PRIMARY KEY, PaySlipNo nvarchar(50) NOT NULL, Emp_ID int NOT NULL, Fee_Month datetime NULL, Payment int NOT NULL DEFAULT 0, DOP datetime NULL, Remarks nvarchar(255) NULL, Repli bit NOT NULL DEFAULT 0, id int NOT NULL DEFAULT 0);

CREATE TABLE tblPay_DTL (ID int IDENTITY(1,1) PRIMARY KEY, Pay_ID int NOT NULL, Salarytype_ID int NOT NULL, Pay int NOT NULL DEFAULT 0, Repli bit NOT NULL DEFAULT 0);

-- SMS queue and deletion log

CREATE TABLE SMS_OUT (receiver nvarchar(50) NULL, msg nvarchar(max) NULL, operator nvarchar(50) NULL, msgtype nvarchar(50) NULL, sender nvarchar(50) NULL, reference nvarchar(50) NULL, status nvarchar(20) NULL);

CREATE TABLE TblDelLog (Sql nvarchar(max) NULL);

-- Company shown on the reports (CompanyLogo.cs: TblCompanyTableAdapter, filled by MyModule.CompID).
CREATE TABLE TblCompany (CompID int NOT NULL PRIMARY KEY, CompName nvarchar(100) NOT NULL, Address nvarchar(255) NULL, Phone nvarchar(50) NULL);

-- Accounts

CREATE TABLE TblAccHead (AccHeadID int IDENTITY(1,1) PRIMARY KEY, AccHeadCode int NOT NULL, AccHeadName nvarchar(100) NOT NULL, CompanyID int NOT NULL);

CREATE TABLE TblAccSubHead (AccSubID int IDENTITY(1,1) PRIMARY KEY, AccHeadID int NOT NULL, AccSubCode int NOT NULL, AccSubName nvarchar(100) NOT NULL);

CREATE TABLE TblAccEntry (EntryAccID int IDENTITY(1,1) PRIMARY KEY, AccSubID int NOT NULL, EntryAccCode int NOT NULL, EntryAccName nvarchar(100) NOT NULL);

-- One row per company. CodeSt: show account codes first. Fee, Sales, Purchases, Salary hold
-- TblAccEntry.EntryAccID of the accounts the vouchers post to.
CREATE TABLE tblMonthCloseing (CompID int NOT NULL PRIMARY KEY, CodeSt bit NOT NULL DEFAULT 0, Fee int NULL, Sales int NULL, Purchases int NULL, Salary int NULL);

-- Created/Modified hold "user|time|pc" text.
CREATE TABLE TblVoucherHDR (VoucherID int IDENTITY(1,1) PRIMARY KEY, VoucherNo nvarchar(50) NOT NULL, EntryDate datetime NULL, CheqNo nvarchar(50) NULL, DrawingDate datetime NULL, Created nvarchar(255) NULL, Modified nvarchar(255) NULL, Repli bit NOT NULL DEFAULT 0, CompanyID int NOT NULL);

CREATE TABLE TblVoucherDTL (VoucherID int NOT NULL, AccEntryID int NOT NULL, Description nvarchar(255) NULL, AmountDeb decimal(18,2) NOT NULL DEFAULT 0, AmountCre decimal(18,2) NOT NULL DEFAULT 0, Repli bit NOT NULL DEFAULT 0);

-- Inventory: customers/vendors, products, sales, purchases, returns, issues

-- Contact_Code holds the contact's TblAccEntry.EntryAccID (compared unquoted, Frm_Sale.cs:562).
CREATE TABLE tbl_Account (Contact_id int IDENTITY(1,1) PRIMARY KEY, ContactName nvarchar(100) NOT NULL, Contact_Code int NULL, CompanyID int NULL);

CREATE TABLE tbl_Unit (Unit_id int IDENTITY(1,1) PRIMARY KEY, Unit_title nvarchar(50) NOT NULL);

CREATE TABLE tbl_Store (Str_id int IDENTITY(1,1) PRIMARY KEY, Str_name nvarchar(50) NOT NULL);

CREATE TABLE tbl_Paking (Pakg_id int IDENTITY(1,1) PRIMARY KEY, Pakg_name nvarchar(50) NOT NULL);

-- Prod_Price: sale price; P_Price: purchase price.
CREATE TABLE tbl_Product (Prod_id int IDENTITY(1,1) PRIMARY KEY, Prod_name nvarchar(100) NOT NULL, Barcode nvarchar(50) NULL, Prod_Price decimal(18,2) NULL, P_Price decimal(18,2) NULL, Unit_id int NULL, CompID int NULL);

-- Per-company flags (note ComID): true hides the store, packing or expiry column (frm_Purchase.cs:86-97).
CREATE TABLE tbl_Inv_Set (ComID int NOT NULL PRIMARY KEY, Store bit NOT NULL DEFAULT 0, P_Pack bit NOT NULL DEFAULT 0, Exp_Date bit NOT NULL DEFAULT 0);

-- Sale_On: 1 cash, 2 cheque, 3 credit. Created/Modifed (sic) hold DateTime.Now as text.
CREATE TABLE tbl_Sale (Sale_id int IDENTITY(1,1) PRIMARY KEY, Contact_id int NOT NULL, Sale_date datetime NOT NULL, Sale_bill_no nvarchar(50) NOT NULL, Created nvarchar(255) NULL, Modifed nvarchar(255) NULL, Repli bit NOT NULL DEFAULT 0, CompID int NOT NULL, Sale_On int NULL);

CREATE TABLE tbl_SaleDetail (SaleDet_id int IDENTITY(1,1) PRIMARY KEY, Sale_id int NOT NULL, prod_id int NOT NULL, prod_qty decimal(18,2) NOT NULL, Prod_rate decimal(18,2) NOT NULL, Unit_id int NULL, Repli bit NOT NULL DEFAULT 0);

-- Purch_On as Sale_On.
CREATE TABLE tbl_Purchase (Purch_id int IDENTITY(1,1) PRIMARY KEY, Contact_id int NOT NULL, Purch_date datetime NOT NULL, Purch_bill_no nvarchar(50) NOT NULL, Created nvarchar(255) NULL, Modified nvarchar(255) NULL, Repli bit NOT NULL DEFAULT 0, Purch_On int NULL, CompID int NOT NULL);

CREATE TABLE tbl_Purchase_Detail (PurchDet_id int IDENTITY(1,1) PRIMARY KEY, Purch_id int NOT NULL, Prod_id int NOT NULL, Prod_qty decimal(18,2) NOT NULL, Prod_rate decimal(18,2) NOT NULL, PurchDet_exp_date datetime NULL, Pakg_id int NULL, Str_id int NULL, Repli bit NOT NULL DEFAULT 0);

CREATE TABLE tbl_Purchase_Return (Purch_retn_id int IDENTITY(1,1) PRIMARY KEY, Purch_id int NOT NULL, Purch_retn_date datetime NOT NULL, Repli bit NOT NULL DEFAULT 0);

CREATE TABLE tbl_Purchase_Return_Detail (Purch_retn_id int NOT NULL, Prod_id int NOT NULL, Prod_qty int NOT NULL, Pakg_id int NULL, Repli bit NOT NULL DEFAULT 0);

CREATE TABLE tblIssue (Issue_id int IDENTITY(1,1) PRIMARY KEY, Contact_id int NOT NULL, Issue_date datetime NOT NULL, Issued_bill_no nvarchar(50) NOT NULL, Repli bit NOT NULL DEFAULT 0, CompID int NOT NULL);

CREATE TABLE TblIssueDTL (Issu_DTL_ID int IDENTITY(1,1) PRIMARY KEY, Issue_id int NOT NULL, prod_id int NOT NULL, prod_qty decimal(18,2) NOT NULL, Repli bit NOT NULL DEFAULT 0);

-- Menu-item sales (frmItemSale). Created/Modified are written as 'yyyy-MM-dd' text.
CREATE TABLE tbl_Menu_Item (Mitem_ID int IDENTITY(1,1) PRIMARY KEY, Mitem_Name nvarchar(100) NOT NULL);

CREATE TABLE tbl_ItemSale (ISale_ID int IDENTITY(1,1) PRIMARY KEY, Contact_id int NULL, ISale_Date datetime NOT NULL, ISale_Bill_No nvarchar(50) NOT NULL, ISale_Detail nvarchar(255) NULL, Created nvarchar(50) NULL, Modified nvarchar(50) NULL, Repli bit NOT NULL DEFAULT 0);

CREATE TABLE tbl_ItemSale_Detail (ISale_id int NOT NULL, Mitem_ID int NOT NULL, ISale_Det_Qty decimal(18,2) NOT NULL, Rate decimal(18,2) NOT NULL, Repli bit NOT NULL DEFAULT 0);

-- Seed: fee type 9 is the arrears line (GenrateFee.cs:65/146/151, FeeRptDefaulter.cs:91).
INSERT INTO tblFeeType (Feetype_ID, FeeName) VALUES (9, 'Arrears');
