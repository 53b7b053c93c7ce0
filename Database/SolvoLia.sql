-- SolvoLia database: the tables of Member_DataClassesDataContext, one CREATE TABLE per GO batch.
CREATE TABLE [dbo].[Member_PersonalProfile] (
    [MemberID] nvarchar(20) NOT NULL PRIMARY KEY,
    [Name] nvarchar(100),
    [ChineseName] nvarchar(100),
    [IC_No] nvarchar(30),
    [IDType_ID] nvarchar(50),
    [MemberType] nvarchar(10),
    [DOB] datetime,
    [Sex] nvarchar(10),
    [Marital_Status] nvarchar(10),
    [Status] nvarchar(20),
    [Address1] nvarchar(100),
    [Address2] nvarchar(100),
    [Address3] nvarchar(100),
    [Post_Code] nvarchar(20),
    [City] nvarchar(50),
    [State] nvarchar(50),
    [Country] nvarchar(50),
    [Tel] nvarchar(30),
    [Fax] nvarchar(30),
    [Tel_No_O] nvarchar(30),
    [Mobile] nvarchar(30),
    [Email] nvarchar(100),
    [Team] nvarchar(50),
    [Is_BookHolder] bit,
    [Is_RequireTaxExp] bit,
    [Print_Receipt] nvarchar(20),
    [Category] nvarchar(50),
    [Branch_ID] nvarchar(20),
    [Created_Date] datetime,
    [joint_acct] nvarchar(20),
    [Volunteer_Group_No] nvarchar(20),
    [Is_NewUser] bit,
    [Group_No] nvarchar(20),
    [Donor_Type] nvarchar(10),
    [Remark] nvarchar(255)
)
GO

CREATE TABLE [dbo].[Book] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Book_No] nvarchar(20),
    [Book_Owner] nvarchar(20),
    [Created_Date] datetime,
    [Displayed_Amount] decimal(18,2),
    [PositiveAdjust_Amount] decimal(18,2),
    [NegativeAdjust_Amount] decimal(18,2),
    [Enrollment_Date] datetime,
    [Branch_ID] nvarchar(20),
    [Status] nvarchar(20),
    [Group_No] nvarchar(20),
    [Name] nvarchar(100),
    [ChineseName] nvarchar(100),
    [Activated_Date] datetime,
    [Book_Active] nvarchar(10),
    [Inform_BH] nvarchar(10)
)
GO

CREATE TABLE [dbo].[Batch] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Batch_No] int NOT NULL,
    [Month] int,
    [Year] int,
    [BH_MemID] nvarchar(20),
    [Created_Date] datetime,
    [Book_No] nvarchar(20),
    [Status] nvarchar(10),
    [Download_Status] nvarchar(10)
)
GO

CREATE TABLE [dbo].[BatchMas] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Batch_No] int,
    [Branch_ID] nvarchar(20),
    [Book_No] nvarchar(20),
    [Book_Owner] nvarchar(20),
    [OwnerName] nvarchar(100),
    [OwnerCName] nvarchar(100),
    [Donation_Date] datetime,
    [Batch_Date] datetime,
    [Month_ID] smallint,
    [Year_ID] nvarchar(10),
    [Amount] decimal(18,2),
    [Batch_Amt] decimal(18,2),
    [Last_Update] datetime
)
GO

CREATE TABLE [dbo].[DonMas] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Batch_No] int,
    [Branch_ID] nvarchar(20),
    [Group_No] nvarchar(20),
    [Book_No] nvarchar(20),
    [BookHolder_MemberID] nvarchar(20),
    [Book_Owner] nvarchar(20),
    [OwnerName] nvarchar(100),
    [OwnerCName] nvarchar(100),
    [Donation_Date] datetime,
    [Batch_Date] datetime,
    [Month_ID] smallint,
    [Year_ID] smallint,
    [Amount] decimal(18,2),
    [Batch_Amt] decimal(18,2),
    [FromWeb] bit,
    [Last_Update] datetime,
    [Status] nvarchar(10),
    [SubmittedDate] datetime,
    [User_ID] nvarchar(50),
    [AcceptedByAdmin] datetime
)
GO

