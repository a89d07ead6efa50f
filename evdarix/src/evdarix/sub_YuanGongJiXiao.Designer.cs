namespace evdarix
{
    partial class sub_YuanGongJiXiao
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
            // sub_YuanGongJiXiao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "sub_YuanGongJiXiao";
            this.Load += new System.EventHandler(this.sub_YuanGongJiXiao_Load);
            this.ResumeLayout(false);
        }
    }
}
