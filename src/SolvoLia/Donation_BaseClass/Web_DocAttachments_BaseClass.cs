using System;

namespace SolvoRio.SolvoLia.Donation_BaseClass
{
    /// <summary>Table Web_DocAttachments: a bank-in slip or cheque of a book holder's batch, with its file.</summary>
    public class Web_DocAttachments_BaseClass : Trx_BaseClass<Web_DocAttachments_BaseClass.Entity_FieldName>
    {
        public Web_DocAttachments_BaseClass() : base("Web_DocAttachments") { }

        public class Entity_FieldName
        {
            public int ID, Batch_No;
            public short Month_ID;
            public string Book_Owner, Remark, Year_ID, Type, Doc_No, Bank_ID, Branch_ID, FileType;
            public decimal Amount;
            public DateTime? BankIn_DateTime;
            public byte[] Attachments;
        }
    }
}
