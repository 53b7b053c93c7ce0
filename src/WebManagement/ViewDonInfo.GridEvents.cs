/*
 * Paints the donation grid's footer, opens the submitted-donation list, fills the donor popup
 * fields and gives the grid its own column sort order. The footer drawing reads the form's
 * batchStatus, TotalFundAmount and RemainingDiscrepancyAmount. When a batch has status "I" and an
 * open discrepancy, the Amount footer shows three aligned lines: the total, the discrepancy with
 * its sign flipped, and the amount to pay. The donor handler looks up the chosen member in the
 * MemID_Pop table of DBDataSet. The sort handler orders integers before other text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;


namespace SolvoRio.DonationSys.WebManagement
{
    public partial class ViewDonInfo : Form
    {
        #region Updating GridControl Footer

        private void gridView1_CustomDrawFooterCell(object sender, DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventArgs e)
        {
            // the below sample instructs the view to draw a border (like MS Excel)
            int columnFooterHeight = e.Bounds.Height;
            // Fades vertically from white to floral white across the footer cell.
            Brush brush = (Brush)e.Cache.GetGradientBrush(e.Bounds, Color.White, Color.FloralWhite, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            Rectangle r = e.Bounds;

            // Discrepancy and Total fund exist
            if (this.RemainingDiscrepancyAmount != 0 && batchStatus == "I")
            {
                ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.SunkenOuter);
                // For the three-line footer, the box moves down 8 px and then grows 7 px above and
                // below. Its top ends 1 px below the cell top and its bottom 15 px below the cell
                // bottom, which leaves room for the extra lines.
                r.Location = new Point(r.Location.X, r.Location.Y + 8);
                r.Inflate(-1, 7);
                e.Graphics.FillRectangle(brush, r);
                // Trims 2 px from each side so the text does not touch the border.
                r.Inflate(-2, 0);
            }
            // Only Total fund exist
            else
            {
                ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.SunkenOuter);
                // The single-line footer is inset 1 px on every side, inside the sunken border.
                r.Inflate(-1, -1);
                e.Graphics.FillRectangle(brush, r);
                r.Inflate(-2, 0);
            }

            switch (e.Column.FieldName)
            {
                case "Amount":

                    if (batchStatus == "I")
                    {
                        string footerText = "";

                        // Remain Disccrepancy Amount is not zero
                        if (RemainingDiscrepancyAmount != 0)
                        {
                            // Calculated the display width and its gap
                            string DisplayOri = string.Format("{0:N2}", TotalFundAmount);
                            // The discrepancy is shown negated, and the amount to pay is the total
                            // plus that negated value.
                            string DisplayRemain = string.Format("{0:N2}", -1 * RemainingDiscrepancyAmount);
                            string DisplayPay = string.Format("{0:N2}", TotalFundAmount + (-1 * RemainingDiscrepancyAmount));
                            string ori_space = "", remain_space = "", pay_space = "";

                            // Pads the shorter strings with two spaces per missing character so
                            // the numbers line up under the longest one. Example: total 1000 and
                            // discrepancy 50 in a comma-grouping culture give "1,000.00" (8),
                            // "-50.00" (6) and "950.00" (6). The total is longest, so the else
                            // branch adds four spaces each to remain_space and pay_space.
                            if ((DisplayOri.Length < DisplayRemain.Length) || (DisplayOri.Length < DisplayPay.Length))
                            {
                                if (DisplayRemain.Length >= DisplayOri.Length && DisplayRemain.Length >= DisplayPay.Length)
                                {
                                    for (int j = 0; j < DisplayRemain.Length - DisplayOri.Length; j++)
                                        ori_space += "  ";
                                    for (int j = 0; j < DisplayRemain.Length - DisplayPay.Length; j++)
                                        pay_space += "  ";
                                }
                                else
                                {
                                    for (int j = 0; j < DisplayPay.Length - DisplayOri.Length; j++)
                                        ori_space += "  ";
                                    for (int j = 0; j < DisplayPay.Length - DisplayRemain.Length; j++)
                                        remain_space += "  ";
                                }
                            }
                            else
                            {
                                for (int j = 0; j < DisplayOri.Length - DisplayRemain.Length; j++)
                                    remain_space += "  ";
                                for (int j = 0; j < DisplayOri.Length - DisplayPay.Length; j++)
                                    pay_space += "  ";

                            }

                            footerText += "Total Amount : " + ori_space + DisplayOri;
                            footerText += "\nRemain Discrepancy : " + remain_space + DisplayRemain;
                            footerText += "\nAmount To Pay : " + pay_space + DisplayPay;
                        }
                        // Remain Disccrepancy Amount is zero
                        else
                            footerText += "Total Amount\t:\t" + string.Format("{0:N2}", TotalFundAmount).ToString();

                        ((DevExpress.Utils.Drawing.FooterCellInfoArgs)e.Info).DisplayText = footerText;
                    }

                    break;
            }

            // Draws the display text into the adjusted rectangle for every column, including
            // columns the switch leaves alone.
            e.Appearance.DrawString(e.Cache, ((DevExpress.Utils.Drawing.FooterCellInfoArgs)e.Info).DisplayText, r);
            // Marks the cell as handled so the grid does not draw its default footer over this
            // painting.
            e.Handled = true;
        }

        #endregion

        /// <summary>
        /// Creates a SubmittedDonList form and passes it to OpenSingleForm with this form as the
        /// second argument. Returns true once that call finishes. Any exception is reported in a
        /// message box, and the method then returns false.
        /// </summary>
        public bool OpenSubmittedDonListForm(string fMode)
        {
            bool Status = false;
            bool OpenFLag = false;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                SubmittedDonList f = new SubmittedDonList();
                OpenFLag = true;

                // OpenFLag is set once the form has been created, so OpenSingleForm is called and
                // the method returns true.
                if (OpenFLag == false)
                {
                    Status = false;
                }
                else
                {
                    Form f_into = f;
                    OpenSingleForm(ref f_into, this, true);
                    Status = true;
                }

            }
            catch (Exception ex)
            {

				MessageBox.Show(ex.Source + "\n" + ex.Message + "OpenFeedbackForm", "Open Feedback Form", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Status = false;
            }

            return Status;
        }

        #region Information Event Changed Related

        /// <summary>
        /// Runs only when DonorType is "New" and a member is selected. It copies the first matching
        /// row's name, Chinese name, book, page and column numbers into the popup text boxes.
        /// </summary>
        private void lookUpDonorMemID_EditValueChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if(DonorType == "New")
            {
                if (lookUpDonorMemID.EditValue != null)
                {
                    // Doubles single quotes so the member ID stays a quoted literal inside the
                    // DataTable.Select filter expression.
                    DataRow[] DRs = DBDataSet.Tables["MemID_Pop"].Select("MemberID = '" + lookUpDonorMemID.EditValue.ToString().Replace("'", "''") + "'");

                    txtPopName.Text = DRs[0]["Name"].ToString();
                    txtPopChineseName.Text = DRs[0]["Chinese_Name"].ToString();
                    txtPopBookNo.Text = DRs[0]["Book_No"].ToString();
                    txtPopPageNo.Text = DRs[0]["Page_No"].ToString();
                    txtPopColumnNo.Text = DRs[0]["Column_No"].ToString();
                }
            }
        }
        #endregion

        #region Grid Sorting

        private void gridView1_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            // Handled is set first, so the grid always uses this comparison and never its default
            // one.
            e.Handled = true;

            int value1 = 0, value2 = 0;
            Type type1 = e.Value1.GetType();
            Type type2 = e.Value2.GetType();
            // A value counts as numeric only if its text parses as an int. Decimals such as "12.5"
            // or values outside the int range fall into the string branches.
            bool Value1_IsNum = int.TryParse(e.Value1.ToString(), out value1);
            bool Value2_IsNum = int.TryParse(e.Value2.ToString(), out value2);

            // 值1：int，值2：String时
            if (Value1_IsNum && !Value2_IsNum)
                e.Result = -1;
            // 值1：String，值2：Int时
            else if (!Value1_IsNum && Value2_IsNum)
                e.Result = 1;
            // 值1：String，值2：String时，PadLeft 10週
            else if (!Value1_IsNum && !Value2_IsNum)
            {
                // Left-padding to width 10 makes shorter strings sort ahead of longer ones. For
                // example, "B" becomes nine spaces plus B and sorts before "AA" padded to the same
                // width. Equal strings leave e.Result untouched.
                if (e.Value1.ToString() != e.Value2.ToString())
                    e.Result = string.Compare(e.Value1.ToString().PadLeft(10), e.Value2.ToString().PadLeft(10));
            }
            // 值1：Int，值2：Int時
            else if (Value1_IsNum && Value2_IsNum)
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                {
                    // Equal integers also leave e.Result untouched. Otherwise the smaller value
                    // sorts first.
                    if (value1 != value2)
                    {
                        e.Result = value1 < value2 ? -1 : 1;
                    }
                }
            }
        }

        #endregion
    }
}
