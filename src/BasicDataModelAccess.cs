/*
 * Creates and upgrades a versioned SQLite schema for items, stock, trading units, receipts and
 * offers, using the database object passed to the base class. CheckDBSchema is the entry point. It
 * calls CheckDbVersion, which compares DataBaseVersion with "0" through "4" in turn, runs the
 * matching UpgradeToVersion step, and records the new version only when that step returns true.
 * Each step sends its SQL through CreateTable, which loads the text into DBBase.UpDateText,
 * executes it, and turns any exception into false. The SQL lives in constant strings in three
 * nested structs, and the schema objects are created with IF NOT EXISTS, so a step that is run
 * again does not fail on objects that are already there.
 */
using PioLibraryCore.DataAccessLayer;
using PioLibraryCore;
namespace vPOSCoreDataAccess;

/// <summary>
/// Schema management goes through the inherited DBBase and DataBaseVersion. DBBase also holds the
/// text of the next statement, so each statement must be set and then executed before the next one
/// is set.
/// </summary>
public class BasicDataModelAccess : SQLiteDataAccess, System.IDisposable
{
    #region 建構式、解構式
    /// <summary>
    /// Builds a TSQLite32 from the given path and passes it to the other constructor, so both
    /// constructors end with the same base setup.
    /// </summary>
    public BasicDataModelAccess(string DBBasePath) : this(new TSQLite32(DBBasePath)) { }

    /// <summary>
    /// The database object is handed straight to SQLiteDataAccess and is reached later through the
    /// inherited DBBase.
    /// </summary>
    public BasicDataModelAccess(IDataBase DBBase) : base(DBBase) { }

