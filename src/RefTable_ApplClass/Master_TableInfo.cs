/*
 * Holds DataSet table names as constants, so the code that fills a table and the code that reads
 * it use one spelling.
 */
namespace SolvoRio.DonationSys.RefTable_ApplClass
{
    public static class Master_TableInfo
    {
        /// <summary>The DataSet tables RefTable_LoadTables fills.</summary>
        public static class TableName
        {
            public const string Member_PersonalProfile = "Member_PersonalProfile", FundCode = "FundCode";
        }
    }
}
