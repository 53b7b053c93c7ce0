/*
 * Fills the form's lookup editors with values read from the CountryStates and Branches tables.
 * Each method runs a LINQ query and keeps the distinct rows. It converts them to a DataTable with
 * ToADOTable and passes that table by reference to a SetLookupEditor method for one editor.
 * LoadLookupTable fills the country, state and branch editors for both the primary and CO
 * addresses. LoadLookUpCity and LoadLookUpState rebuild the city and state lists from the current
 * selections in those editors. When a query returns no rows, the editor receives the empty
 * DataTable created beforehand.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.Library_Resources;


namespace SolvoRio.DonationSys.MasterModule
{
    public partial class NewMemberRegister : Form
    {
        #region LookupTables

        void LoadLookupTable()
        {
            #region Country
            //country
            DataTable country = new DataTable();
            // Distinct applies to the projected Country column alone, so each country appears once
            // even when many CountryStates rows share it.
            var cnty = from c in db.CountryStates select new { c.Country };
            var countryList = cnty.Distinct();
            // get data from ListArray and convert to ADO.NET 
            if (countryList.Count() > 0)
                country = countryList.ToADOTable(t => new { t.Country}, "LokupCntry");
            #endregion

            #region State
            //state
            DataTable state = new DataTable();
            var stt = from t in db.CountryStates select new { t.State };
            var stateList = stt.Distinct();
            // get data from ListArray and convert to ADO.NET 
            if (stateList.Count() > 0)
                state = stateList.ToADOTable(t => new { t.State }, "LokupStt");
            #endregion

            #region Branch
            // branch
            DataTable LookBranchCode = new DataTable();
            // ReturnValue joins code and description with two spaces, a dash and three spaces, so
            // Code "01" and Description "Main" give "01  -   Main".
            var branch = from br in db.Branches
                         select new
                         {
                             br.Code,
                             br.Description,
                             ReturnValue = br.Code + "  -" + "   " + br.Description 
                         };
            if (branch.Count() > 0)
                LookBranchCode = branch.ToADOTable(t => new { t.Code, t.Description,t.ReturnValue }, "LokupBranch");
            
            #endregion

            // The same country and state tables feed both the primary address editors and the CO
            // address editors.
            SetLookupEditor.Country(lookupCountry, ref country);
            SetLookupEditor.State(lookupState, ref state);
            SetLookupEditor.Country(lookupCO_Country, ref country);
            SetLookupEditor.State(lookupCO_State, ref state);
            SetLookupEditor.LookBranchCode(lookUpBranch, ref LookBranchCode);        
            
        }

        #region City

        /// <summary>
        /// Each address gets its own city list, filtered by the state chosen in that address's
        /// state editor.
        /// </summary>
        void LoadLookUpCity()
        {
            DataTable city = new DataTable();
            DataTable city1 = new DataTable();
            

            #region Primary_Address
            // City

            if (lookupState.EditValue != null)
            {
                // The selected value is compared as text through ToString, so only rows whose
                // State matches it exactly supply cities.
                var ct = from t in db.CountryStates where t.State == lookupState.EditValue.ToString() select new { t.City };
                var ctList = ct.Distinct();
                if (ctList.Count() > 0)
                    city = ctList.ToADOTable(t => new { t.City }, "LokupCty");
                
            }
            else
            {
                // With no state selected, every distinct city in CountryStates is offered.
                var ct1 = from t in db.CountryStates select new { t.City};
                var ct1List = ct1.Distinct();
                if (ct1List.Count() > 0)
                    city = ct1List.ToADOTable(t => new { t.City }, "LokupCty");
            }



            // The CO address repeats the same logic but writes into city1, so the two city editors
            // receive separate tables.
            if (lookupCO_State.EditValue != null)
            {
                var co_ct = from t in db.CountryStates where t.State == lookupCO_State.EditValue.ToString() select new { t.City };
                var co_ctList = co_ct.Distinct();
                if (co_ctList.Count() > 0)
                    city1 = co_ctList.ToADOTable(t => new { t.City }, "LokupCty");
                
            }
            else
            {
                var co_ct1 = from t in db.CountryStates select new { t.City };
                var co_ct1List = co_ct1.Distinct();
                if (co_ct1List.Count() > 0)
                    city1 = co_ct1List.ToADOTable(t => new { t.City }, "LokupCty");
            }
            


            SetLookupEditor.City(lookupCity, ref city);
            SetLookupEditor.City(lookupCO_City, ref city1);
            #endregion

            
        }
        #endregion

        #region State
        // builds lookuptable for state
        void LoadLookUpState()
        {
            DataTable SttTable = new DataTable();
            

            // The country filter runs only when lookupState already holds a value, and it reads
            // the country from lookupCountry through Get_StringValue. Otherwise every distinct
            // state is listed regardless of country.
            if (lookupState.EditValue != null)
            {
                var Fltr = from t in db.CountryStates
                           where t.Country == Library_Resources.RA_InputEditor.Get_StringValue(lookupCountry)
                           select new { t.State };
                var FltrList = Fltr.Distinct();
                if (FltrList.Count() > 0)
                    SttTable = FltrList.ToADOTable(t => new { t.State }, "LokupState");
            }
            else
            {
                var Fltr = from t in db.CountryStates
                           select new { t.State };
                var FltrList = Fltr.Distinct();
                if (FltrList.Count() > 0)
                    SttTable = FltrList.ToADOTable(t => new { t.State }, "LokupState");
            }
            

            SetLookupEditor.State(lookupState, ref SttTable);
        }
        #endregion
        #endregion
    }
}
