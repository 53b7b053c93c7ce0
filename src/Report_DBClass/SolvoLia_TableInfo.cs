namespace SolvoRio.DonationSys.Report_DBClass
{
    /// <summary>
    /// The DataSet tables the receipt loaders fill, as the receipt screens name them; the donor's
    /// fund lines of a receipt go into "dFund".
    /// </summary>
    public static class SolvoLia_TableInfo
    {
        public const string Receipt = "receipt", DonDiscrepancy = "DonDiscrepancy", DonDtl = "DonDtl", DonFund = "dFund",
            DonMFund = "DonMFund", DonMas = "DonMas";
    }
}
