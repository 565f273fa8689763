/*
 * Stand-in for the DevExpress navigation bar (XtraNavBar) MainForm uses, built on System.Windows.Forms:
 * NavBarControl is a Panel that lays out each visible group as a header label followed by one flat
 * button per item link (button Name = item Name); a click raises the item's LinkClicked. Only the
 * members the program's files call; images are kept but not drawn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public enum NavBarViewKind { Default, NavigationPane, ExplorerBar, SideBar }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    /// <summary>导航项点击参数</summary>
    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }

        public NavBarItemLink Link { get; }
    }

    /// <summary>分组和导航项的图片</summary>
    public class NavElementImageOptions
    {
        public Image LargeImage { get; set; }

        public Image SmallImage { get; set; }
    }

    /// <summary>分组和导航项的共同部分：标题改变时让导航栏重新排列</summary>
    public class NavElement : Component
    {
        private string caption;
        private bool visible = true;

        internal NavBarControl Owner;

        public NavElementImageOptions ImageOptions { get; } = new NavElementImageOptions();

        public string Name { get; set; }

        public string Caption { get => caption; set { caption = value; Owner?.Rebuild(); } }

        public bool Visible { get => visible; set { visible = value; Owner?.Rebuild(); } }
    }

    /// <summary>导航项：点击时引发 LinkClicked</summary>
    public class NavBarItem : NavElement
    {
        public event NavBarLinkEventHandler LinkClicked;

        internal void OnLinkClicked(NavBarItemLink link) => LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link));
    }

    /// <summary>分组里的一个导航项链接</summary>
    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }

        public NavBarItem Item { get; }
    }

    /// <summary>导航分组</summary>
    public class NavBarGroup : NavElement
    {
        public bool Expanded { get; set; }

        public NavLinkCollection ItemLinks { get; } = new NavLinkCollection();
    }

    public class NavLinkCollection : List<NavBarItemLink>
    {
        public void AddRange(NavBarItemLink[] links) => base.AddRange(links);
    }

    public class NavBarGroupCollection : List<NavBarGroup>
    {
        public void AddRange(NavBarGroup[] groups) => base.AddRange(groups);
    }

    public class NavItemCollection : List<NavBarItem>
    {
        public void AddRange(NavBarItem[] items) => base.AddRange(items);
    }

    public class OptionsNavPane
    {
        public int ExpandedWidth { get; set; }
    }

    /// <summary>导航栏：分组标题 + 每个链接一个按钮，自上而下排列</summary>
    public class NavBarControl : Panel, ISupportInitialize
    {
        private bool initializing;

        public NavBarControl() { AutoScroll = true; BackColor = SystemColors.Window; }

        public NavBarGroup ActiveGroup { get; set; }

        public NavBarGroupCollection Groups { get; } = new NavBarGroupCollection();

        public NavItemCollection Items { get; } = new NavItemCollection();

        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();

        public NavBarViewKind PaintStyleKind { get; set; }

        public void BeginInit() { initializing = true; }

        public void EndInit()
        {
            initializing = false;
            foreach (var g in Groups) g.Owner = this;
            foreach (var i in Items) i.Owner = this;
            Rebuild();
        }

        /// <summary>按分组与链接重建按钮（可见性或标题改变时）</summary>
        internal void Rebuild()
        {
            if (initializing) return;
            SuspendLayout();
            while (Controls.Count > 0) Controls[0].Dispose();
            var rows = new List<Control>();
            foreach (var group in Groups)
            {
                if (!group.Visible) continue;
                rows.Add(new Label { Text = group.Caption, Name = group.Name, Height = 30, TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = SystemColors.ControlDark, ForeColor = SystemColors.ControlLightLight, Font = new Font(Font, FontStyle.Bold) });
                foreach (var link in group.ItemLinks)
                {
                    if (!link.Item.Visible) continue;
                    var button = new Button { Text = link.Item.Caption, Name = link.Item.Name, Height = 32, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft };
                    button.FlatAppearance.BorderSize = 0;
                    var l = link;
                    button.Click += (s, e) => l.Item.OnLinkClicked(l);
                    rows.Add(button);
                }
            }
            // Dock=Top 的控件按相反的顺序排列，所以倒着加
            for (int i = rows.Count - 1; i >= 0; i--)
            {
                rows[i].Dock = DockStyle.Top;
                Controls.Add(rows[i]);
            }
            ResumeLayout();
        }
    }
}
