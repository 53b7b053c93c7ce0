using System;
using SolvoRio.SolvoLia.Donation_BaseClass;

namespace SolvoRio.DonationSys.Report_DBClass
{
    /// <summary>Table Receipt: a donor's receipt for a batch, one for tax-exempt funds and one for the others.</summary>
    public class Receipt_BaseClass : Trx_BaseClass<Receipt_BaseClass.Entity_FieldName>
    {
        public Receipt_BaseClass() : base("Receipt", "ReceiptNo") { }

        public class Entity_FieldName
        {
            public string ReceiptNo, BookHolder_MemberID, Donor_MemberID, Generated_By, IC_No, Name, Branch_ID;
            public int Batch_No, Printed_Counter;
            public decimal Amount;
            public bool IS_TAXEXEMPTION;
            public DateTime? Generated_Date;
        }
    }
}