CREATE TABLE [dbo].[DonFund] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Batch_No] int,
    [Branch_ID] nvarchar(20),
    [Donor_MemberID] nvarchar(20),
    [BookHolder_MemberID] nvarchar(20),
    [Fund_Code] nvarchar(20),
    [Fund_Desc] nvarchar(100),
    [Amount] decimal(18,2),
    [Tax] nvarchar(10),
    [Remark] nvarchar(255),
    [FromWeb] bit,
    [LastUpdate] datetime,
    [Month_ID] smallint,
    [Year_ID] nvarchar(10)
)
GO

CREATE TABLE [dbo].[DonMFund] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Batch_No] int,
    [Branch_ID] nvarchar(20),
    [BookHolder_MemberID] nvarchar(20),
    [Book_No] nvarchar(20),
    [Fund_Code] nvarchar(20),
    [Fund_Desc] nvarchar(100),
    [Month_Remark] nvarchar(255),
    [Tax] nvarchar(10),
    [Year_ID] nvarchar(10),
    [Fund_Amt] decimal(18,2),
    [FromWeb] bit,
    [LastUpdate] datetime,
    [Month_ID] smallint
)
GO

CREATE TABLE [dbo].[DonDtl] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Batch_No] int,
    [Branch_ID] nvarchar(20),
    [Donor_MemberID] nvarchar(20),
    [BookHolder_MemberID] nvarchar(20),
    [Remark] nvarchar(255),
    [Name] nvarchar(100),
    [ChineseName] nvarchar(100),
    [Amount] decimal(18,2),
    [CollectorNo] nvarchar(20),
    [FromWeb] bit,
    [LastUpdate] datetime,
    [Month_ID] smallint,
    [Year_ID] nvarchar(10),
    [ReceiptNo] nvarchar(30)
)
GO

CREATE TABLE [dbo].[FundCode] (
    [CODE] nvarchar(20) NOT NULL PRIMARY KEY,
    [DESCRIPTION] nvarchar(100),
    [IS_TAXEXEMPTION] bit,
    [IS_VOLUNTEERFUND] bit
)
GO

CREATE TABLE [dbo].[TableID] (
    [TYPE] nvarchar(20) NOT NULL,
    [CODE] nvarchar(20) NOT NULL,
    [DESCRIPTION] nvarchar(100),
    PRIMARY KEY ([TYPE], [CODE])
)
GO

CREATE TABLE [dbo].[Branch] (
    [Code] nvarchar(20) NOT NULL PRIMARY KEY,
    [Description] nvarchar(100)
)
GO

CREATE TABLE [dbo].[MemberGroupItm] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Donor_MemberID] nvarchar(20),
    [BookHolder_MemberID] nvarchar(20),
    [Book_No] nvarchar(20),
    [Page_No] nvarchar(10),
    [Column_No] nvarchar(10),
    [Print_Receipt] nvarchar(20),
    [Active] nvarchar(10),
    [Branch_ID] nvarchar(20),
    [Volunteer_Group_No] nvarchar(20),
    [Collector] bit,
    [Collector_Remark] nvarchar(255)
)
GO

CREATE TABLE [dbo].[MemberGroupHdr] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BookHolder_MemberID] nvarchar(20),
    [Created_Date] datetime,
    [LastUpdate_Date] datetime,
    [Active] nvarchar(10),
    [Group_No] nvarchar(20),
    [Branch_ID] nvarchar(20)
)
GO

CREATE TABLE [dbo].[DonSaveTemplate] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BookHolder_MemberID] nvarchar(20),
    [Donor_MemberID] nvarchar(20),
    [Fund_Code] nvarchar(20),
    [Fund_Desc] nvarchar(100),
    [Amount] decimal(18,2),
    [Branch_ID] nvarchar(20),
    [Tax] nvarchar(10),
    [Year_ID] nvarchar(10)
)
GO

CREATE TABLE [dbo].[Web_DocAttachments] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Book_Owner] nvarchar(20),
    [Remark] nvarchar(255),
    [Month_ID] smallint,
    [Year_ID] nvarchar(10),
    [Batch_No] int,
    [Amount] decimal(18,2),
    [Type] nvarchar(20),
    [Doc_No] nvarchar(50),
    [Bank_ID] nvarchar(20),
    [Branch_ID] nvarchar(20),
    [BankIn_DateTime] datetime,
    [Attachments] varbinary(max),
    [FileType] nvarchar(10)
)
GO

