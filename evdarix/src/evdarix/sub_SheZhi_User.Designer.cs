namespace evdarix
{
    partial class sub_SheZhi_User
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sub_SheZhi_User));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.usertype_title_pl = new System.Windows.Forms.Panel();
            this.usertype_pl = new System.Windows.Forms.Panel();
            this.usertype_work_pl = new System.Windows.Forms.Panel();
            this.usertype_right_pl = new System.Windows.Forms.Panel();
            this.user_right_pl = new System.Windows.Forms.Panel();
            this.user_work_pl = new System.Windows.Forms.Panel();
            this.user_pl = new System.Windows.Forms.Panel();
            this.user_title_pl = new System.Windows.Forms.Panel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(508, 401);
            this.splitContainer1.SplitterDistance = 210;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainer2.Panel1.BackgroundImage")));
            this.splitContainer2.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainer2.Panel1.Controls.Add(this.usertype_title_pl);
            this.splitContainer2.Panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainer2.Panel2.BackgroundImage")));
            this.splitContainer2.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer5);
            this.splitContainer2.Size = new System.Drawing.Size(210, 401);
            this.splitContainer2.SplitterDistance = 42;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainer3.Panel1.BackgroundImage")));
            this.splitContainer3.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainer3.Panel1.Controls.Add(this.user_title_pl);
            this.splitContainer3.Panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainer3.Panel2.BackgroundImage")));
            this.splitContainer3.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer3.Size = new System.Drawing.Size(294, 401);
            this.splitContainer3.SplitterDistance = 42;
            this.splitContainer3.TabIndex = 0;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.user_pl);
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer7);
            this.splitContainer4.Size = new System.Drawing.Size(294, 355);
            this.splitContainer4.SplitterDistance = 269;
            this.splitContainer4.TabIndex = 0;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer5.Panel1.Controls.Add(this.usertype_pl);
            this.splitContainer5.Panel2.Controls.Add(this.splitContainer6);
            this.splitContainer5.Size = new System.Drawing.Size(210, 355);
            this.splitContainer5.SplitterDistance = 269;
            this.splitContainer5.TabIndex = 0;
            // 
            // splitContainer6
            // 
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer6.Panel1.Controls.Add(this.usertype_work_pl);
            this.splitContainer6.Panel2.Controls.Add(this.usertype_right_pl);
            this.splitContainer6.Size = new System.Drawing.Size(210, 82);
            this.splitContainer6.SplitterDistance = 40;
            this.splitContainer6.TabIndex = 0;
            // 
            // splitContainer7
            // 
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(0, 0);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer7.Panel1.Controls.Add(this.user_work_pl);
            this.splitContainer7.Panel2.Controls.Add(this.user_right_pl);
            this.splitContainer7.Size = new System.Drawing.Size(294, 82);
            this.splitContainer7.SplitterDistance = 40;
            this.splitContainer7.TabIndex = 0;
            // 
            // usertype_title_pl
            // 
            this.usertype_title_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usertype_title_pl.Location = new System.Drawing.Point(0, 0);
            this.usertype_title_pl.Name = "usertype_title_pl";
            this.usertype_title_pl.Size = new System.Drawing.Size(210, 42);
            this.usertype_title_pl.TabIndex = 0;
            // 
            // usertype_pl
            // 
            this.usertype_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usertype_pl.Location = new System.Drawing.Point(0, 0);
            this.usertype_pl.Name = "usertype_pl";
            this.usertype_pl.Size = new System.Drawing.Size(210, 269);
            this.usertype_pl.TabIndex = 0;
            // 
            // usertype_work_pl
            // 
            this.usertype_work_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usertype_work_pl.Location = new System.Drawing.Point(0, 0);
            this.usertype_work_pl.Name = "usertype_work_pl";
            this.usertype_work_pl.Size = new System.Drawing.Size(210, 40);
            this.usertype_work_pl.TabIndex = 0;
            // 
            // usertype_right_pl
            // 
            this.usertype_right_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usertype_right_pl.Location = new System.Drawing.Point(0, 0);
            this.usertype_right_pl.Name = "usertype_right_pl";
            this.usertype_right_pl.Size = new System.Drawing.Size(210, 38);
            this.usertype_right_pl.TabIndex = 0;
            // 
            // user_right_pl
            // 
            this.user_right_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.user_right_pl.Location = new System.Drawing.Point(0, 0);
            this.user_right_pl.Name = "user_right_pl";
            this.user_right_pl.Size = new System.Drawing.Size(294, 38);
            this.user_right_pl.TabIndex = 0;
            // 
            // user_work_pl
            // 
            this.user_work_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.user_work_pl.Location = new System.Drawing.Point(0, 0);
            this.user_work_pl.Name = "user_work_pl";
            this.user_work_pl.Size = new System.Drawing.Size(294, 40);
            this.user_work_pl.TabIndex = 0;
            // 
            // user_pl
            // 
            this.user_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.user_pl.Location = new System.Drawing.Point(0, 0);
            this.user_pl.Name = "user_pl";
            this.user_pl.Size = new System.Drawing.Size(294, 269);
            this.user_pl.TabIndex = 0;
            // 
            // user_title_pl
            // 
            this.user_title_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.user_title_pl.Location = new System.Drawing.Point(0, 0);
            this.user_title_pl.Name = "user_title_pl";
            this.user_title_pl.Size = new System.Drawing.Size(294, 42);
            this.user_title_pl.TabIndex = 0;
            // 
            // sub_SheZhi_User
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "sub_SheZhi_User";
            this.Size = new System.Drawing.Size(508, 401);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            this.splitContainer7.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Panel usertype_title_pl;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.Panel usertype_pl;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.Panel usertype_work_pl;
        private System.Windows.Forms.Panel usertype_right_pl;
        private System.Windows.Forms.Panel user_title_pl;
        private System.Windows.Forms.Panel user_pl;
        private System.Windows.Forms.SplitContainer splitContainer7;
        private System.Windows.Forms.Panel user_work_pl;
        private System.Windows.Forms.Panel user_right_pl;
    }
}
