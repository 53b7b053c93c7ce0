using System;

namespace SolvoRio.SolvoLia.Donation_BaseClass
{
    /// <summary>Table Batch: a book holder's batch number for a month and book.</summary>
    public class Batch_BaseClass : Trx_BaseClass<Batch_BaseClass.Entity_FieldName>
    {
        public Batch_BaseClass() : base("Batch") { }

        public class Entity_FieldName
        {
            public int ID, Batch_No, Month, Year;
            public string BH_MemID, Book_No, Status;
            public DateTime? Created_Date;
        }
    }
}
