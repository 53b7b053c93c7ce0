namespace SolvoRio.SolvoLia.Donation_BaseClass
{
    /// <summary>Table DonDiscrepancy: the book holder's balance of amounts banked in less amounts entered.</summary>
    public class DonDiscrepancy_BaseClass : Trx_BaseClass<DonDiscrepancy_BaseClass.Entity_FieldName>
    {
        public DonDiscrepancy_BaseClass() : base("DonDiscrepancy") { }

        public class Entity_FieldName
        {
            public int ID;
            public string BookHolder_MemberID, Download_Status, Branch_ID;
            public decimal Amount;
        }
    }
}
