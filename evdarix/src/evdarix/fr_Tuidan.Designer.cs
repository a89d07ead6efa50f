namespace evdarix
{
    partial class fr_tuidan
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_tuidan));
            this.right_pl = new System.Windows.Forms.Panel();
            this.order_top_pl = new System.Windows.Forms.Panel();
            this.order_details_pl = new System.Windows.Forms.Panel();
            this.left_pl = new System.Windows.Forms.Panel();
            this.line_top_pl = new System.Windows.Forms.Panel();
            this.line_right_pl = new System.Windows.Forms.Panel();
            this.line_left_pl = new System.Windows.Forms.Panel();
            this.line_bottom_pl = new System.Windows.Forms.Panel();
            this.foods_pl = new System.Windows.Forms.Panel();
            this.order_xiaoji_pl = new System.Windows.Forms.Panel();
            this.workmenu_pl = new System.Windows.Forms.Panel();
            this.worksubmenu_pl = new System.Windows.Forms.Panel();
            this.order_details_title_pl = new System.Windows.Forms.Panel();
            this.title_pl = new System.Windows.Forms.Panel();
            this.btn_close = new CommonClass.myLabel();
            this.lb_loginuser = new CommonClass.myLabel();
            this.title = new CommonClass.myLabel();
            this.btn_min = new CommonClass.myLabel();
            this.foodstype_lv1_pl = new System.Windows.Forms.Panel();
            this.foods_bottom_pl = new System.Windows.Forms.Panel();
            this.find_pl = new System.Windows.Forms.Panel();
            this.content_foods_more_pl = new System.Windows.Forms.Panel();
            this.foodstype_lv2_pl = new System.Windows.Forms.Panel();
            this.right_pl.SuspendLayout();
            this.left_pl.SuspendLayout();
            this.title_pl.SuspendLayout();
            this.foods_bottom_pl.SuspendLayout();
            this.SuspendLayout();
            // 
            // right_pl
            // 
            this.right_pl.BackColor = System.Drawing.Color.White;
            this.right_pl.Controls.Add(this.order_xiaoji_pl);
            this.right_pl.Controls.Add(this.workmenu_pl);
            this.right_pl.Controls.Add(this.worksubmenu_pl);
            this.right_pl.Controls.Add(this.order_details_title_pl);
            this.right_pl.Controls.Add(this.order_top_pl);
            this.right_pl.Controls.Add(this.order_details_pl);
            this.right_pl.Location = new System.Drawing.Point(331, 123);
            this.right_pl.Name = "right_pl";
            this.right_pl.Size = new System.Drawing.Size(200, 313);
            this.right_pl.TabIndex = 11;
            // 
            // order_top_pl
            // 
            this.order_top_pl.Location = new System.Drawing.Point(14, 3);
            this.order_top_pl.Name = "order_top_pl";
            this.order_top_pl.Size = new System.Drawing.Size(173, 37);
            this.order_top_pl.TabIndex = 0;
            // 
            // order_details_pl
            // 
            this.order_details_pl.Location = new System.Drawing.Point(14, 100);
            this.order_details_pl.Name = "order_details_pl";
            this.order_details_pl.Size = new System.Drawing.Size(173, 66);
            this.order_details_pl.TabIndex = 0;
            // 
            // left_pl
            // 
            this.left_pl.BackColor = System.Drawing.Color.White;
            this.left_pl.Controls.Add(this.line_top_pl);
            this.left_pl.Controls.Add(this.line_right_pl);
            this.left_pl.Controls.Add(this.line_left_pl);
            this.left_pl.Controls.Add(this.line_bottom_pl);
            this.left_pl.Controls.Add(this.foodstype_lv1_pl);
            this.left_pl.Controls.Add(this.foods_bottom_pl);
            this.left_pl.Controls.Add(this.foodstype_lv2_pl);
            this.left_pl.Controls.Add(this.foods_pl);
            this.left_pl.Location = new System.Drawing.Point(70, 123);
            this.left_pl.Name = "left_pl";
            this.left_pl.Size = new System.Drawing.Size(226, 313);
            this.left_pl.TabIndex = 10;
            // 
            // line_top_pl
            // 
            this.line_top_pl.BackColor = System.Drawing.Color.LightBlue;
            this.line_top_pl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.line_top_pl.Location = new System.Drawing.Point(19, 98);
            this.line_top_pl.Name = "line_top_pl";
            this.line_top_pl.Size = new System.Drawing.Size(175, 10);
            this.line_top_pl.TabIndex = 3;
            // 
            // line_right_pl
            // 
            this.line_right_pl.BackColor = System.Drawing.Color.LightBlue;
            this.line_right_pl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.line_right_pl.Location = new System.Drawing.Point(199, 113);
            this.line_right_pl.Name = "line_right_pl";
            this.line_right_pl.Size = new System.Drawing.Size(10, 173);
            this.line_right_pl.TabIndex = 4;
            // 
            // line_left_pl
            // 
            this.line_left_pl.BackColor = System.Drawing.Color.LightBlue;
            this.line_left_pl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.line_left_pl.Location = new System.Drawing.Point(3, 112);
            this.line_left_pl.Name = "line_left_pl";
            this.line_left_pl.Size = new System.Drawing.Size(10, 174);
            this.line_left_pl.TabIndex = 1;
            // 
            // line_bottom_pl
            // 
            this.line_bottom_pl.BackColor = System.Drawing.Color.LightBlue;
            this.line_bottom_pl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.line_bottom_pl.Location = new System.Drawing.Point(18, 292);
            this.line_bottom_pl.Name = "line_bottom_pl";
            this.line_bottom_pl.Size = new System.Drawing.Size(175, 10);
            this.line_bottom_pl.TabIndex = 2;
            // 
            // foods_pl
            // 
            this.foods_pl.Location = new System.Drawing.Point(18, 113);
            this.foods_pl.Name = "foods_pl";
            this.foods_pl.Size = new System.Drawing.Size(175, 125);
            this.foods_pl.TabIndex = 0;
            // 
            // order_xiaoji_pl
            // 
            this.order_xiaoji_pl.BackColor = System.Drawing.SystemColors.Control;
            this.order_xiaoji_pl.BackgroundImage = global::evdarix.Properties.Resources.jiezhang_xiaoji_bg;
            this.order_xiaoji_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.order_xiaoji_pl.Location = new System.Drawing.Point(14, 172);
            this.order_xiaoji_pl.Name = "order_xiaoji_pl";
            this.order_xiaoji_pl.Size = new System.Drawing.Size(173, 36);
            this.order_xiaoji_pl.TabIndex = 1;
            // 
            // workmenu_pl
            // 
            this.workmenu_pl.BackgroundImage = global::evdarix.Properties.Resources.diancai_workmenu_bg;
            this.workmenu_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.workmenu_pl.Location = new System.Drawing.Point(14, 253);
            this.workmenu_pl.Name = "workmenu_pl";
            this.workmenu_pl.Size = new System.Drawing.Size(173, 55);
            this.workmenu_pl.TabIndex = 0;
            // 
            // worksubmenu_pl
            // 
            this.worksubmenu_pl.BackgroundImage = global::evdarix.Properties.Resources.bg1;
            this.worksubmenu_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.worksubmenu_pl.Location = new System.Drawing.Point(14, 214);
            this.worksubmenu_pl.Name = "worksubmenu_pl";
            this.worksubmenu_pl.Size = new System.Drawing.Size(173, 33);
            this.worksubmenu_pl.TabIndex = 0;
            // 
            // order_details_title_pl
            // 
            this.order_details_title_pl.BackgroundImage = global::evdarix.Properties.Resources.diancai_order_detail_title_bg;
            this.order_details_title_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.order_details_title_pl.Location = new System.Drawing.Point(14, 46);
            this.order_details_title_pl.Name = "order_details_title_pl";
            this.order_details_title_pl.Size = new System.Drawing.Size(173, 48);
            this.order_details_title_pl.TabIndex = 0;
            // 
            // title_pl
            // 
            this.title_pl.BackgroundImage = global::evdarix.Properties.Resources.fr_title_bg;
            this.title_pl.Controls.Add(this.btn_close);
            this.title_pl.Controls.Add(this.lb_loginuser);
            this.title_pl.Controls.Add(this.title);
            this.title_pl.Controls.Add(this.btn_min);
            this.title_pl.Location = new System.Drawing.Point(54, 70);
            this.title_pl.Name = "title_pl";
            this.title_pl.Size = new System.Drawing.Size(491, 29);
            this.title_pl.TabIndex = 9;
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(454, 3);
            this.btn_close.Margin = new System.Windows.Forms.Padding(0);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(23, 22);
            this.btn_close.TabIndex = 0;
            this.btn_close.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_loginuser
            // 
            this.lb_loginuser.Location = new System.Drawing.Point(320, 3);
            this.lb_loginuser.Margin = new System.Windows.Forms.Padding(0);
            this.lb_loginuser.Name = "lb_loginuser";
            this.lb_loginuser.Size = new System.Drawing.Size(103, 22);
            this.lb_loginuser.TabIndex = 0;
            this.lb_loginuser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // title
            // 
            this.title.Location = new System.Drawing.Point(69, 3);
            this.title.Margin = new System.Windows.Forms.Padding(0);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(103, 22);
            this.title.TabIndex = 0;
            this.title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_min
            // 
            this.btn_min.Location = new System.Drawing.Point(427, 3);
            this.btn_min.Margin = new System.Windows.Forms.Padding(0);
            this.btn_min.Name = "btn_min";
            this.btn_min.Size = new System.Drawing.Size(23, 22);
            this.btn_min.TabIndex = 0;
            this.btn_min.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // foodstype_lv1_pl
            // 
            this.foodstype_lv1_pl.BackgroundImage = global::evdarix.Properties.Resources.diancai_cailei_lvl1_bg;
            this.foodstype_lv1_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.foodstype_lv1_pl.Location = new System.Drawing.Point(19, 3);
            this.foodstype_lv1_pl.Name = "foodstype_lv1_pl";
            this.foodstype_lv1_pl.Size = new System.Drawing.Size(175, 40);
            this.foodstype_lv1_pl.TabIndex = 0;
            // 
            // foods_bottom_pl
            // 
            this.foods_bottom_pl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("foods_bottom_pl.BackgroundImage")));
            this.foods_bottom_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.foods_bottom_pl.Controls.Add(this.find_pl);
            this.foods_bottom_pl.Controls.Add(this.content_foods_more_pl);
            this.foods_bottom_pl.Location = new System.Drawing.Point(18, 244);
            this.foods_bottom_pl.Name = "foods_bottom_pl";
            this.foods_bottom_pl.Size = new System.Drawing.Size(175, 42);
            this.foods_bottom_pl.TabIndex = 0;
            // 
            // find_pl
            // 
            this.find_pl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("find_pl.BackgroundImage")));
            this.find_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.find_pl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.find_pl.Location = new System.Drawing.Point(83, 3);
            this.find_pl.Name = "find_pl";
            this.find_pl.Size = new System.Drawing.Size(74, 22);
            this.find_pl.TabIndex = 1;
            // 
            // content_foods_more_pl
            // 
            this.content_foods_more_pl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("content_foods_more_pl.BackgroundImage")));
            this.content_foods_more_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.content_foods_more_pl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.content_foods_more_pl.Location = new System.Drawing.Point(3, 3);
            this.content_foods_more_pl.Name = "content_foods_more_pl";
            this.content_foods_more_pl.Size = new System.Drawing.Size(74, 22);
            this.content_foods_more_pl.TabIndex = 1;
            // 
            // foodstype_lv2_pl
            // 
            this.foodstype_lv2_pl.BackgroundImage = global::evdarix.Properties.Resources.diancai_cailei_lvl2_bg;
            this.foodstype_lv2_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.foodstype_lv2_pl.Location = new System.Drawing.Point(19, 53);
            this.foodstype_lv2_pl.Name = "foodstype_lv2_pl";
            this.foodstype_lv2_pl.Size = new System.Drawing.Size(175, 39);
            this.foodstype_lv2_pl.TabIndex = 0;
            // 
            // fr_tuidan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 506);
            this.Controls.Add(this.right_pl);
            this.Controls.Add(this.title_pl);
            this.Controls.Add(this.left_pl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "fr_tuidan";
            this.ShowInTaskbar = false;
            this.Text = "fr_tuidan";
            this.Load += new System.EventHandler(this.fr_tuidan_Load);
            this.right_pl.ResumeLayout(false);
            this.left_pl.ResumeLayout(false);
            this.title_pl.ResumeLayout(false);
            this.foods_bottom_pl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel right_pl;
        private System.Windows.Forms.Panel order_xiaoji_pl;
        private System.Windows.Forms.Panel workmenu_pl;
        private System.Windows.Forms.Panel worksubmenu_pl;
        private System.Windows.Forms.Panel order_details_title_pl;
        private System.Windows.Forms.Panel order_top_pl;
        private System.Windows.Forms.Panel order_details_pl;
        private System.Windows.Forms.Panel left_pl;
        private System.Windows.Forms.Panel line_top_pl;
        private System.Windows.Forms.Panel line_right_pl;
        private System.Windows.Forms.Panel line_left_pl;
        private System.Windows.Forms.Panel line_bottom_pl;
        private System.Windows.Forms.Panel foodstype_lv1_pl;
        private System.Windows.Forms.Panel foods_bottom_pl;
        private System.Windows.Forms.Panel find_pl;
        private System.Windows.Forms.Panel content_foods_more_pl;
        private System.Windows.Forms.Panel foodstype_lv2_pl;
        private System.Windows.Forms.Panel foods_pl;
        private System.Windows.Forms.Panel title_pl;
        private CommonClass.myLabel btn_close;
        private CommonClass.myLabel lb_loginuser;
        private CommonClass.myLabel title;
        private CommonClass.myLabel btn_min;
    }
}