    #endregion
    #region 結構體 - CreateTableSQL
    /// <summary>
    /// Holds the CREATE statements. The composite primary keys set the rules for duplicates: cStore
    /// has one row per unit, item and serial number, and cOffersLevel has one ItemId per offer
    /// level. cPointUse and cUseLimit are keyed on ItemId alone, so each item has at most one row
    /// there. cUseLimit declares Uniqueidentifier columns, which SQLite gives NUMERIC affinity,
    /// unlike the TEXT ItemId used elsewhere.
    /// </summary>
    public struct CreateTableSQL
    {
        /// <summary>
        /// 儲存庫存安全存量檔
        /// </summary>
        public const string cStoreSafe =
        "CREATE TABLE IF NOT EXISTS [cStoreSafe] (\r\n" +
        "    [ItemId] TEXT NOT NULL,\r\n" +
        "    [UnitId] TEXT NOT NULL,\r\n" +
        "    [SafeQuantity] REAL NOT NULL,\r\n" +
        "    [ssNoImport] INTEGER DEFAULT 0 NOT NULL,\r\n" +
        "    [sysMemo] TEXT NULL,\r\n" +
        "    PRIMARY KEY ([ItemId], [UnitId]));";
        /// <summary>
        /// 儲存基本資料產品檔
        /// </summary>
        public const string cItem =
        "CREATE TABLE IF NOT EXISTS [cItem] (\r\n" +
        "    [ItemId] TEXT NOT NULL,\r\n" +
        "    [OrgId] TEXT NOT NULL,\r\n" +
        "    [ParentId] TEXT NOT NULL,\r\n" +
        "    [iNumber] TEXT NOT NULL,\r\n" +
        "    [iModel] TEXT NULL,\r\n" +
        "    [iPNCode] TEXT NULL,\r\n" +
        "    [iBarcode] TEXT NULL,\r\n" +
        "    [iName] TEXT NOT NULL,\r\n" +
        "    [iName2] TEXT NULL,\r\n" +
        "    [iBrandID] TEXT NULL,\r\n" +
        "    [iBrand] TEXT NULL,\r\n" +
        "    [iSort] INTEGER NOT NULL,\r\n" +
        "    [iUnit] TEXT NULL,\r\n" +
        "    [iPriceBase] REAL NOT NULL,\r\n" +
        "    [iPrice] REAL NOT NULL,\r\n" +
        "    [iPrice2] REAL NOT NULL,\r\n" +
        "    [iPrice3] REAL NULL,\r\n" +
        "    [iPrice4] REAL NULL,\r\n" +
        "    [iPrice5] REAL NULL,\r\n" +
        "    [iPrice6] REAL NULL,\r\n" +
        "    [iSPQ] INTEGER NOT NULL,\r\n" +
        "    [iSNControl] INTEGER DEFAULT 0 NOT NULL,\r\n" +
        "    [iType] INTEGER NOT NULL,\r\n" +
        "    [iDel] INTEGER DEFAULT 0 NOT NULL,\r\n" +
        "    [iNoImport] INTEGER DEFAULT 0 NOT NULL,\r\n" +
        "    [iMemo] TEXT NULL,\r\n" +
        "    [sysMemo] TEXT NULL,\r\n" +
        "    [updater] TEXT NOT NULL,\r\n" +
        "    [updated] TEXT NOT NULL,\r\n" +
        "    PRIMARY KEY ([ItemId]));";
        /// <summary>
        /// 儲存庫存狀態
        /// </summary>
        public const string cStore =
        "CREATE TABLE IF NOT EXISTS [cStore] (\r\n" +
        "    [UnitId] TEXT NOT NULL,\r\n" +
        "    [ItemId] TEXT NOT NULL,\r\n" +
        "    [SerialNum] TEXT NOT NULL,\r\n" +
        "    [Quantity] REAL NOT NULL,\r\n" +
        "    [sPosition] TEXT NULL,\r\n" +
        "    PRIMARY KEY ([UnitId], [ItemId], [SerialNum]));";
        /// <summary>
        /// 儲存往來基本檔
        /// </summary>
        public const string cUnit =
        "CREATE TABLE IF NOT EXISTS [cUnit] (\r\n" +
        "    [UnitId] TEXT NOT NULL,\r\n" +
        "    [uName] TEXT NOT NULL,\r\n" +
        "    [uShortName] TEXT NULL,\r\n" +
        "    [uNumber] TEXT NULL,\r\n" +
        "    [uTaxID] TEXT NULL,\r\n" +
        "    [uBirthday] TEXT NULL,\r\n" +
        "    [uPresident] TEXT NULL,\r\n" +
        "    [uContact1] TEXT NULL,\r\n" +
        "    [uContact2] TEXT NULL,\r\n" +
        "    [uContact3] TEXT NULL,\r\n" +
        "    [uTel1] TEXT NULL,\r\n" +
        "    [uTel2] TEXT NULL,\r\n" +
        "    [uTel3] TEXT NULL,\r\n" +
        "    [uFax1] TEXT NULL,\r\n" +
        "    [uFax2] TEXT NULL,\r\n" +
        "    [uFax3] TEXT NULL,\r\n" +
        "    [uAddress1] TEXT NULL,\r\n" +
        "    [uAddress2] TEXT NULL,\r\n" +
        "    [uAddress3] TEXT NULL,\r\n" +
        "    [uEMail1] TEXT NULL,\r\n" +
        "    [uEMail2] TEXT NULL,\r\n" +
        "    [uEMail3] TEXT NULL,\r\n" +
        "    [uType] INTEGER NOT NULL,\r\n" +
        "    [uSort] INTEGER NOT NULL,\r\n" +
        "    [uNotDisable] INTEGER DEFAULT 0 NOT NULL,\r\n" +
        "    [uDisable] INTEGER NOT NULL,\r\n" +
        "    [uNoImport] INTEGER DEFAULT 0 NOT NULL,\r\n" +
        "    [uMemo] TEXT NULL,\r\n" +
        "    [sysMemo] TEXT NULL,\r\n" +
        "    [creater] TEXT NOT NULL,\r\n" +
        "    [created] TEXT NOT NULL,\r\n" +
        "    [updater] TEXT NOT NULL,\r\n" +
        "    [updated] TEXT NOT NULL,\r\n" +
        "    PRIMARY KEY ([UnitId]));";
        /// <summary>
        /// 儲存往來成員資料表
        /// </summary>
        public const string cUnitMember =
        "CREATE TABLE IF NOT EXISTS [cUnitMember]\r\n" +
        "(\r\n" +
        "    [UnitMemberId]  TEXT NOT NULL,        \r\n" +
        "    [UnitId]        TEXT NOT NULL,        \r\n" +
        "    [umName]        TEXT NOT NULL,\r\n" +
        "    [umTel]         TEXT NOT NULL,\r\n" +
        "    [umBirthday]    TEXT NULL,            \r\n" +
        "    [umSort]        INTEGER NOT NULL,\r\n" +
        "    [umDisable]     INTEGER NULL,         \r\n" +
        "    [umDisableTime] TEXT NULL,\r\n" +
        "    [umMemo]        TEXT NULL,\r\n" +
        "    [sysMemo]       TEXT NULL,\r\n" +
        "    [updater]       TEXT NOT NULL,\r\n" +
        "    [updated]       TEXT NOT NULL,\r\n" +
        "    PRIMARY KEY ([UnitMemberId]));";
        /// <summary>
        /// 儲存每筆單據主檔
        /// </summary>
        public const string cReceipt =
        "CREATE TABLE IF NOT EXISTS [cReceipt] (\r\n" +
        "    [ReceiptId] TEXT NOT NULL,\r\n" +
        "    [SUnitId] TEXT NOT NULL,\r\n" +
        "    [RUnitId] TEXT NOT NULL,\r\n" +
        "    [rDate] TEXT NOT NULL,\r\n" +
        "    [rNumber] TEXT NOT NULL,\r\n" +
        "    [rType] INTEGER NOT NULL,\r\n" +
        "    [rLocal] TEXT NULL,\r\n" +
        "    [rTradUser] TEXT NULL,\r\n" +
        "    [rTradOther] TEXT NULL,\r\n" +
        "    [rTradPipe] TEXT NULL,\r\n" +
        "    [rTradPlace] TEXT NULL,\r\n" +
        "    [rPayPipe] TEXT NULL,\r\n" +
        "    [rReturnID] TEXT NULL,\r\n" +
        "    [rAmount] REAL NULL,\r\n" +
        "    [rDiscount] REAL NULL,\r\n" +
        "    [rActual] REAL NULL,\r\n" +
        "    [rTexType] INTEGER NULL,\r\n" +
        "    [rTax] REAL NULL,\r\n" +
        "    [rTaxNumber] TEXT NULL,\r\n" +
        "    [memo] TEXT NULL,\r\n" +
        "    [updater] TEXT NOT NULL,\r\n" +
        "    [updated] TEXT NOT NULL,\r\n" +
        "    [rCheckout] INT DEFAULT 0,\r\n" +
        "    [rCheckoutTime] datetime,\r\n" +
        "    [rMark] INT DEFAULT 0,\r\n" +
        "    [rCancel] INT DEFAULT 0,\r\n" +
        "    PRIMARY KEY ([ReceiptId]));";
        /// <summary>
        /// 儲存每筆單據明細檔
        /// </summary>
        public const string cReceiptDetail =
        "CREATE TABLE IF NOT EXISTS [cReceiptDetail] (\r\n" +
        "    [ReceiptDetailId] TEXT NOT NULL,\r\n" +
        "    [ReceiptId] TEXT NOT NULL,\r\n" +
        "    [ItemId] TEXT NOT NULL,\r\n" +
        "    [rdSort] INTEGER NOT NULL,\r\n" +
        "    [rdPrice] REAL NOT NULL,\r\n" +
        "    [rdQuantity] REAL NOT NULL,\r\n" +
        "    [rdMemo] TEXT NULL,\r\n" +
        "    [rdSerialNum] TEXT NULL,\r\n" +
        "    [rdBatchNumber] TEXT NULL,\r\n" +
        "    [rdBaseDate] TEXT NULL,\r\n" +
        "    [rdStock] REAL NOT NULL,\r\n" +
        "    [rdRest] REAL NOT NULL,\r\n" +
        "    PRIMARY KEY ([ReceiptDetailId]));";
        /// <summary>
        /// 儲存銷貨組合產品的內容
        /// </summary>
        public const string cReceiptDetailSub =
        "CREATE TABLE IF NOT EXISTS [cReceiptDetailSub] (\r\n" +
        "    [ReceiptDetailId] TEXT NOT NULL,\r\n" +
        "    [ItemId] TEXT NOT NULL,\r\n" +
        "    [rdSort] INTEGER NOT NULL,\r\n" +
        "    [rdPrice] REAL NOT NULL,\r\n" +
        "    [rdQuantity] REAL NOT NULL,\r\n" +
        "    [rdMemo] TEXT NULL,\r\n" +
        "    [rdSerialNum] TEXT NULL,\r\n" +
        "    [rdBatchNumber] TEXT NULL,\r\n" +
        "    [rdBaseDate] TEXT NULL,\r\n" +
        "    [rdStock] REAL NOT NULL,\r\n" +
        "    [rdRest] REAL NOT NULL,\r\n" +
        "    PRIMARY KEY ([ReceiptDetailId], [ItemId]));";
        /// <summary>
        /// 儲存產品可推薦的選購項目
        /// </summary>
        public const string cItemOptional =
        "CREATE TABLE IF NOT EXISTS [cItemOptional] (\r\n" +
        "    [ItemId] TEXT NOT NULL,\r\n" +
        "    [OptionalId] TEXT NOT NULL,\r\n" +
        "    PRIMARY KEY ([ItemId], [OptionalId]));";
        /// <summary>
        /// 儲存產品可使用的點數
        /// </summary>
        public const string cItemPoint =
        "CREATE TABLE IF NOT EXISTS [cItemPoint] (\r\n" +
        "    [ItemId] TEXT NOT NULL,\r\n" +
        "    [PointSpent] REAL NOT NULL,\r\n" +
        "    [PointVal] REAL NOT NULL,\r\n" +
        "    [PointId] TEXT NOT NULL,\r\n" +
        "    PRIMARY KEY ([ItemId], [PointId]));";
        /// <summary>
        /// 儲存產品的使用紀錄
        /// </summary>
        public const string cPointUse =
        "CREATE TABLE IF NOT EXISTS [cPointUse] (\r\n" +
        "    [ItemId] TEXT NOT NULL,\r\n" +
        "    [UseType] INTEGER NOT NULL,\r\n" +
        "    [UsePoints] REAL NOT NULL,\r\n" +
        "    [ChangeQuantity] REAL NOT NULL,\r\n" +
        "    [ChangeItem] TEXT NOT NULL,\r\n" +
        "    PRIMARY KEY ([ItemId]));";
        /// <summary>
        /// 儲存系列商品的替代品
        /// </summary>
        public const string cOffersComboSwap =
        "CREATE TABLE IF NOT EXISTS [cOffersComboSwap] (\r\n" +
        "    [OffersId] TEXT NOT NULL,\r\n" +
        "    [ItemId] TEXT NOT NULL,\r\n" +
        "    [SwapId] TEXT NOT NULL,\r\n" +
        "    PRIMARY KEY ([OffersId], [ItemId], [SwapId]));";
        /// <summary>
        /// 儲存量販價格方案的價格
        /// </summary>
        public const string cOffersLevel =
        "CREATE TABLE IF NOT EXISTS [cOffersLevel] (\r\n" +
        "    [OffersId] TEXT NOT NULL,\r\n" +
        "    [Level] INTEGER NOT NULL,\r\n" +
        "    [OffersVal] REAL NOT NULL,\r\n" +
        "    [ItemId] TEXT NOT NULL,\r\n" +
        "    PRIMARY KEY ([OffersId], [Level]));";
        /// <summary>
        /// 儲存優惠方案的基本資料
        /// </summary>
        public const string cOffers =
        "CREATE TABLE IF NOT EXISTS [cOffers] (\r\n" +
        "    [OffersId] TEXT NOT NULL,\r\n" +
        "    [oClass] INTEGER NOT NULL,\r\n" +
        "    [oType] INTEGER NOT NULL,\r\n" +
        "    [oDisable] INTEGER DEFAULT 0 NOT NULL,\r\n" +
        "    [oStart] TEXT NOT NULL,\r\n" +
        "    [oExp] TEXT NOT NULL,\r\n" +
        "    [updater] TEXT NOT NULL,\r\n" +
        "    [updated] TEXT NOT NULL,\r\n" +
        "    PRIMARY KEY ([OffersId]));";
        /// <summary>
        /// 儲存優惠價格所選用的產品
        /// </summary>
        public const string cOffersItem =
        "CREATE TABLE IF NOT EXISTS [cOffersItem] (\r\n" +
        "    [OffersId] TEXT NOT NULL,\r\n" +
        "    [ItemId] TEXT NOT NULL,\r\n" +
        "    [LimitQuantity] REAL DEFAULT 1 NOT NULL,\r\n" +
        "    PRIMARY KEY ([OffersId], [ItemId]));";
        /// <summary>
        /// 儲存優惠商品，可同時使用優惠(EX:買1送1)
        /// </summary>
        public const string cOffersCombo =
        "CREATE TABLE IF NOT EXISTS [cOffersCombo] (\r\n" +
        "    [OffersId] TEXT NOT NULL,\r\n" +
        "    [ItemId] TEXT NOT NULL,\r\n" +
        "    [Quantity] REAL DEFAULT 1 NOT NULL,\r\n" +
        "    PRIMARY KEY ([OffersId], [ItemId]));";
        /// <summary>
        /// 儲存限制可選擇的產品(會員等級)
        /// </summary>
        public const string cUseLimit = 
        "CREATE TABLE IF NOT EXISTS [cUseLimit] (\r\n" +
        "    [ItemId] Uniqueidentifier NOT NULL,\r\n" +
        "	[MemberType] Integer NOT NULL,\r\n" +
        "	[UserId] Uniqueidentifier NOT NULL,\r\n" +
        "    PRIMARY KEY ([ItemId]));";
        /// <summary>
        /// 標記表(GenMarkV2)
        /// </summary>
        public const string GenMarkV2 =
        "CREATE TABLE IF NOT EXISTS [GenMarkV2]\r\n" +
        "    ([MarkDate] Integer NOT NULL,[MarkNumber] Integer NOT NULL,\r\n" +
        "    Primary Key ([MarkDate],[MarkNumber]));"; 

