/*
 * Maps each row of dbo.Member_PersonalProfile to one object through LINQ to SQL attributes, with
 * one property per column of the same name. It is the same table that Donation_GetTableRecord
 * queries by MemberID.
 */
using System;
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    [Table(Name = "dbo.Member_PersonalProfile")]
    public class Member_PersonalProfile
    {
        /// <summary>
        /// MemberID alone is the key LINQ to SQL uses to track and update a row. The database does
        /// not generate it, so an insert must set it.
        /// </summary>
        [Column(IsPrimaryKey = true)] public string MemberID { get; set; }
        [Column] public string Name { get; set; }
        [Column] public string ChineseName { get; set; }
        [Column] public string IC_No { get; set; }
        [Column] public string IDType_ID { get; set; }
        [Column] public string MemberType { get; set; }
        /// <summary>
        /// Nullable, so a member with no date of birth still loads. The DbType gives LINQ to SQL
        /// the column's SQL type.
        /// </summary>
        [Column(DbType = "DateTime")] public DateTime? DOB { get; set; }
        [Column] public string Sex { get; set; }
        [Column] public string Marital_Status { get; set; }
        [Column] public string Status { get; set; }
        [Column] public string Address1 { get; set; }
        [Column] public string Address2 { get; set; }
        [Column] public string Address3 { get; set; }
        [Column] public string Post_Code { get; set; }
        [Column] public string City { get; set; }
        [Column] public string State { get; set; }
        [Column] public string Country { get; set; }
        [Column] public string Tel { get; set; }
        [Column] public string Fax { get; set; }
        [Column] public string Tel_No_O { get; set; }
        [Column] public string Mobile { get; set; }
        [Column] public string Email { get; set; }
        [Column] public string Team { get; set; }
        /// <summary>
        /// These bool? flags come back null when the column holds NULL, so callers must treat null
        /// apart from false.
        /// </summary>
        [Column] public bool? Is_BookHolder { get; set; }
        [Column] public bool? Is_RequireTaxExp { get; set; }
        [Column] public string Print_Receipt { get; set; }
        [Column] public string Category { get; set; }
        [Column] public string Branch_ID { get; set; }
        [Column(DbType = "DateTime")] public DateTime? Created_Date { get; set; }
        [Column] public string joint_acct { get; set; }
        [Column] public string Volunteer_Group_No { get; set; }
        [Column] public bool? Is_NewUser { get; set; }
        [Column] public string Group_No { get; set; }
        [Column] public string Donor_Type { get; set; }
        [Column] public string Remark { get; set; }
    }
}
