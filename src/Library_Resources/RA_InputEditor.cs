using System;
using DevExpress.XtraEditors;

namespace SolvoRio.Library_Resources
{
    /// <summary>Reads and sets editor values; called both as RA_InputEditor.X(edit) and as edit.X().</summary>
    public static class RA_InputEditor
    {
        /// <summary>The editor's value as text, "" when it has none.</summary>
        public static string Get_StringValue(this BaseEdit edit) { return RA_DBColumn<string>.FormatValue(edit.EditValue, ""); }

        /// <summary>The value picked in a lookup (the text of a text editor) as text, "" when none.</summary>
        public static string Get_LookupValue(this BaseEdit edit) { return Get_StringValue(edit); }

        /// <summary>The editor's value as a number, 0 when empty or not a number.</summary>
        public static decimal Get_NumericValue(this BaseEdit edit) { return RA_DBColumn<decimal>.FormatValue(edit.EditValue, 0); }

        public static DateTime Get_DateValue(this DateEdit edit) { return edit.DateTime; }

        public static void InputValue(this BaseEdit edit, string value) { edit.EditValue = value; }
    }
}
