namespace ELTATIX
{
    partial class TeamForm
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
            this.lbl_start = new DevExpress.XtraEditors.LabelControl();
            this.time_start = new DevExpress.XtraEditors.TimeEdit();
            this.lbl_end = new DevExpress.XtraEditors.LabelControl();
            this.time_end = new DevExpress.XtraEditors.TimeEdit();
            this.btn_add = new DevExpress.XtraEditors.SimpleButton();
            this.btn_save = new DevExpress.XtraEditors.SimpleButton();
            this.btn_delete = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_start = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_end = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_time = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.text_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.time_start.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.time_end.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lbl_name);
            this.panelControl1.Controls.Add(this.text_name);
            this.panelControl1.Controls.Add(this.lbl_start);
            this.panelControl1.Controls.Add(this.time_start);
            this.panelControl1.Controls.Add(this.lbl_end);
            this.panelControl1.Controls.Add(this.time_end);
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
            // lbl_start
            // 
            this.lbl_start.Location = new System.Drawing.Point(184, 16);
            this.lbl_start.Name = "lbl_start";
            // 
            // time_start
            // 
            this.time_start.Location = new System.Drawing.Point(270, 12);
            this.time_start.Name = "time_start";
            this.time_start.Size = new System.Drawing.Size(80, 22);
            // 
            // lbl_end
            // 
            this.lbl_end.Location = new System.Drawing.Point(364, 16);
            this.lbl_end.Name = "lbl_end";
            // 
            // time_end
            // 
            this.time_end.Location = new System.Drawing.Point(450, 12);
            this.time_end.Name = "time_end";
            this.time_end.Size = new System.Drawing.Size(80, 22);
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
            this.col_start,
            this.col_end,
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
            // col_start
            // 
            this.col_start.FieldName = "StartTime";
            this.col_start.Name = "col_start";
            this.col_start.Visible = true;
            this.col_start.VisibleIndex = 1;
            // 
            // col_end
            // 
            this.col_end.FieldName = "EndTime";
            this.col_end.Name = "col_end";
            this.col_end.Visible = true;
            this.col_end.VisibleIndex = 2;
            // 
            // col_time
            // 
            this.col_time.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.col_time.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.col_time.FieldName = "Time";
            this.col_time.Name = "col_time";
            this.col_time.Visible = true;
            this.col_time.VisibleIndex = 3;
            this.col_time.Width = 150;
            // 
            // TeamForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl1);
            this.Name = "TeamForm";
            this.Load += new System.EventHandler(this.TeamForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.text_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.time_start.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.time_end.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lbl_name;
        private DevExpress.XtraEditors.TextEdit text_name;
        private DevExpress.XtraEditors.LabelControl lbl_start;
        private DevExpress.XtraEditors.TimeEdit time_start;
        private DevExpress.XtraEditors.LabelControl lbl_end;
        private DevExpress.XtraEditors.TimeEdit time_end;
        private DevExpress.XtraEditors.SimpleButton btn_add;
        private DevExpress.XtraEditors.SimpleButton btn_save;
        private DevExpress.XtraEditors.SimpleButton btn_delete;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn col_name;
        private DevExpress.XtraGrid.Columns.GridColumn col_start;
        private DevExpress.XtraGrid.Columns.GridColumn col_end;
        private DevExpress.XtraGrid.Columns.GridColumn col_time;
    }
}
