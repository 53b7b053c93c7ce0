/*
 * Maps dbo.Web_UserProfile, a member's web user record, with its type, category, status, branch
 * and flags. The key is MemberID, which the database does not generate.
 */
using System;
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.Web_UserProfile")]
    public class Web_UserProfile
    {
        [Column(IsPrimaryKey = true)] public string MemberID { get; set; }
        [Column] public string UserID { get; set; }
        [Column] public string UserName { get; set; }
        [Column] public string ChineseName { get; set; }
        [Column] public string Password { get; set; }
        [Column] public string NRIC { get; set; }
        [Column] public string UserType { get; set; }
        [Column] public string UserCategory { get; set; }
        [Column] public string Status { get; set; }
        [Column] public string Branch_ID { get; set; }
        /// <summary>
        /// The flags and both dates are nullable, so null must be handled apart from false or a set
        /// date.
        /// </summary>
        [Column] public bool? isBookHolder { get; set; }
        [Column] public bool? isTerminated { get; set; }
        [Column(DbType = "DateTime")] public DateTime? ExpiryDate { get; set; }
        [Column(DbType = "DateTime")] public DateTime? CreatedDate { get; set; }
    }
}
