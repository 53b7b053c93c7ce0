/*
 * Declares a class that inherits everything from Web_DocAttachments_BaseClass and adds nothing.
 */
namespace SolvoRio.SolvoLia.Donation_BaseClass
{
    public class Web_DocAttachments_TrxDBClass : Web_DocAttachments_BaseClass { }
}
