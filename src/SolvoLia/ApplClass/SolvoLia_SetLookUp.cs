/*
 * Each method loads one reference table into db.DBDataset and, only when that load succeeds, hands
 * the named DataTable to the matching SetLookupEditor method. A failed load returns early and
 * leaves the editor as it was.
 */
using System.Data;
using DevExpress.XtraEditors;
using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.Library_Resources;
using SolvoRio.SolvoLia.Donation_BaseClass;

namespace SolvoRio.SolvoLia.ApplClass
{
    /// <summary>Fills the reference lookups (payment types, banks, fund codes, branches) from the database.</summary>
    public static class SolvoLia_SetLookUp
    {
        /// <summary>
        /// Payment types and banks are both TableID rows, told apart by the TYPE code passed here.
        /// </summary>
        public static void PaymentType(LookUpEdit look, ref DBConnect_Value db) { TableID(look, ref db, "PaymentType", "PT"); }

        public static void BankID(LookUpEdit look, ref DBConnect_Value db) { TableID(look, ref db, "BankID", "BC"); }

        public static void FundCode(LookUpEdit look, ref DBConnect_Value db)
        {
            // A single space as the clause adds no filter, so every fund code loads, ordered by
            // code.
            if (!Donation_GetTableRecord.Load_FundCode(" ", ref db)) return;
            DataTable dt = db.DBDataset.Tables["FundCode"];
            SetLookupEditor.LookFundCode(look, ref dt);
        }

        public static void Branch(LookUpEdit look, ref DBConnect_Value db)
        {
            if (!db.DBConnect.Fill(db.DBDataset, "Branch", "SELECT Code, Description, Code + '  -  ' + Description AS ReturnValue FROM Branch ORDER BY Code")) return;
            DataTable dt = db.DBDataset.Tables["Branch"];
            SetLookupEditor.LookBranchCode(look, ref dt);
        }

        /// <summary>The codes of one type of TableID.</summary>
        static void TableID(LookUpEdit look, ref DBConnect_Value db, string table, string type)
        {
            // The table argument names the DataSet table the rows land in and is read back on the
            // next line, while type is bound to @p0.
            if (!db.DBConnect.Fill(db.DBDataset, table, "SELECT CODE, DESCRIPTION, CODE + ' - ' + DESCRIPTION AS CODE_DESCRIPTION FROM TableID WHERE TYPE = @p0 ORDER BY CODE", type)) return;
            DataTable dt = db.DBDataset.Tables[table];
            SetLookupEditor.TableID(look, ref dt);
        }
    }
}
