namespace SolvoRio.DonationSys.Report_DBClass
{
    /// <summary>The receipt being amended: the context the donor changes of AmendReceipt_BaseClass work on.</summary>
    public static class AmendReceipt_Key
    {
        public static string Batch_No, BookHolder_ID, Receipt_No, Branch_ID, Donor_MemberID, Month_ID, Year_ID;
    }
}
