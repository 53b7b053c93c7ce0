// Stand-in for DevExpress (XtraEditors, XtraEditors.DXErrorProvider): written from the project's callers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form { }

    public class SimpleButton : Button { }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
        /// <summary>
        /// Stored only, so no border is drawn, unlike DevExpress's LabelControl, which draws the
        /// chosen border.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public new BorderStyles BorderStyle { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderStyle != BorderStyles.NoBorder) ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel with its caption drawn in a bar at the top.</summary>
    public class GroupControl : PanelControl
    {
        bool showCaption = true;
        public GroupControl() { Padding = new Padding(2, 21, 2, 2); }

        public bool ShowCaption
        {
            get { return showCaption; }
            set { showCaption = value; Padding = new Padding(2, value ? 21 : 2, 2, 2); Invalidate(); }
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!showCaption) return;
            var r = new Rectangle(1, 1, Width - 2, 19);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, r);
            using (var f = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, Text, f, r, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl() { AutoScroll = true; }
    }

    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public CheckedListBoxControl() { CheckOnClick = true; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Base of the editors: an EditValue with its events, shown by child controls.</summary>
    public class BaseEdit : Control
    {
        internal readonly RepositoryItem props;
        object value;
        internal bool updating, changing;

        internal BaseEdit(RepositoryItem p)
        {
            props = p;
            p.Owner = this;
            SetStyle(ControlStyles.Selectable, false);
        }

        public RepositoryItem Properties { get { return props; } }
        public bool EnterMoveNextControl { get; set; }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public virtual object EditValue
        {
            get { return value; }
            set { SetValue(value); }
        }

        internal void SetValue(object v)
        {
            if (Equals(value, v)) return;
            var a = new ChangingEventArgs(value, v);
            EditValueChanging?.Invoke(this, a);
            if (a.Cancel) { ShowValue(); return; }
            value = a.NewValue;
            changing = true;
            try { ShowValue(); } finally { changing = false; }
            OnEditValueChanged();
        }

        /// <summary>
        /// Raises only the editor's own event, not Properties.EditValueChanged; in DevExpress both
        /// are one handler list, so handlers added to Properties would run there but not here.
        /// </summary>
        internal virtual void OnEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }
        internal virtual void ShowValue() { }
        internal virtual void PropertiesChanged() { }

        /// <summary>The child control's keys and clicks are the editor's.</summary>
        internal void Forward(Control c)
        {
            c.KeyDown += (s, e) =>
            {
                OnKeyDown(e);
                if (!e.Handled && EnterMoveNextControl && e.KeyCode == Keys.Enter)
                {
                    e.Handled = e.SuppressKeyPress = true;
                    FindForm()?.SelectNextControl(c, true, true, true, true);
                }
            };
            c.Click += (s, e) => OnClick(e);
            Controls.Add(c);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Controls.Count > 0) Controls[0].Focus();
        }
    }

    public class TextEdit : BaseEdit
    {
        internal readonly TextBox box = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle };
        bool typing;

        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        internal TextEdit(RepositoryItemTextEdit p) : base(p)
        {
            Forward(box);
            box.TextChanged += (s, e) => { OnTextChanged(e); if (!updating) Parse(box.Text); };
            box.KeyPress += (s, e) =>
            {
                if (!e.Handled && Properties.Mask.MaskType == MaskType.Numeric && !char.IsControl(e.KeyChar)
                    && !char.IsDigit(e.KeyChar) && ".,-".IndexOf(e.KeyChar) < 0) e.Handled = true;
            };
            box.Leave += (s, e) => ShowValue();
            BackColor = SystemColors.Window;
            Size = new Size(100, 20);
            PropertiesChanged();
        }

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)props; } }

        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value ?? ""; }
        }

        public event CustomDisplayTextEventHandler CustomDisplayText;

        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); box.BackColor = BackColor; }

        internal override void PropertiesChanged()
        {
            var p = Properties;
            box.ReadOnly = p.ReadOnly || ReadOnlyText;
            box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            box.PasswordChar = p.PasswordChar;
        }

        internal virtual bool ReadOnlyText { get { return false; } }

        internal override void ShowValue()
        {
            if (typing && box.Focused) return;
            var a = new CustomDisplayTextEventArgs(EditValue, Format(EditValue));
            CustomDisplayText?.Invoke(this, a);
            updating = true;
            try { box.Text = a.DisplayText ?? ""; } finally { updating = false; }
        }

        /// <summary>Display text of a value: display format, else mask format, else its text.</summary>
        internal virtual string Format(object v)
        {
            if (v == null || v is DBNull) return "";
            var p = Properties;
            var m = p.Mask;
            decimal d;
            if (p.DisplayFormat.FormatType != Utils.FormatType.None && p.DisplayFormat.FormatString != "" && !(v is string))
                return p.DisplayFormat.Format(v);
            if (m.MaskType == MaskType.Numeric && !(v is DateTime) && decimal.TryParse(Convert.ToString(v), NumberStyles.Number, null, out d))
                return d.ToString(m.EditMask);
            if (m.MaskType == MaskType.DateTime && v is DateTime && m.EditMask != "") return ((DateTime)v).ToString(m.EditMask);
            return v.ToString();
        }

        /// <summary>Text typed or set turned into the EditValue (decimal for numeric masks, DateTime for date masks).</summary>
        internal virtual object ParseText(string t, out bool ok)
        {
            ok = true;
            var m = Properties.Mask;
            if (m.MaskType == MaskType.Numeric)
            {
                decimal d;
                if (t.Trim() == "") return 0m;
                ok = decimal.TryParse(t, NumberStyles.Number, null, out d);
                return d;
            }
            if (m.MaskType == MaskType.DateTime) return ParseDate(t, m.EditMask, out ok);
            return t;
        }

        internal static object ParseDate(string t, string format, out bool ok)
        {
            DateTime d;
            ok = true;
            if (t.Trim() == "") return null;
            ok = DateTime.TryParseExact(t, format, null, DateTimeStyles.AllowWhiteSpaces, out d) || DateTime.TryParse(t, out d);
            return d;
        }

        void Parse(string t)
        {
            bool ok;
            var v = ParseText(t, out ok);
            if (!ok) return;
            typing = true;
            try { SetValue(v); } finally { typing = false; }
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit())
        {
            box.Multiline = box.AcceptsReturn = true;
            box.ScrollBars = ScrollBars.Vertical;
            Size = new Size(100, 96);
        }

        // Mono keeps a docked TextBox at its single-line height.
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); box.Size = ClientSize; }
    }

    /// <summary>A text editor with a drop-down button that opens a popup below it.</summary>
    public class PopupBaseEdit : TextEdit
    {
        ToolStripDropDown drop;

        internal PopupBaseEdit(RepositoryItemButtonEdit p) : base(p)
        {
            // Every popup editor here gets this single arrow button, and Properties.Buttons is
            // never read; DevExpress draws the buttons of that collection instead.
            var b = new Button { Dock = DockStyle.Right, Width = 18, TabStop = false, FlatStyle = FlatStyle.Flat };
            b.FlatAppearance.BorderColor = SystemColors.ControlDark;
            b.Paint += (s, e) =>
            {
                int x = b.Width / 2, y = b.Height / 2;
                e.Graphics.FillPolygon(Enabled ? Brushes.Black : Brushes.Gray, new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) });
            };
            b.Click += (s, e) => ShowPopup();
            Controls.Add(b);
            box.KeyDown += (s, e) =>
            {
                if (e.Handled) return;
                if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) { ShowPopup(); e.Handled = true; }
                else if (!Properties.ReadOnly && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)) e.Handled = Step(e.KeyCode == Keys.Down ? 1 : -1);
            };
        }

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)props; } }

        public event CancelEventHandler QueryPopUp;

        internal override bool ReadOnlyText { get { return Properties.TextEditStyle == TextEditStyles.DisableTextEditor; } }

        internal virtual Control CreatePopup() { return null; }
        internal virtual bool Step(int d) { return false; }

        public void ShowPopup()
        {
            if (Properties.ReadOnly || !Enabled) return;
            var a = new CancelEventArgs();
            QueryPopUp?.Invoke(this, a);
            var c = a.Cancel ? null : CreatePopup();
            if (c == null) return;
            ClosePopup();
            drop?.Dispose();
            drop = new ToolStripDropDown { Padding = Padding.Empty, AutoSize = false, Size = c.Size, Font = Font };
            drop.Items.Add(new ToolStripControlHost(c) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = c.Size });
            drop.Show(this, new Point(0, Height));
            c.Focus();
        }

        public void ClosePopup()
        {
            drop?.Close();
            box.Focus();
        }
    }

    public class LookUpEdit : PopupBaseEdit
    {
        IBindingList watched;
        bool textLate;

        /// <summary>A new value's text is told after EditValueChanged (the template dialog reloads its funds on TextChanged).</summary>
        protected override void OnTextChanged(EventArgs e) { if (changing) textLate = true; else base.OnTextChanged(e); }

        internal override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (textLate) { textLate = false; base.OnTextChanged(EventArgs.Empty); }
        }

        public LookUpEdit() : base(new RepositoryItemLookUpEdit()) { }

        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)props; } }

        IList Rows { get { return ListData.Resolve(Properties.DataSource, null); } }
        string Shown { get { return Properties.DisplayMember != "" ? Properties.DisplayMember : Properties.ValueMember; } }
        object Key(object row) { return ListData.Get(row, Properties.ValueMember); }

        /// <summary>
        /// The text box is always read-only here, so typing does not search or pick rows.
        /// SearchMode, AutoSearchColumnIndex and CaseSensitiveSearch have no effect, unlike
        /// DevExpress LookUpEdit's incremental search.
        /// </summary>
        internal override bool ReadOnlyText { get { return true; } }

        /// <summary>Index of the row whose ValueMember equals EditValue; setting it picks that row.</summary>
        public int ItemIndex
        {
            get
            {
                var l = Rows;
                if (l != null && EditValue != null)
                    for (int i = 0; i < l.Count; i++) if (ListData.Same(Key(l[i]), EditValue)) return i;
                return -1;
            }
            set
            {
                var l = Rows;
                EditValue = l != null && value >= 0 && value < l.Count ? Key(l[value]) : null;
            }
        }

        internal override void PropertiesChanged()
        {
            base.PropertiesChanged();
            var l = Rows as IBindingList;
            if (l != watched)
            {
                if (watched != null) watched.ListChanged -= OnListChanged;
                watched = l;
                if (l != null) l.ListChanged += OnListChanged;
            }
            ShowValue();
        }

        void OnListChanged(object s, ListChangedEventArgs e) { if (EditValue != null) ShowValue(); }

        internal override string Format(object v)
        {
            if (v == null || v is DBNull) return "";
            var l = Rows;
            if (l != null) foreach (var r in l) if (ListData.Same(Key(r), v)) return Convert.ToString(ListData.Get(r, Shown));
            return v.ToString();
        }

        /// <summary>Text set by code picks the row shown with that text (or with that value).</summary>
        internal override object ParseText(string t, out bool ok)
        {
            ok = true;
            if (t == "") return null;
            var l = Rows;
            if (l != null)
            {
                foreach (var r in l) if (Convert.ToString(ListData.Get(r, Shown)) == t) return Key(r);
                foreach (var r in l) if (Convert.ToString(Key(r)) == t) return Key(r);
            }
            return t;
        }

        internal override bool Step(int d)
        {
            var l = Rows;
            if (l == null || l.Count == 0) return false;
            ItemIndex = Math.Max(0, Math.Min(l.Count - 1, ItemIndex + d));
            return true;
        }

        internal override Control CreatePopup()
        {
            var l = Rows;
            if (l == null) return null;
            var lv = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, GridLines = true, Font = Font };
            var cols = new ArrayList();
            foreach (LookUpColumnInfo c in Properties.Columns) if (c.Visible) cols.Add(c);
            if (cols.Count == 0) foreach (var f in ListData.Fields(l)) cols.Add(new LookUpColumnInfo(f, f, 20));
            int w = Math.Max(Width, Properties.PopupWidth), total = 0;
            foreach (LookUpColumnInfo c in cols) total += Math.Max(c.Width, 1);
            foreach (LookUpColumnInfo c in cols) lv.Columns.Add(c.Caption ?? c.FieldName, (w - 22) * Math.Max(c.Width, 1) / total);
            int sel = ItemIndex;
            for (int i = 0; i < l.Count; i++)
            {
                var it = new ListViewItem(Convert.ToString(ListData.Get(l[i], ((LookUpColumnInfo)cols[0]).FieldName)));
                for (int j = 1; j < cols.Count; j++) it.SubItems.Add(Convert.ToString(ListData.Get(l[i], ((LookUpColumnInfo)cols[j]).FieldName)));
                it.Selected = i == sel;
                lv.Items.Add(it);
            }
            // The list is 28 pixels plus Font.Height + 6 per row, for at most max(DropDownRows, 7)
            // rows. With DropDownRows set to 3 and ten rows, it still shows 7 rows. DevExpress
            // shows the set count.
            lv.Size = new Size(w, 28 + (Font.Height + 6) * Math.Max(1, Math.Min(l.Count, Math.Max(Properties.DropDownRows, 7))));
            EventHandler pick = (s, e) =>
            {
                if (lv.SelectedIndices.Count == 0) return;
                int i = lv.SelectedIndices[0];
                ClosePopup();
                ItemIndex = i;
            };
            lv.Click += pick;
            lv.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) pick(s, e); else if (e.KeyCode == Keys.Escape) ClosePopup(); };
            return lv;
        }
    }

    public class ComboBoxEdit : PopupBaseEdit
    {
        int lastIndex = -1;

        public ComboBoxEdit() : base(new RepositoryItemComboBox()) { }

        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)props; } }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get
            {
                var items = Properties.Items;
                for (int i = 0; i < items.Count; i++) if (ListData.Same(items[i], EditValue)) return i;
                return -1;
            }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : EditValue; }
            set { EditValue = value; }
        }

        internal override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int i = SelectedIndex;
            if (i != lastIndex) { lastIndex = i; SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
        }

        internal override bool Step(int d)
        {
            if (Properties.Items.Count == 0) return false;
            SelectedIndex = Math.Max(0, Math.Min(Properties.Items.Count - 1, SelectedIndex + d));
            return true;
        }

        internal override Control CreatePopup()
        {
            var lb = new ListBox { IntegralHeight = false, Font = Font };
            foreach (var o in Properties.Items) lb.Items.Add(o);
            lb.SelectedIndex = SelectedIndex;
            // The list shows up to 10 rows whatever is set; a DevExpress combo box sizes its popup
            // by its DropDownRows, 7 by default.
            lb.Size = new Size(Width, 4 + lb.ItemHeight * Math.Max(1, Math.Min(lb.Items.Count, 10)));
            EventHandler pick = (s, e) => { int i = lb.SelectedIndex; ClosePopup(); if (i >= 0) SelectedIndex = i; };
            lb.Click += pick;
            lb.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) pick(s, e); else if (e.KeyCode == Keys.Escape) ClosePopup(); };
            return lb;
        }
    }

    public class DateEdit : PopupBaseEdit
    {
        public DateEdit() : base(new RepositoryItemDateEdit()) { }

        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)props; } }

        public DateTime DateTime
        {
            get { bool ok; var d = EditValue is string ? ParseDate((string)EditValue, Pattern, out ok) : EditValue; return d is DateTime ? (DateTime)d : DateTime.MinValue; }
            set { EditValue = value; }
        }

        string Pattern { get { var f = Properties.DisplayFormat.FormatString; return f != "" ? f : Properties.Mask.EditMask != "" ? Properties.Mask.EditMask : "d"; } }

        internal override string Format(object v)
        {
            bool ok;
            var d = v as string != null ? ParseDate((string)v, Pattern, out ok) : v;
            return d is DateTime ? ((DateTime)d).ToString(Pattern) : Convert.ToString(v);
        }

        internal override object ParseText(string t, out bool ok) { return ParseDate(t, Pattern, out ok); }

        internal override Control CreatePopup()
        {
            // Mono draws the days of a MonthCalendar only from an 11pt font up.
            var mc = new MonthCalendar { MaxSelectionCount = 1, Font = new Font(Font.FontFamily, 11f) };
            mc.Size = mc.PreferredSize;
            if (EditValue is DateTime) mc.SetDate(DateTime);
            mc.DateSelected += (s, e) => { ClosePopup(); EditValue = e.Start.Date; };
            return mc;
        }
    }

    public class CheckEdit : BaseEdit
    {
        readonly CheckBox box = new CheckBox { Dock = DockStyle.Fill };

        public CheckEdit() : base(new RepositoryItemCheckEdit())
        {
            Forward(box);
            box.CheckedChanged += (s, e) => { if (!updating) EditValue = box.Checked; };
            EditValue = false;
            Size = new Size(75, 19);
        }

        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)props; } }

        public event EventHandler CheckedChanged;

        internal void RaiseClick() { OnClick(EventArgs.Empty); }

        public bool Checked
        {
            get { return EditValue is bool && (bool)EditValue; }
            set { EditValue = value; }
        }

        public CheckState CheckState
        {
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value == CheckState.Checked; }
        }

        internal override void ShowValue()
        {
            updating = true;
            try { box.Checked = Checked; } finally { updating = false; }
        }

        internal override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            // Only the editor's own event is raised; RepositoryItemCheckEdit.CheckedChanged is not
            // invoked here. In DevExpress a standalone CheckEdit's CheckedChanged and its
            // Properties' are one event.
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }

        internal override void PropertiesChanged()
        {
            box.Text = Properties.Caption;
            box.AutoCheck = !Properties.ReadOnly;
        }
    }

    public class RadioGroup : BaseEdit
    {
        int index = -1;

        public RadioGroup() : base(new RepositoryItemRadioGroup()) { Size = new Size(100, 96); }

        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)props; } }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return index; }
            set
            {
                if (value < 0 || value >= Properties.Items.Count) value = -1;
                if (value == index) return;
                index = value;
                EditValue = value < 0 ? null : Properties.Items[value].Value;
                ShowValue();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal override void OnEditValueChanged()
        {
            var items = Properties.Items;
            if (index < 0 || index >= items.Count || !ListData.Same(items[index].Value, EditValue))
                for (int i = 0; i < items.Count; i++)
                    if (ListData.Same(items[i].Value, EditValue)) { SelectedIndex = i; break; }
            base.OnEditValueChanged();
        }

        internal override void ShowValue()
        {
            updating = true;
            try { for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == index; }
            finally { updating = false; }
        }

        internal override void PropertiesChanged()
        {
            Controls.Clear();
            var items = Properties.Items;
            for (int i = 0; i < items.Count; i++)
            {
                int n = i;
                var rb = new RadioButton { Text = items[i].Description, AutoCheck = !Properties.ReadOnly };
                rb.CheckedChanged += (s, e) => { if (!updating && rb.Checked) SelectedIndex = n; };
                Forward(rb);
            }
            ShowValue();
            OnLayout(new LayoutEventArgs(this, null));
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int n = Controls.Count;
            if (n == 0) return;
            bool across = Width >= Height * 2;
            for (int i = 0; i < n; i++)
                Controls[i].Bounds = across ? new Rectangle(4 + i * (Width - 8) / n, 0, (Width - 8) / n, Height)
                    : new Rectangle(4, i * Height / n, Width - 8, Height / n);
        }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXValidationProvider : Component, ISupportInitialize
    {
        /// <summary>
        /// This stub has no rules and validates nothing. DevExpress's provider checks editors
        /// against the rules set on it and marks the ones that fail with an error icon.
        /// </summary>
        public DXValidationProvider(IContainer container) { container?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
