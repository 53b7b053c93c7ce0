/*
 * Passes "Amend_Receipt" to the Trx_BaseClass constructor and supplies Entity_FieldName, the
 * fields of one amendment record, as its type argument.
 */
using System;
using SolvoRio.SolvoLia.Donation_BaseClass;

namespace SolvoRio.DonationSys.Report_DBClass
{
    /// <summary>Table Amend_Receipt: the log of a receipt's amendments.</summary>
    public class Amend_Receipt_BaseClass : Trx_BaseClass<Amend_Receipt_BaseClass.Entity_FieldName>
    {
        public Amend_Receipt_BaseClass() : base("Amend_Receipt") { }

        public class Entity_FieldName
        {
            public int ID;
            public string Receipt_No, NewReceipt_No, Batch_No, Fund_Code, Amended_For, Amended_By, Branch_ID;
            /// <summary>
            /// Amended_Amount and the Is_Change flags are value types, so Amended_Date is the only
            /// field that can be null.
            /// </summary>
            public decimal Amended_Amount;
            public bool Is_ChangeDonor, Is_ChangeDonorDtl, Is_ChangeFundAmt, Is_ChangeFundCode;
            public DateTime? Amended_Date;
        }
    }
}