        /// <summary>
        /// The struct has only const members, so an instance carries no state and the SQL is read
        /// through the type name.
        /// </summary>
        public CreateTableSQL()
        {
        }
    }
    #endregion
    #region 結構體 - AlterColumnSQL
    /// <summary>
    /// Holds the ALTER statements that add the same four cReceipt columns the
    /// CreateTableSQL.cReceipt statement already declares. They are run by steps 4 and 5 for
    /// databases whose cReceipt was created without those columns.
    /// </summary>
    public struct AlterColumnSQL
    {
        /// <summary>
        /// 開結線上銷貨單旗標
        /// </summary>
        public const string
        cReceipt_rCheckout =
        "ALTER TABLE cReceipt ADD COLUMN rCheckout INT DEFAULT 0";
        /// <summary>
        /// 結線上銷貨單時間
        /// </summary>
        public const string
        cReceipt_rCheckoutTime =
        "ALTER TABLE cReceipt ADD COLUMN rCheckoutTime datetime";
        /// <summary>
        /// 業務標記品項
        /// </summary>
        public const string
        cReceipt_rMark =
        "ALTER TABLE cReceipt ADD COLUMN rMark INT DEFAULT 0";
        /// <summary>
        /// 業務取消銷貨單
        /// </summary>
        public const string
        cReceipt_rCancel =
        "ALTER TABLE cReceipt ADD COLUMN rCancel INT DEFAULT 0";
    }
    #endregion
    #region 結構體 - CreateViewSQL
    /// <summary>
    /// The cItems view keeps each cItem row whose updated value equals the largest updated value
    /// for its OrgId. The max compares the TEXT values as strings. For example, if OrgId A has rows
    /// with updated "1" and "3", only the "3" row is kept. If two rows for A both have "3", both
    /// are kept.
    /// </summary>
    public struct CreateViewSQL
    {
        /// <summary>
        /// 時光產品的最後修改
        /// </summary>
        public const string cItems =
        "CREATE VIEW IF NOT EXISTS cItems AS\r\n" +
        "select * from cItem t1\r\n" +
        "where EXISTS (\r\n" +
        "	select * from (\r\n" +
        "		select OrgId,max(updated) updated from cItem group by OrgId) t2 \r\n" +
        "	where t1.OrgId = t2.OrgId \r\n" +
        "	and t1.updated = t2.updated)";
    }
    #endregion
    #region 檢查資料庫版本號 - CheckDBSchema
    /// <summary>
    /// Public entry point that runs the upgrade chain against this instance's own database object.
    /// </summary>
    public void CheckDBSchema()
    {
        // The upgrade steps called from the chain use the member DBBase, not this argument.
        CheckDbVersion(DBBase);
    }
    #endregion
    #region 檢查資料庫版本號並升級 - CheckDbVersion
    /// <summary>
    /// 如果目前資料庫版本號低於vPOS使用的設定，則協助更新到目前版本。
    /// </summary>
    protected override void CheckDbVersion(IDataBase DBBase)
    {
        //0 to 1
        if (DataBaseVersion == "0")
        {
            // The checks are separate ifs rather than else-if, so a later step can run in the same
            // call once DataBaseVersion reads the value set by the step before. Tracing from "2":
            // steps 0 and 1 are skipped, step 3 runs, and the version moves to "3", so step 4 is
            // tried next. If a step returns false, the version stays where it was, the later
            // checks no longer match, and the next call retries that same step.
            if (UpgradeToVersion1())
            {
                UpgradeDataBaseVersion("1");
            }
        }
        //1 to 2
        if (DataBaseVersion == "1")
        {
            if (UpgradeToVersion2())
            {
                UpgradeDataBaseVersion("2");
            }
        }
        //2 to 3
        if (DataBaseVersion == "2")
        {
            if (UpgradeToVersion3())
            {
                UpgradeDataBaseVersion("3");
            }
        }
        //3 to 4
        if (DataBaseVersion == "3")
        {
            if (UpgradeToVersion4())
            {
                UpgradeDataBaseVersion("4");
            }
        }
        //4 to 5
        if (DataBaseVersion == "4") {
            // This is the last step, so a database already at "5" or any other value passes
            // through without a change.
            if (UpgradeToVersion5())
                UpgradeDataBaseVersion("5");
        }
    }
    #endregion
    #region 升級到版本 1 - UpgradeToVersion1

