/*
 * Fills the fund-code lookup on the save-template form with a list of fund codes chosen by the
 * donor's category and by whether the parent row carries a name. It also loads the selected
 * member's profile into a small table of its own. The fund query is turned into a DataTable, which
 * is given a TAXEXE column and passed to ControlTaxExemption. The rows are then reduced to one per
 * CODE and TAXEXE pair and handed to SetLookupEditor.LookFundCode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.Linq.SqlClient;
using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.SolvoLia.ApplClass;
using SolvoRio.Library.DBLayer;
using DevExpress.XtraEditors.Repository;

namespace SolvoRio.DonationSys.DonationModule
{
    public partial class EditSaveTemplateForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// dParent must hold at least one row with Category and Name columns, and lookupMemID must
        /// have a non-null EditValue, or the first indexing or ToString call throws.
        /// </summary>
        private void ControlLookupFundCode(DataRow[] dParent)
        {
            // Clearing the data source and columns first stops columns from an earlier call from
            // staying next to the ones LookFundCode sets up.
            lookUpFundCode.Properties.DataSource = null; 
            lookUpFundCode.Properties.Columns.Clear(); 
            DataTable dt = new DataTable();

            //Take Account for Member Defined
            DataTable dt1 = new DataTable();
            DataRow dr = dt1.NewRow();
            //Take Account for Member Defined

            var BH_info = from member in db.Member_PersonalProfiles
                          where member.MemberID == lookupMemID.EditValue.ToString().Trim()
                          select new
                          {
                              MemberID = member.MemberID,
                              Name = member.Name,
                              member.joint_acct,                      
                          };
            if (BH_info.Count() > 0)
            {
                // Builds a table named "Member" that holds only MemberID and Name, and dr keeps
                // its first row; if nothing matches, dr stays a blank row of an empty table.
                dt1 = BH_info.ToADOTable((table_new, item) =>
                  {
                      DataRow dr_new = table_new.NewRow();
                      dr_new["MemberID"] = item.MemberID;
                      dr_new["Name"] = item.Name;
                      
                      
                      table_new.Rows.Add(dr_new);
                  }, "Member");
                dr = dt1.Rows[0];

            }

            // Category decides whether volunteer funds are left out: any Category text containing
            // "Donor" excludes them.
            if (dParent[0]["Category"].ToString().Contains("Donor"))
            {
                //Non-Member   
                if (dParent[0]["Name"] == null || dParent[0]["Name"].ToString().Trim() == "")
                {
                    // An empty Name cell comes back as DBNull rather than null, but
                    // DBNull.ToString() gives "", so the Trim check still sends it here. For a
                    // donor with no name, both volunteer and tax-exemption funds are left out.
                    var q1 = from t in db.FundCodes
                             where (t.IS_VOLUNTEERFUND == false && t.IS_TAXEXEMPTION == false)
                             orderby (t.CODE)
                             select new
                             {
                                 CODE = t.CODE,
                                 DESCRIPTION = t.DESCRIPTION,
                                 ReturnValue = t.CODE + "  -" + "  " + t.DESCRIPTION,
                                 IS_TAXEXEMPTION = t.IS_TAXEXEMPTION
                             };
                    // When the query returns nothing, dt stays a fresh table with no columns, so
                    // only TAXEXE is added below and the lookup ends up empty.
                    if (q1.Count() > 0)
                        dt = q1.ToADOTable((table_new, item) =>
                                        {
                                            DataRow dr_new = table_new.NewRow();
                                            dr_new["CODE"] = item.CODE;
                                            // The DESCRIPTION column holds the combined display
                                            // text rather than the bare description: code "F01"
                                            // with description "General" is stored as "F01  -
                                            // General".
                                            dr_new["DESCRIPTION"] = item.ReturnValue;
                                            dr_new["IS_TAXEXEMPTION"] = item.IS_TAXEXEMPTION;                                            
                                            table_new.Rows.Add(dr_new);
                                        }, "Fund_Code");

                }
                else
                {
                    // A donor with a name sees every fund except volunteer funds, tax-exemption
                    // funds included.
                    var q1 = from t in db.FundCodes
                             where (t.IS_VOLUNTEERFUND == false)
                             orderby (t.CODE)
                             select new
                             {
                                 CODE = t.CODE,
                                 DESCRIPTION = t.DESCRIPTION,
                                 ReturnValue = t.CODE + "  -" + "  " + t.DESCRIPTION,
                                 IS_TAXEXEMPTION = t.IS_TAXEXEMPTION
                             };
                    if (q1.Count() > 0)
                        dt = q1.ToADOTable((table_new, item) =>
                                        {
                                            DataRow dr_new = table_new.NewRow();
                                            dr_new["CODE"] = item.CODE;
                                            dr_new["DESCRIPTION"] = item.ReturnValue;
                                            dr_new["IS_TAXEXEMPTION"] = item.IS_TAXEXEMPTION;

                                            table_new.Rows.Add(dr_new);
                                        }, "Fund_Code");
                    
                }

                           
            }
            else
            {
                //Non-Member                              
                if (dParent[0]["Name"] == null || dParent[0]["Name"].ToString().Trim() == "")
                {
                  

                    // When the category is not a donor and no name is given, only tax-exemption
                    // funds are left out; volunteer funds stay.
                    var q1 = from t in db.FundCodes
                             where t.IS_TAXEXEMPTION == false
                             orderby (t.CODE)
                             select new
                             {
                                 CODE = t.CODE,
                                 DESCRIPTION = t.DESCRIPTION,
                                 ReturnValue = t.CODE + "  -" + "  " + t.DESCRIPTION,
                                 IS_TAXEXEMPTION = t.IS_TAXEXEMPTION
                             };
                    if (q1.Count() > 0)
                        dt = q1.ToADOTable((table_new, item) =>
                                        {
                                            DataRow dr_new = table_new.NewRow();
                                            dr_new["CODE"] = item.CODE;
                                            dr_new["DESCRIPTION"] = item.ReturnValue;
                                            dr_new["IS_TAXEXEMPTION"] = item.IS_TAXEXEMPTION;

                                            table_new.Rows.Add(dr_new);
                                        }, "Fund_Code");
                }
                else
                {
                    // When the category is not a donor and a name is given, every fund code is
                    // listed.
                    var q1 = from t in db.FundCodes
                             orderby (t.CODE)
                             select new
                             {
                                 CODE = t.CODE,
                                 DESCRIPTION = t.DESCRIPTION,
                                 ReturnValue = t.CODE + "  -" + "  " + t.DESCRIPTION,
                                 IS_TAXEXEMPTION = t.IS_TAXEXEMPTION
                             };
                    if (q1.Count() > 0)
                        dt = q1.ToADOTable((table_new, item) =>
                                        {
                                            DataRow dr_new = table_new.NewRow();
                                            dr_new["CODE"] = item.CODE;
                                            dr_new["DESCRIPTION"] = item.ReturnValue;
                                            dr_new["IS_TAXEXEMPTION"] = item.IS_TAXEXEMPTION;

                                            table_new.Rows.Add(dr_new);
                                        }, "Fund_Code");
                }
            }

             // The TAXEXE column must exist before ControlTaxExemption runs and before the filter
             // below, which refers to it by name.
             if (!dt.Columns.Contains("TAXEXE"))
             {
                DataColumn dc = new DataColumn("TAXEXE", System.Type.GetType("System.String"));
                dt.Columns.Add(dc);
             }
             ControlTaxExemption(dt);
             
             
             
            // Clone copies only the schema, so dtDescSource starts empty and is filled by the
            // loop.
            DataTable dtDescSource = dt.Clone(); // Fund Code Data Source
            foreach (DataRow drCoord in dt.Rows)
            {
                    // Keeps the first row for each CODE and TAXEXE pair: two rows with CODE "F01"
                    // and TAXEXE "Y" give one entry, while "F01" with "Y" and "F01" with "N" give
                    // two.
                    DataRow[] _drDesc = dtDescSource.Select(string.Format("{0}='{1}' AND TAXEXE='{2}'",
                                                                          "CODE",
                                                                          drCoord["CODE"].ToString().Trim(),
                                                                          drCoord["TAXEXE"].ToString().Trim()
                                                                          ));
                    if (_drDesc.Length == 0)
                    {
                        // ImportRow copies the row with all its values into the clone, leaving dt
                        // unchanged.
                        dtDescSource.ImportRow(drCoord);
                    }
            }

            // The table is passed by ref, so LookFundCode may replace dtDescSource with another
            // table.
            SolvoRio.DonationSys.MemberManagement.SetLookupEditor.LookFundCode(lookUpFundCode, ref dtDescSource);
            // Index 0 makes typing in the lookup search on its first column.
            lookUpFundCode.Properties.AutoSearchColumnIndex = 0;
         }

    }
}
