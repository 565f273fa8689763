namespace ELTATIX.Actions
{
    partial class ActionsLog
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
            this.lbl_key = new DevExpress.XtraEditors.LabelControl();
            this.text_key = new DevExpress.XtraEditors.TextEdit();
            this.lbl_date = new DevExpress.XtraEditors.LabelControl();
            this.date_start = new DevExpress.XtraEditors.DateEdit();
            this.lbl_to = new DevExpress.XtraEditors.LabelControl();
            this.date_end = new DevExpress.XtraEditors.DateEdit();
            this.btn_search = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_operator = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_roleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_info = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.text_key.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_start.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_end.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lbl_key);
            this.panelControl1.Controls.Add(this.text_key);
            this.panelControl1.Controls.Add(this.lbl_date);
            this.panelControl1.Controls.Add(this.date_start);
            this.panelControl1.Controls.Add(this.lbl_to);
            this.panelControl1.Controls.Add(this.date_end);
            this.panelControl1.Controls.Add(this.btn_search);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(900, 50);
            // 
            // lbl_key
            // 
            this.lbl_key.Location = new System.Drawing.Point(12, 17);
            this.lbl_key.Name = "lbl_key";
            // 
            // text_key
            // 
            this.text_key.Location = new System.Drawing.Point(76, 13);
            this.text_key.Name = "text_key";
            this.text_key.Size = new System.Drawing.Size(160, 22);
            // 
            // lbl_date
            // 
            this.lbl_date.Location = new System.Drawing.Point(256, 17);
            this.lbl_date.Name = "lbl_date";
            // 
            // date_start
            // 
            this.date_start.Location = new System.Drawing.Point(340, 13);
            this.date_start.Name = "date_start";
            this.date_start.Size = new System.Drawing.Size(130, 22);
            // 
            // lbl_to
            // 
            this.lbl_to.Location = new System.Drawing.Point(480, 17);
            this.lbl_to.Name = "lbl_to";
            // 
            // date_end
            // 
            this.date_end.Location = new System.Drawing.Point(510, 13);
            this.date_end.Name = "date_end";
            this.date_end.Size = new System.Drawing.Size(130, 22);
            // 
            // btn_search
            // 
            this.btn_search.Location = new System.Drawing.Point(660, 11);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(90, 28);
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 50);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(900, 450);
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_time,
            this.col_operator,
            this.col_roleName,
            this.col_info});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            // 
            // col_time
            // 
            this.col_time.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.col_time.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.col_time.FieldName = "Time";
            this.col_time.Name = "col_time";
            this.col_time.Visible = true;
            this.col_time.VisibleIndex = 0;
            this.col_time.Width = 150;
            // 
            // col_operator
            // 
            this.col_operator.FieldName = "Operator";
            this.col_operator.Name = "col_operator";
            this.col_operator.Visible = true;
            this.col_operator.VisibleIndex = 1;
            this.col_operator.Width = 100;
            // 
            // col_roleName
            // 
            this.col_roleName.FieldName = "RoleName";
            this.col_roleName.Name = "col_roleName";
            this.col_roleName.Visible = true;
            this.col_roleName.VisibleIndex = 2;
            this.col_roleName.Width = 100;
            // 
            // col_info
            // 
            this.col_info.FieldName = "Info";
            this.col_info.Name = "col_info";
            this.col_info.Visible = true;
            this.col_info.VisibleIndex = 3;
            this.col_info.Width = 500;
            // 
            // ActionsLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl1);
            this.Name = "ActionsLog";
            this.Load += new System.EventHandler(this.ActionsLog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.text_key.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_start.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_end.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lbl_key;
        private DevExpress.XtraEditors.TextEdit text_key;
        private DevExpress.XtraEditors.LabelControl lbl_date;
        private DevExpress.XtraEditors.DateEdit date_start;
        private DevExpress.XtraEditors.LabelControl lbl_to;
        private DevExpress.XtraEditors.DateEdit date_end;
        private DevExpress.XtraEditors.SimpleButton btn_search;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn col_time;
        private DevExpress.XtraGrid.Columns.GridColumn col_operator;
        private DevExpress.XtraGrid.Columns.GridColumn col_roleName;
        private DevExpress.XtraGrid.Columns.GridColumn col_info;
    }
}
