namespace evdarix
{
    partial class sub_SheZhi_right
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tc_userandgroup = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pl_group = new System.Windows.Forms.Panel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pl_user = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tc_rights = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btn_save = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tc_userandgroup.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tc_rights.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tc_userandgroup);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(563, 366);
            this.splitContainer1.SplitterDistance = 211;
            this.splitContainer1.TabIndex = 0;
            // 
            // tc_userandgroup
            // 
            this.tc_userandgroup.Controls.Add(this.tabPage1);
            this.tc_userandgroup.Controls.Add(this.tabPage2);
            this.tc_userandgroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_userandgroup.Location = new System.Drawing.Point(0, 0);
            this.tc_userandgroup.Name = "tc_userandgroup";
            this.tc_userandgroup.SelectedIndex = 0;
            this.tc_userandgroup.Size = new System.Drawing.Size(211, 366);
            this.tc_userandgroup.TabIndex = 0;
            this.tc_userandgroup.SelectedIndexChanged += new System.EventHandler(this.tc_userandgroup_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pl_group);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(203, 341);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "角色";
            // 
            // pl_group
            // 
            this.pl_group.AutoScroll = true;
            this.pl_group.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_group.Location = new System.Drawing.Point(3, 3);
            this.pl_group.Name = "pl_group";
            this.pl_group.Size = new System.Drawing.Size(197, 335);
            this.pl_group.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pl_user);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(203, 341);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "用户";
            // 
            // pl_user
            // 
            this.pl_user.AutoScroll = true;
            this.pl_user.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_user.Location = new System.Drawing.Point(3, 3);
            this.pl_user.Name = "pl_user";
            this.pl_user.Size = new System.Drawing.Size(197, 335);
            this.pl_user.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tc_rights);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.btn_save);
            this.splitContainer2.Size = new System.Drawing.Size(348, 366);
            this.splitContainer2.SplitterDistance = 314;
            this.splitContainer2.TabIndex = 0;
            // 
            // tc_rights
            // 
            this.tc_rights.Controls.Add(this.tabPage3);
            this.tc_rights.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_rights.Location = new System.Drawing.Point(0, 0);
            this.tc_rights.Name = "tc_rights";
            this.tc_rights.SelectedIndex = 0;
            this.tc_rights.Size = new System.Drawing.Size(348, 314);
            this.tc_rights.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(340, 289);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "点单";
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(4, 4);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(101, 41);
            this.btn_save.TabIndex = 0;
            this.btn_save.Text = "应用";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // sub_SheZhi_right
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "sub_SheZhi_right";
            this.Size = new System.Drawing.Size(563, 366);
            this.Load += new System.EventHandler(this.sub_SheZhi_right_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tc_userandgroup.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.tc_rights.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tc_userandgroup;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TabControl tc_rights;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Panel pl_group;
        private System.Windows.Forms.Panel pl_user;
    }
}
