/*
 * Stand-in for the DevExpress input editors the record and report screens use (XtraEditors:
 * LookUpEdit, DateEdit, ComboBoxEdit, the editors' Properties, masks and buttons, and
 * SimpleButton's image options), built on System.Windows.Forms: LookUpEdit and ComboBoxEdit are
 * drop-down ComboBoxes, DateEdit a DateTimePicker (GroupControl is in XtraEditors.Live.cs). Only the
 * members the program's files call; designer-only values are kept and not drawn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>下拉查找框：DataSource 的每项按 DisplayMember 显示，EditValue 是所选项的 ValueMember</summary>
    public class LookUpEdit : ComboBox
    {
        /// <summary>
        /// Imitates XtraEditors with plain WinForms controls. A LookUpEdit shows only its
        /// DisplayMember text in a flat list, without the header, footer or sizeable popup
        /// DevExpress offers, and NullText is never shown.
        /// </summary>
        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemLookUpEdit(this);
        }

        public RepositoryItemLookUpEdit Properties { get; }

        /// <summary>所选项的序号；-1 为未选</summary>
        public int ItemIndex { get => SelectedIndex; set => SelectedIndex = value; }

        /// <summary>所选项的值（未选为 null）；赋值时选中值相等的项</summary>
        public object EditValue
        {
            get => SelectedIndex < 0 ? null : Properties.ValueOf(Properties.Rows[SelectedIndex]);
            set => SelectedIndex = Properties.Rows.FindIndex(r => Equals(Properties.ValueOf(r), value));
        }

        /// <summary>按 DataSource/DisplayMember 重填下拉项</summary>
        internal void Fill()
        {
            Items.Clear();
            foreach (var row in Properties.Rows) Items.Add(Properties.TextOf(row));
        }
    }

    /// <summary>日期框：EditValue 为 DateTime</summary>
    public class DateEdit : DateTimePicker
    {
        public DateEdit()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "yyyy-MM-dd";
            Properties = new RepositoryItemDateEdit();
        }

        public RepositoryItemDateEdit Properties { get; }

        /// <summary>
        /// EditValue always returns a DateTime here, and assigning null keeps the old date; a
        /// DevExpress DateEdit accepts null and shows an empty box.
        /// </summary>
        public object EditValue { get => Value; set { if (value != null) Value = (DateTime)value; } }
    }

    /// <summary>下拉选择框：Properties.Items 为选项，代码设 SelectedIndex 会触发 SelectedIndexChanged</summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            // DropDownList forbids typing, unlike a DevExpress ComboBoxEdit, which accepts free
            // text unless its text editor is disabled.
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; }
    }

    /// <summary>按钮图像：Image 显示在文字前</summary>
    public class SimpleButtonImageOptions
    {
        private readonly ButtonBase owner;

        public SimpleButtonImageOptions(ButtonBase owner) { this.owner = owner; }

        public Image Image
        {
            get => owner.Image;
            set { owner.Image = value; owner.ImageAlign = ContentAlignment.MiddleLeft; owner.TextImageRelation = TextImageRelation.ImageBeforeText; }
        }

        public int ImageIndex { get; set; } = -1;

        /// <summary>
        /// SvgImage, SvgImageSize and ImageIndex are kept but not drawn; only Image reaches the
        /// button.
        /// </summary>
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }

        public Size SvgImageSize { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>编辑框属性的公共部分（设计器设的值）</summary>
    public class RepositoryItemEditBase
    {
        public string AccessibleDescription { get; set; }

        public string AccessibleName { get; set; }

        public bool AutoHeight { get; set; } = true;

        /// <summary>
        /// NullValuePrompt is kept but never drawn, whereas DevExpress shows it as hint text in an
        /// empty editor.
        /// </summary>
        public string NullValuePrompt { get; set; }

        public bool NullValuePromptShowForEmptyValue { get; set; }

        public MaskProperties Mask { get; } = new MaskProperties();

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    /// <summary>查找框属性：DataSource/DisplayMember/ValueMember 一变就重填下拉项</summary>
    public class RepositoryItemLookUpEdit : RepositoryItemEditBase, ISupportInitialize
    {
        private readonly LookUpEdit owner;
        private object dataSource;
        private string displayMember, valueMember;

        internal RepositoryItemLookUpEdit(LookUpEdit owner) { this.owner = owner; }

        internal List<object> Rows { get; private set; } = new List<object>();

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                var source = value is IListSource ls ? ls.GetList() : value as IEnumerable;
                Rows = source == null ? new List<object>() : source.Cast<object>().ToList();
                owner.Fill();
            }
        }

        public string DisplayMember { get => displayMember; set { displayMember = value; owner.Fill(); } }

        public string ValueMember { get => valueMember; set { valueMember = value; owner.Fill(); } }

        public string NullText { get; set; }

        public bool PopupSizeable { get; set; }

        public bool ShowHeader { get; set; } = true;

        public bool ShowFooter { get; set; } = true;

        internal object ValueOf(object row) => Member(row, valueMember);

        internal string TextOf(object row) => Member(row, displayMember)?.ToString() ?? "";

        private static object Member(object row, string name) =>
            string.IsNullOrEmpty(name) ? row : TypeDescriptor.GetProperties(row).Find(name, true)?.GetValue(row);

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>日期框属性</summary>
    public class RepositoryItemDateEdit : RepositoryItemEditBase, ISupportInitialize
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>日期框下拉里的时间部分属性（设计器设的值）</summary>
    public class RepositoryItemTimeEdit : RepositoryItemEditBase, ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>选择框属性：Items 即下拉项</summary>
    public class RepositoryItemComboBox : RepositoryItemEditBase, ISupportInitialize
    {
        internal RepositoryItemComboBox(ComboBoxEdit owner) { Items = new ComboBoxItemCollection(owner); }

        public ComboBoxItemCollection Items { get; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Delete, Ellipsis, Combo, DropDown, SpinUp, SpinDown, SpinRight, SpinLeft, Search, Clear, Separator }

    /// <summary>编辑框右侧按钮（下拉框自带，只保存类型）</summary>
    public class EditorButton
    {
        public EditorButton() { }

        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    /// <summary>ComboBoxEdit 的选项，直接放进 ComboBox.Items</summary>
    public class ComboBoxItemCollection
    {
        private readonly ComboBox owner;

        internal ComboBoxItemCollection(ComboBox owner) { this.owner = owner; }

        public int Count => owner.Items.Count;

        public object this[int index] => owner.Items[index];

        public void Add(object item) => owner.Items.Add(item ?? "");

        public void AddRange(object[] items) { foreach (var i in items) Add(i); }

        public void Clear() => owner.Items.Clear();
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    /// <summary>输入掩码（设计器设的值；这里不校验输入）</summary>
    public class MaskProperties
    {
        public AutoCompleteType AutoComplete { get; set; }

        public bool BeepOnError { get; set; }

        public string EditMask { get; set; }

        public bool IgnoreMaskBlank { get; set; } = true;

        public MaskType MaskType { get; set; }

        public char PlaceHolder { get; set; } = '_';

        public bool SaveLiteral { get; set; } = true;

        public bool ShowPlaceHolders { get; set; } = true;

        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
