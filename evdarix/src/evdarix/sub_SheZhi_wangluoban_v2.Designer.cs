namespace evdarix
{
    partial class sub_SheZhi_wangluoban_v2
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // sub_SheZhi_wangluoban_v2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "sub_SheZhi_wangluoban_v2";
            this.Load += new System.EventHandler(this.sub_SheZhi_wangluoban_v2_Load);
            this.ResumeLayout(false);
        }
    }
}
