/*
 * Passes "DonMas" to the Trx_BaseClass constructor and supplies Entity_FieldName, the header of a
 * book holder's batch, as its type argument.
 */
using System;

namespace SolvoRio.SolvoLia.Donation_BaseClass
{
    /// <summary>Table DonMas: the donation master of a book holder's batch.</summary>
    public class DonMas_BaseClass : Trx_BaseClass<DonMas_BaseClass.Entity_FieldName>
    {
        public DonMas_BaseClass() : base("DonMas") { }

        public class Entity_FieldName
        {
            public int ID, Batch_No;
            /// <summary>
            /// Year_ID is a short here, while the other classes in this code hold it as a string.
            /// </summary>
            public short Month_ID, Year_ID;
            public string Branch_ID, Group_No, Book_No, BookHolder_MemberID, Book_Owner, OwnerName, Status;
            public decimal Amount, Batch_Amt;
            public bool FromWeb;
            public DateTime? Donation_Date, Batch_Date, Last_Update, SubmittedDate;
        }
    }
}
