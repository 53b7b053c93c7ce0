/*
 * Gives Receipt_BaseClass a concrete name without adding members.
 */
namespace SolvoRio.DonationSys.Report_DBClass
{
    public class Receipt_TrxDBClass : Receipt_BaseClass { }
}
