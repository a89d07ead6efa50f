namespace evdarix
{
    partial class sub_kaitairenshu_v2
    {
        private System.Windows.Forms.TextBox tb_rensu;
        private System.Windows.Forms.TextBox tb_kaitaishuoming;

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
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "sub_kaitairenshu_v2";
            this.Load += new System.EventHandler(this.sub_kaitairenshu_v2_Load);
            this.ResumeLayout(false);
        }
    }
}
