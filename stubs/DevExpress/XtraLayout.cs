/*
 * Stand-in for the DevExpress layout control (XtraLayout), built on System.Windows.Forms.
 * LayoutControl is a panel that places the items of its Root group: every item keeps the design
 * Location/Size the designer gives it, and each group's items are scaled from their design extent
 * to the group's current area, so the screen stretches with the window. A LayoutControlItem
 * places its Control at the item rectangle; SimpleLabelItem paints its Text (the live values),
 * groups paint their caption and background, separators a 1-px line. Only the members the
 * program's files call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    /// <summary>布局控件外观集合</summary>
    public class LayoutAppearanceCollection
    {
        public AppearanceObject Control { get; } = new AppearanceObject();
    }

    /// <summary>设计时定制窗体选项（只保存值）</summary>
    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>打印选项（只保存值）</summary>
    public class OptionsPrintItem
    {
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
    }

    /// <summary>布局项：设计坐标 Location/Size，运行时由 LayoutControl 排到 Bounds</summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        private string text;

        internal LayoutControl Owner;

        /// <summary>当前在 LayoutControl 中的位置</summary>
        internal Rectangle Bounds;

        public string Name { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; }

        public Size TextSize { get; set; }

        public bool TextVisible { get; set; } = true;

        public bool AllowHotTrack { get; set; }

        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();

        public OptionsPrintItem OptionsPrint { get; } = new OptionsPrintItem();

        /// <summary>文字；设置后立即重绘</summary>
        public string Text
        {
            get => text;
            set { text = value; Owner?.InvalidateItem(this); }
        }

        public void BeginInit() { }

        public void EndInit() { }

        internal virtual void Paint(Graphics g, Font font) { }
    }

    /// <summary>承载一个控件的布局项</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        /// <summary>
        /// The item's Text is never drawn: the control fills the whole item rectangle less 2 px on
        /// each side. DevExpress shows the item's caption beside the control when TextVisible is
        /// true.
        /// </summary>
        public Control Control { get; set; }

        public Size MaxSize { get; set; }

        public Size MinSize { get; set; }

        /// <summary>
        /// MaxSize, MinSize and SizeConstraintsType are stored only. Arrange scales every item in
        /// proportion to the group's area, so an item that DevExpress keeps at a fixed size
        /// stretches here.
        /// </summary>
        public SizeConstraintsType SizeConstraintsType { get; set; }
    }

    /// <summary>空白项</summary>
    public class EmptySpaceItem : BaseLayoutItem
    {
    }

    /// <summary>文字标签项：在其矩形中绘制 Text</summary>
    public class SimpleLabelItem : BaseLayoutItem
    {
        internal override void Paint(Graphics g, Font font)
        {
            var a = AppearanceItemCaption;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty)
            {
                using (var b = new SolidBrush(a.BackColor)) g.FillRectangle(b, Bounds);
            }
            if (!TextVisible || string.IsNullOrEmpty(Text))
            {
                return;
            }
            var f = a.Options.UseFont && a.Font != null ? a.Font : font;
            var color = a.Options.UseForeColor && !a.ForeColor.IsEmpty ? a.ForeColor : Color.Black;
            var flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding;
            switch (a.TextOptions.HAlignment)
            {
                case HorzAlignment.Center: flags |= TextFormatFlags.HorizontalCenter; break;
                case HorzAlignment.Far: flags |= TextFormatFlags.Right; break;
            }
            switch (a.TextOptions.VAlignment)
            {
                case VertAlignment.Top: break;
                case VertAlignment.Bottom: flags |= TextFormatFlags.Bottom; break;
                default: flags |= TextFormatFlags.VerticalCenter; break;
            }
            var r = Rectangle.Inflate(Bounds, -2, 0);
            TextRenderer.DrawText(g, Text, f, r, color, flags);
        }
    }

    /// <summary>分隔线</summary>
    public class SimpleSeparator : BaseLayoutItem
    {
        internal override void Paint(Graphics g, Font font)
        {
            var a = AppearanceItemCaption;
            var color = a.Options.UseBackColor && !a.BackColor.IsEmpty ? a.BackColor : Color.Silver;
            using (var b = new SolidBrush(color))
            {
                g.FillRectangle(b, Bounds.Width >= Bounds.Height
                    ? new Rectangle(Bounds.X, Bounds.Y + Bounds.Height / 2, Bounds.Width, 1)
                    : new Rectangle(Bounds.X + Bounds.Width / 2, Bounds.Y, 1, Bounds.Height));
            }
        }
    }

    /// <summary>布局项集合</summary>
    public class LayoutGroupItemCollection : List<BaseLayoutItem>
    {
    }

    /// <summary>布局组：标题、背景，以及按设计尺寸缩放排列的子项</summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutGroupItemCollection Items { get; } = new LayoutGroupItemCollection();

        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();

        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }

        public bool GroupBordersVisible { get; set; } = true;

        /// <summary>把子项排进 rect（本组所在矩形）</summary>
        internal void Arrange(LayoutControl owner, Rectangle rect, Font font)
        {
            Owner = owner;
            Bounds = rect;
            var content = rect;
            if (GroupBordersVisible)
            {
                int caption = TextVisible ? CaptionFont(font).Height + 8 : 2;
                content = new Rectangle(rect.X + 3, rect.Y + caption, rect.Width - 6, rect.Height - caption - 3);
            }
            else
            {
                content = Rectangle.Inflate(rect, -4, -4);
            }
            int left = int.MaxValue, top = int.MaxValue, right = 0, bottom = 0;
            foreach (var item in Items)
            {
                left = Math.Min(left, item.Location.X);
                top = Math.Min(top, item.Location.Y);
                right = Math.Max(right, item.Location.X + item.Size.Width);
                bottom = Math.Max(bottom, item.Location.Y + item.Size.Height);
            }
            if (Items.Count == 0 || right <= left || bottom <= top)
            {
                return;
            }
            double sx = (double)content.Width / (right - left), sy = (double)content.Height / (bottom - top);
            foreach (var item in Items)
            {
                int x0 = content.X + (int)Math.Round((item.Location.X - left) * sx);
                int y0 = content.Y + (int)Math.Round((item.Location.Y - top) * sy);
                int x1 = content.X + (int)Math.Round((item.Location.X - left + item.Size.Width) * sx);
                int y1 = content.Y + (int)Math.Round((item.Location.Y - top + item.Size.Height) * sy);
                var r = new Rectangle(x0, y0, Math.Max(1, x1 - x0), Math.Max(1, y1 - y0));
                item.Owner = owner;
                item.Bounds = r;
                if (item is LayoutControlGroup group)
                {
                    group.Arrange(owner, r, font);
                }
                else if (item is LayoutControlItem ci && ci.Control != null)
                {
                    ci.Control.Bounds = Rectangle.Inflate(r, -2, -2);
                }
            }
        }

        private Font CaptionFont(Font font) => AppearanceGroup.Options.UseFont && AppearanceGroup.Font != null ? AppearanceGroup.Font : font;

        internal override void Paint(Graphics g, Font font)
        {
            if (AppearanceGroup.Options.UseBackColor && !AppearanceGroup.BackColor.IsEmpty)
            {
                using (var b = new SolidBrush(AppearanceGroup.BackColor)) g.FillRectangle(b, Bounds);
            }
            if (GroupBordersVisible)
            {
                var r = new Rectangle(Bounds.X, Bounds.Y, Bounds.Width - 1, Bounds.Height - 1);
                g.DrawRectangle(Pens.Silver, r);
                if (TextVisible)
                {
                    var f = CaptionFont(font);
                    var band = new Rectangle(Bounds.X + 1, Bounds.Y + 1, Bounds.Width - 2, f.Height + 6);
                    g.FillRectangle(Brushes.Gainsboro, band);
                    TextRenderer.DrawText(g, Text ?? "", f, Rectangle.Inflate(band, -6, 0), Color.Black,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                }
            }
            foreach (var item in Items)
            {
                item.Paint(g, font);
            }
        }
    }

    /// <summary>布局控件：排列并绘制 Root 组</summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        private LayoutControlGroup root;

        public LayoutControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public LayoutAppearanceCollection Appearance { get; } = new LayoutAppearanceCollection();

        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public LayoutControlGroup Root
        {
            get => root;
            set { root = value; PerformLayout(); Invalidate(); }
        }

        public void BeginInit() { }

        public void EndInit() { PerformLayout(); }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            root?.Arrange(this, ClientRectangle, Font);
            base.OnLayout(levent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            root?.Paint(e.Graphics, Font);
        }

        internal void InvalidateItem(BaseLayoutItem item)
        {
            if (!IsHandleCreated)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => InvalidateItem(item)));
            }
            else if (item is LayoutControlGroup)
            {
                Invalidate();
            }
            else
            {
                Invalidate(item.Bounds);
            }
        }
    }
}
