using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Configuration;

using SolvoRio.DonationSys.MemberManagement;
using SolvoRio.DonationSys.WebManagement;
using SolvoRio.DonationSys.WebManagement.Properties;


namespace SolvoRio.DonationSys.WebManagement.DonationManagement
{
    public class AddFund_PopUp : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private static String SolvoLiaDB = ConfigurationManager.ConnectionStrings["SolvoLia_DBConnectionString"].ToString();
        public Member_DataClassesDataContext db;

        public DataSet DBDataSet = new DataSet();

        private System.Decimal TotalFundAmount = new System.Decimal(0);
        private System.Decimal totalAttachAmount = new System.Decimal(0);
        private System.Decimal RemainingDiscrepancyAmount = new System.Decimal(0);
        private System.String batchStatus = "";
        public System.String FundType = "";

        public System.String BH_ID = "";
        public System.String Batch_No = "";
        public System.String Month_ID = "";
        public System.String Year_ID = "";

        public System.String discpamt = "";
        public System.String Book_No = "";

        public System.Boolean lClose = false;
        
        public AddFund_PopUp()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lookupFund_Pop = new DevExpress.XtraEditors.LookUpEdit();
            this.txtAmt_PopDonFund = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.btnSave_DonFund = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose_DonFund = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lookupFund_Pop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmt_PopDonFund.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lookupFund_Pop
            // 
            this.lookupFund_Pop.Location = new System.Drawing.Point(87, 23);
            this.lookupFund_Pop.Name = "lookupFund_Pop";
            this.lookupFund_Pop.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.lookupFund_Pop.Properties.Appearance.Options.UseBackColor = true;
            this.lookupFund_Pop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupFund_Pop.Properties.NullText = "";
            this.lookupFund_Pop.Size = new System.Drawing.Size(130, 20);
            this.lookupFund_Pop.TabIndex = 32;
            // 
            // txtAmt_PopDonFund
            // 
            this.txtAmt_PopDonFund.Location = new System.Drawing.Point(87, 53);
            this.txtAmt_PopDonFund.Name = "txtAmt_PopDonFund";
            this.txtAmt_PopDonFund.Properties.DisplayFormat.FormatString = "###,###,##0.00;";
            this.txtAmt_PopDonFund.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAmt_PopDonFund.Properties.EditFormat.FormatString = "###,###,##0.00;";
            this.txtAmt_PopDonFund.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAmt_PopDonFund.Properties.Mask.EditMask = "###,###,##0.00;";
            this.txtAmt_PopDonFund.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtAmt_PopDonFund.Properties.Mask.PlaceHolder = ' ';
            this.txtAmt_PopDonFund.Size = new System.Drawing.Size(130, 20);
            this.txtAmt_PopDonFund.TabIndex = 31;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(34, 56);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(44, 13);
            this.labelControl14.TabIndex = 30;
            this.labelControl14.Text = "Amount :";
            // 
            // textEdit4
            // 
            this.textEdit4.Location = new System.Drawing.Point(87, 23);
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Size = new System.Drawing.Size(100, 20);
            this.textEdit4.TabIndex = 27;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(22, 26);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(59, 13);
            this.labelControl18.TabIndex = 26;
            this.labelControl18.Text = "Fund Code :";
            // 
            // btnSave_DonFund
            // 
            this.btnSave_DonFund.Image = global::SolvoRio.DonationSys.WebManagement.Properties.Resources.disk_blue;
            this.btnSave_DonFund.Location = new System.Drawing.Point(246, 21);
            this.btnSave_DonFund.Name = "btnSave_DonFund";
            this.btnSave_DonFund.Size = new System.Drawing.Size(75, 36);
            this.btnSave_DonFund.TabIndex = 28;
            this.btnSave_DonFund.Text = "Save";
            this.btnSave_DonFund.Click += new System.EventHandler(this.btnSave_DonFund_Click);
            // 
            // btnClose_DonFund
            // 
            this.btnClose_DonFund.Image = global::SolvoRio.DonationSys.WebManagement.Properties.Resources.exit24x24x;
            this.btnClose_DonFund.Location = new System.Drawing.Point(246, 65);
            this.btnClose_DonFund.Name = "btnClose_DonFund";
            this.btnClose_DonFund.Size = new System.Drawing.Size(75, 36);
            this.btnClose_DonFund.TabIndex = 29;
            this.btnClose_DonFund.Text = "Close";
            this.btnClose_DonFund.Click += new System.EventHandler(this.btnClose_DonFund_Click);
            // 
            // AddFund_PopUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.ClientSize = new System.Drawing.Size(345, 118);
            this.Controls.Add(this.lookupFund_Pop);
            this.Controls.Add(this.txtAmt_PopDonFund);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.btnSave_DonFund);
            this.Controls.Add(this.btnClose_DonFund);
            this.Controls.Add(this.textEdit4);
            this.Controls.Add(this.labelControl18);
            this.Name = "AddFund_PopUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fund";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddFund_PopUp_FormClosing);
            this.Load += new System.EventHandler(this.AddFund_PopUp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lookupFund_Pop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmt_PopDonFund.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        private void LoadLookupFundCode()
        {

            DataTable dtLookUp = new DataTable();
            var result = from t in db.FundCodes
                          select new
                                  {
                                      t.CODE,
                                      t.DESCRIPTION,
                                      t.IS_TAXEXEMPTION,
                                      ReturnValue = t.CODE + "  -" + "  " + t.DESCRIPTION
                                  };

            if (result.Count() > 0)
                dtLookUp = result.ToADOTable(rec => new object[] { result }, "Fund_Code");
           
            SetLookupEditor.LookFundCode(this.lookupFund_Pop, ref dtLookUp);
        }
 
        private Boolean update_donfund(DataRow dr)
        {
            var result = true;
            try
            {
                var donfund = db.Web_DonFunds.Where(df => df.ID == System.Convert.ToInt32(dr["ID"].ToString().Trim())).FirstOrDefault();
              
                donfund.Fund_Code = this.lookupFund_Pop.EditValue.ToString();
                dr["Fund_Code"] = this.lookupFund_Pop.EditValue.ToString();

                if (dr["Fund_Code"].ToString().Trim() != "")
                {
                    var fundC = db.FundCodes.Where(fc => fc.CODE == this.lookupFund_Pop.EditValue.ToString()).FirstOrDefault();
                    if (fundC != null)
                    {
                        dr["Fund_Desc"] = fundC.DESCRIPTION;
                        donfund.Fund_Desc = fundC.DESCRIPTION;
                        dr["Tax"] = fundC.IS_TAXEXEMPTION.ToString();
                        donfund.Tax = fundC.IS_TAXEXEMPTION.ToString();
                    }
                }
                donfund.Amount = System.Convert.ToDecimal(this.txtAmt_PopDonFund.EditValue);
                dr["Amount"] = System.Convert.ToDecimal(this.txtAmt_PopDonFund.EditValue);
                SolvoLiaGeneric.Update(donfund);

                var donar = db.Web_DonDtls.Where(d => d.BookHolder_MemberID == donfund.BookHolder_MemberID && d.Donor_MemberID == donfund.Donor_MemberID
                                                   && d.Batch_No == donfund.Batch_No && d.Month_ID == donfund.Month_ID && d.Year_ID == donfund.Year_ID)
                                              .FirstOrDefault();

                donar.Amount = CalcDonDtl_Amt(donar);

                SolvoLiaGeneric.Update(donar);

                DataRow[] dwebB = DBDataSet.Tables["Web_DonDtls"].Select("BookHolder_MemberID = '" + donfund.BookHolder_MemberID + "' AND Donor_MemberID = '" + donfund.Donor_MemberID +
                                                                          "' AND Batch_No = '" + donfund.Batch_No + "' AND Month_ID = '" + donfund.Month_ID + "' AND Year_ID = '" + donfund.Year_ID + "'");

                dwebB[0]["Amount"] = donar.Amount;

                UpdateWebDonMasTable(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error updating donation fund!" + ex.Message);
                result = false;
            }            
            
            return result;
        }
 
        private Boolean insert_DonFund(DataRow dr)
        {
            var result = true;
            try
            {
                var west = db.Member_PersonalProfiles.Where(mpp => mpp.MemberID == dr["BookHolder_MemberID"].ToString()).Select(mpp => mpp.Branch_ID).FirstOrDefault();
                
                var donfund = new Web_DonFund
                {
                    BookHolder_MemberID = dr["BookHolder_MemberID"].ToString(),
                    Donor_MemberID = dr["Donor_MemberID"].ToString(),
                    Batch_No = System.Convert.ToInt32(Batch_No),
                    Month_ID = System.Convert.ToInt16(Month_ID),
                    Year_ID = Year_ID,
                    Remark = "",
                    Branch_ID = west,
                    Amount = System.Convert.ToDecimal(this.txtAmt_PopDonFund.Text),
                    Fund_Code = this.lookupFund_Pop.EditValue.ToString().Trim(),
                };

                if (donfund.Fund_Code.ToString().Trim() != "")
                {
                    var fundC = db.FundCodes.Where(fc => fc.CODE.Trim() == this.lookupFund_Pop.EditValue.ToString().Trim()).FirstOrDefault();
                    if (fundC != null)
                    {
                        donfund.Fund_Desc = fundC.DESCRIPTION;
                        donfund.Tax = fundC.IS_TAXEXEMPTION.ToString();
                    }
                }

                SolvoLiaGeneric.Insert(donfund);

                var donar = db.Web_DonDtls.Where(d => d.BookHolder_MemberID == donfund.BookHolder_MemberID && d.Donor_MemberID == donfund.Donor_MemberID
                                                   && d.Batch_No == donfund.Batch_No && d.Month_ID == donfund.Month_ID && d.Year_ID == donfund.Year_ID)
                                              .FirstOrDefault();

                donar.Amount = CalcDonDtl_Amt(donar);

                SolvoLiaGeneric.Update(donar);

                DataRow[] dwebB = DBDataSet.Tables["Web_DonDtls"].Select("BookHolder_MemberID = '" + donfund.BookHolder_MemberID + "' AND Donor_MemberID = '" + donfund.Donor_MemberID +
                                                                          "' AND Batch_No = '" + donfund.Batch_No + "' AND Month_ID = '" + donfund.Month_ID + "' AND Year_ID = '" + donfund.Year_ID + "'");

                dwebB[0]["Amount"] = donar.Amount;

                UpdateWebDonMasTable(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error insert donation fund!" + ex.Message);
                result = false;
            }
            
            return result;
        }

        private Decimal CalcDonMas_Amt(Web_DonMa DM)
        {
            var amt = new Decimal(0);
            DataTable dtbDonDtl = new DataTable();

            var donDtl = from D in db.Web_DonDtls
                          where D.Batch_No == DM.Batch_No
                                && D.BookHolder_MemberID == DM.BookHolder_MemberID
                                && D.Month_ID == DM.Month_ID
                                && D.Year_ID == DM.Year_ID
                          select D;

            if (donDtl.Count() > 0)
                dtbDonDtl = donDtl.ToADOTable(rec => new object[] {
                    donDtl
               }, "DonMas_Amt");

            DataRow[] drDtl = dtbDonDtl.Select();

            int i;
            if (dtbDonDtl != null)
            {              
                for (i = 0; i < drDtl.Length; i++)
                {
                    amt = amt + Convert.ToDecimal(drDtl[i]["Amount"]);
                }
            }

            return amt;
        }

        private Boolean UpdateWebDonMasTable(Boolean updateStatus)
        {
            var result = true; 

            var BH = db.Web_DonMas.Where(B => B.BookHolder_MemberID == BH_ID && B.Month_ID == Convert.ToInt16(Month_ID) && B.Year_ID == Year_ID && B.Batch_No == Convert.ToInt32(Batch_No));

            foreach (Web_DonMa BH_Item in BH)
            {
                BH_Item.Last_Update = DateTime.Now;
                BH_Item.Amount = CalcDonMas_Amt(BH_Item);
            }

            try
            {
                db.SubmitChanges();
            }
            catch (Exception)
            {
                result = false;
            }
           
            return result;
        }
        
        private Decimal CalcDonDtl_Amt(Web_DonDtl  donar)
        {
            var amt = new Decimal(0);
            DataTable dtbDonDtl = new DataTable();
            Member_DataClassesDataContext dbMem = new Member_DataClassesDataContext(SolvoLiaDB);

            var donDtl = from t in dbMem.Web_DonFunds
                          where t.Batch_No == donar.Batch_No
                                && t.Donor_MemberID == donar.Donor_MemberID
                                && t.BookHolder_MemberID == donar.BookHolder_MemberID
                                && t.Month_ID == donar.Month_ID
                                && t.Year_ID == donar.Year_ID
                          select new
                          {
                              Amount = (Decimal?)t.Amount
                          };
            if (donDtl.Count() > 0)
                dtbDonDtl = donDtl.ToADOTable(rec => new object[] {
                    donDtl
               }, "DonDtl_Amt");

            DataRow[] drDtl = dtbDonDtl.Select();

            int i;

            for (i = 0; i < dtbDonDtl.Rows.Count; i++)
            {
                amt = amt + Convert.ToDecimal(drDtl[i]["Amount"]);
            }

            return amt;
        }

        private void SetTableRelations()
        {
            if (!DBDataSet.Relations.Contains("DONOR_FUND"))
            {
                DataColumn[] webd = new DataColumn[] {
                    DBDataSet.Tables["Web_DonDtls"].Columns["Donor_MemberID"]
                };

                DataColumn[] webf = new DataColumn[] {
                    DBDataSet.Tables["Web_DonFunds"].Columns["Donor_MemberID"]
                };               
                
                DBDataSet.Relations.Add("DONOR_FUND", webd, webf, false);
            }
        }

        void CalculateCurrentDiscrepancy()
        {
            DataRow[] drDonor = DBDataSet.Tables["Web_DonDtls"].Select();
            TotalFundAmount = new Decimal(0);
            foreach (DataRow dr in drDonor)
            {
                TotalFundAmount += Convert.ToDecimal(dr["Amount"]);
            }
            DataRow[] drAttch = DBDataSet.Tables["Web_DocAttachments"].Select();
            foreach (DataRow dr in drAttch)
            {
                totalAttachAmount += Convert.ToDecimal(dr["Amount"]);
            }
            decimal CDamt = new decimal(0.00);
            if (batchStatus == "I") CDamt = totalAttachAmount + RemainingDiscrepancyAmount - TotalFundAmount;
            else CDamt = totalAttachAmount - TotalFundAmount;
            discpamt = string.Format("{0:N2}", CDamt);
        }

        private void LoadListing()
        {
            try
            {
                DataTable data = new DataTable();
                DataTable data2 = new DataTable();
                DataColumn dc;
                DataColumn dc2;
                DataColumn dc3;
                DataColumn dc4;
                DataColumn dc5;
                DataColumn dc6;
                DataColumn dc7;
                DataColumn dc8;
                DataColumn dc9;
                DataColumn iCol;

                var query = from DM in db.Web_DonDtls.Join(db.MemberGroupItms,
                                                           DM => DM.BookHolder_MemberID, 
                                                           a => a.BookHolder_MemberID,
                                                            (DM, a) => new { DM, a })
                                                            .Where( DM => DM.DM.BookHolder_MemberID == BH_ID &&
                                                                    DM.DM.Donor_MemberID == DM.a.Donor_MemberID &&
                                                                    DM.DM.Month_ID == Convert.ToInt16(Month_ID) &&
                                                                    DM.DM.Year_ID == Year_ID && DM.DM.Batch_No == Convert.ToInt32(Batch_No))
                            select new
                            {
                                Amount = (decimal?)DM.DM.Amount,
                                Branch_ID = DM.DM.Branch_ID,
                                Batch_No = DM.DM.Batch_No,
                                BookHolder_MemberID = DM.DM.BookHolder_MemberID,
                                ChineseName = DM.DM.ChineseName,
                                CollectorNo = DM.DM.CollectorNo,
                                Donor_MemberID = DM.DM.Donor_MemberID,
                                ID = DM.DM.ID,
                                JointTCNo = DM.DM.JointTCNo,
                                Month_ID = DM.DM.Month_ID,
                                Name = DM.DM.Name,
                                NoPrint = DM.DM.NoPrint,
                                ReceiptNo = DM.DM.ReceiptNo,
                                ReceiptTax = DM.DM.ReceiptTax,
                                Remark = DM.DM.Remark,
                                Sequence = DM.DM.Sequence,
                                Year_ID = DM.DM.Year_ID,
                                Book_No = DM.a.Book_No,
                                Page_No = DM.a.Page_No,
                                Column_No = DM.a.Column_No,
                                MGIID = DM.a.ID
                            };
                if (query.Count() > 0)
                    data = query.ToADOTable(rec => new object[] {             
                        query
                    }, "Web_DonDtls");
                else
                {
                    
                    dc = new DataColumn("Donor_MemberID", Type.GetType("System.String"));
                    data.Columns.Add(dc);
                    dc2 = new DataColumn("Name", Type.GetType("System.String"));
                    data.Columns.Add(dc2);
                    dc3 = new DataColumn("ChineseName", Type.GetType("System.String"));
                    data.Columns.Add(dc3);

                    dc4 = new DataColumn("Book_No", Type.GetType("System.String"));
                    data.Columns.Add(dc4);
                    dc5 = new DataColumn("Page_No", Type.GetType("System.String"));
                    data.Columns.Add(dc5);
                    dc6 = new DataColumn("Column_No", Type.GetType("System.String"));
                    data.Columns.Add(dc6);
                    dc7 = new DataColumn("Month_ID", Type.GetType("System.Int16"));
                    data.Columns.Add(dc7);
                    dc8 = new DataColumn("Year_ID", Type.GetType("System.String"));
                    data.Columns.Add(dc8);
                    dc9 = new DataColumn("Amount", Type.GetType("System.Decimal"));
                    data.Columns.Add(dc9);
                }

                if (!data.Columns.Contains("SELECT"))
                {
                    iCol = new DataColumn("SELECT", Type.GetType("System.Boolean"));
                    data.Columns.Add(iCol);
                }

                DataRow[] drD = data.Select();
                foreach (DataRow dr in drD)
                {
                    dr["SELECT"] = false;
                }

                var query2 = (from DF in db.Web_DonFunds
                              where DF.BookHolder_MemberID == BH_ID
                                    && DF.Month_ID == Convert.ToInt16(Month_ID)
                                    && DF.Year_ID == Year_ID && DF.Batch_No == Convert.ToInt32(Batch_No)
                              select new
                                {
                                  ID = DF.ID,
                                  Fund_Code = DF.Fund_Code,
                                  Fund_Desc = DF.Fund_Desc,
                                  Tax = DF.Tax,
                                  Amount = DF.Amount,
                                  Donor_MemberID = DF.Donor_MemberID,
                                  Batch_No = DF.Batch_No
                                });

                if (query2.Count() > 0)
                    data2 = query2.ToADOTable(r => new object[] { 
                        query2
                    }, "Web_DonFunds");
                else
                {
                    dc = new DataColumn("Fund_Code", Type.GetType("System.String"));
                    data2.Columns.Add(dc);
                    dc2 = new DataColumn("Fund_Desc", Type.GetType("System.String"));
                    data2.Columns.Add(dc2);
                    dc3 = new DataColumn("Amount", Type.GetType("System.Decimal"));
                    data2.Columns.Add(dc3);
                    dc4 = new DataColumn("ID", Type.GetType("System.Int32"));
                    data2.Columns.Add(dc4);
                    dc5 = new DataColumn("Donor_MemberID", Type.GetType("System.String"));
                    data2.Columns.Add(dc5);
                    dc6 = new DataColumn("Tax", Type.GetType("System.String"));
                    data2.Columns.Add(dc6);
                }
                if (!data2.Columns.Contains("SELECT"))
                {
                    iCol = new DataColumn("SELECT", Type.GetType("System.Boolean"));
                    data2.Columns.Add(iCol);
                }
                DataRow[] drF = data2.Select();
                foreach (DataRow dr in drF)
                {
                    dr["SELECT"] = false;
                }

                data.TableName = "Web_DonDtls";
                data2.TableName = "Web_DonFunds";

                if (DBDataSet.Tables.Contains("Web_DonDtls") && DBDataSet.Tables.Contains("Web_DonFunds"))
                {
                    if (DBDataSet.Relations.Contains("DONOR_FUND"))
                        DBDataSet.Relations.Remove("DONOR_FUND");                   
                }                

                if (DBDataSet.Tables.Contains("Web_DonDtls"))
                    DBDataSet.Tables.Remove("Web_DonDtls");
                
                if (DBDataSet.Tables.Contains("Web_DonFunds"))
                    DBDataSet.Tables.Remove("Web_DonFunds");

                DBDataSet.Tables.Add(data);               
                DBDataSet.Tables.Add(data2);               
                  
                if (DBDataSet.Tables.Contains("Web_DonDtls") && DBDataSet.Tables.Contains("Web_DonFunds"))
                    if (!DBDataSet.Relations.Contains("DONOR_FUND"))
                        SetTableRelations();
            }
            catch (Exception e)
            {
                MessageBox.Show("Error:" + e.Message + "!", "Load Grid Donor", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnSave_DonFund_Click(object sender, System.EventArgs e)
        {
            if (this.lookupFund_Pop.EditValue == "" || this.lookupFund_Pop.EditValue == null)
            {
                MessageBox.Show(" Please Select Fund Code ", " Error ");
            }
            else if (this.txtAmt_PopDonFund.Text == "" || this.txtAmt_PopDonFund == null)
            {
                MessageBox.Show(" Please Key In Amount ", " Error ");
            }
            else if (this.txtAmt_PopDonFund.Text == "0.00")
            {
                MessageBox.Show(" Amount Cannot Be Zero ", " Error ");
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                if (FundType == "Edit")
                {
                    var dr = DBDataSet.Tables["Web_DonFunds"].Select("SELECT = '" + true + "'");

                    var res = db.Web_DonFunds.Where(id => id.BookHolder_MemberID.Trim() == BH_ID.Trim() && id.Donor_MemberID.Trim() == dr[0]["Donor_MemberID"].ToString().Trim()
                                                      && id.Batch_No.ToString().Trim() == Batch_No.Trim() && id.Month_ID.ToString().Trim() == Month_ID.Trim() && id.Year_ID.Trim() == Year_ID.Trim()
                                                      && id.Fund_Code.Trim() == lookupFund_Pop.EditValue.ToString().Trim()).FirstOrDefault();

                    if (res == null || res.ID.ToString().Trim() == dr[0]["ID"].ToString().Trim())
                    {
                        if (!update_donfund(dr[0]))
                        {
                            MessageBox.Show("Error updating record, please try again later!", "Error");
                            return;
                        }
                        MessageBox.Show("Record saved successully!");
                        LoadListing();
                    }
                    else
                    {
                        MessageBox.Show("Fund code is already exist, please select another fund code!", "Error");
                        return;
                    }
                }
                else if (FundType == "New")
                {
                    DataRow[] dr = DBDataSet.Tables["Web_DonDtls"].Select("SELECT = '" + true + "'");
                    
                    var res = db.Web_DonFunds.Where(id => id.BookHolder_MemberID.Trim() == BH_ID.Trim() && id.Donor_MemberID.Trim() == dr[0]["Donor_MemberID"].ToString().Trim()
                                                     && id.Batch_No.ToString().Trim() == Batch_No.Trim() && id.Month_ID.ToString().Trim() == Month_ID.Trim() && id.Year_ID.Trim() == Year_ID.Trim() 
                                                     && id.Fund_Code.Trim() == lookupFund_Pop.EditValue.ToString().Trim()).FirstOrDefault();
                    if (res != null)
                    {
                        MessageBox.Show("Fund code is already exist, please select another fund code!", "Error");
                        return;
                    }

                    if (dr.Length == 1)
                    {
                        if (!insert_DonFund(dr[0]))
                        {
                            MessageBox.Show("Error updating record, please try again later!", "Error");
                            return;
                        }
                        LoadListing();
                        MessageBox.Show("Record saved successully!");
                    }
                }
                CalculateCurrentDiscrepancy();
                this.Close();
            }
        }

        private void btnClose_DonFund_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }


        private void AddFund_PopUp_Load(object sender, System.EventArgs e)
        {
            if (FundType == "New")
            {
                this.txtAmt_PopDonFund.EditValue = 0.00;
                this.lookupFund_Pop.EditValue = null;             
            }                
            else if (FundType == "Edit")
            {
                DataRow[] dr = DBDataSet.Tables["Web_DonFunds"].Select("SELECT = '" + true + "'");

                this.txtAmt_PopDonFund.EditValue = Convert.ToDecimal(dr[0]["Amount"]).ToString("0.00").Trim();
                this.lookupFund_Pop.EditValue = dr[0]["Fund_Code"].ToString();
            }
            LoadLookupFundCode();        
       }

        private void AddFund_PopUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            
             this.lClose=true;
        }

        private DevExpress.XtraEditors.LookUpEdit lookupFund_Pop;
        private DevExpress.XtraEditors.TextEdit txtAmt_PopDonFund;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.SimpleButton btnSave_DonFund;
        private DevExpress.XtraEditors.SimpleButton btnClose_DonFund;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl18;

	}
}
