// Stand-in for DevExpress (Utils, Data, XtraBars, XtraTab): written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default }
    public enum FormatType { None, Numeric, DateTime, Custom }

    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    /// <summary>
    /// Empty in this stub, so no tooltips appear; DevExpress's controller shows the hints of the
    /// controls it is assigned to.
    /// </summary>
    public class ToolTipController : Component
    {
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        internal string Format(object v)
        {
            if (v == null || v is DBNull) return "";
            var f = v as IFormattable;
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString) || f == null) return v.ToString();
            return FormatString.Contains("{0") ? string.Format(FormatString, v) : f.ToString(FormatString, null);
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        /// <summary>
        /// UseBackColor is only stored here and nothing reads it; in DevExpress it decides whether
        /// BackColor replaces the skin's colour.
        /// </summary>
        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public void DrawString(Drawing.GraphicsCache cache, string text, Rectangle bounds)
        {
            using (var sf = new StringFormat { LineAlignment = StringAlignment.Center })
            using (var b = new SolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor))
                cache.Graphics.DrawString(text ?? "", Font ?? Control.DefaultFont, b, bounds, sf);
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public Graphics Graphics { get; }
        public Brush GetGradientBrush(Rectangle r, Color c1, Color c2, LinearGradientMode mode)
        {
            if (r.Width <= 0 || r.Height <= 0) return new SolidBrush(c1);
            return new LinearGradientBrush(r, c1, c2, mode);
        }
    }

    public class FooterCellInfoArgs
    {
        public string DisplayText { get; set; }
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { None, Sum, Count }
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Boolean, String }

    /// <summary>Rows and fields of a DataSource: DataTable, DataView, DataSet (+ member) or list.</summary>
    internal static class ListData
    {
        public static IList Resolve(object ds, string member)
        {
            var set = ds as DataSet;
            if (set != null)
                return string.IsNullOrEmpty(member) ? (set.Tables.Count > 0 ? set.Tables[0].DefaultView : null)
                    : set.Tables.Contains(member) ? set.Tables[member].DefaultView : null;
            var src = ds as IListSource;
            return src != null ? src.GetList() : ds as IList;
        }

        public static object Get(object row, string field)
        {
            if (string.IsNullOrEmpty(field) || row == null) return row;
            var v = row as DataRowView;
            if (v != null) return v.Row.Table.Columns.Contains(field) ? v.Row[field] : null;
            return TypeDescriptor.GetProperties(row).Find(field, true)?.GetValue(row);
        }

        public static IEnumerable<string> Fields(IList list)
        {
            var t = list as ITypedList;
            var p = t != null ? t.GetItemProperties(null) : list.Count > 0 ? TypeDescriptor.GetProperties(list[0]) : null;
            if (p != null) foreach (PropertyDescriptor d in p) yield return d.Name;
        }

        public static bool Same(object a, object b)
        {
            if (Equals(a, b)) return true;
            return a != null && b != null && !(a is DBNull) && !(b is DBNull) && a.ToString() == b.ToString();
        }
    }
}

namespace DevExpress.XtraBars
{
    /// <summary>A panel shown and hidden in place of the popup window.</summary>
    public class PopupControlContainer : XtraEditors.PanelControl
    {
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        internal readonly List<XtraTabPage> all = new List<XtraTabPage>();

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            var p = e.Control as XtraTabPage;
            if (p != null && !all.Contains(p)) { all.Add(p); p.owner = this; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraTabPage : TabPage
    {
        internal XtraTabControl owner;
        bool visible = true;

        /// <summary>Hidden pages are taken out of the tab strip and put back at their place.</summary>
        public bool PageVisible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (owner == null) return;
                var pages = owner.TabPages;
                // Hiding a page removes it from TabPages here, so TabPages.Count and page indexes
                // shift; DevExpress keeps a hidden page in TabPages and only drops its tab header.
                if (!value) { if (pages.Contains(this)) pages.Remove(this); return; }
                if (pages.Contains(this)) return;
                int i = 0;
                foreach (var p in owner.all) { if (p == this) break; if (pages.Contains(p)) i++; }
                pages.Insert(i, this);
                // Mono shows a page only when the selection changes: one put back at the selected place is selected anew.
                if (owner.SelectedIndex == i) { owner.SelectedIndex = -1; owner.SelectedTab = this; }
            }
        }
    }
}
