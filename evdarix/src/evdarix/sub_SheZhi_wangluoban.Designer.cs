namespace evdarix
{
    partial class sub_SheZhi_wangluoban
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
            this.lb_tishi = new CommonClass.myLabel();
            this.lb_currentserverip = new CommonClass.myLabel();
            this.btn_setserver = new CommonClass.myLabel();
            this.SuspendLayout();
            // 
            // lb_tishi
            // 
            this.lb_tishi.Location = new System.Drawing.Point(78, 38);
            this.lb_tishi.Margin = new System.Windows.Forms.Padding(0);
            this.lb_tishi.Name = "lb_tishi";
            this.lb_tishi.Size = new System.Drawing.Size(351, 93);
            this.lb_tishi.TabIndex = 0;
            this.lb_tishi.Text = "本系统为网络版本，支持多台电脑链接到一台服务器。数据统一存储在局域网服务器端的电脑里。";
            this.lb_tishi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_currentserverip
            // 
            this.lb_currentserverip.Location = new System.Drawing.Point(78, 144);
            this.lb_currentserverip.Margin = new System.Windows.Forms.Padding(0);
            this.lb_currentserverip.Name = "lb_currentserverip";
            this.lb_currentserverip.Size = new System.Drawing.Size(351, 66);
            this.lb_currentserverip.TabIndex = 0;
            this.lb_currentserverip.Text = "本系统为网络版本，支持多台电脑链接到一台服务器。数据统一存储在局域网服务器端的电脑里。";
            this.lb_currentserverip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_setserver
            // 
            this.btn_setserver.Location = new System.Drawing.Point(78, 220);
            this.btn_setserver.Margin = new System.Windows.Forms.Padding(0);
            this.btn_setserver.Name = "btn_setserver";
            this.btn_setserver.Size = new System.Drawing.Size(351, 57);
            this.btn_setserver.TabIndex = 0;
            this.btn_setserver.Text = "本系统为网络版本，支持多台电脑链接到一台服务器。数据统一存储在局域网服务器端的电脑里。";
            this.btn_setserver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sub_SheZhi_wangluoban
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::evdarix.Properties.Resources.bg1;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btn_setserver);
            this.Controls.Add(this.lb_currentserverip);
            this.Controls.Add(this.lb_tishi);
            this.DoubleBuffered = true;
            this.Name = "sub_shezhi_wangluoban";
            this.Size = new System.Drawing.Size(632, 515);
            this.Load += new System.EventHandler(this.sub_shezhi_wangluoban_Load);
            this.ResumeLayout(false);
        }

        private CommonClass.myLabel lb_tishi;
        private CommonClass.myLabel lb_currentserverip;
        private CommonClass.myLabel btn_setserver;
    }
}