    /// <summary>
    /// Step 1 builds the base schema: sixteen tables followed by the cItems view, which is run
    /// through CreateTable like the tables.
    /// </summary>
    private bool UpgradeToVersion1()
    {
        // Starts false, so an exception thrown before the assignment completes also reports
        // failure and leaves the version at "0".
        bool Result = false;
        // Uses the non-short-circuit & so that a failed statement does not stop the later ones
        // from being attempted; on a retry the IF NOT EXISTS clauses skip whatever was already
        // created.
        try
        {
            // Result is true only when every statement ran, so a failed one keeps the version.
            Result = CreateTable(CreateTableSQL.cStoreSafe)
                & CreateTable(CreateTableSQL.cItem)
                & CreateTable(CreateTableSQL.cStore)
                & CreateTable(CreateTableSQL.cUnit)
                & CreateTable(CreateTableSQL.cUnitMember)
                & CreateTable(CreateTableSQL.cReceipt)
                & CreateTable(CreateTableSQL.cReceiptDetail)
                & CreateTable(CreateTableSQL.cReceiptDetailSub)
                & CreateTable(CreateTableSQL.cItemOptional)
                & CreateTable(CreateTableSQL.cItemPoint)
                & CreateTable(CreateTableSQL.cPointUse)
                & CreateTable(CreateTableSQL.cOffersComboSwap)
                & CreateTable(CreateTableSQL.cOffersLevel)
                & CreateTable(CreateTableSQL.cOffers)
                & CreateTable(CreateTableSQL.cOffersItem)
                & CreateTable(CreateTableSQL.cOffersCombo)
                // 建立視圖
                & CreateTable(CreateViewSQL.cItems);
        }
        catch (System.Exception)
        {
        }
        // A false result makes CheckDbVersion stop the whole chain at version "0".
        return Result;

    }
    #endregion
    #region 升級到版本 2 - UpgradeToVersion2

