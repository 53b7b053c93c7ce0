using System;
using System.Globalization;

namespace SolvoRio.DonationSys.MemberManagement
{
    /// <summary>Month numbers ("1".."12", as in Batch.Month and Month_ID) and the month names the month boxes show.</summary>
    public static class Data_Property
    {
        static readonly string[] Names = CultureInfo.InvariantCulture.DateTimeFormat.MonthNames;

        /// <summary>"1".."12" becomes "January".."December"; any other text is left as it is.</summary>
        public static void Fetch_MonthDesc(ref string month)
        {
            int m;
            if (int.TryParse(month, out m) && m >= 1 && m <= 12) month = Names[m - 1];
        }

        /// <summary>"January".."December" becomes "1".."12"; any other text is left as it is.</summary>
        public static void Fetch_MonthID(ref string month)
        {
            int i = Array.IndexOf(Names, month.Trim(), 0, 12);
            if (i >= 0) month = (i + 1).ToString();
        }
    }
}
