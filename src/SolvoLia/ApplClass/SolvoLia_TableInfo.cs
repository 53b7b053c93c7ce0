namespace SolvoRio.SolvoLia.ApplClass
{
    public static class SolvoLia_TableInfo
    {
        /// <summary>The database tables' names, also the names of the DataSet tables they are loaded into.</summary>
        public static class TableName
        {
            public const string Member_PersonalProfile = "Member_PersonalProfile", DonDiscrepancy = "DonDiscrepancy",
                Web_DocAttachments = "Web_DocAttachments", DonFund = "DonFund", DonMFund = "DonMFund", DonDtl = "DonDtl",
                DonMas = "DonMas", BatchMas = "BatchMas", Batch = "Batch", MemberGroupHdr = "MemberGroupHdr",
                MemberGroupItm = "MemberGroupItm";
        }
    }
}
