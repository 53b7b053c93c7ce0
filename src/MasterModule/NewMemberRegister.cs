/*
 * Declares the fields of a member registration form and its disposal logic. The fields hold
 * DevExpress editors for individual and company members: contact and address details,
 * demographics, languages, education, an associate-member grid, receipt and tax options, and the
 * New, Save, Delete, Exit, Add, Remove and Browse buttons. The form also keeps helper objects: a
 * database connection value, an input-field checker, two table keys and an auto-run-number
 * field-name entity. When the form is disposed through managed code, Dispose releases the designer
 * component container and then hands off to the base Form, which releases its window handle and
 * child controls.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SolvoRio.Library_Resources;
using SolvoRio.DonationSys.SolvoLia_ClassLib;
using DevExpress.XtraEditors;
using SolvoRio.Library.DBLayer;

namespace SolvoRio.DonationSys.MasterModule
{
    /// <summary>
    /// Member Registeration Screen
    /// </summary>
    public partial class NewMemberRegister : System.Windows.Forms.Form
    {
        #region Control Variables

        /// <summary>
        /// None of the control fields from here down to components has an initializer, so each one
        /// stays null until it is assigned.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton ExitButton;
        private DevExpress.XtraEditors.SimpleButton DeleteButton;
        private DevExpress.XtraEditors.SimpleButton SaveButton;
        private DevExpress.XtraEditors.SimpleButton NewButton;
        /// <summary>
        /// The tab control separates the pages xtraTabPage_Individual, xtraTabPage2, xtraTabPage3
        /// and xtraTabPage_Company, so each group of editors is shown one page at a time.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabCtrl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Individual;
        private DevExpress.XtraEditors.TextEdit txtPostCode;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit txtAddress3;
        private DevExpress.XtraEditors.TextEdit txtAddress2;
        private DevExpress.XtraEditors.TextEdit txtAddress1;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.DateEdit txtDOB;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        /// <summary>
        /// A RadioGroup allows only one selected item at a time, so this editor holds a single
        /// value.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rdoSex;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtICNo;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.TextEdit txtHomeTel;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit txtFax;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.TextEdit txtMobile;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit txtOccupation;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.ComboBoxEdit txtBloodGroup;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.ComboBoxEdit txtReligion;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.ComboBoxEdit txtRace;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        /// <summary>
        /// A CheckedListBoxControl lets several items be checked at once, so this list and
        /// chkListWritten and chkListCourse can each hold more than one selection.
        /// </summary>
        private DevExpress.XtraEditors.CheckedListBoxControl chkListSpoken;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.CheckedListBoxControl chkListWritten;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.TextEdit txtQualification;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.TextEdit txtNameSchool;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.ComboBoxEdit txtHighestEducation;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.CheckEdit chkBookHolder;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.ComboBoxEdit txtBookColorCode;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.ComboBoxEdit txtMaritalStatus;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.SimpleButton RemoveButton;
        private DevExpress.XtraEditors.SimpleButton AddButton;
        /// <summary>
        /// The GridControl shows its rows through gridView1, so column and row settings for the
        /// associate-member grid belong on that view.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridAssociateMember;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.CheckedListBoxControl chkListCourse;
        private DevExpress.XtraEditors.CheckEdit chkReqInform;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Company;
        /// <summary>
        /// The CO_ editors cover the same kinds of contact and address data as the non-prefixed
        /// editors (postcode, telephone, fax, email, three address lines and country, state and
        /// city lookups), and also include an extension and an ROC field.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtCO_Email;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.TextEdit txtCO_Extension;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.TextEdit txtCO_Fax;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.TextEdit txtCO_Tel;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.TextEdit txtCO_PostCode;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        /// <summary>
        /// The LookUpEdit controls offer a pick list of values, unlike the TextEdit address lines
        /// beside them.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lookupCO_Country;
        private DevExpress.XtraEditors.LookUpEdit lookupCO_State;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        private DevExpress.XtraEditors.LabelControl labelControl43;
        private DevExpress.XtraEditors.LookUpEdit lookupCO_City;
        private DevExpress.XtraEditors.TextEdit txtCO_Add3;
        private DevExpress.XtraEditors.TextEdit txtCO_Add2;
        private DevExpress.XtraEditors.TextEdit txtCO_Add1;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.TextEdit txtCO_ROC;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        /// <summary>
        /// Both tax-exemption check boxes and both print-receipt combo boxes come in pairs, one set
        /// without a prefix and one with the CO_ prefix.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkTaxExpRequire;
        private DevExpress.XtraEditors.ComboBoxEdit txtPrintReceipt;
        private DevExpress.XtraEditors.LabelControl labelControl44;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.XtraEditors.CheckEdit chkCO_TaxExpRequire;
        private DevExpress.XtraEditors.ComboBoxEdit txtCO_PrintReceipt;
        private DevExpress.XtraEditors.LabelControl labelControl45;
        private DevExpress.XtraEditors.ComboBoxEdit txtTeam;
        private DevExpress.XtraEditors.LabelControl labelControl46;
        private DevExpress.XtraEditors.TextEdit txtTW_SolvoLiaID;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.TextEdit txtDhamaName;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        /// <summary>
        /// A DXValidationProvider checks the editors that have validation rules registered with it
        /// and shows an error icon next to each editor that fails.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraEditors.LookUpEdit lookupCity;
        private DevExpress.XtraEditors.LookUpEdit lookupCountry;
        private DevExpress.XtraEditors.LookUpEdit lookupState;
        private DevExpress.XtraEditors.TextEdit txtImagePath;
        private DevExpress.XtraEditors.SimpleButton BrowseButton;
        private PictureBox pictureBox1;
        private LabelControl labelControl48;
        private LabelControl lbljoinacc;
        private LookUpEdit lookUpMemID;
        private TextEdit txtJointMemID;
        private TextEdit txtVolunteerGroupNo;
        private LabelControl lblVGno;
        private TextEdit txtOffice;
        private LabelControl labelControl51;
        private LabelControl labelControl1;
        private TextEdit txtMemberID;
        private LabelControl labelControl2;
        private ComboBoxEdit cmbCategory;
        private LabelControl labelControl3;
        private DateEdit txtCreatedDate;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        /// <summary>
        /// rdoMemberType and rdoDonorType are radio groups, so each records exactly one choice.
        /// </summary>
        private RadioGroup rdoMemberType;
        private LabelControl labelControl6;
        private TextEdit txtName;
        private LabelControl labelControl7;
        private TextEdit txtChineseName;
        private ComboBoxEdit txtStatus;
        private LabelControl labelControl47;
        private LookUpEdit lookUpBranch;
        private LabelControl lblDonorType;
        private RadioGroup rdoDonorType;
        private GroupControl groupControl1;
        /// <summary>
        /// This container tracks the non-visual components that need disposal, and Dispose releases
        /// it only when it is not null.
        /// </summary>
        private IContainer components;
        #endregion

        #region Variables Declaration

        /// <summary>
        /// This field and the ones below are created when the form is created, so every form
        /// instance has its own connection value, table keys and run-number entity.
        /// </summary>
        private DBConnect_Value System_Connect = new DBConnect_Value();
        /// <summary>
        /// This field has no initializer, so it holds null until it is assigned.
        /// </summary>
        private InputFields_NotEmpty InputField_Checking;
        /// <summary>
        /// Header_Key and pHeader_Key are two separate Appl_TableKey instances, so changing one
        /// does not affect the other.
        /// </summary>
        private Appl_TableKey Header_Key = new Appl_TableKey();
        private Appl_TableKey pHeader_Key = new Appl_TableKey();

        /// <summary>
        /// This field has no access modifier, so it is private by default like the other fields.
        /// </summary>
        AutoRunNo_Class.Entity_FieldName myautono = new AutoRunNo_Class.Entity_FieldName();
        #endregion

        /// <summary>
        /// The disposing argument is true when the form is disposed through Dispose or Close, and
        /// false when it is finalized. Only the true case may touch other managed objects.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check avoids a NullReferenceException when no components were ever added to
            // the container. The disposing check keeps the finalizer from disposing objects that
            // may already be collected.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs on both paths, so the Form always releases its own resources even
            // when the components container is skipped.
            base.Dispose(disposing);
        }
    }
}
