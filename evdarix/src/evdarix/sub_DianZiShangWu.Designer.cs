namespace evdarix
{
    partial class sub_DianZiShangWu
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
            this.menu_pl = new System.Windows.Forms.Panel();
            this.content_pl = new System.Windows.Forms.Panel();
            this.middle_pl = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // menu_pl
            // 
            this.menu_pl.Location = new System.Drawing.Point(30, 23);
            this.menu_pl.Name = "menu_pl";
            this.menu_pl.Size = new System.Drawing.Size(128, 337);
            this.menu_pl.TabIndex = 0;
            // 
            // content_pl
            // 
            this.content_pl.Location = new System.Drawing.Point(230, 23);
            this.content_pl.Name = "content_pl";
            this.content_pl.Size = new System.Drawing.Size(227, 337);
            this.content_pl.TabIndex = 0;
            // 
            // middle_pl
            // 
            this.middle_pl.BackgroundImage = global::evdarix.Properties.Resources.shezhi_middle;
            this.middle_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.middle_pl.Location = new System.Drawing.Point(183, 26);
            this.middle_pl.Name = "middle_pl";
            this.middle_pl.Size = new System.Drawing.Size(21, 337);
            this.middle_pl.TabIndex = 0;
            // 
            // sub_DianZiShangWu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.content_pl);
            this.Controls.Add(this.middle_pl);
            this.Controls.Add(this.menu_pl);
            this.Name = "sub_DianZiShangWu";
            this.Size = new System.Drawing.Size(504, 390);
            this.Load += new System.EventHandler(this.sub_DianZiShangWu_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel menu_pl;
        private System.Windows.Forms.Panel content_pl;
        private System.Windows.Forms.Panel middle_pl;
    }
}
