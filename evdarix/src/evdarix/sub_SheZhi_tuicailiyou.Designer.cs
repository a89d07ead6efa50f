namespace evdarix
{
    partial class sub_SheZhi_tuicailiyou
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sub_SheZhi_tuicailiyou));
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tui_pl = new System.Windows.Forms.Panel();
            this.tui_work_pl = new System.Windows.Forms.Panel();
            this.tui_title_pl = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.tui_pl);
            this.splitContainer2.Panel2.Controls.Add(this.tui_work_pl);
            this.splitContainer2.Size = new System.Drawing.Size(456, 302);
            this.splitContainer2.SplitterDistance = 260;
            this.splitContainer2.TabIndex = 0;
            // 
            // tui_pl
            // 
            this.tui_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tui_pl.Location = new System.Drawing.Point(0, 0);
            this.tui_pl.Name = "tui_pl";
            this.tui_pl.Size = new System.Drawing.Size(456, 260);
            this.tui_pl.TabIndex = 0;
            // 
            // tui_work_pl
            // 
            this.tui_work_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tui_work_pl.Location = new System.Drawing.Point(0, 0);
            this.tui_work_pl.Name = "tui_work_pl";
            this.tui_work_pl.Size = new System.Drawing.Size(456, 38);
            this.tui_work_pl.TabIndex = 0;
            // 
            // tui_title_pl
            // 
            this.tui_title_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tui_title_pl.Location = new System.Drawing.Point(0, 0);
            this.tui_title_pl.Name = "tui_title_pl";
            this.tui_title_pl.Size = new System.Drawing.Size(456, 38);
            this.tui_title_pl.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainer1.Panel1.BackgroundImage")));
            this.splitContainer1.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainer1.Panel1.Controls.Add(this.tui_title_pl);
            this.splitContainer1.Panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainer1.Panel2.BackgroundImage")));
            this.splitContainer1.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(456, 344);
            this.splitContainer1.SplitterDistance = 38;
            this.splitContainer1.TabIndex = 1;
            // 
            // sub_SheZhi_tuicailiyou
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "sub_SheZhi_tuicailiyou";
            this.Size = new System.Drawing.Size(456, 344);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel tui_pl;
        private System.Windows.Forms.Panel tui_work_pl;
        private System.Windows.Forms.Panel tui_title_pl;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}
