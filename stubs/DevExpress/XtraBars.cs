/*
 * Stand-in for the DevExpress bar manager (XtraBars) MainForm uses, built on System.Windows.Forms:
 * at EndInit the BarManager turns its status bar's links into a ToolStrip inside the bottom
 * BarDockControl (BarButtonItem → ToolStripButton raising ItemClick, other items → labels;
 * Alignment Right → right-aligned; Caption writes through). Only the members the program's files call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Imitates the XtraBars bar manager with WinForms ToolStrips. DevExpress docks and shows every
    /// bar in Bars, but this stub builds only StatusBar. It does so once, at EndInit, into the
    /// first bottom-docked BarDockControl.
    /// </summary>
    public enum BarCanDockStyle { All, Top, Bottom, Left, Right, Floating }

    public enum BarDockStyle { None, Top, Bottom, Left, Right }

    public enum BarItemLinkAlignment { Default, Left, Right }

    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

    public enum BarLinkUserDefines { None, PaintStyle }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>栏目项点击参数</summary>
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }

        public BarItem Item { get; }
    }

    public class BarItemImageOptions
    {
        public Image Image { get; set; }

        public Utils.Svg.SvgImage SvgImage { get; set; }
    }

    /// <summary>栏目项：标题写到它的 ToolStrip 项上</summary>
    public class BarItem : Component
    {
        private string caption;

        internal ToolStripItem View;

        public BarItemLinkAlignment Alignment { get; set; }

        public string Caption { get => caption; set { caption = value; if (View != null) View.Text = value; } }

        public int Id { get; set; }

        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();

        public string Name { get; set; }

        public event ItemClickEventHandler ItemClick;

        internal virtual ToolStripItem CreateView() => new ToolStripLabel();

        internal void OnItemClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));
    }

    public class BarButtonItem : BarItem
    {
        internal override ToolStripItem CreateView()
        {
            var button = new ToolStripButton();
            button.Click += (s, e) => OnItemClick();
            return button;
        }
    }

    public class BarStaticItem : BarItem
    {
    }

    public class BarHeaderItem : BarItem
    {
    }

    /// <summary>栏上的一个链接</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle) : this(item) { }

        /// <summary>
        /// Of the link settings only beginGroup is kept. Visible, width, keyTip and paintStyle are
        /// ignored here, whereas DevExpress applies them to the link.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string keyTip, bool beginGroup, bool visible, bool mostRecentlyUsed,
            int width, object image, BarItemPaintStyle paintStyle) : this(item)
        {
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }

        public bool BeginGroup { get; }
    }

    public class LinksInfo : List<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links) => base.AddRange(links);
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }

        public bool DrawDragBorder { get; set; }

        public bool UseWholeRow { get; set; }
    }

    /// <summary>一条栏</summary>
    public class Bar
    {
        public string BarName { get; set; }

        public BarCanDockStyle CanDockStyle { get; set; }

        public int DockCol { get; set; }

        public int DockRow { get; set; }

        public BarDockStyle DockStyle { get; set; }

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        public BarOptions OptionsBar { get; } = new BarOptions();
    }

    public class Bars : List<Bar>
    {
        public void AddRange(Bar[] bars) => base.AddRange(bars);
    }

    public class BarItems : List<BarItem>
    {
        public void AddRange(BarItem[] items) => base.AddRange(items);
    }

    public class BarDockControls : List<BarDockControl>
    {
    }

    /// <summary>窗体边上放栏的区域</summary>
    public class BarDockControl : Panel
    {
        public BarManager Manager { get; set; }
    }

    /// <summary>栏管理器：EndInit 时把状态栏做成底部停靠区里的 ToolStrip</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }

        public BarManager(IContainer container) { container?.Add(this); }

        public Bars Bars { get; } = new Bars();

        public BarDockControls DockControls { get; } = new BarDockControls();

        public Control Form { get; set; }

        public BarItems Items { get; } = new BarItems();

        public int MaxItemId { get; set; }

        public Bar StatusBar { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            var bar = StatusBar;
            var dock = DockControls.FirstOrDefault(d => d.Dock == DockStyle.Bottom);
            if (bar == null || dock == null) return;
            var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, Stretch = true };
            var right = new List<ToolStripItem>();
            foreach (var link in bar.LinksPersistInfo)
            {
                if (link.BeginGroup) strip.Items.Add(new ToolStripSeparator());
                var view = link.Item.CreateView();
                view.Name = link.Item.Name;
                view.Text = link.Item.Caption;
                // Only the raster Image reaches the ToolStrip item; an SvgImage, which DevExpress
                // draws, is dropped here.
                view.Image = link.Item.ImageOptions.Image;
                link.Item.View = view;
                if (link.Item.Alignment == BarItemLinkAlignment.Right) { view.Alignment = ToolStripItemAlignment.Right; right.Insert(0, view); }
                else strip.Items.Add(view);
            }
            // 右对齐的项从右往左排，倒着加才保持设计时的先后
            foreach (var view in right) strip.Items.Add(view);
            dock.Controls.Add(strip);
            dock.Height = strip.PreferredSize.Height;
        }
    }
}