    /// <summary>
    /// 表USeLimit
    /// </summary>
    private bool UpgradeToVersion2() {
        bool Result = false;
        try
        {
            // Adds the cUseLimit table, which is not part of the step-1 set. A database moving up
            // from "1" gets it here.
            Result = CreateTable(CreateTableSQL.cUseLimit);
        }
        catch (System.Exception)
        {
        }
        // False keeps the version at "1" until a later call succeeds.
        return Result;
    }
    #endregion
    #region 升級到版本 3 - UpgradeToVersion3

    private bool UpgradeToVersion3() {
        bool Result = false;
        try
        {
            // Adds the GenMarkV2 table, whose rows are keyed on the pair of MarkDate and
            // MarkNumber.
            Result = CreateTable(CreateTableSQL.GenMarkV2);
        }
        catch (System.Exception)
        {
        }
        // False keeps the version at "2".
        return Result;
    }
    #endregion
    #region 升級到版本 4 - UpgradeToVersion4
    private bool UpgradeToVersion4() {
        bool Result = false;
        try
        {
            // The results of the two ALTERs are discarded, so a database that already has the
            // columns and one that just gained them both pass on to the check below.
            CreateTable(AlterColumnSQL.cReceipt_rCheckout);
            CreateTable(AlterColumnSQL.cReceipt_rCheckoutTime);
            // An ALTER fails when its column is already there, as in a cReceipt made by step 1,
            // so the step is done once both columns can be read; else this throws.
            DBBase.SelectText = "SELECT rCheckout, rCheckoutTime FROM cReceipt LIMIT 0";
            // LIMIT 0 returns no row, so the scalar value is never used; the call matters only
            // because it fails when a named column is missing.
            DBBase.ExecuteScalar();
            // This line is reached only when the select did not throw, which means both columns
            // exist.
            Result = true;
        }
        catch (System.Exception)
        {
        }
        // False keeps the version at "3", and the ALTERs are tried again on the next call.
        return Result;
    }
    #endregion
    #region 升級到版本 5 - UpgradeToVersion5
    private bool UpgradeToVersion5()
    {
        bool Result = false;
        try
        {
            // As in step 4, the ALTER results are ignored, and success depends only on the column
            // check that follows.
            CreateTable(AlterColumnSQL.cReceipt_rMark);
            CreateTable(AlterColumnSQL.cReceipt_rCancel);
            // An ALTER fails when its column is already there, as in a cReceipt made by step 1,
            // so the step is done once both columns can be read; else this throws.
            DBBase.SelectText = "SELECT rMark, rCancel FROM cReceipt LIMIT 0";
            // The select names both new columns, so a database that gained only one of them still
            // fails this step.
            DBBase.ExecuteScalar();
            Result = true;
        }
        catch (System.Exception)
        {
        }
        // False keeps the version at "4".
        return Result;
    }
    #endregion
    #region 插入預設資料1 - InsertDefaultData1
    
