namespace evdarix
{
    partial class sub_SheZhi_AreaDesk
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sub_SheZhi_AreaDesk));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.area_pl = new System.Windows.Forms.Panel();
            this.area_title_pl = new System.Windows.Forms.Panel();
            this.area_work_pl = new System.Windows.Forms.Panel();
            this.desktop_work_pl = new System.Windows.Forms.Panel();
            this.desktop_pl = new System.Windows.Forms.Panel();
            this.desktop_title_pl = new System.Windows.Forms.Panel();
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
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(507, 364);
            this.splitContainer1.SplitterDistance = 215;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainer2.Panel1.BackgroundImage")));
            this.splitContainer2.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainer2.Panel1.Controls.Add(this.area_title_pl);
            this.splitContainer2.Panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainer2.Panel2.BackgroundImage")));
            this.splitContainer2.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer2.Size = new System.Drawing.Size(215, 364);
            this.splitContainer2.SplitterDistance = 43;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainer3.Panel1.BackgroundImage")));
            this.splitContainer3.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainer3.Panel1.Controls.Add(this.desktop_title_pl);
            this.splitContainer3.Panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainer3.Panel2.BackgroundImage")));
            this.splitContainer3.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer5);
            this.splitContainer3.Size = new System.Drawing.Size(288, 364);
            this.splitContainer3.SplitterDistance = 43;
            this.splitContainer3.TabIndex = 0;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.area_pl);
            this.splitContainer4.Panel2.Controls.Add(this.area_work_pl);
            this.splitContainer4.Size = new System.Drawing.Size(215, 317);
            this.splitContainer4.SplitterDistance = 276;
            this.splitContainer4.TabIndex = 0;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer5.Panel1.Controls.Add(this.desktop_pl);
            this.splitContainer5.Panel2.Controls.Add(this.desktop_work_pl);
            this.splitContainer5.Size = new System.Drawing.Size(288, 317);
            this.splitContainer5.SplitterDistance = 276;
            this.splitContainer5.TabIndex = 0;
            // 
            // area_pl
            // 
            this.area_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.area_pl.Location = new System.Drawing.Point(0, 0);
            this.area_pl.Name = "area_pl";
            this.area_pl.Size = new System.Drawing.Size(215, 276);
            this.area_pl.TabIndex = 0;
            // 
            // area_title_pl
            // 
            this.area_title_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.area_title_pl.Location = new System.Drawing.Point(0, 0);
            this.area_title_pl.Name = "area_title_pl";
            this.area_title_pl.Size = new System.Drawing.Size(215, 43);
            this.area_title_pl.TabIndex = 0;
            // 
            // area_work_pl
            // 
            this.area_work_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.area_work_pl.Location = new System.Drawing.Point(0, 0);
            this.area_work_pl.Name = "area_work_pl";
            this.area_work_pl.Size = new System.Drawing.Size(215, 37);
            this.area_work_pl.TabIndex = 0;
            // 
            // desktop_work_pl
            // 
            this.desktop_work_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.desktop_work_pl.Location = new System.Drawing.Point(0, 0);
            this.desktop_work_pl.Name = "desktop_work_pl";
            this.desktop_work_pl.Size = new System.Drawing.Size(288, 37);
            this.desktop_work_pl.TabIndex = 0;
            // 
            // desktop_pl
            // 
            this.desktop_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.desktop_pl.Location = new System.Drawing.Point(0, 0);
            this.desktop_pl.Name = "desktop_pl";
            this.desktop_pl.Size = new System.Drawing.Size(288, 276);
            this.desktop_pl.TabIndex = 0;
            // 
            // desktop_title_pl
            // 
            this.desktop_title_pl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.desktop_title_pl.Location = new System.Drawing.Point(0, 0);
            this.desktop_title_pl.Name = "desktop_title_pl";
            this.desktop_title_pl.Size = new System.Drawing.Size(288, 43);
            this.desktop_title_pl.TabIndex = 0;
            // 
            // sub_SheZhi_AreaDesk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "sub_SheZhi_AreaDesk";
            this.Size = new System.Drawing.Size(507, 364);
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
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel area_title_pl;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Panel area_pl;
        private System.Windows.Forms.Panel area_work_pl;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Panel desktop_title_pl;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.Panel desktop_pl;
        private System.Windows.Forms.Panel desktop_work_pl;
        private System.Windows.Forms.DataGridView dgv_area_items = new System.Windows.Forms.DataGridView();
        private System.Windows.Forms.DataGridView dgv_desktop_items = new System.Windows.Forms.DataGridView();
    }
}
