/*
 * Maps one row of dbo.MemberGroupHdr, recording a BookHolder_MemberID, Group_No and Branch_ID with
 * creation and last-update dates under a database-generated key.
 */
using System;
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.MemberGroupHdr")]
    public class MemberGroupHdr
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string BookHolder_MemberID { get; set; }
        [Column(DbType = "DateTime")] public DateTime? Created_Date { get; set; }
        [Column(DbType = "DateTime")] public DateTime? LastUpdate_Date { get; set; }
        /// <summary>
        /// Active is a string rather than a bool, so this mapping does not fix its accepted values.
        /// </summary>
        [Column] public string Active { get; set; }
        [Column] public string Group_No { get; set; }
        [Column] public string Branch_ID { get; set; }
    }
}
