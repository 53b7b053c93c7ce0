using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace SolvoRio.DonationSys.MemberManagement
{
    /// <summary>
    /// Binds a table to a lookup: the value is the code or ID the callers read from EditValue,
    /// the text shown is the table's ReturnValue ("code  -  description") where it has one.
    /// </summary>
    public static class SetLookupEditor
    {
        public static void MemberID(LookUpEdit look, ref DataTable dt)
        { Bind(look, dt, "MemberID", "MemberID", "MemberID", "Member ID", "Name", "Name", "Chinese_Name", "Chinese Name"); }

        /// <summary>Shows the ID (copied as text to the joint member ID); searching goes by the name.</summary>
        public static void MemberID_WithName(LookUpEdit look, ref DataTable dt)
        { Bind(look, dt, "MemberID", "MemberID", "MemberID", "Member ID", "Name", "Name", "Chinese_Name", "Chinese Name"); }

        public static void LookMemberID(LookUpEdit look, ref DataTable dt)
        { Bind(look, dt, "MemberID", "MemberID", "MemberID", "Member ID", "Name", "Name", "Chinese_Name", "Chinese Name"); }

        public static void LookBatchNo(LookUpEdit look, ref DataTable dt)
        { Bind(look, dt, "Batch_No", "Batch_No", "Batch_No", "Batch No"); }

        public static void LookFundCode(LookUpEdit look, ref DataTable dt)
        { Bind(look, dt, "CODE", "ReturnValue", "CODE", "Fund Code", "DESCRIPTION", "Description"); }

        public static void LookBranchCode(LookUpEdit look, ref DataTable dt)
        { Bind(look, dt, "Code", "ReturnValue", "Code", "Code", "Description", "Description"); }

        public static void Country(LookUpEdit look, ref DataTable dt) { Bind(look, dt, "Country", "Country", "Country", "Country"); }

        public static void State(LookUpEdit look, ref DataTable dt) { Bind(look, dt, "State", "State", "State", "State"); }

        public static void City(LookUpEdit look, ref DataTable dt) { Bind(look, dt, "City", "City", "City", "City"); }

        public static void TableID(LookUpEdit look, ref DataTable dt)
        { Bind(look, dt, "CODE", "CODE_DESCRIPTION", "CODE", "Code", "CODE_DESCRIPTION", "Description"); }

        /// <summary>columns: field name, caption, field name, caption, ...</summary>
        static void Bind(LookUpEdit look, DataTable dt, string value, string display, params string[] columns)
        {
            var p = look.Properties;
            p.Columns.Clear();
            for (int i = 0; i < columns.Length; i += 2) p.Columns.Add(new LookUpColumnInfo(columns[i], columns[i + 1], 20));
            p.ValueMember = value;
            p.DisplayMember = dt.Columns.Contains(display) ? display : value;
            p.NullText = "";
            p.DataSource = dt;
        }
    }
}
