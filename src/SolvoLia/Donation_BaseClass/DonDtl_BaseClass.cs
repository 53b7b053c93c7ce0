/*
 * Passes "DonDtl" to the Trx_BaseClass constructor and supplies Entity_FieldName, one donor line
 * of a batch, as its type argument.
 */
using System;

namespace SolvoRio.SolvoLia.Donation_BaseClass
{
    /// <summary>Table DonDtl: one donor's total in a batch.</summary>
    public class DonDtl_BaseClass : Trx_BaseClass<DonDtl_BaseClass.Entity_FieldName>
    {
        public DonDtl_BaseClass() : base("DonDtl") { }

        public class Entity_FieldName
        {
            public int ID, Batch_No;
            public short Month_ID;
            public string Branch_ID, Donor_MemberID, BookHolder_MemberID, Remark, Name, ChineseName, Year_ID;
            public decimal Amount;
            /// <summary>
            /// The same FromWeb column that the Edit details query in Donation_GetTableRecord reads
            /// back from DonDtl.
            /// </summary>
            public bool FromWeb;
            public DateTime? LastUpdate;
        }
    }
}
