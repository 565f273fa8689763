namespace ELTATIX
{
    partial class ChangePwd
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
            this.lbl_oldPwd = new DevExpress.XtraEditors.LabelControl();
            this.text_oldPwd = new DevExpress.XtraEditors.TextEdit();
            this.lbl_newPwd = new DevExpress.XtraEditors.LabelControl();
            this.text_newPwd = new DevExpress.XtraEditors.TextEdit();
            this.lbl_confirmPwd = new DevExpress.XtraEditors.LabelControl();
            this.text_confirmPwd = new DevExpress.XtraEditors.TextEdit();
            this.btn_ok = new DevExpress.XtraEditors.SimpleButton();
            this.btn_cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.text_oldPwd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_newPwd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_confirmPwd.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_oldPwd
            // 
            this.lbl_oldPwd.Location = new System.Drawing.Point(24, 28);
            this.lbl_oldPwd.Name = "lbl_oldPwd";
            // 
            // text_oldPwd
            // 
            this.text_oldPwd.Location = new System.Drawing.Point(150, 24);
            this.text_oldPwd.Name = "text_oldPwd";
            this.text_oldPwd.Properties.PasswordChar = '*';
            this.text_oldPwd.Size = new System.Drawing.Size(180, 22);
            this.text_oldPwd.TabIndex = 0;
            // 
            // lbl_newPwd
            // 
            this.lbl_newPwd.Location = new System.Drawing.Point(24, 68);
            this.lbl_newPwd.Name = "lbl_newPwd";
            // 
            // text_newPwd
            // 
            this.text_newPwd.Location = new System.Drawing.Point(150, 64);
            this.text_newPwd.Name = "text_newPwd";
            this.text_newPwd.Properties.MaxLength = 100;
            this.text_newPwd.Properties.PasswordChar = '*';
            this.text_newPwd.Size = new System.Drawing.Size(180, 22);
            this.text_newPwd.TabIndex = 1;
            // 
            // lbl_confirmPwd
            // 
            this.lbl_confirmPwd.Location = new System.Drawing.Point(24, 108);
            this.lbl_confirmPwd.Name = "lbl_confirmPwd";
            // 
            // text_confirmPwd
            // 
            this.text_confirmPwd.Location = new System.Drawing.Point(150, 104);
            this.text_confirmPwd.Name = "text_confirmPwd";
            this.text_confirmPwd.Properties.MaxLength = 100;
            this.text_confirmPwd.Properties.PasswordChar = '*';
            this.text_confirmPwd.Size = new System.Drawing.Size(180, 22);
            this.text_confirmPwd.TabIndex = 2;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(80, 150);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(90, 28);
            this.btn_ok.TabIndex = 3;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(190, 150);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(90, 28);
            this.btn_cancel.TabIndex = 4;
            // 
            // ChangePwd
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(360, 200);
            this.Controls.Add(this.lbl_oldPwd);
            this.Controls.Add(this.text_oldPwd);
            this.Controls.Add(this.lbl_newPwd);
            this.Controls.Add(this.text_newPwd);
            this.Controls.Add(this.lbl_confirmPwd);
            this.Controls.Add(this.text_confirmPwd);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePwd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.text_oldPwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_newPwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_confirmPwd.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lbl_oldPwd;
        private DevExpress.XtraEditors.TextEdit text_oldPwd;
        private DevExpress.XtraEditors.LabelControl lbl_newPwd;
        private DevExpress.XtraEditors.TextEdit text_newPwd;
        private DevExpress.XtraEditors.LabelControl lbl_confirmPwd;
        private DevExpress.XtraEditors.TextEdit text_confirmPwd;
        private DevExpress.XtraEditors.SimpleButton btn_ok;
        private DevExpress.XtraEditors.SimpleButton btn_cancel;
    }
}
