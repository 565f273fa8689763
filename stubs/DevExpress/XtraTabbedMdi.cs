/*
 * Stand-in for the DevExpress tabbed MDI manager (XtraTabbedMdi) MainForm uses, built on
 * System.Windows.Forms: it puts a tab strip at the top of the MDI parent, shows each MDI child
 * maximized without a border and as one tab (tab text = child Text), activates the child of the
 * clicked tab, selects the tab of the activated child, drops the tab when the child closes; the
 * strip's × button closes the active child (a user close). Only the members the program's files call.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InActiveTabPageAndTabControlHeader, InAllTabPagesAndTabControlHeader, InTabControlHeader }
}

namespace DevExpress.XtraTabbedMdi
{
    /// <summary>MDI 子窗体以选项卡显示</summary>
    public class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        private Form mdiParent;
        private TabControl tabs;
        private bool syncing;

        public XtraTabbedMdiManager() { }

        public XtraTabbedMdiManager(IContainer container) { container?.Add(this); }

        public XtraTab.ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }

        public Form MdiParent
        {
            get => mdiParent;
            set
            {
                if (value == mdiParent) return;
                mdiParent = value;
                if (value == null) return;
                tabs = new TabControl { Dock = DockStyle.Fill };
                var close = new Button { Text = "×", Dock = DockStyle.Right, Width = 26, FlatStyle = FlatStyle.Flat };
                close.Click += (s, e) => mdiParent.ActiveMdiChild?.Close();
                var strip = new Panel { Dock = DockStyle.Top, Height = 26 };
                strip.Controls.Add(tabs);
                strip.Controls.Add(close);
                value.Controls.Add(strip);
                tabs.SelectedIndexChanged += (s, e) =>
                {
                    if (!syncing && tabs.SelectedTab?.Tag is Form child) child.Activate();
                };
                value.MdiChildActivate += (s, e) => Sync();
            }
        }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>为新的子窗体加选项卡，并选中活动子窗体的选项卡</summary>
        private void Sync()
        {
            syncing = true;
            foreach (var child in mdiParent.MdiChildren)
            {
                if (tabs.TabPages.Cast<TabPage>().Any(p => p.Tag == child)) continue;
                var page = new TabPage(child.Text) { Tag = child };
                tabs.TabPages.Add(page);
                child.FormBorderStyle = FormBorderStyle.None;
                child.WindowState = FormWindowState.Maximized;
                child.TextChanged += (s, e) => page.Text = child.Text;
                child.FormClosed += (s, e) => { syncing = true; tabs.TabPages.Remove(page); syncing = false; };
            }
            var active = mdiParent.ActiveMdiChild;
            var selected = tabs.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Tag == active);
            if (selected != null) tabs.SelectedTab = selected;
            syncing = false;
        }
    }
}