    /// <summary>
    /// Opens a transaction on DBBase and ends it with Commit when Result is true and with Rollback
    /// otherwise, then returns Result.
    /// </summary>
    private bool InsertDefaultData1()
    {
        bool Result = false;
        // Clears the statement text left behind by an earlier CreateTable call.
        DBBase.UpDateText = "";
        try
        {
            // A failure to open the transaction is caught here, and the Rollback branch below
            // still runs.
            DBBase.BeginTransaction();
        }
        catch
        {
            Result = false;
        }
        // The choice between Commit and Rollback depends only on Result at this point.
        if (Result)
        {
            DBBase.Commit();
        }
        else
        {
            DBBase.Rollback();
        }
        return Result;
    }
    #endregion

    #region  #========== 共用函數 ========== #
    /// <summary>
    /// Runs one statement of any kind, including CREATE, ALTER or CREATE VIEW, and reports success
    /// as a bool instead of throwing. Callers use that bool to decide whether to move the version
    /// up.
    /// </summary>
    private bool CreateTable(string CreateTableSql)
    {
        try
        {
            // UpDateText is state shared on DBBase, so this text replaces whatever statement was
            // set before.
            DBBase.UpDateText = CreateTableSql;
            DBBase.ExecuteNonQuery();
            // True only means the statement ran without an exception; rows and schema are not
            // checked.
            return true;
        }
        catch
        {
            // Every exception, including an ALTER on a column that already exists, ends up here as
            // false.
            return false;
        }
    }
    #endregion
}
