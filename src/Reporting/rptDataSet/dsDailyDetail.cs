/*
 * Declares a class that holds no fields and does nothing when constructed.
 */
using System.Data.SqlClient;
using System.Security;
using System.Windows.Forms;

namespace SolvoRio.DonationSys.Reporting.rptDataSet
{
    public class dsDailyDetail
    {
        public dsDailyDetail()
        {
        }
    }
}
