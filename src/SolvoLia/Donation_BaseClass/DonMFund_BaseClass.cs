/*
 * Passes "DonMFund" to the Trx_BaseClass constructor and supplies Entity_FieldName, a batch's
 * total to one fund, as its type argument. CalcDonMFund_Amt recomputes that total from DonFund.
 */
using System;

namespace SolvoRio.SolvoLia.Donation_BaseClass
{
    /// <summary>Table DonMFund: a batch's total to one fund.</summary>
    public class DonMFund_BaseClass : Trx_BaseClass<DonMFund_BaseClass.Entity_FieldName>
    {
        public DonMFund_BaseClass() : base("DonMFund") { }

        public class Entity_FieldName
        {
            public int ID, Batch_No;
            public short Month_ID;
            public string Branch_ID, BookHolder_MemberID, Book_No, Fund_Code, Fund_Desc, Month_Remark, Tax, Year_ID;
            public decimal Fund_Amt;
            public bool FromWeb;
            public DateTime? LastUpdate;
        }
    }
}