CREATE TABLE [dbo].[DonDiscrepancy] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BookHolder_MemberID] nvarchar(20),
    [Amount] decimal(18,2) NOT NULL,
    [Download_Status] nvarchar(10),
    [Branch_ID] nvarchar(20)
)
GO

CREATE TABLE [dbo].[Upload_MemberGroupItm] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Donor_MemberID] nvarchar(20),
    [BookHolder_MemberID] nvarchar(20),
    [Operation] nvarchar(10)
)
GO

CREATE TABLE [dbo].[Upload_Book] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Book_No] nvarchar(20),
    [BookHolder_MemberID] nvarchar(20),
    [Operation] nvarchar(10)
)
GO

CREATE TABLE [dbo].[WALK_IN_DONDTL] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BookHolder_MemberID] nvarchar(20),
    [Donor_MemberID] nvarchar(20),
    [Batch_No] int,
    [Name] nvarchar(100),
    [ChineseName] nvarchar(100),
    [Fund_Code] nvarchar(20),
    [Fund_Desc] nvarchar(100),
    [Amount] decimal(18,2),
    [Tax] nvarchar(10),
    [Remark] nvarchar(255),
    [Branch_ID] nvarchar(20),
    [Month_ID] smallint,
    [Year_ID] nvarchar(10),
    [LastUpdate] datetime
)
GO

CREATE TABLE [dbo].[CountryState] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Country] nvarchar(50),
    [State] nvarchar(50),
    [City] nvarchar(50)
)
GO

CREATE TABLE [dbo].[CountryState_Code] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Descr] nvarchar(50),
    [Type] nvarchar(10)
)
GO

CREATE TABLE [dbo].[MPhoto] (
    [MemberID] nvarchar(20) NOT NULL PRIMARY KEY,
    [Photo] varbinary(max)
)
GO

CREATE TABLE [dbo].[Member_CompanyProfile] (
    [MemberID] nvarchar(20) NOT NULL PRIMARY KEY
)
GO

CREATE TABLE [dbo].[Web_UserProfile] (
    [MemberID] nvarchar(20) NOT NULL PRIMARY KEY,
    [UserID] nvarchar(50),
    [UserName] nvarchar(100),
    [ChineseName] nvarchar(100),
    [Password] nvarchar(100),
    [NRIC] nvarchar(30),
    [UserType] nvarchar(20),
    [UserCategory] nvarchar(20),
    [Status] nvarchar(20),
    [Branch_ID] nvarchar(20),
    [isBookHolder] bit,
    [isTerminated] bit,
    [ExpiryDate] datetime,
    [CreatedDate] datetime
)
GO

CREATE TABLE [dbo].[Web_Amend_Request] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BookHolder_MemberID] nvarchar(20),
    [Donor_MemberID] nvarchar(20),
    [Branch_ID] nvarchar(20),
    [Name] nvarchar(100),
    [ChineseName] nvarchar(100),
    [IC_No] nvarchar(30),
    [Address1] nvarchar(100),
    [Address2] nvarchar(100),
    [Address3] nvarchar(100),
    [Post_Code] nvarchar(20),
    [City] nvarchar(50),
    [State] nvarchar(50),
    [Country] nvarchar(50),
    [Mobile] nvarchar(30),
    [Email] nvarchar(100),
    [Tel] nvarchar(30),
    [Tel_No_O] nvarchar(30),
    [Fax] nvarchar(30),
    [Remark] nvarchar(255),
    [Donor_Type] nvarchar(10),
    [Print_Receipt] nvarchar(20),
    [Collector] bit,
    [Collector_Remark] nvarchar(255),
    [Amendment_Remark] nvarchar(255),
    [Created_Date] datetime
)
GO

CREATE TABLE [dbo].[Web_Notify] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BookHolder_MemberID] nvarchar(20),
    [Branch_ID] nvarchar(20),
    [Notify_Subject] nvarchar(100),
    [Notify_Message] nvarchar(max),
    [Download_Status] nvarchar(10),
    [Created_Date] datetime
)
GO

CREATE TABLE [dbo].[Upload_TightDonor] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO

CREATE TABLE [dbo].[Upload_MemberProfile] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [MemberID] nvarchar(20),
    [Operation] nvarchar(10)
)
GO

CREATE TABLE [dbo].[Upload_WebDonMas] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BookHolder_MemberID] nvarchar(20),
    [Batch_No] int,
    [Updated_Status] nvarchar(10)
)
GO

