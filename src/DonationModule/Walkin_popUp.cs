/*
 * Holds the fields of a partial form: a Walkin object, data tables, flags a caller can set or
 * read, two selection lists, a selected donor and shared detail records.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Linq.Expressions;
using System.Linq;
using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.Library.DBLayer;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.SolvoLia.Donation_BaseClass;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class Walkin_popUp : System.Windows.Forms.Form
    {
        Walkin WalkinDon = new Walkin();
        public DataTable dTable;
        DataSet DBDataSet = new DataSet();
        public string btnmode = null;
        public bool selection = false;
        public bool lClose = false;
        IQueryable<Object> Master;
        /// <summary>
        /// Both lists start empty, not null, so items can be added without creating them first.
        /// </summary>
        List<selectionlist> Selection = new List<selectionlist>();
        List<selectionlistpop> FundSelection = new List<selectionlistpop>();
        public Member_PersonalProfile selecteddonor = new Member_PersonalProfile();

        /// <summary>
        /// Static, so these records are shared by every instance of the form and reachable without
        /// one.
        /// </summary>
        public static WALK_IN_DONDTL donselection, fundselection;
        public static IEnumerable<WALK_IN_DONDTL> dondeleteselection;
    }
}
