namespace evdarix
{
    partial class fr_TEMPLE_SheZhi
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
            this.top_pl = new System.Windows.Forms.Panel();
            this.content_pl = new System.Windows.Forms.Panel();
            this.title_pl = new System.Windows.Forms.Panel();
            this.sub_title_pl = new System.Windows.Forms.Panel();
            this.btn_close = new CommonClass.myLabel();
            this.lb_loginuser = new CommonClass.myLabel();
            this.title = new CommonClass.myLabel();
            this.btn_min = new CommonClass.myLabel();
            this.btn_back = new CommonClass.myLabel();
            this.top_pl.SuspendLayout();
            this.title_pl.SuspendLayout();
            this.SuspendLayout();
            // 
            // top_pl
            // 
            this.top_pl.Controls.Add(this.btn_back);
            this.top_pl.Controls.Add(this.sub_title_pl);
            this.top_pl.Controls.Add(this.title_pl);
            this.top_pl.Location = new System.Drawing.Point(23, 12);
            this.top_pl.Name = "top_pl";
            this.top_pl.Size = new System.Drawing.Size(564, 78);
            this.top_pl.TabIndex = 0;
            // 
            // content_pl
            // 
            this.content_pl.Location = new System.Drawing.Point(23, 96);
            this.content_pl.Name = "content_pl";
            this.content_pl.Size = new System.Drawing.Size(564, 271);
            this.content_pl.TabIndex = 2;
            // 
            // title_pl
            // 
            this.title_pl.Controls.Add(this.btn_close);
            this.title_pl.Controls.Add(this.lb_loginuser);
            this.title_pl.Controls.Add(this.title);
            this.title_pl.Controls.Add(this.btn_min);
            this.title_pl.Location = new System.Drawing.Point(84, 3);
            this.title_pl.Name = "title_pl";
            this.title_pl.Size = new System.Drawing.Size(477, 30);
            this.title_pl.TabIndex = 2;
            // 
            // sub_title_pl
            // 
            this.sub_title_pl.Location = new System.Drawing.Point(84, 39);
            this.sub_title_pl.Name = "sub_title_pl";
            this.sub_title_pl.Size = new System.Drawing.Size(477, 30);
            this.sub_title_pl.TabIndex = 3;
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(389, 4);
            this.btn_close.Margin = new System.Windows.Forms.Padding(0);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(23, 22);
            this.btn_close.TabIndex = 3;
            this.btn_close.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_loginuser
            // 
            this.lb_loginuser.Location = new System.Drawing.Point(255, 4);
            this.lb_loginuser.Margin = new System.Windows.Forms.Padding(0);
            this.lb_loginuser.Name = "lb_loginuser";
            this.lb_loginuser.Size = new System.Drawing.Size(103, 22);
            this.lb_loginuser.TabIndex = 4;
            this.lb_loginuser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // title
            // 
            this.title.Location = new System.Drawing.Point(4, 4);
            this.title.Margin = new System.Windows.Forms.Padding(0);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(103, 22);
            this.title.TabIndex = 1;
            this.title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_min
            // 
            this.btn_min.Location = new System.Drawing.Point(362, 4);
            this.btn_min.Margin = new System.Windows.Forms.Padding(0);
            this.btn_min.Name = "btn_min";
            this.btn_min.Size = new System.Drawing.Size(23, 22);
            this.btn_min.TabIndex = 2;
            this.btn_min.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_back
            // 
            this.btn_back.AutoSize = true;
            this.btn_back.Location = new System.Drawing.Point(15, 30);
            this.btn_back.Margin = new System.Windows.Forms.Padding(0);
            this.btn_back.Name = "btn_back";
            this.btn_back.Size = new System.Drawing.Size(53, 12);
            this.btn_back.TabIndex = 0;
            this.btn_back.Text = "myLabel1";
            this.btn_back.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fr_TEMPLE_SheZhi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(615, 411);
            this.Controls.Add(this.content_pl);
            this.Controls.Add(this.top_pl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "fr_TEMPLE_SheZhi";
            this.ShowInTaskbar = false;
            this.Text = "fr_TEMPLE_SheZhi";
            this.Load += new System.EventHandler(this.fr_TEMPLE_SheZhi_Load);
            this.top_pl.ResumeLayout(false);
            this.top_pl.PerformLayout();
            this.title_pl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel top_pl;
        private System.Windows.Forms.Panel content_pl;
        private System.Windows.Forms.Panel sub_title_pl;
        private System.Windows.Forms.Panel title_pl;
        private CommonClass.myLabel btn_close;
        private CommonClass.myLabel lb_loginuser;
        private CommonClass.myLabel title;
        private CommonClass.myLabel btn_min;
        private CommonClass.myLabel btn_back;
    }
}
