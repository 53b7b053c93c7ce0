/*
 * Gives DonMas_BaseClass a concrete name with no added members.
 */
namespace SolvoRio.SolvoLia.Donation_BaseClass
{
    public class DonMas_TrxDBClass : DonMas_BaseClass { }
}
