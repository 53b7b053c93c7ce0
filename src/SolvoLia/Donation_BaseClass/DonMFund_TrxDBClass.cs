/*
 * Gives DonMFund_BaseClass a concrete name with no added members.
 */
namespace SolvoRio.SolvoLia.Donation_BaseClass
{
    public class DonMFund_TrxDBClass : DonMFund_BaseClass { }
}
