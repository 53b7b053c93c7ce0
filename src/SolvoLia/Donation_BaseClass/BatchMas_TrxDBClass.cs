/*
 * Gives BatchMas_BaseClass a concrete name with no added members.
 */
namespace SolvoRio.SolvoLia.Donation_BaseClass
{
    public class BatchMas_TrxDBClass : BatchMas_BaseClass { }
}
