namespace ELTATIX
{
    partial class LoginForm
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
            this.lbl_name = new DevExpress.XtraEditors.LabelControl();
            this.text_name = new DevExpress.XtraEditors.TextEdit();
            this.lbl_pwd = new DevExpress.XtraEditors.LabelControl();
            this.text_pwd = new DevExpress.XtraEditors.TextEdit();
            this.btn_login = new DevExpress.XtraEditors.SimpleButton();
            this.btn_cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.text_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_pwd.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_name
            // 
            this.lbl_name.BackColor = System.Drawing.Color.Transparent;
            this.lbl_name.Location = new System.Drawing.Point(180, 164);
            this.lbl_name.Name = "lbl_name";
            // 
            // text_name
            // 
            this.text_name.Location = new System.Drawing.Point(270, 160);
            this.text_name.Name = "text_name";
            this.text_name.Size = new System.Drawing.Size(190, 22);
            this.text_name.TabIndex = 0;
            this.text_name.Enter += new System.EventHandler(this.text_Enter);
            // 
            // lbl_pwd
            // 
            this.lbl_pwd.BackColor = System.Drawing.Color.Transparent;
            this.lbl_pwd.Location = new System.Drawing.Point(180, 204);
            this.lbl_pwd.Name = "lbl_pwd";
            // 
            // text_pwd
            // 
            this.text_pwd.Location = new System.Drawing.Point(270, 200);
            this.text_pwd.Name = "text_pwd";
            this.text_pwd.Properties.PasswordChar = '*';
            this.text_pwd.Size = new System.Drawing.Size(190, 22);
            this.text_pwd.TabIndex = 1;
            this.text_pwd.Enter += new System.EventHandler(this.text_Enter);
            // 
            // btn_login
            // 
            this.btn_login.Location = new System.Drawing.Point(270, 250);
            this.btn_login.Name = "btn_login";
            this.btn_login.Size = new System.Drawing.Size(90, 30);
            this.btn_login.TabIndex = 2;
            this.btn_login.Click += new System.EventHandler(this.btn_login_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(370, 250);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(90, 30);
            this.btn_cancel.TabIndex = 3;
            // 
            // LoginForm
            // 
            this.AcceptButton = this.btn_login;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_login);
            this.Controls.Add(this.text_pwd);
            this.Controls.Add(this.lbl_pwd);
            this.Controls.Add(this.text_name);
            this.Controls.Add(this.lbl_name);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.text_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_pwd.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lbl_name;
        private DevExpress.XtraEditors.TextEdit text_name;
        private DevExpress.XtraEditors.LabelControl lbl_pwd;
        private DevExpress.XtraEditors.TextEdit text_pwd;
        private DevExpress.XtraEditors.SimpleButton btn_login;
        private DevExpress.XtraEditors.SimpleButton btn_cancel;
    }
}
