namespace ELTATIX
{
    partial class ServerSet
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
            this.lbl_conn = new DevExpress.XtraEditors.LabelControl();
            this.text_conn = new DevExpress.XtraEditors.TextEdit();
            this.btn_test = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ok = new DevExpress.XtraEditors.SimpleButton();
            this.btn_cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.text_conn.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_conn
            // 
            this.lbl_conn.Location = new System.Drawing.Point(20, 20);
            this.lbl_conn.Name = "lbl_conn";
            // 
            // text_conn
            // 
            this.text_conn.Location = new System.Drawing.Point(20, 44);
            this.text_conn.Name = "text_conn";
            this.text_conn.Size = new System.Drawing.Size(600, 22);
            this.text_conn.TabIndex = 0;
            // 
            // btn_test
            // 
            this.btn_test.Location = new System.Drawing.Point(20, 86);
            this.btn_test.Name = "btn_test";
            this.btn_test.Size = new System.Drawing.Size(110, 28);
            this.btn_test.TabIndex = 1;
            this.btn_test.Click += new System.EventHandler(this.btn_test_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(410, 86);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(100, 28);
            this.btn_ok.TabIndex = 2;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(520, 86);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(100, 28);
            this.btn_cancel.TabIndex = 3;
            // 
            // ServerSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(640, 130);
            this.Controls.Add(this.lbl_conn);
            this.Controls.Add(this.text_conn);
            this.Controls.Add(this.btn_test);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.text_conn.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lbl_conn;
        private DevExpress.XtraEditors.TextEdit text_conn;
        private DevExpress.XtraEditors.SimpleButton btn_test;
        private DevExpress.XtraEditors.SimpleButton btn_ok;
        private DevExpress.XtraEditors.SimpleButton btn_cancel;
    }
}
