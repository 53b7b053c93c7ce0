/*
 * Gives the Amend_Receipt table class a concrete name with no added members.
 */
namespace SolvoRio.DonationSys.Report_DBClass
{
    public class Amend_Receipt_TrxDBClass : Amend_Receipt_BaseClass { }
}
