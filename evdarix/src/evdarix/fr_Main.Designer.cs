namespace evdarix
{
    partial class fr_Main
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
            this.title_pl = new System.Windows.Forms.Panel();
            this.title = new CommonClass.myLabel();
            this.lb_loginuser = new CommonClass.myLabel();
            this.btn_logout = new CommonClass.myLabel();
            this.btn_close = new CommonClass.myLabel();
            this.menu_pl = new System.Windows.Forms.Panel();
            this.content_pl = new System.Windows.Forms.Panel();
            this.title_pl.SuspendLayout();
            this.SuspendLayout();
            // 
            // title_pl
            // 
            this.title_pl.Controls.Add(this.btn_close);
            this.title_pl.Controls.Add(this.btn_logout);
            this.title_pl.Controls.Add(this.lb_loginuser);
            this.title_pl.Controls.Add(this.title);
            this.title_pl.Location = new System.Drawing.Point(0, 0);
            this.title_pl.Name = "title_pl";
            this.title_pl.Size = new System.Drawing.Size(800, 40);
            this.title_pl.TabIndex = 0;
            // 
            // title
            // 
            this.title.Location = new System.Drawing.Point(8, 9);
            this.title.Margin = new System.Windows.Forms.Padding(0);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(103, 22);
            this.title.TabIndex = 0;
            this.title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_loginuser
            // 
            this.lb_loginuser.Location = new System.Drawing.Point(500, 9);
            this.lb_loginuser.Margin = new System.Windows.Forms.Padding(0);
            this.lb_loginuser.Name = "lb_loginuser";
            this.lb_loginuser.Size = new System.Drawing.Size(103, 22);
            this.lb_loginuser.TabIndex = 1;
            this.lb_loginuser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_logout
            // 
            this.btn_logout.Location = new System.Drawing.Point(680, 2);
            this.btn_logout.Margin = new System.Windows.Forms.Padding(0);
            this.btn_logout.Name = "btn_logout";
            this.btn_logout.Size = new System.Drawing.Size(70, 36);
            this.btn_logout.TabIndex = 2;
            this.btn_logout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_logout.Click += new System.EventHandler(this.btn_logout_Click);
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(762, 2);
            this.btn_close.Margin = new System.Windows.Forms.Padding(0);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(36, 36);
            this.btn_close.TabIndex = 3;
            this.btn_close.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // menu_pl
            // 
            this.menu_pl.Location = new System.Drawing.Point(0, 40);
            this.menu_pl.Name = "menu_pl";
            this.menu_pl.Size = new System.Drawing.Size(800, 90);
            this.menu_pl.TabIndex = 1;
            // 
            // content_pl
            // 
            this.content_pl.Location = new System.Drawing.Point(0, 130);
            this.content_pl.Name = "content_pl";
            this.content_pl.Size = new System.Drawing.Size(800, 470);
            this.content_pl.TabIndex = 2;
            // 
            // fr_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.content_pl);
            this.Controls.Add(this.menu_pl);
            this.Controls.Add(this.title_pl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "fr_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.fr_Main_Load);
            this.title_pl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel title_pl;
        private CommonClass.myLabel title;
        private CommonClass.myLabel lb_loginuser;
        private CommonClass.myLabel btn_logout;
        private CommonClass.myLabel btn_close;
        private System.Windows.Forms.Panel menu_pl;
        private System.Windows.Forms.Panel content_pl;
    }
}
