namespace evdarix
{
    partial class sub_Desktops
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.left_pl = new System.Windows.Forms.Panel();
            this.line_top_pl = new System.Windows.Forms.Panel();
            this.content_desktopinfo_pl = new System.Windows.Forms.Panel();
            this.content_desktopinfo_btn_pl = new System.Windows.Forms.Panel();
            this.content_desktop_more_pl = new System.Windows.Forms.Panel();
            this.line_right_pl = new System.Windows.Forms.Panel();
            this.content_area_pl = new System.Windows.Forms.Panel();
            this.line_left_pl = new System.Windows.Forms.Panel();
            this.content_desktop_pl = new System.Windows.Forms.Panel();
            this.line_bottom_pl = new System.Windows.Forms.Panel();
            this.left_pl.SuspendLayout();
            this.content_desktopinfo_pl.SuspendLayout();
            this.SuspendLayout();
            // 
            // left_pl
            // 
            this.left_pl.BackColor = System.Drawing.Color.White;
            this.left_pl.Controls.Add(this.line_top_pl);
            this.left_pl.Controls.Add(this.content_desktopinfo_pl);
            this.left_pl.Controls.Add(this.line_right_pl);
            this.left_pl.Controls.Add(this.content_area_pl);
            this.left_pl.Controls.Add(this.line_left_pl);
            this.left_pl.Controls.Add(this.content_desktop_pl);
            this.left_pl.Controls.Add(this.line_bottom_pl);
            this.left_pl.Location = new System.Drawing.Point(59, 29);
            this.left_pl.Name = "left_pl";
            this.left_pl.Size = new System.Drawing.Size(304, 273);
            this.left_pl.TabIndex = 2;
            // 
            // line_top_pl
            // 
            this.line_top_pl.BackColor = System.Drawing.Color.LightBlue;
            this.line_top_pl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.line_top_pl.Location = new System.Drawing.Point(26, 15);
            this.line_top_pl.Name = "line_top_pl";
            this.line_top_pl.Size = new System.Drawing.Size(241, 10);
            this.line_top_pl.TabIndex = 0;
            // 
            // content_desktopinfo_pl
            // 
            this.content_desktopinfo_pl.BackgroundImage = global::evdarix.Properties.Resources.diandan_desktopinfo_bg;
            this.content_desktopinfo_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.content_desktopinfo_pl.Controls.Add(this.content_desktopinfo_btn_pl);
            this.content_desktopinfo_pl.Controls.Add(this.content_desktop_more_pl);
            this.content_desktopinfo_pl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.content_desktopinfo_pl.Location = new System.Drawing.Point(26, 169);
            this.content_desktopinfo_pl.Name = "content_desktopinfo_pl";
            this.content_desktopinfo_pl.Size = new System.Drawing.Size(241, 35);
            this.content_desktopinfo_pl.TabIndex = 0;
            // 
            // content_desktopinfo_btn_pl
            // 
            this.content_desktopinfo_btn_pl.BackgroundImage = global::evdarix.Properties.Resources.diandan_desktopinfo_btn_bg;
            this.content_desktopinfo_btn_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.content_desktopinfo_btn_pl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.content_desktopinfo_btn_pl.Location = new System.Drawing.Point(146, 3);
            this.content_desktopinfo_btn_pl.Name = "content_desktopinfo_btn_pl";
            this.content_desktopinfo_btn_pl.Size = new System.Drawing.Size(80, 26);
            this.content_desktopinfo_btn_pl.TabIndex = 0;
            // 
            // content_desktop_more_pl
            // 
            this.content_desktop_more_pl.BackgroundImage = global::evdarix.Properties.Resources.diandan_desktopinfo_bg;
            this.content_desktop_more_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.content_desktop_more_pl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.content_desktop_more_pl.Location = new System.Drawing.Point(5, 3);
            this.content_desktop_more_pl.Name = "content_desktop_more_pl";
            this.content_desktop_more_pl.Size = new System.Drawing.Size(135, 26);
            this.content_desktop_more_pl.TabIndex = 0;
            // 
            // line_right_pl
            // 
            this.line_right_pl.BackColor = System.Drawing.Color.LightBlue;
            this.line_right_pl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.line_right_pl.Location = new System.Drawing.Point(273, 29);
            this.line_right_pl.Name = "line_right_pl";
            this.line_right_pl.Size = new System.Drawing.Size(10, 181);
            this.line_right_pl.TabIndex = 0;
            // 
            // content_area_pl
            // 
            this.content_area_pl.BackgroundImage = global::evdarix.Properties.Resources.diandan_area_btn;
            this.content_area_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.content_area_pl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.content_area_pl.Location = new System.Drawing.Point(26, 29);
            this.content_area_pl.Name = "content_area_pl";
            this.content_area_pl.Size = new System.Drawing.Size(241, 39);
            this.content_area_pl.TabIndex = 0;
            // 
            // line_left_pl
            // 
            this.line_left_pl.BackColor = System.Drawing.Color.LightBlue;
            this.line_left_pl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.line_left_pl.Location = new System.Drawing.Point(15, 23);
            this.line_left_pl.Name = "line_left_pl";
            this.line_left_pl.Size = new System.Drawing.Size(10, 181);
            this.line_left_pl.TabIndex = 0;
            // 
            // content_desktop_pl
            // 
            this.content_desktop_pl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.content_desktop_pl.Location = new System.Drawing.Point(26, 74);
            this.content_desktop_pl.Name = "content_desktop_pl";
            this.content_desktop_pl.Size = new System.Drawing.Size(241, 89);
            this.content_desktop_pl.TabIndex = 0;
            // 
            // line_bottom_pl
            // 
            this.line_bottom_pl.BackColor = System.Drawing.Color.LightBlue;
            this.line_bottom_pl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.line_bottom_pl.Location = new System.Drawing.Point(26, 207);
            this.line_bottom_pl.Name = "line_bottom_pl";
            this.line_bottom_pl.Size = new System.Drawing.Size(241, 10);
            this.line_bottom_pl.TabIndex = 0;
            // 
            // sub_Desktops
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.left_pl);
            this.Name = "sub_Destops";
            this.Size = new System.Drawing.Size(470, 395);
            this.Load += new System.EventHandler(this.sub_Destops_Load);
            this.left_pl.ResumeLayout(false);
            this.content_desktopinfo_pl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel left_pl;
        private System.Windows.Forms.Panel line_top_pl;
        private System.Windows.Forms.Panel content_desktopinfo_pl;
        private System.Windows.Forms.Panel content_desktopinfo_btn_pl;
        private System.Windows.Forms.Panel content_desktop_more_pl;
        private System.Windows.Forms.Panel line_right_pl;
        private System.Windows.Forms.Panel content_area_pl;
        private System.Windows.Forms.Panel line_left_pl;
        private System.Windows.Forms.Panel content_desktop_pl;
        private System.Windows.Forms.Panel line_bottom_pl;
    }
}
