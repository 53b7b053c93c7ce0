/*
 * Prints one receipt per record in the Receipts table on pre-printed stationery. The constructor
 * merges the caller's DataSet into the typed dsReceipt1, which serves as the data source for the
 * report's bindings and for both formatting rules. As each record prints, the formatting rules
 * decide visibility, and the BeforePrint handlers rewrite the amount, name and tax-note labels.
 */
namespace SolvoRio.DonationSys.Reporting_Receipts.Reports
{
    using SolvoRio.DonationSys.Reporting_Receipts.rptDataSet;
    using DevExpress.XtraReports.UI;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;

    /// <summary>
    /// Receipt layout for pre-printed forms. Most static labels are hidden. Formatting rules on
    /// IS_TAXEXEMPTION and Printed_Counter control whether the tax note and the "Duplicate" mark
    /// appear.
    /// </summary>
    public class rptReceipt : XtraReport
    {
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        /// <summary>
        /// Registered in Parameters with Visible false and an empty default, so no parameter prompt
        /// asks for it; callers set it through this public field.
        /// </summary>
        public DevExpress.XtraReports.Parameters.Parameter ReceiptNo;
        private FormattingRule formattingRule1;
        /// <summary>
        /// Shows xrLabel15 once Printed_Counter is above zero, so a record with counter 0 prints
        /// without the mark and one with counter 1 prints with it.
        /// </summary>
        private FormattingRule formattingRule2;
        private dsReceipt dsReceipt1;
        private XRLabel xrLabel20;
        private XRLabel xrLabel11;
        private XRLabel xrLabel23;
        private XRLabel xrLabel12;
        private XRLabel xrLabel9;
        private XRLabel xrLabel4;
        private XRLabel xrLabel5;
        private XRLabel xrLabel10;
        private XRLabel lblTaxNote;
        private XRLabel xrLabel6;
        private XRPictureBox xrPictureBox1;
        private XRLabel xrLabel2;
        private XRLabel xrLabel3;
        private XRLabel xrLabel13;
        private XRLabel xrLabel18;
        private XRLabel xrLabel14;
        private XRLabel xrLabel8;
        private XRLabel xrLabel7;
        private XRLabel xrLabel1;
        private XRLabel xrLabel15;
        private IContainer components = null;
        /// <summary>
        /// The constructor replaces this empty instance with the caller's DataSet before anything
        /// reads it.
        /// </summary>
        private System.Data.DataSet dtset = new System.Data.DataSet();
        private int Count = 0;

