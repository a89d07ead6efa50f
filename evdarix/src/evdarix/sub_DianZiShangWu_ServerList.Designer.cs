namespace evdarix
{
    partial class sub_DianZiShangWu_ServerList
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
            // sub_DianZiShangWu_ServerList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "sub_DianZiShangWu_ServerList";
            this.Size = new System.Drawing.Size(599, 412);
            this.Load += new System.EventHandler(this.sub_DianZiShangWu_ServerList_Load);
            this.ResumeLayout(false);
        }
    }
}
