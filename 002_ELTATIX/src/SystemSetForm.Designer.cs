namespace ELTATIX
{
    partial class SystemSetForm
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
            this.lbl_min = new DevExpress.XtraEditors.LabelControl();
            this.spin_min = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_max = new DevExpress.XtraEditors.LabelControl();
            this.spin_max = new DevExpress.XtraEditors.SpinEdit();
            this.btn_save = new DevExpress.XtraEditors.SimpleButton();
            this.btn_cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.spin_min.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_max.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_min
            // 
            this.lbl_min.Location = new System.Drawing.Point(24, 28);
            this.lbl_min.Name = "lbl_min";
            // 
            // spin_min
            // 
            this.spin_min.Location = new System.Drawing.Point(160, 24);
            this.spin_min.Name = "spin_min";
            this.spin_min.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.spin_min.Size = new System.Drawing.Size(120, 22);
            // 
            // lbl_max
            // 
            this.lbl_max.Location = new System.Drawing.Point(24, 68);
            this.lbl_max.Name = "lbl_max";
            // 
            // spin_max
            // 
            this.spin_max.Location = new System.Drawing.Point(160, 64);
            this.spin_max.Name = "spin_max";
            this.spin_max.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.spin_max.Size = new System.Drawing.Size(120, 22);
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(60, 112);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(90, 28);
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(170, 112);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(90, 28);
            // 
            // SystemSetForm
            // 
            this.AcceptButton = this.btn_save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(320, 160);
            this.Controls.Add(this.lbl_min);
            this.Controls.Add(this.spin_min);
            this.Controls.Add(this.lbl_max);
            this.Controls.Add(this.spin_max);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.SystemSetForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.spin_min.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_max.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lbl_min;
        private DevExpress.XtraEditors.SpinEdit spin_min;
        private DevExpress.XtraEditors.LabelControl lbl_max;
        private DevExpress.XtraEditors.SpinEdit spin_max;
        private DevExpress.XtraEditors.SimpleButton btn_save;
        private DevExpress.XtraEditors.SimpleButton btn_cancel;
    }
}