        public rptReceipt(System.Data.DataSet dsReport)
        {
            this.dtset = dsReport;
            this.InitializeComponent();
            // Must follow InitializeComponent, because dsReceipt1 only exists once that method
            // creates it; the merged rows are what the bindings and rules then read.
            this.dsReceipt1.Merge(this.dtset);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control first and then configures it, all between BeginInit and EndInit on
        /// both the dataset and the report, before attaching bands, data source, rule sheet,
        /// margins and the parameter.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(rptReceipt));
            this.Detail = new DetailBand();
            this.xrLabel15 = new XRLabel();
            this.formattingRule2 = new FormattingRule();
            this.dsReceipt1 = new dsReceipt();
            this.xrLabel1 = new XRLabel();
            this.xrLabel20 = new XRLabel();
            this.xrLabel11 = new XRLabel();
            this.xrLabel23 = new XRLabel();
            this.xrLabel12 = new XRLabel();
            this.xrLabel9 = new XRLabel();
            this.xrLabel4 = new XRLabel();
            this.xrLabel5 = new XRLabel();
            this.xrLabel10 = new XRLabel();
            this.lblTaxNote = new XRLabel();
            this.formattingRule1 = new FormattingRule();
            this.xrLabel6 = new XRLabel();
            this.xrPictureBox1 = new XRPictureBox();
            this.xrLabel2 = new XRLabel();
            this.xrLabel3 = new XRLabel();
            this.xrLabel13 = new XRLabel();
            this.xrLabel18 = new XRLabel();
            this.xrLabel14 = new XRLabel();
            this.xrLabel8 = new XRLabel();
            this.xrLabel7 = new XRLabel();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.ReceiptNo = new DevExpress.XtraReports.Parameters.Parameter();
            this.dsReceipt1.BeginInit();
            base.BeginInit();
            this.Detail.Controls.AddRange(new XRControl[] { this.xrLabel15, this.xrLabel1, this.xrLabel20, this.xrLabel11, this.xrLabel23, this.xrLabel12, this.xrLabel9, this.xrLabel4, this.xrLabel5, this.xrLabel10, this.lblTaxNote, this.xrLabel6, this.xrPictureBox1, this.xrLabel2, this.xrLabel3, this.xrLabel13, this.xrLabel18, this.xrLabel14, this.xrLabel8, this.xrLabel7 });
            this.Detail.Font = new Font("Microsoft Sans Serif", 11.25f);
            this.Detail.HeightF = 368.2916f;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100f);
            this.Detail.StylePriority.UseFont = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrLabel15.BorderColor = Color.Transparent;
            this.xrLabel15.Font = new Font("Verdana", 20.25f, FontStyle.Bold | FontStyle.Italic);
            this.xrLabel15.ForeColor = Color.Silver;
            this.xrLabel15.FormattingRules.Add(this.formattingRule2);
            this.xrLabel15.LocationFloat = new DevExpress.Utils.PointFloat(563.4601f, 74.59167f);
            this.xrLabel15.Name = "xrLabel15";
            this.xrLabel15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel15.SizeF = new SizeF(158.9167f, 40.95834f);
            this.xrLabel15.StylePriority.UseBorderColor = false;
            this.xrLabel15.StylePriority.UseFont = false;
            this.xrLabel15.StylePriority.UseForeColor = false;
            this.xrLabel15.Text = "Duplicate";
            this.xrLabel15.Visible = false;
            this.formattingRule2.Condition = "[Printed_Counter] > 0";
            this.formattingRule2.DataSource = this.dsReceipt1;
            this.formattingRule2.Formatting.Visible = DevExpress.Utils.DefaultBoolean.True;
            this.formattingRule2.Name = "formattingRule2";
            this.dsReceipt1.DataSetName = "dsReceipt";
            this.dsReceipt1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.xrLabel1.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Receipts.IS_TAXEXEMPTION") });
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(741.6249f, 91.54501f);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel1.SizeF = new SizeF(59.375f, 23f);
            this.xrLabel1.Text = "xrLabel1";
            this.xrLabel1.Visible = false;
            this.xrLabel1.BeforePrint += new PrintEventHandler(this.xrLabel1_BeforePrint);
            this.xrLabel20.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.xrLabel20.LocationFloat = new DevExpress.Utils.PointFloat(461.25f, 208.29f);
            this.xrLabel20.Name = "xrLabel20";
            this.xrLabel20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel20.SizeF = new SizeF(61.49985f, 18.99997f);
            this.xrLabel20.StylePriority.UseFont = false;
            this.xrLabel20.StylePriority.UseTextAlignment = false;
            this.xrLabel20.Text = "Book # : ";
            this.xrLabel20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrLabel11.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Receipts.IDCollector") });
            this.xrLabel11.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(522.75f, 209.29f);
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel11.SizeF = new SizeF(184.4167f, 18.99997f);
            this.xrLabel11.StylePriority.UseFont = false;
            this.xrLabel11.Text = "xrLabel11";
            this.xrLabel23.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Receipts.SubmittedDate", "{0:dd/MM/yyyy}") });
            this.xrLabel23.Font = new Font("Microsoft Sans Serif", 11.25f);
            this.xrLabel23.LocationFloat = new DevExpress.Utils.PointFloat(612.6233f, 160.57f);
            this.xrLabel23.Name = "xrLabel23";
            this.xrLabel23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel23.SizeF = new SizeF(131.4166f, 23.00002f);
            this.xrLabel23.StylePriority.UseFont = false;
            this.xrLabel23.Text = "xrLabel23";
            this.xrLabel12.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Receipts.DonorIDLocation") });
            this.xrLabel12.Font = new Font("Microsoft Sans Serif", 11.25f);
            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(585.3768f, 126.57f);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel12.SizeF = new SizeF(177.2498f, 23f);
            this.xrLabel12.StylePriority.UseFont = false;
            this.xrLabel12.Text = "xrLabel12";
            this.xrLabel9.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Receipts.NameIC") });
            this.xrLabel9.Font = new Font("Microsoft Sans Serif", 11.25f);
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(188.21f, 113.55f);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel9.SizeF = new SizeF(375.2501f, 23f);
            this.xrLabel9.StylePriority.UseFont = false;
            this.xrLabel9.StylePriority.UseTextAlignment = false;
            this.xrLabel9.Text = "[Receipts.NameIC]";
            this.xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel9.BeforePrint += new PrintEventHandler(this.xrLabel9_BeforePrint_1);
            this.xrLabel4.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(162.92f, 56.12f);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel4.SizeF = new SizeF(233.5002f, 17.79167f);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrLabel5.Font = new Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(70.5f, 241.75f);
            this.xrLabel5.Multiline = true;
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel5.SizeF = new SizeF(449.9583f, 15.70831f);
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "SAMPLE WELFARE AND EDUCATION FUND";
            this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xrLabel5.Visible = false;
            this.xrLabel10.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Receipts.ReceiptNo") });
            this.xrLabel10.Font = new Font("Microsoft Sans Serif", 11.25f);
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(188.21f, 159.57f);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel10.SizeF = new SizeF(203.2083f, 23f);
            this.xrLabel10.StylePriority.UseFont = false;
            this.xrLabel10.StylePriority.UseTextAlignment = false;
            this.xrLabel10.Text = "xrLabel10";
            this.xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblTaxNote.Font = new Font("Microsoft Sans Serif", 6.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTaxNote.FormattingRules.Add(this.formattingRule1);
            this.lblTaxNote.LocationFloat = new DevExpress.Utils.PointFloat(70.5f, 257.46f);
            this.lblTaxNote.Multiline = true;
            this.lblTaxNote.Name = "lblTaxNote";
            this.lblTaxNote.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
            this.lblTaxNote.SizeF = new SizeF(390f, 28.20831f);
            this.lblTaxNote.StylePriority.UseFont = false;
            this.lblTaxNote.Text = "Dikecualikan Cukai Pendapatan menurut Seksyen 44 (6) Akta Cukai Pendapatan 1967:\r\nRuj: LHDN .00/00/00/00/000- 0.0000 No. Warta Kerajaan : No. 0/0 Jan. 2000";
            this.lblTaxNote.Visible = false;
            this.formattingRule1.Condition = "[IS_TAXEXEMPTION]  ==   true";
            this.formattingRule1.DataSource = this.dsReceipt1;
            this.formattingRule1.Formatting.Visible = DevExpress.Utils.DefaultBoolean.True;
            this.formattingRule1.Name = "formattingRule1";
            this.xrLabel6.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Receipts.Amount", "{0:###,###,##0.00;}") });
            this.xrLabel6.Font = new Font("Microsoft Sans Serif", 11.25f);
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(188.21f, 204.29f);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel6.SizeF = new SizeF(246.9583f, 23f);
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "[Amount]";
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel6.BeforePrint += new PrintEventHandler(this.xrLabel6_BeforePrint);
            this.xrPictureBox1.Image = (Image)resources.GetObject("xrPictureBox1.Image");
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(282.08f, 149.57f);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new SizeF(233.3746f, 107.8889f);
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.xrPictureBox1.Visible = false;
            this.xrLabel2.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(69f, 159.57f);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel2.SizeF = new SizeF(110.7084f, 22.99998f);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "Receipt No. :";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel2.Visible = false;
            this.xrLabel3.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold);
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(70f, 113.57f);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel3.SizeF = new SizeF(109.7084f, 23f);
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "Messrs.       : ";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel3.Visible = false;
            this.xrLabel13.Font = new Font("Microsoft Sans Serif", 10f);
            this.xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(195.17f, 72.92f);
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel13.SizeF = new SizeF(401.0415f, 18.625f);
            this.xrLabel13.StylePriority.UseFont = false;
            this.xrLabel13.StylePriority.UseTextAlignment = false;
            this.xrLabel13.Text = "1 Example Road , 00000 Sample City";
            this.xrLabel13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrLabel13.Visible = false;
            this.xrLabel18.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold);
            this.xrLabel18.LocationFloat = new DevExpress.Utils.PointFloat(549.04f, 162.57f);
            this.xrLabel18.Name = "xrLabel18";
            this.xrLabel18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel18.SizeF = new SizeF(53.16663f, 23.00009f);
            this.xrLabel18.StylePriority.UseFont = false;
            this.xrLabel18.StylePriority.UseTextAlignment = false;
            this.xrLabel18.Text = "Date :";
            this.xrLabel18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrLabel18.Visible = false;
            this.xrLabel14.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.xrLabel14.LocationFloat = new DevExpress.Utils.PointFloat(396.42f, 56.12f);
            this.xrLabel14.Name = "xrLabel14";
            this.xrLabel14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel14.SizeF = new SizeF(232.2917f, 17.79167f);
            this.xrLabel14.StylePriority.UseFont = false;
            this.xrLabel14.StylePriority.UseTextAlignment = false;
            this.xrLabel14.Text = "Regt. No.:0000/00 (Sample City)";
            this.xrLabel14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrLabel14.Visible = false;
            this.xrLabel8.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold);
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(70f, 204.29f);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel8.SizeF = new SizeF(109.7084f, 23f);
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.StylePriority.UseTextAlignment = false;
            this.xrLabel8.Text = "RM              :";
            this.xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel8.Visible = false;
            this.xrLabel7.Font = new Font("Microsoft Sans Serif", 15f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(191.58f, 22f);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
            this.xrLabel7.SizeF = new SizeF(415.6249f, 26.125f);
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.StylePriority.UseTextAlignment = false;
            this.xrLabel7.Text = "Sample Welfare Foundation";
            this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            this.xrLabel7.Visible = false;
            this.TopMargin.HeightF = 3.33333f;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100f);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.BottomMargin.HeightF = 1.375198f;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100f);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.ReceiptNo.Name = "ReceiptNo";
            this.ReceiptNo.Value = "";
            this.ReceiptNo.Visible = false;
            base.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin });
            base.DataSource = this.dsReceipt1;
            base.FormattingRuleSheet.AddRange(new FormattingRule[] { this.formattingRule1, this.formattingRule2 });
            base.Margins = new Margins(20, 19, 3, 1);
            base.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] { this.ReceiptNo });
            base.Version = "10.2";
            this.dsReceipt1.EndInit();
            base.EndInit();
        }

        /// <summary>
        /// xrLabel1 is bound to IS_TAXEXEMPTION. If its text is empty, lblTaxNote is left
        /// unchanged.
        /// </summary>
        private void xrLabel1_BeforePrint(object sender, PrintEventArgs e)
        {
            // Text already holds the bound IS_TAXEXEMPTION value when this runs, for example
            // "True".
            if (this.xrLabel1.Text != "")
            {
                // The conversion runs outside the try, so any text other than "True" or "False"
                // throws here.
                bool flag = Convert.ToBoolean(this.xrLabel1.Text);
                try
                {
                    if (!flag)
                    {
                        this.lblTaxNote.Visible = false;
                    }
                    else
                    {
                        this.lblTaxNote.Visible = true;
                    }
                }
                catch (Exception)
                {
                }
                this.lblTaxNote.Visible = false;
            }
        }

        /// <summary>
        /// The suffix is added only when an amount was bound. For example, 1234.5 prints as
        /// "1,234.50   ONLY".
        /// </summary>
        private void xrLabel6_BeforePrint(object sender, PrintEventArgs e)
        {
            if ((this.xrLabel6.Text != null) && (this.xrLabel6.Text != ""))
            {
                this.xrLabel6.Text = this.xrLabel6.Text + "   ONLY";
            }
        }

        /// <summary>
        /// A null or empty NameIC is replaced with xrLabel20's text.
        /// </summary>
        private void xrLabel9_BeforePrint_1(object sender, PrintEventArgs e)
        {
            // Text is read once, after the binding has filled it with NameIC, so both checks test
            // the bound value.
            string str = this.xrLabel9.Text;
            if (str == null)
            {
                this.xrLabel9.Text = this.xrLabel20.Text;
            }
            if (str == "")
            {
                this.xrLabel9.Text = this.xrLabel20.Text;
            }
        }
    }
}
