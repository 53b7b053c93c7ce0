using System.Data;
using SolvoRio.DonationSys.DBSystem_ApplClass;
using SolvoRio.Library.DBLayer;

namespace SolvoRio.Library_Resources
{
    /// <summary>
    /// The key of the record a table class saves. A value type: forms declare it without creating
    /// it and set its members before use.
    /// </summary>
    public struct Appl_TableKey
    {
        /// <summary>"NEW" or "EDIT".</summary>
        public string EntryMode;
        /// <summary>The record's ID.</summary>
        public string Job_No;
        /// <summary>The record's code (fund code, batch number, member ID).</summary>
        public string CodeID;
        /// <summary>The record's running number (receipt number, ID).</summary>
        public string Rec_Counter;
        public string BranchID;
        public string TableKey1;

        /// <summary>A new DataSet with a DBMethods on the SolvoLia database.</summary>
        public static DBConnect_Value Get_DBConnect_Global()
        {
            DBMethods access = new DBMethods();
            System_DBConnect.DonationDB_Tables(ref access);
            return new DBConnect_Value { DBDataset = new DataSet(), DBConnect = access };
        }
    }
}
