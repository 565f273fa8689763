using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ELTATIX.Localization;
using ELTATIX.Properties;
using System.Windows.Forms;

namespace ELTATIX
{
    partial class ReportForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_custom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_netWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cb_types = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btn_print = new DevExpress.XtraEditors.SimpleButton();
            this.btn_export = new DevExpress.XtraEditors.SimpleButton();
            this.btn_search = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_range = new DevExpress.XtraEditors.LabelControl();
            this.btn_next = new DevExpress.XtraEditors.SimpleButton();
            this.btn_cur = new DevExpress.XtraEditors.SimpleButton();
            this.btn_pre = new DevExpress.XtraEditors.SimpleButton();
            this.cb_range = new DevExpress.XtraEditors.ComboBoxEdit();
            this.menu_preview = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_print = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_types.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_range.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Name = "panelControl1";
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Controls.Add(this.gridControl1);
            this.panelControl2.Controls.Add(this.groupControl1);
            this.panelControl2.Name = "panelControl2";
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            // 
            // gridControl1.EmbeddedNavigator
            // 
            this.gridControl1.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl1.EmbeddedNavigator.AccessibleDescription");
            this.gridControl1.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl1.EmbeddedNavigator.AccessibleName");
            this.gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControl1.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl1.EmbeddedNavigator.Anchor")));
            this.gridControl1.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImage")));
            this.gridControl1.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControl1.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl1.EmbeddedNavigator.ImeMode")));
            this.gridControl1.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gridControl1.EmbeddedNavigator.MaximumSize")));
            this.gridControl1.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl1.EmbeddedNavigator.TextLocation")));
            this.gridControl1.EmbeddedNavigator.ToolTip = resources.GetString("gridControl1.EmbeddedNavigator.ToolTip");
            this.gridControl1.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl1.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl1.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl1.EmbeddedNavigator.ToolTipTitle");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridControl1.Load += new System.EventHandler(this.gridControl1_Load);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView1.Appearance.FocusedRow.BackColor")));
            this.gridView1.Appearance.FocusedRow.FontSizeDelta = ((int)(resources.GetObject("gridView1.Appearance.FocusedRow.FontSizeDelta")));
            this.gridView1.Appearance.FocusedRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("gridView1.Appearance.FocusedRow.FontStyleDelta")));
            this.gridView1.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView1.Appearance.FocusedRow.GradientMode")));
            this.gridView1.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("gridView1.Appearance.FocusedRow.Image")));
            this.gridView1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView1.Appearance.SelectedRow.BackColor")));
            this.gridView1.Appearance.SelectedRow.FontSizeDelta = ((int)(resources.GetObject("gridView1.Appearance.SelectedRow.FontSizeDelta")));
            this.gridView1.Appearance.SelectedRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("gridView1.Appearance.SelectedRow.FontStyleDelta")));
            this.gridView1.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView1.Appearance.SelectedRow.GradientMode")));
            this.gridView1.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("gridView1.Appearance.SelectedRow.Image")));
            this.gridView1.Appearance.SelectedRow.Options.UseBackColor = true;
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_time,
            this.col_custom,
            this.col_netWeight});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AlignGroupSummaryInGroupRow = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsBehavior.AllowGroupExpandAnimation = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsMenu.ShowFooterItem = true;
            this.gridView1.OptionsMenu.ShowGroupSummaryEditorItem = true;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.Layout += new System.EventHandler(this.gridView1_Layout);
            // 
            // col_time
            // 
            resources.ApplyResources(this.col_time, "col_time");
            this.col_time.DisplayFormat.FormatString = "F";
            this.col_time.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.col_time.FieldName = "Time";
            this.col_time.ImageOptions.ImageIndex = ((int)(resources.GetObject("col_time.ImageOptions.ImageIndex")));
            this.col_time.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("col_time.ImageOptions.SvgImage")));
            this.col_time.MinWidth = 160;
            this.col_time.Name = "col_time";
            this.col_time.OptionsColumn.AllowEdit = false;
            this.col_time.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // col_custom
            // 
            resources.ApplyResources(this.col_custom, "col_custom");
            this.col_custom.FieldName = "Team";
            this.col_custom.ImageOptions.ImageIndex = ((int)(resources.GetObject("col_custom.ImageOptions.ImageIndex")));
            this.col_custom.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("col_custom.ImageOptions.SvgImage")));
            this.col_custom.Name = "col_custom";
            this.col_custom.OptionsColumn.AllowEdit = false;
            this.col_custom.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // col_netWeight
            // 
            resources.ApplyResources(this.col_netWeight, "col_netWeight");
            this.col_netWeight.DisplayFormat.FormatString = "#.00T";
            this.col_netWeight.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.col_netWeight.FieldName = "NetWeight";
            this.col_netWeight.ImageOptions.ImageIndex = ((int)(resources.GetObject("col_netWeight.ImageOptions.ImageIndex")));
            this.col_netWeight.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("col_netWeight.ImageOptions.SvgImage")));
            this.col_netWeight.Name = "col_netWeight";
            this.col_netWeight.OptionsColumn.AllowEdit = false;
            this.col_netWeight.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.col_netWeight.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.cb_types);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.btn_print);
            this.groupControl1.Controls.Add(this.btn_export);
            this.groupControl1.Controls.Add(this.btn_search);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.lbl_range);
            this.groupControl1.Controls.Add(this.btn_next);
            this.groupControl1.Controls.Add(this.btn_cur);
            this.groupControl1.Controls.Add(this.btn_pre);
            this.groupControl1.Controls.Add(this.cb_range);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // cb_types
            // 
            resources.ApplyResources(this.cb_types, "cb_types");
            this.cb_types.Name = "cb_types";
            this.cb_types.Properties.AccessibleDescription = resources.GetString("cb_types.Properties.AccessibleDescription");
            this.cb_types.Properties.AccessibleName = resources.GetString("cb_types.Properties.AccessibleName");
            this.cb_types.Properties.AutoHeight = ((bool)(resources.GetObject("cb_types.Properties.AutoHeight")));
            this.cb_types.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cb_types.Properties.Buttons"))))});
            this.cb_types.Properties.Items.AddRange(new object[] {
            resources.GetString("cb_types.Properties.Items"),
            resources.GetString("cb_types.Properties.Items1"),
            resources.GetString("cb_types.Properties.Items2")});
            this.cb_types.Properties.NullValuePrompt = resources.GetString("cb_types.Properties.NullValuePrompt");
            this.cb_types.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cb_types.Properties.NullValuePromptShowForEmptyValue")));
            this.cb_types.SelectedIndexChanged += new System.EventHandler(this.cb_types_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // btn_print
            // 
            resources.ApplyResources(this.btn_print, "btn_print");
            this.btn_print.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_print.ImageOptions.Image")));
            this.btn_print.ImageOptions.ImageIndex = ((int)(resources.GetObject("btn_print.ImageOptions.ImageIndex")));
            this.btn_print.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btn_print.ImageOptions.SvgImage")));
            this.btn_print.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.btn_print.Name = "btn_print";
            this.btn_print.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btn_export
            // 
            resources.ApplyResources(this.btn_export, "btn_export");
            this.btn_export.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_export.ImageOptions.Image")));
            this.btn_export.ImageOptions.ImageIndex = ((int)(resources.GetObject("btn_export.ImageOptions.ImageIndex")));
            this.btn_export.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btn_export.ImageOptions.SvgImage")));
            this.btn_export.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.btn_export.Name = "btn_export";
            this.btn_export.Click += new System.EventHandler(this.btn_export_Click);
            // 
            // btn_search
            // 
            resources.ApplyResources(this.btn_search, "btn_search");
            this.btn_search.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_search.ImageOptions.Image")));
            this.btn_search.ImageOptions.ImageIndex = ((int)(resources.GetObject("btn_search.ImageOptions.ImageIndex")));
            this.btn_search.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btn_search.ImageOptions.SvgImage")));
            this.btn_search.Name = "btn_search";
            this.btn_search.Click += new System.EventHandler(this.btn_search_ClickAsync);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // lbl_range
            // 
            resources.ApplyResources(this.lbl_range, "lbl_range");
            this.lbl_range.Name = "lbl_range";
            // 
            // btn_next
            // 
            resources.ApplyResources(this.btn_next, "btn_next");
            this.btn_next.ImageOptions.ImageIndex = ((int)(resources.GetObject("btn_next.ImageOptions.ImageIndex")));
            this.btn_next.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btn_next.ImageOptions.SvgImage")));
            this.btn_next.Name = "btn_next";
            this.btn_next.Click += new System.EventHandler(this.btn_range_Click);
            // 
            // btn_cur
            // 
            resources.ApplyResources(this.btn_cur, "btn_cur");
            this.btn_cur.ImageOptions.ImageIndex = ((int)(resources.GetObject("btn_cur.ImageOptions.ImageIndex")));
            this.btn_cur.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btn_cur.ImageOptions.SvgImage")));
            this.btn_cur.Name = "btn_cur";
            this.btn_cur.Click += new System.EventHandler(this.btn_range_Click);
            // 
            // btn_pre
            // 
            resources.ApplyResources(this.btn_pre, "btn_pre");
            this.btn_pre.ImageOptions.ImageIndex = ((int)(resources.GetObject("btn_pre.ImageOptions.ImageIndex")));
            this.btn_pre.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btn_pre.ImageOptions.SvgImage")));
            this.btn_pre.Name = "btn_pre";
            this.btn_pre.Click += new System.EventHandler(this.btn_range_Click);
            // 
            // cb_range
            // 
            resources.ApplyResources(this.cb_range, "cb_range");
            this.cb_range.Name = "cb_range";
            this.cb_range.Properties.AccessibleDescription = resources.GetString("cb_range.Properties.AccessibleDescription");
            this.cb_range.Properties.AccessibleName = resources.GetString("cb_range.Properties.AccessibleName");
            this.cb_range.Properties.AutoHeight = ((bool)(resources.GetObject("cb_range.Properties.AutoHeight")));
            this.cb_range.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cb_range.Properties.Buttons"))))});
            this.cb_range.Properties.Items.AddRange(new object[] {
            resources.GetString("cb_range.Properties.Items"),
            resources.GetString("cb_range.Properties.Items1"),
            resources.GetString("cb_range.Properties.Items2"),
            resources.GetString("cb_range.Properties.Items3")});
            this.cb_range.Properties.NullValuePrompt = resources.GetString("cb_range.Properties.NullValuePrompt");
            this.cb_range.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cb_range.Properties.NullValuePromptShowForEmptyValue")));
            this.cb_range.SelectedIndexChanged += new System.EventHandler(this.cb_range_SelectedIndexChanged);
            // 
            // menu_preview
            // 
            resources.ApplyResources(this.menu_preview, "menu_preview");
            this.menu_preview.Image = global::ELTATIX.Properties.Resources.Preview_16x16;
            this.menu_preview.Name = "menu_preview";
            // 
            // menu_print
            // 
            resources.ApplyResources(this.menu_print, "menu_print");
            this.menu_print.Image = global::ELTATIX.Properties.Resources.Print_16x16;
            this.menu_print.Name = "menu_print";
            // 
            // ReportForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "ReportForm";
            this.Load += new System.EventHandler(this.ReportForm_LoadAsync);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_types.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_range.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private GridControl gridControl1;
        private GridView gridView1;
        private GridColumn col_time;
        private GridColumn col_custom;
        private GridColumn col_netWeight;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private ToolStripMenuItem menu_preview;
        private ToolStripMenuItem menu_print;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lbl_range;
        private DevExpress.XtraEditors.SimpleButton btn_next;
        private DevExpress.XtraEditors.SimpleButton btn_pre;
        private DevExpress.XtraEditors.SimpleButton btn_export;
        private DevExpress.XtraEditors.SimpleButton btn_search;
        private DevExpress.XtraEditors.SimpleButton btn_print;
        private DevExpress.XtraEditors.SimpleButton btn_cur;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit cb_range;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cb_types;
    }
}
