namespace evdarix
{
    partial class sub_keyinput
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
            this.content_pl = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // content_pl
            // 
            this.content_pl.BackgroundImage = evdarix.Properties.Resources.login_key_bg;
            this.content_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.content_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.content_pl.Location = new System.Drawing.Point(0, 0);
            this.content_pl.Name = "content_pl";
            this.content_pl.Size = new System.Drawing.Size(353, 307);
            this.content_pl.TabIndex = 0;
            // 
            // sub_keyinput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.content_pl);
            this.DoubleBuffered = true;
            this.Name = "sub_keyinput";
            this.Size = new System.Drawing.Size(353, 307);
            this.Load += new System.EventHandler(this.sub_keyinput_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel content_pl;
    }
}
