/*
 * Checks what the receipt print preview shows for one stored receipt. Preview inserts a Receipt
 * row with the chosen number, tax flag and print counter, and answers the key dialog with that
 * number. It also registers a ReportPreview handler, which copies every label's name and printed
 * text from the preview's one page and closes it, and then clicks Receipts > Print Receipt. The
 * handler runs on the UI thread and fills the dictionary before Ui.Run returns, so the caller
 * reads complete results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;
using Xunit;

namespace SolvoRio.DonationSys.Tests
{
    public class ReceiptReportTests
    {
        /// <summary>Seeds the receipt, opens Receipts > Print Receipt with its number: the preview's printed labels (name, text).</summary>
        static Dictionary<string, string> Preview(string receiptNo, bool taxExempt, int printed)
        {
            Db.Exec("INSERT INTO Receipt (ReceiptNo, BookHolder_MemberID, Donor_MemberID, Name, IC_No, Amount, IS_TAXEXEMPTION, Branch_ID, Generated_Date, Printed_Counter) " +
                "VALUES (@p0, 'RRB01', 'RRD01', 'Tan Ah Kow', '800101-14-5678', 1234.5, @p1, 'KL', @p2, @p3)", receiptNo, taxExempt, new DateTime(2026, 3, 5), printed);
            var labels = new Dictionary<string, string>();
            Ui.Run(main =>
            {
                Ui.Keys(receiptNo);
                Dialogs.On<ReportPreview>(p =>
                {
                    // Single fails the test if the preview has no page or more than one. A
                    // repeated label name keeps the last text.
                    foreach (var item in Ui.Get<List<List<KeyValuePair<XRControl, string>>>>(p, "pages").Single()) labels[item.Key.Name] = item.Value;
                    p.Close();
                });
                Ui.Menu(main, "Receipts", "Print Receipt");
            });
            return labels;
        }

        [Fact]
        public void TaxExemptReceipt_PreviewShowsItsFieldsAndTheTaxNote()
        {
            var labels = Preview("RR0001", true, 0);
            Assert.Equal("RR0001", labels["xrLabel10"]);
            // Name and IC number share one label, with the IC in brackets.
            Assert.Equal("Tan Ah Kow (800101-14-5678)", labels["xrLabel9"]);
            Assert.Equal("RRD01 / KL", labels["xrLabel12"]);
            Assert.Equal("RRB01", labels["xrLabel11"]);
            // The date prints as day/month/year, and the amount with a thousands separator, two
            // decimals and three spaces before ONLY.
            Assert.Equal("05/03/2026", labels["xrLabel23"]);
            Assert.Equal("1,234.50   ONLY", labels["xrLabel6"]);
            Assert.StartsWith("Dikecualikan Cukai Pendapatan", labels["lblTaxNote"]);
            // A counter of 0 prints no duplicate mark.
            Assert.False(labels.ContainsKey("xrLabel15"));
        }

        [Fact]
        public void ReceiptPrintedBefore_PreviewShowsDuplicateAndNoTaxNoteWhenNotExempt()
        {
            // Printed twice before, the receipt shows "Duplicate"; not exempt, it has no tax note
            // label.
            var labels = Preview("RR0002", false, 2);
            Assert.Equal("Duplicate", labels["xrLabel15"]);
            Assert.False(labels.ContainsKey("lblTaxNote"));
        }
    }
}
