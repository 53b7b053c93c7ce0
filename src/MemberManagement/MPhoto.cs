/*
 * Maps dbo.MPhoto, one photo for each MemberID key.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.MPhoto")]
    public class MPhoto
    {
        [Column(IsPrimaryKey = true)] public string MemberID { get; set; }
        /// <summary>
        /// The photo is never compared in update checks, so a concurrent change to it raises no
        /// conflict.
        /// </summary>
        [Column(DbType = "VarBinary(MAX)", UpdateCheck = UpdateCheck.Never)] public Binary Photo { get; set; }
    }
}
