/*
 * Builds the receipt report's DataSet in code. The constructor creates the Receipts table with
 * typed columns, and the Receipts property looks that table up again by name on each call.
 */
using System;
using System.Data;

namespace SolvoRio.DonationSys.Reporting_Receipts.rptDataSet
{
    /// <summary>
    /// The receipt report's data: table "Receipts" with the columns rptReceipt binds and its rules test.
    /// </summary>
    public class dsReceipt : DataSet
    {
        public dsReceipt()
        {
            this.DataSetName = "dsReceipt";
            DataTable receipts = this.Tables.Add("Receipts");
            // Each column has a fixed type, so a value put into a row must convert to it, for
            // example a decimal for Amount.
            receipts.Columns.Add("IS_TAXEXEMPTION", typeof(bool));
            receipts.Columns.Add("Printed_Counter", typeof(int));
            receipts.Columns.Add("IDCollector", typeof(string));
            receipts.Columns.Add("SubmittedDate", typeof(DateTime));
            receipts.Columns.Add("DonorIDLocation", typeof(string));
            receipts.Columns.Add("NameIC", typeof(string));
            receipts.Columns.Add("ReceiptNo", typeof(string));
            receipts.Columns.Add("Amount", typeof(decimal));
        }

        public DataTable Receipts
        {
            get { return this.Tables["Receipts"]; }
        }
    }
}
