/*
 * Builds the fixed layout of the real-time form. A single XtraLayout root grid is split by a
 * vertical separator into a left half for the _1 controls and a right half for the _2 controls,
 * with a full-width statistics group along the bottom. Each half stacks a header panel, net and
 * total weight panels, a lamp strip, an entrance pair, an area chart and a statistics table.
 * Captions, fonts, colours and most sizes come from the form's resource file, looked up by control
 * name, so this code holds only structure and layout positions. The form's FormClosing and
 * FormClosed events are wired to its own handlers.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using DORBENO.Helper;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
namespace DORBENO
{
    /// <summary>
    /// 仪表盘实时数显
    /// </summary>
    public partial class RealTimeForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraGauges.Win.Gauges.Digital.DigitalGauge digitalGauge1;
        private DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent digitalBackgroundLayerComponent1;
        /// <summary>
        /// Hosts every panel. Once a control is assigned to a LayoutControlItem, that item's
        /// Location and Size decide where it sits, so moving a panel means editing its layout item.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        /// <summary>
        /// Right-half trend chart, inside panelControl11 at x 584, with a fixed rather than
        /// automatic X range. Both charts read Time as the argument and Weight as the value, so a
        /// bound data source must expose properties with those names. Their date-time scale is
        /// Manual with Maximum aggregation, so several readings in one axis interval are drawn as
        /// the largest of them.
        /// </summary>
        private DevExpress.XtraCharts.ChartControl chartControl2;
        /// <summary>
        /// Left-half trend chart, inside panelControl9 at x 0. It has an automatic X range and
        /// value labels in {V:0.00}T, so 3.456 shows as 3.46T.
        /// </summary>
        private DevExpress.XtraCharts.ChartControl chartControl1;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.PanelControl panelControl16;
        private DevExpress.XtraEditors.PanelControl panelControl15;
        private DevExpress.XtraEditors.PanelControl panelControl14;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.PanelControl panelControl21;
        private DevExpress.XtraEditors.LabelControl lbl_yj_2;
        private DevExpress.XtraEditors.PictureEdit pic_yj_2;
        private DevExpress.XtraEditors.PanelControl panelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.PictureEdit pic_wd_2;
        private DevExpress.XtraEditors.PanelControl panelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.PictureEdit pic_lw_2;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl lbl_total_2;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl lbl_netWeight_2;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lbl_isOnline_2;
        private DevExpress.XtraEditors.PictureEdit pic_isOnline_2;
        private DevExpress.XtraEditors.LabelControl lbl_team_2;
        private DevExpress.XtraEditors.LabelControl lbl_devcieName_2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl12;
        private DevExpress.XtraEditors.LabelControl lbl_isOnline_1;
        private DevExpress.XtraEditors.PictureEdit pic_isOnline_1;
        private DevExpress.XtraEditors.LabelControl lbl_team_1;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl lbl_devcieName_1;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.LabelControl lbl_wd_1;
        private DevExpress.XtraEditors.PictureEdit pic_wd_1;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.PictureEdit pic_lw_1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lbl_total_1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lbl_netWeight_1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lbl_yj_1;
        private DevExpress.XtraEditors.PictureEdit pic_yj_1;
        /// <summary>
        /// Right-half entrance images, set from the fire_1 and fire_2 project resources with Zoom
        /// sizing so a replacement image scales to the box. The _1_ pair sits in panelControl2 on
        /// the left.
        /// </summary>
        private DevExpress.XtraEditors.PictureEdit pic_entrance_2_2;
        private DevExpress.XtraEditors.PictureEdit pic_entrance_2_1;
        private DevExpress.XtraEditors.PictureEdit pic_entrance_1_2;
        private DevExpress.XtraEditors.PictureEdit pic_entrance_1_1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        /// <summary>
        /// Root grid with rows at y 0 (header, 58 high), 58 (weights, 77), 135 (lamps and
        /// entrances, 79), 214 (charts), 512 (per-half statistics) and 653 (combined statistics).
        /// Items in a row must tile exactly: 326 + 256 = 582 and 237 + 345 = 582 on the left, and
        /// 584 + 329 + 251 = 1164 on the right. Widening one item therefore means shrinking its
        /// neighbour.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        /// <summary>
        /// The header items pin MinSize to MaxSize, so the header keeps its height while other rows
        /// stretch.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator4;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator8;
        /// <summary>
        /// A vertical divider 2 pixels wide at x 582, spanning the 651 pixels above the bottom
        /// group, which is why every right-half item starts at x 584.
        /// </summary>
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        /// <summary>
        /// Combined table laid out with entrances as columns at x 199, 497 and 798 and name, team
        /// and daily as rows at y 0, 24 and 48, separated by lines at 22 and 46.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_all_entrance_2_name;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_all_entrance_all_name;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem7;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_all_entrance_1_team;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_all_entrance_2_team;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_all_entrance_all_team;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem8;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_all_entrance_1_daily;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_all_entrance_2_daily;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_all_entrance_all_daily;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_all_entrance_1_name;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator11;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator10;
        /// <summary>
        /// Left table, transposed compared with layoutControlGroup2: entrances are rows at y 24, 48
        /// and 72, and name, team and daily are columns at x 0, 146 and 338. group_2 repeats this
        /// on the right with columns at 0, 164 and 366.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup group_1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_1_entrance_1_name;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_1_entrance_1_team;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_1_entrance_1_daily;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_1_entrance_2_name;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_1_entrance_2_team;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_1_entrance_2_daily;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_1_entrance_all_name;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_1_entrance_all_team;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_1_entrance_all_daily;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator18;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator16;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator13;
        private DevExpress.XtraLayout.LayoutControlGroup group_2;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem12;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_2_entrance_1_name;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_2_entrance_1_team;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_2_entrance_1_daily;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_2_entrance_2_name;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_2_entrance_2_team;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_2_entrance_2_daily;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_2_entrance_all_name;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_2_entrance_all_team;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_2_entrance_all_daily;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator19;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator6;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator7;
        private DevExpress.XtraEditors.LabelControl lbl_entrance_2;
        private DevExpress.XtraEditors.LabelControl lbl_entrance_1;
        /// <summary>
        /// Plain WinForms labels in the header panels. Only their fore colour is set in code; the
        /// rest comes from resources.
        /// </summary>
        private System.Windows.Forms.Label lbl_changeTeam2;
        private System.Windows.Forms.Label lbl_changeTeam1;
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge circularGauge1;

        /// <summary>
        /// All components are created first, then BeginInit and SuspendLayout defer recalculation
        /// while properties, children and layout items are set, and EndInit and ResumeLayout apply
        /// everything at once. A new control needs the same sequence, and its text and size must go
        /// through ApplyResources under its own name.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RealTimeForm));
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.AreaSeriesView areaSeriesView1 = new DevExpress.XtraCharts.AreaSeriesView();
            DevExpress.XtraCharts.AreaSeriesView areaSeriesView2 = new DevExpress.XtraCharts.AreaSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.AreaSeriesView areaSeriesView3 = new DevExpress.XtraCharts.AreaSeriesView();
            DevExpress.XtraCharts.AreaSeriesView areaSeriesView4 = new DevExpress.XtraCharts.AreaSeriesView();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.chartControl2 = new DevExpress.XtraCharts.ChartControl();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.lbl_entrance_2 = new DevExpress.XtraEditors.LabelControl();
            this.pic_entrance_2_2 = new DevExpress.XtraEditors.PictureEdit();
            this.pic_entrance_2_1 = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lbl_entrance_1 = new DevExpress.XtraEditors.LabelControl();
            this.pic_entrance_1_2 = new DevExpress.XtraEditors.PictureEdit();
            this.pic_entrance_1_1 = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl16 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl21 = new DevExpress.XtraEditors.PanelControl();
            this.lbl_yj_2 = new DevExpress.XtraEditors.LabelControl();
            this.pic_yj_2 = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl20 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.pic_wd_2 = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl19 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.pic_lw_2 = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl15 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_total_2 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl14 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_netWeight_2 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl12 = new DevExpress.XtraEditors.PanelControl();
            this.lbl_changeTeam2 = new System.Windows.Forms.Label();
            this.lbl_isOnline_2 = new DevExpress.XtraEditors.LabelControl();
            this.pic_isOnline_2 = new DevExpress.XtraEditors.PictureEdit();
            this.lbl_team_2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_devcieName_2 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
            this.lbl_changeTeam1 = new System.Windows.Forms.Label();
            this.lbl_isOnline_1 = new DevExpress.XtraEditors.LabelControl();
            this.pic_isOnline_1 = new DevExpress.XtraEditors.PictureEdit();
            this.lbl_team_1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_devcieName_1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.lbl_yj_1 = new DevExpress.XtraEditors.LabelControl();
            this.pic_yj_1 = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.lbl_wd_1 = new DevExpress.XtraEditors.LabelControl();
            this.pic_wd_1 = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.pic_lw_1 = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_total_1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_netWeight_1 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator4 = new DevExpress.XtraLayout.SimpleSeparator();
            this.simpleSeparator8 = new DevExpress.XtraLayout.SimpleSeparator();
            this.simpleSeparator3 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lbl_all_entrance_2_name = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_all_entrance_all_name = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem7 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_all_entrance_1_team = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_all_entrance_2_team = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_all_entrance_all_team = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem8 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_all_entrance_1_daily = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_all_entrance_2_daily = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_all_entrance_all_daily = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_all_entrance_1_name = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparator11 = new DevExpress.XtraLayout.SimpleSeparator();
            this.simpleSeparator10 = new DevExpress.XtraLayout.SimpleSeparator();
            this.group_1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lbl_1_entrance_1_name = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_1_entrance_1_team = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_1_entrance_1_daily = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_1_entrance_2_name = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_1_entrance_2_team = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_1_entrance_2_daily = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_1_entrance_all_name = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_1_entrance_all_team = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_1_entrance_all_daily = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleSeparator18 = new DevExpress.XtraLayout.SimpleSeparator();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.simpleSeparator16 = new DevExpress.XtraLayout.SimpleSeparator();
            this.simpleSeparator13 = new DevExpress.XtraLayout.SimpleSeparator();
            this.group_2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleLabelItem12 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem13 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lbl_2_entrance_1_name = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_2_entrance_1_team = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_2_entrance_1_daily = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_2_entrance_2_name = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_2_entrance_2_team = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_2_entrance_2_daily = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_2_entrance_all_name = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_2_entrance_all_team = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lbl_2_entrance_all_daily = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.simpleSeparator19 = new DevExpress.XtraLayout.SimpleSeparator();
            this.simpleSeparator6 = new DevExpress.XtraLayout.SimpleSeparator();
            this.simpleSeparator7 = new DevExpress.XtraLayout.SimpleSeparator();
            this.digitalGauge1 = new DevExpress.XtraGauges.Win.Gauges.Digital.DigitalGauge();
            this.digitalBackgroundLayerComponent1 = new DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent();
            this.circularGauge1 = new DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
            this.panelControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            this.panelControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_entrance_2_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_entrance_2_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_entrance_1_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_entrance_1_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl16)).BeginInit();
            this.panelControl16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl21)).BeginInit();
            this.panelControl21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_yj_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl20)).BeginInit();
            this.panelControl20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_wd_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl19)).BeginInit();
            this.panelControl19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_lw_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl15)).BeginInit();
            this.panelControl15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl14)).BeginInit();
            this.panelControl14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl12)).BeginInit();
            this.panelControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_isOnline_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).BeginInit();
            this.panelControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_isOnline_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_yj_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_wd_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_lw_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_all_entrance_2_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_all_entrance_all_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_all_entrance_1_team)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_all_entrance_2_team)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_all_entrance_all_team)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_all_entrance_1_daily)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_all_entrance_2_daily)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_all_entrance_all_daily)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_all_entrance_1_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_1_entrance_1_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_1_entrance_1_team)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_1_entrance_1_daily)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_1_entrance_2_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_1_entrance_2_team)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_1_entrance_2_daily)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_1_entrance_all_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_1_entrance_all_team)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_1_entrance_all_daily)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_2_entrance_1_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_2_entrance_1_team)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_2_entrance_1_daily)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_2_entrance_2_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_2_entrance_2_team)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_2_entrance_2_daily)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_2_entrance_all_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_2_entrance_all_team)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_2_entrance_all_daily)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.digitalGauge1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.digitalBackgroundLayerComponent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.circularGauge1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Appearance.Control.BorderColor = ((System.Drawing.Color)(resources.GetObject("layoutControl1.Appearance.Control.BorderColor")));
            this.layoutControl1.Appearance.Control.Options.UseBorderColor = true;
            this.layoutControl1.Controls.Add(this.panelControl11);
            this.layoutControl1.Controls.Add(this.panelControl9);
            this.layoutControl1.Controls.Add(this.panelControl5);
            this.layoutControl1.Controls.Add(this.panelControl2);
            this.layoutControl1.Controls.Add(this.panelControl16);
            this.layoutControl1.Controls.Add(this.panelControl15);
            this.layoutControl1.Controls.Add(this.panelControl14);
            this.layoutControl1.Controls.Add(this.panelControl12);
            this.layoutControl1.Controls.Add(this.panelControl10);
            this.layoutControl1.Controls.Add(this.panelControl4);
            this.layoutControl1.Controls.Add(this.panelControl3);
            this.layoutControl1.Controls.Add(this.panelControl1);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1106, 215, 723, 411);
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // panelControl11
            // 
            this.panelControl11.Controls.Add(this.chartControl2);
            resources.ApplyResources(this.panelControl11, "panelControl11");
            this.panelControl11.Name = "panelControl11";
            // 
            // chartControl2
            // 
            xyDiagram1.AxisX.DateTimeScaleOptions.AggregateFunction = DevExpress.XtraCharts.AggregateFunction.Maximum;
            xyDiagram1.AxisX.DateTimeScaleOptions.ScaleMode = DevExpress.XtraCharts.ScaleMode.Manual;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisX.VisualRange.Auto = false;
            xyDiagram1.AxisX.VisualRange.AutoSideMargins = false;
            xyDiagram1.AxisX.VisualRange.MaxValueSerializable = "9";
            xyDiagram1.AxisX.VisualRange.MinValueSerializable = "0";
            xyDiagram1.AxisX.VisualRange.SideMarginsValue = 0D;
            xyDiagram1.AxisX.WholeRange.Auto = false;
            xyDiagram1.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram1.AxisX.WholeRange.MaxValueSerializable = "9";
            xyDiagram1.AxisX.WholeRange.MinValueSerializable = "0";
            xyDiagram1.AxisX.WholeRange.SideMarginsValue = 0D;
            xyDiagram1.AxisY.Label.TextPattern = "{V:#,#}T";
            xyDiagram1.AxisY.NumericScaleOptions.AutoGrid = false;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.EnableAxisXScrolling = true;
            xyDiagram1.EnableAxisXZooming = true;
            this.chartControl2.Diagram = xyDiagram1;
            resources.ApplyResources(this.chartControl2, "chartControl2");
            this.chartControl2.Legend.Name = "Default Legend";
            this.chartControl2.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartControl2.Name = "chartControl2";
            series1.ArgumentDataMember = "Time";
            series1.CrosshairLabelPattern = "{A:HH:mm}\n{V:#.00}T";
            series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            series1.LegendName = "Default Legend";
            series1.LegendTextPattern = "{A:HH:mm}\n{V:#.00}T";
            series1.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.False;
            series1.ToolTipPointPattern = "{A:HH:mm}\n{V:#.00}T";
            series1.ValueDataMembersSerializable = "Weight";
            areaSeriesView1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            areaSeriesView1.MarkerOptions.Size = 6;
            areaSeriesView1.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series1.View = areaSeriesView1;
            this.chartControl2.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            areaSeriesView2.Transparency = ((byte)(0));
            this.chartControl2.SeriesTemplate.View = areaSeriesView2;
            // 
            // panelControl9
            // 
            this.panelControl9.Controls.Add(this.chartControl1);
            resources.ApplyResources(this.panelControl9, "panelControl9");
            this.panelControl9.Name = "panelControl9";
            // 
            // chartControl1
            // 
            this.chartControl1.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisX.DateTimeScaleOptions.AggregateFunction = DevExpress.XtraCharts.AggregateFunction.Maximum;
            xyDiagram2.AxisX.DateTimeScaleOptions.ScaleMode = DevExpress.XtraCharts.ScaleMode.Manual;
            xyDiagram2.AxisX.NumericScaleOptions.AutoGrid = false;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram2.AxisX.WholeRange.SideMarginsValue = 0D;
            xyDiagram2.AxisY.Label.TextPattern = "{V:#,#}T";
            xyDiagram2.AxisY.MinorCount = 4;
            xyDiagram2.AxisY.NumericScaleOptions.AutoGrid = false;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram2.EnableAxisXScrolling = true;
            xyDiagram2.EnableAxisXZooming = true;
            this.chartControl1.Diagram = xyDiagram2;
            resources.ApplyResources(this.chartControl1, "chartControl1");
            this.chartControl1.Legend.AlignmentHorizontal = ((DevExpress.XtraCharts.LegendAlignmentHorizontal)(resources.GetObject("chartControl1.Legend.AlignmentHorizontal")));
            this.chartControl1.Legend.Name = "Default Legend";
            this.chartControl1.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartControl1.Name = "chartControl1";
            series2.ArgumentDataMember = "Time";
            series2.CrosshairLabelPattern = "{A:HH:mm}\n{V:#.00}T";
            series2.CrosshairTextOptions.TextColor = System.Drawing.Color.Black;
            pointSeriesLabel1.Shadow.Visible = true;
            pointSeriesLabel1.TextPattern = "{V:0.00}T";
            series2.Label = pointSeriesLabel1;
            series2.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            series2.LegendName = "Default Legend";
            series2.LegendTextPattern = "{A:HH:mm}\n{V:#.00}T";
            series2.ToolTipPointPattern = "{A:HH:mm}\n{V:#.00}T";
            series2.ValueDataMembersSerializable = "Weight";
            areaSeriesView3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            areaSeriesView3.MarkerOptions.Size = 6;
            areaSeriesView3.Shadow.Size = 1;
            areaSeriesView3.Shadow.Visible = true;
            series2.View = areaSeriesView3;
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series2};
            areaSeriesView4.Transparency = ((byte)(0));
            this.chartControl1.SeriesTemplate.View = areaSeriesView4;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.lbl_entrance_2);
            this.panelControl5.Controls.Add(this.pic_entrance_2_2);
            this.panelControl5.Controls.Add(this.pic_entrance_2_1);
            resources.ApplyResources(this.panelControl5, "panelControl5");
            this.panelControl5.Name = "panelControl5";
            // 
            // lbl_entrance_2
            // 
            this.lbl_entrance_2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lbl_entrance_2.Appearance.BackColor")));
            this.lbl_entrance_2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbl_entrance_2.Appearance.Font")));
            this.lbl_entrance_2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lbl_entrance_2.Appearance.ForeColor")));
            this.lbl_entrance_2.Appearance.Options.UseBackColor = true;
            this.lbl_entrance_2.Appearance.Options.UseFont = true;
            this.lbl_entrance_2.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.lbl_entrance_2, "lbl_entrance_2");
            this.lbl_entrance_2.Name = "lbl_entrance_2";
            // 
            // pic_entrance_2_2
            // 
            resources.ApplyResources(this.pic_entrance_2_2, "pic_entrance_2_2");
            this.pic_entrance_2_2.EditValue = global::DORBENO.Properties.Resources.fire_2;
            this.pic_entrance_2_2.Name = "pic_entrance_2_2";
            this.pic_entrance_2_2.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pic_entrance_2_2.Properties.Appearance.BackColor")));
            this.pic_entrance_2_2.Properties.Appearance.Options.UseBackColor = true;
            this.pic_entrance_2_2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic_entrance_2_2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pic_entrance_2_2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // pic_entrance_2_1
            // 
            resources.ApplyResources(this.pic_entrance_2_1, "pic_entrance_2_1");
            this.pic_entrance_2_1.EditValue = global::DORBENO.Properties.Resources.fire_1;
            this.pic_entrance_2_1.Name = "pic_entrance_2_1";
            this.pic_entrance_2_1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pic_entrance_2_1.Properties.Appearance.BackColor")));
            this.pic_entrance_2_1.Properties.Appearance.Options.UseBackColor = true;
            this.pic_entrance_2_1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic_entrance_2_1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pic_entrance_2_1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.lbl_entrance_1);
            this.panelControl2.Controls.Add(this.pic_entrance_1_2);
            this.panelControl2.Controls.Add(this.pic_entrance_1_1);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // lbl_entrance_1
            // 
            this.lbl_entrance_1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lbl_entrance_1.Appearance.BackColor")));
            this.lbl_entrance_1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbl_entrance_1.Appearance.Font")));
            this.lbl_entrance_1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lbl_entrance_1.Appearance.ForeColor")));
            this.lbl_entrance_1.Appearance.Options.UseBackColor = true;
            this.lbl_entrance_1.Appearance.Options.UseFont = true;
            this.lbl_entrance_1.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.lbl_entrance_1, "lbl_entrance_1");
            this.lbl_entrance_1.Name = "lbl_entrance_1";
            // 
            // pic_entrance_1_2
            // 
            resources.ApplyResources(this.pic_entrance_1_2, "pic_entrance_1_2");
            this.pic_entrance_1_2.EditValue = global::DORBENO.Properties.Resources.fire_2;
            this.pic_entrance_1_2.Name = "pic_entrance_1_2";
            this.pic_entrance_1_2.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pic_entrance_1_2.Properties.Appearance.BackColor")));
            this.pic_entrance_1_2.Properties.Appearance.Options.UseBackColor = true;
            this.pic_entrance_1_2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic_entrance_1_2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pic_entrance_1_2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // pic_entrance_1_1
            // 
            resources.ApplyResources(this.pic_entrance_1_1, "pic_entrance_1_1");
            this.pic_entrance_1_1.EditValue = global::DORBENO.Properties.Resources.fire_1;
            this.pic_entrance_1_1.Name = "pic_entrance_1_1";
            this.pic_entrance_1_1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pic_entrance_1_1.Properties.Appearance.BackColor")));
            this.pic_entrance_1_1.Properties.Appearance.Options.UseBackColor = true;
            this.pic_entrance_1_1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic_entrance_1_1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pic_entrance_1_1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // panelControl16
            // 
            this.panelControl16.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl16.Appearance.BackColor")));
            this.panelControl16.Appearance.Options.UseBackColor = true;
            this.panelControl16.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl16.Controls.Add(this.panelControl21);
            this.panelControl16.Controls.Add(this.panelControl20);
            this.panelControl16.Controls.Add(this.panelControl19);
            resources.ApplyResources(this.panelControl16, "panelControl16");
            this.panelControl16.Name = "panelControl16";
            // 
            // panelControl21
            // 
            this.panelControl21.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl21.Appearance.BackColor")));
            this.panelControl21.Appearance.Options.UseBackColor = true;
            this.panelControl21.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl21.Controls.Add(this.lbl_yj_2);
            this.panelControl21.Controls.Add(this.pic_yj_2);
            resources.ApplyResources(this.panelControl21, "panelControl21");
            this.panelControl21.Name = "panelControl21";
            // 
            // lbl_yj_2
            // 
            resources.ApplyResources(this.lbl_yj_2, "lbl_yj_2");
            this.lbl_yj_2.Name = "lbl_yj_2";
            // 
            // pic_yj_2
            // 
            resources.ApplyResources(this.pic_yj_2, "pic_yj_2");
            this.pic_yj_2.Name = "pic_yj_2";
            this.pic_yj_2.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pic_yj_2.Properties.Appearance.BackColor")));
            this.pic_yj_2.Properties.Appearance.Options.UseBackColor = true;
            this.pic_yj_2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic_yj_2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            // 
            // panelControl20
            // 
            this.panelControl20.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl20.Appearance.BackColor")));
            this.panelControl20.Appearance.Options.UseBackColor = true;
            this.panelControl20.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl20.Controls.Add(this.labelControl20);
            this.panelControl20.Controls.Add(this.pic_wd_2);
            resources.ApplyResources(this.panelControl20, "panelControl20");
            this.panelControl20.Name = "panelControl20";
            // 
            // labelControl20
            // 
            resources.ApplyResources(this.labelControl20, "labelControl20");
            this.labelControl20.Name = "labelControl20";
            // 
            // pic_wd_2
            // 
            resources.ApplyResources(this.pic_wd_2, "pic_wd_2");
            this.pic_wd_2.Name = "pic_wd_2";
            this.pic_wd_2.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pic_wd_2.Properties.Appearance.BackColor")));
            this.pic_wd_2.Properties.Appearance.Options.UseBackColor = true;
            this.pic_wd_2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic_wd_2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            // 
            // panelControl19
            // 
            this.panelControl19.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl19.Controls.Add(this.labelControl19);
            this.panelControl19.Controls.Add(this.pic_lw_2);
            resources.ApplyResources(this.panelControl19, "panelControl19");
            this.panelControl19.Name = "panelControl19";
            // 
            // labelControl19
            // 
            resources.ApplyResources(this.labelControl19, "labelControl19");
            this.labelControl19.Name = "labelControl19";
            // 
            // pic_lw_2
            // 
            resources.ApplyResources(this.pic_lw_2, "pic_lw_2");
            this.pic_lw_2.Name = "pic_lw_2";
            this.pic_lw_2.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pic_lw_2.Properties.Appearance.BackColor")));
            this.pic_lw_2.Properties.Appearance.Options.UseBackColor = true;
            this.pic_lw_2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic_lw_2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            // 
            // panelControl15
            // 
            this.panelControl15.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl15.Appearance.BackColor")));
            this.panelControl15.Appearance.Options.UseBackColor = true;
            this.panelControl15.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl15.Controls.Add(this.labelControl7);
            this.panelControl15.Controls.Add(this.labelControl15);
            this.panelControl15.Controls.Add(this.lbl_total_2);
            resources.ApplyResources(this.panelControl15, "panelControl15");
            this.panelControl15.Name = "panelControl15";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
            this.labelControl7.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl7.Appearance.ForeColor")));
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl15.Appearance.Font")));
            this.labelControl15.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // lbl_total_2
            // 
            this.lbl_total_2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbl_total_2.Appearance.Font")));
            this.lbl_total_2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lbl_total_2.Appearance.ForeColor")));
            this.lbl_total_2.Appearance.Options.UseFont = true;
            this.lbl_total_2.Appearance.Options.UseForeColor = true;
            this.lbl_total_2.Appearance.Options.UseTextOptions = true;
            this.lbl_total_2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbl_total_2, "lbl_total_2");
            this.lbl_total_2.Name = "lbl_total_2";
            // 
            // panelControl14
            // 
            this.panelControl14.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl14.Appearance.BackColor")));
            this.panelControl14.Appearance.Options.UseBackColor = true;
            this.panelControl14.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl14.Controls.Add(this.labelControl8);
            this.panelControl14.Controls.Add(this.labelControl11);
            this.panelControl14.Controls.Add(this.lbl_netWeight_2);
            resources.ApplyResources(this.panelControl14, "panelControl14");
            this.panelControl14.Name = "panelControl14";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            this.labelControl8.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl8.Appearance.ForeColor")));
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl11.Appearance.Font")));
            this.labelControl11.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // lbl_netWeight_2
            // 
            this.lbl_netWeight_2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbl_netWeight_2.Appearance.Font")));
            this.lbl_netWeight_2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lbl_netWeight_2.Appearance.ForeColor")));
            this.lbl_netWeight_2.Appearance.Options.UseFont = true;
            this.lbl_netWeight_2.Appearance.Options.UseForeColor = true;
            this.lbl_netWeight_2.Appearance.Options.UseTextOptions = true;
            this.lbl_netWeight_2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbl_netWeight_2, "lbl_netWeight_2");
            this.lbl_netWeight_2.Name = "lbl_netWeight_2";
            // 
            // panelControl12
            // 
            this.panelControl12.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl12.Appearance.BackColor")));
            this.panelControl12.Appearance.Options.UseBackColor = true;
            this.panelControl12.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl12.Controls.Add(this.lbl_changeTeam2);
            this.panelControl12.Controls.Add(this.lbl_isOnline_2);
            this.panelControl12.Controls.Add(this.pic_isOnline_2);
            this.panelControl12.Controls.Add(this.lbl_team_2);
            this.panelControl12.Controls.Add(this.labelControl2);
            this.panelControl12.Controls.Add(this.lbl_devcieName_2);
            resources.ApplyResources(this.panelControl12, "panelControl12");
            this.panelControl12.Name = "panelControl12";
            // 
            // lbl_changeTeam2
            // 
            resources.ApplyResources(this.lbl_changeTeam2, "lbl_changeTeam2");
            this.lbl_changeTeam2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.lbl_changeTeam2.Name = "lbl_changeTeam2";
            // 
            // lbl_isOnline_2
            // 
            resources.ApplyResources(this.lbl_isOnline_2, "lbl_isOnline_2");
            this.lbl_isOnline_2.Name = "lbl_isOnline_2";
            // 
            // pic_isOnline_2
            // 
            resources.ApplyResources(this.pic_isOnline_2, "pic_isOnline_2");
            this.pic_isOnline_2.Name = "pic_isOnline_2";
            this.pic_isOnline_2.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pic_isOnline_2.Properties.Appearance.BackColor")));
            this.pic_isOnline_2.Properties.Appearance.Options.UseBackColor = true;
            this.pic_isOnline_2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic_isOnline_2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            // 
            // lbl_team_2
            // 
            this.lbl_team_2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbl_team_2.Appearance.Font")));
            this.lbl_team_2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lbl_team_2, "lbl_team_2");
            this.lbl_team_2.Name = "lbl_team_2";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // lbl_devcieName_2
            // 
            this.lbl_devcieName_2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbl_devcieName_2.Appearance.Font")));
            this.lbl_devcieName_2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lbl_devcieName_2, "lbl_devcieName_2");
            this.lbl_devcieName_2.Name = "lbl_devcieName_2";
            // 
            // panelControl10
            // 
            this.panelControl10.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl10.Appearance.BackColor")));
            this.panelControl10.Appearance.Options.UseBackColor = true;
            this.panelControl10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl10.Controls.Add(this.lbl_changeTeam1);
            this.panelControl10.Controls.Add(this.lbl_isOnline_1);
            this.panelControl10.Controls.Add(this.pic_isOnline_1);
            this.panelControl10.Controls.Add(this.lbl_team_1);
            this.panelControl10.Controls.Add(this.labelControl12);
            this.panelControl10.Controls.Add(this.lbl_devcieName_1);
            resources.ApplyResources(this.panelControl10, "panelControl10");
            this.panelControl10.Name = "panelControl10";
            // 
            // lbl_changeTeam1
            // 
            resources.ApplyResources(this.lbl_changeTeam1, "lbl_changeTeam1");
            this.lbl_changeTeam1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.lbl_changeTeam1.Name = "lbl_changeTeam1";
            // 
            // lbl_isOnline_1
            // 
            resources.ApplyResources(this.lbl_isOnline_1, "lbl_isOnline_1");
            this.lbl_isOnline_1.Name = "lbl_isOnline_1";
            // 
            // pic_isOnline_1
            // 
            resources.ApplyResources(this.pic_isOnline_1, "pic_isOnline_1");
            this.pic_isOnline_1.Name = "pic_isOnline_1";
            this.pic_isOnline_1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pic_isOnline_1.Properties.Appearance.BackColor")));
            this.pic_isOnline_1.Properties.Appearance.Options.UseBackColor = true;
            this.pic_isOnline_1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic_isOnline_1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            // 
            // lbl_team_1
            // 
            this.lbl_team_1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbl_team_1.Appearance.Font")));
            this.lbl_team_1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lbl_team_1, "lbl_team_1");
            this.lbl_team_1.Name = "lbl_team_1";
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl12.Appearance.Font")));
            this.labelControl12.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // lbl_devcieName_1
            // 
            this.lbl_devcieName_1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbl_devcieName_1.Appearance.Font")));
            this.lbl_devcieName_1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lbl_devcieName_1, "lbl_devcieName_1");
            this.lbl_devcieName_1.Name = "lbl_devcieName_1";
            // 
            // panelControl4
            // 
            this.panelControl4.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl4.Appearance.BackColor")));
            this.panelControl4.Appearance.Options.UseBackColor = true;
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl4.Controls.Add(this.panelControl8);
            this.panelControl4.Controls.Add(this.panelControl7);
            this.panelControl4.Controls.Add(this.panelControl6);
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.Name = "panelControl4";
            // 
            // panelControl8
            // 
            this.panelControl8.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl8.Appearance.BackColor")));
            this.panelControl8.Appearance.Options.UseBackColor = true;
            this.panelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl8.Controls.Add(this.lbl_yj_1);
            this.panelControl8.Controls.Add(this.pic_yj_1);
            resources.ApplyResources(this.panelControl8, "panelControl8");
            this.panelControl8.Name = "panelControl8";
            // 
            // lbl_yj_1
            // 
            resources.ApplyResources(this.lbl_yj_1, "lbl_yj_1");
            this.lbl_yj_1.Name = "lbl_yj_1";
            // 
            // pic_yj_1
            // 
            resources.ApplyResources(this.pic_yj_1, "pic_yj_1");
            this.pic_yj_1.Name = "pic_yj_1";
            this.pic_yj_1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pic_yj_1.Properties.Appearance.BackColor")));
            this.pic_yj_1.Properties.Appearance.Options.UseBackColor = true;
            this.pic_yj_1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic_yj_1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            // 
            // panelControl7
            // 
            this.panelControl7.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl7.Appearance.BackColor")));
            this.panelControl7.Appearance.Options.UseBackColor = true;
            this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl7.Controls.Add(this.lbl_wd_1);
            this.panelControl7.Controls.Add(this.pic_wd_1);
            resources.ApplyResources(this.panelControl7, "panelControl7");
            this.panelControl7.Name = "panelControl7";
            // 
            // lbl_wd_1
            // 
            resources.ApplyResources(this.lbl_wd_1, "lbl_wd_1");
            this.lbl_wd_1.Name = "lbl_wd_1";
            // 
            // pic_wd_1
            // 
            resources.ApplyResources(this.pic_wd_1, "pic_wd_1");
            this.pic_wd_1.Name = "pic_wd_1";
            this.pic_wd_1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pic_wd_1.Properties.Appearance.BackColor")));
            this.pic_wd_1.Properties.Appearance.Options.UseBackColor = true;
            this.pic_wd_1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic_wd_1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            // 
            // panelControl6
            // 
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.labelControl6);
            this.panelControl6.Controls.Add(this.pic_lw_1);
            resources.ApplyResources(this.panelControl6, "panelControl6");
            this.panelControl6.Name = "panelControl6";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // pic_lw_1
            // 
            resources.ApplyResources(this.pic_lw_1, "pic_lw_1");
            this.pic_lw_1.Name = "pic_lw_1";
            this.pic_lw_1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pic_lw_1.Properties.Appearance.BackColor")));
            this.pic_lw_1.Properties.Appearance.Options.UseBackColor = true;
            this.pic_lw_1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic_lw_1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            // 
            // panelControl3
            // 
            this.panelControl3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl3.Appearance.BackColor")));
            this.panelControl3.Appearance.Options.UseBackColor = true;
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl3.Controls.Add(this.labelControl5);
            this.panelControl3.Controls.Add(this.labelControl4);
            this.panelControl3.Controls.Add(this.lbl_total_1);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl5.Appearance.ForeColor")));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // lbl_total_1
            // 
            this.lbl_total_1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbl_total_1.Appearance.Font")));
            this.lbl_total_1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lbl_total_1.Appearance.ForeColor")));
            this.lbl_total_1.Appearance.Options.UseFont = true;
            this.lbl_total_1.Appearance.Options.UseForeColor = true;
            this.lbl_total_1.Appearance.Options.UseTextOptions = true;
            this.lbl_total_1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbl_total_1, "lbl_total_1");
            this.lbl_total_1.Name = "lbl_total_1";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.lbl_netWeight_1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // lbl_netWeight_1
            // 
            this.lbl_netWeight_1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbl_netWeight_1.Appearance.Font")));
            this.lbl_netWeight_1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lbl_netWeight_1.Appearance.ForeColor")));
            this.lbl_netWeight_1.Appearance.Options.UseFont = true;
            this.lbl_netWeight_1.Appearance.Options.UseForeColor = true;
            this.lbl_netWeight_1.Appearance.Options.UseTextOptions = true;
            this.lbl_netWeight_1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbl_netWeight_1, "lbl_netWeight_1");
            this.lbl_netWeight_1.Name = "lbl_netWeight_1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem9,
            this.layoutControlItem11,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.simpleSeparator4,
            this.simpleSeparator8,
            this.simpleSeparator3,
            this.layoutControlItem1,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlGroup2,
            this.group_1,
            this.group_2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1184, 786);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 58);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(5, 5);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(326, 77);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.panelControl3;
            this.layoutControlItem3.Location = new System.Drawing.Point(326, 58);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(5, 5);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(256, 77);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelControl4;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 135);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(5, 5);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(237, 79);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.panelControl10;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(582, 58);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(582, 58);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(582, 58);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.panelControl12;
            this.layoutControlItem11.Location = new System.Drawing.Point(584, 0);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(578, 58);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(578, 58);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(580, 58);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.panelControl14;
            this.layoutControlItem13.Location = new System.Drawing.Point(584, 58);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(5, 5);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(329, 77);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.panelControl15;
            this.layoutControlItem14.Location = new System.Drawing.Point(913, 58);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(5, 5);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(251, 77);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.panelControl16;
            this.layoutControlItem15.Location = new System.Drawing.Point(584, 135);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(238, 79);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(238, 79);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(238, 79);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // simpleSeparator4
            // 
            this.simpleSeparator4.AllowHotTrack = false;
            this.simpleSeparator4.Location = new System.Drawing.Point(0, 510);
            this.simpleSeparator4.Name = "simpleSeparator4";
            this.simpleSeparator4.Size = new System.Drawing.Size(582, 2);
            // 
            // simpleSeparator8
            // 
            this.simpleSeparator8.AllowHotTrack = false;
            this.simpleSeparator8.Location = new System.Drawing.Point(0, 651);
            this.simpleSeparator8.Name = "simpleSeparator8";
            this.simpleSeparator8.Size = new System.Drawing.Size(1164, 2);
            // 
            // simpleSeparator3
            // 
            this.simpleSeparator3.AllowHotTrack = false;
            this.simpleSeparator3.Location = new System.Drawing.Point(582, 0);
            this.simpleSeparator3.Name = "simpleSeparator3";
            this.simpleSeparator3.Size = new System.Drawing.Size(2, 651);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControl2;
            this.layoutControlItem1.Location = new System.Drawing.Point(237, 135);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(345, 79);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(345, 79);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(345, 79);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.panelControl5;
            this.layoutControlItem5.Location = new System.Drawing.Point(822, 135);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(340, 79);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(340, 79);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(342, 79);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.panelControl9;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 214);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(5, 5);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(582, 296);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.panelControl11;
            this.layoutControlItem7.Location = new System.Drawing.Point(584, 214);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(580, 298);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceGroup.BackColor = ((System.Drawing.Color)(resources.GetObject("layoutControlGroup2.AppearanceGroup.BackColor")));
            this.layoutControlGroup2.AppearanceGroup.Options.UseBackColor = true;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lbl_all_entrance_2_name,
            this.lbl_all_entrance_all_name,
            this.simpleLabelItem7,
            this.lbl_all_entrance_1_team,
            this.lbl_all_entrance_2_team,
            this.lbl_all_entrance_all_team,
            this.simpleLabelItem8,
            this.lbl_all_entrance_1_daily,
            this.lbl_all_entrance_2_daily,
            this.lbl_all_entrance_all_daily,
            this.lbl_all_entrance_1_name,
            this.emptySpaceItem1,
            this.simpleSeparator11,
            this.simpleSeparator10});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 653);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(1164, 113);
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            // 
            // lbl_all_entrance_2_name
            // 
            this.lbl_all_entrance_2_name.AllowHotTrack = false;
            this.lbl_all_entrance_2_name.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_all_entrance_2_name.AppearanceItemCaption.Font")));
            this.lbl_all_entrance_2_name.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_all_entrance_2_name.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_all_entrance_2_name.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_all_entrance_2_name.Location = new System.Drawing.Point(497, 0);
            this.lbl_all_entrance_2_name.Name = "lbl_all_entrance_2_name";
            this.lbl_all_entrance_2_name.Size = new System.Drawing.Size(301, 22);
            resources.ApplyResources(this.lbl_all_entrance_2_name, "lbl_all_entrance_2_name");
            this.lbl_all_entrance_2_name.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_all_entrance_all_name
            // 
            this.lbl_all_entrance_all_name.AllowHotTrack = false;
            this.lbl_all_entrance_all_name.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_all_entrance_all_name.AppearanceItemCaption.Font")));
            this.lbl_all_entrance_all_name.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_all_entrance_all_name.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_all_entrance_all_name.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_all_entrance_all_name.Location = new System.Drawing.Point(798, 0);
            this.lbl_all_entrance_all_name.Name = "lbl_all_entrance_all_name";
            this.lbl_all_entrance_all_name.Size = new System.Drawing.Size(342, 22);
            resources.ApplyResources(this.lbl_all_entrance_all_name, "lbl_all_entrance_all_name");
            this.lbl_all_entrance_all_name.TextSize = new System.Drawing.Size(82, 18);
            // 
            // simpleLabelItem7
            // 
            this.simpleLabelItem7.AllowHotTrack = false;
            this.simpleLabelItem7.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem7.AppearanceItemCaption.Font")));
            this.simpleLabelItem7.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem7.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem7.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem7.Location = new System.Drawing.Point(0, 24);
            this.simpleLabelItem7.Name = "simpleLabelItem7";
            this.simpleLabelItem7.Size = new System.Drawing.Size(199, 22);
            resources.ApplyResources(this.simpleLabelItem7, "simpleLabelItem7");
            this.simpleLabelItem7.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_all_entrance_1_team
            // 
            this.lbl_all_entrance_1_team.AllowHotTrack = false;
            this.lbl_all_entrance_1_team.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_all_entrance_1_team.AppearanceItemCaption.Font")));
            this.lbl_all_entrance_1_team.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_all_entrance_1_team.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_all_entrance_1_team.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_all_entrance_1_team.Location = new System.Drawing.Point(199, 24);
            this.lbl_all_entrance_1_team.Name = "lbl_all_entrance_1_team";
            this.lbl_all_entrance_1_team.Size = new System.Drawing.Size(298, 22);
            resources.ApplyResources(this.lbl_all_entrance_1_team, "lbl_all_entrance_1_team");
            this.lbl_all_entrance_1_team.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_all_entrance_2_team
            // 
            this.lbl_all_entrance_2_team.AllowHotTrack = false;
            this.lbl_all_entrance_2_team.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_all_entrance_2_team.AppearanceItemCaption.Font")));
            this.lbl_all_entrance_2_team.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_all_entrance_2_team.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_all_entrance_2_team.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_all_entrance_2_team.Location = new System.Drawing.Point(497, 24);
            this.lbl_all_entrance_2_team.Name = "lbl_all_entrance_2_team";
            this.lbl_all_entrance_2_team.Size = new System.Drawing.Size(301, 22);
            resources.ApplyResources(this.lbl_all_entrance_2_team, "lbl_all_entrance_2_team");
            this.lbl_all_entrance_2_team.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_all_entrance_all_team
            // 
            this.lbl_all_entrance_all_team.AllowHotTrack = false;
            this.lbl_all_entrance_all_team.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_all_entrance_all_team.AppearanceItemCaption.Font")));
            this.lbl_all_entrance_all_team.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_all_entrance_all_team.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_all_entrance_all_team.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_all_entrance_all_team.Location = new System.Drawing.Point(798, 24);
            this.lbl_all_entrance_all_team.Name = "lbl_all_entrance_all_team";
            this.lbl_all_entrance_all_team.Size = new System.Drawing.Size(342, 22);
            resources.ApplyResources(this.lbl_all_entrance_all_team, "lbl_all_entrance_all_team");
            this.lbl_all_entrance_all_team.TextSize = new System.Drawing.Size(82, 18);
            // 
            // simpleLabelItem8
            // 
            this.simpleLabelItem8.AllowHotTrack = false;
            this.simpleLabelItem8.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem8.AppearanceItemCaption.Font")));
            this.simpleLabelItem8.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem8.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem8.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem8.Location = new System.Drawing.Point(0, 48);
            this.simpleLabelItem8.Name = "simpleLabelItem8";
            this.simpleLabelItem8.Size = new System.Drawing.Size(199, 22);
            resources.ApplyResources(this.simpleLabelItem8, "simpleLabelItem8");
            this.simpleLabelItem8.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_all_entrance_1_daily
            // 
            this.lbl_all_entrance_1_daily.AllowHotTrack = false;
            this.lbl_all_entrance_1_daily.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_all_entrance_1_daily.AppearanceItemCaption.Font")));
            this.lbl_all_entrance_1_daily.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_all_entrance_1_daily.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_all_entrance_1_daily.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_all_entrance_1_daily.Location = new System.Drawing.Point(199, 48);
            this.lbl_all_entrance_1_daily.Name = "lbl_all_entrance_1_daily";
            this.lbl_all_entrance_1_daily.Size = new System.Drawing.Size(298, 22);
            resources.ApplyResources(this.lbl_all_entrance_1_daily, "lbl_all_entrance_1_daily");
            this.lbl_all_entrance_1_daily.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_all_entrance_2_daily
            // 
            this.lbl_all_entrance_2_daily.AllowHotTrack = false;
            this.lbl_all_entrance_2_daily.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_all_entrance_2_daily.AppearanceItemCaption.Font")));
            this.lbl_all_entrance_2_daily.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_all_entrance_2_daily.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_all_entrance_2_daily.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_all_entrance_2_daily.Location = new System.Drawing.Point(497, 48);
            this.lbl_all_entrance_2_daily.Name = "lbl_all_entrance_2_daily";
            this.lbl_all_entrance_2_daily.Size = new System.Drawing.Size(301, 22);
            resources.ApplyResources(this.lbl_all_entrance_2_daily, "lbl_all_entrance_2_daily");
            this.lbl_all_entrance_2_daily.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_all_entrance_all_daily
            // 
            this.lbl_all_entrance_all_daily.AllowHotTrack = false;
            this.lbl_all_entrance_all_daily.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_all_entrance_all_daily.AppearanceItemCaption.Font")));
            this.lbl_all_entrance_all_daily.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_all_entrance_all_daily.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_all_entrance_all_daily.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_all_entrance_all_daily.Location = new System.Drawing.Point(798, 48);
            this.lbl_all_entrance_all_daily.Name = "lbl_all_entrance_all_daily";
            this.lbl_all_entrance_all_daily.Size = new System.Drawing.Size(342, 22);
            resources.ApplyResources(this.lbl_all_entrance_all_daily, "lbl_all_entrance_all_daily");
            this.lbl_all_entrance_all_daily.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_all_entrance_1_name
            // 
            this.lbl_all_entrance_1_name.AllowHotTrack = false;
            this.lbl_all_entrance_1_name.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_all_entrance_1_name.AppearanceItemCaption.Font")));
            this.lbl_all_entrance_1_name.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_all_entrance_1_name.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_all_entrance_1_name.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_all_entrance_1_name.Location = new System.Drawing.Point(199, 0);
            this.lbl_all_entrance_1_name.Name = "lbl_all_entrance_1_name";
            this.lbl_all_entrance_1_name.Size = new System.Drawing.Size(298, 22);
            resources.ApplyResources(this.lbl_all_entrance_1_name, "lbl_all_entrance_1_name");
            this.lbl_all_entrance_1_name.TextSize = new System.Drawing.Size(82, 18);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(199, 22);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparator11
            // 
            this.simpleSeparator11.AllowHotTrack = false;
            this.simpleSeparator11.Location = new System.Drawing.Point(0, 22);
            this.simpleSeparator11.Name = "simpleSeparator11";
            this.simpleSeparator11.Size = new System.Drawing.Size(1140, 2);
            // 
            // simpleSeparator10
            // 
            this.simpleSeparator10.AllowHotTrack = false;
            this.simpleSeparator10.Location = new System.Drawing.Point(0, 46);
            this.simpleSeparator10.Name = "simpleSeparator10";
            this.simpleSeparator10.Size = new System.Drawing.Size(1140, 2);
            // 
            // group_1
            // 
            this.group_1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleLabelItem2,
            this.simpleLabelItem1,
            this.emptySpaceItem7,
            this.lbl_1_entrance_1_name,
            this.lbl_1_entrance_1_team,
            this.lbl_1_entrance_1_daily,
            this.lbl_1_entrance_2_name,
            this.lbl_1_entrance_2_team,
            this.lbl_1_entrance_2_daily,
            this.lbl_1_entrance_all_name,
            this.lbl_1_entrance_all_team,
            this.lbl_1_entrance_all_daily,
            this.simpleSeparator18,
            this.simpleSeparator2,
            this.simpleSeparator16,
            this.simpleSeparator13});
            this.group_1.Location = new System.Drawing.Point(0, 512);
            this.group_1.Name = "group_1";
            this.group_1.Size = new System.Drawing.Size(582, 139);
            resources.ApplyResources(this.group_1, "group_1");
            // 
            // simpleLabelItem2
            // 
            this.simpleLabelItem2.AllowHotTrack = false;
            this.simpleLabelItem2.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem2.AppearanceItemCaption.Font")));
            this.simpleLabelItem2.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem2.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem2.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem2.Location = new System.Drawing.Point(338, 0);
            this.simpleLabelItem2.Name = "simpleLabelItem2";
            this.simpleLabelItem2.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.simpleLabelItem2, "simpleLabelItem2");
            this.simpleLabelItem2.TextSize = new System.Drawing.Size(82, 18);
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem1.AppearanceItemCaption.Font")));
            this.simpleLabelItem1.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem1.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem1.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem1.Location = new System.Drawing.Point(146, 0);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(192, 22);
            resources.ApplyResources(this.simpleLabelItem1, "simpleLabelItem1");
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(82, 18);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.AppearanceItemCaption.BorderColor = ((System.Drawing.Color)(resources.GetObject("emptySpaceItem7.AppearanceItemCaption.BorderColor")));
            this.emptySpaceItem7.AppearanceItemCaption.Options.UseBorderColor = true;
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(146, 22);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lbl_1_entrance_1_name
            // 
            this.lbl_1_entrance_1_name.AllowHotTrack = false;
            this.lbl_1_entrance_1_name.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_1_entrance_1_name.AppearanceItemCaption.Font")));
            this.lbl_1_entrance_1_name.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_1_entrance_1_name.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_1_entrance_1_name.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_1_entrance_1_name.Location = new System.Drawing.Point(0, 24);
            this.lbl_1_entrance_1_name.Name = "lbl_1_entrance_1_name";
            this.lbl_1_entrance_1_name.Size = new System.Drawing.Size(146, 22);
            resources.ApplyResources(this.lbl_1_entrance_1_name, "lbl_1_entrance_1_name");
            this.lbl_1_entrance_1_name.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_1_entrance_1_team
            // 
            this.lbl_1_entrance_1_team.AllowHotTrack = false;
            this.lbl_1_entrance_1_team.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_1_entrance_1_team.AppearanceItemCaption.Font")));
            this.lbl_1_entrance_1_team.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_1_entrance_1_team.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_1_entrance_1_team.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_1_entrance_1_team.Location = new System.Drawing.Point(146, 24);
            this.lbl_1_entrance_1_team.Name = "lbl_1_entrance_1_team";
            this.lbl_1_entrance_1_team.Size = new System.Drawing.Size(192, 22);
            resources.ApplyResources(this.lbl_1_entrance_1_team, "lbl_1_entrance_1_team");
            this.lbl_1_entrance_1_team.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_1_entrance_1_daily
            // 
            this.lbl_1_entrance_1_daily.AllowHotTrack = false;
            this.lbl_1_entrance_1_daily.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_1_entrance_1_daily.AppearanceItemCaption.Font")));
            this.lbl_1_entrance_1_daily.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_1_entrance_1_daily.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_1_entrance_1_daily.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_1_entrance_1_daily.Location = new System.Drawing.Point(338, 24);
            this.lbl_1_entrance_1_daily.Name = "lbl_1_entrance_1_daily";
            this.lbl_1_entrance_1_daily.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.lbl_1_entrance_1_daily, "lbl_1_entrance_1_daily");
            this.lbl_1_entrance_1_daily.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_1_entrance_2_name
            // 
            this.lbl_1_entrance_2_name.AllowHotTrack = false;
            this.lbl_1_entrance_2_name.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_1_entrance_2_name.AppearanceItemCaption.Font")));
            this.lbl_1_entrance_2_name.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_1_entrance_2_name.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_1_entrance_2_name.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_1_entrance_2_name.Location = new System.Drawing.Point(0, 48);
            this.lbl_1_entrance_2_name.Name = "lbl_1_entrance_2_name";
            this.lbl_1_entrance_2_name.Size = new System.Drawing.Size(146, 22);
            resources.ApplyResources(this.lbl_1_entrance_2_name, "lbl_1_entrance_2_name");
            this.lbl_1_entrance_2_name.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_1_entrance_2_team
            // 
            this.lbl_1_entrance_2_team.AllowHotTrack = false;
            this.lbl_1_entrance_2_team.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_1_entrance_2_team.AppearanceItemCaption.Font")));
            this.lbl_1_entrance_2_team.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_1_entrance_2_team.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_1_entrance_2_team.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_1_entrance_2_team.Location = new System.Drawing.Point(146, 48);
            this.lbl_1_entrance_2_team.Name = "lbl_1_entrance_2_team";
            this.lbl_1_entrance_2_team.Size = new System.Drawing.Size(192, 22);
            resources.ApplyResources(this.lbl_1_entrance_2_team, "lbl_1_entrance_2_team");
            this.lbl_1_entrance_2_team.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_1_entrance_2_daily
            // 
            this.lbl_1_entrance_2_daily.AllowHotTrack = false;
            this.lbl_1_entrance_2_daily.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_1_entrance_2_daily.AppearanceItemCaption.Font")));
            this.lbl_1_entrance_2_daily.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_1_entrance_2_daily.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_1_entrance_2_daily.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_1_entrance_2_daily.Location = new System.Drawing.Point(338, 48);
            this.lbl_1_entrance_2_daily.Name = "lbl_1_entrance_2_daily";
            this.lbl_1_entrance_2_daily.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.lbl_1_entrance_2_daily, "lbl_1_entrance_2_daily");
            this.lbl_1_entrance_2_daily.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_1_entrance_all_name
            // 
            this.lbl_1_entrance_all_name.AllowHotTrack = false;
            this.lbl_1_entrance_all_name.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_1_entrance_all_name.AppearanceItemCaption.Font")));
            this.lbl_1_entrance_all_name.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_1_entrance_all_name.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_1_entrance_all_name.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_1_entrance_all_name.Location = new System.Drawing.Point(0, 72);
            this.lbl_1_entrance_all_name.Name = "lbl_1_entrance_all_name";
            this.lbl_1_entrance_all_name.Size = new System.Drawing.Size(146, 22);
            resources.ApplyResources(this.lbl_1_entrance_all_name, "lbl_1_entrance_all_name");
            this.lbl_1_entrance_all_name.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_1_entrance_all_team
            // 
            this.lbl_1_entrance_all_team.AllowHotTrack = false;
            this.lbl_1_entrance_all_team.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_1_entrance_all_team.AppearanceItemCaption.Font")));
            this.lbl_1_entrance_all_team.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_1_entrance_all_team.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_1_entrance_all_team.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_1_entrance_all_team.Location = new System.Drawing.Point(146, 72);
            this.lbl_1_entrance_all_team.Name = "lbl_1_entrance_all_team";
            this.lbl_1_entrance_all_team.Size = new System.Drawing.Size(192, 22);
            resources.ApplyResources(this.lbl_1_entrance_all_team, "lbl_1_entrance_all_team");
            this.lbl_1_entrance_all_team.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_1_entrance_all_daily
            // 
            this.lbl_1_entrance_all_daily.AllowHotTrack = false;
            this.lbl_1_entrance_all_daily.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_1_entrance_all_daily.AppearanceItemCaption.Font")));
            this.lbl_1_entrance_all_daily.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_1_entrance_all_daily.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_1_entrance_all_daily.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_1_entrance_all_daily.Location = new System.Drawing.Point(338, 72);
            this.lbl_1_entrance_all_daily.Name = "lbl_1_entrance_all_daily";
            this.lbl_1_entrance_all_daily.Size = new System.Drawing.Size(220, 22);
            resources.ApplyResources(this.lbl_1_entrance_all_daily, "lbl_1_entrance_all_daily");
            this.lbl_1_entrance_all_daily.TextSize = new System.Drawing.Size(82, 18);
            // 
            // simpleSeparator18
            // 
            this.simpleSeparator18.AllowHotTrack = false;
            this.simpleSeparator18.Location = new System.Drawing.Point(0, 22);
            this.simpleSeparator18.Name = "simpleSeparator18";
            this.simpleSeparator18.Size = new System.Drawing.Size(558, 2);
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.AllowHotTrack = false;
            this.simpleSeparator2.Location = new System.Drawing.Point(0, 46);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(558, 2);
            // 
            // simpleSeparator16
            // 
            this.simpleSeparator16.AllowHotTrack = false;
            this.simpleSeparator16.Location = new System.Drawing.Point(0, 70);
            this.simpleSeparator16.Name = "simpleSeparator16";
            this.simpleSeparator16.Size = new System.Drawing.Size(558, 2);
            // 
            // simpleSeparator13
            // 
            this.simpleSeparator13.AllowHotTrack = false;
            this.simpleSeparator13.AppearanceItemCaption.BackColor = ((System.Drawing.Color)(resources.GetObject("simpleSeparator13.AppearanceItemCaption.BackColor")));
            this.simpleSeparator13.AppearanceItemCaption.BackColor2 = ((System.Drawing.Color)(resources.GetObject("simpleSeparator13.AppearanceItemCaption.BackColor2")));
            this.simpleSeparator13.AppearanceItemCaption.BorderColor = ((System.Drawing.Color)(resources.GetObject("simpleSeparator13.AppearanceItemCaption.BorderColor")));
            this.simpleSeparator13.AppearanceItemCaption.ForeColor = ((System.Drawing.Color)(resources.GetObject("simpleSeparator13.AppearanceItemCaption.ForeColor")));
            this.simpleSeparator13.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleSeparator13.AppearanceItemCaption.Options.UseBorderColor = true;
            this.simpleSeparator13.AppearanceItemCaption.Options.UseForeColor = true;
            this.simpleSeparator13.Location = new System.Drawing.Point(0, 94);
            this.simpleSeparator13.Name = "simpleSeparator13";
            this.simpleSeparator13.Size = new System.Drawing.Size(558, 2);
            // 
            // group_2
            // 
            this.group_2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleLabelItem12,
            this.simpleLabelItem13,
            this.emptySpaceItem2,
            this.lbl_2_entrance_1_name,
            this.lbl_2_entrance_1_team,
            this.lbl_2_entrance_1_daily,
            this.lbl_2_entrance_2_name,
            this.lbl_2_entrance_2_team,
            this.lbl_2_entrance_2_daily,
            this.lbl_2_entrance_all_name,
            this.lbl_2_entrance_all_team,
            this.lbl_2_entrance_all_daily,
            this.simpleSeparator1,
            this.simpleSeparator19,
            this.simpleSeparator6,
            this.simpleSeparator7});
            this.group_2.Location = new System.Drawing.Point(584, 512);
            this.group_2.Name = "group_2";
            this.group_2.Size = new System.Drawing.Size(580, 139);
            resources.ApplyResources(this.group_2, "group_2");
            // 
            // simpleLabelItem12
            // 
            this.simpleLabelItem12.AllowHotTrack = false;
            this.simpleLabelItem12.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem12.AppearanceItemCaption.Font")));
            this.simpleLabelItem12.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem12.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem12.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem12.Location = new System.Drawing.Point(366, 0);
            this.simpleLabelItem12.Name = "simpleLabelItem12";
            this.simpleLabelItem12.Size = new System.Drawing.Size(190, 22);
            resources.ApplyResources(this.simpleLabelItem12, "simpleLabelItem12");
            this.simpleLabelItem12.TextSize = new System.Drawing.Size(82, 18);
            // 
            // simpleLabelItem13
            // 
            this.simpleLabelItem13.AllowHotTrack = false;
            this.simpleLabelItem13.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("simpleLabelItem13.AppearanceItemCaption.Font")));
            this.simpleLabelItem13.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem13.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem13.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleLabelItem13.Location = new System.Drawing.Point(164, 0);
            this.simpleLabelItem13.Name = "simpleLabelItem13";
            this.simpleLabelItem13.Size = new System.Drawing.Size(202, 22);
            resources.ApplyResources(this.simpleLabelItem13, "simpleLabelItem13");
            this.simpleLabelItem13.TextSize = new System.Drawing.Size(82, 18);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(164, 22);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lbl_2_entrance_1_name
            // 
            this.lbl_2_entrance_1_name.AllowHotTrack = false;
            this.lbl_2_entrance_1_name.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_2_entrance_1_name.AppearanceItemCaption.Font")));
            this.lbl_2_entrance_1_name.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_2_entrance_1_name.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_2_entrance_1_name.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_2_entrance_1_name.Location = new System.Drawing.Point(0, 24);
            this.lbl_2_entrance_1_name.Name = "lbl_2_entrance_1_name";
            this.lbl_2_entrance_1_name.Size = new System.Drawing.Size(164, 22);
            resources.ApplyResources(this.lbl_2_entrance_1_name, "lbl_2_entrance_1_name");
            this.lbl_2_entrance_1_name.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_2_entrance_1_team
            // 
            this.lbl_2_entrance_1_team.AllowHotTrack = false;
            this.lbl_2_entrance_1_team.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_2_entrance_1_team.AppearanceItemCaption.Font")));
            this.lbl_2_entrance_1_team.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_2_entrance_1_team.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_2_entrance_1_team.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_2_entrance_1_team.Location = new System.Drawing.Point(164, 24);
            this.lbl_2_entrance_1_team.Name = "lbl_2_entrance_1_team";
            this.lbl_2_entrance_1_team.Size = new System.Drawing.Size(202, 22);
            resources.ApplyResources(this.lbl_2_entrance_1_team, "lbl_2_entrance_1_team");
            this.lbl_2_entrance_1_team.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_2_entrance_1_daily
            // 
            this.lbl_2_entrance_1_daily.AllowHotTrack = false;
            this.lbl_2_entrance_1_daily.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_2_entrance_1_daily.AppearanceItemCaption.Font")));
            this.lbl_2_entrance_1_daily.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_2_entrance_1_daily.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_2_entrance_1_daily.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_2_entrance_1_daily.Location = new System.Drawing.Point(366, 24);
            this.lbl_2_entrance_1_daily.Name = "lbl_2_entrance_1_daily";
            this.lbl_2_entrance_1_daily.Size = new System.Drawing.Size(190, 22);
            resources.ApplyResources(this.lbl_2_entrance_1_daily, "lbl_2_entrance_1_daily");
            this.lbl_2_entrance_1_daily.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_2_entrance_2_name
            // 
            this.lbl_2_entrance_2_name.AllowHotTrack = false;
            this.lbl_2_entrance_2_name.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_2_entrance_2_name.AppearanceItemCaption.Font")));
            this.lbl_2_entrance_2_name.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_2_entrance_2_name.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_2_entrance_2_name.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_2_entrance_2_name.Location = new System.Drawing.Point(0, 48);
            this.lbl_2_entrance_2_name.Name = "lbl_2_entrance_2_name";
            this.lbl_2_entrance_2_name.Size = new System.Drawing.Size(164, 22);
            resources.ApplyResources(this.lbl_2_entrance_2_name, "lbl_2_entrance_2_name");
            this.lbl_2_entrance_2_name.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_2_entrance_2_team
            // 
            this.lbl_2_entrance_2_team.AllowHotTrack = false;
            this.lbl_2_entrance_2_team.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_2_entrance_2_team.AppearanceItemCaption.Font")));
            this.lbl_2_entrance_2_team.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_2_entrance_2_team.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_2_entrance_2_team.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_2_entrance_2_team.Location = new System.Drawing.Point(164, 48);
            this.lbl_2_entrance_2_team.Name = "lbl_2_entrance_2_team";
            this.lbl_2_entrance_2_team.Size = new System.Drawing.Size(202, 22);
            resources.ApplyResources(this.lbl_2_entrance_2_team, "lbl_2_entrance_2_team");
            this.lbl_2_entrance_2_team.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_2_entrance_2_daily
            // 
            this.lbl_2_entrance_2_daily.AllowHotTrack = false;
            this.lbl_2_entrance_2_daily.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_2_entrance_2_daily.AppearanceItemCaption.Font")));
            this.lbl_2_entrance_2_daily.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_2_entrance_2_daily.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_2_entrance_2_daily.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_2_entrance_2_daily.Location = new System.Drawing.Point(366, 48);
            this.lbl_2_entrance_2_daily.Name = "lbl_2_entrance_2_daily";
            this.lbl_2_entrance_2_daily.Size = new System.Drawing.Size(190, 22);
            resources.ApplyResources(this.lbl_2_entrance_2_daily, "lbl_2_entrance_2_daily");
            this.lbl_2_entrance_2_daily.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_2_entrance_all_name
            // 
            this.lbl_2_entrance_all_name.AllowHotTrack = false;
            this.lbl_2_entrance_all_name.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_2_entrance_all_name.AppearanceItemCaption.Font")));
            this.lbl_2_entrance_all_name.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_2_entrance_all_name.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_2_entrance_all_name.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_2_entrance_all_name.Location = new System.Drawing.Point(0, 72);
            this.lbl_2_entrance_all_name.Name = "lbl_2_entrance_all_name";
            this.lbl_2_entrance_all_name.Size = new System.Drawing.Size(164, 22);
            resources.ApplyResources(this.lbl_2_entrance_all_name, "lbl_2_entrance_all_name");
            this.lbl_2_entrance_all_name.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_2_entrance_all_team
            // 
            this.lbl_2_entrance_all_team.AllowHotTrack = false;
            this.lbl_2_entrance_all_team.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_2_entrance_all_team.AppearanceItemCaption.Font")));
            this.lbl_2_entrance_all_team.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_2_entrance_all_team.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_2_entrance_all_team.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_2_entrance_all_team.Location = new System.Drawing.Point(164, 72);
            this.lbl_2_entrance_all_team.Name = "lbl_2_entrance_all_team";
            this.lbl_2_entrance_all_team.Size = new System.Drawing.Size(202, 22);
            resources.ApplyResources(this.lbl_2_entrance_all_team, "lbl_2_entrance_all_team");
            this.lbl_2_entrance_all_team.TextSize = new System.Drawing.Size(82, 18);
            // 
            // lbl_2_entrance_all_daily
            // 
            this.lbl_2_entrance_all_daily.AllowHotTrack = false;
            this.lbl_2_entrance_all_daily.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("lbl_2_entrance_all_daily.AppearanceItemCaption.Font")));
            this.lbl_2_entrance_all_daily.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_2_entrance_all_daily.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lbl_2_entrance_all_daily.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_2_entrance_all_daily.Location = new System.Drawing.Point(366, 72);
            this.lbl_2_entrance_all_daily.Name = "lbl_2_entrance_all_daily";
            this.lbl_2_entrance_all_daily.Size = new System.Drawing.Size(190, 22);
            resources.ApplyResources(this.lbl_2_entrance_all_daily, "lbl_2_entrance_all_daily");
            this.lbl_2_entrance_all_daily.TextSize = new System.Drawing.Size(82, 18);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 22);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(556, 2);
            // 
            // simpleSeparator19
            // 
            this.simpleSeparator19.AllowHotTrack = false;
            this.simpleSeparator19.Location = new System.Drawing.Point(0, 46);
            this.simpleSeparator19.Name = "simpleSeparator19";
            this.simpleSeparator19.Size = new System.Drawing.Size(556, 2);
            // 
            // simpleSeparator6
            // 
            this.simpleSeparator6.AllowHotTrack = false;
            this.simpleSeparator6.Location = new System.Drawing.Point(0, 70);
            this.simpleSeparator6.Name = "simpleSeparator6";
            this.simpleSeparator6.Size = new System.Drawing.Size(556, 2);
            // 
            // simpleSeparator7
            // 
            this.simpleSeparator7.AllowHotTrack = false;
            this.simpleSeparator7.Location = new System.Drawing.Point(0, 94);
            this.simpleSeparator7.Name = "simpleSeparator7";
            this.simpleSeparator7.Size = new System.Drawing.Size(556, 2);
            // 
            // digitalGauge1
            // 
            this.digitalGauge1.AppearanceOff.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:#EAECF1");
            this.digitalGauge1.AppearanceOn.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:#7184BA");
            this.digitalGauge1.Bounds = new System.Drawing.Rectangle(6, 6, 151, 47);
            this.digitalGauge1.DigitCount = 5;
            this.digitalGauge1.Name = "digitalGauge1";
            this.digitalGauge1.Text = "00,000";
            // 
            // digitalBackgroundLayerComponent1
            // 
            this.digitalBackgroundLayerComponent1.BottomRight = new DevExpress.XtraGauges.Core.Base.PointF2D(259.8125F, 99.9625F);
            this.digitalBackgroundLayerComponent1.Name = "digitalBackgroundLayerComponent13";
            this.digitalBackgroundLayerComponent1.ShapeType = DevExpress.XtraGauges.Core.Model.DigitalBackgroundShapeSetType.Style17;
            this.digitalBackgroundLayerComponent1.TopLeft = new DevExpress.XtraGauges.Core.Base.PointF2D(20F, 0F);
            this.digitalBackgroundLayerComponent1.ZOrder = 1000;
            // 
            // circularGauge1
            // 
            this.circularGauge1.Bounds = new System.Drawing.Rectangle(6, 6, 246, 305);
            this.circularGauge1.Name = "circularGauge1";
            // 
            // RealTimeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.layoutControl1);
            this.DoubleBuffered = true;
            this.Name = "RealTimeForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RealTimeForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RealTimeForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            this.panelControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            this.panelControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_entrance_2_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_entrance_2_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_entrance_1_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_entrance_1_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl16)).EndInit();
            this.panelControl16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl21)).EndInit();
            this.panelControl21.ResumeLayout(false);
            this.panelControl21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_yj_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl20)).EndInit();
            this.panelControl20.ResumeLayout(false);
            this.panelControl20.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_wd_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl19)).EndInit();
            this.panelControl19.ResumeLayout(false);
            this.panelControl19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_lw_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl15)).EndInit();
            this.panelControl15.ResumeLayout(false);
            this.panelControl15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl14)).EndInit();
            this.panelControl14.ResumeLayout(false);
            this.panelControl14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl12)).EndInit();
            this.panelControl12.ResumeLayout(false);
            this.panelControl12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_isOnline_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).EndInit();
            this.panelControl10.ResumeLayout(false);
            this.panelControl10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_isOnline_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            this.panelControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_yj_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panelControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_wd_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_lw_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_all_entrance_2_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_all_entrance_all_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_all_entrance_1_team)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_all_entrance_2_team)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_all_entrance_all_team)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_all_entrance_1_daily)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_all_entrance_2_daily)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_all_entrance_all_daily)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_all_entrance_1_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_1_entrance_1_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_1_entrance_1_team)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_1_entrance_1_daily)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_1_entrance_2_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_1_entrance_2_team)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_1_entrance_2_daily)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_1_entrance_all_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_1_entrance_all_team)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_1_entrance_all_daily)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_2_entrance_1_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_2_entrance_1_team)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_2_entrance_1_daily)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_2_entrance_2_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_2_entrance_2_team)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_2_entrance_2_daily)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_2_entrance_all_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_2_entrance_all_team)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_2_entrance_all_daily)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.digitalGauge1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.digitalBackgroundLayerComponent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.circularGauge1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
