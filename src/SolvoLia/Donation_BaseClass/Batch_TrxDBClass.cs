/*
 * Gives Batch_BaseClass a concrete name with no added members.
 */
namespace SolvoRio.SolvoLia.Donation_BaseClass
{
    public class Batch_TrxDBClass : Batch_BaseClass { }
}
