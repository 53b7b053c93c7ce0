/*
 * Defines the program's LINQ to SQL context. Each entity class is mapped through its own Table and
 * Column attributes, read by one shared mapping source, and each table is exposed here as a
 * property. Callers query a property, change or add the returned objects, and then call
 * SubmitChanges. Every submit, including the parameterless one, passes through the override below,
 * which makes one conflict-resolving retry before it fails.
 */
using System.Configuration;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace SolvoRio.DonationSys.MemberManagement
{
    /// <summary>LINQ to SQL context of the SolvoLia database (schema: Database/SolvoLia.sql).</summary>
    public class Member_DataClassesDataContext : DataContext
    {
        /// <summary>
        /// This is static so every context shares one attribute model, built from the entity
        /// attributes once rather than for each new context.
        /// </summary>
        private static readonly MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// Reads the SolvoLia_DBConnectionString entry from configuration. If that entry is
        /// missing, the indexer returns null and this line throws a NullReferenceException.
        /// </summary>
        public Member_DataClassesDataContext()
            : this(ConfigurationManager.ConnectionStrings["SolvoLia_DBConnectionString"].ConnectionString) { }

        /// <summary>
        /// Takes a connection string directly, without reading configuration, and still uses the
        /// shared mapping source.
        /// </summary>
        public Member_DataClassesDataContext(string connection) : base(connection, mappingSource) { }

        /// <summary>
        /// SolvoLiaGeneric writes a row on a context of its own while a screen's context still holds that row:
        /// the first submit tries every change (and is rolled back on a conflict), so that each conflicting
        /// row keeps this context's own changes, takes the database's values for the other columns, and all
        /// are submitted again.
        /// </summary>
        public override void SubmitChanges(ConflictMode failureMode)
        {
            // This first try ignores the caller's failureMode. ContinueOnConflict attempts every
            // row and reports all conflicts together, so ResolveAll below sees each of them.
            try { base.SubmitChanges(ConflictMode.ContinueOnConflict); }
            catch (ChangeConflictException)
            {
                // KeepChanges keeps this context's edited values and takes the database's values
                // for unedited columns. For example, a row is loaded with Status A and its Amount
                // is set to 50 here while another context sets Status B. The first update then
                // matches no row, ResolveAll leaves Amount 50 and Status B, and the retry writes
                // only Amount.
                ChangeConflicts.ResolveAll(RefreshMode.KeepChanges);
                // Runs once with the caller's mode. A second conflict, or any other error from
                // either try, reaches the caller unhandled.
                base.SubmitChanges(failureMode);
            }
        }

        /// <summary>
        /// Each property calls GetTable on every access, and the entity type must carry a Table
        /// attribute or GetTable throws.
        /// </summary>
        public Table<Member_PersonalProfile> Member_PersonalProfiles { get { return GetTable<Member_PersonalProfile>(); } }
        public Table<Book> Books { get { return GetTable<Book>(); } }
        public Table<Batch> Batches { get { return GetTable<Batch>(); } }
        public Table<BatchMa> BatchMas { get { return GetTable<BatchMa>(); } }
        public Table<DonMa> DonMas { get { return GetTable<DonMa>(); } }
        public Table<DonFund> DonFunds { get { return GetTable<DonFund>(); } }
        public Table<DonMFund> DonMFunds { get { return GetTable<DonMFund>(); } }
        public Table<DonDtl> DonDtls { get { return GetTable<DonDtl>(); } }
        public Table<FundCode> FundCodes { get { return GetTable<FundCode>(); } }
        public Table<TableID> TableIDs { get { return GetTable<TableID>(); } }
        public Table<Branch> Branches { get { return GetTable<Branch>(); } }
        public Table<MemberGroupItm> MemberGroupItms { get { return GetTable<MemberGroupItm>(); } }
        public Table<MemberGroupHdr> MemberGroupHdrs { get { return GetTable<MemberGroupHdr>(); } }
        public Table<DonSaveTemplate> DonSaveTemplates { get { return GetTable<DonSaveTemplate>(); } }
        public Table<Web_DocAttachment> Web_DocAttachments { get { return GetTable<Web_DocAttachment>(); } }
        public Table<DonDiscrepancy> DonDiscrepancies { get { return GetTable<DonDiscrepancy>(); } }
        public Table<Upload_MemberGroupItm> Upload_MemberGroupItms { get { return GetTable<Upload_MemberGroupItm>(); } }
        public Table<Upload_Book> Upload_Books { get { return GetTable<Upload_Book>(); } }
        public Table<WALK_IN_DONDTL> WALK_IN_DONDTLs { get { return GetTable<WALK_IN_DONDTL>(); } }
        public Table<CountryState> CountryStates { get { return GetTable<CountryState>(); } }
        public Table<CountryState_Code> CountryState_Codes { get { return GetTable<CountryState_Code>(); } }
        public Table<MPhoto> MPhotos { get { return GetTable<MPhoto>(); } }
        public Table<Member_CompanyProfile> Member_CompanyProfiles { get { return GetTable<Member_CompanyProfile>(); } }
        public Table<Web_UserProfile> Web_UserProfiles { get { return GetTable<Web_UserProfile>(); } }
        public Table<Web_Amend_Request> Web_Amend_Requests { get { return GetTable<Web_Amend_Request>(); } }
        public Table<Web_Notify> Web_Notifies { get { return GetTable<Web_Notify>(); } }
        public Table<Upload_TightDonor> Upload_TightDonors { get { return GetTable<Upload_TightDonor>(); } }
        public Table<Upload_MemberProfile> Upload_MemberProfiles { get { return GetTable<Upload_MemberProfile>(); } }
        public Table<Upload_WebDonMa> Upload_WebDonMas { get { return GetTable<Upload_WebDonMa>(); } }
        public Table<Web_DonMa> Web_DonMas { get { return GetTable<Web_DonMa>(); } }
        public Table<Web_DonDtl> Web_DonDtls { get { return GetTable<Web_DonDtl>(); } }
        public Table<Web_DonFund> Web_DonFunds { get { return GetTable<Web_DonFund>(); } }
        public Table<Web_DonMFund> Web_DonMFunds { get { return GetTable<Web_DonMFund>(); } }
    }
}
