/*
 * Maps dbo.Web_Amend_Request. Each row carries a donor's changed profile fields for a book holder,
 * together with remarks about the amendment, keyed by a database-generated ID.
 */
using System;
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.Web_Amend_Request")]
    public class Web_Amend_Request
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        /// <summary>
        /// The fields from Name to Print_Receipt share their names with Member_PersonalProfile
        /// columns, so their values can be matched column by column.
        /// </summary>
        [Column] public string BookHolder_MemberID { get; set; }
        [Column] public string Donor_MemberID { get; set; }
        [Column] public string Branch_ID { get; set; }
        [Column] public string Name { get; set; }
        [Column] public string ChineseName { get; set; }
        [Column] public string IC_No { get; set; }
        [Column] public string Address1 { get; set; }
        [Column] public string Address2 { get; set; }
        [Column] public string Address3 { get; set; }
        [Column] public string Post_Code { get; set; }
        [Column] public string City { get; set; }
        [Column] public string State { get; set; }
        [Column] public string Country { get; set; }
        [Column] public string Mobile { get; set; }
        [Column] public string Email { get; set; }
        [Column] public string Tel { get; set; }
        [Column] public string Tel_No_O { get; set; }
        [Column] public string Fax { get; set; }
        [Column] public string Remark { get; set; }
        [Column] public string Donor_Type { get; set; }
        [Column] public string Print_Receipt { get; set; }
        /// <summary>
        /// Nullable flag, so null, false and true are three distinct stored states.
        /// Collector_Remark holds its free-text note.
        /// </summary>
        [Column] public bool? Collector { get; set; }
        [Column] public string Collector_Remark { get; set; }
        [Column] public string Amendment_Remark { get; set; }
        /// <summary>
        /// Nullable and not generated by the database, so it is stored as NULL unless the creating
        /// code sets it.
        /// </summary>
        [Column(DbType = "DateTime")] public DateTime? Created_Date { get; set; }
    }
}
