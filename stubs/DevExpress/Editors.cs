/*
 * Stand-in for the DevExpress WinForms editors the program uses (XtraEditors), built on
 * System.Windows.Forms: each control is the WinForms control it stands for, with the DevExpress
 * members the program's files call. Only those members; appearance values are applied to the
 * WinForms control where it has a matching property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>DevExpress 窗体：WinForms Form</summary>
    public class XtraForm : Form
    {
    }

    /// <summary>消息框：WinForms MessageBox；Handler 不为空时由它回答（无界面运行时用）</summary>
    public static class XtraMessageBox
    {
        /// <summary>text, caption, buttons → answer. Null shows a real MessageBox.</summary>
        public static Func<string, string, MessageBoxButtons, DialogResult> Handler;

        public static DialogResult Show(string text) => Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None);

        public static DialogResult Show(string text, string caption) => Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => Show(text, caption, buttons, MessageBoxIcon.None);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            var handler = Handler;
            return handler != null ? handler(text, caption, buttons) : MessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// The owner window is ignored here, unlike DevExpress, which parents the box to it; the
        /// box is shown exactly as the four-argument overload shows it.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Show(text, caption, buttons, icon);
    }

    /// <summary>按钮</summary>
    public class SimpleButton : Button
    {
        public SimpleButton() { Appearance = new AppearanceObject(this); ImageOptions = new SimpleButtonImageOptions(this); }

        public SimpleButtonImageOptions ImageOptions { get; }

        public new AppearanceObject Appearance { get; }
    }

    /// <summary>文本标签</summary>
    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; Appearance = new AppearanceObject(this); }

        public AppearanceObject Appearance { get; }
    }

    /// <summary>面板</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { Appearance = new AppearanceObject(this); }

        public AppearanceObject Appearance { get; }

        /// <summary>
        /// Setting BorderStyle only stores the value here and does not change the Panel's own
        /// border, unlike DevExpress, where it changes how the panel is drawn.
        /// </summary>
        public Controls.BorderStyles BorderStyle { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>文本编辑框的属性</summary>
    public class RepositoryItemTextEdit : Repository.RepositoryItemEditBase, ISupportInitialize
    {
        private readonly TextBox owner;

        public RepositoryItemTextEdit(TextBox owner) { this.owner = owner; }

        public char PasswordChar { get => owner.PasswordChar; set => owner.PasswordChar = value; }

        public bool ReadOnly { get => owner.ReadOnly; set => owner.ReadOnly = value; }

        public int MaxLength { get => owner.MaxLength; set => owner.MaxLength = value; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>文本编辑框</summary>
    public class TextEdit : TextBox
    {
        public TextEdit() { Properties = new RepositoryItemTextEdit(this); }

        public RepositoryItemTextEdit Properties { get; }

        /// <summary>
        /// EditValue is just the text here, so an assigned object comes back as its string (null as
        /// ""), unlike DevExpress, which keeps the object itself.
        /// </summary>
        public object EditValue { get => Text; set => Text = value?.ToString() ?? ""; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    /// <summary>外观：设置时应用到所属 WinForms 控件</summary>
    public class AppearanceObject
    {
        private readonly Control owner;
        private Color backColor, foreColor;
        private Font font;

        public AppearanceObject() { }

        public AppearanceObject(Control owner) { this.owner = owner; }

        public Color BackColor { get => backColor; set { backColor = value; if (owner != null && !value.IsEmpty) owner.BackColor = value; } }

        public Color BackColor2 { get; set; }

        public Color BorderColor { get; set; }

        public Color ForeColor { get => foreColor; set { foreColor = value; if (owner != null && !value.IsEmpty) owner.ForeColor = value; } }

        public Font Font { get => font; set { font = value; if (owner != null && value != null) owner.Font = value; } }

        public int FontSizeDelta { get; set; }

        public FontStyle FontStyleDelta { get; set; }

        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }

        public Image Image { get; set; }

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }

        public bool UseForeColor { get; set; }

        public bool UseFont { get; set; }

        public bool UseBorderColor { get; set; }

        public bool UseTextOptions { get; set; }
    }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }

        public VertAlignment VAlignment { get; set; }
    }
}
