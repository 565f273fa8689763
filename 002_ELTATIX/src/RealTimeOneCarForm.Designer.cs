namespace ELTATIX
{
    partial class RealTimeOneCarForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RealTimeOneCarForm));
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.AreaSeriesView areaSeriesView1 = new DevExpress.XtraCharts.AreaSeriesView();
            this.series1 = new DevExpress.XtraCharts.Series();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.panel_device = new DevExpress.XtraEditors.PanelControl();
            this.panel_entrance = new DevExpress.XtraEditors.PanelControl();
            this.lbl_changeTeam = new System.Windows.Forms.Label();
            this.timer_team = new System.Windows.Forms.Timer(this.components);
            this.lbl_devcieName = new DevExpress.XtraEditors.LabelControl();
            this.pic_isOnline = new DevExpress.XtraEditors.PictureEdit();
            this.lbl_isOnline = new DevExpress.XtraEditors.LabelControl();
            this.pic_lw = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pic_wd = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.pic_yj = new DevExpress.XtraEditors.PictureEdit();
            this.lbl_yj = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_team = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_netWeight = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.pic_entrance = new DevExpress.XtraEditors.PictureEdit();
            this.lbl_entrance_name = new DevExpress.XtraEditors.LabelControl();
            this.lbl_entrance = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_entrance_daily = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_entrance_team = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_total = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_device)).BeginInit();
            this.panel_device.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_entrance)).BeginInit();
            this.panel_entrance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_isOnline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_lw.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_wd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_yj.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_entrance.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_device
            // 
            this.panel_device.Controls.Add(this.lbl_devcieName);
            this.panel_device.Controls.Add(this.pic_isOnline);
            this.panel_device.Controls.Add(this.lbl_isOnline);
            this.panel_device.Controls.Add(this.pic_lw);
            this.panel_device.Controls.Add(this.labelControl1);
            this.panel_device.Controls.Add(this.pic_wd);
            this.panel_device.Controls.Add(this.labelControl2);
            this.panel_device.Controls.Add(this.pic_yj);
            this.panel_device.Controls.Add(this.lbl_yj);
            this.panel_device.Controls.Add(this.labelControl3);
            this.panel_device.Controls.Add(this.lbl_team);
            this.panel_device.Controls.Add(this.labelControl4);
            this.panel_device.Controls.Add(this.lbl_netWeight);
            this.panel_device.Controls.Add(this.labelControl5);
            this.panel_device.Controls.Add(this.lbl_changeTeam);
            this.panel_device.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_device.Name = "panel_device";
            this.panel_device.Size = new System.Drawing.Size(900, 150);
            // 
            // panel_entrance
            // 
            this.panel_entrance.Controls.Add(this.pic_entrance);
            this.panel_entrance.Controls.Add(this.lbl_entrance_name);
            this.panel_entrance.Controls.Add(this.lbl_entrance);
            this.panel_entrance.Controls.Add(this.labelControl6);
            this.panel_entrance.Controls.Add(this.lbl_entrance_daily);
            this.panel_entrance.Controls.Add(this.labelControl7);
            this.panel_entrance.Controls.Add(this.lbl_entrance_team);
            this.panel_entrance.Controls.Add(this.labelControl8);
            this.panel_entrance.Controls.Add(this.lbl_total);
            this.panel_entrance.Controls.Add(this.labelControl9);
            this.panel_entrance.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_entrance.Name = "panel_entrance";
            this.panel_entrance.Size = new System.Drawing.Size(900, 110);
            // 
            // lbl_devcieName
            // 
            this.lbl_devcieName.Appearance.Font = new System.Drawing.Font("Microsoft YaHei", 16F, System.Drawing.FontStyle.Bold);
            this.lbl_devcieName.Appearance.Options.UseFont = true;
            this.lbl_devcieName.Location = new System.Drawing.Point(20, 15);
            this.lbl_devcieName.Name = "lbl_devcieName";
            this.lbl_devcieName.Text = "1#";
            // 
            // pic_isOnline
            // 
            this.pic_isOnline.EditValue = global::ELTATIX.Properties.Resources.gray;
            this.pic_isOnline.Location = new System.Drawing.Point(20, 70);
            this.pic_isOnline.Name = "pic_isOnline";
            this.pic_isOnline.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic_isOnline.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pic_isOnline.Size = new System.Drawing.Size(24, 24);
            // 
            // lbl_isOnline
            // 
            this.lbl_isOnline.Location = new System.Drawing.Point(50, 73);
            this.lbl_isOnline.Name = "lbl_isOnline";
            resources.ApplyResources(this.lbl_isOnline, "lbl_isOnline");
            // 
            // pic_lw
            // 
            this.pic_lw.EditValue = global::ELTATIX.Properties.Resources.gray;
            this.pic_lw.Location = new System.Drawing.Point(130, 70);
            this.pic_lw.Name = "pic_lw";
            this.pic_lw.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic_lw.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pic_lw.Size = new System.Drawing.Size(24, 24);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(160, 73);
            this.labelControl1.Name = "labelControl1";
            resources.ApplyResources(this.labelControl1, "labelControl1");
            // 
            // pic_wd
            // 
            this.pic_wd.EditValue = global::ELTATIX.Properties.Resources.gray;
            this.pic_wd.Location = new System.Drawing.Point(240, 70);
            this.pic_wd.Name = "pic_wd";
            this.pic_wd.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic_wd.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pic_wd.Size = new System.Drawing.Size(24, 24);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(270, 73);
            this.labelControl2.Name = "labelControl2";
            resources.ApplyResources(this.labelControl2, "labelControl2");
            // 
            // pic_yj
            // 
            this.pic_yj.EditValue = global::ELTATIX.Properties.Resources.gray;
            this.pic_yj.Location = new System.Drawing.Point(350, 70);
            this.pic_yj.Name = "pic_yj";
            this.pic_yj.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic_yj.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pic_yj.Size = new System.Drawing.Size(24, 24);
            // 
            // lbl_yj
            // 
            this.lbl_yj.Location = new System.Drawing.Point(380, 73);
            this.lbl_yj.Name = "lbl_yj";
            resources.ApplyResources(this.lbl_yj, "lbl_yj");
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(20, 115);
            this.labelControl3.Name = "labelControl3";
            resources.ApplyResources(this.labelControl3, "labelControl3");
            // 
            // lbl_team
            // 
            this.lbl_team.Location = new System.Drawing.Point(80, 115);
            this.lbl_team.Name = "lbl_team";
            this.lbl_team.Text = "";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(560, 15);
            this.labelControl4.Name = "labelControl4";
            resources.ApplyResources(this.labelControl4, "labelControl4");
            // 
            // lbl_netWeight
            // 
            this.lbl_netWeight.Appearance.Font = new System.Drawing.Font("Microsoft YaHei", 30F, System.Drawing.FontStyle.Bold);
            this.lbl_netWeight.Appearance.Options.UseFont = true;
            this.lbl_netWeight.Appearance.ForeColor = System.Drawing.Color.FromArgb(127, 209, 59);
            this.lbl_netWeight.Appearance.Options.UseForeColor = true;
            this.lbl_netWeight.Location = new System.Drawing.Point(560, 40);
            this.lbl_netWeight.Name = "lbl_netWeight";
            this.lbl_netWeight.Text = "0.00";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Microsoft YaHei", 16F, System.Drawing.FontStyle.Bold);
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new System.Drawing.Point(760, 70);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "T";
            // 
            // pic_entrance
            // 
            this.pic_entrance.EditValue = global::ELTATIX.Properties.Resources.fire_1;
            this.pic_entrance.Enabled = false;
            this.pic_entrance.Location = new System.Drawing.Point(20, 15);
            this.pic_entrance.Name = "pic_entrance";
            this.pic_entrance.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic_entrance.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pic_entrance.Size = new System.Drawing.Size(80, 80);
            // 
            // lbl_entrance_name
            // 
            this.lbl_entrance_name.Appearance.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold);
            this.lbl_entrance_name.Appearance.Options.UseFont = true;
            this.lbl_entrance_name.Location = new System.Drawing.Point(120, 20);
            this.lbl_entrance_name.Name = "lbl_entrance_name";
            this.lbl_entrance_name.Text = "";
            // 
            // lbl_entrance
            // 
            this.lbl_entrance.Location = new System.Drawing.Point(120, 60);
            this.lbl_entrance.Name = "lbl_entrance";
            this.lbl_entrance.Text = "";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(400, 25);
            this.labelControl6.Name = "labelControl6";
            resources.ApplyResources(this.labelControl6, "labelControl6");
            // 
            // lbl_entrance_daily
            // 
            this.lbl_entrance_daily.Location = new System.Drawing.Point(460, 25);
            this.lbl_entrance_daily.Name = "lbl_entrance_daily";
            resources.ApplyResources(this.lbl_entrance_daily, "lbl_entrance_daily");
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(400, 60);
            this.labelControl7.Name = "labelControl7";
            resources.ApplyResources(this.labelControl7, "labelControl7");
            // 
            // lbl_entrance_team
            // 
            this.lbl_entrance_team.Location = new System.Drawing.Point(460, 60);
            this.lbl_entrance_team.Name = "lbl_entrance_team";
            resources.ApplyResources(this.lbl_entrance_team, "lbl_entrance_team");
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(640, 25);
            this.labelControl8.Name = "labelControl8";
            resources.ApplyResources(this.labelControl8, "labelControl8");
            // 
            // lbl_total
            // 
            this.lbl_total.Appearance.Font = new System.Drawing.Font("Microsoft YaHei", 20F, System.Drawing.FontStyle.Bold);
            this.lbl_total.Appearance.Options.UseFont = true;
            this.lbl_total.Location = new System.Drawing.Point(640, 50);
            this.lbl_total.Name = "lbl_total";
            this.lbl_total.Text = "0.00";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold);
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Location = new System.Drawing.Point(760, 60);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Text = "T";
            // 
            // lbl_changeTeam
            // 
            this.lbl_changeTeam.AutoSize = true;
            this.lbl_changeTeam.ForeColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.lbl_changeTeam.Location = new System.Drawing.Point(200, 115);
            this.lbl_changeTeam.Name = "lbl_changeTeam";
            this.lbl_changeTeam.Visible = false;
            // 
            // chartControl1
            // 
            xyDiagram1.AxisX.DateTimeScaleOptions.AutoGrid = false;
            xyDiagram1.AxisX.DateTimeScaleOptions.GridSpacing = 2D;
            xyDiagram1.AxisX.DateTimeScaleOptions.ScaleMode = DevExpress.XtraCharts.ScaleMode.Automatic;
            xyDiagram1.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram1.AxisX.WholeRange.SideMarginsValue = 0D;
            xyDiagram1.AxisY.Label.TextPattern = "{V:#,#}T";
            xyDiagram1.AxisY.NumericScaleOptions.AutoGrid = false;
            this.chartControl1.Diagram = xyDiagram1;
            this.chartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl1.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartControl1.Name = "chartControl1";
            this.series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
            this.series1.CrosshairLabelPattern = "{A:HH:mm}\n{V:.##}T";
            pointSeriesLabel1.TextPattern = "{V:0.00}T";
            this.series1.Label = pointSeriesLabel1;
            this.series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            areaSeriesView1.Color = System.Drawing.Color.FromArgb(146, 208, 80);
            areaSeriesView1.MarkerOptions.Size = 6;
            areaSeriesView1.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            this.series1.View = areaSeriesView1;
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        this.series1};
            // 
            // timer_team
            // 
            this.timer_team.Interval = 60000;
            this.timer_team.Tick += new System.EventHandler(this.timer_team_Tick);
            // 
            // RealTimeOneCarForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.chartControl1);
            this.Controls.Add(this.panel_entrance);
            this.Controls.Add(this.panel_device);
            this.DoubleBuffered = true;
            this.Name = "RealTimeOneCarForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RealTimeForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RealTimeForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pic_isOnline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_lw.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_wd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_yj.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_entrance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_entrance)).EndInit();
            this.panel_entrance.ResumeLayout(false);
            this.panel_entrance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_device)).EndInit();
            this.panel_device.ResumeLayout(false);
            this.panel_device.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(areaSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraCharts.ChartControl chartControl1;
        private DevExpress.XtraCharts.Series series1;
        private DevExpress.XtraEditors.PanelControl panel_device;
        private DevExpress.XtraEditors.PanelControl panel_entrance;
        private System.Windows.Forms.Label lbl_changeTeam;
        private System.Windows.Forms.Timer timer_team;
        private DevExpress.XtraEditors.LabelControl lbl_devcieName;
        private DevExpress.XtraEditors.PictureEdit pic_isOnline;
        private DevExpress.XtraEditors.LabelControl lbl_isOnline;
        private DevExpress.XtraEditors.PictureEdit pic_lw;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PictureEdit pic_wd;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PictureEdit pic_yj;
        private DevExpress.XtraEditors.LabelControl lbl_yj;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lbl_team;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lbl_netWeight;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.PictureEdit pic_entrance;
        private DevExpress.XtraEditors.LabelControl lbl_entrance_name;
        private DevExpress.XtraEditors.LabelControl lbl_entrance;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl lbl_entrance_daily;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl lbl_entrance_team;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lbl_total;
        private DevExpress.XtraEditors.LabelControl labelControl9;
    }
}
