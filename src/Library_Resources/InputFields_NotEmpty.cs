using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace SolvoRio.Library_Resources
{
    /// <summary>
    /// The editors of a form that must not be left empty, registered with its validation provider.
    /// The provider validates only when asked, and nothing in the program asks it, so the
    /// registration shows nothing by itself.
    /// </summary>
    public class InputFields_NotEmpty
    {
        readonly Form owner;
        readonly List<TextEdit> fields = new List<TextEdit>();

        public InputFields_NotEmpty(Form owner) { this.owner = owner; }

        public DXValidationProvider Dtvalidator { get; set; }

        public void AddControl(TextEdit edit) { fields.Add(edit); }
    }
}
