/*
 * Passes "DonFund" to the Trx_BaseClass constructor and supplies Entity_FieldName as its type
 * argument. Its rows are the fund lines that most Donation_GetTableRecord sums add up.
 */
using System;

namespace SolvoRio.SolvoLia.Donation_BaseClass
{
    /// <summary>Table DonFund: one donor's amount to one fund in a batch.</summary>
    public class DonFund_BaseClass : Trx_BaseClass<DonFund_BaseClass.Entity_FieldName>
    {
        public DonFund_BaseClass() : base("DonFund") { }

        public class Entity_FieldName
        {
            public int ID, Batch_No;
            public short Month_ID;
            public string Branch_ID, Donor_MemberID, BookHolder_MemberID, Fund_Code, Fund_Desc, Tax, Remark, Year_ID;
            public decimal Amount;
            public bool FromWeb;
            public DateTime? LastUpdate;
        }
    }
}
