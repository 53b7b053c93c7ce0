/*
 * Gives DonDiscrepancy_BaseClass a concrete name with no added members.
 */
namespace SolvoRio.SolvoLia.Donation_BaseClass
{
    public class DonDiscrepancy_TrxDBClass : DonDiscrepancy_BaseClass { }
}
