namespace evdarix
{
    partial class sub_Diandan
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
            flag_isClose = true;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.adv_pl = new System.Windows.Forms.Panel();
            this.left_pl = new System.Windows.Forms.Panel();
            this.right_pl = new System.Windows.Forms.Panel();
            this.content_desktopdetail_foods_pl = new System.Windows.Forms.Panel();
            this.content_desktopdetail_pl = new System.Windows.Forms.Panel();
            this.content_work_pl = new System.Windows.Forms.Panel();
            this.middle_pl = new System.Windows.Forms.Panel();
            this.desktops_pl = new System.Windows.Forms.Panel();
            this.left_pl.SuspendLayout();
            this.right_pl.SuspendLayout();
            this.SuspendLayout();
            // 
            // adv_pl
            // 
            this.adv_pl.Location = new System.Drawing.Point(26, 223);
            this.adv_pl.Name = "adv_pl";
            this.adv_pl.Size = new System.Drawing.Size(241, 45);
            this.adv_pl.TabIndex = 0;
            // 
            // left_pl
            // 
            this.left_pl.BackColor = System.Drawing.Color.White;
            this.left_pl.Controls.Add(this.desktops_pl);
            this.left_pl.Controls.Add(this.adv_pl);
            this.left_pl.Location = new System.Drawing.Point(3, 3);
            this.left_pl.Name = "left_pl";
            this.left_pl.Size = new System.Drawing.Size(299, 323);
            this.left_pl.TabIndex = 1;
            // 
            // right_pl
            // 
            this.right_pl.Controls.Add(this.content_desktopdetail_foods_pl);
            this.right_pl.Controls.Add(this.content_desktopdetail_pl);
            this.right_pl.Controls.Add(this.content_work_pl);
            this.right_pl.Location = new System.Drawing.Point(379, 3);
            this.right_pl.Name = "right_pl";
            this.right_pl.Size = new System.Drawing.Size(303, 323);
            this.right_pl.TabIndex = 1;
            // 
            // content_desktopdetail_foods_pl
            // 
            this.content_desktopdetail_foods_pl.Location = new System.Drawing.Point(92, 88);
            this.content_desktopdetail_foods_pl.Name = "content_desktopdetail_foods_pl";
            this.content_desktopdetail_foods_pl.Size = new System.Drawing.Size(200, 100);
            this.content_desktopdetail_foods_pl.TabIndex = 1;
            this.content_desktopdetail_foods_pl.Visible = false;
            // 
            // content_desktopdetail_pl
            // 
            this.content_desktopdetail_pl.BackgroundImage = global::evdarix.Properties.Resources.diandan_desktopdetail_bg;
            this.content_desktopdetail_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.content_desktopdetail_pl.Location = new System.Drawing.Point(17, 14);
            this.content_desktopdetail_pl.Name = "content_desktopdetail_pl";
            this.content_desktopdetail_pl.Size = new System.Drawing.Size(270, 113);
            this.content_desktopdetail_pl.TabIndex = 0;
            // 
            // content_work_pl
            // 
            this.content_work_pl.BackgroundImage = global::evdarix.Properties.Resources.diandan_work_bg;
            this.content_work_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.content_work_pl.Location = new System.Drawing.Point(17, 133);
            this.content_work_pl.Name = "content_work_pl";
            this.content_work_pl.Size = new System.Drawing.Size(270, 187);
            this.content_work_pl.TabIndex = 0;
            // 
            // middle_pl
            // 
            this.middle_pl.BackgroundImage = global::evdarix.Properties.Resources.line_v;
            this.middle_pl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.middle_pl.Location = new System.Drawing.Point(337, 3);
            this.middle_pl.Name = "middle_pl";
            this.middle_pl.Size = new System.Drawing.Size(11, 320);
            this.middle_pl.TabIndex = 2;
            // 
            // desktops_pl
            // 
            this.desktops_pl.Location = new System.Drawing.Point(26, 24);
            this.desktops_pl.Name = "desktops_pl";
            this.desktops_pl.Size = new System.Drawing.Size(241, 164);
            this.desktops_pl.TabIndex = 0;
            // 
            // sub_Diandan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.middle_pl);
            this.Controls.Add(this.right_pl);
            this.Controls.Add(this.left_pl);
            this.Name = "sub_Diandan";
            this.Size = new System.Drawing.Size(695, 337);
            this.Load += new System.EventHandler(this.sub_Diandan_Load);
            this.left_pl.ResumeLayout(false);
            this.right_pl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel content_desktopdetail_pl;
        private System.Windows.Forms.Panel content_work_pl;

        private System.Windows.Forms.Panel adv_pl;
        private System.Windows.Forms.Panel left_pl;
        private System.Windows.Forms.Panel right_pl;
        private System.Windows.Forms.Panel middle_pl;
        private System.Windows.Forms.Panel content_desktopdetail_foods_pl;
        private System.Windows.Forms.Panel desktops_pl;
        
    }
}