CREATE TABLE [dbo].[Web_DonMas] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BookHolder_MemberID] nvarchar(20),
    [OwnerName] nvarchar(100),
    [OwnerCName] nvarchar(100),
    [Book_No] nvarchar(20),
    [Book_Owner] nvarchar(20),
    [Batch_No] int NOT NULL,
    [Month_ID] smallint NOT NULL,
    [Year_ID] nvarchar(10),
    [Amount] decimal(18,2),
    [Batch_Amt] decimal(18,2),
    [User_ID] nvarchar(50),
    [Donation_Date] datetime,
    [Last_Update] datetime,
    [SubmittedDate] datetime,
    [Status] nvarchar(10),
    [CreatedBy] nvarchar(50),
    [CreatedDate] datetime,
    [ApprovedBy] nvarchar(50),
    [ApprovedDate] datetime,
    [BankIn_Date] datetime,
    [BankIn_Time] nvarchar(20)
)
GO

CREATE TABLE [dbo].[Web_DonDtl] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BookHolder_MemberID] nvarchar(20),
    [Donor_MemberID] nvarchar(20),
    [Month_ID] smallint,
    [Year_ID] nvarchar(10),
    [Batch_No] int NOT NULL,
    [Amount] decimal(18,2),
    [Branch_ID] nvarchar(20),
    [Name] nvarchar(100),
    [ChineseName] nvarchar(100),
    [ReceiptNo] nvarchar(30),
    [Remark] nvarchar(255),
    [CollectorNo] nvarchar(20),
    [JointTCNo] nvarchar(20),
    [NoPrint] nvarchar(10),
    [ReceiptTax] nvarchar(10),
    [Sequence] int
)
GO

CREATE TABLE [dbo].[Web_DonFund] (
    [BookHolder_MemberID] nvarchar(20),
    [Donor_MemberID] nvarchar(20),
    [Fund_Code] nvarchar(20),
    [Fund_Desc] nvarchar(100),
    [Tax] nvarchar(10),
    [Remark] nvarchar(255),
    [Amount] decimal(18,2),
    [Batch_No] int NOT NULL,
    [Year_ID] nvarchar(10),
    [Month_ID] smallint NOT NULL,
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Branch_ID] nvarchar(20)
)
GO

CREATE TABLE [dbo].[Web_DonMFund] (
    [BookHolder_MemberID] nvarchar(20),
    [Batch_No] int NOT NULL,
    [Year_ID] nvarchar(10),
    [Month_ID] smallint NOT NULL,
    [Fund_Code] nvarchar(20),
    [Fund_Desc] nvarchar(100),
    [Month_Remark] nvarchar(255),
    [Fund_Amt] decimal(18,2),
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO

CREATE TABLE [dbo].[Receipt] (
    [ReceiptNo] nvarchar(30) NOT NULL PRIMARY KEY,
    [Batch_No] int,
    [BookHolder_MemberID] nvarchar(20),
    [Donor_MemberID] nvarchar(20),
    [Name] nvarchar(100),
    [IC_No] nvarchar(30),
    [Amount] decimal(18,2),
    [IS_TAXEXEMPTION] bit,
    [Branch_ID] nvarchar(20),
    [Generated_By] nvarchar(50),
    [Generated_Date] datetime,
    [Printed_Counter] int,
    [Amended_Counter] int
)
GO

CREATE TABLE [dbo].[Amend_Receipt] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Receipt_No] nvarchar(30),
    [NewReceipt_No] nvarchar(30),
    [Batch_No] nvarchar(20),
    [Fund_Code] nvarchar(20),
    [Amended_Amount] decimal(18,2),
    [Amended_For] nvarchar(255),
    [Amended_By] nvarchar(50),
    [Amended_Date] datetime,
    [Is_ChangeDonor] bit,
    [Is_ChangeDonorDtl] bit,
    [Is_ChangeFundAmt] bit,
    [Is_ChangeFundCode] bit,
    [Branch_ID] nvarchar(20)
)
GO

CREATE TABLE [dbo].[AutoRunNo] (
    [Branch_ID] nvarchar(10) NOT NULL,
    [Rec_Type] nvarchar(10) NOT NULL,
    [Last_No] int NOT NULL
)
GO
