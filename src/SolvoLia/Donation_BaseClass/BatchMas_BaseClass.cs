/*
 * Passes "BatchMas" to the Trx_BaseClass constructor and supplies Entity_FieldName, the columns of
 * one batch row, as its type argument.
 */
using System;

namespace SolvoRio.SolvoLia.Donation_BaseClass
{
    /// <summary>Table BatchMas: the batch master of a book holder's batch.</summary>
    public class BatchMas_BaseClass : Trx_BaseClass<BatchMas_BaseClass.Entity_FieldName>
    {
        public BatchMas_BaseClass() : base("BatchMas") { }

        public class Entity_FieldName
        {
            public int ID, Batch_No;
            public short Month_ID;
            public string Branch_ID, Book_No, Book_Owner, OwnerName, OwnerCName, Year_ID;
            public decimal Amount, Batch_Amt;
            /// <summary>
            /// Only these three dates may be null, since the amounts and numbers are value types.
            /// </summary>
            public DateTime? Donation_Date, Batch_Date, Last_Update;
        }
    }
}
