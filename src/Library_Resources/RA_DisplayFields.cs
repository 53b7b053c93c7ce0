using DevExpress.XtraEditors;

namespace SolvoRio.Library_Resources
{
    public static class RA_DisplayFields
    {
        /// <summary>Shows a value in an editor, editable for Editable.Yes, read-only for No and Disable.</summary>
        public static void InputValue(BaseEdit edit, object value, Editable editable)
        {
            edit.EditValue = value;
            edit.Properties.ReadOnly = editable != Editable.Yes;
        }
    }
}
