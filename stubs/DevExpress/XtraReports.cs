// Stand-in for DevExpress (XtraReports.UI, XtraReports.Parameters, XtraPrinting): written from the project's callers.
// A report keeps its bands and controls; its preview prints the detail band once per data row, each on its own page:
// bound text, then the control's BeforePrint handlers, then its formatting rules decide what is drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// Only controls placed directly on a DetailBand are printed, once per row of a DataTable or of
    /// a DataSet's first table. Margin bands, the report's FormattingRuleSheet and Parameters, and
    /// a binding's DataSource are kept but never read here, so they change nothing in this preview,
    /// unlike XtraReports.
    /// </summary>
    public enum TextAlignment { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum ImageSizeMode { StretchImage }

    /// <summary>Padding in units of 1/dpi inch.</summary>
    public struct PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom, float dpi) { Left = left; Right = right; Top = top; Bottom = bottom; Dpi = dpi; }
        public int Left, Right, Top, Bottom;
        public float Dpi;
    }
}

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public string Name { get; set; }
        public object Value { get; set; }
        public bool Visible { get; set; } = true;
    }
}

namespace DevExpress.XtraReports.UI
{
    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
        public bool UseBorderColor { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
    }

    /// <summary>Binds a control property to "Table.Column" of the report's data, with an optional "{0:...}" format.</summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember) : this(propertyName, dataSource, dataMember, null) { }
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember; FormatString = formatString;
        }
        public string PropertyName { get; }
        public object DataSource { get; }
        public string DataMember { get; }
        public string FormatString { get; }

        internal string Text(DataRow row)
        {
            string col = DataMember.Substring(DataMember.LastIndexOf('.') + 1);
            object v = row.Table.Columns.Contains(col) ? row[col] : null;
            if (v == null || v is DBNull) return "";
            return string.IsNullOrEmpty(FormatString) ? Convert.ToString(v) : string.Format(CultureInfo.CurrentCulture, FormatString, v);
        }
    }

    public class Formatting
    {
        public DefaultBoolean Visible { get; set; }
    }

    /// <summary>Applies its Formatting to a printed control when Condition ("[Column] op value") holds for the row.</summary>
    public class FormattingRule : Component
    {
        static readonly Regex Cond = new Regex(@"^\s*\[(\w+)\]\s*(==|=|!=|<>|>=|<=|>|<)\s*(.+?)\s*$");
        public string Name { get; set; }
        public string Condition { get; set; }
        public object DataSource { get; set; }
        public Formatting Formatting { get; } = new Formatting();

        /// <summary>
        /// Conditions other than one [Column] comparison give false here, as does a missing column
        /// or a DBNull value. The compared value must be true/false, a quoted string, or a number;
        /// an unquoted value that is not a number throws. XtraReports instead evaluates its full
        /// criteria language.
        /// </summary>
        internal bool Holds(DataRow row)
        {
            var m = Cond.Match(Condition ?? "");
            if (!m.Success || !row.Table.Columns.Contains(m.Groups[1].Value) || row[m.Groups[1].Value] is DBNull) return false;
            object v = row[m.Groups[1].Value];
            string s = m.Groups[3].Value;
            int c;
            bool b;
            if (bool.TryParse(s, out b)) c = Convert.ToBoolean(v).CompareTo(b);
            else if (s.StartsWith("'")) c = string.CompareOrdinal(Convert.ToString(v), s.Trim('\''));
            else c = Convert.ToDecimal(v).CompareTo(decimal.Parse(s, CultureInfo.InvariantCulture));
            switch (m.Groups[2].Value)
            {
                case ">": return c > 0;
                case "<": return c < 0;
                case ">=": return c >= 0;
                case "<=": return c <= 0;
                case "!=": case "<>": return c != 0;
                default: return c == 0;
            }
        }
    }

    public class XRControl : Component
    {
        TextAlignment? alignment;
        internal XRControl Parent;

        public string Name { get; set; }
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public PaddingInfo Padding { get; set; }
        public StylePriority StylePriority { get; } = new StylePriority();
        public ItemCollection<XRControl> Controls { get; } = new ItemCollection<XRControl>();
        public ItemCollection<XRBinding> DataBindings { get; } = new ItemCollection<XRBinding>();
        public ItemCollection<FormattingRule> FormattingRules { get; } = new ItemCollection<FormattingRule>();
        public event PrintEventHandler BeforePrint;

        public TextAlignment TextAlignment
        {
            get { return alignment ?? Parent?.TextAlignment ?? TextAlignment.TopLeft; }
            set { alignment = value; }
        }

        internal Font PrintFont { get { return Font ?? Parent?.PrintFont ?? new Font("Times New Roman", 9.75f); } }

        /// <summary>Binds, runs BeforePrint, applies the rules: whether the control prints for this row.</summary>
        internal bool Print(DataRow row)
        {
            foreach (var b in DataBindings) if (b.PropertyName == "Text") Text = b.Text(row);
            // Setting Cancel in a BeforePrint handler has no effect in this stub, unlike
            // XtraReports, where it keeps the control from printing; only Visible and the
            // formatting rules decide.
            BeforePrint?.Invoke(this, new PrintEventArgs());
            bool visible = Visible;
            foreach (var r in FormattingRules)
                if (r.Formatting.Visible != DefaultBoolean.Default && r.Holds(row)) visible = r.Formatting.Visible == DefaultBoolean.True;
            return visible;
        }
    }

    public class XRLabel : XRControl
    {
        public bool Multiline { get; set; }
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }
    }

    public class Band : XRControl
    {
        public float HeightF { get; set; }
    }

    public class DetailBand : Band { }
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }

    public class XtraReport : Component, ISupportInitialize
    {
        public ItemCollection<Band> Bands { get; } = new ItemCollection<Band>();
        public ItemCollection<FormattingRule> FormattingRuleSheet { get; } = new ItemCollection<FormattingRule>();
        public ItemCollection<DevExpress.XtraReports.Parameters.Parameter> Parameters { get; } = new ItemCollection<DevExpress.XtraReports.Parameters.Parameter>();
        public object DataSource { get; set; }
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public string Version { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Per row of the data (a DataSet's first table), the detail band's printed controls and their texts.</summary>
        internal List<List<KeyValuePair<XRControl, string>>> CreatePages()
        {
            var pages = new List<List<KeyValuePair<XRControl, string>>>();
            var set = DataSource as DataSet;
            var table = DataSource as DataTable ?? (set != null && set.Tables.Count > 0 ? set.Tables[0] : null);
            if (table == null) return pages;
            foreach (DataRow row in table.Rows)
            {
                var page = new List<KeyValuePair<XRControl, string>>();
                foreach (var band in Bands)
                {
                    if (!(band is DetailBand)) continue;
                    // Only the band's own controls are printed; controls nested inside them are
                    // skipped, unlike XtraReports, which prints the whole tree.
                    foreach (var c in band.Controls)
                    {
                        c.Parent = band;
                        if (c.Print(row)) page.Add(new KeyValuePair<XRControl, string>(c, c.Text));
                    }
                }
                pages.Add(page);
            }
            return pages;
        }

        public void ShowPreviewDialog()
        {
            using (var preview = new ReportPreview(CreatePages(), Margins)) preview.ShowDialog();
        }
    }

    /// <summary>The print preview: each page drawn on a letter-size sheet at 100 dpi (report units are 1/100 inch).</summary>
    public class ReportPreview : Form
    {
        readonly List<List<KeyValuePair<XRControl, string>>> pages;

        internal ReportPreview(List<List<KeyValuePair<XRControl, string>>> pages, Margins margins)
        {
            this.pages = pages;
            Text = "Print Preview";
            ClientSize = new Size(900, 700);
            StartPosition = FormStartPosition.CenterParent;
            var sheets = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.DimGray };
            foreach (var page in pages)
            {
                var sheet = new Bitmap(850, 1100);
                sheet.SetResolution(100, 100);
                using (var g = Graphics.FromImage(sheet))
                {
                    g.Clear(Color.White);
                    foreach (var item in page) Draw(g, item.Key, item.Value, margins);
                }
                sheets.Controls.Add(new PictureBox { Image = sheet, SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(16) });
            }
            Controls.Add(sheets);
        }

        static void Draw(Graphics g, XRControl c, string text, Margins m)
        {
            var p = c.Padding;
            float k = p.Dpi > 0 ? 100f / p.Dpi : 1f;
            var r = new RectangleF(m.Left + c.LocationFloat.X + p.Left * k, m.Top + c.LocationFloat.Y + p.Top * k,
                c.SizeF.Width - (p.Left + p.Right) * k, c.SizeF.Height - (p.Top + p.Bottom) * k);
            var picture = c as XRPictureBox;
            if (picture != null) { if (picture.Image != null) g.DrawImage(picture.Image, r); return; }
            int a = (int)c.TextAlignment;
            var flags = StringFormatFlags.NoClip | (((c as XRLabel)?.Multiline ?? false) ? 0 : StringFormatFlags.NoWrap);
            using (var f = new StringFormat(flags) { Alignment = (StringAlignment)(a % 3), LineAlignment = (StringAlignment)(a / 3) })
            using (var brush = new SolidBrush(c.ForeColor.IsEmpty ? Color.Black : c.ForeColor))
                g.DrawString(text, c.PrintFont, brush, r, f);
        }
    }
}
