namespace ELTATIX
{
    partial class DeviceForm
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
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lbl_name = new DevExpress.XtraEditors.LabelControl();
            this.text_name = new DevExpress.XtraEditors.TextEdit();
            this.lbl_code = new DevExpress.XtraEditors.LabelControl();
            this.text_code = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ip = new DevExpress.XtraEditors.LabelControl();
            this.text_ip = new DevExpress.XtraEditors.TextEdit();
            this.lbl_port = new DevExpress.XtraEditors.LabelControl();
            this.spin_port = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_tare = new DevExpress.XtraEditors.LabelControl();
            this.spin_tare = new DevExpress.XtraEditors.SpinEdit();
            this.btn_add = new DevExpress.XtraEditors.SimpleButton();
            this.btn_save = new DevExpress.XtraEditors.SimpleButton();
            this.btn_delete = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_ip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_port = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_tare = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_time = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.text_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_code.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_ip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_port.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_tare.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lbl_name);
            this.panelControl1.Controls.Add(this.text_name);
            this.panelControl1.Controls.Add(this.lbl_code);
            this.panelControl1.Controls.Add(this.text_code);
            this.panelControl1.Controls.Add(this.lbl_ip);
            this.panelControl1.Controls.Add(this.text_ip);
            this.panelControl1.Controls.Add(this.lbl_port);
            this.panelControl1.Controls.Add(this.spin_port);
            this.panelControl1.Controls.Add(this.lbl_tare);
            this.panelControl1.Controls.Add(this.spin_tare);
            this.panelControl1.Controls.Add(this.btn_add);
            this.panelControl1.Controls.Add(this.btn_save);
            this.panelControl1.Controls.Add(this.btn_delete);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(900, 90);
            // 
            // lbl_name
            // 
            this.lbl_name.Location = new System.Drawing.Point(12, 16);
            this.lbl_name.Name = "lbl_name";
            // 
            // text_name
            // 
            this.text_name.Location = new System.Drawing.Point(60, 12);
            this.text_name.Name = "text_name";
            this.text_name.Properties.MaxLength = 50;
            this.text_name.Size = new System.Drawing.Size(110, 22);
            // 
            // lbl_code
            // 
            this.lbl_code.Location = new System.Drawing.Point(184, 16);
            this.lbl_code.Name = "lbl_code";
            // 
            // text_code
            // 
            this.text_code.Location = new System.Drawing.Point(232, 12);
            this.text_code.Name = "text_code";
            this.text_code.Properties.MaxLength = 50;
            this.text_code.Size = new System.Drawing.Size(90, 22);
            // 
            // lbl_ip
            // 
            this.lbl_ip.Location = new System.Drawing.Point(336, 16);
            this.lbl_ip.Name = "lbl_ip";
            // 
            // text_ip
            // 
            this.text_ip.Location = new System.Drawing.Point(366, 12);
            this.text_ip.Name = "text_ip";
            this.text_ip.Properties.MaxLength = 50;
            this.text_ip.Size = new System.Drawing.Size(120, 22);
            // 
            // lbl_port
            // 
            this.lbl_port.Location = new System.Drawing.Point(500, 16);
            this.lbl_port.Name = "lbl_port";
            // 
            // spin_port
            // 
            this.spin_port.Location = new System.Drawing.Point(548, 12);
            this.spin_port.Name = "spin_port";
            this.spin_port.Properties.MaxValue = new decimal(new int[] { 65535, 0, 0, 0 });
            this.spin_port.Size = new System.Drawing.Size(80, 22);
            this.spin_port.Value = new decimal(new int[] { 502, 0, 0, 0 });
            // 
            // lbl_tare
            // 
            this.lbl_tare.Location = new System.Drawing.Point(642, 16);
            this.lbl_tare.Name = "lbl_tare";
            // 
            // spin_tare
            // 
            this.spin_tare.Location = new System.Drawing.Point(740, 12);
            this.spin_tare.Name = "spin_tare";
            this.spin_tare.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.spin_tare.Size = new System.Drawing.Size(100, 22);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(60, 50);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(90, 28);
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(160, 50);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(90, 28);
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_delete
            // 
            this.btn_delete.Location = new System.Drawing.Point(260, 50);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(90, 28);
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 90);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(900, 410);
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_name,
            this.col_code,
            this.col_ip,
            this.col_port,
            this.col_tare,
            this.col_time});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            // 
            // col_name
            // 
            this.col_name.FieldName = "Name";
            this.col_name.Name = "col_name";
            this.col_name.Visible = true;
            this.col_name.VisibleIndex = 0;
            // 
            // col_code
            // 
            this.col_code.FieldName = "Code";
            this.col_code.Name = "col_code";
            this.col_code.Visible = true;
            this.col_code.VisibleIndex = 1;
            // 
            // col_ip
            // 
            this.col_ip.FieldName = "Ip";
            this.col_ip.Name = "col_ip";
            this.col_ip.Visible = true;
            this.col_ip.VisibleIndex = 2;
            this.col_ip.Width = 120;
            // 
            // col_port
            // 
            this.col_port.FieldName = "Port";
            this.col_port.Name = "col_port";
            this.col_port.Visible = true;
            this.col_port.VisibleIndex = 3;
            // 
            // col_tare
            // 
            this.col_tare.FieldName = "TareWeight";
            this.col_tare.Name = "col_tare";
            this.col_tare.Visible = true;
            this.col_tare.VisibleIndex = 4;
            this.col_tare.Width = 100;
            // 
            // col_time
            // 
            this.col_time.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.col_time.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.col_time.FieldName = "Time";
            this.col_time.Name = "col_time";
            this.col_time.Visible = true;
            this.col_time.VisibleIndex = 5;
            this.col_time.Width = 150;
            // 
            // DeviceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl1);
            this.Name = "DeviceForm";
            this.Load += new System.EventHandler(this.DeviceForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.text_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_code.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_ip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_port.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_tare.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lbl_name;
        private DevExpress.XtraEditors.TextEdit text_name;
        private DevExpress.XtraEditors.LabelControl lbl_code;
        private DevExpress.XtraEditors.TextEdit text_code;
        private DevExpress.XtraEditors.LabelControl lbl_ip;
        private DevExpress.XtraEditors.TextEdit text_ip;
        private DevExpress.XtraEditors.LabelControl lbl_port;
        private DevExpress.XtraEditors.SpinEdit spin_port;
        private DevExpress.XtraEditors.LabelControl lbl_tare;
        private DevExpress.XtraEditors.SpinEdit spin_tare;
        private DevExpress.XtraEditors.SimpleButton btn_add;
        private DevExpress.XtraEditors.SimpleButton btn_save;
        private DevExpress.XtraEditors.SimpleButton btn_delete;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn col_name;
        private DevExpress.XtraGrid.Columns.GridColumn col_code;
        private DevExpress.XtraGrid.Columns.GridColumn col_ip;
        private DevExpress.XtraGrid.Columns.GridColumn col_port;
        private DevExpress.XtraGrid.Columns.GridColumn col_tare;
        private DevExpress.XtraGrid.Columns.GridColumn col_time;
    }
}
