namespace ELTATIX.Record
{
    public partial class CurveForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CurveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(907, 313);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CurveForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "称重曲线";
            this.Load += new System.EventHandler(CurveForm_Load);
            this.ResumeLayout(false);

        }
    }
}
