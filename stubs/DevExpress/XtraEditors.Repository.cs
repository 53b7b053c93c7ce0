// Stand-in for DevExpress (XtraEditors.Controls, .Mask, .Repository): written from the project's callers.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.Utils
{
    /// <summary>List that tells its owner when it changes.</summary>
    public class ItemCollection<T> : Collection<T>
    {
        internal Action Changed;
        public void AddRange(T[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Simple, RegEx, Numeric, DateTime }

    /// <summary>
    /// These settings are only stored here. This stub's TextEdit filters keys only for Numeric
    /// masks and formats only Numeric and DateTime masks. Simple and RegEx masks are not enforced
    /// while typing, as DevExpress does.
    /// </summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public char PlaceHolder { get; set; } = '_';
        public bool ShowPlaceHolders { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Delete, Combo }
    public enum TextEditStyles { Standard, DisableTextEditor }
    public enum StyleIndeterminate { Unchecked }
    public enum BorderStyles { Default, NoBorder }
    public enum SearchMode { AutoComplete }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : ItemCollection<EditorButton> { }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption, int width) { FieldName = fieldName; Caption = caption; Width = width; }
        /// <summary>
        /// The format type, format string and alignment are ignored in this stub; DevExpress
        /// formats and aligns the column's cells with them.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
            : this(fieldName, caption, width) { Visible = visible; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class LookUpColumnInfoCollection : ItemCollection<LookUpColumnInfo> { }

    public class ComboBoxItemCollection : ItemCollection<object> { }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : ItemCollection<RadioGroupItem> { }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public override string ToString() { return Description ?? Convert.ToString(Value); }
    }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string text) { Value = value; DisplayText = text; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { Default, Value }

    /// <summary>An editor's settings; the grid's in-place editors raise its events.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal BaseEdit Owner;
        bool readOnly;

        internal void Changed() { Owner?.PropertiesChanged(); }

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed(); } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DefaultBoolean AllowNullInput { get; set; }
        public ExportMode ExportMode { get; set; }
        public System.Windows.Forms.AccessibleRole AccessibleRole { get; set; }

        /// <summary>
        /// This stub raises these events only through the internal methods below. In DevExpress a
        /// standalone editor's own EditValueChanged is the same event as this one, so handlers
        /// added here also run when that editor's value changes.
        /// </summary>
        public event EventHandler EditValueChanged;
        public event EventHandler Click;
        internal void OnEditValueChanged(object editor) { EditValueChanged?.Invoke(editor, EventArgs.Empty); }
        internal void OnClick(object editor) { Click?.Invoke(editor, EventArgs.Empty); }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        char passwordChar;
        public int MaxLength { get { return maxLength; } set { maxLength = value; Changed(); } }
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; Changed(); } }
        public string NullText { get; set; } = "";
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemButtonEdit VistaTimeProperties { get; } = new RepositoryItemButtonEdit();
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        object dataSource;
        string displayMember = "", valueMember = "";

        public object DataSource { get { return dataSource; } set { dataSource = value; Changed(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; Changed(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; Changed(); } }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public int AutoSearchColumnIndex { get; set; }
        public bool CaseSensitiveSearch { get; set; }
        public SearchMode SearchMode { get; set; }
        public int PopupWidth { get; set; }
        public bool PopupSizeable { get; set; }
        public int DropDownRows { get; set; } = 7;
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public StyleIndeterminate NullStyle { get; set; }
        public event EventHandler CheckedChanged;
        internal void OnCheckedChanged(object editor) { CheckedChanged?.Invoke(editor, EventArgs.Empty); }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed = Changed; }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }
}
