/*
 * Gives DonFund_BaseClass a concrete name with no added members.
 */
namespace SolvoRio.SolvoLia.Donation_BaseClass
{
    public class DonFund_TrxDBClass : DonFund_BaseClass { }
}
