namespace ELTATIX
{
    partial class OperatorForm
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
            this.lbl_trueName = new DevExpress.XtraEditors.LabelControl();
            this.text_trueName = new DevExpress.XtraEditors.TextEdit();
            this.lbl_pwd = new DevExpress.XtraEditors.LabelControl();
            this.text_pwd = new DevExpress.XtraEditors.TextEdit();
            this.lbl_role = new DevExpress.XtraEditors.LabelControl();
            this.cb_role = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btn_add = new DevExpress.XtraEditors.SimpleButton();
            this.btn_save = new DevExpress.XtraEditors.SimpleButton();
            this.btn_delete = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_trueName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_role = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_time = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.text_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_trueName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_pwd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_role.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lbl_name);
            this.panelControl1.Controls.Add(this.text_name);
            this.panelControl1.Controls.Add(this.lbl_trueName);
            this.panelControl1.Controls.Add(this.text_trueName);
            this.panelControl1.Controls.Add(this.lbl_pwd);
            this.panelControl1.Controls.Add(this.text_pwd);
            this.panelControl1.Controls.Add(this.lbl_role);
            this.panelControl1.Controls.Add(this.cb_role);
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
            this.text_name.Location = new System.Drawing.Point(80, 12);
            this.text_name.Name = "text_name";
            this.text_name.Properties.MaxLength = 50;
            this.text_name.Size = new System.Drawing.Size(140, 22);
            // 
            // lbl_trueName
            // 
            this.lbl_trueName.Location = new System.Drawing.Point(236, 16);
            this.lbl_trueName.Name = "lbl_trueName";
            // 
            // text_trueName
            // 
            this.text_trueName.Location = new System.Drawing.Point(304, 12);
            this.text_trueName.Name = "text_trueName";
            this.text_trueName.Properties.MaxLength = 50;
            this.text_trueName.Size = new System.Drawing.Size(140, 22);
            // 
            // lbl_pwd
            // 
            this.lbl_pwd.Location = new System.Drawing.Point(460, 16);
            this.lbl_pwd.Name = "lbl_pwd";
            // 
            // text_pwd
            // 
            this.text_pwd.Location = new System.Drawing.Point(528, 12);
            this.text_pwd.Name = "text_pwd";
            this.text_pwd.Properties.MaxLength = 100;
            this.text_pwd.Properties.PasswordChar = '*';
            this.text_pwd.Size = new System.Drawing.Size(140, 22);
            // 
            // lbl_role
            // 
            this.lbl_role.Location = new System.Drawing.Point(684, 16);
            this.lbl_role.Name = "lbl_role";
            // 
            // cb_role
            // 
            this.cb_role.Location = new System.Drawing.Point(740, 12);
            this.cb_role.Name = "cb_role";
            this.cb_role.Size = new System.Drawing.Size(120, 22);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(80, 50);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(90, 28);
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(180, 50);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(90, 28);
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_delete
            // 
            this.btn_delete.Location = new System.Drawing.Point(280, 50);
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
            this.col_trueName,
            this.col_role,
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
            this.col_name.Width = 120;
            // 
            // col_trueName
            // 
            this.col_trueName.FieldName = "TrueName";
            this.col_trueName.Name = "col_trueName";
            this.col_trueName.Visible = true;
            this.col_trueName.VisibleIndex = 1;
            this.col_trueName.Width = 140;
            // 
            // col_role
            // 
            this.col_role.FieldName = "RoleName";
            this.col_role.Name = "col_role";
            this.col_role.Visible = true;
            this.col_role.VisibleIndex = 2;
            this.col_role.Width = 100;
            // 
            // col_time
            // 
            this.col_time.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.col_time.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.col_time.FieldName = "Time";
            this.col_time.Name = "col_time";
            this.col_time.Visible = true;
            this.col_time.VisibleIndex = 3;
            this.col_time.Width = 160;
            // 
            // OperatorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl1);
            this.Name = "OperatorForm";
            this.Load += new System.EventHandler(this.OperatorForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.text_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_trueName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_pwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_role.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lbl_name;
        private DevExpress.XtraEditors.TextEdit text_name;
        private DevExpress.XtraEditors.LabelControl lbl_trueName;
        private DevExpress.XtraEditors.TextEdit text_trueName;
        private DevExpress.XtraEditors.LabelControl lbl_pwd;
        private DevExpress.XtraEditors.TextEdit text_pwd;
        private DevExpress.XtraEditors.LabelControl lbl_role;
        private DevExpress.XtraEditors.ComboBoxEdit cb_role;
        private DevExpress.XtraEditors.SimpleButton btn_add;
        private DevExpress.XtraEditors.SimpleButton btn_save;
        private DevExpress.XtraEditors.SimpleButton btn_delete;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn col_name;
        private DevExpress.XtraGrid.Columns.GridColumn col_trueName;
        private DevExpress.XtraGrid.Columns.GridColumn col_role;
        private DevExpress.XtraGrid.Columns.GridColumn col_time;
    }
}
