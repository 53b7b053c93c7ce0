/*
 * Maps dbo.TableID, a list of typed codes. TYPE and CODE together form the key, so one code may
 * recur under different types.
 */
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.TableID")]
    public class TableID
    {
        [Column(IsPrimaryKey = true)] public string TYPE { get; set; }
        [Column(IsPrimaryKey = true)] public string CODE { get; set; }
        [Column] public string DESCRIPTION { get; set; }
    }
}
