namespace SolvoRio.DonationSys.WebManagement
{
    /// <summary>The keys of a bank-in slip that ViewDonInfo deletes.</summary>
    public class ct
    {
        public string bookowner;
        public string batchno;
        public int ID;
    }
}
