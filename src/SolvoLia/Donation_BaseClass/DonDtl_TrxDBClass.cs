/*
 * Gives DonDtl_BaseClass a concrete name with no added members.
 */
namespace SolvoRio.SolvoLia.Donation_BaseClass
{
    public class DonDtl_TrxDBClass : DonDtl_BaseClass { }
}
