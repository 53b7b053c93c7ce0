using System.Data;
using SolvoRio.Library.DBLayer;

namespace SolvoRio.DonationSys.RefTable_ApplClass
{
    /// <summary>Loads reference lists into a DataSet, each into its Master_TableInfo table; false when the load fails.</summary>
    public static class RefTable_LoadTables
    {
        /// <summary>The donors of the book holder's group, as the member lookups show them.</summary>
        public static bool Donor_MemberList_byBookHolder(string holderID, DBMethods db, ref DataSet ds)
        {
            return db.Fill(ds, Master_TableInfo.TableName.Member_PersonalProfile, "SELECT g.Donor_MemberID AS MemberID, p.Name, p.ChineseName AS Chinese_Name"
                + " FROM MemberGroupItm g JOIN Member_PersonalProfile p ON p.MemberID = g.Donor_MemberID WHERE g.BookHolder_MemberID = @p0 ORDER BY g.Donor_MemberID", holderID);
        }

        public static bool FundCode(DBMethods db, ref DataSet ds)
        {
            return db.Fill(ds, Master_TableInfo.TableName.FundCode, "SELECT CODE, DESCRIPTION, IS_TAXEXEMPTION, CODE + '  -  ' + DESCRIPTION AS ReturnValue FROM FundCode ORDER BY CODE");
        }
    }
}
